namespace Device_Manager
{
    partial class SettingDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FrmDeviceManager MDIMain;
        public KSPLIB_245N._DevInformation TempDevInfo;
        private int iSeldgvIndex;
        public string strEEPROM;
        public string strIP;
        public string strSubnet;
        public string strGateway;
        private System.Windows.Forms.TextBox txtEEPROM;
       
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbStatic;
        private System.Windows.Forms.RadioButton rbDHCP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtMacAdd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;

        private System.Windows.Forms.Button btnWrite;
        private DevComponents.Editors.IpAddressInput ipIPaddress;
        private DevComponents.Editors.IpAddressInput ipGateWay;
        private DevComponents.Editors.IpAddressInput ipSubmask;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gvCalData;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnCalRead;
        private System.Windows.Forms.Button btnCalSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalNom;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalWL;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalPixel;

        private System.Collections.Generic.List<double> m_lsCalPixel;
        private System.Collections.Generic.List<double> m_lsCalWL;
        private System.Collections.Generic.List<string> m_lsEEPROM;
        private int iCalCount = 0;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEEPROM = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ipGateWay = new DevComponents.Editors.IpAddressInput();
            this.ipSubmask = new DevComponents.Editors.IpAddressInput();
            this.ipIPaddress = new DevComponents.Editors.IpAddressInput();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbStatic = new System.Windows.Forms.RadioButton();
            this.rbDHCP = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtMacAdd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnCalRead = new System.Windows.Forms.Button();
            this.btnCalSave = new System.Windows.Forms.Button();
            this.gvCalData = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.CalNom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalWL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalPixel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipGateWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSubmask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipIPaddress)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCalData)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEEPROM
            // 
            this.txtEEPROM.Location = new System.Drawing.Point(0, 2);
            this.txtEEPROM.Multiline = true;
            this.txtEEPROM.Name = "txtEEPROM";
            this.txtEEPROM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEEPROM.Size = new System.Drawing.Size(271, 212);
            this.txtEEPROM.TabIndex = 35;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(190, 218);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 36;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ipGateWay);
            this.groupBox2.Controls.Add(this.ipSubmask);
            this.groupBox2.Controls.Add(this.ipIPaddress);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rbStatic);
            this.groupBox2.Controls.Add(this.rbDHCP);
            this.groupBox2.Location = new System.Drawing.Point(290, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 154);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ethernet Setting";
            // 
            // ipGateWay
            // 
            this.ipGateWay.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipGateWay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipGateWay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipGateWay.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipGateWay.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.ipGateWay.Location = new System.Drawing.Point(93, 114);
            this.ipGateWay.Name = "ipGateWay";
            this.ipGateWay.Size = new System.Drawing.Size(151, 21);
            this.ipGateWay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipGateWay.TabIndex = 4;
            // 
            // ipSubmask
            // 
            this.ipSubmask.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipSubmask.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSubmask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipSubmask.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSubmask.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.ipSubmask.Location = new System.Drawing.Point(93, 87);
            this.ipSubmask.Name = "ipSubmask";
            this.ipSubmask.Size = new System.Drawing.Size(151, 21);
            this.ipSubmask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipSubmask.TabIndex = 3;
            // 
            // ipIPaddress
            // 
            this.ipIPaddress.AutoOverwrite = true;
            // 
            // 
            // 
            this.ipIPaddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipIPaddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipIPaddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipIPaddress.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.ipIPaddress.Location = new System.Drawing.Point(93, 60);
            this.ipIPaddress.Name = "ipIPaddress";
            this.ipIPaddress.Size = new System.Drawing.Size(151, 21);
            this.ipIPaddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ipIPaddress.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "GateWay :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Subnet Mask :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "IP Address :";
            // 
            // rbStatic
            // 
            this.rbStatic.AutoSize = true;
            this.rbStatic.Location = new System.Drawing.Point(186, 28);
            this.rbStatic.Name = "rbStatic";
            this.rbStatic.Size = new System.Drawing.Size(54, 16);
            this.rbStatic.TabIndex = 1;
            this.rbStatic.TabStop = true;
            this.rbStatic.Text = "Static";
            this.rbStatic.UseVisualStyleBackColor = true;
            this.rbStatic.Click += new System.EventHandler(this.rbStatic_Click);
            // 
            // rbDHCP
            // 
            this.rbDHCP.AutoSize = true;
            this.rbDHCP.Location = new System.Drawing.Point(124, 28);
            this.rbDHCP.Name = "rbDHCP";
            this.rbDHCP.Size = new System.Drawing.Size(56, 16);
            this.rbDHCP.TabIndex = 0;
            this.rbDHCP.TabStop = true;
            this.rbDHCP.Text = "DHCP";
            this.rbDHCP.UseVisualStyleBackColor = true;
            this.rbDHCP.Click += new System.EventHandler(this.rbDHCP_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtMacAdd);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(290, 170);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 66);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MAC Address";
            // 
            // txtMacAdd
            // 
            this.txtMacAdd.Location = new System.Drawing.Point(104, 26);
            this.txtMacAdd.Name = "txtMacAdd";
            this.txtMacAdd.Size = new System.Drawing.Size(109, 21);
            this.txtMacAdd.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "MAC Address :";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(440, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(359, 247);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 39;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(279, 277);
            this.tabControl1.TabIndex = 37;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnCalRead);
            this.tabPage1.Controls.Add(this.btnCalSave);
            this.tabPage1.Controls.Add(this.gvCalData);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(271, 251);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Calibration";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnCalRead
            // 
            this.btnCalRead.Location = new System.Drawing.Point(108, 220);
            this.btnCalRead.Name = "btnCalRead";
            this.btnCalRead.Size = new System.Drawing.Size(73, 23);
            this.btnCalRead.TabIndex = 2;
            this.btnCalRead.Text = "Read";
            this.btnCalRead.UseVisualStyleBackColor = true;
            this.btnCalRead.Click += new System.EventHandler(this.btnCalRead_Click);
            // 
            // btnCalSave
            // 
            this.btnCalSave.Location = new System.Drawing.Point(188, 220);
            this.btnCalSave.Name = "btnCalSave";
            this.btnCalSave.Size = new System.Drawing.Size(75, 23);
            this.btnCalSave.TabIndex = 1;
            this.btnCalSave.Text = "Save";
            this.btnCalSave.UseVisualStyleBackColor = true;
            this.btnCalSave.Click += new System.EventHandler(this.btnCalSave_Click);
            // 
            // gvCalData
            // 
            this.gvCalData.AllowUserToResizeColumns = false;
            this.gvCalData.AllowUserToResizeRows = false;
            this.gvCalData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCalData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CalNom,
            this.CalWL,
            this.CalPixel});
            this.gvCalData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvCalData.Location = new System.Drawing.Point(3, 3);
            this.gvCalData.Name = "gvCalData";
            this.gvCalData.RowHeadersVisible = false;
            this.gvCalData.RowTemplate.Height = 23;
            this.gvCalData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvCalData.Size = new System.Drawing.Size(265, 209);
            this.gvCalData.TabIndex = 0;
            this.gvCalData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCalData_CellEndEdit);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnWrite);
            this.tabPage2.Controls.Add(this.txtEEPROM);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(271, 251);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "EEPROM";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // CalNom
            // 
            this.CalNom.HeaderText = "No";
            this.CalNom.Name = "CalNom";
            this.CalNom.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CalNom.Width = 30;
            // 
            // CalWL
            // 
            this.CalWL.HeaderText = "Wavelength(nm)";
            this.CalWL.Name = "CalWL";
            this.CalWL.Width = 120;
            // 
            // CalPixel
            // 
            this.CalPixel.HeaderText = "Pixel";
            this.CalPixel.Name = "CalPixel";
            this.CalPixel.Width = 95;
            // 
            // SettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 281);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipGateWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSubmask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipIPaddress)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCalData)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
