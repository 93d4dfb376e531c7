namespace Device_Manager
{
    partial class FrmDeviceManager
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDeviceInfo = new System.Windows.Forms.DataGridView();
            this.tbIntro = new System.Windows.Forms.TextBox();
            this.pblogo = new System.Windows.Forms.PictureBox();
            this.dgvNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUSB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvETH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNetMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvModify = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pblogo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDeviceInfo
            // 
            this.dgvDeviceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvNo,
            this.dgvDevice,
            this.dgvUSB,
            this.dgvETH,
            this.dgvNetMode,
            this.dgvIP,
            this.dgvModify});
            this.dgvDeviceInfo.Location = new System.Drawing.Point(4, 73);
            this.dgvDeviceInfo.Name = "dgvDeviceInfo";
            this.dgvDeviceInfo.ReadOnly = true;
            this.dgvDeviceInfo.RowHeadersVisible = false;
            this.dgvDeviceInfo.RowTemplate.Height = 23;
            this.dgvDeviceInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceInfo.Size = new System.Drawing.Size(527, 242);
            this.dgvDeviceInfo.TabIndex = 24;
            this.dgvDeviceInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceInfo_CellClick);
            // 
            // tbIntro
            // 
            this.tbIntro.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.tbIntro.Location = new System.Drawing.Point(87, 6);
            this.tbIntro.Multiline = true;
            this.tbIntro.Name = "tbIntro";
            this.tbIntro.Size = new System.Drawing.Size(444, 61);
            this.tbIntro.TabIndex = 26;
            this.tbIntro.Text = "\r\n\r\nSpectrometer from Northwind Optics Corp. ";
            this.tbIntro.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pblogo
            // 
            this.pblogo.Image = global::Device_Manager.Properties.Resources.SM32ProMX_L;
            this.pblogo.Location = new System.Drawing.Point(4, 5);
            this.pblogo.Name = "pblogo";
            this.pblogo.Size = new System.Drawing.Size(77, 62);
            this.pblogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pblogo.TabIndex = 28;
            this.pblogo.TabStop = false;
            // 
            // dgvNo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNo.HeaderText = "No";
            this.dgvNo.Name = "dgvNo";
            this.dgvNo.ReadOnly = true;
            this.dgvNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvNo.Width = 40;
            // 
            // dgvDevice
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvDevice.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDevice.HeaderText = "Device";
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.ReadOnly = true;
            this.dgvDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvDevice.Width = 140;
            // 
            // dgvUSB
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dgvUSB.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUSB.HeaderText = "USB";
            this.dgvUSB.Name = "dgvUSB";
            this.dgvUSB.ReadOnly = true;
            this.dgvUSB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUSB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvUSB.Width = 37;
            // 
            // dgvETH
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("바탕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dgvETH.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvETH.HeaderText = "ETH";
            this.dgvETH.Name = "dgvETH";
            this.dgvETH.ReadOnly = true;
            this.dgvETH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvETH.Width = 37;
            // 
            // dgvNetMode
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvNetMode.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvNetMode.HeaderText = "Net Mode";
            this.dgvNetMode.Name = "dgvNetMode";
            this.dgvNetMode.ReadOnly = true;
            this.dgvNetMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvNetMode.Width = 90;
            // 
            // dgvIP
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvIP.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvIP.HeaderText = "IP Address";
            this.dgvIP.Name = "dgvIP";
            this.dgvIP.ReadOnly = true;
            this.dgvIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvIP.Width = 120;
            // 
            // dgvModify
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvModify.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvModify.HeaderText = "Modify";
            this.dgvModify.Name = "dgvModify";
            this.dgvModify.ReadOnly = true;
            this.dgvModify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvModify.Width = 60;
            // 
            // FrmDeviceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 320);
            this.Controls.Add(this.pblogo);
            this.Controls.Add(this.tbIntro);
            this.Controls.Add(this.dgvDeviceInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmDeviceManager";
            this.Text = "Device Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDeviceManager_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pblogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbIntro;
        private System.Windows.Forms.PictureBox pblogo;
        public System.Windows.Forms.DataGridView dgvDeviceInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvUSB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvETH;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNetMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvIP;
        private System.Windows.Forms.DataGridViewButtonColumn dgvModify;
    }
}
