/*
 * Builds a fixed-size About dialog that shows the assembly's name and version with a short
 * description, centred on its parent and closed by an OK button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DORNEMEX
{
    public class About : Form
    {
        public About()
        {
            AssemblyName assembly = typeof(About).Assembly.GetName();
            Text = "About " + assembly.Name;
            Size = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Giving the button DialogResult OK lets it close the dialog when it is shown modally,
            // and AcceptButton makes Enter press it.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Text = assembly.Name + " " + assembly.Version + "\n\nAn elastic network model of a protein: its normal modes, and residues pulled with the mouse to see the network deform."
            });
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
