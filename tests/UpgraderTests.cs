/*
 * Drives the JT_STM_IAP upgrade window through its private handlers and fields, found by
 * reflection, while a BootLoader thread answers on a loopback TCP port that SERIAL_STANDIN maps to
 * COM3. Each test starts the device and opens the port. It then chooses an image file written to a
 * per-test temporary folder, clicks upgrade and pumps the message loop until the status text shows
 * the expected end. The received image is then compared byte for byte with the sent one. A last
 * test reads MyYmodem's frames straight off a socket.
 */
extern alias upgrader;
extern alias device;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using device::DspDevice;
using upgrader::JT_DSP_UPGRADER;
using Xunit;
using SerialPort = upgrader::System.IO.Ports.SerialPort;

// The firmware upgrader's jobs, run through its window against the boot loader stand-in
// (stubs/DspDevice) on a free loopback port, reached through the serial port stand-in.
public class UpgraderTests : IDisposable
{
    /// <summary>
    /// Non-public members are included so that private handlers such as buttonUpdat_Click and
    /// fields such as comm are reachable; Get and Call throw if the name is absent, because the
    /// lookup then returns null.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    readonly string dir = Path.Combine(Path.GetTempPath(), "upgrader-" + Guid.NewGuid().ToString("N"));
    TcpListener device;
    JT_STM_IAP form;

    public UpgraderTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        // The port the form holds at this point is closed before the form is disposed, even when a
        // test ends with it open.
        if (form != null) { Get<SerialPort>(form, "comm").Close(); form.Dispose(); }
        device?.Stop();
        Directory.Delete(dir, true);
    }

    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
    static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
    static void Click(Form f, string handler) => Call(f, handler, f, EventArgs.Empty);
    string Status => Get<TextBox>(form, "txGet").Text;
    string In(string name) => Path.Combine(dir, name);

    // A boot loader on a free loopback port named COM3; COM4 leads nowhere.
    void StartDevice(bool writeProtected = false, int abortBlock = -1, int noiseBlock = -1)
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
        device = new TcpListener(IPAddress.Loopback, 0);
        device.Start();
        var loader = new BootLoader(In("received.bin"), writeProtected, abortBlock, noiseBlock);
        // Serve runs on a background thread, so a device that is still waiting cannot keep the
        // test process alive.
        new Thread(() => loader.Serve(device)) { IsBackground = true }.Start();
        // The variable is set after the listener starts, so the form finds the device's real port
        // when it lists or opens COM3.
        Environment.SetEnvironmentVariable("SERIAL_STANDIN",
            "COM3=127.0.0.1:" + ((IPEndPoint)device.LocalEndpoint).Port + ",COM4=127.0.0.1:" + FreePort());
    }

    static int FreePort()
    {
        // The port is released by Stop before it is returned, so connecting to it is refused
        // unless something else has taken it in the meantime.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    void Open()
    {
        form = new JT_STM_IAP();
        form.Show();
        Click(form, "buttonOpenClose_Click");
    }

    static bool Pump(Func<bool> done, int ms = 30000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        // Application.DoEvents lets the form handle its queued events and timers while the test
        // thread waits, polling every 5 ms until done or about 30 s.
        while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        return done();
    }

    // Runs act while a timer answers the first other window it opens (a message box, the file
    // dialog); returns that window's caption.
    static string Modal(Form owner, Action act, Action<Form> answer)
    {
        string caption = null;
        // A Forms timer ticks on the UI thread, so it still fires while act sits inside a modal
        // window's own message loop.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // The last visible form other than owner is taken, and the timer keeps ticking while
            // none is open; if no window ever appears, caption stays null.
            var f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o != owner && o.Visible);
            if (f == null) return;
            timer.Stop();
            caption = f.Text;
            answer(f);
        };
        timer.Start();
        act();
        // The timer is stopped again in case no window appeared, so a later tick cannot answer a
        // window opened by the next step.
        timer.Stop();
        return caption;
    }

    /// <summary>
    /// Searches depth-first: c itself first, then each child in order, giving the first match or
    /// null.
    /// </summary>
    static Control Find(Control c, Func<Control, bool> match) =>
        match(c) ? c : c.Controls.Cast<Control>().Select(k => Find(k, match)).FirstOrDefault(k => k != null);

    // Chooses the file as a user does: its name typed in the dialog, then "Open".
    void ChooseFile(string file)
    {
        Modal(form, () => Click(form, "buttonOpenFile_Click"), dlg =>
        {
            Find(dlg, c => c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)Find(dlg, c => c is Button && c.Text.Contains("Open"))).PerformClick();
        });
    }

    string Firmware(int size)
    {
        var bytes = new byte[size];
        // Seeding with the size makes the image bytes the same on every run for a given size.
        new Random(size).NextBytes(bytes);
        File.WriteAllBytes(In("fw.iap"), bytes);
        return In("fw.iap");
    }

    void Upgrade(string end)
    {
        Click(form, "buttonUpdat_Click");
        // Status is passed as the failure message, so a timeout shows how far the log got.
        Assert.True(Pump(() => Status.Contains(end)), Status);
    }

    [Fact]
    public void StartListsTheStandInPortsAndRefreshesThemWhenOpened()
    {
        StartDevice();
        form = new JT_STM_IAP();
        form.Show();
        var ports = Get<ComboBox>(form, "comboPortName");
        Assert.Equal(new[] { "COM3", "COM4" }, ports.Items.Cast<string>());
        Assert.Equal("115200", Get<ComboBox>(form, "comboBaudrate").Text);

        Get<ComboBox>(form, "comboBaudrate").SelectedItem = "9600";
        // COM9 is put first in the variable yet is expected last, so the refreshed list does not
        // follow the variable's order; the chosen 9600 baud must survive the refresh.
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", "COM9=127.0.0.1:1," + Environment.GetEnvironmentVariable("SERIAL_STANDIN"));
        Click(form, "comboPortName_DropDown");
        Assert.Equal(new[] { "COM3", "COM4", "COM9" }, ports.Items.Cast<string>());
        Assert.Equal("9600", Get<ComboBox>(form, "comboBaudrate").Text);
    }

    [Fact]
    public void OpenCloseTogglesThePortAndTheButtons()
    {
        StartDevice();
        Open();
        Button openClose = Get<Button>(form, "buttonOpenClose"), openFile = Get<Button>(form, "buttonOpenFile");
        Assert.True(Get<SerialPort>(form, "comm").IsOpen);
        Assert.Equal("Close", openClose.Text);
        Assert.True(openFile.Enabled);
        Assert.False(Get<Button>(form, "buttonUpdat").Enabled);

        Click(form, "buttonOpenClose_Click");
        Assert.False(Get<SerialPort>(form, "comm").IsOpen);
        Assert.Equal("Open", openClose.Text);
        Assert.False(openFile.Enabled);

        // Nobody listens on COM4: the error shows and a fresh, closed port is left.
        var before = Get<SerialPort>(form, "comm");
        Get<ComboBox>(form, "comboPortName").SelectedItem = "COM4";
        // Modal closes the error box; a non-null caption proves one was shown.
        Assert.NotNull(Modal(form, () => Click(form, "buttonOpenClose_Click"), f => f.Close()));
        Assert.NotSame(before, Get<SerialPort>(form, "comm"));
        Assert.False(Get<SerialPort>(form, "comm").IsOpen);
        Assert.Equal("Open", openClose.Text);
    }

    [Fact]
    public void ChosenFileShowsItsPathAndEnablesUpgrade()
    {
        StartDevice();
        Open();
        ChooseFile(Firmware(64));
        Assert.Equal(In("fw.iap"), Get<TextBox>(form, "tbxFilePath").Text);
        Assert.True(Get<Button>(form, "buttonUpdat").Enabled);
    }

    [Fact]
    public void UpgradeSendsTheWholeImage()
    {
        StartDevice();
        Open();
        // 5136 = 5 × 1024 + 16 bytes, so the image does not end on a 1024-byte boundary.
        ChooseFile(Firmware(5 * 1024 + 16));
        Upgrade("Run user's app......");
        var bar = Get<ProgressBar>(form, "progressBar");
        Assert.Equal(bar.Maximum, bar.Value);
        Assert.Equal(File.ReadAllBytes(In("fw.iap")), File.ReadAllBytes(In("received.bin")));
    }

    [Fact]
    public void WriteProtectedDeviceIsUnlockedThenUpgraded()
    {
        StartDevice(writeProtected: true);
        Open();
        ChooseFile(Firmware(2048));
        Upgrade("Run user's app......");
        Assert.Contains("Device is locked, is unlocked...", Status);
        Assert.Contains("Unlock success", Status);
        Assert.Equal(File.ReadAllBytes(In("fw.iap")), File.ReadAllBytes(In("received.bin")));
    }

    // After the abort, the next upgrade still starts at the image's first byte.
    [Fact]
    public void AbortEndsTheTransferAndTheNextUpgradeIsWhole()
    {
        StartDevice(abortBlock: 2);
        Open();
        ChooseFile(Firmware(3 * 1024));
        Upgrade("Error, end file transfer!");
        // No received.bin after the abort shows that the device kept nothing from the broken
        // transfer.
        Assert.False(File.Exists(In("received.bin")));
        Upgrade("Run user's app......");
        Assert.Equal(File.ReadAllBytes(In("fw.iap")), File.ReadAllBytes(In("received.bin")));
    }

    // A noise byte before the device's reply to a data block is dropped and the reply still counts.
    [Fact]
    public void NoiseBeforeAReplyIsSkipped()
    {
        StartDevice(noiseBlock: 1);
        Open();
        ChooseFile(Firmware(2048));
        Upgrade("Run user's app......");
        Assert.Equal(File.ReadAllBytes(In("fw.iap")), File.ReadAllBytes(In("received.bin")));
    }

    [Fact]
    public void ImagesUnder48BytesOrNotAMultipleOf16AreRefused()
    {
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", "");
        form = new JT_STM_IAP();
        form.Show();
        // 32 is under 48, while 56 and 1000 each leave 8 over a multiple of 16. 48 passes both
        // rules and comes last, so no refused size follows an accepted one. The refused sizes must
        // show an "Error" box and leave myStatus at StatIdle.
        foreach (int size in new[] { 32, 56, 1000, 48 })
        {
            typeof(JT_STM_IAP).GetField("strFileFullPath", Any).SetValue(form, Firmware(size));
            string caption = Modal(form, () => Click(form, "buttonUpdat_Click"), f => f.Close());
            Assert.Equal(size == 48 ? null : "Error", caption);
            Assert.Equal(size == 48 ? "StatWaitBaudOK" : "StatIdle", Get<object>(form, "myStatus").ToString());
        }
    }

    [Fact]
    public void Calcrc16IsCrc16Xmodem()
    {
        var crc = typeof(JT_STM_IAP).GetMethod("Calcrc16", Any);
        // 0x31C3 is the CRC-16/XMODEM check value for the ASCII digits 123456789.
        Assert.Equal((ushort)0x31C3, (ushort)crc.Invoke(null, new object[] { Encoding.ASCII.GetBytes("123456789"), 9 }));
    }

    // The frames MyYmodem sends for a 1040-byte "fw.iap": block 0, two data blocks, the closing block.
    [Fact]
    public void FramesAreBlock0ThenPaddedDataThenAClosingBlock()
    {
        var y = new JT_STM_IAP.MyYmodem();
        var image = new byte[1040];
        new Random(1).NextBytes(image);
        // MyYmodem's image, size and name are static fields, so they are set on the type, and Init
        // is called only after them.
        JT_STM_IAP.MyYmodem.sendFileBuff = image;
        JT_STM_IAP.MyYmodem.fileSize = image.Length;
        JT_STM_IAP.MyYmodem.fileName = "fw.iap";
        y.Init();

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", "COM3=" + listener.LocalEndpoint);
        var port = new SerialPort { PortName = "COM3" };
        port.Open();
        using (var peer = listener.AcceptTcpClient())
        {
            var from = peer.GetStream();
            Func<int, byte[]> frame = n =>
            {
                var b = new byte[n];
                // Read may return fewer bytes than asked for, so it loops until exactly n bytes of
                // one frame are in.
                for (int got = 0; got < n; ) got += from.Read(b, got, n - got);
                return b;
            };
            var crc = typeof(JT_STM_IAP).GetMethod("Calcrc16", Any);
            // A frame is a header byte, the block number and its complement, the data, then the
            // CRC-16 of the data, high byte first.
            Action<byte[], byte, byte, byte[]> check = (f, head, seq, data) =>
            {
                Assert.Equal(new byte[] { head, seq, (byte)~seq }, f.Take(3));
                Assert.Equal(data, f.Skip(3).Take(data.Length));
                var c = (ushort)crc.Invoke(null, new object[] { data, data.Length });
                Assert.Equal(new[] { (byte)(c >> 8), (byte)c }, f.Skip(3 + data.Length));
            };

            y.Send(port);
            var block0 = new byte[128];
            // Block 0 carries the file name and the decimal size, each ended by a zero byte, in a
            // 128-byte block padded with zeros.
            Encoding.ASCII.GetBytes("fw.iap\01040\0").CopyTo(block0, 0);
            // 133 = 3 header bytes + 128 data bytes + 2 CRC bytes; the 1024-byte blocks below make
            // 1029.
            check(frame(133), 0x01, 0, block0);

            // Each Send after onePacketSuccess is expected to carry the next block.
            y.onePacketSuccess();
            y.Send(port);
            check(frame(1029), 0x02, 1, image.Take(1024).ToArray());

            y.onePacketSuccess();
            y.Send(port);
            // 1040 − 1024 leaves 16 bytes for block 2, which are padded with 1008 zero bytes to
            // fill 1024.
            check(frame(1029), 0x02, 2, image.Skip(1024).Concat(new byte[1008]).ToArray());

            y.onePacketSuccess();
            // sendedBytes counts image bytes only: 1040, without padding or block 0.
            Assert.Equal(1040, JT_STM_IAP.MyYmodem.sendedBytes);
            y.Send(port);
            check(frame(133), 0x01, 3, new byte[128]);
        }
        port.Close();
        listener.Stop();
    }
}
