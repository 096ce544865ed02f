using System.Collections.Concurrent;
using System.Reflection;
using System.Windows.Forms;
using WifiDevice;
using WIFISetting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the real FrmMain on its own UI thread beside a WIFI module stand-in on a pseudo-terminal,
/// and records the texts of the notifications and messages the window shows.
/// </summary>
public sealed class FormHarness : IDisposable
{
    public const string Link = "/dev/ttyUSB7";
    public Device Device { get; } = new Device();
    public FrmMain Form { get; private set; }
    public ConcurrentQueue<string> Messages { get; } = new ConcurrentQueue<string>();
    private readonly Thread ui;
    private volatile bool recording = true;

    public FormHarness(byte deviceAddress = 1)
    {
        Device.DeviceAddress = deviceAddress;
        Device.Start(Link);
        ConfigHelper.SerialPortName = Link;
        ConfigHelper.SerialBaudRate = 115200;
        ConfigHelper.SerialIsBigCrc = false;
        // The window starts with address box 1 and does not load the stored address.
        ConfigHelper.DeviceAddress = 1;
        var shown = new ManualResetEventSlim();
        ui = new Thread(() =>
        {
            Form = new FrmMain();
            Form.Shown += (s, e) => shown.Set();
            Application.Run(Form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(shown.Wait(30000), "window not shown");
        // Notifications left open by an earlier window are not this window's.
        var seen = Ui(() => new HashSet<Form>(Application.OpenForms.OfType<Form>()));
        new Thread(() => Record(seen)) { IsBackground = true }.Start();
    }

    private void Record(HashSet<Form> seen)
    {
        while (recording)
        {
            try
            {
                Ui(() =>
                {
                    foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Name == "Notification" || f.Name == "Message"))
                    {
                        if (seen.Add(f)) Messages.Enqueue(f.Text);
                    }
                });
            }
            catch (Exception)
            {
                // The window is closing.
            }
            Thread.Sleep(20);
        }
    }

    public T Field<T>(string name) => (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    public void Ui(Action action) => Form.Invoke(action);

    public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

    public void Click(string button) => Ui(() => Field<System.Windows.Forms.Button>(button).PerformClick());

    public bool Enabled(string control) => Ui(() => Field<Control>(control).Enabled);

    public string Text(string control) => Ui(() => Field<Control>(control).Text);

    private string Shown => string.Join(" | ", Messages);

    public static bool WaitFor(Func<bool> condition, int millis = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(millis);
        while (DateTime.Now < end)
        {
            if (condition()) return true;
            Thread.Sleep(20);
        }
        return condition();
    }

    /// <summary>Waits for a shown text that contains every part given.</summary>
    public void ExpectMessage(params string[] parts)
    {
        Assert.True(WaitFor(() => Messages.Any(m => parts.All(m.Contains))),
            $"no message with '{string.Join("', '", parts)}'; shown: {Shown}");
    }

    public void Open()
    {
        Click("btnOpen");
        Assert.True(WaitFor(() => Enabled("btnQueryWIFI")), "port not opened; shown: " + Shown);
    }

    public void QueryAll()
    {
        Click("btnQuery");
        // The spinner's wait cursor stays until the chain ends.
        Assert.True(WaitFor(() => Ui(() => Field<Control>("btnQuery").Cursor != Cursors.WaitCursor), 20000));
        Assert.True(Enabled("btnSet") && !Field<bool>("mIsAutoQuery"), "query all did not finish; shown: " + Shown);
    }

    public void Dispose()
    {
        recording = false;
        Ui(() => Form.Close());
        ui.Join(10000);
        Device.Stop();
    }
}
