using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives a control as a user does: its private handlers and parts by name, its modal boxes
    /// and dialogs answered from a timer inside their modal loop.
    /// </summary>
    static class Ui
    {
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            Type type = o.GetType();
            while (type.GetField(name, ALL) == null)
                type = type.BaseType;
            return (T)type.GetField(name, ALL).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, ALL).Invoke(o, args); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); return null; }
        }

        public static Form Show(Control control)
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(900, 500);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs action; a message box it shows is closed and its text returned, a file dialog
        /// returns the name it offered, and a file or folder dialog gets answer and is confirmed.
        /// </summary>
        public static string Modal(Action action, string answer = null)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo message = form.GetType().GetField("msgbox_text", ALL);
                    FieldInfo owner = form.GetType().GetField("owner", ALL);
                    if (message != null)
                    {
                        text = (string)message.GetValue(form);
                        form.Close();
                    }
                    else if (owner != null && owner.GetValue(form) is FileDialog)
                    {
                        text = Get<ComboBox>(owner.GetValue(form), "fileNameComboBox").Text;
                        Get<ComboBox>(owner.GetValue(form), "fileNameComboBox").Text = answer;
                        Get<Button>(owner.GetValue(form), "openSaveButton").PerformClick();
                    }
                    else if (owner != null && owner.GetValue(form) is FolderBrowserDialog)
                    {
                        ((FolderBrowserDialog)owner.GetValue(form)).SelectedPath = answer;
                        Get<Button>(owner.GetValue(form), "okButton").PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return text;
        }

        public static void Wait(Func<bool> done, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "dmss_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Repo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "phone.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// The phone stand-in (stubs/phone.py) serving a fresh folder.
    /// </summary>
    sealed class Phone : IDisposable
    {
        public readonly string Folder = Ui.NewFolder();
        public readonly string Port;
        readonly Process process;

        public Phone()
        {
            process = Process.Start(new ProcessStartInfo("python3", "-u " + Path.Combine(Ui.Repo(), "stubs", "phone.py") + " " + Folder)
            { UseShellExecute = false, RedirectStandardOutput = true });
            Port = process.StandardOutput.ReadLine();
        }

        public void Stop() { Process.Start("kill", "-STOP " + process.Id).WaitForExit(); }

        public void Dispose()
        {
            Process.Start("kill", "-KILL " + process.Id).WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
