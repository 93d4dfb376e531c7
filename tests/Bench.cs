using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Device_Manager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A device folder that the test writes, the main window built as Program builds it, and a user
/// who answers each message box and hands each Setting dialog to the test.
/// </summary>
public class Bench : IDisposable
{
    public const string UsbEth = "Model=SPX\nSerial=S1\nCOM=COM3\nETH=1\nNetMode=0\nIPInfo=127.0.0.21 255.0.0.0 127.0.0.1\nStaticIPInfo=127.0.0.50 255.0.0.0 127.0.0.1\nMAC=00:11:22:33:44:55\n";
    public const string EthStatic = "Model=SPX\nSerial=S2\nETH=1\nNetMode=1\nIPInfo=127.0.0.22 255.0.0.0 127.0.0.1\nStaticIPInfo=127.0.0.30 255.0.0.0 127.0.0.1\nMAC=00:11:22:33:44:66\n";
    public const string UsbStatic = "Model=SPX\nSerial=S5\nCOM=COM5\nETH=1\nNetMode=1\nIPInfo=127.0.0.23 255.0.0.0 127.0.0.1\nStaticIPInfo=127.0.0.31 255.0.0.0 127.0.0.1\nMAC=00:11:22:33:44:77\n";
    public const string Cal = "[Device]\nPixels=2048\n[Cal Data]\nPointCount=2\nData 1=5321;100\nData 2=6000;200\n";

    public readonly string Folder = Path.Combine(Path.GetTempPath(), "ksplib-" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Messages = new List<string>();
    public DialogResult Answer = DialogResult.OK;
    public Action<SettingDlg> OnDialog = dlg => { };
    public FrmDeviceManager Main;

    private readonly HashSet<Form> m_Seen = new HashSet<Form>();
    private readonly Thread m_User;
    private volatile bool m_bStop;
    private Exception m_Failure;

    // Each main window's scan worker holds a pool thread, asleep, for up to 10 s after its test.
    static Bench()
    {
        ThreadPool.SetMinThreads(32, 32);
    }

    public Bench()
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("KSPLIB_245N_DEVICES", Folder);
        m_User = new Thread(Watch) { IsBackground = true };
        m_User.Start();
    }

    public void Plug(string strName, string strDev, string strEEPROM = Cal)
    {
        File.WriteAllText(Path.Combine(Folder, strName + ".dev"), strDev);
        if (strEEPROM != null) File.WriteAllText(Path.Combine(Folder, strName + ".eeprom"), strEEPROM);
    }

    public string Read(string strName, string strExtension = ".dev")
    {
        return File.ReadAllText(Path.Combine(Folder, strName + strExtension));
    }

    /// <summary>Builds the main window and waits until its first scan lists iRows rows, then pauses the scan worker.</summary>
    public void Start(int iRows)
    {
        Main = new FrmDeviceManager();
        Until(() => Main.dgvDeviceInfo.Rows.Count == iRows);
        Thread.Sleep(300);
        Main.bScanDevice = false;
    }

    /// <summary>Waits for Done, handling the main window's messages as its message loop would.</summary>
    public static void Until(Func<bool> Done)
    {
        for (int i = 0; i < 100 && !Done(); i++) { Application.DoEvents(); Thread.Sleep(100); }
        Assert.True(Done());
    }

    /// <summary>Device, USB, ETH, Net Mode, IP and Modify of the row whose device is strDevice, or null.</summary>
    public string[] Row(string strDevice)
    {
        foreach (DataGridViewRow dgvRow in Main.dgvDeviceInfo.Rows)
        {
            string[] cells = dgvRow.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => Convert.ToString(c.Value)).ToArray();
            if (cells[0] == strDevice) return cells;
        }
        return null;
    }

    /// <summary>Clicks Setting in row iRow as a user would; OnDialog gets the dialog if one opens, which is closed after it.</summary>
    public void Setting(int iRow)
    {
        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Main.dgvDeviceInfo, new object[] { new DataGridViewCellEventArgs(6, iRow) });
        if (m_Failure != null) throw m_Failure;
    }

    /// <summary>The calibration points that the dialog shows: number, wavelength and pixel.</summary>
    public static string Points(SettingDlg dlg)
    {
        return String.Join(" ", Find<DataGridView>(dlg, "gvCalData").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
            .SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
    }

    public static T Find<T>(Form form, string strName) where T : Control
    {
        return (T)form.Controls.Find(strName, true)[0];
    }

    private void Watch()
    {
        while (!m_bStop)
        {
            Thread.Sleep(50);
            List<Form> forms;
            try { forms = Application.OpenForms.Cast<Form>().ToList(); }
            catch (InvalidOperationException) { continue; }
            foreach (Form form in forms)
            {
                if (form is FrmDeviceManager || !form.IsHandleCreated || !form.Visible || !m_Seen.Add(form)) continue;
                SettingDlg dlg = form as SettingDlg;
                if (dlg != null)
                {
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        try { OnDialog(dlg); }
                        catch (Exception e) { m_Failure = e; }
                        dlg.Close();
                    }));
                    continue;
                }
                lock (Messages) Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                DialogResult answer = Answer;
                form.BeginInvoke(new MethodInvoker(delegate { form.DialogResult = answer; }));
            }
        }
    }

    public void Dispose()
    {
        m_bStop = true;
        if (Main != null)
        {
            Main.bScanDevice = false;
            Main.bScanThrdStop = true;
        }
        Directory.Delete(Folder, true);
    }
}
