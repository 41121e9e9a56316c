/*
 * Builds an elastic network model of a protein's CA atoms in unmanaged memory and computes how it
 * deforms under forces. A structure file becomes centred nodes, springs join node pairs within the
 * cut-off, and the network's Hessian is diagonalised unless modes of matching length were read
 * from a .ppy file. Kept and dragged forces are projected onto the modes in use by a polling
 * thread whenever forcesChanged is set, which the editing calls raise. Other functions pack
 * positions, selections, springs, backbone and colours into arrays for drawing, and write PDB
 * records, a per-residue CSV and a random demo target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;

namespace DORNEMEX
{
    // The elastic network model of one structure. It lives in the 2168 bytes that
    // COpenGL.recieveELNFileNames allocates; its arrays are unmanaged memory from Module1.@new.
    public unsafe struct ElasticNetworkModel
    {
        // Nodes: one per CA atom, in file order.
        public int nodeCount;
        public float* reference;        // 3 per node, centred on the centroid
        public float* positions;        // 3 per node, reference plus the current displacement
        public sbyte* residueNames;     // 4 per node, null-terminated
        public int* residueNumbers;
        public sbyte* chains;
        /// <summary>
        /// Holds the structure file's path, cut to 259 characters so the terminating zero fits; the
        /// diagnostics CSV is named from it.
        /// </summary>
        public fixed char structurePath[260];

        // Springs
        public float cutoff;
        /// <summary>
        /// Number of node pairs; springs holds twice as many ints.
        /// </summary>
        public int springCount;
        public int* springs;            // 2 node numbers per spring
        public int* springCounts;       // springs per node

        // Modes, in ascending eigenvalue order
        public int modeCount;
        public int modeLength;          // components per stored mode vector
        public double* eigenvalues;
        public double* eigenvectors;    // modeCount vectors of modeLength
        /// <summary>
        /// Nonzero only after readPPYFile; calculateELNModes keeps read modes only while modeLength
        /// also equals three times nodeCount, and clears this when it solves.
        /// </summary>
        public int modesRead;           // the modes came from a .ppy file
        public int modeState;           // 2 = all kept modes, otherwise the list in usedModes
        /// <summary>
        /// When nonzero, or when modeState is 2, every kept mode is used and the usedModes list is
        /// ignored.
        /// </summary>
        public int useAllModes;
        public int usedModeCount;
        public int* usedModes;          // 0-based mode indices, room for every mode
        /// <summary>
        /// Multiplies every displacement; calculateELNForceScaler sets it from the lowest
        /// eigenvalue in use.
        /// </summary>
        public double forceScaler;

        // Forces
        public int keptForceCount, keptForceCapacity;
        public int* keptForceAtoms;
        public float* keptForces;       // 3 per kept force
        public float* keptForceSum;     // 3 per node: the kept forces on that node
        public int dragAtom;            // -1 while no force is dragged
        public fixed float dragForce[3];
        /// <summary>
        /// Raised by the calls that change forces or modes and cleared by runELNSimulation on the
        /// other thread, hence volatile.
        /// </summary>
        public volatile int forcesChanged;
        /// <summary>
        /// -1 until a deformation finds a node that moved; maxDisplacement is that node's distance
        /// from its reference position.
        /// </summary>
        public int maxDisplacementAtom;
        public float maxDisplacement;

        // Selection and colours
        public byte* picked;
        public byte* selected;
        /// <summary>
        /// Nodes whose colourData entry holds a highlight colour that prepareELNColourData must not
        /// overwrite.
        /// </summary>
        public byte* highlighted;
        public float* baseColours;      // 3 per node: the current colouring

        // Arrays the view draws from
        public float* atomData;
        /// <summary>
        /// Number of packed points at the start of selectionData.
        /// </summary>
        public int selectionCount;
        public float* selectionData;
        public float* springData;
        /// <summary>
        /// Number of line segments, six floats each, at the start of backboneData.
        /// </summary>
        public int backboneCount;
        public float* backboneData;
        public float* colourData;

        // Demo run target
        public int demoAtom;
        public fixed float demoForce[3];
    }

    public static unsafe partial class Module1
    {
        // The mode slider's maximum: no more modes are kept than it can select.
        public const int maximumELNModes = 200;
        /// <summary>
        /// The six lowest eigenpairs of the Hessian, three translations and three rotations with
        /// eigenvalue near zero, carry no deformation and are skipped.
        /// </summary>
        const int rigidBodyModes = 6;

        /// <summary>
        /// Six RGB triples; colourELNChains cycles through them, so a seventh chain gets the first
        /// colour again.
        /// </summary>
        static readonly float[] chainPalette =
        {
            0.25f, 0.55f, 1.0f,   1.0f, 0.45f, 0.2f,   0.3f, 0.85f, 0.3f,
            1.0f, 0.85f, 0.2f,    0.75f, 0.4f, 1.0f,   0.2f, 0.85f, 0.85f
        };

        /// <summary>
        /// Zeroes every byte of the struct, so all pointers are null and all counts zero, then sets
        /// the three node indices that use -1 for none.
        /// </summary>
        public static ElasticNetworkModel* constructElasticNetworkModel(ElasticNetworkModel* memory)
        {
            byte* bytes = (byte*)memory;
            for (int i = 0; i < sizeof(ElasticNetworkModel); i++)
                bytes[i] = 0;
            memory->dragAtom = -1;
            memory->demoAtom = -1;
            memory->maxDisplacementAtom = -1;
            return memory;
        }

        public static void initialiseElasticNetworkModel(ElasticNetworkModel* m)
        {
            // Springs are made only between nodes less than 12 units apart, all modes are in use
            // and the displacement is not scaled.
            m->cutoff = 12.0f;
            m->modeState = 2;
            m->useAllModes = 1;
            m->forceScaler = 1.0;
        }

        // Frees every array; the model's own memory is freed by the caller with delete.
        public static void destroyElasticNetworkModel(ElasticNetworkModel* m)
        {
            // Each release nulls its pointers and zeroes its counts, so no freed array stays
            // reachable through the model afterwards.
            releaseELNNodes(m);
            releaseELNModes(m);
        }

        static void releaseELNNodes(ElasticNetworkModel* m)
        {
            delete(m->reference); delete(m->positions); delete(m->residueNames);
            delete(m->residueNumbers); delete(m->chains); delete(m->springs); delete(m->springCounts);
            delete(m->keptForceAtoms); delete(m->keptForces); delete(m->keptForceSum);
            delete(m->picked); delete(m->selected); delete(m->highlighted); delete(m->baseColours);
            delete(m->atomData); delete(m->selectionData); delete(m->springData);
            delete(m->backboneData); delete(m->colourData);
            // Nulling and zeroing here make the model read as empty, with no nodes, springs, kept
            // forces or drawing arrays.
            m->reference = m->positions = m->keptForces = m->keptForceSum = m->baseColours = null;
            m->atomData = m->selectionData = m->springData = m->backboneData = m->colourData = null;
            m->residueNames = m->chains = null;
            m->residueNumbers = m->springs = m->springCounts = m->keptForceAtoms = null;
            m->picked = m->selected = m->highlighted = null;
            m->nodeCount = m->springCount = m->keptForceCount = m->keptForceCapacity = 0;
            m->selectionCount = m->backboneCount = 0;
        }

        static void releaseELNModes(ElasticNetworkModel* m)
        {
            // usedModes is freed with the modes, so the mode list is empty until
            // setupSelectedELNModes reallocates it.
            delete(m->eigenvalues); delete(m->eigenvectors); delete(m->usedModes);
            m->eigenvalues = m->eigenvectors = null;
            m->usedModes = null;
            m->modeCount = m->modeLength = m->usedModeCount = 0;
        }

        /// <summary>
        /// Invariant culture so a decimal point parses the same on every locale; ok is false for
        /// text that is not a number.
        /// </summary>
        static float parseFloat(string text, out bool ok)
        {
            float value;
            ok = float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        // Reads the CA atoms of a PDB-format structure; each one becomes a node, in file order.
        public static void readHDVFile(ElasticNetworkModel* m, string file)
        {
            // The accepted atoms are collected in lists first because the node count is not known
            // until the whole file is read.
            List<string> names = new List<string>();
            List<int> numbers = new List<int>();
            List<char> chainIDs = new List<char>();
            List<float> coordinates = new List<float>();
            foreach (string line in File.ReadLines(file))
            {
                // Fixed PDB columns: the record name fills columns 0 to 5, the atom name 12 to 15,
                // and 54 characters are needed to reach the end of z; other atoms, short lines and
                // other records are skipped.
                if (line.Length < 54 || !(line.StartsWith("ATOM  ") || line.StartsWith("HETATM"))
                    || line.Substring(12, 4).Trim() != "CA")
                    continue;
                int number;
                bool okX, okY, okZ;
                // x, y and z take eight columns each from 30, 38 and 46; a record whose
                // coordinates or residue number (columns 22 to 25) fail to parse is skipped, not
                // treated as an error.
                float x = parseFloat(line.Substring(30, 8), out okX);
                float y = parseFloat(line.Substring(38, 8), out okY);
                float z = parseFloat(line.Substring(46, 8), out okZ);
                if (!int.TryParse(line.Substring(22, 4), out number) || !okX || !okY || !okZ)
                    continue;
                // Residue name from columns 17 to 19 and chain identifier from column 21.
                names.Add(line.Substring(17, 3).Trim());
                numbers.Add(number);
                chainIDs.Add(line[21]);
                coordinates.Add(x); coordinates.Add(y); coordinates.Add(z);
            }

            // A later structure file replaces an earlier one.
            releaseELNNodes(m);
            // The old node arrays, springs and kept forces were freed above but the modes stay;
            // calculateELNModes replaces them when their length no longer equals 3 * n.
            int n = names.Count;
            m->nodeCount = n;
            m->reference = (float*)newZeroed(3 * n, sizeof(float));
            m->positions = (float*)newZeroed(3 * n, sizeof(float));
            m->residueNames = (sbyte*)newZeroed(4 * n, 1);
            m->residueNumbers = (int*)newZeroed(n, sizeof(int));
            m->chains = (sbyte*)newZeroed(n, 1);
            m->springCounts = (int*)newZeroed(n, sizeof(int));
            m->keptForceSum = (float*)newZeroed(3 * n, sizeof(float));
            m->picked = (byte*)newZeroed(n, 1);
            m->selected = (byte*)newZeroed(n, 1);
            m->highlighted = (byte*)newZeroed(n, 1);
            m->baseColours = (float*)newZeroed(3 * n, sizeof(float));

            // Each coordinate is divided by n as it is added; with no nodes the loop never runs,
            // so there is no division by zero. Nodes at x = 0 and x = 4 give a centroid x of 2 and
            // reference x of -2 and 2.
            double[] centroid = new double[3];
            for (int i = 0; i < 3 * n; i++)
                centroid[i % 3] += coordinates[i] / (double)n;
            for (int i = 0; i < n; i++)
            {
                for (int c = 0; c < 3; c++)
                {
                    m->reference[3 * i + c] = (float)(coordinates[3 * i + c] - centroid[c]);
                    // The undeformed model starts with positions equal to the reference and a
                    // uniform grey colour.
                    m->positions[3 * i + c] = m->reference[3 * i + c];
                    m->baseColours[3 * i + c] = 0.8f;
                }
                // At most three characters go into each four-byte name slot, leaving the fourth
                // for the terminator that new string(sbyte*) stops at.
                for (int c = 0; c < names[i].Length && c < 3; c++)
                    m->residueNames[4 * i + c] = (sbyte)names[i][c];
                m->residueNumbers[i] = numbers[i];
                m->chains[i] = (sbyte)chainIDs[i];
            }

            // structurePath has 260 chars, so at most 259 are copied and the zero goes at index
            // length.
            int length = Math.Min(file.Length, 259);
            for (int c = 0; c < length; c++)
                m->structurePath[c] = file[c];
            m->structurePath[length] = '\0';
        }

        // Reads precomputed modes: "VECTOR k VALUE eigenvalue" and then one "x y z" line per node.
        public static void readPPYFile(ElasticNetworkModel* m, string file)
        {
            // values and vectors stay parallel: each header line adds one entry to both, and
            // coordinate lines extend the newest vector.
            List<double> values = new List<double>();
            List<List<double>> vectors = new List<List<double>>();
            foreach (string line in File.ReadLines(file))
            {
                // Tokens are split on spaces and tabs, so column alignment does not matter;
                // numeric lines before the first header are ignored.
                string[] tokens = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double a, b, c;
                if (tokens.Length >= 4 && tokens[0] == "VECTOR" && tokens[2] == "VALUE"
                    && double.TryParse(tokens[3], NumberStyles.Float, CultureInfo.InvariantCulture, out a))
                {
                    values.Add(a);
                    vectors.Add(new List<double>());
                }
                else if (vectors.Count > 0 && tokens.Length >= 3
                    && double.TryParse(tokens[0], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                    && double.TryParse(tokens[1], NumberStyles.Float, CultureInfo.InvariantCulture, out b)
                    && double.TryParse(tokens[2], NumberStyles.Float, CultureInfo.InvariantCulture, out c))
                {
                    vectors[vectors.Count - 1].AddRange(new[] { a, b, c });
                }
            }
            // A file with no header line leaves the existing modes untouched.
            if (values.Count == 0)
                return;

            releaseELNModes(m);
            m->modeCount = values.Count;
            // The stored vector length comes from the first mode; shorter later vectors leave
            // their remaining components as allocated and longer ones are cut to this length.
            m->modeLength = vectors[0].Count;
            m->eigenvalues = (double*)newZeroed(m->modeCount, sizeof(double));
            m->eigenvectors = (double*)newZeroed((long)m->modeCount * m->modeLength, sizeof(double));
            for (int k = 0; k < m->modeCount; k++)
            {
                m->eigenvalues[k] = values[k];
                for (int i = 0; i < m->modeLength && i < vectors[k].Count; i++)
                    m->eigenvectors[(long)k * m->modeLength + i] = vectors[k][i];
            }
            // Marks the modes as read so calculateELNModes uses them instead of solving, provided
            // modeLength equals three times the node count.
            m->modesRead = 1;
        }

        static void advance(ProgressBar bar, int value)
        {
            // Refresh redraws the bar at once rather than waiting for the message loop.
            bar.Value = value;
            bar.Refresh();
        }

        // One spring of constant 1 between every pair of nodes closer than the cut-off.
        public static void buildELNConnections(ElasticNetworkModel* m, ProgressBar bar)
        {
            // The bar runs from 0 to 100: building springs covers 0 to 40, the Hessian reaches 50
            // and calculateELNModes ends at 100.
            bar.Minimum = 0;
            bar.Maximum = 100;
            advance(bar, 0);
            int n = m->nodeCount;
            List<int> pairs = new List<int>();
            float cutoffSquared = m->cutoff * m->cutoff;
            // Each unordered pair is tested once, j below i, on the reference coordinates, not the
            // deformed ones; the test is strict, so with the default 12 a pair exactly 12 apart
            // gets no spring.
            for (int i = 0; i < n; i++)
            {
                m->springCounts[i] = 0;
                for (int j = 0; j < i; j++)
                {
                    if (distanceSquared(m->reference, i, j) < cutoffSquared)
                    {
                        // Stored as (j, i) with j < i, and both nodes' spring counts grow.
                        pairs.Add(j);
                        pairs.Add(i);
                        m->springCounts[i]++;
                        m->springCounts[j]++;
                    }
                }
                // Progress every 50 nodes, scaled into 0..40: with n = 1000, i = 500 sets 20.
                if (i % 50 == 0)
                    advance(bar, 40 * i / n);
            }
            // springData is freed and nulled so renderArray allocates it again at the new spring
            // count on the next draw.
            delete(m->springs);
            delete(m->springData);
            m->springData = null;
            m->springCount = pairs.Count / 2;
            m->springs = (int*)newZeroed(pairs.Count, sizeof(int));
            for (int i = 0; i < pairs.Count; i++)
                m->springs[i] = pairs[i];
            advance(bar, 40);
        }

        static float distanceSquared(float* xyz, int i, int j)
        {
            // Squared distance between nodes i and j of a three-per-node array; no square root is
            // needed to compare with the squared cut-off.
            float dx = xyz[3 * j] - xyz[3 * i], dy = xyz[3 * j + 1] - xyz[3 * i + 1], dz = xyz[3 * j + 2] - xyz[3 * i + 2];
            return dx * dx + dy * dy + dz * dz;
        }

        // The anisotropic network Hessian solved as symmetric; the rigid-body modes are dropped.
        // Modes read from a .ppy file for this structure are used instead of solving.
        public static void calculateELNModes(ElasticNetworkModel* m, ProgressBar bar)
        {
            // Read modes are kept only when their length fits this structure; modes read for a
            // different node count are replaced by solving.
            int n3 = 3 * m->nodeCount;
            if (m->modesRead == 0 || m->modeLength != n3)
            {
                // The dense 3n by 3n matrix grows with the square of the node count: 1000 nodes
                // give 3000 by 3000 doubles, 72 million bytes.
                Matrix<double> hessian = Matrix<double>.Build.Dense(n3, n3);
                for (int s = 0; s < m->springCount; s++)
                {
                    int i = m->springs[2 * s], j = m->springs[2 * s + 1];
                    double lengthSquared = distanceSquared(m->reference, i, j);
                    for (int a = 0; a < 3; a++)
                    {
                        for (int b = 0; b < 3; b++)
                        {
                            // For the spring vector d from i to j, each off-diagonal block entry
                            // is -d_a d_b / |d|^2 with spring constant 1, and the same amount is
                            // added to both diagonal blocks, so every block row sums to zero. d =
                            // (3, 4, 0) gives entry (x, y) of -12/25.
                            double h = -(m->reference[3 * j + a] - m->reference[3 * i + a])
                                * (m->reference[3 * j + b] - m->reference[3 * i + b]) / lengthSquared;
                            hessian[3 * i + a, 3 * j + b] += h;
                            hessian[3 * j + b, 3 * i + a] += h;
                            hessian[3 * i + a, 3 * i + b] -= h;
                            hessian[3 * j + a, 3 * j + b] -= h;
                        }
                    }
                }
                advance(bar, 50);

                // The symmetric solver returns eigenvalues in ascending order, which is what lets
                // the first rigidBodyModes columns be dropped as the zero modes.
                var evd = hessian.Evd(Symmetricity.Symmetric);
                releaseELNModes(m);
                // Kept modes are n3 minus the six rigid-body ones, capped at the slider maximum
                // and never negative: 100 nodes give min(294, 200) = 200, two nodes give 0.
                m->modeCount = Math.Max(0, Math.Min(n3 - rigidBodyModes, maximumELNModes));
                m->modeLength = n3;
                m->eigenvalues = (double*)newZeroed(m->modeCount, sizeof(double));
                m->eigenvectors = (double*)newZeroed((long)m->modeCount * n3, sizeof(double));
                for (int k = 0; k < m->modeCount; k++)
                {
                    // Mode k is column rigidBodyModes + k; eigenvalues of a symmetric matrix are
                    // real, so only the real part is kept.
                    m->eigenvalues[k] = evd.EigenValues[rigidBodyModes + k].Real;
                    for (int i = 0; i < n3; i++)
                        m->eigenvectors[(long)k * n3 + i] = evd.EigenVectors[i, rigidBodyModes + k];
                }
                m->modesRead = 0;
            }
            // Runs for read and solved modes alike, resetting the selection to every mode and
            // requesting a new deformation.
            setupSelectedELNModes(m);
            advance(bar, 100);
        }

        public static void finalizeELNEigenValues(ElasticNetworkModel* m, int amount)
        {
            // Only shrinks: modeCount drops to amount, or to 0 if amount is negative, while the
            // arrays keep their size. Entries of usedModes at or above the new count are removed
            // and the rest keep their order; count 5 and list {0, 7, 3} leave {0, 3}.
            if (amount < m->modeCount)
                m->modeCount = Math.Max(0, amount);
            int kept = 0;
            for (int k = 0; k < m->usedModeCount; k++)
            {
                if (m->usedModes[k] < m->modeCount)
                    m->usedModes[kept++] = m->usedModes[k];
            }
            m->usedModeCount = kept;
        }

        public static void setupSelectedELNModes(ElasticNetworkModel* m)
        {
            delete(m->usedModes);
            // Room for every mode, which copyModesToELN relies on; the list starts as 0 to
            // modeCount - 1.
            m->usedModes = (int*)newZeroed(m->modeCount, sizeof(int));
            for (int k = 0; k < m->modeCount; k++)
                m->usedModes[k] = k;
            m->usedModeCount = m->modeCount;
            m->modeState = 2;
            m->useAllModes = 1;
            m->forcesChanged = 1;
        }

        public static void setELNModeState(ElasticNetworkModel* m, int state)
        {
            // Any state other than 2 uses the usedModes list, unless useAllModes is set.
            m->modeState = state;
            m->forcesChanged = 1;
        }

        public static void useAllELNModes(ElasticNetworkModel* m, bool useAll)
        {
            m->useAllModes = useAll ? 1 : 0;
            m->forcesChanged = 1;
        }

        // The 1-based mode numbers to use; numbers of modes that were not kept are skipped.
        public static void copyModesToELN(ElasticNetworkModel* m, int[] modes, int count)
        {
            int used = 0;
            // Numbers outside 1..modeCount are dropped and the rest become 0-based in the order
            // given; {3, 0, 250, 5} with 200 kept modes gives {2, 4}.
            for (int k = 0; k < count; k++)
            {
                if (modes[k] >= 1 && modes[k] <= m->modeCount)
                    m->usedModes[used++] = modes[k] - 1;
            }
            m->usedModeCount = used;
            m->forcesChanged = 1;
        }

        /// <summary>
        /// With modeInUse below, chooses the modes a deformation uses: all kept modes when
        /// modeState is 2 or useAllModes is set, else the usedModes list; modeInUse maps the k-th
        /// mode in use to its index in eigenvalues and eigenvectors.
        /// </summary>
        static int modesInUse(ElasticNetworkModel* m)
        {
            return (m->modeState == 2 || m->useAllModes != 0) ? m->modeCount : m->usedModeCount;
        }

        static int modeInUse(ElasticNetworkModel* m, int k)
        {
            return (m->modeState == 2 || m->useAllModes != 0) ? k : m->usedModes[k];
        }

        // s = f times the lowest eigenvalue in use, so a unit force along that mode moves 1 Angstrom.
        public static void calculateELNForceScaler(ElasticNetworkModel* m, float f, bool usedOnly)
        {
            // With usedOnly false every kept mode counts. The minimum eigenvalue is taken, so f =
            // 2 and a lowest of 0.5 give 1.0; with no modes the scaler becomes 0, and every
            // displacement with it.
            int count = usedOnly ? modesInUse(m) : m->modeCount;
            double lowest = 0;
            for (int k = 0; k < count; k++)
            {
                double value = m->eigenvalues[usedOnly ? modeInUse(m, k) : k];
                if (k == 0 || value < lowest)
                    lowest = value;
            }
            m->forceScaler = f * lowest;
            m->forcesChanged = 1;
        }

        // The summed mean-square fluctuation over the first amount modes in use.
        public static double getELNResidueMobility(ElasticNetworkModel* m, int amount)
        {
            double mobility = 0;
            // Sums 1 / lambda over the first amount modes in use, with no per-residue factor; an
            // amount of zero or less gives 0.
            int count = Math.Min(amount, modesInUse(m));
            for (int k = 0; k < count; k++)
                mobility += 1.0 / m->eigenvalues[modeInUse(m, k)];
            return mobility;
        }

        public static double getELNTotalResidueMobility(ElasticNetworkModel* m)
        {
            double mobility = 0;
            // The same sum over every kept mode, whatever the selection.
            for (int k = 0; k < m->modeCount; k++)
                mobility += 1.0 / m->eigenvalues[k];
            return mobility;
        }

        // displacement = s * sum over the modes in use of (v.F / lambda) v, from the kept forces
        // and the one being dragged.
        public static void calculateELNDeformation(ElasticNetworkModel* m)
        {
            // Works in managed arrays: the kept-force sums plus the dragged force form one 3n
            // force vector.
            int n = m->nodeCount, n3 = 3 * n;
            double[] force = new double[n3];
            double[] displacement = new double[n3];
            for (int i = 0; i < n3; i++)
                force[i] = m->keptForceSum[i];
            // dragAtom is read once, so a release on the other thread cannot change it between the
            // range check and its use.
            int dragged = m->dragAtom;
            if (dragged >= 0 && dragged < n)
            {
                for (int c = 0; c < 3; c++)
                    force[3 * dragged + c] += m->dragForce[c];
            }
            int count = modesInUse(m);
            for (int k = 0; k < count; k++)
            {
                // Each mode adds (v.F / lambda) v: with lambda = 2 and v.F = 4 the mode adds 2v to
                // the displacement.
                int mode = modeInUse(m, k);
                double* v = m->eigenvectors + (long)mode * m->modeLength;
                double projection = 0;
                for (int i = 0; i < n3; i++)
                    projection += v[i] * force[i];
                // Dividing by the eigenvalue makes soft, low-eigenvalue modes dominate the
                // response.
                projection /= m->eigenvalues[mode];
                for (int i = 0; i < n3; i++)
                    displacement[i] += projection * v[i];
            }
            float largest = 0;
            int largestAtom = -1;
            for (int i = 0; i < n; i++)
            {
                double squared = 0;
                for (int c = 0; c < 3; c++)
                {
                    // forceScaler is applied here, and positions are rebuilt from the reference
                    // each time, so earlier deformations never accumulate.
                    double d = m->forceScaler * displacement[3 * i + c];
                    m->positions[3 * i + c] = (float)(m->reference[3 * i + c] + d);
                    squared += d * d;
                }
                double length = Math.Sqrt(squared);
                // Tracks the node that moved furthest; if nothing moved, largestAtom stays -1 and
                // maxDisplacement 0.
                if (length > largest)
                {
                    largest = (float)length;
                    largestAtom = i;
                }
            }
            m->maxDisplacement = largest;
            m->maxDisplacementAtom = largestAtom;
        }

        // The simulation thread: recomputes the deformation whenever the forces or modes change.
        public static void runELNSimulation()
        {
            // Polls every 2 ms while runningELN is true, reading the model pointer again on each
            // pass so a newly loaded model is picked up.
            while (runningELN)
            {
                ElasticNetworkModel* m = (ElasticNetworkModel*)globalPointerForELNAccessedBySimThread;
                if (m != null && m->forcesChanged != 0)
                {
                    // The flag is cleared before computing, so a change made during the
                    // computation sets it again and gets another pass.
                    m->forcesChanged = 0;
                    calculateELNDeformation(m);
                }
                Thread.Sleep(2);
            }
        }

        public static void setELNDragForce(ElasticNetworkModel* m, int atom, float x, float y, float z)
        {
            // The force and atom are written before the volatile flag, so the simulation thread
            // sees them once it sees the flag.
            m->dragForce[0] = x;
            m->dragForce[1] = y;
            m->dragForce[2] = z;
            m->dragAtom = atom;
            m->forcesChanged = 1;
        }

        public static void releaseELNDragForce(ElasticNetworkModel* m)
        {
            // Only the dragged force stops; kept forces remain in keptForceSum.
            m->dragAtom = -1;
            m->forcesChanged = 1;
        }

        public static void keepELNForce(ElasticNetworkModel* m, int atom, float x, float y, float z)
        {
            // Full arrays are replaced by ones twice as large, 16 the first time; existing forces
            // are copied before the old arrays are freed.
            if (m->keptForceCount == m->keptForceCapacity)
            {
                int capacity = Math.Max(16, 2 * m->keptForceCapacity);
                int* atoms = (int*)newZeroed(capacity, sizeof(int));
                float* forces = (float*)newZeroed(3 * capacity, sizeof(float));
                for (int i = 0; i < m->keptForceCount; i++)
                {
                    atoms[i] = m->keptForceAtoms[i];
                    for (int c = 0; c < 3; c++)
                        forces[3 * i + c] = m->keptForces[3 * i + c];
                }
                delete(m->keptForceAtoms);
                delete(m->keptForces);
                m->keptForceAtoms = atoms;
                m->keptForces = forces;
                m->keptForceCapacity = capacity;
            }
            int top = m->keptForceCount;
            m->keptForceAtoms[top] = atom;
            m->keptForces[3 * top] = x;
            m->keptForces[3 * top + 1] = y;
            m->keptForces[3 * top + 2] = z;
            // keptForceSum holds a running total per node, so several kept forces on one atom add
            // up; the atom is marked selected for drawing.
            m->keptForceSum[3 * atom] += x;
            m->keptForceSum[3 * atom + 1] += y;
            m->keptForceSum[3 * atom + 2] += z;
            m->selected[atom] = 1;
            m->keptForceCount++;
            m->forcesChanged = 1;
        }

        // Removes the last kept force; gives its atom, or -1 when none was kept.
        public static int removeLastELNForce(ElasticNetworkModel* m)
        {
            if (m->keptForceCount == 0)
                return -1;
            // Undoes the newest kept force by subtracting it from its node's sum; the capacity and
            // the node's selected flag are not changed.
            int top = --m->keptForceCount;
            int atom = m->keptForceAtoms[top];
            for (int c = 0; c < 3; c++)
                m->keptForceSum[3 * atom + c] -= m->keptForces[3 * top + c];
            m->forcesChanged = 1;
            return atom;
        }

        /// <summary>
        /// picked and selected are separate flags: unselectPickedAtom clears only picked,
        /// unselectAtom only selected, and removeAllELNSelected both, without removing kept forces.
        /// </summary>
        public static void pickELNAtom(ElasticNetworkModel* m, int atom)
        {
            m->picked[atom] = 1;
        }

        public static void unselectPickedAtom(ElasticNetworkModel* m, int atom)
        {
            m->picked[atom] = 0;
        }

        public static void unselectAtom(ElasticNetworkModel* m, int atom)
        {
            m->selected[atom] = 0;
        }

        public static void removeAllELNSelected(ElasticNetworkModel* m)
        {
            for (int i = 0; i < m->nodeCount; i++)
                m->picked[i] = m->selected[i] = 0;
        }

        public static string describeELNResidue(ElasticNetworkModel* m, int atom)
        {
            // Name, number and chain joined by spaces, such as "ALA 42 A".
            return new string(m->residueNames + 4 * atom) + " " + m->residueNumbers[atom] + " " + (char)m->chains[atom];
        }

        // The node of residue number in the chain, any chain when chain is 0; -1 when there is none.
        public static int findELNResidue(ElasticNetworkModel* m, int number, char chain)
        {
            // Returns the first match in file order.
            for (int i = 0; i < m->nodeCount; i++)
            {
                if (m->residueNumbers[i] == number && (chain == '\0' || m->chains[i] == chain))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Allocates a drawing array the first time it is asked for and reuses it after, so its
        /// size is fixed at first use; releaseELNNodes and buildELNConnections free these arrays so
        /// a new size takes effect.
        /// </summary>
        static float* renderArray(float** array, int floats)
        {
            if (*array == null)
                *array = (float*)newZeroed(floats, sizeof(float));
            return *array;
        }

        public static void prepareELNAtomData(ElasticNetworkModel* m)
        {
            float* data = renderArray(&m->atomData, 3 * m->nodeCount);
            for (int i = 0; i < 3 * m->nodeCount; i++)
                data[i] = m->positions[i];
        }

        // Picked atoms and atoms with a kept force.
        public static void prepareELNSelectionData(ElasticNetworkModel* m)
        {
            // Selected nodes are packed to the front in node order; only the first selectionCount
            // points are meaningful.
            float* data = renderArray(&m->selectionData, 3 * m->nodeCount);
            int count = 0;
            for (int i = 0; i < m->nodeCount; i++)
            {
                if (m->picked[i] != 0 || m->selected[i] != 0)
                {
                    for (int c = 0; c < 3; c++)
                        data[3 * count + c] = m->positions[3 * i + c];
                    count++;
                }
            }
            m->selectionCount = count;
        }

        public static void prepareELNSpringData(ElasticNetworkModel* m)
        {
            float* data = renderArray(&m->springData, 6 * m->springCount);
            // s counts spring ends, two per spring, and each end's node position fills three
            // floats, so 2 springs make 12 floats.
            for (int s = 0; s < 2 * m->springCount; s++)
            {
                for (int c = 0; c < 3; c++)
                    data[3 * s + c] = m->positions[3 * m->springs[s] + c];
            }
        }

        // Lines between consecutive nodes of the same chain.
        public static void prepareELNBackboneData(ElasticNetworkModel* m)
        {
            float* data = renderArray(&m->backboneData, 6 * m->nodeCount);
            int count = 0;
            // A segment joins nodes i and i + 1 when both have the same chain; copying six floats
            // from 3i takes both nodes' positions at once, and a chain break gives no segment.
            for (int i = 0; i + 1 < m->nodeCount; i++)
            {
                if (m->chains[i] != m->chains[i + 1])
                    continue;
                for (int c = 0; c < 6; c++)
                    data[6 * count + c] = m->positions[3 * i + c];
                count++;
            }
            m->backboneCount = count;
        }

        // The current colouring, where no residue is highlighted.
        public static void prepareELNColourData(ElasticNetworkModel* m)
        {
            float* data = renderArray(&m->colourData, 3 * m->nodeCount);
            for (int i = 0; i < m->nodeCount; i++)
            {
                // Highlighted nodes keep the colour highlightELNResidue wrote into colourData.
                if (m->highlighted[i] != 0)
                    continue;
                for (int c = 0; c < 3; c++)
                    data[3 * i + c] = m->baseColours[3 * i + c];
            }
        }

        public static void highlightELNResidue(ElasticNetworkModel* m, int atom, Vector3d colour)
        {
            // Writes straight into colourData and flags the node so later colouring passes leave
            // it.
            float* data = renderArray(&m->colourData, 3 * m->nodeCount);
            m->highlighted[atom] = 1;
            data[3 * atom] = (float)colour.x;
            data[3 * atom + 1] = (float)colour.y;
            data[3 * atom + 2] = (float)colour.z;
        }

        public static void removeELNHighlights(ElasticNetworkModel* m)
        {
            // Clears the flags, then refills colourData from baseColours so the highlight colours
            // are overwritten.
            for (int i = 0; i < m->nodeCount; i++)
                m->highlighted[i] = 0;
            prepareELNColourData(m);
        }

        // Each chain its own colour, in the order the chains first appear.
        public static void colourELNChains(ElasticNetworkModel* m)
        {
            List<sbyte> seen = new List<sbyte>();
            for (int i = 0; i < m->nodeCount; i++)
            {
                // Chain identifiers get palette slots in first-seen order; with chains A, B, A the
                // second A reuses slot 0.
                int index = seen.IndexOf(m->chains[i]);
                if (index < 0)
                {
                    index = seen.Count;
                    seen.Add(m->chains[i]);
                }
                for (int c = 0; c < 3; c++)
                    m->baseColours[3 * i + c] = chainPalette[3 * (index % 6) + c];
            }
            prepareELNColourData(m);
        }

        // "Chainbow": blue at the start of each chain ramping to red at its end.
        public static void colourELNGroups(ElasticNetworkModel* m)
        {
            int start = 0;
            for (int i = 0; i < m->nodeCount; i++)
            {
                // A run ends at the last node before the chain identifier changes; a chain that
                // reappears later starts a new run with its own ramp.
                if (i + 1 < m->nodeCount && m->chains[i + 1] == m->chains[start])
                    continue;
                int length = i - start;
                for (int j = start; j <= i; j++)
                {
                    // t goes from 0 to 1 along a run: red is t, green peaks at 1 midway, blue is 1
                    // - t. A five-node run gives t 0, 0.25, 0.5, 0.75, 1, from (0, 0, 1) to (1, 0,
                    // 0); a single node gets t 0, blue.
                    float t = length == 0 ? 0.0f : (j - start) / (float)length;
                    m->baseColours[3 * j] = t;
                    m->baseColours[3 * j + 1] = 1.0f - Math.Abs(2.0f * t - 1.0f);
                    m->baseColours[3 * j + 2] = 1.0f - t;
                }
                start = i + 1;
            }
            prepareELNColourData(m);
        }

        // The deformed structure as PDB CA records.
        public static void printELNData(ElasticNetworkModel* m, NativeLayouts.NativeOutputStream* fout)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < m->nodeCount; i++)
            {
                // Fixed-width PDB columns with serial i + 1 and three-decimal coordinates in
                // invariant culture, taken from the deformed positions, not the reference.
                text.AppendFormat(CultureInfo.InvariantCulture,
                    "ATOM  {0,5}  CA  {1,3} {2}{3,4}    {4,8:F3}{5,8:F3}{6,8:F3}  1.00  0.00           C\n",
                    i + 1, new string(m->residueNames + 4 * i), (char)m->chains[i], m->residueNumbers[i],
                    m->positions[3 * i], m->positions[3 * i + 1], m->positions[3 * i + 2]);
            }
            text.Append("END\n");
            writeOutputStream(fout, text.ToString());
        }

        // One row per residue beside the structure file: name, number, chain, springs, mobility.
        public static void createELNSpreadSheetDiagnostics(ElasticNetworkModel* m)
        {
            // A residue's mobility sums |v_i|^2 / lambda over every kept mode, where v_i is that
            // residue's three components of the mode, whatever modes are selected.
            string structure = new string(m->structurePath);
            StringBuilder text = new StringBuilder("Residue,Number,Chain,Springs,Mobility\n");
            for (int i = 0; i < m->nodeCount; i++)
            {
                double mobility = 0;
                for (int k = 0; k < m->modeCount; k++)
                {
                    double* v = m->eigenvectors + (long)k * m->modeLength + 3 * i;
                    mobility += (v[0] * v[0] + v[1] * v[1] + v[2] * v[2]) / m->eigenvalues[k];
                }
                text.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4:G6}\n",
                    new string(m->residueNames + 4 * i), m->residueNumbers[i], (char)m->chains[i],
                    m->springCounts[i], mobility);
            }
            // Written beside the structure file with its extension replaced: model.pdb gives
            // model_diagnostics.csv.
            File.WriteAllText(Path.ChangeExtension(structure, null) + "_diagnostics.csv", text.ToString());
        }

        // Picks a residue and a force, 1 to 5 units in a random direction, for the user to apply.
        public static void startELNDemo(ElasticNetworkModel* m)
        {
            if (m->nodeCount == 0)
                return;
            Random random = new Random();
            m->demoAtom = random.Next(m->nodeCount);
            double[] direction = new double[3];
            double norm = 0;
            // Samples the cube [-1, 1]^3 again until the vector is not near zero, so the division
            // by norm below is never by almost nothing.
            while (norm < 1e-3)
            {
                for (int c = 0; c < 3; c++)
                    direction[c] = 2 * random.NextDouble() - 1;
                norm = Math.Sqrt(direction[0] * direction[0] + direction[1] * direction[1] + direction[2] * direction[2]);
            }
            // Magnitude uniform between 1 and 5; the unit direction is scaled by it.
            double magnitude = 1 + 4 * random.NextDouble();
            for (int c = 0; c < 3; c++)
                m->demoForce[c] = (float)(magnitude * direction[c] / norm);
        }

        // True when the kept forces on the demo residue come within 10% of the target force.
        public static bool checkELNDemoForce(ElasticNetworkModel* m)
        {
            if (m->demoAtom < 0)
                return false;
            double error = 0, target = 0;
            for (int c = 0; c < 3; c++)
            {
                // Compares the summed kept forces, not the dragged one, with the target; target
                // (3, 0, 0) and kept (3.2, 0.1, 0) give an error of 0.22, within 0.3, so true.
                double difference = m->keptForceSum[3 * m->demoAtom + c] - m->demoForce[c];
                error += difference * difference;
                target += m->demoForce[c] * m->demoForce[c];
            }
            return Math.Sqrt(error) <= 0.1 * Math.Sqrt(target);
        }
    }
}
