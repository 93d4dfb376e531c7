/*
 * Keeps a grid of attached spectrometers current by scanning for them on a background worker every
 * ten seconds and merging what it finds into three parallel lists. Each pass rechecks devices
 * already known over USB, drops the rest, then asks the library for every device it can see. It
 * connects to each one, reads its parameters and, for a device seen for the first time, its EEPROM
 * text. DevListUpdate then rebuilds the grid on the UI thread from those lists, so list index,
 * grid row index and the "No" column all match. The Modify button opens a modal settings dialog
 * for USB devices, pausing scans while it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Device_Manager
{
    public partial class FrmDeviceManager : Form
    {
        /// <summary>
        /// Single library instance through which every connect, check, read and close call goes.
        /// </summary>
        public KSPLIB_245N m_KSPLIB_245N;
        /// <summary>
        /// Reallocated on each scan to the device count NScanDevice reports, then filled by
        /// NGetDeviceList.
        /// </summary>
        public KSPLIB_245N._DeviceList[] m_DeviceList;
        /// <summary>
        /// Parallel to m_lsstrEEPROM and m_lsConnectFlag: every add and remove touches all three at
        /// the same index, so the lists keep equal counts and one index names one device.
        /// </summary>
        public List<KSPLIB_245N._DevInformation> m_lsDevListInfo;
        public List<string> m_lsstrEEPROM;
        public List<ConnectFlag> m_lsConnectFlag;

        /// <summary>
        /// Marks which links a device was seen on in the latest scan. Because it is a struct,
        /// List&lt;ConnectFlag&gt; hands out copies, so the code changes a flag by building a new
        /// value and putting it back at the same index.
        /// </summary>
        public struct ConnectFlag
        {
            public bool bUSB;
            public bool bETH;
        }

        public int iUSBDevCnt;
        public int iETHDevCnt;

        /// <summary>
        /// Only the form-close handler sets this; the scan loop tests it once per pass, so the
        /// worker ends up to ten seconds after closing.
        /// </summary>
        public bool bScanThrdStop; // control all thread

        /// <summary>
        /// Pause switch for the scan loop: while false the worker keeps waking but skips
        /// ScanDevice, which lets the settings dialog use a device without a scan running at the
        /// same time.
        /// </summary>
        public bool bScanDevice;

        /// <summary>
        /// Despite the name this is a BackgroundWorker whose DoWork is one long loop, not a timer.
        /// </summary>
        public BackgroundWorker tmScanTimer;

        public FrmDeviceManager()
        {
            InitializeComponent();

            m_KSPLIB_245N = new KSPLIB_245N();
            m_lsDevListInfo = new List<KSPLIB_245N._DevInformation>();
            m_lsstrEEPROM = new List<string>();
            m_lsConnectFlag = new List<ConnectFlag>();

            //background worker setting
            tmScanTimer = new BackgroundWorker();
            tmScanTimer.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, so everything Timer_ScanDevice reaches runs off
            // the UI thread.
            tmScanTimer.DoWork += new DoWorkEventHandler(Timer_ScanDevice);        

            //logo setting
            pblogo.Image = Device_Manager.Properties.Resources.SM32ProMX_SP_ICO;
            tbIntro.Text = "\r\n" +
                "\r\nSpectrometer from Northwind Optics Corp.";

            //device info (datagridview)
            dgvDeviceInfo.Rows.Clear();
            // The fractions add up to 1.00 of the grid width; at the designer width of 527
            // truncation gives 26, 158, 36, 36, 100, 115 and 52, which is 523 pixels.
            dgvNo.Width = (int)(dgvDeviceInfo.Width * 0.05);
            dgvDevice.Width = (int)(dgvDeviceInfo.Width * 0.30);
            dgvUSB.Width = (int)(dgvDeviceInfo.Width * 0.07);
            dgvETH.Width = (int)(dgvDeviceInfo.Width * 0.07);
            dgvNetMode.Width = (int)(dgvDeviceInfo.Width * 0.19);
            dgvIP.Width = (int)(dgvDeviceInfo.Width * 0.22);
            dgvModify.Width = (int)(dgvDeviceInfo.Width * 0.10);
            // With no blank new-row at the end, grid rows are exactly the device rows, which
            // DeviceInfoUpdate, the close handler and the click handler need when they use a list
            // index as a row index.
            dgvDeviceInfo.AllowUserToAddRows = false;

            // Set scan timer flag
            bScanDevice = true;

            // The window handle is made before the scan starts, so that the scan's grid changes
            // go through Invoke.
            CreateHandle();

            // Set scan timer
            tmScanTimer.RunWorkerAsync();        
        }

        /// <summary>
        /// Rebuilds the grid from m_lsDevListInfo and m_lsConnectFlag; the rows are cleared first,
        /// so any row missing from the lists disappears.
        /// </summary>
        public void DevListUpdate()
        {
            // This method is called from the scan worker, so the whole refresh goes through Invoke
            // when needed, and the grid is read and built on the UI thread.
            if (InvokeRequired)
            {
                // Invoke waits until the UI thread has finished the rebuild, so the worker does
                // not start changing the lists while the grid is being built from them.
                Invoke(new MethodInvoker(DevListUpdate));
                return;
            }
            else
            {
                dgvDeviceInfo.Rows.Clear();
            }

            for (int i = 0; i < m_lsDevListInfo.Count; i++)
            {
                KSPLIB_245N._DevInformation DevInfo = m_lsDevListInfo[i];
                ConnectFlag Flag = m_lsConnectFlag[i];

                bool bAlreadyExist = false;

                // The grid was just cleared, so this search only meets rows added earlier in this
                // same pass; a later entry with the same model-serial text overwrites that row
                // instead of adding a second one.
                for (int j = 0; j < dgvDeviceInfo.Rows.Count; j++)
                {
                    string strSerial = DevInfo.strModel + "-" + DevInfo.strSerial;
                    if (dgvDeviceInfo.Rows[j].Cells[1].Value != null)
                    {
                        if (strSerial == dgvDeviceInfo.Rows[j].Cells[1].Value.ToString())
                        {
                            // The row's number is replaced by the current list index, so the
                            // number shown is the position of the last entry with that
                            // model-serial text.
                            dgvDeviceInfo.Rows[j].Cells[0].Value = i;
                            dgvDeviceInfo.Rows[j].Cells[1].Value = DevInfo.strModel + "-" + DevInfo.strSerial;

                            // USB
                            if (Flag.bUSB)
                                dgvDeviceInfo.Rows[j].Cells[2].Value = "O";
                            else
                                dgvDeviceInfo.Rows[j].Cells[2].Value = "X";

                            // ETH
                            if (Flag.bETH)
                                dgvDeviceInfo.Rows[j].Cells[3].Value = "O";
                            else
                                dgvDeviceInfo.Rows[j].Cells[3].Value = "X";

                            // Net Mode
                            if (DevInfo.sNetMode == 0)
                                dgvDeviceInfo.Rows[j].Cells[4].Value = "DHCP";
                            else if (DevInfo.sNetMode == 1)
                                dgvDeviceInfo.Rows[j].Cells[4].Value = "Static";
                            else
                                dgvDeviceInfo.Rows[j].Cells[4].Value = "-";

                            // IP Address
                            dgvDeviceInfo.Rows[j].Cells[5].Value = DevInfo.strIPAddr;

                            // The Modify column is a button column.
                            dgvDeviceInfo.Rows[j].Cells[6].Value = "Setting";

                            bAlreadyExist = true;
                            break;
                        }
                    }
                }

                // A matched entry was already written into its row above, so nothing more is
                // needed here.
                if (bAlreadyExist)
                {

                }
                else
                {
                    // The row is built and added on the UI thread.
                    DataGridViewRow dgvRow = new DataGridViewRow();
                    // CreateCells gives the row one cell per grid column, which makes Cells[6] a
                    // button cell whose value becomes the button caption.
                    dgvRow.CreateCells(dgvDeviceInfo);

                    // Number
                    dgvRow.Cells[0].Value = i;

                    // Device Name ( Model - Serial )
                    dgvRow.Cells[1].Value = DevInfo.strModel + "-" + DevInfo.strSerial;

                    // USB
                    if (Flag.bUSB)
                        dgvRow.Cells[2].Value = "O";
                    else
                        dgvRow.Cells[2].Value = "X";

                    // ETH
                    if (Flag.bETH)
                        dgvRow.Cells[3].Value = "O";
                    else
                        dgvRow.Cells[3].Value = "X";

                    // Net Mode
                    if (DevInfo.sNetMode == 0)
                        dgvRow.Cells[4].Value = "DHCP";
                    else if (DevInfo.sNetMode == 1)
                        dgvRow.Cells[4].Value = "Static";
                    else
                        dgvRow.Cells[4].Value = "-";

                    // IP Address
                    dgvRow.Cells[5].Value = DevInfo.strIPAddr;

                    dgvRow.Cells[6].Value = "Setting";

                    // Row position is the order of addition, so for distinct model-serial texts
                    // row i holds list entry i.
                    dgvDeviceInfo.Rows.Add(dgvRow);
                }
            }
        }

        /// <summary>
        /// The first scan runs right away when the worker starts; later ones follow each ten-second
        /// sleep.
        /// </summary>
        public void Timer_ScanDevice(object sender, DoWorkEventArgs e)
        {
            while (!bScanThrdStop)
            {
                if (bScanDevice)
                {
                    ScanDevice();
                }
                // Ten seconds between passes; since the sleep is not broken early, a stop request
                // or a resumed scan waits up to this long.
                System.Threading.Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Returns 1 once a full pass finishes, even if some devices failed to connect, and -1 or
        /// the library error code if scanning or listing fails.
        /// </summary>
        public Int16 ScanDevice()
        {
            Int16 iErrorCode = -1;

            // 이전에 연결된 장비의 상태 확인
            if (m_lsDevListInfo.Count > 0)
            {
                int j = 0;
                int iRowCount = m_lsDevListInfo.Count;

                // The USB flag is read from the lists, not the grid, which belongs to the UI thread.
                // j only advances when an entry is kept, because each RemoveAt shifts the later
                // entries down one place. For example, with three entries where the first is
                // dropped, the list positions read are 0, 0, 1.
                for (int i = 0; i < iRowCount; i++)
                {                    
                    // j only moves forward when an entry is kept, because RemoveAt shifts the
                    // later entries down one place; with three entries where the first is dropped,
                    // the indexes read are 0, 0, 1.
                    if (m_lsConnectFlag[j].bUSB)
                    {
                        bool bRet = false;
                        // Only USB channels are still open from earlier passes, so only they can
                        // be checked on their stored channel.
                        bRet = m_KSPLIB_245N.NCheckConnection(m_lsDevListInfo[j].sChannel);
                        if (!bRet)
                        {
                            m_KSPLIB_245N.NDevClose(m_lsDevListInfo[j].sChannel);
                            m_lsConnectFlag.RemoveAt(j);
                            m_lsstrEEPROM.RemoveAt(j);
                            m_lsDevListInfo.RemoveAt(j);
                            continue;
                        }
                        else
                        {
                            // The ETH mark is cleared on every pass and set again only if the
                            // device is also found on the network in this scan.
                            ConnectFlag FlagTmp;
                            FlagTmp.bUSB = true;
                            FlagTmp.bETH = false;
                            m_lsConnectFlag.RemoveAt(j);
                            m_lsConnectFlag.Insert(j, FlagTmp);
                        }
                    }
                    else
                    {
                        // Entries not seen on USB in the last pass are dropped here and added
                        // again below if the scan still finds them.
                        m_lsConnectFlag.RemoveAt(j);
                        m_lsstrEEPROM.RemoveAt(j);
                        m_lsDevListInfo.RemoveAt(j);
                        continue;
                    }
                    j++;                    
                }
            }

            // USB - 자동 장비 탐색 명령
            Int16 sNoDev = m_KSPLIB_245N.NScanDevice(1);
            // A negative count is a library error code; zero leaves an empty array and the loop
            // below does nothing.
            if (sNoDev < 0)
            {
                String strErrorDescription = "Error Function: NScanDevice().error = " + sNoDev.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(sNoDev);
                MessageBox.Show(strErrorDescription);
                return iErrorCode;
            }

            // USB - 탐색된 각 장비 정보 읽기
            m_DeviceList = new KSPLIB_245N._DeviceList[sNoDev];
            // The library fills the array passed in, so its length must equal the count just
            // returned.
            iErrorCode = m_KSPLIB_245N.NGetDeviceList(m_DeviceList);
            if (iErrorCode < 0)
            {
                String strErrorDescription = "Error Function: NGetDeviceList().error = " + iErrorCode.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(iErrorCode);
                MessageBox.Show(strErrorDescription);
                return iErrorCode;
            }

            // USB - 탐색된 각 장비 연결 및 정보 확인
            Int16 sDevice = -1;

            for (int i = 0; i < sNoDev; i++)
            {
                // Interface type 0 connects by the COM string, any other type by the IP address
                // string.
                if (m_DeviceList[i].sInterfaceType == 0)
                    sDevice = m_KSPLIB_245N.NConnect(m_DeviceList[i].sInterfaceType, m_DeviceList[i].strCOM);
                else
                    sDevice = m_KSPLIB_245N.NConnect(m_DeviceList[i].sInterfaceType, m_DeviceList[i].strIPAddr);
                
                if (sDevice < 0)
                {
                    String strErrorDescription = "Error Function: NConnect().error = " + sDevice.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(sDevice);
                    MessageBox.Show(strErrorDescription);
                }
                else
                {
                    // USB - 장비 정보 확인
                    KSPLIB_245N._DevInformation DevInfoTmp = new KSPLIB_245N._DevInformation();
                    iErrorCode = m_KSPLIB_245N.NGetDevParam(ref DevInfoTmp, sDevice);
                    // A result of -113 is let through like success, so the device is still
                    // recorded; any other negative code closes the new channel.
                    if (iErrorCode < 0 && iErrorCode != -113)
                    {
                        String strErrorDescription = "Error Function: NGetDevParam().error = " + iErrorCode.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(iErrorCode);
                        MessageBox.Show(strErrorDescription);
                        m_KSPLIB_245N.NDevClose(sDevice);                            
                    }
                    else if (DevInfoTmp.sInterfaceType == 0)
                    {
                        bool bExist = false;
                        int j = -1;
                        
                        if (m_lsDevListInfo.Count > 0)
                        {   
                            for (int k = 0; k < m_lsDevListInfo.Count; k++)
                            {
                                // Devices are matched by serial alone, which is how one device
                                // seen on USB and on the network becomes a single entry.
                                if (DevInfoTmp.strSerial == m_lsDevListInfo[k].strSerial)
                                {
                                    j = k;
                                    bExist = true;
                                    break;
                                }
                            }
                        }

                        if (bExist) // 장비 이미 리스트에 존재
                        {
                            ConnectFlag FlagTmp = m_lsConnectFlag[j];

                            // The USB record replaces the stored one whole, so the IP address
                            // learned over the network is carried over first.
                            DevInfoTmp.strIPAddr = m_lsDevListInfo[j].strIPAddr;

                            FlagTmp.bUSB = true;
                            m_lsConnectFlag.RemoveAt(j);
                            m_lsConnectFlag.Insert(j, FlagTmp);
                            
                            m_lsDevListInfo.RemoveAt(j);
                            m_lsDevListInfo.Insert(j, DevInfoTmp);
                        }
                        else // 장비 최초 리스트에 추가
                        {                                
                            // The EEPROM text is read once, when a device is first added, into a
                            // buffer of capacity 1024.
                            StringBuilder strBuildEEPROM = new StringBuilder(1024);
                            ConnectFlag FlagTmp;
                            FlagTmp.bETH = false;
                            FlagTmp.bUSB = true;

                            iErrorCode = m_KSPLIB_245N.NGetEEPROM(strBuildEEPROM, DevInfoTmp.sChannel);
                            if (iErrorCode < 0 && iErrorCode != -113)
                            {
                                String strErrorDescription = "Error Function: NGetEEPROM().error = " + iErrorCode.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(iErrorCode);
                                MessageBox.Show(strErrorDescription);
                                m_KSPLIB_245N.NDevClose(DevInfoTmp.sChannel);
                            }
                            else
                            {
                                // The channel stays open after this; the next scan's connection
                                // check and the close handler rely on that.
                                m_lsConnectFlag.Add(FlagTmp);
                                m_lsstrEEPROM.Add(strBuildEEPROM.ToString());
                                m_lsDevListInfo.Add(DevInfoTmp);
                            }
                        }
                    }
                    else if (DevInfoTmp.sInterfaceType == 1)
                    {
                        bool bExist = false;
                        int j = -1;

                        if (m_lsDevListInfo.Count > 0)
                        {
                            for (int k = 0; k < m_lsDevListInfo.Count; k++)
                            {
                                if (DevInfoTmp.strSerial == m_lsDevListInfo[k].strSerial)
                                {
                                    j = k;
                                    bExist = true;
                                    break;
                                }
                            }
                        }

                        if (bExist) // 장비 이미 리스트에 존재
                        {
                            // A device already listed keeps its stored record, including its
                            // interface type and channel; only the IP address and the ETH mark
                            // come from the network read.
                            ConnectFlag FlagTmp = m_lsConnectFlag[j];
                            KSPLIB_245N._DevInformation DevInfoTmp2 = m_lsDevListInfo[j];
                            DevInfoTmp2.strIPAddr = DevInfoTmp.strIPAddr;

                            m_lsDevListInfo.RemoveAt(j);
                            m_lsDevListInfo.Insert(j, DevInfoTmp2);

                            FlagTmp.bETH = true;
                            m_lsConnectFlag.RemoveAt(j);
                            m_lsConnectFlag.Insert(j, FlagTmp);
                        }
                        else // 장비 최초 리스트에 추가
                        {                                
                            StringBuilder strBuildEEPROM = new StringBuilder(1024);
                            ConnectFlag FlagTmp;
                            FlagTmp.bETH = true;
                            FlagTmp.bUSB = false;
                            
                            iErrorCode = m_KSPLIB_245N.NGetEEPROM(strBuildEEPROM, DevInfoTmp.sChannel);
                            // Unlike the USB path, -113 is treated as a failure here.
                            if (iErrorCode < 0)
                            {
                                String strErrorDescription = "Error Function: NGetEEPROM().error = " + iErrorCode.ToString() + " : " + m_KSPLIB_245N.NGetErrorString(iErrorCode);
                                MessageBox.Show(strErrorDescription);
                                m_KSPLIB_245N.NDevClose(DevInfoTmp.sChannel);
                                // continue skips the close below, since the channel has just been
                                // closed.
                                continue;
                            }

                            m_lsConnectFlag.Add(FlagTmp);
                            m_lsDevListInfo.Add(DevInfoTmp);
                            m_lsstrEEPROM.Add(strBuildEEPROM.ToString());
                        }
                        // Network channels are closed once their information has been read. Only
                        // USB channels stay open, which is why the connection check and the close
                        // on exit look only at devices marked as on USB.
                        m_KSPLIB_245N.NDevClose(DevInfoTmp.sChannel);
                    }
                }
            }

            // The grid is rebuilt after every full pass, including passes that changed nothing.
            DevListUpdate();

            // Set scan timer
            if (!tmScanTimer.IsBusy)
            {
                // While the worker is running DoWork, IsBusy is true, so a call from the loop
                // itself never reaches this restart.
                bScanDevice = true;
                tmScanTimer.RunWorkerAsync();
            }
            return 1;
        }

        /// <summary>
        /// Uses iIndex both as a list index and as a grid row index. DHCP shows the current
        /// address, static mode shows the configured static address, and any other mode shows "-"
        /// in both cells.
        /// </summary>
        public void DeviceInfoUpdate(int iIndex)
        {
            dgvDeviceInfo.Rows[iIndex].Cells[1].Value = m_lsDevListInfo[iIndex].strModel + "-" + m_lsDevListInfo[iIndex].strSerial;

            if (m_lsDevListInfo[iIndex].sNetMode == 0)
            {
                dgvDeviceInfo.Rows[iIndex].Cells[5].Value = m_lsDevListInfo[iIndex].strIPAddr;
                dgvDeviceInfo.Rows[iIndex].Cells[4].Value = "DHCP";
            }
            else if (m_lsDevListInfo[iIndex].sNetMode == 1)
            {
                dgvDeviceInfo.Rows[iIndex].Cells[5].Value = m_lsDevListInfo[iIndex].strStaticIPAddr;
                dgvDeviceInfo.Rows[iIndex].Cells[4].Value = "Static";
            }
            else
            {
                dgvDeviceInfo.Rows[iIndex].Cells[4].Value = "-";
                dgvDeviceInfo.Rows[iIndex].Cells[5].Value = "-";
            }
        }

        private void FrmDeviceManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the scan loop after its current sleep.
            bScanThrdStop = true;

            // Clean up threads
            tmScanTimer.Dispose();

            // Clear all connected devices
            for (int i = 0; i < m_lsDevListInfo.Count; i++)
            {
                // Only USB devices still hold open channels, so only rows marked "O" are closed;
                // the row at i is taken to be list entry i.
                if (dgvDeviceInfo.Rows[i].Cells[2].Value.ToString() == "O") // checker USB interface
                    m_KSPLIB_245N.NDevClose(m_lsDevListInfo[i].sChannel);
            }
        }

        private void dgvDeviceInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 is the Modify button column.
            if (e.ColumnIndex == 6) // settings button
            {
                // Header clicks report RowIndex -1.
                if (e.RowIndex >= 0)
                {
                    // The interface type is the stored one, so a device first added over the
                    // network is refused here even if it is also seen on USB later.
                    if (m_lsDevListInfo[e.RowIndex].sInterfaceType == 0) // USB interface (only)
                    {
                        // Stops new scans while the dialog is open; a pass already running still
                        // finishes.
                        bScanDevice = false;

                        // Go to setting page
                        SettingDlg NewDlg = new SettingDlg(this, e.RowIndex);
                        // ShowDialog blocks until the dialog closes, and the dialog is given this
                        // form and the row index.
                        NewDlg.ShowDialog();

                        // The dialog's result replaces the whole stored record for that index,
                        // whichever way the dialog was closed.
                        m_lsDevListInfo[e.RowIndex] = NewDlg.TempDevInfo;

                        DeviceInfoUpdate(e.RowIndex);

                        // Scanning resumes on the worker's next wake-up, up to ten seconds later.
                        bScanDevice = true;
                    }
                    else
                        MessageBox.Show("Settings can only be changed while USB is connected.");
                }
            }
        }
    }
}
