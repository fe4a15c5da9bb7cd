using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FX_Generator;
using Infragistics.Win.UltraWinToolbars;

namespace FXGenerator.Tests
{
    /// <summary>
    /// Drives Form1 from behind the licence check: creates it, clicks its tools, answers its dialogs.
    /// </summary>
    public static class Harness
    {
        /// <summary>
        /// Answers are used in the order they were queued, one per modal form; Run clears what is
        /// left after each test.
        /// </summary>
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static System.Windows.Forms.Timer timer;
        private static Form host;
        private static bool busy;
        private static int idleTicks;
        private static Exception answerError;

        /// <summary>Runs a test body on the one UI thread, where every form of the tests lives.</summary>
        public static void Run(Action body)
        {
            // The UI thread and its hidden host form are made once and reused by every later test.
            if (host == null)
            {
                // Mono's file dialogs open at the desktop folder and refuse to work where it does not exist
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    host = new Form();
                    host.ShowInTaskbar = false;
                    host.Load += (s, e) => host.Hide();
                    host.Shown += (s, e) => ready.Set();
                    Application.Run(host);
                });
                // WinForms needs an STA thread. As a background thread, it does not keep the test
                // process alive.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                // Waits until the message loop runs, since Invoke needs the host's handle.
                ready.WaitOne();
            }
            Exception error = null;
            host.Invoke((Action)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { answers.Clear(); }
            }));
            // An error in the test body comes first; an error from an answer is reported only when
            // the body itself passed.
            if (error == null && answerError != null)
                error = answerError;
            answerError = null;
            if (error != null)
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        /// <summary>A new main form (the constructor does not check the licence), with an empty APPDATA folder.</summary>
        public static Form1 NewForm()
        {
            string appData = Path.Combine(Path.GetTempPath(), "fxgen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(appData, "ShowDirector"));
            // The variable is process-wide, so each form after this one sees the new folder.
            Environment.SetEnvironmentVariable("APPDATA", appData);
            answers.Clear();
            return new Form1(log4net.LogManager.GetLogger("tests"));
        }

        /// <summary>A temporary folder for a test's files.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fxgen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A private or public field of an object.</summary>
        public static T Get<T>(object target, string name)
        {
            return (T)Find(target.GetType(), name).GetValue(target);
        }

        /// <summary>Sets a private or public field of an object.</summary>
        public static void Set(object target, string name, object value)
        {
            Find(target.GetType(), name).SetValue(target, value);
        }

        private static FieldInfo Find(Type type, string name)
        {
            // GetField does not return private fields declared on base types, so each base type is
            // searched in turn.
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(type.Name, name);
        }

        /// <summary>Calls a private or public method.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Clicks a tool of the menus or the toolbar, as the toolbars manager does.</summary>
        public static void Click(Form1 form, string key)
        {
            UltraToolbarsManager manager = Get<UltraToolbarsManager>(form, "ultraToolbarsManager1");
            // Calls the form's handler directly with the tool of that key.
            Call(form, "ultraToolbarsManager1_ToolClick", manager, new ToolClickEventArgs(manager.Tools[key]));
        }

        /// <summary>The next modal dialog (message box) is answered with this result.</summary>
        public static void Answer(DialogResult result)
        {
            Enqueue(f => f.DialogResult = result);
        }

        /// <summary>The next message box is answered with this result; its text is added to the list.</summary>
        public static void Answer(DialogResult result, List<string> texts)
        {
            Enqueue(f =>
            {
                texts.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        /// <summary>The next file dialog gets this file name and is accepted.</summary>
        public static void ChooseFile(string fileName)
        {
            Enqueue(f =>
            {
                // Takes the plain ComboBox that is not the filter box, which shows a "*" pattern.
                ComboBox name = Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*"));
                name.Text = fileName;
                Controls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>The next modal form is handed to an action (it must close it).</summary>
        public static void Enqueue(Action<Form> action)
        {
            answers.Enqueue(action);
            if (timer == null)
            {
                // A single timer serves all tests. It ticks every 200 ms on the UI thread, which
                // keeps pumping messages while a modal form is open.
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 200;
                timer.Tick += (s, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    // Counts ticks with an open modal form, no queued answer and nothing pending;
                    // any other state resets the count.
                    idleTicks = modal != null && answers.Count == 0 && !busy ? idleTicks + 1 : 0;
                    // 16 such ticks, about 3.2 s, end the modal form with Cancel and fail the
                    // test.
                    if (idleTicks > 15)
                    {
                        // A modal form nobody answers would hang the run: fail the test instead
                        answerError = new InvalidOperationException("Unexpected modal form: " + modal.Text + " " + Controls(modal).Select(c => c.Text).FirstOrDefault(t => t.Length > 0));
                        modal.DialogResult = DialogResult.Cancel;
                        modal.Close();
                    }
                    if (modal == null || answers.Count == 0 || busy)
                        return;
                    // Act from the modal form's own loop, so that a message box the action opens can be answered too
                    busy = true;
                    Action<Form> next = answers.Dequeue();
                    host.BeginInvoke((Action)(() =>
                    {
                        busy = false;
                        try { next(modal); }
                        catch (Exception error)
                        {
                            answerError = error;
                            // Closes the modal form so that its caller returns and the error can
                            // be reported.
                            modal.DialogResult = DialogResult.Cancel;
                        }
                    }));
                };
                timer.Start();
            }
        }

        /// <summary>Number of answers not used yet.</summary>
        public static int PendingAnswers
        {
            get { return answers.Count; }
        }

        /// <summary>All the controls inside a control.</summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            // Depth first: each child is followed by all the controls inside it.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }
    }
}
