/*
 * Shows and edits the settings of one device entry from the main form's lists, chosen by the index
 * given to the constructor. The constructor takes that entry and its EEPROM text, asks the device
 * library for the current IP, subnet mask and gateway, parses the calibration points out of the
 * EEPROM lines into two parallel lists, and fills the controls through DeviceInfoDisplay. Apply
 * sends the network mode to the device, resets it, reads model and serial back, and only then
 * stores the edited entry at the same index. Read and Save work on the calibration grid: Read
 * re-parses the stored EEPROM text, and Save rebuilds the calibration section from the grid and
 * writes the whole text to the device. Every device call passes the entry's channel, and a
 * negative result is shown with the library's error string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Device_Manager
{
    public partial class SettingDlg : Form
    {
        #region function

        /// <summary>
        /// Index must be valid for both m_lsDevListInfo and m_lsstrEEPROM of frm; it is kept in
        /// iSeldgvIndex and used again when Apply and Save write their results back to those lists.
        /// </summary>
        public SettingDlg(FrmDeviceManager frm, Int32 Index)
        {
            // コンポーネントの初期化
            InitializeComponent();

            // The calibration lists are parallel: entry i of m_lsCalWL and entry i of m_lsCalPixel
            // both belong to point i + 1.
            m_lsCalPixel = new List<double>();
            m_lsCalWL = new List<double>();
            m_lsEEPROM = new List<string>();
           
            MDIMain = frm;
	        iSeldgvIndex = Index;

            // TempDevInfo is the entry that Apply edits and finally puts back at the same index in
            // the main list.
            TempDevInfo = MDIMain.m_lsDevListInfo[iSeldgvIndex];
            strEEPROM = MDIMain.m_lsstrEEPROM[iSeldgvIndex];
            
            CalNom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            CalWL.DefaultCellStyle.ForeColor = System.Drawing.Color.Orange;
            CalPixel.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;

            // EEPROMをリストに格納
            string[] strTemp = strEEPROM.Split('\n');
            // Splitting on '\n' alone leaves a trailing '\r' on each line of CR-LF text; the
            // numeric parses below accept it as trailing white space, and Save restores the line
            // break by appending '\n'.
            for (int i = 0; i < strTemp.Length; i++) m_lsEEPROM.Add(strTemp[i]);

            // The library fills this buffer with space-separated text: the first token is the IP,
            // the second the subnet mask, the third the gateway. Mode 0 (DHCP) reads the current
            // addresses and mode 1 (static) the stored static ones; for any other mode nothing is
            // read and the buffer stays empty.
            StringBuilder strBuild = new StringBuilder(250);

            #region IP/Subnet/Gateway 取得

            // IP/Subnet/Gateway アドレスを表示します。
            if (TempDevInfo.sNetMode == 0)
                MDIMain.m_KSPLIB_245N.spNusbGetIPInfo(strBuild, TempDevInfo.sChannel);
            else if (TempDevInfo.sNetMode == 1)
                MDIMain.m_KSPLIB_245N.spNusbGetStaticIPInfo(strBuild, TempDevInfo.sChannel);

            // With an empty reply strIP, strSubnet and strGateway stay unset, and
            // DeviceInfoDisplay later tries to show them as they are.
            if (strBuild.ToString() != "")
            {
                strIP = strBuild.ToString().Split(' ')[0].Trim();
                // The IP that was read is also stored in whichever address field of TempDevInfo
                // matches the current mode.
                if (TempDevInfo.sNetMode == 0) TempDevInfo.strIPAddr = strIP;
                else if (TempDevInfo.sNetMode == 1) TempDevInfo.strStaticIPAddr = strIP;

                strSubnet = strBuild.ToString().Split(' ')[1].Trim();
                strGateway = strBuild.ToString().Split(' ')[2].Trim();
            }

            #endregion

            tabControl1.SelectedIndex = 1;
            btnWrite.Visible = false;
            txtEEPROM.ReadOnly = true;
            txtMacAdd.ReadOnly = true;

            // Removing the EEPROM page hides the raw text and its Write button. txtEEPROM is still
            // refreshed by btnCalSave_Click.
            tabControl1.TabPages.RemoveAt(1);

            #region Calibration Data取得

            // Calibration Dataの数の取得
            for (int i = 0; i < m_lsEEPROM.Count; i++)
            {

                // Only the first line containing "PointCount=" counts, and the text after '=' is
                // parsed as an integer: "PointCount=4" gives iCalCount 4. Without such a line
                // iCalCount stays 0 and no points are read.
                if (m_lsEEPROM[i].Contains("PointCount="))
                {
                    string[] strkey = m_lsEEPROM[i].Split('=');
                    iCalCount = Int32.Parse(strkey[1]);
                    break;
                }
            }

            // Calibration Dataの表示
            for (int i = 0; i < iCalCount; i++)
            {
                // Points are found by text, not by position: for point i + 1 the first line
                // containing "Data i+1" is used, wherever it sits.
                string strTempData = "Data " + (i + 1).ToString();

                bool blFind = false;
                for (int j = 0; j < m_lsEEPROM.Count; j++)
                {
                    if (m_lsEEPROM[j].Contains(strTempData))
                    {
                        string[] strData = m_lsEEPROM[j].Split('=');
                        // The value after '=' holds the wavelength in tenths of a nanometre and
                        // the pixel, separated by ';'. For example, "Data 3=5325;412" gives 532.5
                        // nm and pixel 412.
                        string[] strNM = strData[1].Split(';');
                        m_lsCalWL.Add(Double.Parse(strNM[0])/10.0);
                        m_lsCalPixel.Add(Double.Parse(strNM[1]));
                        
                        blFind = true;
                        break;
                    }
                }

                // The first missing point ends parsing, so with PointCount=4 and no "Data 3" line
                // only points 1 and 2 are loaded.
                if (blFind == false)
                {
                    // 見つからない場合はループを抜ける
                    break;
                }
            }

            #endregion

            // This must run after the parse, because it reads the calibration lists and the
            // address strings filled above.
            DeviceInfoDisplay();
        }

        #endregion


        #region 共通関数

        /// <summary>
        /// Pushes the dialog state into the controls: the EEPROM text, the addresses, the radio
        /// buttons for sNetMode, the MAC address and one grid row per loaded calibration point. It
        /// adds rows without clearing the grid first.
        /// </summary>
        public void DeviceInfoDisplay()
        {
            txtEEPROM.Text = strEEPROM;

            // An exception from the address control, for example on an unset or rejected value, is
            // ignored and leaves the remaining fields unassigned.
            try
            {
                ipIPaddress.Value = strIP;
                ipSubmask.Value = strSubnet;
                ipGateWay.Value = strGateway;
            }
            catch
            {
            }
            // The address fields are editable only in static mode; for any other sNetMode value
            // the radio buttons and fields keep their designer state.
            if (TempDevInfo.sNetMode == 0)
            {
                rbDHCP.Checked = true;
                rbStatic.Checked = false;
                ipIPaddress.Enabled = false;
                ipSubmask.Enabled = false;
                ipGateWay.Enabled = false;
            }
            else if (TempDevInfo.sNetMode == 1)
            {
                rbDHCP.Checked = false;
                rbStatic.Checked = true;
                ipIPaddress.Enabled = true;
                ipSubmask.Enabled = true;
                ipGateWay.Enabled = true;
            }

            txtMacAdd.Text = TempDevInfo.strMACAddr;

            // Both bounds are needed: iCalCount is the declared point count, but m_lsCalWL holds
            // fewer points when parsing stopped at a missing line.
            for (int i = 0; i < iCalCount && i < m_lsCalWL.Count; i++)
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(gvCalData);
                dr.Cells[0].Value = (i + 1).ToString();
                // A leading "0" keeps a zero value as "0", so Save does not skip its row.
                // btnCalRead_Click uses "0.#" for the wavelength, so 532.14 shows as 532.14 here
                // but 532.1 after Read.
                dr.Cells[1].Value = m_lsCalWL[i].ToString("0.##");
                dr.Cells[2].Value = m_lsCalPixel[i].ToString("0.##");
                gvCalData.Rows.Add(dr);
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Asks for confirmation, sends the chosen network mode (for static, the addresses first),
        /// resets the device and reads model and serial back. Each failure shows the library error
        /// and stops there; the main list is updated and the dialog closed only when every call has
        /// succeeded.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Int16 Result;
            Int16 lChannel = TempDevInfo.sChannel;

            DialogResult dlgResult = MessageBox.Show("After applying the settings, the device will reboot. Do you want to proceed?", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dlgResult != DialogResult.OK) return;

            if (rbDHCP.Checked)
            {
                Result = MDIMain.m_KSPLIB_245N.spNusbSetNetMode(0, lChannel);

                if (Result < 0)
                {
                    string strTemp = "Error Function: spNusbSetNetMode().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                    MessageBox.Show(strTemp);
                    return;
                }
                TempDevInfo.sNetMode = 0;
            }
            else if (rbStatic.Checked)
            {
                // The address control's Value is dotted text; both the address and the mask must
                // split into exactly four parts, and each part must parse as an integer.
                String[] ip = ipIPaddress.Value.Split('.');
                String[] subnet = ipSubmask.Value.Split('.');

                // 入力チェック
                if (ip.Length != 4 || subnet.Length != 4)
                {
                    MessageBox.Show("IP Address is incorrect");
                    return;
                }
            
                try
                {
                    for (int i = 0; i < 4; i++)
                    {
                        Int32.Parse(ip[i]);
                        Int32.Parse(subnet[i]);
                    }
                }
                catch
                {
                    MessageBox.Show("IP Address is incorrect");
                    return;
                }

                // The three addresses go to the device as one space-separated string, the same
                // layout the get functions return, and they are set before the mode is switched to
                // static.
                Result = MDIMain.m_KSPLIB_245N.spNusbSetIPInfo(ipIPaddress.Value + " " + ipSubmask.Value + " " + ipGateWay.Value, lChannel);

                if (Result < 0)
                {
                    string strTemp = "Error Function: spNusbSetIPInfo().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                    MessageBox.Show(strTemp);
                    return;
                }

                Result = MDIMain.m_KSPLIB_245N.spNusbSetNetMode(1, lChannel);

                if (Result < 0)
                {
                    string strTemp = "Error Function: spNusbSetNetMode().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                    MessageBox.Show(strTemp);
                    return;
                }

                // In static mode the address is kept in strStaticIPAddr, and strIPAddr is emptied.
                TempDevInfo.sNetMode = 1;
                TempDevInfo.strIPAddr = "";
                TempDevInfo.strStaticIPAddr = ipIPaddress.Value;
            }

            // The reset is requested in both modes; model and serial are read back only after it
            // reports success.
            Result = MDIMain.m_KSPLIB_245N.spNusbResetSYS(lChannel);

            if (Result < 0)
            {
                string strTemp = "Error Function: spNusbResetSYS().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                MessageBox.Show(strTemp);
            }
            else
            {
                StringBuilder strModel = new StringBuilder(100);
                StringBuilder strSerial = new StringBuilder(100);

                Result = MDIMain.m_KSPLIB_245N.spNusbGetModel(strModel, lChannel);

                if (Result < 0)
                {
                    string strTemp = "Error Function: spNusbGetModel().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                    MessageBox.Show(strTemp);
                }
                else
                {
                    TempDevInfo.strModel = strModel.ToString(0, strModel.Length);

                    Result = MDIMain.m_KSPLIB_245N.spNusbGetSerial(strSerial, lChannel);

                    if (Result < 0)
                    {
                        string strTemp = "Error Function: spNusbGetModel().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                        MessageBox.Show(strTemp);
                    }
                    else
                    {

                        TempDevInfo.strSerial = strSerial.ToString(0, strSerial.Length);


                        // リストの情報の更新
                        MDIMain.m_lsDevListInfo.RemoveAt(iSeldgvIndex);
                        // Together with the RemoveAt above, this replaces the entry at
                        // iSeldgvIndex without changing the order of the main list.
                        MDIMain.m_lsDevListInfo.Insert(iSeldgvIndex, TempDevInfo);

                        MessageBox.Show("Device setup complete.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Close();
                    }
                }

            }
            
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches the display to DHCP: disables the fields and shows the addresses the device
        /// currently reports. If the reply is empty, the fields show the last strIP, strSubnet and
        /// strGateway held by the dialog. The device mode itself changes only on Apply.
        /// </summary>
        private void rbDHCP_Click(object sender, EventArgs e)
        {
            StringBuilder strBuild = new StringBuilder(250);
            
            rbDHCP.Checked = true;
            rbStatic.Checked = false;
            ipIPaddress.Enabled = false;
            ipSubmask.Enabled = false;
            ipGateWay.Enabled = false;

            #region IP/Subnet/Gateway 取得

            // IP/Subnet/Gateway アドレスを表示します。
            MDIMain.m_KSPLIB_245N.spNusbGetIPInfo(strBuild, TempDevInfo.sChannel);


            if (strBuild.ToString() != "")
            {
                strIP = strBuild.ToString().Split(' ')[0].Trim();
                strSubnet = strBuild.ToString().Split(' ')[1].Trim();
                strGateway = strBuild.ToString().Split(' ')[2].Trim();
                ipIPaddress.Value = strIP;
                ipSubmask.Value = strSubnet;
                ipGateWay.Value = strGateway;
            }
            else
            {
                ipIPaddress.Value = strIP;
                ipSubmask.Value = strSubnet;
                ipGateWay.Value = strGateway;
            }

            #endregion
        }

        /// <summary>
        /// Reads the stored static addresses and shows them in editable fields. A library error
        /// returns before the radio buttons and fields are switched; an empty reply, or values the
        /// control rejects, clear all three fields.
        /// </summary>
        private void rbStatic_Click(object sender, EventArgs e)
        {
            Int16 Result;
            Int16 lChannel = TempDevInfo.sChannel;
            StringBuilder strBuild = new StringBuilder(250);

            #region IP/Subnet/Gateway 取得

            // IP/Subnet/Gateway アドレスを表示します。
            Result = MDIMain.m_KSPLIB_245N.spNusbGetStaticIPInfo(strBuild, lChannel);

            if (Result < 0)
            {
                string strTemp = "Error Function: spNusbGetStaticIPInfo().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                MessageBox.Show(strTemp);
                return;
            }

            if (strBuild.ToString() == "")
            {
                ipIPaddress.Value = "";
                ipSubmask.Value = "";
                ipGateWay.Value = "";
            }
            else
            {
                strIP = strBuild.ToString().Split(' ')[0].Trim();
                strSubnet = strBuild.ToString().Split(' ')[1].Trim();
                strGateway = strBuild.ToString().Split(' ')[2].Trim();
                
                try
                {
                    ipIPaddress.Value = strIP;
                    ipSubmask.Value = strSubnet;
                    ipGateWay.Value = strGateway;
                }
                catch
                {
                    ipIPaddress.Value = "";
                    ipSubmask.Value = "";
                    ipGateWay.Value = "";
                }
            }

            #endregion

            rbDHCP.Checked = false;
            rbStatic.Checked = true;
            ipIPaddress.Enabled = true;
            ipSubmask.Enabled = true;
            ipGateWay.Enabled = true;
        }

        /// <summary>
        /// Applies to every column: text that does not parse as a double is replaced by an empty
        /// string, which makes Save skip the whole row. A null cell is left as it is.
        /// </summary>
        private void gvCalData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gvCalData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) return;

            string strTemp = gvCalData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            try
            { 
                // 数値でない場合は、エラー
                Double.Parse(strTemp);
            }
            catch
            {
                gvCalData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
            }
        }

        /// <summary>
        /// Writes the raw EEPROM text to the device. On success, that text becomes the dialog's
        /// strEEPROM and the main form's stored text for this entry, so btnCalRead_Click then
        /// parses points from it.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            Int16 Result;
            Int16 lChannel = TempDevInfo.sChannel;

            Result = MDIMain.m_KSPLIB_245N.spNusbSetROM(txtEEPROM.Text, lChannel);

            if (Result < 0)
            {
                string strTemp = "Error Function: spNusbSetROM().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                MessageBox.Show(strTemp);
            }
            else
            {
                // ROM情報の更新
                strEEPROM = txtEEPROM.Text;

                MDIMain.m_lsstrEEPROM.RemoveAt(iSeldgvIndex);
                MDIMain.m_lsstrEEPROM.Insert(iSeldgvIndex, strEEPROM);

                MessageBox.Show("EEPROM write complete.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the calibration lists and grid from strEEPROM and discards unsaved grid edits.
        /// It repeats the constructor's parse, except that iCalCount keeps its previous value when
        /// no "PointCount=" line exists, and the wavelength is shown with one decimal.
        /// </summary>
        private void btnCalRead_Click(object sender, EventArgs e)
        {
            // EEPROMをリストに格納            
            string[] strTemp = strEEPROM.Split('\n');
            
            m_lsEEPROM.Clear();
            for (int i = 0; i < strTemp.Length; i++) m_lsEEPROM.Add(strTemp[i]);

            m_lsCalPixel.Clear();
            m_lsCalWL.Clear();
            gvCalData.Rows.Clear();

            // Calibration Dataの数の取得
            for (int i = 0; i < m_lsEEPROM.Count; i++)
            {

                if (m_lsEEPROM[i].Contains("PointCount="))
                {
                    string[] strkey = m_lsEEPROM[i].Split('=');
                    iCalCount = Int32.Parse(strkey[1]);
                    break;
                }
            }

            // Calibration Dataの表示
            for (int i = 0; i < iCalCount; i++)
            {
                string strTempData = "Data " + (i + 1).ToString();

                bool blFind = false;
                for (int j = 0; j < m_lsEEPROM.Count; j++)
                {
                    if (m_lsEEPROM[j].Contains(strTempData))
                    {
                        string[] strData = m_lsEEPROM[j].Split('=');
                        string[] strNM = strData[1].Split(';');
                        m_lsCalWL.Add(Double.Parse(strNM[0])/10.0);
                        m_lsCalPixel.Add(Double.Parse(strNM[1]));
                        
                        blFind = true;
                        break;
                    }
                }

                if (blFind == false)
                {
                    // 見つからない場合はループを抜ける
                    break;
                }
            }

            // 表示
            for (int i = 0; i < iCalCount && i < m_lsCalWL.Count; i++)
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(gvCalData);
                dr.Cells[0].Value = (i + 1).ToString();
                dr.Cells[1].Value = m_lsCalWL[i].ToString("0.#");
                dr.Cells[2].Value = m_lsCalPixel[i].ToString("0.##");
                gvCalData.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Rebuilds the EEPROM text from the kept non-calibration lines plus a new section made
        /// from the grid, then writes it to the device. strEEPROM, m_lsEEPROM and iCalCount take
        /// the new text before the write is tried; only txtEEPROM and the main form's list wait for
        /// a successful write.
        /// </summary>
        private void btnCalSave_Click(object sender, EventArgs e)
        {
            string strSettingInfo = "";

            m_lsCalPixel.Clear();
            m_lsCalWL.Clear();

            // Calbration Data削除
            int iIndex = m_lsEEPROM.FindIndex(x => x.Contains("[Cal Data]"));
            // Removes the header, the count and the iCalCount "Data n" lines counted at the last
            // read or written by the last Save; every other line is kept and the new calibration
            // section is appended at the end.
            if (iIndex != -1) m_lsEEPROM.RemoveAt(iIndex);

            iIndex = m_lsEEPROM.FindIndex(x => x.Contains("PointCount"));
            if (iIndex != -1) m_lsEEPROM.RemoveAt(iIndex);

            for (int i = 0; i < iCalCount; i++)
            {
                // Each point number removes only the first line that contains its "Data n" text.
                iIndex = m_lsEEPROM.FindIndex(x => x.Contains("Data " + (i + 1).ToString()));
                if (iIndex != -1) m_lsEEPROM.RemoveAt(iIndex);
            }

            // Calibration Data保存
            for (int i = 0; i < m_lsEEPROM.Count; i++)
            {
                strSettingInfo += m_lsEEPROM[i] + "\n";
            }

            string strTemp = "";
            int iCount = 0;
            for (int i = 0; i < gvCalData.Rows.Count; i++)
            {
                // Rows with any empty cell, cleared or blanked, are skipped, including the grid's
                // new-row placeholder. The point number comes from the first cell as typed, and
                // PointCount is the number of rows actually written.
                if (Convert.ToString(gvCalData.Rows[i].Cells[0].Value) != "" && Convert.ToString(gvCalData.Rows[i].Cells[1].Value) != "" && Convert.ToString(gvCalData.Rows[i].Cells[2].Value) != "")
                {
                    // The wavelength is stored in tenths of a nanometre, the inverse of the
                    // division on reading, so 532.5 becomes 5325. The pixel is written as the
                    // cell's text.
                    double dValue = Double.Parse(gvCalData.Rows[i].Cells[1].Value.ToString());
                    strTemp += "Data " + gvCalData.Rows[i].Cells[0].Value.ToString() + "=" + (dValue * 10.0).ToString() + ";" + gvCalData.Rows[i].Cells[2].Value + "\r\n";
                    iCount++;
                }
            }
                	
	        // The new section is always appended at the end, with PointCount set to the number of
	        // rows written; a grid with no complete rows still writes the header and PointCount=0.
	        strSettingInfo += "[Cal Data]\r\n";
	        strSettingInfo += "PointCount=" + iCount.ToString() + "\r\n";
	        strSettingInfo += strTemp;


            
            m_lsEEPROM.Clear();
            // m_lsEEPROM is rebuilt from the new text, and iCalCount set to the points written,
            // so a following Save removes this section again.
            string[] strTemp2 = strSettingInfo.Split('\n');
            for (int i = 0; i < strTemp2.Length; i++) m_lsEEPROM.Add(strTemp2[i]);
            iCalCount = iCount;

            strEEPROM = strSettingInfo;

            Int16 lChannel = TempDevInfo.sChannel;

            // The whole text is written with the entry's channel, the same call btnWrite_Click
            // makes.
            Int16 Result = MDIMain.m_KSPLIB_245N.spNusbSetROM(strEEPROM, lChannel);

            if (Result < 0)
            {
                string strErr = "Error Function: spNusbSetROM().error = " + Result.ToString() + " : " + MDIMain.m_KSPLIB_245N.NGetErrorString(Result);
                MessageBox.Show(strErr);
            }
            else
            {
                txtEEPROM.Text = strSettingInfo;
                // ROM情報の更新
                MDIMain.m_lsstrEEPROM.RemoveAt(iSeldgvIndex);
                MDIMain.m_lsstrEEPROM.Insert(iSeldgvIndex, strEEPROM);

                MessageBox.Show("Calibration Data Save complete.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
    }
}
