/*
 * Exercises the Music, Mic and Effect tabs against a KtvDevice loaded from the mode file and
 * listening on loopback. The constructor puts the device's USB port into KTV_USB_STANDIN, shows
 * Form1 and connects. Each test sets a control, and Sent waits until the device logs that exact
 * command and checks it came only once. Reads of mode 0 and the system record then compare the
 * device's state with the window's. Curve points are moved by mouse events raised through the
 * curve's private handlers.
 */
extern alias device;

using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using EqualizerCurve;
using KtvContrlV3;
using MyEQ;
using StructPEQ;
using StructUserData;
using Xunit;
using KtvDevice = device::DspDevice.KtvDevice;
using static KtvLinkTests;

// The Music, Mic and Effect tabs' controls through Form1, connected over USB to the device's
// stand-in (started from KtvLinkTests.Mod: current mode 3): each reaches the device, which keeps
// it in its user mode (mode 0) as the window does.
public class KtvControlsTabsTests : IDisposable
{
    /// <summary>
    /// Collects the lines the device prints; PumpUntil shows them when a wait fails.
    /// </summary>
    readonly Log log = new Log();
    readonly KtvDevice dsp;
    readonly Form1 f;

    public KtvControlsTabsTests()
    {
        dsp = new KtvDevice(log);
        dsp.LoadMod(Mod());
        // Port 0 lets the system pick a free loopback port, and UsbEndPoint reports the one
        // chosen.
        var any = new IPEndPoint(IPAddress.Loopback, 0);
        dsp.Listen(any, new IPEndPoint[0]);
        // Set before Form1 is created and cleared in Dispose, so it applies only to this test's
        // window.
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", "127.0.0.1:" + dsp.UsbEndPoint.Port);
        f = new Form1();
        f.Show();
        // DoEvents lets Show's load handling run before Connect is pressed.
        Application.DoEvents();
        Get<Button>(f, "buttonConnect").PerformClick();
        PumpUntil(() => Get<object>(f, "myUsbStatusAPP").ToString() == "keepConnect");
    }

    public void Dispose()
    {
        // The window's HID link and connect form close before the window is disposed, and the
        // device stops last.
        Call(f, "CloseHid");
        Get<Form>(f, "frmConnect")?.Close();
        f.Dispose();
        dsp.Stop();
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", null);
    }

    void PumpUntil(Func<bool> done)
    {
        // Pumps the message loop every 5 ms for at most 8 seconds. The final check calls done
        // again, so a late success still passes, and a failure prints the device log.
        for (var end = DateTime.Now.AddSeconds(8); !done() && DateTime.Now < end; Thread.Sleep(5))
            Application.DoEvents();
        Assert.True(done(), "device said:\n" + string.Join("\n", log.Lines));
    }

    // Waits for the command (CMD1, CMD2 and data as the device prints them) and checks that it came once.
    void Sent(string command)
    {
        PumpUntil(() => log.Has("USB command " + command));
        // Assert.Single on exact lines catches a command sent twice, which a Has check alone would
        // miss.
        Assert.Single(log.Lines, l => l == "USB command " + command);
    }

    T C<T>(string name) => Get<T>(f, name);

    // The user opens the tab (a button on a hidden tab does not click).
    void Open(string page)
    {
        C<TabControl>("myFlatTab").SelectedTab = C<TabPage>(page);
        Application.DoEvents();
    }

    myEQ Band(string page, int i) => C<TabPage>(page).Controls.OfType<myEQ>().Single(b => b.Index == i);

    /// <summary>
    /// Reads the curve's private points array. Beyond the bands it holds the cut filters: the tests
    /// use 7 and 8 for the music cuts, 11 and 12 for the mic cuts and 6 for the effect high cut.
    /// </summary>
    static TYPE_EQ Point(MyEqualizerCurve c, int i) => Get<TYPE_EQ[]>(c, "points")[i];

    // Drags a curve's point by (dx, dy) pixels.
    static void Drag(MyEqualizerCurve c, int i, float dx, float dy)
    {
        // The start pixel comes from the curve's own FreqToX and GainToY, so the press lands
        // exactly on the point. Down, move and up follow, and a negative dy raises the gain, as
        // the tests assert.
        float x = (float)Call(c, "FreqToX", Point(c, i).f), y = (float)Call(c, "GainToY", Point(c, i).g);
        foreach (var (what, px, py) in new[] { ("Down", x, y), ("Move", x + dx, y + dy), ("Up", x + dx, y + dy) })
            Call(c, "OnMouse" + what, new MouseEventArgs(MouseButtons.Left, 1, (int)px, (int)py, 0));
    }

    // The device's mode 0 (the user mode) and its system data, as it answers a read.
    StructUserDatas UserMode()
    {
        var m = new StructUserDatas();
        // Read 1,19,0 returns the user mode; the first three answer bytes are dropped. System
        // below does the same with read 1,21.
        myConvert.copyBytesToStruct(ref m, dsp.Answer(new byte[] { 1, 19, 0 }, true).Skip(3).ToArray());
        return m;
    }

    SystemDatas System()
    {
        var s = new SystemDatas();
        myConvert.copyBytesToStruct(ref s, dsp.Answer(new byte[] { 1, 21 }, true).Skip(3).ToArray());
        return s;
    }

    [Fact]
    public void MusicBandsFromTheirControlsAndTheCurveReachTheDeviceAndResetTakesThemBack()
    {
        Open("tabPageMusic");
        // Gain 6 on band 2 goes out with 00 3C, which is 60: the device stores gain times ten, as
        // MusicEQ3.G reads below.
        Band("tabPageMusic", 2).EQ_Gain = 6;
        Sent("CMD1=2 CMD2=30 data: 01 02 01 90 00 3C 00 64 00 00");
        var curve = C<MyEqualizerCurve>("musicCurve");
        Assert.Equal(6, Point(curve, 2).g);
        Assert.Equal(0, C<ComboBox>("comboCurrentMode").SelectedIndex);   // the user mode, as on the device
        Assert.Equal(0, System().Mode);

        // Dragging point 4 right and up raises band 4's gain and moves its frequency above 2500.
        // The device's EQ5 must end with the rounded gain times ten and the rounded frequency.
        Drag(curve, 4, 20, -40);
        var band = Band("tabPageMusic", 4);
        Assert.True(band.EQ_Gain > 1 && band.EQ_Freq > 2500);
        PumpUntil(() => UserMode().MusicEQ5.G == (short)Math.Round(band.EQ_Gain * 10) && UserMode().MusicEQ5.F == (ushort)Math.Round(band.EQ_Freq));
        Assert.Equal(60, UserMode().MusicEQ3.G);
        Assert.Equal(12000, UserMode().MicHiCutFreq);   // the rest of mode 3 came along

        // With checkMusicResetF ticked, reset also returns the frequencies, so band 4 goes back to
        // 2500 as every gain returns to 0.
        C<CheckBox>("checkMusicResetF").Checked = true;
        C<Button>("buttonMusicEqReset").PerformClick();
        Assert.Equal(0, Band("tabPageMusic", 2).EQ_Gain);
        Assert.Equal(2500, Band("tabPageMusic", 4).EQ_Freq);
        PumpUntil(() => UserMode().MusicEQ3.G == 0 && UserMode().MusicEQ5.F == 2500 && UserMode().MusicEQ5.G == 0);
    }

    [Fact]
    public void MusicCutsBypassPhaseNoiseGateAndInputReachTheDeviceOnceAndTheCurveFollows()
    {
        var curve = C<MyEqualizerCurve>("musicCurve");
        C<NumericUpDown>("numMusicLoCutFreq").Value = 120;
        // Low cut 120 goes out as 00 78 under sub-parameter 02, and the slider and curve point 7
        // follow.
        Sent("CMD1=2 CMD2=30 data: 02 00 00 78");
        Assert.Equal(120, Value(f, "mySliderMusicLoCutFreq"));
        Assert.Equal(120, Point(curve, 7).f);
        Get<MyMediaSlider.MyMediaSlider>(f, "mySliderMusicHiCutFreq").Value = 8000;
        Sent("CMD1=2 CMD2=30 data: 03 00 1F 40");
        Assert.Equal(8000, C<NumericUpDown>("numMusicHiCutFreq").Value);
        C<ComboBox>("comboMusicHiCutMode").SelectedIndex = 3;
        // Choosing high cut mode 3 resends the high cut with 03 in place of 00, keeping 1F 40,
        // which is 8000.
        Sent("CMD1=2 CMD2=30 data: 03 03 1F 40");
        Assert.Equal(8000, Point(curve, 8).f);
        Assert.Equal(f.getXoverMode(3), Point(curve, 8).type);

        C<CheckBox>("checkMusicPhase").Checked = true;
        Sent("CMD1=2 CMD2=27 data: 01 01");
        Assert.False(C<CheckBox>("checkMusicEqBypass").Checked);
        C<CheckBox>("checkMusicEqBypass").Checked = true;
        // Bypass is sub-parameter 04 of the same CMD2=30, and the curve then reports every band
        // bypassed.
        Sent("CMD1=2 CMD2=30 data: 04 01");
        Assert.True(curve.IsAllBypass);

        // The gate's slider is held in -90..-30 and the box follows it.
        Get<MyMediaSlider.MyMediaSlider>(f, "mySliderMusicNoiseGate").Value = -20;
        // -20 is held at -30, which goes out as E2, its two's-complement byte.
        Sent("CMD1=2 CMD2=28 data: 01 E2 00");
        Assert.Equal(-30, C<NumericUpDown>("numMusicNoiseGate").Value);
        C<ComboBox>("comboMusicInput").SelectedIndex = 1;
        // The input is a system setting (CMD1=1), so it is read back from the system record rather
        // than mode 0.
        Sent("CMD1=1 CMD2=7 data: 01 01");

        var m = UserMode();
        Assert.Equal(new object[] { (short)120, (short)8000, (byte)3, (byte)1, (byte)1, (sbyte)-30 },
            new object[] { m.MusicLoCutFreq, m.MusicHiCutFreq, m.MusicHiCutMode, m.MusicEqPass, m.MusicPhase, m.MusicNoiseGate });
        Assert.Equal(1, System().input);
    }

    [Fact]
    public void MicBandsCutsBypassPhaseNoiseGateAndResetReachTheDevice()
    {
        Open("tabPageMic");
        Band("tabPageMic", 5).EQ_Gain = -4;
        // Gain -4 goes out as FF D8, which is -40 in 16 bits, for band 5 under CMD1=3 CMD2=34.
        Sent("CMD1=3 CMD2=34 data: 01 05 02 76 FF D8 00 64 00 00");
        var curve = C<MyEqualizerCurve>("micCurve");
        Drag(curve, 8, 0, -40);
        Assert.True(Band("tabPageMic", 8).EQ_Gain > 1);
        Get<MyMediaSlider.MyMediaSlider>(f, "mySliderMicLoCutFreq").Value = 200;
        Sent("CMD1=3 CMD2=34 data: 02 00 00 C8");
        Assert.Equal(200, C<NumericUpDown>("numMicLoCutFreq").Value);
        Assert.Equal(200, Point(curve, 11).f);
        C<NumericUpDown>("numMicHiCutFreq").Value = 9000;
        Sent("CMD1=3 CMD2=34 data: 03 00 23 28");
        Assert.Equal(9000, Point(curve, 12).f);
        C<CheckBox>("checkMicEqBypass").Checked = true;
        Sent("CMD1=3 CMD2=34 data: 04 01");
        C<CheckBox>("checkMicPhase").Checked = true;
        Sent("CMD1=3 CMD2=33 data: 01 01");
        C<NumericUpDown>("numMicNoiseGate").Value = -60;
        Sent("CMD1=3 CMD2=32 data: 01 C4 00");
        var m = UserMode();
        Assert.Equal(new object[] { (short)-40, (short)200, (short)9000, (byte)1, (byte)1, (sbyte)-60 },
            new object[] { m.MicEQ6.G, m.MicLoCutFreq, m.MicHiCutFreq, m.MicEqPass, m.MicPhase, m.MicNoiseGate });
        // The dragged band's device gain equals the window gain times ten, compared at zero
        // decimal places.
        Assert.Equal(Band("tabPageMic", 8).EQ_Gain * 10, m.MicEQ9.G, 0);

        C<Button>("buttonMicEqReset").PerformClick();
        // Mic reset with no reset-frequency box ticked still returns the cuts to 10 and 22000.
        PumpUntil(() => UserMode().MicEQ6.G == 0 && UserMode().MicEQ9.G == 0 && UserMode().MicLoCutFreq == 10 && UserMode().MicHiCutFreq == 22000);
        Assert.Equal(22000, Point(curve, 12).f);
    }

    [Fact]
    public void EffectControlsReachTheDeviceTheRightDelayFollowsTheLeftAndTheLabelsReadInTheLanguage()
    {
        Open("tabPageEffect");
        Assert.Equal(22000, C<NumericUpDown>("numEffHiCutFreq").Value);   // as its slider and the record
        Assert.Equal("Echo Vol:   43dB", C<Label>("labelEcho_Vol").Text);
        Assert.Equal("Rev Tap2:   70", C<Label>("labelRevTime2").Text);

        // A bypassed band stays bypassed when its point is dragged.
        var band = Band("tabPageEffect", 1);
        band.Bypass = true;
        // The bypass change goes out with a final byte of 40, and after the drag the device's
        // EffEQ2.OCT still holds 40.
        Sent("CMD1=4 CMD2=47 data: 01 01 00 FA 00 00 00 64 00 40");
        Drag(C<MyEqualizerCurve>("effCurve"), 1, 10, -40);
        Assert.True(band.Bypass && band.EQ_Gain > 1);
        PumpUntil(() => UserMode().EffEQ2.G == (short)Math.Round(band.EQ_Gain * 10));
        Assert.Equal((byte)0x40, UserMode().EffEQ2.OCT);

        C<NumericUpDown>("numEffLoCutFreq").Value = 150;
        Sent("CMD1=4 CMD2=47 data: 02 00 00 96");
        Get<MyMediaSlider.MyMediaSlider>(f, "mySliderEffHiCutFreq").Value = 6000;
        Sent("CMD1=4 CMD2=47 data: 03 00 17 70");
        Assert.Equal(6000, C<NumericUpDown>("numEffHiCutFreq").Value);
        Assert.Equal(6000, Point(C<MyEqualizerCurve>("effCurve"), 6).f);
        C<CheckBox>("checkEffEqBypass").Checked = true;
        Sent("CMD1=4 CMD2=47 data: 04 01");

        // Slider i is set to 20 + i, so the expected data bytes run from 14 to 1C in hex. The
        // three reverb times share CMD2=46 with sub-parameters 01 to 03.
        var sliders = new[] { "mediaSliderEcho_Vol", "mediaSliderEcho_Repeat", "mediaSliderEcho_PreDelay", "mediaSliderRevVol",
            "mediaSliderRevPreDelay", "mediaSliderRevDecay", "mySliderRevTime1", "mySliderRevTime2", "mySliderRevTime3" };
        for (int i = 0; i < sliders.Length; i++)
            Get<MyMediaSlider.MyMediaSlider>(f, sliders[i]).Value = 20 + i;
        foreach (var c in new[] { "36 data: 01 14", "38 data: 01 15", "39 data: 01 16", "42 data: 01 17", "44 data: 01 18", "45 data: 01 19",
            "46 data: 01 1A", "46 data: 02 1B", "46 data: 03 1C" })
            Sent("CMD1=4 CMD2=" + c);
        Assert.Equal("Echo Vol:   20dB", C<Label>("labelEcho_Vol").Text);

        // With the sync box ticked the right delay moves by as much as the left.
        C<CheckBox>("checkEchodlySync").Checked = true;
        // The right delay is read before the left moves, so the expected right value is its old
        // value plus the left's change. The +50 follows from the left going from 100 to 150, which
        // is 96 in hex.
        double right = Value(f, "mediaSliderEcho_RchDelay");
        Get<MyMediaSlider.MyMediaSlider>(f, "mediaSliderEcho_LchDelay").Value = 150;
        Sent("CMD1=4 CMD2=40 data: 01 00 96");
        Sent("CMD1=4 CMD2=41 data: 01 00 " + ((int)right + 50).ToString("X2"));
        Assert.Equal(right + 50, Value(f, "mediaSliderEcho_RchDelay"));

        var m = UserMode();
        Assert.Equal(new object[] { (short)150, (short)6000, (byte)1, (byte)20, (byte)21, (byte)22, (byte)23, (byte)24, (byte)25, (byte)26, (byte)27, (byte)28, (ushort)150, (ushort)(right + 50) },
            new object[] { m.EffLoCutFreq, m.EffHiCutFreq, m.EffEqPass, m.Echovol, m.Echorep, m.EchopreDly, m.RevVol, m.RevPreDly, m.RevDecay,
                m.RevTime1, m.RevTime2, m.RevTime3, m.EcholchDly, m.EchorchDly });

        // Switching to Chinese rewrites the labels from the current values, so the echo volume
        // still reads 20 and the right delay shows its new value.
        C<RadioButton>("radioButtonCN").Checked = true;
        Assert.Equal("音量:  20dB", C<Label>("labelEcho_Vol").Text);
        Assert.Equal("右声道延时:  " + (right + 50) + "ms", C<Label>("labelEcho_RchDelay").Text);

        // An effect reset with the frequency box ticked returns band 2 to 250 and the cuts to 10
        // and 22000.
        C<CheckBox>("checkEffResetF").Checked = true;
        C<Button>("buttonEffEqReset").PerformClick();
        PumpUntil(() => UserMode().EffEQ2.G == 0 && UserMode().EffEQ2.F == 250 && UserMode().EffLoCutFreq == 10 && UserMode().EffHiCutFreq == 22000);
    }
}
