/*
 * Checks how the main window lists devices that the stub reads from the bench's folder: one row
 * per serial, USB and ETH marked O or X, the network mode, and the address in use, which is the
 * static one in static mode. Rescans after editing the folder check that unplugged ports drop out
 * and new devices appear. Scan and EEPROM errors are reported through message boxes, and closing
 * the window closes channels.
 */
using System.IO;
using System.Linq;
using Xunit;

public class ScanTests : Bench
{
    [Fact]
    public void Scan_lists_each_device_once_merging_usb_and_ethernet()
    {
        Plug("a", UsbEth);
        Plug("b", EthStatic);
        Start(2);

        // Device a answers on COM3 and on Ethernet at its DHCP address, yet shows as one row with
        // both marks.
        Assert.Equal(new[] { "SPX-S1", "O", "O", "DHCP", "127.0.0.21", "Setting" }, Row("SPX-S1"));
        Assert.Equal(new[] { "SPX-S2", "X", "O", "Static", "127.0.0.30", "Setting" }, Row("SPX-S2"));
    }

    [Fact]
    public void Rescan_drops_unplugged_usb_and_lists_new_devices()
    {
        Plug("a", UsbEth);
        Plug("c", "Model=SPX\nSerial=S3\nCOM=COM4\nNetMode=0\n");
        Start(2);

        Plug("a", UsbEth.Replace("COM=COM3\n", ""));
        File.Delete(Path.Combine(Folder, "c.dev"));
        Plug("b", EthStatic);
        Assert.Equal(1, Main.ScanDevice());

        // With its COM line gone, a answers only on Ethernet and keeps its row with USB marked X.
        // c answers nowhere and drops out, and b is added, leaving two entries.
        Assert.Equal(new[] { "SPX-S1", "X", "O", "DHCP", "127.0.0.21", "Setting" }, Row("SPX-S1"));
        Assert.Null(Row("SPX-S3"));
        Assert.NotNull(Row("SPX-S2"));
        Assert.Equal(2, Main.m_lsDevListInfo.Count);
    }

    [Fact]
    public void Closing_the_main_window_closes_usb_channels_and_stops_the_scan()
    {
        Plug("a", UsbEth);
        Start(1);
        short sChannel = Main.m_lsDevListInfo[0].sChannel;
        Assert.True(Main.m_KSPLIB_245N.NCheckConnection(sChannel));

        Main.Show();
        // Closing the window closes a's USB channel, so the stub no longer knows it, and sets the
        // scan thread's stop flag.
        Main.Close();

        Assert.False(Main.m_KSPLIB_245N.NCheckConnection(sChannel));
        Assert.True(Main.bScanThrdStop);
    }

    [Fact]
    public void A_scan_error_is_reported_and_ends_the_scan()
    {
        Plug("a", UsbEth);
        Start(1);
        KSPLIB_245N._DeviceList[] listed = Main.m_DeviceList;

        System.Environment.SetEnvironmentVariable("KSPLIB_245N_DEVICES", Path.Combine(Folder, "missing"));
        // Pointing the variable at a missing folder makes NScanDevice return -1. The scan shows
        // that error and keeps the earlier device list array.
        Assert.Equal(-1, Main.ScanDevice());

        Assert.Equal(new[] { "Error Function: NScanDevice().error = -1 : The device folder does not exist." }, Messages);
        Assert.Same(listed, Main.m_DeviceList);
    }

    [Fact]
    public void A_device_whose_eeprom_cannot_be_read_is_not_listed()
    {
        Plug("a", UsbEth);
        Start(1);

        Plug("u", "Model=SPX\nSerial=S3\nCOM=COM4\n", null);
        Plug("e", EthStatic, null);
        Main.ScanDevice();

        // Neither new device has an .eeprom file, so NGetEEPROM fails with -4 once for each of
        // them and neither joins the list.
        Assert.Equal(Enumerable.Repeat("Error Function: NGetEEPROM().error = -4 : The EEPROM could not be read.", 2), Messages);
        Assert.Single(Main.m_lsDevListInfo);
        Assert.NotNull(Row("SPX-S1"));
    }
}
