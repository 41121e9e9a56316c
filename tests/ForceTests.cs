/*
 * Exercises the force simulation: a mouse pull on a node, kept forces, the response to a force
 * along the first mode, undo and clear, and the demo's completion rule. Displacement compares one
 * coordinate of the current positions with the reference. Some tests drive the form through
 * TestWindow, settling or ticking it so the simulation and timers catch up. Others call
 * keepELNForce and calculateELNDeformation on the model directly.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public unsafe class ForceTests
    {
        static float Displacement(ElasticNetworkModel* m, int i)
        {
            // Coordinates are stored three per node with x first, so index 15 is node 5's x.
            return m->positions[i] - m->reference[i];
        }

        // Press on node 5 in Simulate mode and drag 200 pixels right: the force is +x.
        static void Pull(TestWindow window, bool release)
        {
            float x, y;
            // ScreenPoint gives the pixel where node 5 is drawn, so the press lands on it and
            // selects atom 5.
            window.ScreenPoint(5, out x, out y);
            window.Mouse("Form1_MouseDown", MouseButtons.Left, x, y);
            Assert.True(window.Get<bool>("atomHasBeenSelected"));
            Assert.Equal(5, window.Get<int>("atomNumber"));
            window.Mouse("Form1_MouseMove", MouseButtons.Left, x + 200, y);
            // Settle lets the simulation respond before node 5's x displacement is checked.
            window.Settle();
            Assert.True(Displacement(window.Model, 15) > 0);
            if (release)
            {
                window.Mouse("Form1_MouseUp", MouseButtons.Left, x + 200, y);
                window.Settle();
            }
        }

        [Fact]
        public void APulledResidueWithSaveForcesOnStaysDisplacedAndIsListed()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                // F7 switches the view to Simulate mode, where a press can pick a node.
                window.Key(Keys.F7);
                window.Get<CheckBox>("saveForces").Checked = true;
                Pull(window, true);
                // With saveForces on, the released pull becomes one kept force and the node stays
                // displaced.
                Assert.Equal(1, window.Model->keptForceCount);
                Assert.True(Displacement(window.Model, 15) > 0);
                window.Tick(10);
                // Node 5 is residue LYS 6 of chain A, and its kept force is listed as (1.00, 0.00,
                // 0.00), the +x direction of the drag.
                Assert.StartsWith("1. LYS 6 A: (1.00, 0.00, 0.00)", window.Get<RichTextBox>("appliedForcesTextBox").Text);
                Assert.Contains("Residue: LYS 6 A", window.Get<RichTextBox>("realTimeForceBox").Text);
                Assert.Contains("Largest displacement", window.Get<RichTextBox>("realTimeForceBox2").Text);

                // A press on empty space picks nothing.
                window.Mouse("Form1_MouseDown", MouseButtons.Left, 2, window.Get<MenuStrip>("menuStrip1").Bottom + 2);
                Assert.False(window.Get<bool>("atomHasBeenSelected"));
            }
        }

        [Fact]
        public void WithoutSaveForcesAReleasedForceLeavesNoDisplacement()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                window.Key(Keys.F7);
                Pull(window, true);
                // Without saveForces nothing is kept, and all 72 coordinates return to their
                // reference values to five decimals.
                Assert.Equal(0, window.Model->keptForceCount);
                for (int i = 0; i < 72; i++)
                    Assert.Equal(0.0f, Displacement(window.Model, i), 5);
            }
        }

        [Fact]
        public void AForceAlongModeOneMovesTheNetworkAlongModeOne()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // The force scaler makes a unit force along the lowest mode move 1 Angstrom.
                for (int i = 0; i < 72; i++)
                    m->keptForceSum[i] = (float)m->eigenvectors[i];
                // With the first 72 eigenvector entries set as the kept force sum, the
                // displacement must equal those same entries to four decimals.
                Module1.calculateELNDeformation(m);
                for (int i = 0; i < 72; i++)
                    Assert.Equal(m->eigenvectors[i], Displacement(m, i), 4);
            }
        }

        [Fact]
        public void UndoRestoresThePreviousShapeAndClearAllKeepsNone()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // Node 3 is pushed along x, then node 20 along y. Index 61 = 3 * 20 + 1 is node
                // 20's y, which the second force moves.
                Module1.keepELNForce(m, 3, 1.0f, 0.0f, 0.0f);
                Module1.calculateELNDeformation(m);
                float[] first = new float[72];
                for (int i = 0; i < 72; i++)
                    first[i] = m->positions[i];
                Module1.keepELNForce(m, 20, 0.0f, 2.0f, 0.0f);
                Module1.calculateELNDeformation(m);
                Assert.NotEqual(first[61], m->positions[61]);

                // Undo drops only the last kept force, so the shape returns to the one after the
                // first force and node 20 is no longer selected.
                window.Click("undoSelection_Click");
                Module1.calculateELNDeformation(m);
                for (int i = 0; i < 72; i++)
                    Assert.Equal(first[i], m->positions[i], 5);
                Assert.Equal(0, m->selected[20]);

                // Clear all leaves no kept force and no displacement.
                window.Click("resetSimulation_Click");
                Module1.calculateELNDeformation(m);
                Assert.Equal(0, m->keptForceCount);
                for (int i = 0; i < 72; i++)
                    Assert.Equal(0.0f, Displacement(m, i), 5);
            }
        }

        [Fact]
        public void ADemoRunEndsWhenAKeptForceComesWithinTenPercentOfItsTarget()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // One tick after the start, the instructions name the target residue the demo
                // chose.
                window.Click("startDemo_Click");
                window.Tick(1);
                Assert.Contains("Target: residue " + Module1.describeELNResidue(m, m->demoAtom), window.Get<RichTextBox>("instructionText").Text);
                float* target = m->demoForce;
                // At 0.85 of the target the force is 15 percent short, outside the ten percent
                // window, so no demo completes.
                Module1.keepELNForce(m, m->demoAtom, 0.85f * target[0], 0.85f * target[1], 0.85f * target[2]);
                window.Tick(1);
                Assert.Equal(0, window.Get<int>("demosCompleted"));
                // A further 0.2 on the same node completes the run, which fits the two kept forces
                // adding up to 1.05 times the target, 5 percent off.
                Module1.keepELNForce(m, m->demoAtom, 0.2f * target[0], 0.2f * target[1], 0.2f * target[2]);
                window.Tick(1);
                Assert.Equal(1, window.Get<int>("demosCompleted"));
                // After completion the demo no longer asks for a mode update, and a time taken is
                // recorded.
                Assert.False(window.Get<bool>("demoModeUpdateRequired"));
                Assert.True(window.Get<double>("totalTimeTaken") >= 0);
                // The results record, reached through the address of a private field, holds the
                // demo node's residue number as its first entry.
                DemoModeResults* results = (DemoModeResults*)Private.Address(window.Form, "myResults");
                Assert.Equal(m->residueNumbers[m->demoAtom], results->residue[0]);
            }
        }
    }
}
