/*
 * Tests MyEqualizerCurve's computed response and its handle dragging. Curve builds a 48 kHz curve
 * spanning 20 Hz to 22 kHz from the given points. Db reads the private ResponseDb by reflection,
 * and Mouse calls the protected OnMouse handlers the same way, so no window or real input is
 * needed. Cut makes a crossover point whose type is the family cast to TYPE_IIR_MOD and whose OCT
 * holds the side.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EqualizerCurve;
using StructPEQ;
using Xunit;

public class EqualizerCurveTests
{
    static MyEqualizerCurve Curve(params TYPE_EQ[] pts)
    {
        var c = new MyEqualizerCurve { SampleFreq = 48000, MinEQ_Freq = 20, MaxEQ_Freq = 22000 };
        // TotalPoints is set before SetPointPara, so each index is already within the point count
        // when it is filled.
        c.TotalPoints = pts.Length;
        for (int i = 0; i < pts.Length; i++) c.SetPointPara(i, pts[i]);
        return c;
    }

    static double Db(MyEqualizerCurve c, double f) =>
        (double)typeof(MyEqualizerCurve).GetMethod("ResponseDb", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { f });

    static TYPE_EQ Cut(double f, XOVER_MOD_CTRL side, TYPE_XOVER_MOD family) =>
        new TYPE_EQ(f, 0, 0.707, (TYPE_IIR_MOD)family) { OCT = (byte)side };

    [Fact]
    public void PeakGivesItsGainAtItsCentreAndNoneTwoDecadesAway()
    {
        var c = Curve(new TYPE_EQ(200, 6, 1.4, TYPE_IIR_MOD.PEAKING));
        Assert.Equal(6, Db(c, 200), 6);
        Assert.InRange(Db(c, 2), -0.05, 0.05);
        Assert.InRange(Db(c, 20000), -0.05, 0.05);
    }

    [Theory]
    [InlineData(TYPE_IIR_MOD.LOW_SHELF, 8, 4)]
    [InlineData(TYPE_IIR_MOD.HIGH_SHELF, -6, -3)]
    public void ShelfGivesHalfItsGainAtTheCorner(TYPE_IIR_MOD type, double gain, double atCorner)
    {
        // A shelf gives half its gain at its corner, so 8 dB gives 4 dB and -6 dB gives -3 dB at
        // 1000 Hz, to six decimals.
        Assert.Equal(atCorner, Db(Curve(new TYPE_EQ(1000, gain, 0.707, type)), 1000), 6);
    }

    // The family comes from Form1.getXoverMode; OCT HPF is a low cut, LPF a high cut.
    [Theory]
    [InlineData(TYPE_XOVER_MOD.E_XOVER_MOD_BUTTERWORTH, XOVER_MOD_CTRL.HPF, -3.01)]
    [InlineData(TYPE_XOVER_MOD.E_XOVER_MOD_BUTTERWORTH, XOVER_MOD_CTRL.LPF, -3.01)]
    [InlineData(TYPE_XOVER_MOD.E_XOVER_MOD_LR, XOVER_MOD_CTRL.HPF, -6.02)]
    [InlineData(TYPE_XOVER_MOD.E_XOVER_MOD_BESSEL, XOVER_MOD_CTRL.LPF, -3.01)]
    [InlineData(TYPE_XOVER_MOD.E_XOVER_MOD_GAUSSIAN, XOVER_MOD_CTRL.HPF, -3.01)]
    public void CutGivesItsFamilysValueAtTheCorner(TYPE_XOVER_MOD family, XOVER_MOD_CTRL side, double atCorner)
    {
        var c = Curve(Cut(1000, side, family));
        Assert.InRange(Db(c, 1000), atCorner - 0.02, atCorner + 0.02);
        // Two octaves from 1000 Hz is 250 Hz on the low-cut side and 4000 Hz on the high-cut side.
        Assert.True(Db(c, side == XOVER_MOD_CTRL.HPF ? 250 : 4000) < -18);   // two octaves into the stop band
    }

    [Fact]
    public void BypassedBandAndAllBypassAreFlat()
    {
        var bypassed = new TYPE_EQ(1000, 9, 1, TYPE_IIR_MOD.PEAKING) { OCT = 0x40 };
        var other = new TYPE_EQ(100, -6, 1, TYPE_IIR_MOD.PEAKING);
        var c = Curve(bypassed, other);
        // With the 0x40 OCT value, the 9 dB band must leave the response equal, to nine decimals,
        // to a curve holding only the other band.
        Assert.Equal(Db(Curve(other), 1000), Db(c, 1000), 9);
        Assert.Equal(-6, Db(c, 100), 6);
        c.IsAllBypass = true;
        Assert.Equal(0, Db(c, 100), 9);
    }

    static void Mouse(Control c, string what, int x, int y) =>
        typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

    [Fact]
    public void DraggingAHandleRaisesEqParaChangedWithinTheLimits()
    {
        // Grid 500 x 360 px from (40, 20): 20 Hz..22 kHz across, +18..-18 dB down.
        var c = Curve(new TYPE_EQ(1000, 0, 1, TYPE_IIR_MOD.PEAKING), Cut(1000, XOVER_MOD_CTRL.LPF, TYPE_XOVER_MOD.E_XOVER_MOD_LR));
        c.SetBounds(0, 0, 550, 400);
        c.LimitLeft = 40; c.LimitTop = 20; c.LimitRight = 10; c.LimitBottom = 20;
        c.MinDispGain = -18; c.MaxDispGain = 18; c.MinEQ_Gain = -12; c.MaxEQ_Gain = 12;
        // The later press on the cut point shows that this call leaves its handle hidden and
        // unmovable.
        c.SetPointPara(1, false, false);
        var seen = new List<MyEqualizerCurve.ParaChangedEventArgs>();
        c.EqParaChanged += (s, e) => seen.Add(e);
        // 1000 Hz sits log(50)/log(1100) ≈ 0.559 across the 500 px grid, so x0 = 40 + 279 = 319;
        // y0 = 200 is the middle of the 360 px grid, which is 0 dB.
        int x0 = 40 + (int)Math.Round(500 * Math.Log(1000 / 20.0) / Math.Log(22000 / 20.0)), y0 = 200;

        Mouse(c, "Down", x0, y0);
        Assert.True(c.CheckIsMoving());
        Assert.Equal(0, seen[0].Index);   // the movable band, not the cut point under it
        // 100 px right scales frequency by 1100^0.2 ≈ 4.06, about 4060 Hz; 60 px up at 0.1 dB per
        // pixel is +6 dB.
        Mouse(c, "Move", x0 + 100, y0 - 60);   // about 4 kHz, +6 dB
        Assert.InRange(seen[seen.Count - 1].EQ.f, 3500, 4500);
        Assert.InRange(seen[seen.Count - 1].EQ.g, 5.5, 6.5);
        Mouse(c, "Move", 2000, -500);        // far past the top right
        // The drag is clamped to MaxEQ_Freq and MaxEQ_Gain (12 dB), not to the ±18 dB display
        // range.
        Assert.Equal(22000d, seen[seen.Count - 1].EQ.f);
        Assert.Equal(12d, seen[seen.Count - 1].EQ.g);
        Mouse(c, "Move", -500, 2000);        // far past the bottom left
        Assert.Equal(20d, seen[seen.Count - 1].EQ.f);
        Assert.Equal(-12d, seen[seen.Count - 1].EQ.g);
        Mouse(c, "Up", -500, 2000);
        Assert.False(c.CheckIsMoving());

        // A press on the cut point alone starts nothing: its handle is neither shown nor movable.
        int n = seen.Count;
        Mouse(c, "Down", x0, y0);
        Assert.False(c.CheckIsMoving());
        Assert.Equal(n, seen.Count);
    }
}
