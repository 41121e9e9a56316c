/*
 * Checks loading and saving through a TestWindow. After a load, the tabs and mode controls are
 * enabled and sized to the model. A second load replaces the first, and a mode file without a
 * structure is refused with a dialog. A saved deformed structure reopens with the same nodes and
 * coordinates.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public unsafe class FileTests
    {
        [Fact]
        public void OpeningAStructureBringsTheTabsAndModeControlsAlive()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                Assert.True(window.View.proteinStatus());
                Assert.True(window.Get<TabPage>("elasticNetworkTab").Enabled);
                Assert.True(window.Get<TabPage>("viewingTab").Enabled);
                Assert.True(window.Get<TabPage>("ELN_InfoTab").Enabled);
                foreach (CheckBox mode in window.Get<CheckBox[]>("modeArray"))
                    Assert.True(mode.Enabled);
                foreach (string control in new[] { "modes1_10", "modes11_20", "uncheckAllModes", "modeSlider", "hideSpheres", "showSelectedAtoms", "showForces" })
                    Assert.True(window.Get<Control>(control).Enabled, control);
                // The slider's maximum follows the number of modes the view reports.
                Assert.Equal(window.View.getModeCount(), window.Get<TrackBar>("modeSlider").Maximum);
                // The label text is asserted exactly as the form writes it.
                Assert.Equal("Fluctation Percentage: 100.0%", window.Get<Label>("flucPercLabel").Text);
            }
        }

        [Fact]
        public void ASecondLoadReplacesTheFirstAndOffersOnlyItsModes()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                // Modes(24, 2.0, 5.0) supplies two modes for the same 24 nodes, so the slider's
                // maximum is 2 and only mode boxes 0 and 1 stay enabled.
                window.Open(Structures.TwoChains(), Structures.Modes(24, 2.0, 5.0));
                Assert.True(window.Get<bool>("loadedELNEMO"));
                Assert.Equal(2, window.Get<TrackBar>("modeSlider").Maximum);
                CheckBox[] modes = window.Get<CheckBox[]>("modeArray");
                Assert.True(modes[1].Enabled);
                Assert.False(modes[2].Enabled);
                Assert.Equal(24, window.Model->nodeCount);
            }
        }

        [Fact]
        public void APpyFileWithoutAStructureIsRefusedAndChangesNothing()
        {
            using (TestWindow window = new TestWindow())
            {
                // DismissDialog returns the title of the dialog raised during the call, here the
                // setup error.
                string title = TestWindow.DismissDialog(() => window.Open(Structures.Modes(24, 2.0)));
                Assert.Equal("Elastic Network Setup Error", title);
                Assert.False(window.View.proteinStatus());
                // The rendering flag, the view status and the tab must all be as they were before
                // the refused load.
                Assert.False(window.Get<bool>("renderingELN"));
                Assert.False(window.Get<TabPage>("elasticNetworkTab").Enabled);
            }
        }

        [Fact]
        public void TheSavedDeformedStructureOpensAgainWithTheSameNodes()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // Keeps a force of (3, 0, 1) on node 4, so the saved positions differ from the
                // loaded ones.
                Module1.keepELNForce(m, 4, 3.0f, 0.0f, 1.0f);
                Module1.calculateELNDeformation(m);
                // The 72 floats are three coordinates for each of the 24 nodes.
                float[] saved = new float[72];
                for (int i = 0; i < 72; i++)
                    saved[i] = m->positions[i];
                string file = Structures.Write("saved.hdv", "");
                Private.Call(window.Form, "saveStructure", file);

                window.Open(file);
                m = window.Model;
                Assert.Equal(24, m->nodeCount);
                // Node 23 reads as residue 12 of chain B, so residue names, numbers and chains
                // survive the save.
                Assert.Equal("LYS 12 B", Module1.describeELNResidue(m, 23));
                for (int i = 0; i < 72; i++)
                    Assert.Equal(saved[i], m->reference[i], 0.002);
            }
        }
    }
}
