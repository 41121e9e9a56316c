/*
 * Builds a help window with a list of topics on the left and a read-only text box beside it. The
 * topics are parsed once from the embedded Help.txt when the window is created. Picking the first
 * list entry shows every topic in turn, and picking any other entry shows that one topic. The two
 * click handlers open the window either at the whole text or at the index. When the user closes
 * the window it is only hidden, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DORNEMEX
{
    // The help window: an index of topics beside the text of the chosen topic. The text ships
    // with the program as the embedded resource Help.txt, one "== Topic ==" heading per topic.
    public class HelpClass : Form
    {
        readonly ListBox index;
        readonly TextBox topicText;
        /// <summary>
        /// Filled by a field initializer, which runs before the constructor body, so the index loop
        /// below already has the topics.
        /// </summary>
        readonly List<KeyValuePair<string, string>> topics = readTopics();

        public HelpClass()
        {
            Text = "Help";
            Size = new Size(760, 520);
            ShowInTaskbar = false;
            topicText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            index = new ListBox { Dock = DockStyle.Left, Width = 190, IntegralHeight = false };
            // List entry 0 is this extra item, so list entry n is topic n - 1, and showTopic
            // relies on that offset.
            index.Items.Add("Contents");
            foreach (KeyValuePair<string, string> topic in topics)
                index.Items.Add(topic.Key);
            index.SelectedIndexChanged += (sender, e) => showTopic(index.SelectedIndex);
            Controls.Add(topicText);
            // The filling text box is added before the docked list, so the list claims its left
            // strip first and the text takes the rest.
            Controls.Add(index);
        }

        /// <summary>
        /// Splits the resource into (title, body) pairs in file order, and TutorialPopUp calls it
        /// as well. A line such as "== Modes ==" starts a new topic titled "Modes", because the
        /// three leading and three trailing characters are cut. Every other line goes into the
        /// current body. Lines before the first heading are dropped, since that heading resets the
        /// body. The last topic is added after the loop because no heading follows it.
        /// </summary>
        internal static List<KeyValuePair<string, string>> readTopics()
        {
            List<KeyValuePair<string, string>> read = new List<KeyValuePair<string, string>>();
            using (Stream stream = typeof(HelpClass).Assembly.GetManifestResourceStream("DORNEMEX.Help.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line, title = null, body = "";
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith("== ") && line.EndsWith(" =="))
                    {
                        if (title != null)
                            read.Add(new KeyValuePair<string, string>(title, body.Trim()));
                        title = line.Substring(3, line.Length - 6);
                        body = "";
                    }
                    else
                        body += line + Environment.NewLine;
                }
                if (title != null)
                    read.Add(new KeyValuePair<string, string>(title, body.Trim()));
            }
            return read;
        }

        // Entry 0 is the whole text, the others one topic each.
        void showTopic(int entry)
        {
            if (entry > 0)
            {
                topicText.Text = topics[entry - 1].Value;
                return;
            }
            // Each topic title becomes its own upper-cased line, followed by the body and a blank
            // line.
            string all = "";
            foreach (KeyValuePair<string, string> topic in topics)
                all += topic.Key.ToUpperInvariant() + Environment.NewLine + topic.Value + Environment.NewLine + Environment.NewLine;
            topicText.Text = all;
        }

        public void showHelp_Click(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged only when the index changes, so the
            // direct call below fills the text either way.
            index.SelectedIndex = 0;
            showTopic(0);
            Show();
            Activate();
        }

        public void showIndex_Click(object sender, EventArgs e)
        {
            // If nothing or Contents is selected, the first topic is chosen, and the change event
            // then shows its text.
            if (index.SelectedIndex < 1)
                index.SelectedIndex = 1;
            Show();
            Activate();
            index.Focus();
        }

        // Closing only hides the window, so the menu can show it again.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Other close reasons, such as the application exiting, let the window really close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
