/*
 * Drives the residue search and colouring controls of a TestWindow on the two-chain structure. It
 * checks the resulting highlight flags, result texts and per-node colours. Add fills the residue
 * and chain boxes and clicks the search, and Highlighted collects the nodes whose flag is
 * non-zero. colourData holds three floats per node, so node n starts at index 3 * n.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public unsafe class ColouringTests
    {
        static void Add(TestWindow window, string residues, string chain)
        {
            window.Get<TextBox>("resStringText").Text = residues;
            window.Get<TextBox>("chainIDBox").Text = chain;
            window.Click("performSearch_Click");
        }

        static int[] Highlighted(ElasticNetworkModel* m)
        {
            System.Collections.Generic.List<int> nodes = new System.Collections.Generic.List<int>();
            for (int i = 0; i < m->nodeCount; i++)
                if (m->highlighted[i] != 0)
                    nodes.Add(i);
            return nodes.ToArray();
        }

        [Fact]
        public void ARangeInChainAIsHighlightedAndListed()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                // Residues 2 to 4 of chain A land on nodes 1 to 3, so residue n of chain A is node
                // n - 1.
                Add(window, "2-4", "A");
                Assert.Equal(new[] { 1, 2, 3 }, Highlighted(window.Model));
                // Each listed residue ends with a line break, which leaves an empty last line.
                Assert.Equal(new[] { "LYS 2 A", "ALA 3 A", "LYS 4 A", "" }, window.Get<TextBox>("residueListBox").Lines);
                // Indices 7 and 8 are the second and third components of node 2, one of the
                // highlighted nodes.
                Assert.Equal(1.0f, window.Model->colourData[3 * 2 + 1]);
                Assert.Equal(0.0f, window.Model->colourData[3 * 2 + 2]);
            }
        }

        [Fact]
        public void TheChainBoxListsAndUnknownResiduesAreHandled()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                // Residue 5 of chain B is node 16, which puts the first residue of chain B at node
                // 12.
                Add(window, "5", "B");
                Assert.Equal(new[] { 16 }, Highlighted(window.Model));
                Assert.Equal("Residue 5 found", window.Get<TextBox>("resultsString").Text);
                // The chain box's prompt searches every chain; a list adds each residue.
                Add(window, "5,7", "Enter Chain ID");
                // Node 16 from the earlier search stays highlighted and is counted once, and chain
                // A's residues 5 and 7 add nodes 4 and 6.
                Assert.Equal(new[] { 4, 6, 16 }, Highlighted(window.Model));
                foreach (string unknown in new[] { "999", "abc" })
                {
                    Add(window, unknown, "A");
                    Assert.Equal("Residue " + unknown + " not found", window.Get<TextBox>("resultsString").Text);
                }
                // Neither unknown residue changes the set of highlighted nodes.
                Assert.Equal(3, Highlighted(window.Model).Length);
            }
        }

        [Fact]
        public void RemoveAllAndTheChainColouringsReachTheDrawnColours()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Open(Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                // The first component of node 0, read before any highlighting.
                float grey = m->colourData[0];
                Add(window, "1", "A");
                window.Click("removeAll_Click");
                Assert.Empty(Highlighted(m));
                Assert.Equal("", window.Get<TextBox>("residueListBox").Text);
                // After Remove All, node 0's third component again equals that earlier first
                // component.
                Assert.Equal(grey, m->colourData[2]);

                window.Get<CheckBox>("colourChains").Checked = true;
                Assert.Equal("Coloured all Chains", window.Get<TextBox>("residueListBox").Text);
                // Node 12, the first of chain B, gets a colour different from node 0's. Node 11,
                // the last of chain A, keeps the same colour as node 0.
                Assert.NotEqual(m->colourData[0], m->colourData[3 * 12]);
                Assert.Equal(m->colourData[0], m->colourData[3 * 11]);

                // Chainbow: blue at the start of each chain, red at its end.
                window.Get<CheckBox>("chainbowToggle").Checked = true;
                // Indices 36 to 38 are node 12, the first node of chain B, and indices 69 to 71
                // are node 23, its last.
                Assert.Equal(new[] { 0.0f, 0.0f, 1.0f }, new[] { m->colourData[36], m->colourData[37], m->colourData[38] });
                Assert.Equal(new[] { 1.0f, 0.0f, 0.0f }, new[] { m->colourData[69], m->colourData[70], m->colourData[71] });
            }
        }
    }
}
