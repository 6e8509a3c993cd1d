/*
 * Drives a shown Form1 and its dialogs through private members reached by reflection. It checks
 * the default mode on each EQ tab, that bands and curve points follow each other, the unlock and
 * password flows, and a USB connect with no listener. It also checks the OK and Cancel rules of
 * modifyPassword, limit and selModes. Modal dialogs are answered by WhenOpen, whose timer runs
 * inside the dialog's own loop, and dialog results are read back from Form1's static fields.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EqualizerCurve;
using KtvContrlV3;
using MyEQ;
using StructPEQ;
using Xunit;

// The KTV window's jobs, through Form1 as Program builds it, and its dialogs' OK rules.
public class KtvWindowTests
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    /// <summary>
    /// Overloads are told apart only by parameter count; the first match is invoked.
    /// </summary>
    static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

    /// <summary>
    /// Calls the control's protected OnMouse handler directly with a left-button event, cutting x
    /// and y to whole pixels, so no real mouse is needed.
    /// </summary>
    static void Mouse(Control c, string what, float x, float y) =>
        Call(c, "OnMouse" + what, new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0));

    static Form1 Start()
    {
        var f = new Form1();
        f.Show();   // Form1_Load
        Application.DoEvents();
        return f;
    }

    /// <summary>
    /// Unlike the link tests' version, this one doesn't assert; each caller checks the outcome
    /// itself.
    /// </summary>
    static void PumpUntil(Func<bool> done, int ms = 5000)
    {
        for (var end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(5))
            Application.DoEvents();
    }

    // Runs act on the first form of type name that opens (a modal dialog), from inside its loop.
    internal static void WhenOpen(string name, Action<Form> act)
    {
        // The timer is disposed before act runs, so act fires once even if it opens a modal loop
        // in which the timer would tick again.
        var t = new System.Windows.Forms.Timer { Interval = 20 };
        t.Tick += (s, e) =>
        {
            var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == name && x.Visible);
            if (d == null) return;
            t.Dispose();
            act(d);
        };
        t.Start();
    }

    /// <summary>
    /// Single throws unless exactly one band on the page has this index.
    /// </summary>
    static myEQ Band(TabPage page, int index) => page.Controls.OfType<myEQ>().Single(b => b.Index == index);

    static TYPE_EQ Point(MyEqualizerCurve c, int i) => Get<TYPE_EQ[]>(c, "points")[i];

    [Fact]
    public void StartShowsTheDefaultModeOnEveryTab()
    {
        using (var f = Start())
        {
            var def = new StructUserData.ClassUserData(new StructUserData.StructUserDatas(0));
            // Each curve has two points beyond its bands, so bands 0 to points-3 are compared.
            // Music has 9 points and 7 bands; the mic high cut sits at point 12 and the effect low
            // cut at point 5, each past the bands.
            var tabs = new[] { ("tabPageMusic", "musicCurve", def.MusicEQ, 9), ("tabPageMic", "micCurve", def.MicEQ, 13), ("tabPageEffect", "effCurve", def.EffEQ, 7) };
            foreach (var (page, curve, eqs, points) in tabs)
            {
                var c = Get<MyEqualizerCurve>(f, curve);
                Assert.Equal(points, c.TotalPoints);
                for (int i = 0; i < points - 2; i++)
                {
                    Assert.Equal((double)eqs[i].F, Band(Get<TabPage>(f, page), i).EQ_Freq);
                    Assert.Equal((double)eqs[i].F, Point(c, i).f);
                }
            }
            var d = new StructUserData.StructUserDatas(0);
            Assert.Equal((decimal)d.MusicLoCutFreq, Get<NumericUpDown>(f, "numMusicLoCutFreq").Value);
            Assert.Equal((double)d.MicHiCutFreq, Point(Get<MyEqualizerCurve>(f, "micCurve"), 12).f);
            Assert.Equal((double)d.EffLoCutFreq, Point(Get<MyEqualizerCurve>(f, "effCurve"), 5).f);
        }
    }

    [Fact]
    public void BandsAndCurveMoveEachOtherAndAClickOnThePageClearsTheActiveBand()
    {
        using (var f = Start())
        {
            var page = Get<TabPage>(f, "tabPageMusic");
            // Selects the music tab and pumps once so the page is shown before mouse events reach
            // it.
            Get<TabControl>(f, "myFlatTab").SelectedTab = page;
            Application.DoEvents();
            var curve = Get<MyEqualizerCurve>(f, "musicCurve");

            // Setting a band moves curve point 2 to the same gain and frequency.
            Band(page, 2).EQ_Gain = 6;
            Band(page, 2).EQ_Freq = 500;
            Assert.Equal(6, Point(curve, 2).g);
            Assert.Equal(500, Point(curve, 2).f);

            var p = Point(curve, 4);
            // Converts point 4 to pixels so the press lands on it; the drag then goes 30 px right
            // and 40 px up, raising both frequency and gain.
            float x = (float)Call(curve, "FreqToX", p.f), y = (float)Call(curve, "GainToY", p.g);
            Mouse(curve, "Down", x, y);
            Mouse(curve, "Move", x + 30, y - 40);
            Mouse(curve, "Up", x + 30, y - 40);
            var band = Band(page, 4);
            Assert.True(Point(curve, 4).g > 1 && Point(curve, 4).f > p.f);
            // Gain is compared to one decimal place and frequency after rounding.
            Assert.Equal(Point(curve, 4).g, band.EQ_Gain, 1);
            Assert.Equal(Math.Round(Point(curve, 4).f), Math.Round(band.EQ_Freq));
            Assert.True(band.IsActive);

            // A click on the page deactivates every band and sets the curve's activeIndex to -1.
            Mouse(page, "Click", 5, 5);
            Assert.DoesNotContain(page.Controls.OfType<myEQ>(), b => b.IsActive);
            Assert.Equal(-1, Get<int>(curve, "activeIndex"));
        }
    }

    [Fact]
    public void UsbConnectWithNoDeviceSaysSoAndTheWindowCarriesOn()
    {
        // Gets a port that nothing listens on, so the USB connect is refused.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();   // nothing listens there now
        Environment.SetEnvironmentVariable("KTV_USB_STANDIN", "127.0.0.1:" + port);
        try
        {
            using (var f = Start())
            {
                string said = null;
                // Set before the click, because the box is modal and the click doesn't return
                // until it is closed.
                WhenOpen("MessageBoxForm", d => { said = Get<string>(d, "msgbox_text"); d.Close(); });
                Get<Button>(f, "buttonConnect").PerformClick();
                Assert.Equal("Not find the usb device!", said);
                Assert.False(f.IsDisposed);
                Assert.Equal("StatIdle", Get<object>(f, "myUsbStatusAPP").ToString());
                // The window still works after the failure: the volume box still moves its slider.
                Get<NumericUpDown>(f, "numMusicVol").Value = 12;
                Assert.Equal(12, Get<MyMediaSlider.MyMediaSlider>(f, "mediaSliderMusicVol").Value);
            }
        }
        finally
        {
            // Cleared in finally, so later tests don't inherit the dead port.
            Environment.SetEnvironmentVariable("KTV_USB_STANDIN", null);
        }
    }

    [Fact]
    public void HoldingTheUnlockPanelShowsTheAdvancedGroupAndAShortPressHidesItAndTheGroupsUnderIt()
    {
        using (var f = Start())
        {
            var panel = Get<Panel>(f, "panelUnlockAdvance");
            var advanced = Get<GroupBox>(f, "groupAdvanceSetting");
            var limit = Get<GroupBox>(f, "groupLimit");

            // The form counts up unlockAdvanceTimer while the panel is held; the panel is released
            // once the count reaches 100.
            Mouse(panel, "Down", 5, 5);
            PumpUntil(() => Get<int>(f, "unlockAdvanceTimer") >= 100);
            Mouse(panel, "Up", 5, 5);
            Assert.True(advanced.Visible);

            limit.Visible = true;   // as after the limit password
            Mouse(panel, "Down", 5, 5);
            // A press released at once hides the advanced group and the limit group with it.
            Mouse(panel, "Up", 5, 5);
            Assert.False(advanced.Visible);
            Assert.False(limit.Visible);
        }
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndTheLimitButtonsOpenTheirDialogs()
    {
        using (var f = Start())
        {
            Get<GroupBox>(f, "groupAdvanceSetting").Visible = true;
            Get<TextBox>(f, "textPassword").Text = "not it";
            Get<Button>(f, "buttonEnterEffAdvanceSet").PerformClick();
            // The refusal appears in a myMsgShow window rather than a modal box, so it can be
            // found right after the click.
            var msg = Application.OpenForms.OfType<Form1.myMsgShow>().Single();
            Assert.Equal("Wrong password, please re-enter!", msg.Controls[0].Text);
            Assert.False(Get<GroupBox>(f, "groupOutCmp").Visible || Get<GroupBox>(f, "groupLimit").Visible);
            PumpUntil(() => msg.IsDisposed, 4000);
            Assert.True(msg.IsDisposed);   // closed itself after 2 s

            Get<GroupBox>(f, "groupLimit").Visible = true;   // the limit password can't be had here
            // The form stores the CRC-32 of the new password's ASCII bytes, checked here by
            // calling its own getCRC32.
            WhenOpen("modifyPassword", d =>
            {
                Get<TextBox>(d, "textNewPassword").Text = "4321";
                Get<TextBox>(d, "textConfirmPassword").Text = "4321";
                Get<Button>(d, "buttonOK").PerformClick();
            });
            Get<Button>(f, "buttonModifyTimesPassword").PerformClick();
            object pwd = Get<object>(f, "pwdData");
            byte[] b = Encoding.ASCII.GetBytes("4321");
            Assert.Equal(Call(f, "getCRC32", b, b.Length), Get<uint>(pwd, "limitPassword"));

            WhenOpen("limit", d =>
            {
                Get<CheckBox>(d, "checkLimitOn").Checked = true;
                Get<NumericUpDown>(d, "numLimitTimes").Value = 7;
                Get<Button>(d, "buttonOK").PerformClick();
            });
            Get<Button>(f, "buttonModifyTimesLimit").PerformClick();
            // Read again: if pwdData is a value type, the boxed copy taken earlier does not
            // change.
            pwd = Get<object>(f, "pwdData");
            Assert.Equal((ushort)0x7788, Get<ushort>(pwd, "limitOn"));
            Assert.Equal((ushort)7, Get<ushort>(pwd, "limitTimes"));

            // Cancel leaves limitTimes at 7.
            WhenOpen("limit", d => Get<Button>(d, "buttonCancel").PerformClick());
            Get<Button>(f, "buttonModifyTimesLimit").PerformClick();
            Assert.Equal((ushort)7, Get<ushort>(Get<object>(f, "pwdData"), "limitTimes"));
            foreach (var m in Application.OpenForms.OfType<Form1.myMsgShow>().ToList()) m.Close();   // the 'changed' messages
        }
    }

    [Fact]
    public void ModifyPasswordTakesOnlyTwoEqualNonEmptyEntries()
    {
        using (var d = new modifyPassword())
        {
            d.Show();
            var ok = Get<Button>(d, "buttonOK");
            var a = Get<TextBox>(d, "textNewPassword");
            var b = Get<TextBox>(d, "textConfirmPassword");
            Assert.False(ok.Enabled);   // both empty
            a.Text = "abc"; b.Text = "abd";
            Assert.False(ok.Enabled);
            b.Text = "abc";
            Assert.True(ok.Enabled);
            // newPassword is static, so it is reset to show that OK sets it.
            Form1.newPassword = null;
            ok.PerformClick();
            Assert.Equal("abc", Form1.newPassword);
            Assert.Equal(DialogResult.OK, d.DialogResult);
        }
    }

    [Fact]
    public void LimitShowsItsValuesAndOnlyOkSetsThem()
    {
        // The statics are reset so that only OK can make them true and nonzero.
        Form1.newLimitOn = false; Form1.newLimitTimes = 0;
        using (var d = new limit(true, 300))
        {
            d.Show();
            Assert.True(Get<CheckBox>(d, "checkLimitOn").Checked);
            Assert.Equal(300, Get<NumericUpDown>(d, "numLimitTimes").Value);
            Get<Button>(d, "buttonCancel").PerformClick();
            Assert.False(Form1.newLimitOn);
        }
        using (var d = new limit(true, 300))
        {
            d.Show();
            // 65535, the largest ushort, passes through OK unchanged.
            Get<NumericUpDown>(d, "numLimitTimes").Value = 65535;
            Get<Button>(d, "buttonOK").PerformClick();
            Assert.True(Form1.newLimitOn);
            Assert.Equal(65535, Form1.newLimitTimes);
        }
    }

    [Fact]
    public void SelModesStartsWithAllModesFromTheirOwnSlotAndOkTakesTheChoice()
    {
        using (var d = new selModes())
        {
            d.Show();
            var checks = Get<CheckBox[]>(d, "checkModes");
            var combos = Get<ComboBox[]>(d, "comboSrcModes");
            Assert.Equal(11, checks.Length);
            Assert.All(checks, c => Assert.True(c.Checked));
            // Each combo starts on its own mode's index, 0 to 10.
            Assert.Equal(Enumerable.Range(0, 11), combos.Select(c => c.SelectedIndex));
            checks[2].Checked = false;
            combos[3].SelectedIndex = 5;
            // OK writes the choices into Form1's static arrays: mode 2 off, mode 3 copying from 5,
            // and the untouched mode 4 still from 4.
            Get<Button>(d, "buttonOK").PerformClick();
            Assert.False(Form1.selModes[2]);
            Assert.True(Form1.selModes[3]);
            Assert.Equal(5, Form1.srcSelModes[3]);
            Assert.Equal(4, Form1.srcSelModes[4]);
        }
    }
}
