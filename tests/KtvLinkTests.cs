/*
 * Drives Form1's USB and serial links end to end against a KtvDevice that is loaded with a
 * generated .mod file and listens on loopback ports, then checks the framing directly: CRC-16,
 * 62-byte USB reports, CRC rejection and ack matching. Each test gets a fresh device from the
 * constructor, which points the KTV_USB_STANDIN and SERIAL_STANDIN environment variables at the
 * device's ports. Dispose closes the form's links and windows before it stops the device and
 * clears both variables. The reflection helpers Get and Call reach Form1's private members.
 * PumpUntil waits with the message loop running, and Ticks advances a state machine without real
 * time passing.
 */
extern alias device;

using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EqualizerCurve;
using KtvContrlV3;
using StructUserData;
using UsbHid;
using Xunit;
using KtvDevice = device::DspDevice.KtvDevice;

// The KTV window's links to the DSP device, USB and serial, through Form1 as Program builds it,
// against the device's stand-in (stubs/DspDevice) started on free loopback ports; then the
// framing rules the links rest on.
public class KtvLinkTests : IDisposable
{
    /// <summary>
    /// Matches any member, public or not, instance or static, so Get and Call can reach Form1's
    /// private fields and methods.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// Collects what the device writes; tests search it with Has, and PumpUntil prints all of it
    /// when a wait fails.
    /// </summary>
    internal readonly Log log = new Log();
    internal readonly KtvDevice dsp;
    /// <summary>
    /// The form under test is kept here so Dispose can close its links; Start and the two framing
    /// tests set it.
    /// </summary>
    Form1 f;

    // What the device prints, one line a command.
    internal class Log : TextWriter
    {
        /// <summary>
        /// A ConcurrentQueue lets lines be added while Has enumerates a snapshot of them.
        /// </summary>
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
        public override Encoding Encoding => Encoding.UTF8;
        /// <summary>
        /// Each WriteLine(string) call becomes one entry.
        /// </summary>
        public override void WriteLine(string line) => Lines.Enqueue(line);
        /// <summary>
        /// Matches a substring of any line, so a test can look for a command without the text
        /// around it.
        /// </summary>
        public bool Has(string part) => Lines.Any(l => l.Contains(part));
    }

    public KtvLinkTests()
    {
        // Loads the records the device will answer reads with, then binds port 0 for USB and both
        // serial endpoints so the system picks free ports, which are read back below.
        dsp = new KtvDevice(log);
        dsp.LoadMod(Mod());
        var any = new IPEndPoint(IPAddress.Loopback, 0);
        dsp.Listen(any, new[] { any, any });
        // The form finds the device through these variables: USB at one address, and COM3 and COM4
        // at the device's two serial ports.
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", "127.0.0.1:" + dsp.UsbEndPoint.Port);
        // COM9 points at a port FreePort found free, with nothing listening behind it.
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", string.Format("COM3=127.0.0.1:{0},COM4=127.0.0.1:{1},COM9=127.0.0.1:{2}",
            dsp.SerialEndPoints[0].Port, dsp.SerialEndPoints[1].Port, FreePort()));
    }

    public void Dispose()
    {
        // Only a test that built a form has links and windows to close; the device is stopped and
        // the variables removed in every case, so the next constructor sets them afresh.
        if (f != null)
        {
            Call(f, "CloseHid");
            Call(f, "CloseSerialPort");
            // The null-conditional covers a connection window that was never created.
            Get<Form>(f, "frmConnect")?.Close();
            // ToList copies the set first, because closing a form changes Application.OpenForms
            // while it is being enumerated.
            foreach (var shown in Application.OpenForms.OfType<Form1.myMsgShow>().ToList()) shown.Close();   // the messages that close themselves later
            f.Dispose();
        }
        dsp.Stop();
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", null);
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", null);
    }

    static int FreePort()
    {
        // Binds port 0, reads back the port the system chose and releases it, so the port is free
        // but nothing listens there and a connect to it is refused.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // A .mod file (11 modes, then the system data) whose values differ from the defaults.
    internal static string Mod()
    {
        // Each mode i starts from the StructUserDatas(0) defaults, then gets music band 2 gain
        // 10*i, mic high cut 12000 and echo volume 40+i. Mode 3 therefore has gain 30 (shown as
        // 3.0) and echo 43, the values ShowsTheDevicesRecords expects.
        var modes = new StructUserDatas[11];
        for (int i = 0; i < 11; i++)
        {
            var c = new ClassUserData(new StructUserDatas(0));
            c.MusicEQ[2].G = (short)(10 * i);
            modes[i] = c.ConvertToStruct();
            modes[i].MicHiCutFreq = 12000;
            modes[i].Echovol = (byte)(40 + i);
        }
        // The system record selects mode 3 and sets the volumes and the lock that the window must
        // show after a read.
        var sys = new SystemDatas { Mode = 3, musicMax = 70, micMax = 75, effMax = 65, musicVol = 42, micVol = 37, effVol = 28, kbLock = 1 };
        // The file holds the 11 mode records back to back, then the system record: with record
        // size r and system size s it is 11*r+s bytes long, and the system record starts at 11*r.
        int r = myConvert.getStructSize(modes[0]), s = myConvert.getStructSize(sys);
        var file = new byte[11 * r + s];
        myConvert.copyStructsToBytes(ref file, modes, 11);
        var sb = new byte[s];
        myConvert.copyStructToBytes(ref sb, sys);
        sb.CopyTo(file, 11 * r);
        // A new GUID in the name gives each call its own file.
        string path = Path.Combine(Path.GetTempPath(), "ktvlink-" + Guid.NewGuid() + ".mod");
        File.WriteAllBytes(path, file);
        return path;
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt field fails here with an exception.
    /// </summary>
    internal static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    /// <summary>
    /// Overloads are told apart only by parameter count: the first method with this name and count
    /// is invoked.
    /// </summary>
    internal static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

    internal static double Value(Form1 f, string slider) => Get<MyMediaSlider.MyMediaSlider>(f, slider).Value;

    /// <summary>
    /// Pumps messages every 5 ms until done holds or ms milliseconds pass, then asserts done. On
    /// failure the message lists every line the device logged. WinForms timers fire only while this
    /// loop pumps.
    /// </summary>
    internal void PumpUntil(Func<bool> done, int ms = 8000)
    {
        for (var end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(5))
            Application.DoEvents();
        Assert.True(done(), "device said:\n" + string.Join("\n", log.Lines));
    }

    // Closes every message box as it shows, handing on its text, until the timer is disposed.
    internal static System.Windows.Forms.Timer AnswerMessageBoxes(Action<string> said)
    {
        // A WinForms timer also ticks inside a modal loop on this thread, so it can close a box
        // shown modally while a handler is blocked. Every 20 ms it closes each visible
        // MessageBoxForm and passes that box's msgbox_text to said.
        var closer = new System.Windows.Forms.Timer { Interval = 20 };
        closer.Tick += (s, e) =>
        {
            // ToList first, because Close changes OpenForms during the loop.
            foreach (var d in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible).ToList())
            {
                said(Get<string>(d, "msgbox_text"));
                d.Close();
            }
        };
        closer.Start();
        return closer;
    }

    // Ticks a state machine by hand, as its timer would, for the waits that count ticks.
    static void Ticks(Form1 f, string tick, int n)
    {
        // Calls the tick handler directly, with a null sender, n times in a row and without
        // pumping, so waits that are counted in ticks pass with no real time.
        for (int i = 0; i < n; i++)
            Call(f, tick, null, EventArgs.Empty);
    }

    internal Form1 Start()
    {
        // Stored in f so Dispose cleans it up; Show runs the Load handler, and one DoEvents
        // handles the messages queued by then.
        f = new Form1();
        f.Show();   // Form1_Load
        Application.DoEvents();
        return f;
    }

    /// <summary>
    /// The USB and serial states are private enum fields, compared by their names as text.
    /// </summary>
    internal string Usb(Form1 f) => Get<object>(f, "myUsbStatusAPP").ToString();
    string Serial(Form1 f) => Get<object>(f, "myStatus").ToString();
    /// <summary>
    /// Reads the connection window's status label, so that window must already exist.
    /// </summary>
    string ConnectStatus(Form1 f) => Get<Label>(Get<Form>(f, "frmConnect"), "labelStatus").Text;

    // The device's mode 3 and system data on every tab.
    static void ShowsTheDevicesRecords(Form1 f)
    {
        // Every expected value comes from Mod(): mode 3, music volume 42 and maximum 70, lock 1,
        // band 2 gain 30 tenths, mic point 12 at the 12000 high cut, and echo 40+3.
        Assert.Equal(3, Get<ComboBox>(f, "comboCurrentMode").SelectedIndex);
        Assert.Equal(42, Value(f, "mediaSliderMusicVol"));
        Assert.Equal(70, Value(f, "mediaSliderMusicMaxVol"));
        Assert.True(Get<CheckBox>(f, "checkLock").Checked);
        Assert.Equal(3.0, Get<TabPage>(f, "tabPageMusic").Controls.OfType<MyEQ.myEQ>().Single(b => b.Index == 2).EQ_Gain);
        Assert.Equal(12000, Get<StructPEQ.TYPE_EQ[]>(Get<MyEqualizerCurve>(f, "micCurve"), "points")[12].f);
        Assert.Equal(43, Value(f, "mediaSliderEcho_Vol"));
    }

    [Fact]
    public void UsbConnectShowsItsStepsAndReadsEveryRecordOfTheDevice()
    {
        var f = Start();
        Get<Button>(f, "buttonConnect").PerformClick();
        // Waits with the message loop running; the asserts after it show the device's records had
        // reached the window by the time keepConnect was set.
        PumpUntil(() => Usb(f) == "keepConnect");
        Assert.Equal(KtvDevice.SerialNumber, Get<TextBox>(f, "textBoxDeviceSN").Text);
        Assert.Equal(Color.LightGreen, Get<Button>(f, "buttonConnect").BackColor);
        Assert.Equal("Get All Parameters succeeded", ConnectStatus(f));
        var bar = Get<ProgressBar>(Get<Form>(f, "frmConnect"), "progressBarConnect");
        Assert.Equal(bar.Maximum, bar.Value);
        ShowsTheDevicesRecords(f);
        // The device logs each USB command it receives; this is the CMD2=19 read with data F0.
        Assert.True(log.Has("USB command CMD1=1 CMD2=19 data: F0"));
    }

    [Fact]
    public void UsbDisconnectSendsSyn3AndADeviceThatStopsAnsweringTimesOut()
    {
        var f = Start();
        var button = Get<Button>(f, "buttonConnect");
        button.PerformClick();
        PumpUntil(() => Usb(f) == "keepConnect");
        button.PerformClick();
        PumpUntil(() => log.Has("USB link closed"));
        // A disconnect sends CMD2=1 with data 03 17 09 before the link closes.
        Assert.True(log.Has("USB command CMD1=1 CMD2=1 data: 03 17 09"));
        Assert.Equal(Color.Red, button.BackColor);
        Assert.Equal("USB Connected", button.Text);
        Assert.Equal("", Get<TextBox>(f, "textBoxDeviceSN").Text);

        // From here the device stops answering, so the reconnect below is logged as not answered.
        dsp.Silent = true;
        button.PerformClick();
        PumpUntil(() => log.Has("(not answered)"));
        // The link opened, so the state stays StatConnSuccess until enough timer ticks pass.
        Assert.Equal("StatConnSuccess", Usb(f));
        // 400 direct ticks of the USB timer bring the state back to StatIdle and the device shows
        // as disconnected, without real waiting.
        Ticks(f, "tickUsbTimer_Tick", 400);
        Assert.Equal("StatIdle", Usb(f));
        Assert.Equal(Color.Red, button.BackColor);
        Assert.False(f.UsbDevice.IsDeviceConnected);
    }

    [Fact]
    public void SerialConnectScansThePortsReadsEveryRecordKeepsAliveAndDisconnects()
    {
        var f = Start();
        Get<Button>(f, "buttonConnectOn").PerformClick();
        PumpUntil(() => Serial(f) == "keepConnect");
        // Only COM3 and COM4 are listed, although SERIAL_STANDIN also names COM9.
        Assert.Equal(new[] { "COM3", "COM4" }, Get<ComboBox>(f, "comboPortName").Items.Cast<string>());
        ShowsTheDevicesRecords(f);
        Assert.True(log.Has("serial command CMD1=1 CMD2=19 data: F0"));

        // 200 ticks bring on the keep-alive, logged as CMD2=1 with data 12, and the link stays in
        // keepConnect.
        Ticks(f, "tickTimer_Tick", 200);
        PumpUntil(() => log.Has("serial command CMD1=1 CMD2=1 data: 12"));
        Assert.Equal("keepConnect", Serial(f));

        Get<Button>(f, "buttonConnectOff").PerformClick();
        PumpUntil(() => log.Has("serial link closed"));
        // comm is typed object here, so IsOpen is read through reflection.
        Assert.False((bool)Get<object>(f, "comm").GetType().GetProperty("IsOpen").GetValue(Get<object>(f, "comm")));
        Assert.True(Get<Button>(f, "buttonConnectOn").Enabled);
    }

    [Fact]
    public void SerialScanWithNoDeviceOnThePortsSaysSoAndGivesTheButtonsBack()
    {
        // Set before Start, so no port answers the scan.
        dsp.Silent = true;
        var f = Start();
        Get<Button>(f, "buttonConnectOn").PerformClick();
        PumpUntil(() => log.Has("(not answered)"));
        // 500 ticks run the scan past every port and back to idle.
        Ticks(f, "tickTimer_Tick", 500);
        Assert.Equal("idle", Serial(f));
        Assert.StartsWith("未发现设备", ConnectStatus(f));
        Assert.True(Get<Button>(f, "buttonConnectOn").Enabled);
        Assert.False(Get<Button>(f, "buttonConnectOff").Enabled);
    }

    [Fact]
    public void ASerialScanGoesOnPastAPortThatFailsToOpenAndHearsTheNext()
    {
        var f = Start();
        Get<Button>(f, "buttonConnectOn").PerformClick();
        Ticks(f, "tickTimer_Tick", 1);   // lists COM3 and COM4; then COM3 stops answering
        // Remaps COM3 to a port with no listener after it has been listed, so opening it fails
        // while COM4 still reaches the device.
        Environment.SetEnvironmentVariable("SERIAL_STANDIN", "COM3=127.0.0.1:" + FreePort() + ",COM4=127.0.0.1:" + dsp.SerialEndPoints[1].Port);
        PumpUntil(() => Serial(f) == "keepConnect");
        ShowsTheDevicesRecords(f);
    }

    // A read of the connection that the device leaves unanswered: a mode read scans on to the next
    // port, the system, password and volume reads say so once.
    [Fact]
    public void SerialReadsThatTimeOutSayItOnceAndAModeReadScansOn()
    {
        var f = Start();
        Get<Button>(f, "buttonConnectOn").PerformClick();
        PumpUntil(() => Serial(f) == "keepConnect");
        // From here every read forced below goes unanswered.
        dsp.Silent = true;
        int boxes = 0;
        // A box shown from a tick handler is modal and would block Call until it closed; the timer
        // closes each one from inside that loop and counts it.
        var closer = AnswerMessageBoxes(_ => boxes++);
        var status = typeof(Form1).GetField("myStatus", Any);
        // Each state is forced into myStatus, with statDelay set to 0, and given 450 ticks to time
        // out. The three boxes come from the first three reads; getModeData scans on instead and
        // ends in idle with the not-found status.
        foreach (var state in new[] { "getSystemData", "getPasswordData", "getRealVol", "getModeData" })
        {
            // Enum.Parse turns the name into a value of myStatus's private enum type.
            status.SetValue(f, Enum.Parse(status.FieldType, state));
            typeof(Form1).GetField("statDelay", Any).SetValue(f, 0);
            Ticks(f, "tickTimer_Tick", 450);
        }
        closer.Dispose();
        Assert.Equal(3, boxes);
        Assert.Equal("idle", Serial(f));
        Assert.StartsWith("未发现设备", ConnectStatus(f));
    }

    [Fact]
    public void ACommandFromTheDeviceMovesTheControlAndIsAnsweredOverItsLink()
    {
        var f = Start();
        Get<Button>(f, "buttonConnect").PerformClick();
        PumpUntil(() => Usb(f) == "keepConnect");
        // The device sends CMD1=1, CMD2=2 with data 01 1E (30); the window sets the music volume
        // to 30 and answers with the command's own serial.
        dsp.SendCommand(new byte[] { 1, 2, 1, 30 });
        PumpUntil(() => log.Has("USB answer from the window: CMD1=1 CMD2=2 data: 01 1E (serial 1)"));   // the command's own serial
        Assert.Equal(30, Value(f, "mediaSliderMusicVol"));
        PumpUntil(() => Get<System.Collections.Generic.List<byte[]>>(f, "listUsbWaitAckPackages").Count == 0);   // the answer waits for no ack
        // The USB link and the connection window are closed before the serial half of the test
        // starts.
        Call(f, "CloseHid");
        var connecting = Get<Form>(f, "frmConnect");
        connecting.Close();    // the user closes the connection window
        PumpUntil(() => connecting.IsDisposed);

        Get<Button>(f, "buttonConnectOn").PerformClick();
        PumpUntil(() => Serial(f) == "keepConnect");
        // Two commands in a row: the answers carry sequences 1 and 2 in the order they were sent.
        // Afterwards mode 5 is selected, so band 2 shows 5.0 (Mod gives mode 5 a gain of 50), and
        // the lock is cleared.
        dsp.SendCommand(new byte[] { 1, 6, 1, 5 });
        dsp.SendCommand(new byte[] { 1, 17, 1, 0 });
        PumpUntil(() => log.Has("serial answer from the window: CMD1=1 CMD2=17 data: 01 00 (sequence 2)"));
        Assert.True(log.Has("serial answer from the window: CMD1=1 CMD2=6 data: 01 05 (sequence 1)"));
        Assert.Equal(5, Get<ComboBox>(f, "comboCurrentMode").SelectedIndex);
        Assert.Equal(5.0, Get<TabPage>(f, "tabPageMusic").Controls.OfType<MyEQ.myEQ>().Single(b => b.Index == 2).EQ_Gain);
        Assert.False(Get<CheckBox>(f, "checkLock").Checked);
    }

    /// <summary>
    /// Calls Form1's private static Calcrc16 on the whole array; the target is null because the
    /// method is static.
    /// </summary>
    static ushort Crc(byte[] data) => (ushort)typeof(Form1).GetMethod("Calcrc16", Any).Invoke(null, new object[] { data, data.Length });

    /// <summary>
    /// Builds 0xFC, a two-byte serial (high byte first), a byte left 0, the command length, the
    /// command, a CRC-16 over bytes 1 to length+4 (high byte first) and 0xF7. Example: a 4-byte
    /// command gives a 12-byte frame, with the CRC over bytes 1 to 8, the CRC itself at 9 and 10,
    /// and 0xF7 at 11.
    /// </summary>
    static byte[] UsbFrame(ushort serial, params byte[] cmd)
    {
        var frame = new byte[cmd.Length + 8];
        frame[0] = 0xfc;
        frame[1] = (byte)(serial >> 8);
        frame[2] = (byte)serial;
        frame[4] = (byte)cmd.Length;
        cmd.CopyTo(frame, 5);
        var crc = Crc(frame.Skip(1).Take(cmd.Length + 4).ToArray());
        frame[frame.Length - 3] = (byte)(crc >> 8);
        frame[frame.Length - 2] = (byte)crc;
        frame[frame.Length - 1] = 0xf7;
        return frame;
    }

    [Fact]
    public void Crc16IsXmodem()
    {
        // 0x31C3 is the CRC-16/XMODEM check value for the string 123456789.
        Assert.Equal((ushort)0x31C3, Crc(Encoding.ASCII.GetBytes("123456789")));
    }

    [Fact]
    public void ALongUsbFrameGoesOutIn62ByteReportsTheLastFlagged()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        f = new Form1();
        f.UsbDevice = new UsbHidDevice(0x0483, 0x4a54);
        var accept = listener.AcceptTcpClientAsync();
        // Connect runs on its own thread while this one plays the device's side of the handshake.
        var connect = new Thread(() => f.UsbDevice.Connect());
        connect.Start();
        using (var peer = accept.Result)
        {
            var s = peer.GetStream();
            // Skips the first line the connecting side sends, whatever it holds, then answers with
            // a serial number line.
            while (s.ReadByte() != '\n') { }
            s.Write(Encoding.ASCII.GetBytes("SN\n"), 0, 3);
            connect.Join();
            var frame = Enumerable.Range(0, 150).Select(i => (byte)i).ToArray();
            Call(f, "sendBuffData2Device", frame);
            var reports = new byte[3 * 64];
            // A TCP read may return fewer bytes than asked for, so this loops until all 192 bytes
            // are in.
            for (int got = 0; got < reports.Length; ) got += s.Read(reports, got, reports.Length - got);
            // Each 64-byte report starts with a length and an index. Since 150 = 62+62+26, the
            // lengths are 62, 62 and 26, and 0x40 flags the last report.
            Assert.Equal(new byte[] { 62, 0, 62, 1, 0x40 | 26, 2 }, new[] { 0, 1, 64, 65, 128, 129 }.Select(i => reports[i]));
            // The payloads at offsets 2, 66 and 130, joined together, give back the frame.
            Assert.Equal(frame, reports.Skip(2).Take(62).Concat(reports.Skip(66).Take(62)).Concat(reports.Skip(130).Take(26)));
            f.UsbDevice.Dispose();
        }
        listener.Stop();
    }

    [Fact]
    public void ABadCrcIsDroppedAndAnAckClearsTheWaitingListOnEachLink()
    {
        f = new Form1();
        // Shorthand for reading one of the form's private packet lists by name.
        var list = (Func<string, System.Collections.Generic.List<byte[]>>)(name => Get<System.Collections.Generic.List<byte[]>>(f, name));
        // A sent frame with serial 0x0105 waits for its ack.
        list("listUsbWaitAckPackages").Add(UsbFrame(0x0105, 1, 21, 1, 2));
        Action<byte[]> arrive = frame =>
        {
            // One report: report ID, length | 0x40 (last), index 0, the frame.
            Call(f, "Device_OnDataReceived", new byte[] { 0, (byte)(0x40 | frame.Length), 0 }.Concat(frame).Concat(new byte[62 - frame.Length]).ToArray());
            // Parsing the report data moves good frames into listUsbReceivedPackages.
            Call(f, "seekUsbReceivedCmd");
        };
        // The ack's serial 0x8105 is the sent serial 0x0105 with its top bit set.
        var ack = UsbFrame(0x8105, 1, 21, 1);
        var bad = (byte[])ack.Clone();
        // Flipping one bit of the command leaves the CRC wrong, so that frame is dropped.
        bad[6] ^= 1;
        arrive(bad);
        Assert.Empty(list("listUsbReceivedPackages"));
        arrive(ack);
        Assert.Single(list("listUsbReceivedPackages"));
        // The null is wrapped in an array so it reaches the method as its one argument instead of
        // becoming the params array itself.
        Assert.True((bool)Call(f, "checkUsbAckPackage", new object[] { null }));
        Assert.Empty(list("listUsbWaitAckPackages"));

        // Serial: 0xFC, sequence, length (2), payload, CRC (2), 0xF7.
        list("listSendedPackages").Add(new byte[] { 0xfc, 5, 0, 3, 1, 1, 18, 0, 0, 0xf7 });
        // Sequence 0x85, length 4, payload 00 01 01 12; the CRC over bytes 1 to 7 is filled in at
        // 8 and 9, then 0xF7 ends the frame.
        var serialAck = new byte[] { 0xfc, 0x85, 0, 4, 0, 1, 1, 0x12, 0, 0, 0xf7 };
        var crc = Crc(serialAck.Skip(1).Take(7).ToArray());
        serialAck[8] = (byte)(crc >> 8);
        serialAck[9] = (byte)crc;
        var serialBad = (byte[])serialAck.Clone();
        // Flipping a payload bit leaves the CRC wrong.
        serialBad[7] ^= 1;
        var ring = Get<object>(f, "spRcvBuf");
        var noise = new byte[] { 0xfc, 0, 0xff, 0xff };   // a start byte whose length no frame has
        // Feeds noise, the bad frame and the ack, 4+11+11 = 26 bytes, in one Add; seekReceivedCmd
        // must skip the first two and keep only the ack.
        ring.GetType().GetMethod("Add", new[] { typeof(byte[]), typeof(int) }).Invoke(ring, new object[] { noise.Concat(serialBad).Concat(serialAck).ToArray(), 26 });
        Assert.True((bool)Call(f, "seekReceivedCmd"));
        Assert.Equal(serialAck, list("listReceivedPackages").Single());
        Assert.True((bool)Call(f, "checkAckPackage", new object[] { null }));
        Assert.Empty(list("listSendedPackages"));
    }
}
