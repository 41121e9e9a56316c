/*
 * Loads structure files through the view's own calls and checks the elastic network model it
 * builds. The file names must be accepted before setupElasticNetwork runs. The tests cover the
 * modes and mobility of the two-chain structure, which node pairs a three-node structure joins by
 * springs, and a mode file given alongside a structure that supplies the modes in place of the
 * solved ones.
 */
using System;
using System.Windows.Forms;
using OpenGLForm;
using Xunit;

namespace DORNEMEX.Tests
{
    // The model through the view's public calls, the way the window loads a structure.
    public unsafe class ModelTests
    {
        /// <summary>
        /// The progress bar is a fresh one, not placed on any form.
        /// </summary>
        static void Load(TestWindow window, params string[] files)
        {
            Assert.True(window.View.recieveELNFileNames(files));
            window.View.setupElasticNetwork(new ProgressBar());
        }

        [Fact]
        public void ATwoChainStructureGivesItsModesAndMobility()
        {
            using (TestWindow window = new TestWindow())
            {
                Load(window, Structures.TwoChains());
                ElasticNetworkModel* m = window.Model;
                COpenGL view = window.View;
                // 24 nodes are the CA atoms of twelve residues in each of two chains; the N atoms
                // are not counted.
                Assert.Equal(24, m->nodeCount);
                // 3N - 6: the six rigid-body modes are dropped, and what is kept ascends.
                Assert.Equal(66, view.getModeCount());
                // The lowest kept eigenvalue is clearly above zero, so no zero mode is left at the
                // front.
                Assert.True(m->eigenvalues[0] > 1e-6);
                for (int k = 0; k < 66; k++)
                {
                    Assert.True(k == 0 || m->eigenvalues[k] >= m->eigenvalues[k - 1]);
                    // Each mode is a 72-value (3 × 24) block; its x components, at stride 3, must
                    // sum to zero, so no kept mode shifts the whole structure along x.
                    double drift = 0;
                    for (int i = 0; i < 24; i++)
                        drift += m->eigenvectors[k * 72 + 3 * i];
                    Assert.Equal(0.0, drift, 6);
                }
                // getRM(n) / getRTotal() must grow strictly with each added mode and reach 1 at
                // all 66, so every mode adds a positive share.
                double share = 0;
                for (int modes = 1; modes <= 66; modes++)
                {
                    double next = view.getRM(modes) / view.getRTotal();
                    Assert.True(next > share);
                    share = next;
                }
                Assert.Equal(1.0, share, 10);
            }
        }

        [Fact]
        public void SpringsJoinOnlyNodesWithinTheCutoff()
        {
            // B is 11 Angstrom from A and C 2 beyond B, so A and C (13 apart) have no spring.
            string file = Structures.Write("three.hdv", Structures.Atom("CA", "GLY", 'A', 1, 0, 0, 0)
                + Structures.Atom("CA", "GLY", 'A', 2, 11, 0, 0) + Structures.Atom("CA", "GLY", 'A', 3, 13, 0, 0));
            using (TestWindow window = new TestWindow())
            {
                Load(window, file);
                ElasticNetworkModel* m = window.Model;
                Assert.Equal(2, m->springCount);
                // springs holds the pairs flat, (0,1) then (1,2); the centroid x is (0 + 11 + 13)
                // / 3 = 8, so A's reference x is −8.
                Assert.Equal(new[] { 0, 1, 1, 2 }, new[] { m->springs[0], m->springs[1], m->springs[2], m->springs[3] });
                // The nodes are centred on their centroid.
                Assert.Equal(-8.0f, m->reference[0], 4);
            }
        }

        [Fact]
        public void ModesFromAPpyFileAreUsedInsteadOfSolving()
        {
            using (TestWindow window = new TestWindow())
            {
                // The mode file's two eigenvalues, 2 and 5, replace the solved spectrum, giving a
                // mode count of 2 and a total of 1/2 + 1/5 = 0.7.
                Load(window, Structures.Modes(24, 2.0, 5.0), Structures.TwoChains());
                Assert.True(window.View.getModesRead());
                Assert.Equal(2, window.View.getModeCount());
                Assert.Equal(1 / 2.0 + 1 / 5.0, window.View.getRTotal(), 10);
            }
        }
    }
}
