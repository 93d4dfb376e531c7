// Stand-in for the spectrometer maker's KSPLIB_245N library and the devices behind it, neither of
// which can be had here. It simulates the devices from files in the folder named by the
// environment variable KSPLIB_245N_DEVICES, one device per pair of files:
//   NAME.dev     Key=Value lines: Model, Serial, COM (on USB at that port), ETH (1: on Ethernet),
//                NetMode (0 DHCP, 1 static), IPInfo and StaticIPInfo ("ip subnet gateway"), MAC
//   NAME.eeprom  the device's EEPROM text
// The folder is read afresh on every call, so editing it plugs, unplugs or changes a device, and
// what the program writes to a device goes into its files. Codes are Int16, negative on error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class KSPLIB_245N
{
    public struct _DeviceList
    {
        public Int16 sInterfaceType; // 0 USB, 1 Ethernet
        public string strCOM;
        public string strIPAddr;
    }

    public struct _DevInformation
    {
        public Int16 sChannel;
        public Int16 sInterfaceType;
        public string strModel;
        public string strSerial;
        public Int16 sNetMode;
        public string strIPAddr;
        public string strStaticIPAddr;
        public string strMACAddr;
    }

    private const Int16 ERR_FOLDER = -1;
    private const Int16 ERR_DEVICE = -2;
    private const Int16 ERR_CHANNEL = -3;
    private const Int16 ERR_EEPROM = -4;

    private struct Connection
    {
        public string strName;
        public Int16 sInterfaceType;
        public string strPort;
    }

    private readonly List<_DeviceList> m_lsFound = new List<_DeviceList>();
    private readonly Dictionary<Int16, Connection> m_dicChannels = new Dictionary<Int16, Connection>();

    #region library calls

    public Int16 NScanDevice(Int16 sOption)
    {
        m_lsFound.Clear();
        string strFolder = DeviceFolder();
        if (strFolder != null && !Directory.Exists(strFolder)) return ERR_FOLDER;

        foreach (string strName in DeviceNames())
        {
            Dictionary<string, string> dev = ReadDevice(strName);
            _DeviceList Item = new _DeviceList();
            if (Get(dev, "COM") != "")
            {
                Item.sInterfaceType = 0;
                Item.strCOM = Get(dev, "COM");
                m_lsFound.Add(Item);
            }
            if (Get(dev, "ETH") == "1")
            {
                Item.sInterfaceType = 1;
                Item.strCOM = "";
                Item.strIPAddr = EthernetAddress(dev);
                m_lsFound.Add(Item);
            }
        }
        return (Int16)m_lsFound.Count;
    }

    public Int16 NGetDeviceList(_DeviceList[] DeviceList)
    {
        int iCount = Math.Min(DeviceList.Length, m_lsFound.Count);
        m_lsFound.CopyTo(0, DeviceList, 0, iCount);
        return (Int16)iCount;
    }

    public Int16 NConnect(Int16 sInterfaceType, string strPort)
    {
        foreach (KeyValuePair<Int16, Connection> Open in m_dicChannels)
        {
            if (Open.Value.sInterfaceType == sInterfaceType && Open.Value.strPort == strPort) return Open.Key;
        }

        Connection Conn = new Connection();
        Conn.strName = FindDevice(sInterfaceType, strPort);
        if (Conn.strName == null) return ERR_DEVICE;
        Conn.sInterfaceType = sInterfaceType;
        Conn.strPort = strPort;

        Int16 sChannel = 1;
        while (m_dicChannels.ContainsKey(sChannel)) sChannel++;
        m_dicChannels[sChannel] = Conn;
        return sChannel;
    }

    public Int16 NGetDevParam(ref _DevInformation DevInfo, Int16 sChannel)
    {
        Dictionary<string, string> dev = Device(sChannel);
        if (dev == null) return ERR_CHANNEL;

        DevInfo.sChannel = sChannel;
        DevInfo.sInterfaceType = m_dicChannels[sChannel].sInterfaceType;
        DevInfo.strModel = Get(dev, "Model");
        DevInfo.strSerial = Get(dev, "Serial");
        Int16.TryParse(Get(dev, "NetMode"), out DevInfo.sNetMode);
        DevInfo.strIPAddr = EthernetAddress(dev);
        DevInfo.strStaticIPAddr = Get(dev, "StaticIPInfo").Split(' ')[0];
        DevInfo.strMACAddr = Get(dev, "MAC");
        return 0;
    }

    public Int16 NGetEEPROM(StringBuilder strEEPROM, Int16 sChannel)
    {
        if (Device(sChannel) == null) return ERR_CHANNEL;
        string strPath = DevicePath(m_dicChannels[sChannel].strName, ".eeprom");
        if (!File.Exists(strPath)) return ERR_EEPROM;
        strEEPROM.Append(File.ReadAllText(strPath));
        return 0;
    }

    public bool NCheckConnection(Int16 sChannel)
    {
        Connection Conn;
        return m_dicChannels.TryGetValue(sChannel, out Conn) && FindDevice(Conn.sInterfaceType, Conn.strPort) == Conn.strName;
    }

    public Int16 NDevClose(Int16 sChannel)
    {
        return m_dicChannels.Remove(sChannel) ? (Int16)0 : ERR_CHANNEL;
    }

    public string NGetErrorString(Int16 sError)
    {
        switch (sError)
        {
            case ERR_FOLDER: return "The device folder does not exist.";
            case ERR_DEVICE: return "No device at that port or address.";
            case ERR_CHANNEL: return "The channel is not open or its device is gone.";
            case ERR_EEPROM: return "The EEPROM could not be read.";
            default: return "Unknown error.";
        }
    }

    #endregion

    #region device calls over USB

    public Int16 spNusbGetIPInfo(StringBuilder strInfo, Int16 sChannel) { return ReadSetting(strInfo, sChannel, "IPInfo"); }

    public Int16 spNusbGetStaticIPInfo(StringBuilder strInfo, Int16 sChannel) { return ReadSetting(strInfo, sChannel, "StaticIPInfo"); }

    public Int16 spNusbGetModel(StringBuilder strModel, Int16 sChannel) { return ReadSetting(strModel, sChannel, "Model"); }

    public Int16 spNusbGetSerial(StringBuilder strSerial, Int16 sChannel) { return ReadSetting(strSerial, sChannel, "Serial"); }

    public Int16 spNusbSetIPInfo(string strInfo, Int16 sChannel) { return WriteSetting(sChannel, "StaticIPInfo", strInfo); }

    public Int16 spNusbSetNetMode(Int16 sNetMode, Int16 sChannel) { return WriteSetting(sChannel, "NetMode", sNetMode.ToString()); }

    public Int16 spNusbSetROM(string strEEPROM, Int16 sChannel)
    {
        if (Device(sChannel) == null) return ERR_CHANNEL;
        File.WriteAllText(DevicePath(m_dicChannels[sChannel].strName, ".eeprom"), strEEPROM);
        return 0;
    }

    // Every read comes from the device's files, so the stored settings are in force after the
    // reboot without anything more to do.
    public Int16 spNusbResetSYS(Int16 sChannel)
    {
        return Device(sChannel) == null ? ERR_CHANNEL : (Int16)0;
    }

    #endregion

    #region device files

    private static string DeviceFolder()
    {
        return Environment.GetEnvironmentVariable("KSPLIB_245N_DEVICES");
    }

    private static string DevicePath(string strName, string strExtension)
    {
        return Path.Combine(DeviceFolder(), strName + strExtension);
    }

    private static List<string> DeviceNames()
    {
        List<string> lsNames = new List<string>();
        string strFolder = DeviceFolder();
        if (strFolder == null || !Directory.Exists(strFolder)) return lsNames;
        foreach (string strPath in Directory.GetFiles(strFolder, "*.dev")) lsNames.Add(Path.GetFileNameWithoutExtension(strPath));
        lsNames.Sort(StringComparer.Ordinal);
        return lsNames;
    }

    // The Key=Value lines of NAME.dev, or null when the device is gone.
    private static Dictionary<string, string> ReadDevice(string strName)
    {
        if (DeviceFolder() == null || !File.Exists(DevicePath(strName, ".dev"))) return null;
        Dictionary<string, string> dev = new Dictionary<string, string>();
        foreach (string strLine in File.ReadAllLines(DevicePath(strName, ".dev")))
        {
            int iIndex = strLine.IndexOf('=');
            if (iIndex > 0) dev[strLine.Substring(0, iIndex).Trim()] = strLine.Substring(iIndex + 1).Trim();
        }
        return dev;
    }

    private static string Get(Dictionary<string, string> dev, string strKey)
    {
        string strValue;
        return dev.TryGetValue(strKey, out strValue) ? strValue : "";
    }

    // A device's address on Ethernet: the ip of StaticIPInfo in static mode, else of IPInfo.
    private static string EthernetAddress(Dictionary<string, string> dev)
    {
        return Get(dev, Get(dev, "NetMode") == "1" ? "StaticIPInfo" : "IPInfo").Split(' ')[0];
    }

    // The device that answers at this COM port (type 0) or Ethernet address (type 1), or null.
    private static string FindDevice(Int16 sInterfaceType, string strPort)
    {
        if (String.IsNullOrEmpty(strPort)) return null;
        foreach (string strName in DeviceNames())
        {
            Dictionary<string, string> dev = ReadDevice(strName);
            if (sInterfaceType == 0 ? Get(dev, "COM") == strPort : Get(dev, "ETH") == "1" && EthernetAddress(dev) == strPort)
                return strName;
        }
        return null;
    }

    private Dictionary<string, string> Device(Int16 sChannel)
    {
        Connection Conn;
        return m_dicChannels.TryGetValue(sChannel, out Conn) ? ReadDevice(Conn.strName) : null;
    }

    private Int16 ReadSetting(StringBuilder strValue, Int16 sChannel, string strKey)
    {
        Dictionary<string, string> dev = Device(sChannel);
        if (dev == null) return ERR_CHANNEL;
        strValue.Append(Get(dev, strKey));
        return 0;
    }

    private Int16 WriteSetting(Int16 sChannel, string strKey, string strValue)
    {
        if (Device(sChannel) == null) return ERR_CHANNEL;
        string strPath = DevicePath(m_dicChannels[sChannel].strName, ".dev");
        List<string> lsLines = new List<string>(File.ReadAllLines(strPath));
        int iIndex = lsLines.FindIndex(x => x.Split('=')[0].Trim() == strKey);
        if (iIndex < 0) lsLines.Add(strKey + "=" + strValue);
        else lsLines[iIndex] = strKey + "=" + strValue;
        File.WriteAllLines(strPath, lsLines);
        return 0;
    }

    #endregion
}
