/*
 * Drives the 3D view through the form's timer, key, mouse and wheel handlers and checks camera and
 * transform state in the view's private fields and Module1's globals. The first test resizes the
 * window, then rotates the molecule with a left drag and moves it with a right drag. The second
 * sets eye separation through the Advanced Options dialog. The third follows the wheel zoom's
 * glide toward its target camera distance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenGLForm;
using Xunit;

namespace DORNEMEX.Tests
{
    public class ViewTests
    {
        [Fact]
        public void FramesRunTheViewResizesAndNavigationDragsRotateAndMoveTheMolecule()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                window.Form.WindowState = FormWindowState.Normal;
                // A 1001 × 701 window gives a 981 × 481 view; the middle point used below, (490,
                // top + 240), is half of each.
                window.Form.Size = new Size(1001, 701);
                Assert.Equal(981, Module1.ScreenWidth);
                Assert.Equal(481, Module1.ScreenHeight);
                window.Tick(5);
                window.Key(Keys.F6);
                // A horizontal drag through the middle of the view turns the molecule about the
                // vertical axis: the ArcBall maps 100 pixels to 2 * 100 / (width - 1) of its radius.
                float top = window.Get<MenuStrip>("menuStrip1").Bottom;
                float middleX = 490, middleY = top + 240;
                window.Mouse("Form1_MouseDown", MouseButtons.Left, middleX, middleY);
                window.Mouse("Form1_MouseMove", MouseButtons.Left, middleX + 100, middleY);
                window.Mouse("Form1_MouseUp", MouseButtons.Left, middleX + 100, middleY);
                window.Tick(5);
                // sine = 2 × 100 / (981 − 1) ≈ 0.204, so [0,0] should be 1 − 2 × 0.0416 ≈ 0.917,
                // while [1,1] stays 1 and [0,1] stays 0 because y is the axis of the turn.
                float sine = 200.0f / (Module1.ScreenWidth - 1);
                Matrix4f turned = Module1.Transform;
                Assert.Equal(1 - 2 * sine * sine, turned[0, 0], 3);
                Assert.Equal(1.0f, turned[1, 1], 5);
                Assert.Equal(0.0f, turned[0, 1], 5);
                Assert.True(turned[0, 2] > 0);

                // A right drag moves it a tenth of a unit per pixel, screen up being up.
                window.Mouse("Form1_MouseDown", MouseButtons.Right, 300, 300);
                // The drag is +50 pixels in x and −20 in y; at a tenth per pixel, with screen y
                // flipped, that gives 5 right and 2 up.
                window.Mouse("Form1_MouseMove", MouseButtons.Right, 350, 280);
                window.Mouse("Form1_MouseUp", MouseButtons.Right, 350, 280);
                Assert.Equal(5.0f, Private.Get<float>(window.View, "molXtrans"), 4);
                Assert.Equal(2.0f, Private.Get<float>(window.View, "molYtrans"), 4);
            }
        }

        [Fact]
        public void SwappedEyesStaySwappedWhenTheSeparationSliderMoves()
        {
            using (TestWindow window = new TestWindow())
            {
                // File > Advanced Options hands the dialog the view and shows it modally; the
                // posted call uses it and closes it.
                AdvancedOptions options = window.Get<AdvancedOptions>("myAdvOptions");
                // The posted lambda runs only once the modal dialog's loop pumps messages, after
                // the click below has shown the dialog.
                window.Form.BeginInvoke((Action)(() =>
                {
                    Private.Get<CheckBox>(options, "swapEyesChecked").Checked = true;
                    Private.Get<TrackBar>(options, "trackBar1").Value = 100;
                    Private.Call(options, "trackBar1_Scroll", options, EventArgs.Empty);
                    options.Close();
                }));
                Private.Call(window.Form, "advancedOptionsToolStripMenuItem_Click", null, EventArgs.Empty);
                // With swap on and the slider at 100 the separation is −10; unticking swap
                // afterwards gives +10, so the slider's magnitude outlives the swap.
                Assert.Equal(-10.0f, Private.Get<float>(window.View, "eyeSeperation"));
                Private.Get<CheckBox>(options, "swapEyesChecked").Checked = false;
                Assert.Equal(10.0f, Private.Get<float>(window.View, "eyeSeperation"));
            }
        }

        [Fact]
        public void TheWheelZoomGlidesToItsTarget()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                COpenGL view = window.View;
                view.setLastFrameTime(40);
                window.Mouse("Form1_MouseWheel", MouseButtons.None, 0, 0, 120);
                float target = Private.Get<float>(view, "newCamZ"), camera = Private.Get<float>(view, "currentCamZ");
                // One notch of delta 120 puts the target at 400 − 20.1 = 379.9.
                Assert.Equal(400.0f - 20.1f, target, 3);
                int idles = 0;
                // Each Idle must move the camera toward the target without overshooting; the
                // 100-pass cap ends a glide that never lands.
                while (camera != target && idles++ < 100)
                {
                    view.Idle();
                    float next = Private.Get<float>(view, "currentCamZ");
                    Assert.True(next <= camera && next >= target);
                    camera = next;
                }
                // The glide must take between 10 and 30 Idle calls: neither a single jump nor a
                // crawl.
                Assert.InRange(idles, 10, 30);
            }
        }
    }
}
