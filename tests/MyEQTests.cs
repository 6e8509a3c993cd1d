/*
 * Checks the myEQ band control through its private child controls. The slider and numG track each
 * other in tenths of a dB, and Q is held at 2 for type index 1 but not for index 0. Pass filters
 * force gain 0 and disable the slider, and bypass sets only bit 0x40 of OCT. A click on any part
 * of a band makes it the only active band in its parent, and coefficients are applied only for the
 * band's own index. ValueChanged events are collected to show which changes raise them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MyEQ;
using StructPEQ;
using Xunit;

// myEQ as its designer file builds it, with the MyMediaSlider stand-in inside; the parts are reached by reflection.
public class MyEQTests
{
    static T Part<T>(myEQ band, string name) =>
        (T)typeof(myEQ).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(band);

    /// <summary>
    /// Records every ValueChanged event in events, so tests can count them and read their index and
    /// EQ.
    /// </summary>
    static myEQ Band(int index, List<myEQ.MyEqEventArgs> events)
    {
        var band = new myEQ { Index = index };
        band.ValueChanged += (s, e) => events.Add(e);
        return band;
    }

    [Fact]
    public void GainFollowsSliderAndNumG()
    {
        var events = new List<myEQ.MyEqEventArgs>();
        var band = Band(3, events);
        var slider = Part<MyMediaSlider.MyMediaSlider>(band, "slider");
        var numG = Part<NumericUpDown>(band, "numG");

        // The slider works in tenths of a dB: 35 gives 3.5 in both gain and numG, and one event
        // carrying the band's index.
        slider.Value = 35;
        Assert.Equal(3.5, band.EQ_Gain);
        Assert.Equal(3.5m, numG.Value);
        Assert.Single(events);
        Assert.Equal(3, events[0].Index);
        Assert.Equal(3.5, events[0].EQ.g);

        // -6.5 in numG sets the slider to -65 and raises one more event.
        numG.Value = -6.5m;
        Assert.Equal(-65, slider.Value);
        Assert.Equal(2, events.Count);

        // 12.5 is not taken: gain stays -6.5 and no event is raised.
        band.EQ_Gain = 12.5;
        Assert.Equal(-6.5, band.EQ_Gain);
        Assert.Equal(2, events.Count);
    }

    [Fact]
    public void QIsHeldAtMaxQ2ButForPeak()
    {
        var band = Band(0, new List<myEQ.MyEqEventArgs>());
        var numQ = Part<NumericUpDown>(band, "numQ");
        Part<NumericUpDown>(band, "numF").Value = 250;
        numQ.Value = 10;
        Assert.Equal(250, band.EQ_Freq);
        Assert.Equal(10, band.EQ_Q);

        // Type index 1 drops Q from 10 to 2, and a later 5 is held at 2 as well.
        Part<ComboBox>(band, "cmbType").SelectedIndex = 1;
        Assert.Equal(2, band.EQ_Q);
        numQ.Value = 5;
        Assert.Equal(2m, numQ.Value);
        Assert.Equal(2, band.EQ_Q);
    }

    [Fact]
    public void PassFiltersZeroGainAndDisableSlider()
    {
        var band = Band(0, new List<myEQ.MyEqEventArgs>());
        var slider = Part<MyMediaSlider.MyMediaSlider>(band, "slider");
        var cmbType = Part<ComboBox>(band, "cmbType");
        band.EQ_Gain = 5;

        // Index 3 is LPF: it zeroes gain and slider and disables the slider; index 4 also disables
        // it, while indexes 0 and 2 enable it again.
        cmbType.SelectedIndex = 3;
        Assert.Equal(TYPE_IIR_MOD.LPF, band.EqType);
        Assert.Equal(0, band.EQ_Gain);
        Assert.Equal(0, slider.Value);
        Assert.False(slider.Enabled);
        cmbType.SelectedIndex = 0;
        Assert.True(slider.Enabled);
        cmbType.SelectedIndex = 4; // gain already 0
        Assert.False(slider.Enabled);
        cmbType.SelectedIndex = 2;
        Assert.True(slider.Enabled);

        // ALLPASS set through EqType reads back as HIGH_SHELF.
        band.EqType = TYPE_IIR_MOD.ALLPASS;
        Assert.Equal(TYPE_IIR_MOD.HIGH_SHELF, band.EqType);
    }

    [Fact]
    public void BypassTogglesBit40OfOctOnly()
    {
        var band = Band(0, new List<myEQ.MyEqEventArgs>());
        band.setEQ_Coef(new TYPE_EQ(1000, 0, 1, TYPE_IIR_MOD.PK) { OCT = 0x05 });
        var check = Part<CheckBox>(band, "checkBypass");

        check.Checked = true;
        Assert.True(band.Bypass);
        // 0x05 with the bypass bit 0x40 gives 0x45, and clearing it restores 0x05, so the other
        // bits stay as they were.
        Assert.Equal(0x45, band.getEQ_Para().OCT);
        check.Checked = false;
        Assert.False(band.Bypass);
        Assert.Equal(0x05, band.getEQ_Para().OCT);
    }

    [Fact]
    public void ClickOnAnyPartSelectsTheBand()
    {
        var events = new List<myEQ.MyEqEventArgs>();
        var panel = new Panel();
        var bands = new[] { Band(0, events), Band(1, events), Band(2, events) };
        panel.Controls.AddRange(bands);
        // OnClick is protected, so it is invoked through reflection on either a child part or the
        // band itself.
        MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

        int n = 0;
        foreach (string part in new[] { "slider", "numG", "numF", "numQ", "cmbType", "checkBypass", null })
        {
            // n rotates the target through bands 0, 1 and 2, so consecutive parts land on
            // different bands.
            var target = bands[n++ % 3];
            events.Clear();
            onClick.Invoke(part == null ? target : Part<Control>(target, part), new object[] { EventArgs.Empty });
            foreach (var b in bands)
                Assert.Equal(b == target, b.IsActive);
            Assert.Equal(target.Index, events[events.Count - 1].Index); // the check box also toggles Bypass first
        }
    }

    [Fact]
    public void CoefTakenOnlyForOwnIndex()
    {
        var band = Band(4, new List<myEQ.MyEqEventArgs>());
        var eq = new TYPE_EQ(63, -3, 0.7, TYPE_IIR_MOD.HPF);

        // Index 5 is not this band's 4, so the call is ignored and the frequency stays 1000; with
        // 4 the coefficients are taken and read back, along with the index.
        band.setEQ_Coef(5, eq);
        Assert.Equal(1000, band.EQ_Freq);
        band.setEQ_Coef(4, eq);
        var got = new TYPE_EQ();
        Assert.Equal(4, band.getEQ_Coef(ref got));
        Assert.True(got == eq);
    }
}
