/*
 * Runs a serial-port session with a device's WiFi module from one form: open a port, query the
 * setting groups, edit them and write them back. Every request goes through SendToDevice. It
 * records the frame's function code and blocks until EventDataReceived sees a reply with the same
 * code, or about two seconds pass. Data replies fill the controls and ConfigHelper, and write
 * replies carry a status byte. The query-all and set-all buttons raise mIsAutoQuery or mIsAutoSet,
 * and each reply handler then sends the next step on its own task until the last step clears the
 * flag.
 */
using AntdUI;
using WIFISetting.Model;
using WIFISetting.SerialCom;
using WIFISetting.Tools;
using ZensaTec;

namespace WIFISetting
{
    public partial class FrmMain : FrmFirst
    {
        /// <summary>
        /// True once the reply for the pending request has arrived or the wait was given up;
        /// SendToDevice clears it before writing and WaitRx polls it.
        /// </summary>
        private bool isRx { get; set; }
        /// <summary>
        /// Name of the request in flight, put in front of the timeout, failure and success
        /// messages.
        /// </summary>
        private string mCmdTitle { get; set; } = "";
        /// <summary>
        /// Function code (byte 2) of the last frame sent; a reply ends the wait only when its own
        /// byte 2 matches this value.
        /// </summary>
        private byte mFc { get; set; }
        /// <summary>
        /// While true, each query reply sends the next query: LAN settings, WiFi name and password,
        /// target host, device identifier, auto report and last the lock flag, whose reply clears
        /// it. An error answer also clears it.
        /// </summary>
        private bool mIsAutoQuery;
        /// <summary>
        /// While true, each write acknowledgement sends the next write: LAN settings, WiFi name and
        /// password, target host, device identifier, then auto report, whose acknowledgement clears
        /// it. An error answer also clears it.
        /// </summary>
        private bool mIsAutoSet;
        /// <summary>
        /// Raised by the first TimeOutChanged call and cleared when the port is closed or the form
        /// closes.
        /// </summary>
        private bool isCheckTimeOut;
        /// <summary>
        /// Shared settings model: isSSID, isWIFIClient, isServer and isIMEI copy the form into it,
        /// and every write command is built from it, so each step of the set-all chain reads what
        /// the checks stored unless another check runs meanwhile.
        /// </summary>
        private WIFIInfoModel mWIFIdata = new WIFIInfoModel();

        #region 基础

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Error codes raise an error notification; every other code, success included, is shown as
        /// an info notification.
        /// </summary>
        private void ShowMessage(EventCode code, string msg)
        {
            if (code == EventCode.Error)
            {
                Notification.error(this, locales.MsgTitleError, msg);
            }
            else
            {
                Notification.info(this, locales.MsgTitleInfo, msg);
            }
        }

        private void ReloadComPort()
        {
            selectPort.Clear();
            selectPort.Items.Clear();
            selectPort.SelectedIndex = -1;
            // Placeholder at index 0 carries an empty port name; btnOpen_Click refuses any index
            // below 1, so list index equals port position plus one.
            selectPort.Items.Add(new SelectItem(locales.selEmpty, new SerialPortBind("", locales.selEmpty)));
            var comportList = SystemEx.GetComPorts();

            foreach (var item in comportList)
            {
                selectPort.Items.Add(new SelectItem($"{item.ComName}({item.ComDesc})", item));
            }
            // Example: ports COM3 and COM5 with COM5 saved gives FindIndex 1 and selects index 2;
            // a saved name no longer present gives -1 and lands on the placeholder.
            selectPort.SelectedIndex = comportList.FindIndex(p => p.ComName == ConfigHelper.SerialPortName) + 1;
            var items = selectBaudRate.Items.ToList<string>();
            // Looks the saved rate up in the fixed list; a rate not in the list gives -1, leaving
            // nothing selected.
            selectBaudRate.SelectedIndex = items.FindIndex(p => p == ConfigHelper.SerialBaudRate.ToString());
        }

        private void selectPort_SuffixClick(object sender, MouseEventArgs e)
        {
            ReloadComPort();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.cbIsDebug.Checked = ConfigTools.isDebugRx;
            this.selectBaudRate.Text = ConfigHelper.SerialBaudRate.ToString();
            // The handler is attached only after the saved rate is put in the box, so that
            // load-time assignment is not written back to the config.
            selectBaudRate.SelectedIndexChanged += ComBaudRateChanged;
        }


        protected override void OnShown(EventArgs e)
        {
            // The port list is filled each time the form is shown, before the base class raises
            // Shown.
            ReloadComPort();
            base.OnShown(e);
        }

        /// <summary>
        /// Item order is a contract with the rest of the form. Access mode and run mode use index =
        /// device value - 1. IP assignment uses index 0 for automatic and 1 for manual. Target
        /// address type uses 0 for none, 1 for IP and 2 for domain. The localized strings must keep
        /// that order.
        /// </summary>
        protected override void LanguageChange()
        {
            //语言变化事件中更新控件 显示文本
            selectAccessMode.SelectedIndex = -1;
            // The selection is dropped before the items are replaced, and the first entry is
            // chosen only once the new list is in place.
            selectAccessMode.Clear();
            selectAccessMode.Items.Clear();
            selectAccessMode.Items.AddRange(locales.itemsAccessMethod.Split(","));
            selectAccessMode.SelectedIndex = 0;


            selectRunMode.SelectedIndex = -1;
            selectRunMode.Clear();
            selectRunMode.Items.Clear();
            selectRunMode.Items.AddRange(locales.itemRunType.Split(","));
            selectRunMode.SelectedIndex = 0;

            selectIsDHCP.SelectedIndex = -1;
            selectIsDHCP.Clear();
            selectIsDHCP.Items.Clear();
            selectIsDHCP.Items.AddRange(locales.itemsDHCP.Split(","));
            selectIsDHCP.SelectedIndex = 0;

            selectServerIPMode.SelectedIndex = -1;
            selectServerIPMode.Clear();
            selectServerIPMode.Items.Clear();
            selectServerIPMode.Items.AddRange(locales.itemsIPModel.Split(","));
            selectServerIPMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 波特率改变、设置到配置文件
        /// </summary>
        private void ComBaudRateChanged(object sender, IntEventArgs e)
        {
            try
            {
                // int.Parse throws on text that is not a number; the exception is only logged and
                // the stored rate stays as it was.
                ConfigHelper.SerialBaudRate = int.Parse(selectBaudRate.Text.Trim());
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 协议改变事件,设置到配置文件
        /// </summary>
        private void ProtocolChanged(object sender, IntEventArgs e)
        {
            try
            {
                // The value is stored as given, with no range check; any failure is only logged.
                ConfigHelper.SerialProtocolType = e.Value;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }

        private void TimeOutChanged(object sender, DecimalEventArgs e)
        {
            // Only the first call changes anything; later calls return at once until
            // btnClose_Click or FrmMain_FormClosing clears the flag.
            if (isCheckTimeOut) return;
            isCheckTimeOut = true;
        }

        /// <summary>
        /// 协议高低位CRC高位在前改变事件,设置到配置文件
        /// </summary>
        private void IsBigCrcChanged(object sender, BoolEventArgs e)
        {
            try
            {
                ConfigHelper.SerialIsBigCrc = e.Value;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 协议数据高低位改变事件,设置到配置文件
        /// </summary>
        private void IsBigValChanged(object sender, BoolEventArgs e)
        {
            try
            {
                ConfigHelper.SerialisBigVal = e.Value;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }

        private void LogLevelChanged(object sender, IntEventArgs e)
        {
            try
            {
                ConfigHelper.NLogLevel = e.Value;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }


        private void ButtonEnableChange(bool isEnable)
        {
            btnQueryWIFI.Enabled = isEnable;
            btnQueryClient.Enabled = isEnable;
            btnQueryServer.Enabled = isEnable;
            btnQueryAuto.Enabled = isEnable;
            btnQueryIMEI.Enabled = isEnable;
            btnQueryLock.Enabled = isEnable;

            // The argument drives only the query buttons. Every per-group set button is disabled
            // either way and is enabled again only when that group's query reply has filled its
            // fields.
            btnSetWIFI.Enabled = false;
            btnSetClient.Enabled = false;
            btnSetServer.Enabled = false;
            btnSetAuto.Enabled = false;
            btnSetIMEI.Enabled = false;
        }


        private void SetComConfig()
        {
            try
            {
                // Runs after a successful open: text that does not parse falls back to 9600 in
                // both the config and the box, so the stored rate is always a number.
                if (int.TryParse(selectBaudRate.Text.Trim(), out int result))
                {
                    ConfigHelper.SerialBaudRate = result;
                }
                else
                {
                    ConfigHelper.SerialBaudRate = 9600;
                    selectBaudRate.Text = "9600";
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Blocks the calling thread and checks isRx every 15 ms, with the wait clamped to
        /// 300–10000 ms. Example: 2000 ms leaves 5 ms after 133 sleeps, so the loop runs a 134th
        /// time and returns after about 2.01 s if no reply comes.
        /// </summary>
        private void WaitRx(double millSec)
        {
            if (millSec < 300) { millSec = 300; }
            if (millSec > 10000) { millSec = 10000; }
            while (!isRx && millSec > 0)
            {
                millSec -= 15;
                Thread.Sleep(15);
            }
        }

        private void SendToDevice(string cmdName, byte[] cmd)
        {
            if (!SerialPortTools.Instance.isOpen)
            {
                ShowMessage(EventCode.Error, locales.MsgNotOpen);
                // Marks nothing as pending, so isRx does not stay false for a request that was
                // never written.
                isRx = true;
                return;
            }

            // The order matters: isRx is cleared and the expected function code stored before
            // writing, so a reply arriving right after WriteToDevice is matched against this
            // request.
            isRx = false;
            mFc = cmd[2];
            mCmdTitle = cmdName;
            SerialPortTools.Instance.WriteToDevice(cmd);
            WaitRx(2000);
            // No matching reply within the wait: isRx is set and the timeout message names the
            // request.
            if (!isRx)
            {
                isRx = true;
                ShowMessage(EventCode.Error, $"{mCmdTitle} {locales.MsgTimeOut}");
            }
        }

        #endregion


        private void btnOpen_Click(object sender, EventArgs e)
        {
            var selCom = selectPort.SelectedValue as SerialPortBind;
            // Index 0 is the placeholder, so anything below 1, or a missing bind object, means no
            // real port was chosen.
            if (selectPort.SelectedIndex < 1 || selCom == null)
            {
                ShowMessage(EventCode.Error, locales.MsgNoSelectSP);
                return;
            }
            Spin.open(this.btnOpen, config =>
            {
                // EventDataReceived is registered as the receive callback here; all replies for
                // this session arrive through it.
                SerialPortTools.Instance.Open(selCom.ComName, selectBaudRate.Text.ToInt(), EventDataReceived);
                if (SerialPortTools.Instance.isOpen)
                {
                    ConfigHelper.SerialPortName = selCom.ComName;
                    SetComConfig();
                    // The address query runs and blocks until its reply or timeout before the
                    // buttons are unlocked; its reply puts the address byte into txtAddress.
                    SendToDevice(locales.TipAddr, CmdTools.GetAddress());
                    InvokeIfRequired(this.btnOpen, () =>
                    {
                        //打开按钮变成 置灰不可用
                        btnOpen.Enabled = false;
                        //关闭按钮 变成可用
                        btnClose.Enabled = true;
                        //查询按钮变成可用
                        btnQuery.Enabled = true;
                        //设置按钮变成 置灰不可用
                        btnSet.Enabled = false;

                        ButtonEnableChange(true);
                    });


                    TimeoutCheck();
                }
                else
                {
                    ShowMessage(EventCode.Error, locales.MsgFailOpen);

                    InvokeIfRequired(this.btnOpen, () =>
                    {
                        //打开按钮变成 可用
                        btnOpen.Enabled = true;
                        //关闭按钮 变成置灰不可用
                        btnClose.Enabled = false;
                        //查询按钮变成置灰不可用
                        btnQuery.Enabled = false;
                        //设置按钮变成置灰不可用
                        btnSet.Enabled = false;
                    });
                }
            });
        }

        private bool isSerialReady()
        {
            // Shared precondition of every query and set button: port open and device address
            // within 1–255, the same range txtAddress allows.
            if (!SerialPortTools.Instance.isOpen)
            {
                ShowMessage(EventCode.Error, locales.MsgNotOpen);
                return false;
            }
            if (ConfigHelper.DeviceAddress < 1 || ConfigHelper.DeviceAddress > 255)
            {
                ShowMessage(EventCode.Error, locales.MsgErrAddr);
                return false;
            }
            return true;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQuery, config =>
            {
                // Checked inside the spinner's action, so a failed check just ends the spin after
                // its message.
                if (!isSerialReady()) return;
                mIsAutoQuery = true;


                // Only the first step is sent here; each later query is sent by EventDataReceived
                // when the previous reply arrives.
                SendToDevice(locales.TipReadAll, CmdTools.QueryWIFIClientinfo());

                // Keeps the spinner up until the chain clears mIsAutoQuery, capped at 15 s counted
                // after the first request returns. If a step times out the flag stays set, so this
                // loop runs to the cap.
                var now = DateTime.Now;
                while (mIsAutoQuery)
                {
                    if (now.AddSeconds(15) < DateTime.Now) break;
                    Thread.Sleep(15);
                }
            });
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // All four checks run before the spinner starts, and each copies its fields into
            // mWIFIdata. The first one that fails shows its message and stops the write. isServer
            // reads run mode and identifier again from the same controls, so those values agree.
            if (!isSSID())
            {
                return;
            }
            if (!isWIFIClient())
            {
                return;
            }
            if (!isServer())
            {
                return;
            }
            if (!isIMEI())
            {
                return;
            }
            Spin.open(this.btnSet, config =>
            {
                mIsAutoSet = true;
                // Both flags are copied again so the chain writes the checkboxes as they stand
                // when the spinner starts.
                mWIFIdata.IsAutoUP = cbIsAutoUP.Checked;
                mWIFIdata.IsLock = cbIsLockParams.Checked;
                // First write of the chain; its acknowledgement starts the WiFi name and password
                // write, and so on until the auto-report acknowledgement clears mIsAutoSet.
                SendToDevice(locales.TipSetAll, CmdTools.SetWIFIClientMode(mWIFIdata));




                // Same 15 s cap as the query chain; an error answer clears the flag and ends this
                // wait early, while a timed-out step leaves it set until the cap.
                var now = DateTime.Now;
                while (mIsAutoSet)
                {
                    if (now.AddSeconds(15) < DateTime.Now) break;
                    Thread.Sleep(15);
                }
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnClose, config =>
            {
                SerialPortTools.Instance.Close();
                InvokeIfRequired(this.btnClose, () =>
                {
                    //关闭按钮 变成置灰不可用
                    btnClose.Enabled = false;
                    //打开按钮变成 可用
                    btnOpen.Enabled = true;
                    //查询按钮变成置灰不可用
                    btnQuery.Enabled = false;
                    //设置按钮变成置灰不可用
                    btnSet.Enabled = false;

                    ButtonEnableChange(false);
                });
                isCheckTimeOut = false;
            });
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            isCheckTimeOut = false;
            SerialPortTools.Instance.Close();
        }

        private void EventDataReceived(EventMessage msg)
        {
            // Receive callback for every port event: any text message is shown first, and only Rx
            // frames are parsed. In those, byte 2 is the function code and byte 3 the sub-code
            // that picks the field group.
            if (SystemEx.IsNotNullEx(msg.Message))
            {
                ShowMessage(msg.Code, msg.Message);
            }
            if (msg.Code == EventCode.Rx)
            {

                var fc = msg.Hex[2];
                var sfc = msg.Hex[3];

                // A function code with bit 7 set (0x80 or above) is an error answer: both chains
                // stop and the pending wait is released at once instead of timing out.
                if (BitTools.IsBitSet(fc, 7))
                {
                    ShowMessage(EventCode.Error, $"{mCmdTitle} {locales.MsgErrAnswer} {Convert.ToString(fc, 16)}");
                    mIsAutoQuery = false;
                    mIsAutoSet = false;
                    isRx = true;
                    return;
                }
                // Replies under FC.COM carry query data at fixed offsets from byte 5; replies
                // under FC.UARTPAR acknowledge a write with a status byte at offset 5, zero
                // meaning success.
                if (fc == (byte)FC.COM)
                {
                    if (sfc == (byte)SFC.COM_SADDR)
                    {
                        InvokeIfRequired(txtAddress, () =>
                        {
                            // Byte 1 of the reply is taken as the device address.
                            txtAddress.Value = msg.Hex[1];
                        });
                    }
                    else if (sfc == (byte)SFC.COM_ACCESSMETHOD)
                    {
                        InvokeIfRequired(btnOpen, () =>
                        {
                            // Reply layout: byte 5 access mode, 6 IP assignment flag, 7 run mode,
                            // 8–11 IP, 12–13 port, 16–19 subnet mask, 20–23 gateway; bytes 14–15
                            // are not read.
                            ConfigHelper.WIFIAccessMode = msg.Hex[5];
                            ConfigHelper.WIFIIPIsAuto = msg.Hex[6];
                            ConfigHelper.WIFIRunModel = msg.Hex[7];
                            ConfigHelper.WIFIIP = ConvertFuns.BytesToIP(msg.Hex.AsSpan().Slice(8, 4));
                            // The port is read big-endian: bytes 0x1F 0x90 give 0x1F*256 + 0x90 =
                            // 8080.
                            ConfigHelper.WIFIPort = BitConverterFENREREN.BigEndian.ToUInt16(msg.Hex, 12);
                            ConfigHelper.WIFISubnetMask = ConvertFuns.BytesToIP(msg.Hex.AsSpan().Slice(16, 4));
                            ConfigHelper.WIFIGateway = ConvertFuns.BytesToIP(msg.Hex.AsSpan().Slice(20, 4));
                            // Values are clamped to the list ranges before they become indices, so
                            // a bad byte cannot select outside a list. Access mode 0 becomes 1
                            // (index 0) and 7 becomes 3 (index 2). Run mode is clamped the same
                            // way, and the IP flag is held to 0–1.
                            if (ConfigHelper.WIFIAccessMode < 1)
                            {
                                //1-STA模式
                                ConfigHelper.WIFIAccessMode = 1;
                            }
                            if (ConfigHelper.WIFIAccessMode > 3)
                            {
                                ConfigHelper.WIFIAccessMode = 3;
                            }
                            if (ConfigHelper.WIFIIPIsAuto < 0)
                            {
                                //0-自动，1-手动
                                ConfigHelper.WIFIIPIsAuto = 0;
                            }
                            if (ConfigHelper.WIFIIPIsAuto > 1)
                            {
                                ConfigHelper.WIFIIPIsAuto = 1;
                            }
                            if (ConfigHelper.WIFIRunModel < 1)
                            {
                                ConfigHelper.WIFIRunModel = 1;
                            }
                            if (ConfigHelper.WIFIRunModel > 3)
                            {
                                ConfigHelper.WIFIRunModel = 3;
                            }
                            // Access and run mode arrive one-based, so one is subtracted; the IP
                            // flag is already 0 automatic / 1 manual and is used as is.
                            selectAccessMode.SelectedIndex = ConfigHelper.WIFIAccessMode - 1;
                            selectIsDHCP.SelectedIndex = ConfigHelper.WIFIIPIsAuto;
                            selectRunMode.SelectedIndex = ConfigHelper.WIFIRunModel - 1;
                            txtIP.Text = ConfigHelper.WIFIIP;
                            txtPort.Text = ConfigHelper.WIFIPort.ToString();
                            txtSubnetMask.Text = ConfigHelper.WIFISubnetMask;
                            txtGateway.Text = ConfigHelper.WIFIGateway;
                            // This group's set button is unlocked only now that its fields hold
                            // device values.
                            btnSetClient.Enabled = true;
                            if (mIsAutoQuery)
                            {
                                // The next query runs on its own task because SendToDevice blocks
                                // in WaitRx; calling it here would hold this handler until that
                                // reply's wait ended.
                                Task.Run(() =>
                                {
                                    SendToDevice(locales.TipReadSSID, CmdTools.QueryWIFISSID());
                                });
                            }
                        });
                    }
                    else if (sfc == (byte)SFC.COM_SSIDPSW)
                    {
                        InvokeIfRequired(btnOpen, () =>
                        {
                            // The WiFi name takes 20 bytes from offset 5 and the password 16 bytes
                            // from offset 25, matching the 20 and 16 character limits isSSID
                            // enforces on writes.
                            ConfigHelper.WIFISSID = ConvertFuns.TrimByte(msg.Hex.AsSpan().Slice(5, 20));
                            ConfigHelper.WIFIPSW = ConvertFuns.TrimByte(msg.Hex.AsSpan().Slice(25, 16));
                            txtSSID.Text = ConfigHelper.WIFISSID;
                            txtPsw.Text = ConfigHelper.WIFIPSW;
                            btnSetWIFI.Enabled = true;
                            if (mIsAutoQuery)
                            {
                                Task.Run(() =>
                                {
                                    SendToDevice(locales.TipReadTarget, CmdTools.QueryWIFIService());
                                });
                            }
                        });
                    }
                    else if (sfc == (byte)SFC.COM_SERVICE)
                    {
                        InvokeIfRequired(btnOpen, () =>
                        {
                            // Byte 5 picks the address form. 0 means a 4-byte IP at offsets 6–9
                            // (list index 1). Any other value means a domain read from the 24
                            // bytes at 6–29 (list index 2). Both forms take the port from offsets
                            // 30–31.
                            ConfigHelper.WIFIServerIPMode = msg.Hex[5];
                            if (ConfigHelper.WIFIServerIPMode == 0)
                            {
                                //0-Ip地址，1-域名
                                ConfigHelper.WIFIServerIP = ConvertFuns.BytesToIP(msg.Hex.AsSpan().Slice(6, 4));
                                selectServerIPMode.SelectedIndex = 1;
                            }
                            else
                            {
                                ConfigHelper.WIFIServerIP = ConvertFuns.TrimByte(msg.Hex.AsSpan().Slice(6, 24));
                                selectServerIPMode.SelectedIndex = 2;
                            }
                            ConfigHelper.WIFIServerPort = BitConverterFENREREN.BigEndian.ToUInt16(msg.Hex, 30);
                            txtServerIP.Text = ConfigHelper.WIFIServerIP;
                            txtServerPort.Text = ConfigHelper.WIFIServerPort.ToString();
                            btnSetServer.Enabled = true;

                            if (mIsAutoQuery)
                            {
                                Task.Run(() =>
                                {
                                    SendToDevice(locales.TipReadIMEI, CmdTools.QueryWIFIIMEI());
                                });
                            }
                        });
                    }
                    else if (sfc == (byte)SFC.COM_IMEI)
                    {
                        InvokeIfRequired(btnOpen, () =>
                        {
                            // The identifier is read from the 6 bytes at offsets 5–10.
                            ConfigHelper.WIFIIMEI = ConvertFuns.TrimByte(msg.Hex.AsSpan().Slice(5, 6));
                            txtIMEI.Text = ConfigHelper.WIFIIMEI;
                            btnSetIMEI.Enabled = true;
                            if (mIsAutoQuery)
                            {
                                Task.Run(() =>
                                {
                                    SendToDevice(locales.TipReadAutoReport, CmdTools.QueryWIFIIsAutoUp());
                                });
                            }
                        });
                    }
                    else if (sfc == (byte)SFC.COM_ISAUTO)
                    {
                        //{68 07 23 64 00 00 00 09 6b 16}
                        InvokeIfRequired(btnOpen, () =>
                        {
                            // A status byte of zero means auto report is on; any other value means
                            // off.
                            ConfigHelper.WIFIIsAutoUP = msg.Hex[5] <= 0;
                            cbIsAutoUP.Checked = ConfigHelper.WIFIIsAutoUP;
                            btnSetAuto.Enabled = true;
                            if (mIsAutoQuery)
                            {
                                Task.Run(() =>
                                {
                                    SendToDevice(locales.TipReadIsLock, CmdTools.QueryWIFIIsLockParam());
                                });
                            }
                        });
                    }
                    else if (sfc == (byte)SFC.COM_ISLOCKED)
                    {
                        //{68 07 23 65 03 10 33 12 be 16}

                        InvokeIfRequired(btnOpen, () =>
                        {
                            // Last step of the query chain: clearing mIsAutoQuery ends
                            // btnQuery_Click's wait loop, and the set-all button is unlocked.
                            mIsAutoQuery = false;
                            // Opposite polarity to auto report: any nonzero byte means locked.
                            ConfigHelper.WIFIIsLock = msg.Hex[5] > 0;
                            cbIsLockParams.Checked = ConfigHelper.WIFIIsLock;
                            btnSet.Enabled = true;
                        });
                    }
                }
                else if (fc == (byte)FC.UARTPAR)
                {
                    // The set chain's next write replaces mCmdTitle, so these messages use the
                    // title taken when this reply came in.
                    var title = mCmdTitle;
                    if (sfc == (byte)SFC.COM_ACCESSMETHOD)
                    {

                        // The next write starts before the status is checked, so a failed step
                        // still moves the chain on; the status only decides which message is
                        // shown.
                        if (mIsAutoSet)
                        {
                            Task.Run(() =>
                            {
                                SendToDevice(locales.TipSetSSID, CmdTools.SetWIFISSID(mWIFIdata));
                            });
                        }
                        if (msg.Hex[5] != 0)
                        {
                            ShowMessage(EventCode.Error, $"{title} {locales.MsgSetFail}!");
                        }
                        else
                        {
                            ShowMessage(EventCode.Success, $"{title} {locales.MsgSetSuccess}");
                        }
                    }
                    else if (sfc == (byte)SFC.COM_SSIDPSW)
                    {
                        if (mIsAutoSet)
                        {
                            Task.Run(() =>
                            {
                                SendToDevice(locales.TipSetTarget, CmdTools.SetWIFIServer(mWIFIdata));
                            });
                        }
                        if (msg.Hex[5] != 0)
                        {
                            ShowMessage(EventCode.Error, $"{title} {locales.MsgSetFail}!");
                        }
                        else
                        {
                            ShowMessage(EventCode.Success, $"{title} {locales.MsgSetSuccess}");
                        }
                    }
                    else if (sfc == (byte)SFC.COM_SERVICE)
                    {

                        if (mIsAutoSet)
                        {
                            Task.Run(() =>
                            {
                                SendToDevice(locales.TipSetIMEI, CmdTools.SetIMEI(mWIFIdata));
                            });
                        }
                        if (msg.Hex[5] != 0)
                        {
                            ShowMessage(EventCode.Error, $"{title} {locales.MsgSetFail}!");
                        }
                        else
                        {
                            ShowMessage(EventCode.Success, $"{title} {locales.MsgSetSuccess}");
                        }
                    }
                    else if (sfc == (byte)SFC.COM_IMEI)
                    {
                        if (mIsAutoSet)
                        {
                            Task.Run(() =>
                            {
                                SendToDevice(locales.TipSetAutoReport, CmdTools.SetAutoUP(mWIFIdata));
                            });
                        }
                        if (msg.Hex[5] != 0)
                        {
                            ShowMessage(EventCode.Error, $"{title} {locales.MsgSetFail}!");
                        }
                        else
                        {
                            ShowMessage(EventCode.Success, $"{title} {locales.MsgSetSuccess}");
                        }
                    }
                    else if (sfc == (byte)SFC.COM_ISAUTO)
                    {
                        // Last acknowledgement of the set chain: the flag is cleared first, so
                        // btnSet_Click's wait ends whether this step succeeded or failed.
                        mIsAutoSet = false;
                        if (msg.Hex[5] != 0)
                        {
                            ShowMessage(EventCode.Error, $"{title} {locales.MsgSetFail}!");
                            return;
                        }
                        ShowMessage(EventCode.Success, $"{title} {locales.MsgSetSuccess}");
                    }
                }
                // Only the function code is compared, not the sub-code, so any reply that shares
                // the pending request's function code releases WaitRx.
                if (mFc == fc) isRx = true;
            }
        }

        private void TimeoutCheck()
        {

        }

        private void selectIsDHCP_SelectedIndexChanged(object sender, IntEventArgs e)
        {

            // Index 1 is manual assignment; the address, mask, port and gateway fields can be
            // edited only then.
            if (e.Value == 1)
            {
                txtIP.Enabled = true;
                txtSubnetMask.Enabled = true;
                txtPort.Enabled = true;
                txtGateway.Enabled = true;
            }
            else
            {
                txtIP.Enabled = false;
                txtSubnetMask.Enabled = false;
                txtPort.Enabled = false;
                txtGateway.Enabled = false;
            }
        }




        private void txtAddress_ValueChanged(object sender, DecimalEventArgs e)
        {
            // Stores the address that isSerialReady checks; the control holds it within 1–255.
            ConfigHelper.DeviceAddress = (int)e.Value;
        }

        private void btnQueryWIFI_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryWIFI, config =>
            {
                if (!isSerialReady()) return;
                // Clearing the flag keeps this reply from starting the rest of the query-all
                // chain, even if an earlier chain left it set.
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadSSID, CmdTools.QueryWIFISSID());
            });
        }

        private void btnQueryClient_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryClient, config =>
            {
                if (!isSerialReady()) return;
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadLan, CmdTools.QueryWIFIClientinfo());
            });
        }

        private void btnQueryServer_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryServer, config =>
            {
                if (!isSerialReady()) return;
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadTarget, CmdTools.QueryWIFIService());
            });
        }


        private void btnQueryIMEI_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryIMEI, config =>
            {
                if (!isSerialReady()) return;
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadIMEI, CmdTools.QueryWIFIIMEI());
            });
        }

        private void btnQueryAuto_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryAuto, config =>
            {
                if (!isSerialReady()) return;
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadAutoReport, CmdTools.QueryWIFIIsAutoUp());
            });
        }

        private void btnQueryLock_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnQueryLock, config =>
            {
                if (!isSerialReady()) return;
                mIsAutoQuery = false;
                SendToDevice(locales.TipReadIsLock, CmdTools.QueryWIFIIsLockParam());
            });
        }

        private bool isSSID()
        {
            // Name and password go into mWIFIdata before the check, so the model holds them even
            // when it fails. The name must be non-empty and at most 20 characters; the password
            // may be empty but at most 16.
            mWIFIdata.SSID = txtSSID.Text.Trim();
            mWIFIdata.Password = txtPsw.Text.Trim();
            if (SystemEx.IsNullEx(mWIFIdata.SSID) || mWIFIdata.SSID.Length > 20)
            {
                Message.error(this, locales.MsgErrName);
                txtSSID.Focus();
                return false;

            }
            if (mWIFIdata.Password.Length > 16)
            {
                Message.error(this, locales.MsgErrPsw);
                txtPsw.Focus();
                return false;

            }
            return true;
        }

        private bool isWIFIClient()
        {
            // Stores zero-based list indices, one less than the values the device reports for the
            // same settings.
            mWIFIdata.AccessMode = selectAccessMode.SelectedIndex;
            mWIFIdata.RunMode = selectRunMode.SelectedIndex;
            // Any index other than 1 counts as DHCP, including -1 when nothing is selected.
            mWIFIdata.IsDHCP = selectIsDHCP.SelectedIndex != 1;
            mWIFIdata.ClientIP = txtIP.Text.Trim();
            mWIFIdata.ClientPort = txtPort.Text.Trim().ToInt();
            mWIFIdata.ClientSubnetMask = txtSubnetMask.Text.Trim();
            mWIFIdata.ClientGateway = txtGateway.Text.Trim();
            // Addresses are checked only for manual assignment with a run mode other than the
            // first entry; otherwise the text in the boxes is kept unchecked.
            if (mWIFIdata.RunMode != 0 && !mWIFIdata.IsDHCP)
            {
                if (!ConvertFuns.IsIPAddress(mWIFIdata.ClientIP))
                {
                    Message.error(this, locales.MsgErrIP);
                    txtIP.Focus();
                    return false;
                }
                if (!ConvertFuns.IsIPAddress(mWIFIdata.ClientSubnetMask))
                {
                    Message.error(this, locales.MsgErrMask);
                    txtSubnetMask.Focus();
                    return false;
                }
                if (!ConvertFuns.IsIPAddress(mWIFIdata.ClientGateway))
                {
                    Message.error(this, locales.MsgErrGateway);
                    txtGateway.Focus();
                    return false;
                }
            }
            return true;
        }

        private bool isServer()
        {
            // Maps the address-type list to the model: index 1 gives 0 (IP), index 2 gives 1
            // (domain). The placeholder 0 gives -1, and no selection (-1, which becomes -2) is
            // raised to -1. For -1 no address check is made.
            var ipmodel = selectServerIPMode.SelectedIndex - 1;
            if (ipmodel < 0) ipmodel = -1;
            mWIFIdata.RunMode = selectRunMode.SelectedIndex;
            mWIFIdata.ServerIPMode = ipmodel;
            mWIFIdata.ServerIP = txtServerIP.Text.Trim();
            mWIFIdata.ServerPort = txtServerPort.Text.Trim().ToInt();
            mWIFIdata.IMEI = txtIMEI.Text.Trim();
            mWIFIdata.IsAutoUP = cbIsAutoUP.Checked;
            mWIFIdata.IsLock = cbIsLockParams.Checked;
            if (mWIFIdata.ServerIPMode == 1)
            {
                if (!ConvertFuns.IsDomain(txtServerIP.Text.Trim()))
                {
                    Message.error(this, locales.MsgErrDomain);
                    return false;
                }
            }
            else if (mWIFIdata.ServerIPMode == 0 && !ConvertFuns.IsIPAddress(txtServerIP.Text.Trim()))
            {
                Message.error(this, locales.MsgErrIP);
                return false;

            }
            return true;
        }

        private bool isIMEI()
        {
            mWIFIdata.IMEI = txtIMEI.Text.Trim();
            // The identifier must have at least 6 characters; the box allows up to 8.
            if (SystemEx.IsNullEx(mWIFIdata.IMEI) || mWIFIdata.IMEI.Length < 6)
            {
                Message.error(this, locales.MsgErrIMEI);
                return false;
            }
            return true;
        }

        private void btnSetWIFI_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnSetWIFI, config =>
            {
                if (!isSerialReady() || !isSSID()) return;
                // Cleared so the acknowledgement does not continue the set-all chain.
                mIsAutoSet = false;
                SendToDevice(locales.TipSetSSID, CmdTools.SetWIFISSID(mWIFIdata));
            });
        }

        private void btnSetClient_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnSetClient, config =>
            {
                if (!isSerialReady() || !isWIFIClient()) return;
                mIsAutoSet = false;
                SendToDevice(locales.TipSetLAN, CmdTools.SetWIFIClientMode(mWIFIdata));

            });
        }

        private void btnSetServer_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnSetServer, config =>
            {
                if (!isSerialReady() || !isServer()) return;
                mIsAutoSet = false;
                SendToDevice(locales.TipSetTarget, CmdTools.SetWIFIServer(mWIFIdata));
            });
        }

        private void btnSetIMEI_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnSetIMEI, config =>
            {
                if (!isSerialReady() || !isIMEI()) return;
                mIsAutoSet = false;
                SendToDevice(locales.TipSetIMEI, CmdTools.SetIMEI(mWIFIdata));
            });
        }

        private void btnSetAuto_Click(object sender, EventArgs e)
        {
            Spin.open(this.btnSetAuto, config =>
            {
                if (!isSerialReady()) return;
                // Only the checkbox is copied; no other field is checked for this write.
                mWIFIdata.IsAutoUP = cbIsAutoUP.Checked;
                mIsAutoSet = false;
                SendToDevice(locales.TipSetAutoReport, CmdTools.SetAutoUP(mWIFIdata));
            });
        }

        private void cbIsDebug_CheckedChanged(object sender, BoolEventArgs e)
        {
            // One checkbox drives both debug flags of the shared library.
            ConfigTools.isDebugRx = e.Value;
            ConfigTools.isDebug = e.Value;
        }
    }
}
