using System.IO;
using Xunit;

public class ScanTests : Bench
{
    [Fact]
    public void Scan_lists_each_device_once_merging_usb_and_ethernet()
    {
        Plug("a", UsbEth);
        Plug("b", EthStatic);
        Start(2);

        Assert.Equal(new[] { "SPX-S1", "O", "O", "DHCP", "127.0.0.21", "Setting" }, Row("SPX-S1"));
        Assert.Equal(new[] { "SPX-S2", "X", "O", "Static", "127.0.0.30", "Setting" }, Row("SPX-S2"));
    }
}
