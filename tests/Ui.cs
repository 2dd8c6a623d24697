using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test's window work on its own STA thread. Message boxes are closed as soon as they
    /// open, with Answer as their result, and their texts are kept in Messages.
    /// </summary>
    static class Ui
    {
        public static List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Called for every other window opened while a test runs (a dialog to drive or close).</summary>
        public static Action<Form> OnForm;
        static readonly HashSet<Form> pending = new HashSet<Form>();
        static readonly FieldInfo msgboxText =
            typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        // Mono's WinForms posts asynchronous completions to the first thread that used it, so all
        // window work runs on this one thread, one test at a time.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread uiThread = StartThread();

        static Thread StartThread()
        {
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                closer.Interval = 50;
                closer.Tick += delegate { CloseDialogs(); };
                closer.Start();
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public static void Run(Action test)
        {
            Messages.Clear();
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { failure = e; }
                    finally
                    {
                        OnForm = null;
                        Answer = DialogResult.OK;
                        // Windows left open are disposed and the rest finalized while the display is
                        // still there: Mono's finalizers fail once its X connection has gone.
                        foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                            form.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        done.Set();
                    }
                });
                done.WaitOne();
            }
            if (failure != null)
                throw new Exception("test failed on the window thread", failure);
        }

        static void CloseDialogs()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (msgboxText.DeclaringType.IsInstanceOfType(form))
                {
                    if (form.Visible && !Messages.Contains(Key(form)))
                    {
                        Messages.Add(Key(form));
                        form.DialogResult = Answer;
                    }
                }
                else if (OnForm != null && form.Visible && pending.Add(form))
                {
                    // Run outside the tick: a timer does not tick again while its handler runs.
                    Action<Form> onForm = OnForm;
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        try { onForm(form); }
                        finally { pending.Remove(form); }
                    });
                }
            }
        }

        static string Key(Form box)
        {
            return (string)msgboxText.GetValue(box) + "#" + box.GetHashCode();
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static bool Said(string text)
        {
            return Messages.Exists(m => m.Contains(text));
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        static readonly FieldInfo dialogOwner =
            typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Answers an open or save file dialog with the file and filter; false for other windows.</summary>
        public static bool ChooseFile(Form form, string path, int filterIndex = 1)
        {
            if (!dialogOwner.DeclaringType.IsInstanceOfType(form)) return false;
            FileDialog dialog = (FileDialog)dialogOwner.GetValue(form);
            Get<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        }

        /// <summary>Starts a process of that name (a copy of sleep), as a program the user has open.</summary>
        public static Process StartUserProcess(string name)
        {
            string exe = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", exe, true);
            return Process.Start(exe, "300");
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            FieldInfo info = null;
            for (; info == null && type != null; type = type.BaseType)
                info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)info.GetValue(target);
        }

    }
}
