/*
 * Gives each test its own copy of the sample company file in a fresh temporary folder, optionally
 * edited as JSON before it is written, and opens that copy through Program.Open. TestApp swaps in
 * a MessageBoxAlert presenter that records every alert text and answers it from a queue. Ui.Run
 * drives the modal assistant from WinForms timers. Each step runs on the topmost visible window,
 * and once the steps are spent every open form is closed so the blocking show call returns. Tests
 * run one at a time because the presenter and Application.OpenForms are process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VALNEVIK.ARLive;
using VALNEVIK.Huxley.UI.Framework.View;
using VALNEVIK.Huxley.UI.Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ARLive.Tests
{
    /// <summary>
    /// A copy of the sample company file in a folder of its own, opened by the program's start.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        /// <summary>
        /// Alert texts in the order they were raised, for tests to assert on.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Replies handed out one per alert in queue order; once it is empty the presenter falls
        /// back to its defaults.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        private TestApp(Action<JObject> edit)
        {
            // A GUID in "N" format makes each instance's folder unique, so tests never share
            // files; Dispose deletes the whole folder.
            Folder = Path.Combine(Path.GetTempPath(), "arlive-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            CompanyFilePath = Path.Combine(Folder, "Company.json");
            // The sample file is only read; every edit goes to the copy written below.
            var json = JObject.Parse(File.ReadAllText(Program.SampleCompanyFile));
            // The edit runs before the copy is written, so Program.Open already sees the edited
            // data.
            edit?.Invoke(json);
            File.WriteAllText(CompanyFilePath, json.ToString());
            // The presenter is installed before Program.Open so alerts raised while opening are
            // captured too; it is static, so a test may replace it afterwards, as the retry test
            // does.
            MessageBoxAlert.Presenter = (type, message, caption, buttons, owner) =>
            {
                Messages.Add(message);
                // Example: with Answers empty, a YesNo alert returns Yes and any other button set
                // returns OK.
                return Answers.Count > 0 ? Answers.Dequeue() : buttons == MessageBoxAlertButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            };
            Presenter = Program.Open(CompanyFilePath);
        }

        /// <summary>
        /// A null edit leaves the copy identical to the sample.
        /// </summary>
        public static TestApp Open(Action<JObject> edit = null)
        {
            return new TestApp(edit);
        }

        public string Folder { get; }
        public string CompanyFilePath { get; }
        public UIViewPresenter Presenter { get; }

        /// <summary>The company file as it stands on disk.</summary>
        public JObject Saved => JObject.Parse(File.ReadAllText(CompanyFilePath));

        /// <summary>
        /// Shows the assistant as the start does and runs the steps while it is open.
        /// </summary>
        public object RunAssistant(params Action<Form>[] steps)
        {
            // Passes through whatever ShowAssistant returns; the refusal tests assert that this is
            // null.
            return Ui.Run(() => Program.ShowAssistant(Presenter), steps);
        }

        public void Dispose()
        {
            // Only an IOException is swallowed, so a folder still in use is left behind rather
            // than failing the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Drives modal windows: each step runs, in turn, on the topmost open window, from the
    /// window's own message loop, once the step running on that window (if any) has ended.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// The show call blocks in a modal loop, so steps are scheduled on one-shot timers that
        /// tick from inside that loop. A tick does nothing further once a step has failed. It
        /// re-arms while no form is visible or while a step is still running on the topmost form.
        /// When the queue is empty it closes everything; otherwise it runs the next step on the
        /// topmost form.
        /// </summary>
        public static object Run(Func<object> show, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            Exception failure = null;
            // Every timer created is kept here so they can all be disposed once show returns.
            var timers = new List<Timer>();
            var running = new Stack<Form>();
            // Declared before assignment so the lambda can call itself to re-arm.
            Action next = null;
            next = () =>
            {
                // A new 150 ms timer per call; each one stops at its first tick, so every timer
                // fires once.
                var timer = new Timer { Interval = 150 };
                timers.Add(timer);
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    // The last visible entry of OpenForms is taken as the topmost window.
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    // After a failure the chain ends; CloseAll has already made show return.
                    if (failure != null) return;
                    // && binds tighter than ||: wait if no form is shown yet, or if the latest
                    // running step is still on this same form.
                    if (top == null || running.Count > 0 && running.Peek() == top)
                    {
                        next();
                        return;
                    }
                    if (queue.Count == 0)
                    {
                        CloseAll();
                        return;
                    }
                    var step = queue.Dequeue();
                    // The next timer is armed before the step runs, because the step may open a
                    // modal dialog and block; that timer then runs the following step from the
                    // dialog's own loop.
                    next();
                    // Marks the form busy so ticks during this step do not start another step on
                    // it.
                    running.Push(top);
                    try { step(top); }
                    catch (Exception ex) { failure = ex; CloseAll(); }
                    finally { running.Pop(); }
                };
                timer.Start();
            };
            // The first timer must be armed before show, since show does not return until the
            // windows close.
            next();
            var result = show();
            timers.ForEach(t => t.Dispose());
            // A step's exception is rethrown as the inner exception once control is back on the
            // test.
            if (failure != null) throw new Exception("A step failed", failure);
            // Steps left unused fail the test, e.g. when show returns without the expected window
            // ever opening.
            Assert.Empty(queue);
            return result;
        }

        public static void CloseAll()
        {
            // Newest forms are closed first; ToList copies the list because closing changes
            // OpenForms during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                // Setting Cancel first makes a pending ShowDialog on that form return Cancel.
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }

        /// <summary>
        /// Depth-first and pre-order; it recurses into every child, including one that matched.
        /// </summary>
        public static IEnumerable<T> All<T>(this Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found) yield return found;
                foreach (var inner in child.All<T>()) yield return inner;
            }
        }

        public static T Find<T>(this Control root, string name) where T : Control
        {
            // Single throws if the name is absent or appears more than once anywhere below root.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(this Control root, string name)
        {
            // Unlike Find, duplicates are allowed here and the first match is used. Non-button
            // controls have their protected OnClick invoked through reflection, which raises
            // Click.
            var control = root.Controls.Find(name, true).First();
            if (control is Button button) button.PerformClick();
            else control.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the drill-down arrow of a shown row of a grid as a user does.</summary>
        public static void ClickArrow(this DevExpress.XtraGrid.GridControl grid, int row)
        {
            // Processes pending messages first, so the cell rectangles reflect the grid's current
            // layout.
            Application.DoEvents();
            // The grid must host exactly one DataGridView, which receives the click.
            var host = grid.All<DataGridView>().Single();
            var cell = host.GetCellDisplayRectangle(((VALNEVIK.Huxley.UI.Controls.External.ExtGridView)grid.MainView).DrilldownColumnIndex, row, false);
            // Clicks the cell's centre; e.g. a cell at X 100 with Width 20 is clicked at x 110.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(host,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
        }
    }
}
