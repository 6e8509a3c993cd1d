/*
 * Checks Form1's layout and its two languages. One test shows the form, checks the tab titles and
 * a size limit, and walks the control tree with CheckChildren, which collects every overflow or
 * overlap instead of stopping at the first. The other switches languages with the radio buttons
 * and checks that the texts change while a control's value stays. Both save the thread's UI
 * culture first and set it back afterwards.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KtvContrlV3;
using Xunit;

// Form1's layout and its two languages come from Form1.resx and Form1.zh-CN.resx.
public class KtvLayoutTests
{
    static T Get<T>(Form1 f, string name) =>
        (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

    // Every child of the form, a group, panel or tab page lies inside its parent and apart from its
    // siblings, the hidden groups (advanced, password-gated) included; band, slider and curve
    // controls are not looked into.
    static void CheckChildren(Control parent, List<string> faults)
    {
        var kids = parent.Controls.Cast<Control>().ToList();
        foreach (var c in kids)
        {
            // Children of a TabControl are its pages, which the control positions itself, so they
            // are not checked for containment.
            if (!parent.ClientRectangle.Contains(c.Bounds) && !(parent is TabControl))
                faults.Add(c.Name + " outside " + parent.Name);
            if (c is GroupBox || c is Panel || c is TabControl)
                CheckChildren(c, faults);
        }
        // A TabControl's pages share the same bounds, so they are not checked against one another.
        if (parent is TabControl) return;
        for (int i = 0; i < kids.Count; i++)
            for (int j = i + 1; j < kids.Count; j++)
                if (kids[i].Bounds.IntersectsWith(kids[j].Bounds))
                    faults.Add(kids[i].Name + " overlaps " + kids[j].Name);
    }

    [Fact]
    public void AfterStartEveryTabIsLaidOutApartAndTheWindowFits()
    {
        var ui = Thread.CurrentThread.CurrentUICulture;
        using (var f = new Form1())
        {
            f.Show();   // Form1_Load
            var tabs = Get<TabControl>(f, "myFlatTab");
            Assert.Equal(new[] { "System", "Music", "Mic", "Effect" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The window must fit within 1280 by 1024.
            Assert.True(f.Width <= 1280 && f.Height <= 1024, f.Size.ToString());
            var faults = new List<string>();
            CheckChildren(f, faults);
            Assert.Empty(faults);
        }
        Thread.CurrentThread.CurrentUICulture = ui;
    }

    [Fact]
    public void SwitchingLanguageChangesTextsAndKeepsTheModesValues()
    {
        var ui = Thread.CurrentThread.CurrentUICulture;
        using (var f = new Form1())
        {
            f.Show();
            var page = Get<TabPage>(f, "tabPageMusic");
            var load = Get<Button>(f, "buttonLoadFile");
            var loCut = Get<NumericUpDown>(f, "numMusicLoCutFreq");
            Assert.Equal("Music", page.Text);
            // 120 is set before switching and checked after each switch, so a language change must
            // leave control values as they were.
            loCut.Value = 120;

            Get<RadioButton>(f, "radioButtonCN").Checked = true;
            Assert.Equal("音乐", page.Text);
            Assert.Equal("打开文件", load.Text);
            Assert.Equal(120, loCut.Value);

            Get<RadioButton>(f, "radioButtonEN").Checked = true;
            Assert.Equal("Music", page.Text);
            Assert.Equal("Load file", load.Text);
            Assert.Equal(120, loCut.Value);
        }
        Thread.CurrentThread.CurrentUICulture = ui;
    }
}
