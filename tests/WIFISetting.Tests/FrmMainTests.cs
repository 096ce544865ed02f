using AntdUI;
using WIFISetting;
using Xunit;
using ZensaTec;

/// <summary>The window's jobs, run as a user runs them, against the WIFI module stand-in.</summary>
public class FrmMainTests
{
    [Fact]
    public void PortListShowsAndRefreshesAndBaudRateIsSaved()
    {
        using (var h = new FormHarness())
        {
            var port = h.Field<Select>("selectPort");
            // The harness sets ConfigHelper.SerialPortName to its link. The window is expected to
            // preselect that port, whose item Tag is a SerialPortBind.
            Assert.Equal(FormHarness.Link, h.Ui(() => (port.SelectedValue as SerialPortBind)?.ComName));

            // This port only appears after the window has loaded its list, so it can only show up
            // after a refresh.
            var second = new WifiDevice.Device();
            second.Start("/dev/ttyUSB8");
            try
            {
                // The suffix button is the only Button the Select holds. Clicking it raises
                // SuffixClick, and the test expects the list to be read again.
                h.Ui(() => port.Controls.OfType<System.Windows.Forms.Button>().Single().PerformClick());
                Assert.Contains(h.Ui(() => port.Items.ToList<SelectItem>()), i => (i.Tag as SerialPortBind).ComName == "/dev/ttyUSB8");
            }
            finally
            {
                // Stop removes the link, so later windows do not list this port.
                second.Stop();
            }

            var baud = h.Field<Select>("selectBaudRate");
            // Setting the index raises SelectedIndexChanged, and the rate must be saved at once,
            // with no wait.
            h.Ui(() => baud.SelectedIndex = baud.Items.ToList<string>().IndexOf("9600"));
            Assert.Equal(9600, ConfigHelper.SerialBaudRate);
        }
    }

    [Fact]
    public void OpenReadsTheAddressAndUnlocksQueriesThenCloseLocksThem()
    {
        using (var h = new FormHarness(deviceAddress: 3))
        {
            h.Open();
            Assert.True(FormHarness.WaitFor(() => h.Ui(() => h.Field<InputNumber>("txtAddress").Value) == 3));
            Assert.Equal(3, ConfigHelper.DeviceAddress);
            Assert.False(h.Enabled("btnOpen"));
            Assert.True(h.Enabled("btnQuery"));

            // The spinner's worker must hand the button changes to the window's thread.
            var checkedBefore = System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls;
            // The flag is static, so it is turned on only around the close and put back in
            // finally, to leave later tests unaffected.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                h.Click("btnClose");
                Assert.True(FormHarness.WaitFor(() => h.Enabled("btnOpen")));
                Assert.False(h.Enabled("btnQueryWIFI"));
                Assert.False(h.Enabled("btnQuery"));
            }
            finally
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = checkedBefore;
            }
        }
    }

    [Fact]
    public void OpenWithNoPortChosenShowsItsError()
    {
        using (var h = new FormHarness())
        {
            // The test expects the first entry to count as no port chosen. The window must show
            // its error and leave Open enabled.
            h.Ui(() => h.Field<Select>("selectPort").SelectedIndex = 0);
            h.Click("btnOpen");
            h.ExpectMessage(locales.MsgNoSelectSP);
            Assert.True(h.Enabled("btnOpen"));
        }
    }

    [Fact]
    public void EachQueryFillsItsGroupAndUnlocksItsSetButton()
    {
        using (var h = new FormHarness())
        {
            // Set before opening so the lock query reads 1. The default 0 would leave the box
            // unchecked, and the wait below would time out.
            h.Device.Blocks[0x65] = new byte[] { 1 };
            h.Open();

            h.Click("btnQueryClient");
            Assert.True(FormHarness.WaitFor(() => h.Enabled("btnSetClient")));
            Assert.Equal(0, h.Ui(() => h.Field<Select>("selectAccessMode").SelectedIndex));
            Assert.Equal(1, h.Ui(() => h.Field<Select>("selectIsDHCP").SelectedIndex));
            Assert.Equal(1, h.Ui(() => h.Field<Select>("selectRunMode").SelectedIndex));
            Assert.Equal("127.0.0.20", h.Text("txtIP"));
            Assert.Equal("8080", h.Text("txtPort"));
            Assert.Equal("255.255.255.0", h.Text("txtSubnetMask"));
            Assert.Equal("127.0.0.1", h.Text("txtGateway"));

            h.Click("btnQueryWIFI");
            Assert.True(FormHarness.WaitFor(() => h.Enabled("btnSetWIFI")));
            // Both texts are read from the zero-padded 20-byte and 16-byte fields of block 0x61.
            Assert.Equal("office-wifi", h.Text("txtSSID"));
            Assert.Equal("secret12", h.Text("txtPsw"));

            h.Click("btnQueryServer");
            Assert.True(FormHarness.WaitFor(() => h.Enabled("btnSetServer")));
            // Block 0x62 starts with 0, which must show as index 1. Bytes 1 to 4 give the IP, and
            // 0x2328 gives 9000.
            Assert.Equal(1, h.Ui(() => h.Field<Select>("selectServerIPMode").SelectedIndex));
            Assert.Equal("127.0.0.1", h.Text("txtServerIP"));
            Assert.Equal("9000", h.Text("txtServerPort"));

            h.Click("btnQueryIMEI");
            Assert.True(FormHarness.WaitFor(() => h.Enabled("btnSetIMEI")));
            Assert.Equal("860001", h.Text("txtIMEI"));

            h.Click("btnQueryAuto");
            Assert.True(FormHarness.WaitFor(() => h.Enabled("btnSetAuto")));
            // Block 0x64 holds 0, expected as checked; the set tests write 1 for unchecked.
            Assert.True(h.Ui(() => h.Field<Checkbox>("cbIsAutoUP").Checked));

            h.Click("btnQueryLock");
            Assert.True(FormHarness.WaitFor(() => h.Ui(() => h.Field<Checkbox>("cbIsLockParams").Checked)));
            // The lock state is also kept in the static ConfigHelper.WIFIIsLock.
            Assert.True(ConfigHelper.WIFIIsLock);
        }
    }

    [Fact]
    public void QueryAllRunsTheSixQueriesAndUnlocksSetAll()
    {
        using (var h = new FormHarness())
        {
            // Changed before opening, so the IMEI check shows that the chain reads the device and
            // does not keep the default.
            h.Device.Blocks[0x63] = WifiDevice.Device.Text(6, "ABC123");
            h.Open();
            h.QueryAll();
            Assert.Equal("127.0.0.20", h.Text("txtIP"));
            Assert.Equal("office-wifi", h.Text("txtSSID"));
            Assert.Equal("127.0.0.1", h.Text("txtServerIP"));
            Assert.Equal("ABC123", h.Text("txtIMEI"));
            Assert.True(h.Enabled("btnSetAuto"));
            Assert.False(h.Field<bool>("mIsAutoQuery"));
        }
    }

    [Fact]
    public void EachSetWritesItsGroupAndTheNextQueryReturnsIt()
    {
        using (var h = new FormHarness())
        {
            h.Open();
            h.QueryAll();

            h.Ui(() => { h.Field<Input>("txtSSID").Text = "lab"; h.Field<Input>("txtPsw").Text = "pw"; });
            h.Click("btnSetWIFI");
            h.ExpectMessage(locales.TipSetSSID, locales.MsgSetSuccess);
            Assert.Equal(WifiDevice.Device.Text(20, "lab").Concat(WifiDevice.Device.Text(16, "pw")), h.Device.Blocks[0x61]);

            // Index 1 must be written as access mode byte 2, and the IP goes to bytes 3 to 6 of
            // block 0x60.
            h.Ui(() => { h.Field<Select>("selectAccessMode").SelectedIndex = 1; h.Field<Input>("txtIP").Text = "127.0.0.30"; });
            h.Click("btnSetClient");
            h.ExpectMessage(locales.TipSetLAN, locales.MsgSetSuccess);
            Assert.Equal(2, h.Device.Blocks[0x60][0]);
            Assert.Equal(new byte[] { 127, 0, 0, 30 }, h.Device.Blocks[0x60].Skip(3).Take(4));

            // Index 2 is domain form, and the test expects mode byte 1 in the block.
            h.Ui(() => { h.Field<Select>("selectServerIPMode").SelectedIndex = 2; h.Field<Input>("txtServerIP").Text = "host.example.com"; });
            h.Click("btnSetServer");
            h.ExpectMessage(locales.TipSetTarget, locales.MsgSetSuccess);
            Assert.Equal(1, h.Device.Blocks[0x62][0]);

            h.Ui(() => h.Field<Input>("txtIMEI").Text = "654321");
            h.Click("btnSetIMEI");
            h.ExpectMessage(locales.TipSetIMEI, locales.MsgSetSuccess);
            Assert.Equal(WifiDevice.Device.Text(6, "654321"), h.Device.Blocks[0x63]);

            h.Ui(() => h.Field<Checkbox>("cbIsAutoUP").Checked = false);
            h.Click("btnSetAuto");
            h.ExpectMessage(locales.TipSetAutoReport, locales.MsgSetSuccess);
            // Unchecked is written as 1.
            Assert.Equal(new byte[] { 1 }, h.Device.Blocks[0x64]);

            // The fields are emptied before querying again, so the texts checked below can only
            // come from the device.
            h.Ui(() => { h.Field<Input>("txtSSID").Text = ""; h.Field<Input>("txtServerIP").Text = ""; });
            h.QueryAll();
            Assert.Equal("lab", h.Text("txtSSID"));
            Assert.Equal("host.example.com", h.Text("txtServerIP"));
            Assert.Equal(1, h.Ui(() => h.Field<Select>("selectAccessMode").SelectedIndex));
        }
    }

    [Fact]
    public void SetChecksRefuseBadInputWithTheirMessages()
    {
        using (var h = new FormHarness())
        {
            h.Open();
            h.QueryAll();
            // Writes replace whole arrays in Blocks, so these copied references keep the old
            // contents for the check at the end.
            var before = h.Device.Blocks.ToDictionary(b => b.Key, b => b.Value);
            var cases = new (Action edit, string button, string message)[]
            {
                (() => h.Field<Input>("txtSSID").Text = "", "btnSetWIFI", locales.MsgErrName),
                (() => h.Field<Input>("txtSSID").Text = new string('s', 21), "btnSetWIFI", locales.MsgErrName),
                (() => { h.Field<Input>("txtSSID").Text = "ok"; h.Field<Input>("txtPsw").Text = new string('p', 17); }, "btnSetWIFI", locales.MsgErrPsw),
                (() => h.Field<Input>("txtIP").Text = "127.0.0", "btnSetClient", locales.MsgErrIP),
                (() => { h.Field<Input>("txtIP").Text = "127.0.0.5"; h.Field<Input>("txtSubnetMask").Text = "x"; }, "btnSetClient", locales.MsgErrMask),
                (() => { h.Field<Input>("txtSubnetMask").Text = "255.0.0.0"; h.Field<Input>("txtGateway").Text = "1.2.3.256"; }, "btnSetClient", locales.MsgErrGateway),
                (() => { h.Field<Select>("selectServerIPMode").SelectedIndex = 2; h.Field<Input>("txtServerIP").Text = "bad_host"; }, "btnSetServer", locales.MsgErrDomain),
                (() => { h.Field<Select>("selectServerIPMode").SelectedIndex = 1; h.Field<Input>("txtServerIP").Text = "host.example.com"; }, "btnSetServer", locales.MsgErrIP),
                (() => h.Field<Input>("txtIMEI").Text = "12345", "btnSetIMEI", locales.MsgErrIMEI),
            };
            // Cases run in order on the same window, and each edit also repairs the field that the
            // case before it broke.
            foreach (var c in cases)
            {
                // Earlier texts are drained so that each case needs its own message; MsgErrIP is
                // expected twice.
                while (h.Messages.TryDequeue(out _)) { }
                h.Ui(c.edit);
                h.Click(c.button);
                h.ExpectMessage(c.message);
            }
            // The short IMEI from the last case is still in place, and Set all must stop with that
            // error.
            h.Click("btnSet");
            h.ExpectMessage(locales.MsgErrIMEI);
            Thread.Sleep(300);
            Assert.All(before, b => Assert.Equal(b.Value, h.Device.Blocks[b.Key]));
        }
    }

    [Fact]
    public void SetAllRunsTheFiveWritesEachAcknowledged()
    {
        using (var h = new FormHarness())
        {
            h.Open();
            h.QueryAll();
            h.Ui(() =>
            {
                h.Field<Input>("txtSSID").Text = "all-net";
                h.Field<Input>("txtIMEI").Text = "777777";
                // 7000 is 0x1B 0x58, which must land in the last two bytes of block 0x62.
                h.Field<InputNumber>("txtServerPort").Text = "7000";
                h.Field<Checkbox>("cbIsAutoUP").Checked = false;
            });
            h.Click("btnSet");
            // The auto-report step is the last one, so its success means the chain has ended.
            h.ExpectMessage(locales.TipSetAutoReport, locales.MsgSetSuccess);
            // Messages keeps the order in which texts appeared. The success texts must be exactly
            // these, in this order, each as "title: step success".
            Assert.Equal(new[] { locales.TipSetAll, locales.TipSetSSID, locales.TipSetTarget, locales.TipSetIMEI, locales.TipSetAutoReport }.Select(step => $"{locales.MsgTitleInfo}: {step} {locales.MsgSetSuccess}"),
                h.Messages.Where(m => m.Contains(locales.MsgSetSuccess)));
            Assert.False(h.Field<bool>("mIsAutoSet"));
            Assert.Equal(WifiDevice.Device.Text(20, "all-net"), h.Device.Blocks[0x61].Take(20));
            Assert.Equal(new byte[] { 0x1B, 0x58 }, h.Device.Blocks[0x62].Skip(25));
            Assert.Equal(WifiDevice.Device.Text(6, "777777"), h.Device.Blocks[0x63]);
            Assert.Equal(new byte[] { 1 }, h.Device.Blocks[0x64]);
        }
    }

    [Fact]
    public void AMissingReplyTimesOutAndAnErrorAnswerStopsBothChains()
    {
        using (var h = new FormHarness())
        {
            h.Open();
            h.QueryAll();

            h.Ui(() => h.Field<InputNumber>("txtAddress").Value = 9);
            h.Click("btnQueryIMEI");
            h.ExpectMessage(locales.TipReadIMEI, locales.MsgTimeOut);
            // The address is put back so that the chains below are answered.
            h.Ui(() => h.Field<InputNumber>("txtAddress").Value = 1);

            // Sub-code 0x62 now gets an error answer, with bit 7 set in the function code. The new
            // IMEI is there to show whether the chain went on past the server query.
            h.Device.Refused.Add(0x62);
            h.Device.Blocks[0x63] = WifiDevice.Device.Text(6, "999999");
            h.Click("btnQuery");
            h.ExpectMessage(locales.MsgErrAnswer);
            Assert.True(FormHarness.WaitFor(() => !h.Field<bool>("mIsAutoQuery"), 3000));
            Thread.Sleep(500);
            // The IMEI still shows the old value, so the query chain stopped at the server group.
            Assert.Equal("860001", h.Text("txtIMEI"));

            h.Ui(() => h.Field<Input>("txtSSID").Text = "never");
            h.Click("btnSet");
            // The SSID write before the server write succeeds, and the refused server write must
            // end the chain.
            h.ExpectMessage(locales.TipSetTarget, locales.MsgErrAnswer);
            Assert.True(FormHarness.WaitFor(() => !h.Field<bool>("mIsAutoSet"), 3000));
            Thread.Sleep(500);
            Assert.Equal(WifiDevice.Device.Text(20, "never"), h.Device.Blocks[0x61].Take(20));
            // The block still holds "999999" rather than the window's "860001", so the IMEI write
            // was never sent.
            Assert.Equal(WifiDevice.Device.Text(6, "999999"), h.Device.Blocks[0x63]);
        }
    }

    [Fact]
    public void IsDebugBoxSetsBothDebugFlags()
    {
        using (var h = new FormHarness())
        {
            // The checkbox must set both static flags at once, inside the same UI call.
            h.Ui(() => h.Field<Checkbox>("cbIsDebug").Checked = true);
            Assert.True(ConfigTools.isDebug);
            Assert.True(ConfigTools.isDebugRx);
            h.Ui(() => h.Field<Checkbox>("cbIsDebug").Checked = false);
            Assert.False(ConfigTools.isDebug);
            Assert.False(ConfigTools.isDebugRx);
        }
    }
}
