using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonkeyBuild.Tests
{
    /// <summary>
    /// Reaches the forms' private parts, answers their modal dialogs and keeps track of the files a
    /// test puts in the program's folder.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static FieldInfo Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, Any) != null) return t.GetField(name, Any);
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)Field(o, field).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            Field(o, field).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, Any);
            if (m.GetParameters().Length == 2 && args.Length == 0) args = new object[] { null, null };
            return m.Invoke(o, args);
        }

        /// <summary>
        /// Runs action; every modal form that opens meanwhile is described in the list returned and
        /// closed with the result answer gives for it.
        /// </summary>
        public static List<string> Answering(Action action, Func<Form, DialogResult> answer)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        seen.Add(Describe(f));
                        f.DialogResult = answer(f);
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static List<string> Answering(Action action, DialogResult answer)
        {
            return Answering(action, f => answer);
        }

        /// <summary>
        /// A form's caption and, for a message box, its message.
        /// </summary>
        public static string Describe(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", Any); // Mono's message box form
            return f.Text + ": " + (text == null ? "" : text.GetValue(f));
        }

        /// <summary>
        /// Keeps the message loop going until done() holds or the seconds run out.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}

namespace MonkeyBuild.Tests
{
    /// <summary>
    /// Each test starts and ends with no .game, .seq or Sequence.def file in the program's folder,
    /// and has a temporary folder of its own.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Temp = Path.Combine(Path.GetTempPath(), "mbtest-" + Guid.NewGuid().ToString("N"));
        readonly List<Form> forms = new List<Form>();

        protected AppTest()
        {
            CleanAppFolder();
            Directory.CreateDirectory(Temp);
        }

        public virtual void Dispose()
        {
            foreach (Form f in forms) f.Dispose();
            CleanAppFolder();
            Directory.Delete(Temp, true);
        }

        static void CleanAppFolder()
        {
            foreach (string pattern in new[] { "*.game", "*.seq", "Sequence.def" })
                foreach (string f in Directory.GetFiles(Funcs.AppPath(), pattern)) File.Delete(f);
        }

        /// <summary>
        /// The stand-in game tool built beside the tests.
        /// </summary>
        protected static string StandIn
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(AppTest).Assembly.CodeBase).LocalPath), "UCC.exe"); }
        }

        /// <summary>
        /// Lays out a game folder on the stand-in (System/UCC.exe and System/name.exe) and sets the
        /// game up with a .game file. Returns the game folder.
        /// </summary>
        protected string AddGame(string name, bool compiler = true, bool exe = true)
        {
            string folder = Path.Combine(Temp, name), system = Path.Combine(folder, "System");
            Directory.CreateDirectory(system);
            Directory.CreateDirectory(Path.Combine(folder, "My Games"));
            if (compiler) File.Copy(StandIn, Path.Combine(system, "UCC.exe"));
            if (exe) File.Copy(StandIn, Path.Combine(system, name + ".exe"));
            File.WriteAllLines(Funcs.AppPath() + name + ".game",
                new[] { folder, Path.Combine(system, name + ".exe"), Path.Combine(folder, "My Games") });
            return folder;
        }

        /// <summary>
        /// Starts the main window as Program does, answering what it asks; seen gets the questions.
        /// </summary>
        protected fMonkey Start(out List<string> seen, params string[] args)
        {
            fMonkey m = new fMonkey(args);
            forms.Add(m);
            seen = Ui.Answering(() => m.Show(), DialogResult.No);
            return m;
        }

        protected fMonkey Start(params string[] args)
        {
            List<string> seen;
            fMonkey m = Start(out seen, args);
            Assert.Empty(seen);
            return m;
        }

        /// <summary>
        /// Makes a file unwritable even for root (chattr +i), or writable again.
        /// </summary>
        protected static void Lock(string path, bool locked)
        {
            System.Diagnostics.Process.Start("chattr", (locked ? "+i '" : "-i '") + path.Replace('\\', '/') + "'").WaitForExit();
        }

        protected T Keep<T>(T form) where T : Form
        {
            forms.Add(form);
            return form;
        }
    }
}
