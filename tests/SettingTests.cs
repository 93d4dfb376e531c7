/*
 * Checks the Setting dialog's network settings on three devices, listed as rows 0, 1 and 2. Device
 * a is on USB and Ethernet in DHCP mode, b is on Ethernet only in static mode, and s is on USB and
 * Ethernet in static mode. Bench's Answer decides how each confirmation box is answered: OK unless
 * a test sets Cancel. Apply tests read the .dev files the stub rewrites, then rescan to check that
 * the device itself reports the new mode and address.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.Editors;
using Device_Manager;
using Xunit;

public class SettingTests : Bench
{
    private const string Confirm = "After applying the settings, the device will reboot. Do you want to proceed?";

    public SettingTests()
    {
        Plug("a", UsbEth);
        Plug("b", EthStatic);
        Plug("s", UsbStatic);
        Start(3);
    }

    private static void Click(SettingDlg dlg, string strName)
    {
        Control control = Find<Control>(dlg, strName);
        // Control has no PerformClick, so the two control types the tests click are cast apart.
        if (control is RadioButton) ((RadioButton)control).PerformClick();
        else ((Button)control).PerformClick();
    }

    private static void ApplyStatic(SettingDlg dlg, string strIP)
    {
        Click(dlg, "rbStatic");
        // Setting Text directly passes over the stub's Value check, which throws on a bad address,
        // so a malformed address like 1.2.3 reaches the dialog's own check.
        Find<IpAddressInput>(dlg, "ipIPaddress").Text = strIP;
        Click(dlg, "btnApply");
    }

    [Fact]
    public void Setting_refuses_an_ethernet_only_row_and_opens_the_dialog_for_a_usb_row()
    {
        int iOpened = 0;
        OnDialog = dlg => iOpened++;

        // Row 1 is b, which has no COM line, so the dialog is refused with a message and OnDialog
        // never runs.
        Setting(1);
        Assert.Equal(new[] { "Settings can only be changed while USB is connected." }, Messages);
        Assert.Equal(0, iOpened);

        Setting(0);
        Assert.Equal(1, iOpened);
    }

    [Fact]
    public void The_dialog_shows_the_addresses_mac_mode_and_calibration_points()
    {
        string[] shown = null;
        OnDialog = dlg => shown = new[]
        {
            Find<IpAddressInput>(dlg, "ipIPaddress").Value, Find<IpAddressInput>(dlg, "ipSubmask").Value,
            Find<IpAddressInput>(dlg, "ipGateWay").Value, Find<TextBox>(dlg, "txtMacAdd").Text,
            Find<RadioButton>(dlg, "rbDHCP").Checked.ToString(), Points(dlg)
        };
        Setting(0);

        // Device a is in DHCP mode, so the fields show its IPInfo address, subnet and gateway, and
        // rbDHCP is checked.
        Assert.Equal(new[] { "127.0.0.21", "255.0.0.0", "127.0.0.1", "00:11:22:33:44:55", "True", "1 532.1 100 2 600 200" }, shown);
    }

    [Fact]
    public void Dhcp_and_static_show_their_addresses_and_lock_or_unlock_the_fields()
    {
        List<string> seen = new List<string>();
        OnDialog = dlg =>
        {
            IpAddressInput ip = Find<IpAddressInput>(dlg, "ipIPaddress");
            Click(dlg, "rbStatic");
            seen.Add(ip.Value + " " + ip.Enabled);
            Click(dlg, "rbDHCP");
            seen.Add(ip.Value + " " + ip.Enabled);
        };
        Setting(0);

        Assert.Equal(new[] { "127.0.0.50 True", "127.0.0.21 False" }, seen);
    }

    [Fact]
    public void Apply_static_writes_the_address_and_mode_and_the_device_lists_so()
    {
        OnDialog = dlg => ApplyStatic(dlg, "127.0.0.60");
        Setting(0);

        Assert.Equal(new[] { Confirm, "Device setup complete." }, Messages);
        Assert.Contains("NetMode=1\n", Read("a"));
        // The subnet and gateway from the shown fields are written along with the new ip into
        // StaticIPInfo.
        Assert.Contains("StaticIPInfo=127.0.0.60 255.0.0.0 127.0.0.1\n", Read("a"));
        Assert.Equal(new[] { "SPX-S1", "O", "O", "Static", "127.0.0.60", "Setting" }, Row("SPX-S1"));
        // The row changes at once. The rescan then reads NetMode=1 from the file, so the stub
        // reports the new static address too.
        Main.ScanDevice();
        Assert.Equal(new[] { "SPX-S1", "O", "O", "Static", "127.0.0.60", "Setting" }, Row("SPX-S1"));
    }

    [Fact]
    public void Apply_dhcp_writes_the_mode_and_the_device_lists_so()
    {
        OnDialog = dlg =>
        {
            Click(dlg, "rbDHCP");
            Click(dlg, "btnApply");
        };
        Setting(2);

        Assert.Contains("NetMode=0\n", Read("s"));
        Assert.Equal("DHCP", Row("SPX-S5")[3]);
        Main.ScanDevice();
        Assert.Equal(new[] { "SPX-S5", "O", "O", "DHCP", "127.0.0.23", "Setting" }, Row("SPX-S5"));
    }

    [Fact]
    public void Apply_refuses_a_malformed_address_and_writes_nothing()
    {
        string strBefore = Read("a");
        OnDialog = dlg => ApplyStatic(dlg, "1.2.3");
        Setting(0);

        // The confirmation comes before the address check, and the three-part address stops the
        // write with an error message.
        Assert.Equal(new[] { Confirm, "IP Address is incorrect" }, Messages);
        Assert.Equal(strBefore, Read("a"));
    }

    [Fact]
    public void Cancel_writes_nothing_and_keeps_the_list_entry()
    {
        string strBefore = Read("a");
        // Cancel answers the confirmation box, so Apply writes nothing and the test closes the
        // dialog itself.
        Answer = DialogResult.Cancel;
        OnDialog = dlg =>
        {
            ApplyStatic(dlg, "127.0.0.60");
            Click(dlg, "btnCancel");
        };
        Setting(0);

        Assert.Equal(new[] { Confirm }, Messages);
        Assert.Equal(strBefore, Read("a"));
        // Both the stored entry's NetMode and the shown row stay at DHCP.
        Assert.Equal(0, Main.m_lsDevListInfo[0].sNetMode);
        Assert.Equal(new[] { "SPX-S1", "O", "O", "DHCP", "127.0.0.21", "Setting" }, Row("SPX-S1"));
    }
}
