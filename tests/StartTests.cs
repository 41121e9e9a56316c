/*
 * Checks the main window right after start, the welcome-panel choice that carries over to the next
 * start, and the help and About windows. Each test builds a fresh TestWindow. The settings test
 * finds the private static settingsFile path by reflection. It puts that file back as it found it
 * afterwards, so later starts see the same welcome state.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheWindowStartsWithItsMenuTabsAndWelcomePanel()
        {
            using (TestWindow window = new TestWindow())
            {
                MenuStrip menu = window.Get<MenuStrip>("menuStrip1");
                Assert.Equal(new[] { "&File", "&Help" }, new[] { menu.Items[0].Text, menu.Items[1].Text });
                TabControl tabs = window.Get<TabControl>("tabControl1");
                Assert.Equal(4, tabs.TabPages.Count);
                // Only the Information tab is of use before a structure is loaded.
                Assert.True(tabs.TabPages[0].Enabled);
                Assert.False(tabs.TabPages[2].Enabled);
                // The welcome panel shows when showOnLoadCheckBox is unchecked and stays hidden
                // when it is checked.
                Assert.Equal(!window.Get<CheckBox>("showOnLoadCheckBox").Checked, window.Get<GroupBox>("tutorialWindow").Visible);
            }
        }

        [Fact]
        public void TheWelcomeChoiceHoldsAtTheNextStart()
        {
            string settings = (string)typeof(Form1).GetField("settingsFile", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // kept is null when no settings file existed, which tells the finally block to delete
            // the file rather than rewrite it.
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            try
            {
                // Both values are tried, so a pass cannot come from what the file already held:
                // the first window records the choice and the second, a new start, must show the
                // panel only when hide was false.
                foreach (bool hide in new[] { true, false })
                {
                    using (TestWindow window = new TestWindow())
                    {
                        window.Get<CheckBox>("showOnLoadCheckBox").Checked = hide;
                        // View Tutorial hides the panel and opens the tutorial.
                        Assert.Equal("Tutorial", TestWindow.DismissDialog(() => window.Click("viewTutorial_Click")));
                        Assert.False(window.Get<GroupBox>("tutorialWindow").Visible);
                    }
                    using (TestWindow window = new TestWindow())
                        Assert.Equal(!hide, window.Get<GroupBox>("tutorialWindow").Visible);
                }
            }
            finally
            {
                if (kept == null)
                    File.Delete(settings);
                else
                    File.WriteAllText(settings, kept);
            }
        }

        [Fact]
        public void HelpIndexAndAboutOpenWithTheirContent()
        {
            using (TestWindow window = new TestWindow())
            {
                // myHelpForm is the window's own help instance, so its visibility and text can be
                // read after each handler.
                HelpClass help = window.Get<HelpClass>("myHelpForm");
                window.Click("contentsToolStripMenuItem_Click");
                Assert.True(help.Visible);
                TextBox text = Private.Get<TextBox>(help, "topicText");
                Assert.Contains("OPENING A STRUCTURE", text.Text);
                Assert.Contains("PULLING RESIDUES", text.Text);
                // F1 opens the index at its first topic.
                help.Hide();
                // F1 reaches the form through Form1_KeyDown, the same handler a real key press
                // uses.
                window.Key(Keys.F1);
                Assert.True(help.Visible);
                // The index now selects "Overview", and the same topicText box holds that topic's
                // text.
                Assert.Equal("Overview", Private.Get<ListBox>(help, "index").SelectedItem);
                Assert.StartsWith("This program builds an elastic network model", text.Text);
                help.Hide();
                // DismissDialog closes the modal box and returns its title, which must begin with
                // "About".
                Assert.StartsWith("About", TestWindow.DismissDialog(() => window.Click("aboutToolStripMenuItem_Click")));
            }
        }
    }
}
