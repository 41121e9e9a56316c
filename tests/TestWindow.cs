using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OpenGLForm;
using Xunit;

// The program keeps its state in Module1's globals, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORNEMEX.Tests
{
    // Reaches the window's and the view's private members, the way the designer's wiring does.
    static class Private
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        // A pointer field's value (Mono's Pointer.Unbox does not give it back).
        public static IntPtr Address(object target, string field)
        {
            DynamicMethod read = new DynamicMethod("read", typeof(IntPtr), new[] { typeof(object) }, typeof(Private), true);
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, target.GetType().GetField(field, All));
            il.Emit(OpCodes.Conv_I);
            il.Emit(OpCodes.Ret);
            return (IntPtr)read.Invoke(null, new[] { target });
        }

        public static object Call(object target, string method, params object[] args)
        {
            foreach (MethodInfo candidate in target.GetType().GetMethods(All))
            {
                ParameterInfo[] parameters = candidate.GetParameters();
                if (candidate.Name != method || parameters.Length != args.Length)
                    continue;
                bool fits = true;
                for (int i = 0; i < args.Length; i++)
                    fits &= args[i] == null || parameters[i].ParameterType.IsInstanceOfType(args[i]);
                if (fits)
                    return candidate.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }
    }

    // The main window as Program starts it, driven through its own handlers.
    sealed unsafe class TestWindow : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public TestWindow()
        {
            Form.Show();
        }

        public COpenGL View { get { return Private.Get<COpenGL>(Form, "OpenGL"); } }

        public ElasticNetworkModel* Model
        {
            get { return (ElasticNetworkModel*)Private.Address(View, "my_ELN_Model"); }
        }

        public T Get<T>(string field)
        {
            return Private.Get<T>(Form, field);
        }

        // The files go to openFile as the multi-select dialog hands them over.
        public void Open(params string[] files)
        {
            Private.Call(Form, "openFile", (object)files);
        }

        public void Click(string handler)
        {
            Private.Call(Form, handler, Form, EventArgs.Empty);
        }

        public void Mouse(string handler, MouseButtons button, float x, float y, int wheel = 0)
        {
            Private.Call(Form, handler, Form, new MouseEventArgs(button, 1, (int)Math.Round(x), (int)Math.Round(y), wheel));
        }

        public void Key(Keys key)
        {
            Private.Call(Form, "Form1_KeyDown", Form, new KeyEventArgs(key));
        }

        public void Tick(int frames)
        {
            for (int i = 0; i < frames; i++)
                Private.Call(Form, "timer1_Tick", Form, EventArgs.Empty);
        }

        // Where the window shows node i: the camera of a fresh view (distance 440, 45 degree
        // field of view, no rotation), worked out here independently of the view's code.
        public void ScreenPoint(int node, out float x, out float y)
        {
            float* p = Model->positions + 3 * node;
            double focal = 1.0 / Math.Tan(Math.PI / 8), depth = 440.0 - p[2];
            double width = Module1.ScreenWidth, height = Module1.ScreenHeight;
            x = (float)((1 + focal * height / width * p[0] / depth) * width / 2);
            y = (float)(Get<MenuStrip>("menuStrip1").Bottom + (1 - focal * p[1] / depth) * height / 2);
        }

        // Waits until the simulation thread has taken up the latest change of forces or modes.
        public void Settle()
        {
            for (int i = 0; i < 500 && Model->forcesChanged != 0; i++)
                Thread.Sleep(10);
            Thread.Sleep(50);
        }

        // Closes the modal box that action opens, as a user would, and gives its title.
        public static string DismissDialog(Action action)
        {
            string title = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.Modal)
                        {
                            title = open.Text;
                            open.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return title;
        }

        public void Dispose()
        {
            Private.Call(Form, "Form1_FormClosing", Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Form.Dispose();
        }
    }

    // Structure and mode files written for a test.
    static class Structures
    {
        static readonly string folder = Path.Combine(Path.GetTempPath(), "dornemex-tests-" + Guid.NewGuid().ToString("N"));

        public static string Write(string name, string text)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, text);
            return file;
        }

        public static string Atom(string name, string residue, char chain, int number, double x, double y, double z)
        {
            return string.Format(CultureInfo.InvariantCulture, "ATOM  {0,5} {1,-4} {2,3} {3}{4,4}    {5,8:F3}{6,8:F3}{7,8:F3}  1.00  0.00\n",
                1, name.Length < 4 ? " " + name : name, residue, chain, number, x, y, z);
        }

        // Chains A and B of twelve residues each on helices 10 Angstrom apart, with an N atom
        // beside every CA that the model must leave out.
        public static string TwoChains()
        {
            StringBuilder text = new StringBuilder("HEADER    TEST STRUCTURE\n");
            foreach (char chain in "AB")
            {
                for (int i = 0; i < 12; i++)
                {
                    double angle = i * 100 * Math.PI / 180, x = (chain - 'A') * 10 + 2.3 * Math.Cos(angle), y = 2.3 * Math.Sin(angle);
                    text.Append(Atom("N", "GLY", chain, i + 1, x - 0.5, y, 1.5 * i));
                    text.Append(Atom("CA", i % 2 == 0 ? "ALA" : "LYS", chain, i + 1, x, y, 1.5 * i));
                }
            }
            return Write("two-chains.hdv", text + "END\n");
        }

        // Modes of the given eigenvalues: mode k moves node k along x only.
        public static string Modes(int nodes, params double[] eigenvalues)
        {
            StringBuilder text = new StringBuilder();
            for (int k = 0; k < eigenvalues.Length; k++)
            {
                text.AppendFormat(CultureInfo.InvariantCulture, " VECTOR {0} VALUE {1}\n", k + 1, eigenvalues[k]);
                for (int i = 0; i < nodes; i++)
                    text.Append(i == k ? "1.0 0.0 0.0\n" : "0.0 0.0 0.0\n");
            }
            return Write("two-chains.ppy", text.ToString());
        }
    }
}
