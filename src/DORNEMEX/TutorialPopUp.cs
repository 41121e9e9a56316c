/*
 * Builds the tutorial window from the help topics. For each title in steps, in that order, it
 * looks up the topic with exactly that title and appends it as a numbered step. The joined text is
 * shown read-only above a Close button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DORNEMEX
{
    // The tutorial: the help topics a first-time user needs, in the order they are used.
    public class TutorialPopUp : Form
    {
        static readonly string[] steps = { "Opening a structure", "Choosing modes", "Pulling residues" };

        public TutorialPopUp()
        {
            Text = "Tutorial";
            Size = new Size(640, 520);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            string text = "";
            int step = 1;
            List<KeyValuePair<string, string>> topics = HelpClass.readTopics();
            // A title with no matching topic is skipped and uses up no step number. Because step++
            // yields its value before incrementing, the first step is Step 1.
            foreach (string wanted in steps)
            {
                foreach (KeyValuePair<string, string> topic in topics)
                {
                    if (topic.Key == wanted)
                        text += "Step " + step++ + ": " + topic.Key + Environment.NewLine + topic.Value + Environment.NewLine + Environment.NewLine;
                }
            }
            // DialogResult OK closes the window when it is shown with ShowDialog, and AcceptButton
            // lets Enter press the button.
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = text });
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
