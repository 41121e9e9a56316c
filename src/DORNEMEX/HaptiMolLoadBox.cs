/*
 * A small fixed window, centred on the screen and kept out of the taskbar. Its only content is a
 * centred label saying that the structure is loading and that its normal modes are being computed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DORNEMEX
{
    // Shown while a structure loads and its modes are computed.
    public class HaptiMolLoadBox : Form
    {
        public HaptiMolLoadBox()
        {
            Text = "Loading";
            Size = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Loading the structure and computing its normal modes..." });
        }
    }
}
