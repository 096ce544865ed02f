using AntdUI;

namespace WIFISetting
{
    partial class FrmMain : FrmFirst
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            gbSerial = new System.Windows.Forms.GroupBox();
            lbAddr = new AntdUI.Label();
            btnClose = new AntdUI.Button();
            btnOpen = new AntdUI.Button();
            selectBaudRate = new AntdUI.Select();
            selectPort = new AntdUI.Select();
            txtAddress = new AntdUI.InputNumber();
            lbBaudRate = new AntdUI.Label();
            lbPort = new AntdUI.Label();
            gbParams = new System.Windows.Forms.GroupBox();
            gbLock = new System.Windows.Forms.GroupBox();
            btnQueryLock = new AntdUI.Button();
            cbIsLockParams = new AntdUI.Checkbox();
            gbAuto = new System.Windows.Forms.GroupBox();
            btnQueryAuto = new AntdUI.Button();
            cbIsAutoUP = new AntdUI.Checkbox();
            btnSetAuto = new AntdUI.Button();
            gbDevice = new System.Windows.Forms.GroupBox();
            lbIMEI = new AntdUI.Label();
            txtIMEI = new AntdUI.Input();
            btnSetIMEI = new AntdUI.Button();
            btnQueryIMEI = new AntdUI.Button();
            gbService = new System.Windows.Forms.GroupBox();
            lbTagType = new AntdUI.Label();
            lbTagIP = new AntdUI.Label();
            lbTagPort = new AntdUI.Label();
            selectServerIPMode = new AntdUI.Select();
            btnSetServer = new AntdUI.Button();
            txtServerPort = new AntdUI.InputNumber();
            txtServerIP = new AntdUI.Input();
            btnQueryServer = new AntdUI.Button();
            gbClient = new System.Windows.Forms.GroupBox();
            selectIsDHCP = new AntdUI.Select();
            lbIP = new AntdUI.Label();
            lbModel = new AntdUI.Label();
            lbRunType = new AntdUI.Label();
            btnSetClient = new AntdUI.Button();
            txtGateway = new AntdUI.Input();
            btnQueryClient = new AntdUI.Button();
            selectRunMode = new AntdUI.Select();
            lbPortNet = new AntdUI.Label();
            selectAccessMode = new AntdUI.Select();
            lbMask = new AntdUI.Label();
            lbGateway = new AntdUI.Label();
            lbIPType = new AntdUI.Label();
            txtSubnetMask = new AntdUI.Input();
            txtIP = new AntdUI.Input();
            txtPort = new AntdUI.InputNumber();
            gbAuth = new System.Windows.Forms.GroupBox();
            lbWifiName = new AntdUI.Label();
            lbWifiPsw = new AntdUI.Label();
            txtSSID = new AntdUI.Input();
            txtPsw = new AntdUI.Input();
            btnSetWIFI = new AntdUI.Button();
            btnQueryWIFI = new AntdUI.Button();
            btnSet = new AntdUI.Button();
            btnQuery = new AntdUI.Button();
            cbIsDebug = new Checkbox();
            gbSerial.SuspendLayout();
            gbParams.SuspendLayout();
            gbLock.SuspendLayout();
            gbAuto.SuspendLayout();
            gbDevice.SuspendLayout();
            gbService.SuspendLayout();
            gbClient.SuspendLayout();
            gbAuth.SuspendLayout();
            SuspendLayout();
            // 
            // gbSerial
            // 
            gbSerial.Controls.Add(lbAddr);
            gbSerial.Controls.Add(btnClose);
            gbSerial.Controls.Add(btnOpen);
            gbSerial.Controls.Add(selectBaudRate);
            gbSerial.Controls.Add(selectPort);
            gbSerial.Controls.Add(txtAddress);
            gbSerial.Controls.Add(lbBaudRate);
            gbSerial.Controls.Add(lbPort);
            gbSerial.Dock = System.Windows.Forms.DockStyle.Top;
            gbSerial.Location = new System.Drawing.Point(10, 45);
            gbSerial.Name = "gbSerial";
            gbSerial.Size = new System.Drawing.Size(987, 96);
            gbSerial.TabIndex = 1;
            gbSerial.TabStop = false;
            gbSerial.Text = "串口参数";
            // 
            // lbAddr
            // 
            lbAddr.Location = new System.Drawing.Point(366, 27);
            lbAddr.Name = "lbAddr";
            lbAddr.Size = new System.Drawing.Size(86, 16);
            lbAddr.TabIndex = 41;
            lbAddr.Text = "地址码：";
            lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            btnClose.Enabled = false;
            btnClose.JoinMode = TJoinMode.Right;
            btnClose.Location = new System.Drawing.Point(885, 18);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(74, 35);
            btnClose.TabIndex = 38;
            btnClose.Text = "关闭串口";
            btnClose.Type = TTypeMini.Error;
            btnClose.Click += btnClose_Click;
            // 
            // btnOpen
            // 
            btnOpen.JoinMode = TJoinMode.Left;
            btnOpen.Location = new System.Drawing.Point(811, 18);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(74, 35);
            btnOpen.TabIndex = 38;
            btnOpen.Text = "打开串口";
            btnOpen.Type = TTypeMini.Primary;
            btnOpen.Click += btnOpen_Click;
            // 
            // selectBaudRate
            // 
            selectBaudRate.DropDownArrow = true;
            selectBaudRate.Items.AddRange(new object[] { "4800", "9600", "19200", "38400", "57600", "115200", "128000", "256000" });
            selectBaudRate.List = true;
            selectBaudRate.ListAutoWidth = true;
            selectBaudRate.Location = new System.Drawing.Point(264, 18);
            selectBaudRate.MaxCount = 10;
            selectBaudRate.Name = "selectBaudRate";
            selectBaudRate.Size = new System.Drawing.Size(96, 35);
            selectBaudRate.TabIndex = 36;
            selectBaudRate.Text = "115200";
            // 
            // selectPort
            // 
            selectPort.DropDownArrow = true;
            selectPort.List = true;
            selectPort.ListAutoWidth = true;
            selectPort.Location = new System.Drawing.Point(79, 18);
            selectPort.MaxCount = 10;
            selectPort.Name = "selectPort";
            selectPort.Size = new System.Drawing.Size(120, 35);
            selectPort.SuffixSvg = resources.GetString("selectPort.SuffixSvg");
            selectPort.TabIndex = 35;
            selectPort.SuffixClick += selectPort_SuffixClick;
            // 
            // txtAddress
            // 
            txtAddress.Location = new System.Drawing.Point(458, 18);
            txtAddress.Maximum = 255M;
            txtAddress.MaxLength = 3;
            txtAddress.Minimum = 1M;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(135, 35);
            txtAddress.SuffixText = "";
            txtAddress.TabIndex = 29;
            txtAddress.Text = "1";
            txtAddress.Value = 1M;
            txtAddress.ValueChanged += txtAddress_ValueChanged;
            // 
            // lbBaudRate
            // 
            lbBaudRate.Location = new System.Drawing.Point(195, 22);
            lbBaudRate.Name = "lbBaudRate";
            lbBaudRate.Size = new System.Drawing.Size(69, 26);
            lbBaudRate.TabIndex = 21;
            lbBaudRate.Text = "波特率：";
            lbBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPort
            // 
            lbPort.Location = new System.Drawing.Point(14, 22);
            lbPort.Name = "lbPort";
            lbPort.Size = new System.Drawing.Size(65, 26);
            lbPort.TabIndex = 20;
            lbPort.Text = "端口：";
            lbPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbParams
            // 
            gbParams.Controls.Add(cbIsDebug);
            gbParams.Controls.Add(gbLock);
            gbParams.Controls.Add(gbAuto);
            gbParams.Controls.Add(gbDevice);
            gbParams.Controls.Add(gbService);
            gbParams.Controls.Add(gbClient);
            gbParams.Controls.Add(gbAuth);
            gbParams.Controls.Add(btnSet);
            gbParams.Controls.Add(btnQuery);
            gbParams.Dock = System.Windows.Forms.DockStyle.Fill;
            gbParams.Location = new System.Drawing.Point(10, 141);
            gbParams.Name = "gbParams";
            gbParams.Size = new System.Drawing.Size(987, 649);
            gbParams.TabIndex = 2;
            gbParams.TabStop = false;
            // 
            // gbLock
            // 
            gbLock.Controls.Add(btnQueryLock);
            gbLock.Controls.Add(cbIsLockParams);
            gbLock.Dock = System.Windows.Forms.DockStyle.Top;
            gbLock.Location = new System.Drawing.Point(3, 466);
            gbLock.Name = "gbLock";
            gbLock.Size = new System.Drawing.Size(981, 78);
            gbLock.TabIndex = 45;
            gbLock.TabStop = false;
            gbLock.Text = "是否锁定WIFI参数";
            // 
            // btnQueryLock
            // 
            btnQueryLock.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryLock.Enabled = false;
            btnQueryLock.Location = new System.Drawing.Point(880, 18);
            btnQueryLock.Name = "btnQueryLock";
            btnQueryLock.Size = new System.Drawing.Size(50, 41);
            btnQueryLock.TabIndex = 38;
            btnQueryLock.Text = "查询";
            btnQueryLock.Type = TTypeMini.Primary;
            btnQueryLock.Click += btnQueryLock_Click;
            // 
            // cbIsLockParams
            // 
            cbIsLockParams.AutoSizeMode = TAutoSize.Auto;
            cbIsLockParams.Location = new System.Drawing.Point(84, 22);
            cbIsLockParams.Name = "cbIsLockParams";
            cbIsLockParams.Size = new System.Drawing.Size(130, 32);
            cbIsLockParams.TabIndex = 22;
            cbIsLockParams.Text = "是否锁定WIFI参数";
            // 
            // gbAuto
            // 
            gbAuto.Controls.Add(btnQueryAuto);
            gbAuto.Controls.Add(cbIsAutoUP);
            gbAuto.Controls.Add(btnSetAuto);
            gbAuto.Dock = System.Windows.Forms.DockStyle.Top;
            gbAuto.Location = new System.Drawing.Point(3, 394);
            gbAuto.Name = "gbAuto";
            gbAuto.Size = new System.Drawing.Size(981, 72);
            gbAuto.TabIndex = 44;
            gbAuto.TabStop = false;
            gbAuto.Text = "是否主动上报";
            // 
            // btnQueryAuto
            // 
            btnQueryAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryAuto.Enabled = false;
            btnQueryAuto.JoinMode = TJoinMode.Left;
            btnQueryAuto.Location = new System.Drawing.Point(880, 14);
            btnQueryAuto.Name = "btnQueryAuto";
            btnQueryAuto.Size = new System.Drawing.Size(50, 41);
            btnQueryAuto.TabIndex = 38;
            btnQueryAuto.Text = "查询";
            btnQueryAuto.Type = TTypeMini.Primary;
            btnQueryAuto.Click += btnQueryAuto_Click;
            // 
            // cbIsAutoUP
            // 
            cbIsAutoUP.AutoSizeMode = TAutoSize.Auto;
            cbIsAutoUP.Location = new System.Drawing.Point(311, 22);
            cbIsAutoUP.Name = "cbIsAutoUP";
            cbIsAutoUP.Size = new System.Drawing.Size(104, 32);
            cbIsAutoUP.TabIndex = 22;
            cbIsAutoUP.Text = "是否主动上报";
            // 
            // btnSetAuto
            // 
            btnSetAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSetAuto.Enabled = false;
            btnSetAuto.JoinMode = TJoinMode.Right;
            btnSetAuto.Location = new System.Drawing.Point(930, 14);
            btnSetAuto.Name = "btnSetAuto";
            btnSetAuto.Size = new System.Drawing.Size(46, 41);
            btnSetAuto.TabIndex = 38;
            btnSetAuto.Text = "设置";
            btnSetAuto.Type = TTypeMini.Warn;
            btnSetAuto.Click += btnSetAuto_Click;
            // 
            // gbDevice
            // 
            gbDevice.Controls.Add(lbIMEI);
            gbDevice.Controls.Add(txtIMEI);
            gbDevice.Controls.Add(btnSetIMEI);
            gbDevice.Controls.Add(btnQueryIMEI);
            gbDevice.Dock = System.Windows.Forms.DockStyle.Top;
            gbDevice.Location = new System.Drawing.Point(3, 320);
            gbDevice.Name = "gbDevice";
            gbDevice.Size = new System.Drawing.Size(981, 74);
            gbDevice.TabIndex = 43;
            gbDevice.TabStop = false;
            gbDevice.Text = "设备基本参数";
            // 
            // lbIMEI
            // 
            lbIMEI.Location = new System.Drawing.Point(261, 31);
            lbIMEI.Name = "lbIMEI";
            lbIMEI.Size = new System.Drawing.Size(63, 16);
            lbIMEI.TabIndex = 20;
            lbIMEI.Text = "设备标识：";
            lbIMEI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIMEI
            // 
            txtIMEI.Location = new System.Drawing.Point(336, 21);
            txtIMEI.MaxLength = 8;
            txtIMEI.Name = "txtIMEI";
            txtIMEI.Size = new System.Drawing.Size(136, 37);
            txtIMEI.TabIndex = 39;
            txtIMEI.Text = "12345678";
            // 
            // btnSetIMEI
            // 
            btnSetIMEI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSetIMEI.Enabled = false;
            btnSetIMEI.JoinMode = TJoinMode.Right;
            btnSetIMEI.Location = new System.Drawing.Point(930, 16);
            btnSetIMEI.Name = "btnSetIMEI";
            btnSetIMEI.Size = new System.Drawing.Size(46, 41);
            btnSetIMEI.TabIndex = 38;
            btnSetIMEI.Text = "设置";
            btnSetIMEI.Type = TTypeMini.Warn;
            btnSetIMEI.Click += btnSetIMEI_Click;
            // 
            // btnQueryIMEI
            // 
            btnQueryIMEI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryIMEI.Enabled = false;
            btnQueryIMEI.JoinMode = TJoinMode.Left;
            btnQueryIMEI.Location = new System.Drawing.Point(880, 16);
            btnQueryIMEI.Name = "btnQueryIMEI";
            btnQueryIMEI.Size = new System.Drawing.Size(50, 41);
            btnQueryIMEI.TabIndex = 38;
            btnQueryIMEI.Text = "查询";
            btnQueryIMEI.Type = TTypeMini.Primary;
            btnQueryIMEI.Click += btnQueryIMEI_Click;
            // 
            // gbService
            // 
            gbService.Controls.Add(lbTagType);
            gbService.Controls.Add(lbTagIP);
            gbService.Controls.Add(lbTagPort);
            gbService.Controls.Add(selectServerIPMode);
            gbService.Controls.Add(btnSetServer);
            gbService.Controls.Add(txtServerPort);
            gbService.Controls.Add(txtServerIP);
            gbService.Controls.Add(btnQueryServer);
            gbService.Dock = System.Windows.Forms.DockStyle.Top;
            gbService.Location = new System.Drawing.Point(3, 232);
            gbService.Name = "gbService";
            gbService.Size = new System.Drawing.Size(981, 88);
            gbService.TabIndex = 42;
            gbService.TabStop = false;
            gbService.Text = "目标主机参数";
            // 
            // lbTagType
            // 
            lbTagType.Location = new System.Drawing.Point(61, 32);
            lbTagType.Name = "lbTagType";
            lbTagType.Size = new System.Drawing.Size(111, 37);
            lbTagType.TabIndex = 20;
            lbTagType.Text = "目标地址类型：";
            lbTagType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTagIP
            // 
            lbTagIP.Location = new System.Drawing.Point(291, 32);
            lbTagIP.Name = "lbTagIP";
            lbTagIP.Size = new System.Drawing.Size(111, 37);
            lbTagIP.TabIndex = 20;
            lbTagIP.Text = "目标Ip地址/域名：";
            lbTagIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTagPort
            // 
            lbTagPort.Location = new System.Drawing.Point(533, 32);
            lbTagPort.Name = "lbTagPort";
            lbTagPort.Size = new System.Drawing.Size(111, 37);
            lbTagPort.TabIndex = 20;
            lbTagPort.Text = "目标地址端口：";
            lbTagPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // selectServerIPMode
            // 
            selectServerIPMode.DropDownArrow = true;
            selectServerIPMode.Items.AddRange(new object[] { "---", "IP地址", "域名" });
            selectServerIPMode.List = true;
            selectServerIPMode.ListAutoWidth = true;
            selectServerIPMode.Location = new System.Drawing.Point(172, 32);
            selectServerIPMode.MaxCount = 10;
            selectServerIPMode.Name = "selectServerIPMode";
            selectServerIPMode.SelectedIndex = 0;
            selectServerIPMode.SelectedValue = "---";
            selectServerIPMode.Size = new System.Drawing.Size(119, 37);
            selectServerIPMode.TabIndex = 21;
            selectServerIPMode.Text = "---";
            // 
            // btnSetServer
            // 
            btnSetServer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSetServer.Enabled = false;
            btnSetServer.JoinMode = TJoinMode.Right;
            btnSetServer.Location = new System.Drawing.Point(930, 22);
            btnSetServer.Name = "btnSetServer";
            btnSetServer.Size = new System.Drawing.Size(46, 41);
            btnSetServer.TabIndex = 38;
            btnSetServer.Text = "设置";
            btnSetServer.Type = TTypeMini.Warn;
            btnSetServer.Click += btnSetServer_Click;
            // 
            // txtServerPort
            // 
            txtServerPort.Location = new System.Drawing.Point(644, 32);
            txtServerPort.Maximum = 65534M;
            txtServerPort.Minimum = 1M;
            txtServerPort.Name = "txtServerPort";
            txtServerPort.Size = new System.Drawing.Size(113, 37);
            txtServerPort.TabIndex = 39;
            txtServerPort.Text = "1000";
            txtServerPort.Value = 1000M;
            // 
            // txtServerIP
            // 
            txtServerIP.Location = new System.Drawing.Point(402, 32);
            txtServerIP.Name = "txtServerIP";
            txtServerIP.Size = new System.Drawing.Size(131, 37);
            txtServerIP.TabIndex = 39;
            txtServerIP.Text = "255.255.255.255";
            // 
            // btnQueryServer
            // 
            btnQueryServer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryServer.Enabled = false;
            btnQueryServer.JoinMode = TJoinMode.Left;
            btnQueryServer.Location = new System.Drawing.Point(880, 22);
            btnQueryServer.Name = "btnQueryServer";
            btnQueryServer.Size = new System.Drawing.Size(50, 41);
            btnQueryServer.TabIndex = 38;
            btnQueryServer.Text = "查询";
            btnQueryServer.Type = TTypeMini.Primary;
            btnQueryServer.Click += btnQueryServer_Click;
            // 
            // gbClient
            // 
            gbClient.Controls.Add(selectIsDHCP);
            gbClient.Controls.Add(lbIP);
            gbClient.Controls.Add(lbModel);
            gbClient.Controls.Add(lbRunType);
            gbClient.Controls.Add(btnSetClient);
            gbClient.Controls.Add(txtGateway);
            gbClient.Controls.Add(btnQueryClient);
            gbClient.Controls.Add(selectRunMode);
            gbClient.Controls.Add(lbPortNet);
            gbClient.Controls.Add(selectAccessMode);
            gbClient.Controls.Add(lbMask);
            gbClient.Controls.Add(lbGateway);
            gbClient.Controls.Add(lbIPType);
            gbClient.Controls.Add(txtSubnetMask);
            gbClient.Controls.Add(txtIP);
            gbClient.Controls.Add(txtPort);
            gbClient.Dock = System.Windows.Forms.DockStyle.Top;
            gbClient.Location = new System.Drawing.Point(3, 104);
            gbClient.Name = "gbClient";
            gbClient.Size = new System.Drawing.Size(981, 128);
            gbClient.TabIndex = 41;
            gbClient.TabStop = false;
            gbClient.Text = "WIFI LAN 参数";
            // 
            // selectIsDHCP
            // 
            selectIsDHCP.DropDownArrow = true;
            selectIsDHCP.Items.AddRange(new object[] { "自动(DHCP)", "手动" });
            selectIsDHCP.List = true;
            selectIsDHCP.ListAutoWidth = true;
            selectIsDHCP.Location = new System.Drawing.Point(339, 42);
            selectIsDHCP.MaxCount = 10;
            selectIsDHCP.Name = "selectIsDHCP";
            selectIsDHCP.Size = new System.Drawing.Size(119, 37);
            selectIsDHCP.TabIndex = 21;
            selectIsDHCP.Text = "自动(DHCP)";
            selectIsDHCP.SelectedIndexChanged += selectIsDHCP_SelectedIndexChanged;
            // 
            // lbIP
            // 
            lbIP.Location = new System.Drawing.Point(425, 20);
            lbIP.Name = "lbIP";
            lbIP.Size = new System.Drawing.Size(77, 37);
            lbIP.TabIndex = 20;
            lbIP.Text = "IP地址:";
            lbIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbModel
            // 
            lbModel.Location = new System.Drawing.Point(11, 22);
            lbModel.Name = "lbModel";
            lbModel.Size = new System.Drawing.Size(91, 37);
            lbModel.TabIndex = 20;
            lbModel.Text = "Wifi接入模式:";
            lbModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRunType
            // 
            lbRunType.Location = new System.Drawing.Point(11, 65);
            lbRunType.Name = "lbRunType";
            lbRunType.Size = new System.Drawing.Size(91, 37);
            lbRunType.TabIndex = 20;
            lbRunType.Text = "模块运行方式:";
            lbRunType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetClient
            // 
            btnSetClient.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSetClient.Enabled = false;
            btnSetClient.JoinMode = TJoinMode.Right;
            btnSetClient.Location = new System.Drawing.Point(930, 35);
            btnSetClient.Name = "btnSetClient";
            btnSetClient.Size = new System.Drawing.Size(46, 41);
            btnSetClient.TabIndex = 38;
            btnSetClient.Text = "设置";
            btnSetClient.Type = TTypeMini.Warn;
            btnSetClient.Click += btnSetClient_Click;
            // 
            // txtGateway
            // 
            txtGateway.Location = new System.Drawing.Point(719, 65);
            txtGateway.MaxLength = 15;
            txtGateway.Name = "txtGateway";
            txtGateway.Size = new System.Drawing.Size(143, 37);
            txtGateway.TabIndex = 39;
            txtGateway.Text = "255.255.255.255";
            // 
            // btnQueryClient
            // 
            btnQueryClient.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryClient.Enabled = false;
            btnQueryClient.JoinMode = TJoinMode.Left;
            btnQueryClient.Location = new System.Drawing.Point(880, 35);
            btnQueryClient.Name = "btnQueryClient";
            btnQueryClient.Size = new System.Drawing.Size(50, 41);
            btnQueryClient.TabIndex = 38;
            btnQueryClient.Text = "查询";
            btnQueryClient.Type = TTypeMini.Primary;
            btnQueryClient.Click += btnQueryClient_Click;
            // 
            // selectRunMode
            // 
            selectRunMode.DropDownArrow = true;
            selectRunMode.Items.AddRange(new object[] { "1-服务端", "2-客户端", "3-UDP" });
            selectRunMode.List = true;
            selectRunMode.ListAutoWidth = true;
            selectRunMode.Location = new System.Drawing.Point(108, 65);
            selectRunMode.MaxCount = 10;
            selectRunMode.Name = "selectRunMode";
            selectRunMode.Size = new System.Drawing.Size(119, 37);
            selectRunMode.TabIndex = 21;
            selectRunMode.Text = "2-客户端";
            // 
            // lbPortNet
            // 
            lbPortNet.Location = new System.Drawing.Point(425, 65);
            lbPortNet.Name = "lbPortNet";
            lbPortNet.Size = new System.Drawing.Size(77, 37);
            lbPortNet.TabIndex = 20;
            lbPortNet.Text = "端口：";
            lbPortNet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // selectAccessMode
            // 
            selectAccessMode.DropDownArrow = true;
            selectAccessMode.Items.AddRange(new object[] { "1-STA模式", "2-AP模式", "3-AP&STA" });
            selectAccessMode.List = true;
            selectAccessMode.ListAutoWidth = true;
            selectAccessMode.Location = new System.Drawing.Point(108, 22);
            selectAccessMode.MaxCount = 10;
            selectAccessMode.Name = "selectAccessMode";
            selectAccessMode.Size = new System.Drawing.Size(119, 37);
            selectAccessMode.TabIndex = 21;
            selectAccessMode.Text = "1-STA模式";
            // 
            // lbMask
            // 
            lbMask.Location = new System.Drawing.Point(642, 20);
            lbMask.Name = "lbMask";
            lbMask.Size = new System.Drawing.Size(77, 37);
            lbMask.TabIndex = 20;
            lbMask.Text = "子网掩码：";
            lbMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGateway
            // 
            lbGateway.Location = new System.Drawing.Point(642, 65);
            lbGateway.Name = "lbGateway";
            lbGateway.Size = new System.Drawing.Size(77, 37);
            lbGateway.TabIndex = 20;
            lbGateway.Text = "网关：";
            lbGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIPType
            // 
            lbIPType.Location = new System.Drawing.Point(233, 42);
            lbIPType.Name = "lbIPType";
            lbIPType.Size = new System.Drawing.Size(106, 37);
            lbIPType.TabIndex = 20;
            lbIPType.Text = "IP分配方式:";
            lbIPType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubnetMask
            // 
            txtSubnetMask.Location = new System.Drawing.Point(719, 20);
            txtSubnetMask.MaxLength = 15;
            txtSubnetMask.Name = "txtSubnetMask";
            txtSubnetMask.Size = new System.Drawing.Size(144, 37);
            txtSubnetMask.TabIndex = 39;
            txtSubnetMask.Text = "255.255.255.255";
            // 
            // txtIP
            // 
            txtIP.Location = new System.Drawing.Point(502, 20);
            txtIP.MaxLength = 24;
            txtIP.Name = "txtIP";
            txtIP.Size = new System.Drawing.Size(140, 37);
            txtIP.TabIndex = 39;
            txtIP.Text = "255.255.255.255";
            // 
            // txtPort
            // 
            txtPort.Location = new System.Drawing.Point(502, 65);
            txtPort.Maximum = 65534M;
            txtPort.MaxLength = 5;
            txtPort.Minimum = 1M;
            txtPort.Name = "txtPort";
            txtPort.Size = new System.Drawing.Size(140, 37);
            txtPort.TabIndex = 39;
            txtPort.Text = "1000";
            txtPort.Value = 1000M;
            // 
            // gbAuth
            // 
            gbAuth.Controls.Add(lbWifiName);
            gbAuth.Controls.Add(lbWifiPsw);
            gbAuth.Controls.Add(txtSSID);
            gbAuth.Controls.Add(txtPsw);
            gbAuth.Controls.Add(btnSetWIFI);
            gbAuth.Controls.Add(btnQueryWIFI);
            gbAuth.Dock = System.Windows.Forms.DockStyle.Top;
            gbAuth.Location = new System.Drawing.Point(3, 19);
            gbAuth.Name = "gbAuth";
            gbAuth.Size = new System.Drawing.Size(981, 85);
            gbAuth.TabIndex = 40;
            gbAuth.TabStop = false;
            gbAuth.Text = "WIFI账户信息";
            // 
            // lbWifiName
            // 
            lbWifiName.Location = new System.Drawing.Point(118, 23);
            lbWifiName.Name = "lbWifiName";
            lbWifiName.Size = new System.Drawing.Size(110, 37);
            lbWifiName.TabIndex = 20;
            lbWifiName.Text = "Wifi名称：";
            lbWifiName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbWifiPsw
            // 
            lbWifiPsw.Location = new System.Drawing.Point(432, 23);
            lbWifiPsw.Name = "lbWifiPsw";
            lbWifiPsw.Size = new System.Drawing.Size(110, 37);
            lbWifiPsw.TabIndex = 20;
            lbWifiPsw.Text = "Wifi密码：";
            lbWifiPsw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSID
            // 
            txtSSID.Location = new System.Drawing.Point(228, 23);
            txtSSID.MaxLength = 20;
            txtSSID.Name = "txtSSID";
            txtSSID.Size = new System.Drawing.Size(186, 37);
            txtSSID.TabIndex = 39;
            txtSSID.Text = "developer";
            // 
            // txtPsw
            // 
            txtPsw.Location = new System.Drawing.Point(548, 23);
            txtPsw.MaxLength = 16;
            txtPsw.Name = "txtPsw";
            txtPsw.Size = new System.Drawing.Size(163, 37);
            txtPsw.TabIndex = 39;
            txtPsw.Text = "12345678";
            // 
            // btnSetWIFI
            // 
            btnSetWIFI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSetWIFI.Enabled = false;
            btnSetWIFI.JoinMode = TJoinMode.Right;
            btnSetWIFI.Location = new System.Drawing.Point(930, 23);
            btnSetWIFI.Name = "btnSetWIFI";
            btnSetWIFI.Size = new System.Drawing.Size(46, 41);
            btnSetWIFI.TabIndex = 38;
            btnSetWIFI.Text = "设置";
            btnSetWIFI.Type = TTypeMini.Warn;
            btnSetWIFI.Click += btnSetWIFI_Click;
            // 
            // btnQueryWIFI
            // 
            btnQueryWIFI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQueryWIFI.Enabled = false;
            btnQueryWIFI.JoinMode = TJoinMode.Left;
            btnQueryWIFI.Location = new System.Drawing.Point(880, 23);
            btnQueryWIFI.Name = "btnQueryWIFI";
            btnQueryWIFI.Size = new System.Drawing.Size(50, 41);
            btnQueryWIFI.TabIndex = 38;
            btnQueryWIFI.Text = "查询";
            btnQueryWIFI.Type = TTypeMini.Primary;
            btnQueryWIFI.Click += btnQueryWIFI_Click;
            // 
            // btnSet
            // 
            btnSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSet.Enabled = false;
            btnSet.JoinMode = TJoinMode.Right;
            btnSet.Location = new System.Drawing.Point(907, 592);
            btnSet.Name = "btnSet";
            btnSet.Size = new System.Drawing.Size(74, 41);
            btnSet.TabIndex = 38;
            btnSet.Text = "设置全部";
            btnSet.Type = TTypeMini.Warn;
            btnSet.Click += btnSet_Click;
            // 
            // btnQuery
            // 
            btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnQuery.Enabled = false;
            btnQuery.JoinMode = TJoinMode.Left;
            btnQuery.Location = new System.Drawing.Point(817, 592);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(90, 41);
            btnQuery.TabIndex = 38;
            btnQuery.Text = "查询全部";
            btnQuery.Type = TTypeMini.Primary;
            btnQuery.Click += btnQuery_Click;
            // 
            // cbIsDebug
            // 
            cbIsDebug.Location = new System.Drawing.Point(619, 601);
            cbIsDebug.Name = "cbIsDebug";
            cbIsDebug.Size = new System.Drawing.Size(151, 23);
            cbIsDebug.TabIndex = 46;
            cbIsDebug.Text = "IsDebug";
            cbIsDebug.CheckedChanged += cbIsDebug_CheckedChanged;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1007, 800);
            Controls.Add(gbParams);
            Controls.Add(gbSerial);
            ForeColor = System.Drawing.Color.Black;
            FrmTitle = "设备WIFI配置";
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(900, 800);
            Name = "FrmMain";
            Padding = new System.Windows.Forms.Padding(10);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "设备WIFI配置";
            FormClosing += FrmMain_FormClosing;
            Load += FrmMain_Load;
            Controls.SetChildIndex(gbSerial, 0);
            Controls.SetChildIndex(gbParams, 0);
            gbSerial.ResumeLayout(false);
            gbParams.ResumeLayout(false);
            gbLock.ResumeLayout(false);
            gbLock.PerformLayout();
            gbAuto.ResumeLayout(false);
            gbAuto.PerformLayout();
            gbDevice.ResumeLayout(false);
            gbService.ResumeLayout(false);
            gbClient.ResumeLayout(false);
            gbAuth.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbSerial;
        private Select selectBaudRate;
        private Select selectPort;
        private Label lbBaudRate;
        private Label lbPort;
        private Button btnClose;
        private Button btnOpen;
        private System.Windows.Forms.GroupBox gbParams;
        private Label lbWifiPsw;
        private Label lbWifiName;
        private Label lbModel;
        private Label lbIP;
        private Label lbRunType;
        private Label lbIPType;
        private Select selectRunMode;
        private Select selectIsDHCP;
        private Select selectAccessMode;
        private Label lbGateway;
        private Label lbMask;
        private Label lbPortNet;
        private Label lbTagPort;
        private Label lbTagType;
        private Label lbTagIP;
        private Select selectServerIPMode;
        private Checkbox cbIsAutoUP;
        private Label lbIMEI;
        private Checkbox cbIsLockParams;
        private Button btnSet;
        private Button btnQuery;
        private Input txtSubnetMask;
        private InputNumber txtPort;
        private Input txtIP;
        private Input txtPsw;
        private Input txtSSID;
        private Input txtGateway;
        private Input txtIMEI;
        private InputNumber txtServerPort;
        private Input txtServerIP;
        private System.Windows.Forms.GroupBox gbAuth;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.GroupBox gbService;
        private System.Windows.Forms.GroupBox gbClient;
        private Button btnSetWIFI;
        private Button btnQueryWIFI;
        private System.Windows.Forms.GroupBox gbAuto;
        private Button btnSetServer;
        private Button btnQueryServer;
        private Button btnSetClient;
        private Button btnQueryClient;
        private Button btnQueryAuto;
        private Button btnSetAuto;
        private Button btnSetIMEI;
        private Button btnQueryIMEI;
        private System.Windows.Forms.GroupBox gbLock;
        private Button btnQueryLock;
        private Label lbAddr;
        private InputNumber txtAddress;
        private Checkbox cbIsDebug;
    }
}
