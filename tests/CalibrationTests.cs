/*
 * Checks how the Setting dialog shows, edits, saves and rereads the calibration points of one USB
 * device plugged with the Cal EEPROM text. Each test sets OnDialog and opens the dialog on row 0
 * through Setting. The bench's watcher thread runs the edit and then closes the dialog. Save then
 * reads the EEPROM file into m_strSaved for the assertions. Wavelengths show as the stored number
 * over ten, so Data 1=5321;100 appears as 532.1 at pixel 100.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Device_Manager;
using Xunit;

public class CalibrationTests : Bench
{
    private string m_strSaved;

    public CalibrationTests()
    {
        Plug("a", UsbEth);
        Start(1);
    }

    // Types into a cell of the calibration grid as a user would.
    private static void Type(SettingDlg dlg, int iRow, int iColumn, string strText)
    {
        DataGridView gv = Find<DataGridView>(dlg, "gvCalData");
        gv.CurrentCell = gv.Rows[iRow].Cells[iColumn];
        gv.BeginEdit(true);
        gv.EditingControl.Text = strText;
        gv.EndEdit();
    }

    // Opens the dialog, edits the points and presses Save iSaves times.
    private void Save(Action<SettingDlg> Edit, int iSaves = 1)
    {
        OnDialog = dlg =>
        {
            Edit(dlg);
            for (int i = 0; i < iSaves; i++) Find<Button>(dlg, "btnCalSave").PerformClick();
        };
        Setting(0);
        m_strSaved = Read("a", ".eeprom");
    }

    [Fact]
    public void Save_writes_the_edited_points_and_keeps_the_other_lines()
    {
        Save(dlg => Type(dlg, 0, 1, "532.5"));

        Assert.Equal("Calibration Data Save complete.", Messages.Single());
        Assert.StartsWith("[Device]\nPixels=2048\n", m_strSaved);
        // The typed 532.5 is stored as 5325. The lines before [Cal Data] keep their \n endings,
        // while the rewritten section ends each line with \r\n.
        Assert.EndsWith("[Cal Data]\r\nPointCount=2\r\nData 1=5325;100\r\nData 2=6000;200\r\n", m_strSaved);
        Assert.Equal(m_strSaved, Main.m_lsstrEEPROM[0]);
    }

    [Fact]
    public void Save_skips_a_row_whose_entry_was_blanked()
    {
        Save(dlg => Type(dlg, 1, 2, "abc"));

        // The non-numeric pixel in row 1 drops that point, and PointCount counts only the points
        // written.
        Assert.EndsWith("[Cal Data]\r\nPointCount=1\r\nData 1=5321;100\r\n", m_strSaved);
    }

    [Fact]
    public void Save_keeps_a_point_at_pixel_zero()
    {
        // Changing the in-memory EEPROM text before the dialog opens gives it a point at pixel 0
        // to load, where the file holds 100.
        Main.m_lsstrEEPROM[0] = Cal.Replace("5321;100", "5321;0");
        Save(dlg => { });

        Assert.EndsWith("[Cal Data]\r\nPointCount=2\r\nData 1=5321;0\r\nData 2=6000;200\r\n", m_strSaved);
    }

    [Fact]
    public void A_second_save_replaces_the_whole_section_of_the_first()
    {
        Save(dlg => Find<DataGridView>(dlg, "gvCalData").Rows.Add("3", "700", "300"), 2);

        // Two saves leave exactly one Data 3 line, so the second save replaces the section rather
        // than adding to it; the added 700 is stored as 7000.
        Assert.Single(Regex.Matches(m_strSaved, "Data 3="));
        Assert.EndsWith("[Cal Data]\r\nPointCount=3\r\nData 1=5321;100\r\nData 2=6000;200\r\nData 3=7000;300\r\n", m_strSaved);
    }

    [Fact]
    public void Read_reloads_the_points_from_the_eeprom_text()
    {
        string strShown = null;
        OnDialog = dlg =>
        {
            Type(dlg, 0, 1, "999");
            Find<Button>(dlg, "btnCalRead").PerformClick();
            strShown = Points(dlg);
        };
        Setting(0);

        Assert.Equal("1 532.1 100 2 600 200", strShown);
    }
}
