/*
 * Drives the KTV window end to end through a KtvLinkTests instance. Each test starts Form1,
 * usually connects it over USB, and changes controls. It then waits on the device log for the last
 * command it expects, and compares what the window shows, how often each command was logged and
 * what the device answers to reads. Device records are read with the same read commands and struct
 * conversions the window uses, so they compare byte for byte with the window's arrUserData.
 * Message boxes are answered by one shared timer, created when a test first asks for message texts
 * and disposed with the link.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtvContrlV3;
using StructUserData;
using Xunit;

// The KTV window's volumes, modes, System tab, installer settings, mode files and factory reset
// (issue 10, jobs 1, 2, 6 to 9), through Form1 over USB against the device's stand-in started by
// KtvLinkTests from its .mod file (mode 3; maxima 70, 75, 65; a mode i's music band 2 at i dB).
public class KtvControlsSystemTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for each fact, so every test gets its own link, device and
    /// window, and Dispose tears them down.
    /// </summary>
    readonly KtvLinkTests link = new KtvLinkTests();

    public void Dispose()
    {
        // closer stays null unless a test called NextMessage, hence the null-conditional.
        closer?.Dispose();
        link.Dispose();
    }

    static T Get<T>(object o, string name) => KtvLinkTests.Get<T>(o, name);
    /// <summary>
    /// Form1's controls are private fields, read by name through KtvLinkTests.Get; these helpers
    /// only cast to the control type a test needs.
    /// </summary>
    static MyMediaSlider.MyMediaSlider Slider(Form1 f, string name) => Get<MyMediaSlider.MyMediaSlider>(f, name);
    static NumericUpDown Num(Form1 f, string name) => Get<NumericUpDown>(f, name);
    static void Click(Form1 f, string button) => Get<Button>(f, button).PerformClick();

    /// <summary>
    /// Starts the window, presses Connect and pumps messages until the USB status reads
    /// keepConnect. Tests that must look at the window before connecting call link.Start
    /// themselves.
    /// </summary>
    Form1 Connect()
    {
        var f = link.Start();
        Click(f, "buttonConnect");
        link.PumpUntil(() => link.Usb(f) == "keepConnect");
        return f;
    }

    // Waits for a command the device logs; the link keeps the order, so every earlier one is logged too.
    void WaitFor(string cmd) => link.PumpUntil(() => link.log.Has("USB command " + cmd));
    /// <summary>
    /// Counts exact occurrences, so a test can prove that a value went out once and that a
    /// held-back value was never sent.
    /// </summary>
    int Sent(string cmd) => link.log.Lines.Count(l => l.Contains("USB command " + cmd));

    // The device's records, read as the window reads them.
    byte[] Answer(params byte[] cmd) => link.dsp.Answer(cmd, true);
    /// <summary>
    /// Read command 1,21 returns the system record: the first three answer bytes are dropped and
    /// the rest is copied into SystemDatas.
    /// </summary>
    SystemDatas DeviceSystem()
    {
        var s = new SystemDatas();
        myConvert.copyBytesToStruct(ref s, Answer(1, 21).Skip(3).ToArray());
        return s;
    }
    /// <summary>
    /// Mode i is read with command 1,19,i, dropping the same three leading bytes, so the result
    /// compares directly with Bytes of a StructUserDatas.
    /// </summary>
    byte[] DeviceMode(int i) => Answer(1, 19, (byte)i).Skip(3).ToArray();
    /// <summary>
    /// Serialises a record to its marshalled size, the layout the device returns and the saved .mod
    /// file holds, so records compare as byte arrays.
    /// </summary>
    static byte[] Bytes(StructUserDatas m)
    {
        var b = new byte[myConvert.getStructSize(m)];
        myConvert.copyStructToBytes(ref b, m);
        return b;
    }

    // Answers every message box from now on; their texts in order.
    readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
    Timer closer;
    /// <summary>
    /// Returns a probe for the first message shown after this call. seen captures the count now, so
    /// earlier boxes are ignored, and the probe yields null until one more text arrives. For
    /// example, with two texts already logged, the probe returns messages[2] once a third is added.
    /// </summary>
    Func<string> NextMessage()
    {
        int seen = messages.Count;
        if (closer == null)
            closer = KtvLinkTests.AnswerMessageBoxes(messages.Add);
        return () => messages.Count > seen ? messages[seen] : null;
    }

    // Types a path into the window's file dialog when it opens and presses its Open / Save button.
    static T Field<T>(FileDialog d, string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);

    static void ChooseFile(FileDialog dlg, string path)
    {
        // The dialog runs modally inside the button's click, so the path is entered from a timer
        // that checks every 20 ms until the dialog form is visible.
        var t = new Timer { Interval = 20 };
        t.Tick += (s, e) =>
        {
            if (!Field<Form>(dlg, "form").Visible) return;
            // The timer is disposed before the click so it acts once per dialog. Clicking
            // Open/Save closes the modal dialog and hands control back to the test.
            t.Dispose();
            Field<ComboBox>(dlg, "fileNameComboBox").Text = path;
            Field<Button>(dlg, "openSaveButton").PerformClick();
        };
        t.Start();
    }

    /// <summary>
    /// Each volume is set from either its slider or its box, and the partner control must follow.
    /// Values go out in hex: 50 is 32, 20 is 14 and 25 is 19. The mute box's CMD2=8 is sent last,
    /// so waiting for it means the earlier commands are logged.
    /// </summary>
    [Fact]
    public void VolumesAndMutesReachTheDevice()
    {
        var f = Connect();
        Slider(f, "mediaSliderMusicVol").Value = 50;
        Num(f, "numMicVol").Value = 20;
        Slider(f, "mediaSliderEffectVol").Value = 25;
        Click(f, "buttonMusicMute");
        Click(f, "buttonMicMute");
        Click(f, "buttonEffMute");
        Get<CheckBox>(f, "checkMute").Checked = true;
        WaitFor("CMD1=1 CMD2=8 data: 01 01");

        Assert.Equal(1, Sent("CMD1=1 CMD2=2 data: 01 00 32"));
        Assert.Equal(1, Sent("CMD1=1 CMD2=3 data: 01 00 14"));
        Assert.Equal(1, Sent("CMD1=1 CMD2=4 data: 01 19"));
        Assert.Equal(50m, Num(f, "numMusicVol").Value);
        Assert.Equal(20, Slider(f, "mediaSliderMicVol").Value);
        Assert.Equal(25m, Num(f, "numEffVol").Value);
        Assert.Equal(Color.Red, Get<Button>(f, "buttonMicMute").BackColor);
        var s = DeviceSystem();
        Assert.Equal(new byte[] { 50, 20, 25 }, new[] { s.musicVol, s.micVol, s.effVol });
        // After the three mute presses and the mute box, the record read by 1,23 holds 1, 1, 1, 0,
        // 1.
        Assert.Equal(new byte[] { 1, 1, 1, 0, 1 }, Answer(1, 23).Skip(3));
    }

    /// <summary>
    /// The mode file's maxima are 70 for music, 75 for mic and 65 for effect. So music volume 78 is
    /// held at 70, effect volume 79 at 65, music start 78 at 70 and mic start 79 at 75.
    /// </summary>
    [Fact]
    public void AVolumeOrStartLevelAboveItsMaximumIsHeldThereAndEachChangeIsSentOnce()
    {
        var f = Connect();
        Num(f, "numMusicVol").Value = 78;
        Slider(f, "mediaSliderEffectVol").Value = 79;
        Num(f, "numTextMusicStartVol").Value = 78;
        Slider(f, "mediaSliderMicStartVol").Value = 79;
        // Lowering the music maximum to 60 afterwards leaves the music volume already at 70
        // unchanged, as both the slider and the system record show below.
        Slider(f, "mediaSliderMusicMaxVol").Value = 60;
        Num(f, "numTextEffectMaxVol").Value = 50;
        Get<CheckBox>(f, "checkMute").Checked = true;
        WaitFor("CMD1=1 CMD2=8 data: 01 01");

        Assert.Equal(70, Slider(f, "mediaSliderMusicVol").Value);
        Assert.Equal(70m, Num(f, "numMusicVol").Value);
        Assert.Equal(65m, Num(f, "numEffVol").Value);
        Assert.Equal(70, Slider(f, "mediaSliderMusicStartVol").Value);
        Assert.Equal(75m, Num(f, "numTextMicStartVol").Value);
        Assert.Equal(60m, Num(f, "numTextMusicMaxVol").Value);
        Assert.Equal(50, Slider(f, "mediaSliderEffectMaxVol").Value);
        Assert.Equal(1, Sent("CMD1=1 CMD2=2 data: 01 00 46"));
        // 4E is 78. The value above the maximum never goes out; only the held 46, which is 70, is
        // sent.
        Assert.Equal(0, Sent("CMD1=1 CMD2=2 data: 01 00 4E"));
        // Start levels and maxima go out under their own CMD2 values: 46 is 70, 4B is 75, 3C is 60
        // and 32 is 50.
        Assert.Equal(1, Sent("CMD1=1 CMD2=9 data: 01 46"));
        Assert.Equal(1, Sent("CMD1=1 CMD2=11 data: 01 4B"));
        Assert.Equal(1, Sent("CMD1=1 CMD2=10 data: 01 3C"));
        Assert.Equal(1, Sent("CMD1=1 CMD2=14 data: 01 32"));
        var s = DeviceSystem();
        Assert.Equal(new byte[] { 70, 65, 70, 75, 60, 50 }, new[] { s.musicVol, s.effVol, s.musicStart, s.micStart, s.musicMax, s.effMax });
    }

    [Fact]
    public void ChoosingAModeSendsAndShowsItAndCopyStoresItInTheDevice()
    {
        var f = Connect();
        // Index 5 sends mode 5. Because mode i's music band 2 is at i dB, the band then reads 5.
        Get<ComboBox>(f, "comboCurrentMode").SelectedIndex = 5;
        WaitFor("CMD1=1 CMD2=6 data: 01 00 05");
        Assert.Equal(5.0, Get<TabPage>(f, "tabPageMusic").Controls.OfType<MyEQ.myEQ>().Single(b => b.Index == 2).EQ_Gain);
        Assert.Equal(5, DeviceSystem().Mode);

        link.PumpUntil(() => Get<System.Collections.Generic.List<byte[]>>(f, "listUsbWaitAckPackages").Count == 0);   // the mode's ack taken
        var copyTo = Get<ComboBox>(f, "comboCopyToMode");
        copyTo.SelectedIndex = 8;
        // The probe is taken before the click, so the message awaited is the copy's result.
        var said = NextMessage();
        Click(f, "buttonCopy");
        link.PumpUntil(() => said() != null);
        Assert.Equal("Copy the parameters to: " + copyTo.Items[8] + " succeeded.", said());
        // Mode 8 on the device now equals both the device's mode 5 and the window's own record of
        // mode 5.
        Assert.Equal(DeviceMode(5), DeviceMode(8));
        Assert.Equal(Bytes(Get<StructUserDatas[]>(f, "arrUserData")[5]), DeviceMode(8));
    }

    [Fact]
    public void SystemTabSettingsReachTheDevice()
    {
        // Started without Connect, so the maxima boxes can be read before any device data arrives.
        var f = link.Start();
        Assert.Equal(80m, Num(f, "numTextMusicMaxVol").Value);   // the maxima's boxes read as their sliders
        Assert.Equal(80m, Num(f, "numTextEffectMaxVol").Value);
        Click(f, "buttonConnect");
        link.PumpUntil(() => link.Usb(f) == "keepConnect");

        Slider(f, "mediaSliderMusicStartVol").Value = 20;
        Num(f, "numTextMicMaxVol").Value = 60;
        Num(f, "numTextEffectStartVol").Value = 10;
        // Feedback 4 set on the slider must show in comboFeedback at index 4 and go out once as
        // CMD2=16.
        Slider(f, "mediaSliderFeedback").Value = 4;
        Get<CheckBox>(f, "checkBoxFeedbackOn").Checked = true;
        Get<ComboBox>(f, "comboStartMode").SelectedIndex = 2;
        Get<CheckBox>(f, "checkStartInit").Checked = true;
        // checkLock is cleared last, so its command, CMD2=17 data 01 00, marks that the earlier
        // settings are logged.
        Get<CheckBox>(f, "checkLock").Checked = false;
        WaitFor("CMD1=1 CMD2=17 data: 01 00");

        Assert.Equal(4, Get<ComboBox>(f, "comboFeedback").SelectedIndex);
        Assert.Equal(1, Sent("CMD1=1 CMD2=16 data: 01 04"));
        Assert.Equal(60, Slider(f, "mediaSliderMicMaxVol").Value);
        var s = DeviceSystem();
        Assert.Equal(new byte[] { 20, 60, 10, 4, 1, 2, 1, 0 },
            new[] { s.musicStart, s.micMax, s.effStart, s.fbk, s.fbkOn, s.modeStart, s.startInitOn, s.kbLock });
    }

    // The installer's settings, run from behind the password check (no password is found or made).
    [Fact]
    public void MainOutCompressorAndLimitSettingsReachTheDevice()
    {
        // The wait on CMD2=58 matches the compressor values by their hex bytes: threshold 30 is
        // 1E, ratio 50 is 32, and the 4 and 8 follow.
        var f = Connect();
        Slider(f, "mediaSliderMainOutVol").Value = 60;
        Slider(f, "mySliderMainOutRchVol").Value = 55;
        Get<CheckBox>(f, "checkMainROutPhase").Checked = true;
        Slider(f, "mediaSliderMainOutDelay").Value = 100;
        Slider(f, "mySliderMainOutRchDelay").Value = 200;
        Slider(f, "mediaSliderMainOutCmpThreshold").Value = 30;
        Slider(f, "mediaSliderMainOutCmpActTime").Value = 8;
        Slider(f, "mediaSliderMainOutCmpRelease").Value = 4;
        Slider(f, "mediaSliderMainOutCmpRatio").Value = 50;
        WaitFor("CMD1=5 CMD2=58 data: 01 1E 32 04 08");
        Assert.True(link.log.Has("USB command CMD1=5 CMD2=54 data: 02 01"));   // the right phase box, sub-parameter 2
        var user = Get<StructUserDatas[]>(f, "arrUserData")[0];
        Assert.Equal(1, user.MainROutPhase);
        Assert.Equal(0, user.MainLOutPhase);
        Assert.Equal(0, Get<ComboBox>(f, "comboCurrentMode").SelectedIndex);   // an edit goes to the user mode
        // The whole user mode on the device equals the window's record, so every installer setting
        // also landed in mode 0.
        Assert.Equal(Bytes(user), DeviceMode(0));

        // The answer is registered before the handler runs, because the dialog opens modally
        // inside it. The new password is typed into both boxes and confirmed.
        KtvWindowTests.WhenOpen("modifyPassword", d =>
        {
            Get<TextBox>(d, "textNewPassword").Text = Get<TextBox>(d, "textConfirmPassword").Text = "new words";
            Get<Button>(d, "buttonOK").PerformClick();
        });
        // The handler is invoked by reflection with a null sender and empty args.
        KtvLinkTests.Call(f, "buttonModifyLimitPassword_Click", null, EventArgs.Empty);
        KtvWindowTests.WhenOpen("limit", d =>
        {
            Get<CheckBox>(d, "checkLimitOn").Checked = true;
            Get<NumericUpDown>(d, "numLimitTimes").Value = 5;
            Get<Button>(d, "buttonOK").PerformClick();
        });
        KtvLinkTests.Call(f, "buttonOffTimesLimit_Click", null, EventArgs.Empty);
        // Besides the limit record ending in 00 05 (five times), a CMD2=25 command with
        // sub-parameter 01 must have been sent. Only that command's prefix is matched.
        WaitFor("CMD1=1 CMD2=25 data: 01 02 77 88 00 05");
        Assert.True(link.log.Has("USB command CMD1=1 CMD2=25 data: 01 01 "));
    }

    [Fact]
    public void SaveLoadAndDownloadAModFile()
    {
        var f = link.Start();
        // A .txt path is typed, but the file is read back with a .mod extension.
        string save = Path.Combine(Path.GetTempPath(), "ktvsave-" + Guid.NewGuid() + ".txt");
        var said = NextMessage();
        ChooseFile(Get<SaveFileDialog>(f, "saveFileDlg"), save);
        Click(f, "buttonSaveFile");
        Assert.Equal("Data save successed!", said());
        string saved = Path.ChangeExtension(save, ".mod");
        // A .mod file holds 11 mode records of size r followed by one system record, so mode i
        // starts at byte i*r.
        int r = myConvert.getStructSize(new StructUserDatas()), n = 11 * r + myConvert.getStructSize(new SystemDatas());
        Assert.Equal(n, new FileInfo(saved).Length);
        // Saved before connecting, mode 1 in the file equals a fresh StructUserDatas(0).
        Assert.Equal(Bytes(new StructUserDatas(0)), File.ReadAllBytes(saved).Skip(r).Take(r));

        // The device's .mod file, mode 1 not taken and mode 2 taken from the file's mode 9.
        string mod = KtvLinkTests.Mod();
        // Registered before the load, because the mode selection dialog opens modally during the
        // click.
        KtvWindowTests.WhenOpen("selModes", d =>
        {
            Get<CheckBox[]>(d, "checkModes")[1].Checked = false;
            Get<ComboBox[]>(d, "comboSrcModes")[2].SelectedIndex = 9;
            Get<Button>(d, "buttonOK").PerformClick();
        });
        ChooseFile(Get<OpenFileDialog>(f, "openFileDlg"), mod);
        Click(f, "buttonLoadFile");
        Assert.Equal(3, Get<ComboBox>(f, "comboCurrentMode").SelectedIndex);   // shown at once
        // The file's current mode 3 has a music band 2 gain of 3 dB.
        Assert.Equal(3.0, Get<TabPage>(f, "tabPageMusic").Controls.OfType<MyEQ.myEQ>().Single(b => b.Index == 2).EQ_Gain);
        var file = File.ReadAllBytes(mod);
        var modes = Get<StructUserDatas[]>(f, "arrUserData");
        // Mode 1, left unticked, equals a default record.
        Assert.Equal(Bytes(new StructUserDatas(0)), Bytes(modes[1]));
        Assert.Equal(file.Skip(9 * r).Take(r), Bytes(modes[2]));

        // dsp.Reset is called before connecting, so any records that match afterwards came from
        // the download.
        link.dsp.Reset();
        Click(f, "buttonConnect");
        link.PumpUntil(() => link.Usb(f) == "keepConnect");
        said = NextMessage();
        Click(f, "buttonDownLoad");
        // The download sends every mode and the system record, so it gets a longer wait than the
        // default.
        link.PumpUntil(() => said() != null, 15000);
        Assert.Equal("Download parameters are successful.", said());
        var bar = Get<ProgressBar>(f, "progressBarDownLoad");
        Assert.Equal(bar.Maximum, bar.Value);
        // Each of the 11 device modes must equal the window's records, and the system record must
        // equal the file's bytes after the 11 modes.
        for (int i = 0; i < 11; i++) Assert.Equal(Bytes(modes[i]), DeviceMode(i));
        Assert.Equal(file.Skip(11 * r), Answer(1, 21).Skip(3));
    }

    [Fact]
    public void AModFileOfTheWrongSizeOrWithoutTheSignatureIsRefusedAndDownloadNeedsALink()
    {
        var f = link.Start();
        string goodPath = KtvLinkTests.Mod();
        // The selection dialog is closed without OK, yet the good file's modes still become the
        // ones to download, as checked after the two refusals.
        KtvWindowTests.WhenOpen("selModes", d => d.Close());
        ChooseFile(Get<OpenFileDialog>(f, "openFileDlg"), goodPath);
        Click(f, "buttonLoadFile");
        var good = File.ReadAllBytes(goodPath);
        // sig is the offset of the sig field within the marshalled StructUserDatas, and so also
        // within the file's first record. Flipping its lowest bit there breaks the signature while
        // the size stays right.
        int sig = (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(StructUserDatas), "sig");
        string path = Path.Combine(Path.GetTempPath(), "ktvbad-" + Guid.NewGuid() + ".mod");
        // Two bad files are tried: one is a byte short and fails the size check, the other has the
        // full size but a changed signature.
        foreach (var (bytes, message) in new[] {
            (good.Take(good.Length - 1).ToArray(), "The file size does not match!"),
            (good.Select((b, i) => i == sig ? (byte)(b ^ 1) : b).ToArray(), "The file format does not match!") })
        {
            File.WriteAllBytes(path, bytes);
            var said = NextMessage();
            ChooseFile(Get<OpenFileDialog>(f, "openFileDlg"), path);
            Click(f, "buttonLoadFile");
            Assert.Equal(message, said());
        }
        // The file loaded before stays the one to download.
        Assert.Equal(good.Take(11 * myConvert.getStructSize(new StructUserDatas())), Get<StructUserDatas[]>(f, "downloadModeData").SelectMany(Bytes));
        var notConnected = NextMessage();
        // Without a connection, Download only shows Not connected.
        Click(f, "buttonDownLoad");
        Assert.Equal("Not connected!", notConnected());
    }

    [Fact]
    public void FactoryResetReturnsTheDeviceToItsDefaultsAndReadsEverythingAgain()
    {
        var f = Connect();
        Click(f, "buttonResetAllData");
        var bar = Get<ProgressBar>(f, "progressResetData");
        // Waits for the reset bar to fill, then for the window to reconnect with mode 0 selected
        // again.
        link.PumpUntil(() => bar.Value == bar.Maximum);
        link.PumpUntil(() => link.Usb(f) == "keepConnect" && Get<ComboBox>(f, "comboCurrentMode").SelectedIndex == 0);
        Assert.True(link.log.Has("USB command CMD1=1 CMD2=18 data: 01 00 01"));
        // Defaults are back after the reset: music maximum 80, band 2 gain 0 and mode 0. Mode 3 on
        // the device now holds the default record instead of the file's.
        Assert.Equal(80, Slider(f, "mediaSliderMusicMaxVol").Value);
        Assert.Equal(0.0, Get<TabPage>(f, "tabPageMusic").Controls.OfType<MyEQ.myEQ>().Single(b => b.Index == 2).EQ_Gain);
        Assert.Equal(0, DeviceSystem().Mode);
        Assert.Equal(Bytes(new StructUserDatas(0)), DeviceMode(3));
    }
}
