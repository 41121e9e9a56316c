/*
 * Checks how the mode-selection controls of a window opened on the two-chain structure change the
 * model, read back through its pointer. Each test sets check boxes, the slider or the handler that
 * restores all modes. It then compares the model's used-mode fields, forceScaler and labels with
 * values worked out from the model's own eigenvalues. Percentage recomputes the fluctuation label
 * separately from the form, so the label must agree with the 1/eigenvalue weighting.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public unsafe class ModeTests
    {
        /// <summary>
        /// Weights each mode by 1/eigenvalue and returns the chosen modes' share of the sum over
        /// all modeCount modes, in the label's exact wording with one decimal; for eigenvalues 1, 2
        /// and 4 and modes 0 and 2, chosen = 1.25 and total = 1.75, giving "71.4%".
        /// </summary>
        static string Percentage(ElasticNetworkModel* m, params int[] modes)
        {
            double chosen = 0, total = 0;
            foreach (int mode in modes)
                chosen += 1 / m->eigenvalues[mode];
            for (int k = 0; k < m->modeCount; k++)
                total += 1 / m->eigenvalues[k];
            return "Fluctation Percentage: " + (100 * chosen / total).ToString("F1") + "%";
        }

        [Fact]
        public void CheckingModesOneAndThreeUsesExactlyThoseModes()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                CheckBox[] boxes = window.Get<CheckBox[]>("modeArray");
                boxes[0].Checked = true;
                boxes[2].Checked = true;
                // Checking any box takes the model off all modes; usedModes then holds the checked
                // indices 0 and 2 in that order.
                Assert.Equal(0, m->useAllModes);
                Assert.Equal(new[] { 0, 2 }, new[] { m->usedModes[0], m->usedModes[1] });
                Assert.Equal(2, m->usedModeCount);
                Assert.Equal("Amount of Modes Selected:  2", window.Get<Label>("currentModesSelectedLabel").Text);
                Assert.Equal(Percentage(m, 0, 2), window.Get<Label>("flucPercLabel").Text);
            }
        }

        [Fact]
        public void TheSliderUsesTheFirstModesAndSelectMaximumReturnsToAll()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // The slider is driven through its handlers in a user's order: press, then value 5
                // and Scroll.
                Private.Call(window.Form, "modeSlider_MouseDown", window.Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                window.Get<TrackBar>("modeSlider").Value = 5;
                window.Click("modeSlider_Scroll");
                // A slider value of 5 selects modes 0 through 4.
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, new[] { m->usedModes[0], m->usedModes[1], m->usedModes[2], m->usedModes[3], m->usedModes[4] });
                Assert.Equal(5, m->usedModeCount);
                Assert.Equal(Percentage(m, 0, 1, 2, 3, 4), window.Get<Label>("flucPercLabel").Text);

                // This handler returns the model to all modes, with useAllModes 1, simMode 0 and
                // the full 100.0% on the label.
                window.Click("uncheckAllModes_Click");
                Assert.Equal(1, m->useAllModes);
                Assert.Equal(0, window.Get<int>("simMode"));
                Assert.Equal("Fluctation Percentage: 100.0%", window.Get<Label>("flucPercLabel").Text);
            }
        }

        [Fact]
        public void UncheckingTheLastBoxUsesAllModesWithTheirForceScaler()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                CheckBox[] boxes = window.Get<CheckBox[]>("modeArray");
                boxes[2].Checked = true;
                // With one mode selected, forceScaler follows that mode's eigenvalue, compared to
                // 10 decimal places.
                Assert.Equal(m->eigenvalues[2], m->forceScaler, 10);
                // Clearing the only checked box leaves no selection, which the form treats as all
                // modes, with forceScaler back on mode 0's eigenvalue.
                boxes[2].Checked = false;
                Assert.Equal(1, m->useAllModes);
                Assert.Equal(m->eigenvalues[0], m->forceScaler, 10);
                Assert.Equal("Fluctation Percentage: 100.0%", window.Get<Label>("flucPercLabel").Text);
            }
        }
    }
}
