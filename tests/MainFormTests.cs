/*
 * Drives MainForm through reflection: Field reads its non-public instance fields, and Call invokes
 * its non-public handlers and rethrows what they throw. xUnit builds a new instance for each test,
 * so each test gets a fresh form and two sleeping processes named wsformone and wsformtwo, which
 * Dispose kills and waits for. SearchAndSelect types into the search box, runs the search handler,
 * then selects grid rows by matching PIDs. Tests then set the text boxes, call handlers and check
 * the boxes, the grid's data source or the native standard error captured by
 * ProgramTests.NativeStderr. PumpUntil lets work posted back to the form run before anything is
 * asserted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalvefen.Windows.WorkingSetProcessManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the window of -sfw through its own event handlers, on processes the test started
    /// under names no other process has. No path here opens a MessageBox.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        readonly MainForm form = new MainForm();
        /// <summary>
        /// Both names begin with wsform, so a search for wsform finds these two, and a search for
        /// ws also finds the extra process that one test starts.
        /// </summary>
        readonly Process first = ProgramTests.StartNamed("wsformone");
        readonly Process second = ProgramTests.StartNamed("wsformtwo");

        /// <summary>
        /// The Where skips processes a test has already killed, such as second in the probe test.
        /// </summary>
        public void Dispose()
        {
            // Each copy is waited for, so no later search meets it while it exits.
            foreach (Process p in new[] { first, second }.Where(p => !p.HasExited)) { p.Kill(); p.WaitForExit(); }
            form.Dispose();
        }

        /// <summary>
        /// A wrong name makes GetField return null, so GetValue throws NullReferenceException.
        /// </summary>
        T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Handlers take (sender, e), so tests pass null as the sender.
        /// </summary>
        object Call(string name, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper, so the handler's own exception reaches the test.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Looked up on each access rather than cached.
        /// </summary>
        DataGridView Grid { get { return Field<DataGridView>("dGV_Processes"); } }

        /// <summary>Runs the calls the probe queues through Invoke until done, for at most 10 s.</summary>
        static void PumpUntil(Func<bool> done)
        {
            // 200 rounds of 50 ms give the 10 s cap; on timeout it returns silently and leaves the
            // failure to the asserts that follow.
            for (int i = 0; i < 200 && !done(); i++)
            {
                // Runs pending window messages on this thread, which is where calls marshalled
                // through Invoke from the probe's thread execute.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>Searches for the text and selects the rows of the given processes.</summary>
        void SearchAndSelect(string text, params Process[] selected)
        {
            // Creates the form's controls without showing the form, so the grid is ready to take
            // the rows the search binds.
            form.CreateControl();
            Field<TextBox>("TB_ProcToSearch").Text = text;
            Call("BTN_SearchProcs_Click", null, EventArgs.Empty);
            // Binding can select a row by itself; clearing first leaves only the rows chosen below
            // selected.
            Grid.ClearSelection();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                // Column 2 holds the PID as a boxed int, so int.Equals(object) matches it with
                // Process.Id; with no processes passed, every row stays unselected.
                row.Selected = selected.Any(p => p.Id.Equals(row.Cells[2].Value));
            }
        }

        [Fact]
        public void Sfw_ShowsTheWindowNormallyAndInTheTaskbar()
        {
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.True(form.ShowInTaskbar);
        }

        [Fact]
        public void Search_ListsMatchesCaseInsensitively_OnButtonAndEnter_EmptyTextClears()
        {
            // Upper-case text still finds both lower-case names, which is the case-insensitivity
            // check.
            SearchAndSelect("WSFORM");
            List<ProcView> rows = (List<ProcView>)Grid.DataSource;
            // Both sides are sorted, because the grid's row order is not under test.
            Assert.Equal(new[] { first.Id, second.Id }.OrderBy(i => i), rows.Select(r => r.PID).OrderBy(i => i));
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Contains(Grid.Rows.Cast<DataGridViewRow>(), r => "wsformone".Equals(r.Cells[1].Value));

            Field<TextBox>("TB_ProcToSearch").Text = "wsformtwo";
            // Keys.Return is the Enter key, so the key handler searches just as the button does.
            Call("TB_ProcToSearch_KeyUp", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(second.Id, ((List<ProcView>)Grid.DataSource).Single().PID);

            Field<TextBox>("TB_ProcToSearch").Text = "";
            Call("BTN_SearchProcs_Click", null, EventArgs.Empty);
            // Empty text binds an empty list, not null, as the cast and Assert.Empty require.
            Assert.Empty((List<ProcView>)Grid.DataSource);
            Assert.Equal(0, Grid.Rows.Count);
        }

        [Fact]
        public void CellClick_ClearsTheBoxesWithNoneOrSeveralRowsSelectedOrNoAccess()
        {
            // Started through a shell, so the form is denied this process's working-set limits.
            Process denied = ProgramTests.StartNamed("wsdenied", true);
            try
            {
                // Three cases in turn: no row selected, two rows selected, and one row whose
                // limits cannot be read.
                foreach (Process[] selected in new[] { new Process[0], new[] { first, second }, new[] { denied } })
                {
                    SearchAndSelect("ws", selected);
                    // Both boxes are filled first, so an empty result shows the handler cleared
                    // them.
                    Field<TextBox>("TB_MinWorkingSet").Text = Field<TextBox>("TB_MaxWorkingSet").Text = "1";
                    // The cell (0, 0) is only the event's payload; the selection set above decides
                    // what the handler shows.
                    Call("dGV_Processes_CellClick", null, new DataGridViewCellEventArgs(0, 0));
                    Assert.Equal("", Field<TextBox>("TB_MinWorkingSet").Text);
                    Assert.Equal("", Field<TextBox>("TB_MaxWorkingSet").Text);
                }
            }
            finally
            {
                // Killed even when an assertion fails, because Dispose only handles first and
                // second.
                denied.Kill();
                denied.WaitForExit();
            }
        }

        [Fact]
        public void Imposta_SetsBothLimitsOnEverySelectedRowOnly()
        {
            SearchAndSelect("wsform", first, second);
            Field<TextBox>("TB_MinWorkingSet").Text = "204800";
            Field<TextBox>("TB_MaxWorkingSet").Text = "1413120";
            string stderr = ProgramTests.NativeStderr(() => Call("BTN_SetWorkingSet_Click", null, EventArgs.Empty));
            // One match per selected row shows that each process got both limits.
            Assert.Equal(2, ProgramTests.Count(stderr, "min=204800, max=1413120"));

            SearchAndSelect("wsform");
            // With nothing selected, the button must make no native call at all.
            stderr = ProgramTests.NativeStderr(() => Call("BTN_SetWorkingSet_Click", null, EventArgs.Empty));
            Assert.DoesNotContain("SetProcessWorkingSetSize", stderr);
        }

        [Fact]
        public void CellClick_ShowsTheLimitsOfTheOneSelectedRow()
        {
            // Mono answers the working-set getters only for processes it started itself.
            SearchAndSelect("wsform", second);
            Call("dGV_Processes_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            // The expected values come from the same Process, written as plain 64-bit integers.
            Assert.Equal(second.MinWorkingSet.ToInt64().ToString(), Field<TextBox>("TB_MinWorkingSet").Text);
            Assert.Equal(second.MaxWorkingSet.ToInt64().ToString(), Field<TextBox>("TB_MaxWorkingSet").Text);
        }

        [Fact]
        public void Avvia_ProbesTheOneSelectedRowAndShowsTheAcceptedValues()
        {
            SearchAndSelect("wsform", second);
            long min = second.MinWorkingSet.ToInt64(), max = second.MaxWorkingSet.ToInt64();
            Assert.NotEqual(IntPtr.Zero, form.Handle); // Invoke needs the window's handle
            // The first click starts the probe, which writes its results into the two boxes
            // through Invoke.
            Call("BTN_CheckMaxWorkingSet_Click", null, EventArgs.Empty);
            TextBox minBox = Field<TextBox>("TB_MinPossibleWorkingSet"), maxBox = Field<TextBox>("TB_ProcMaxPossibleWorkingSet");
            PumpUntil(() => minBox.Text != "" && maxBox.Text != "");
            // The probe must report an accepted minimum below the current one and an accepted
            // maximum above the current one.
            Assert.True(long.Parse(minBox.Text) < min);
            Assert.True(long.Parse(maxBox.Text) > max + 1000); // not 100 bytes a round
            Call("BTN_CheckMaxWorkingSet_Click", null, EventArgs.Empty); // stops the running probe

            // Once the process is gone both setters throw, the steps run down to 1 and the probe ends.
            second.Kill();
            second.WaitForExit();
            // Reads whatever task the field holds after the second click, then waits for it to
            // finish.
            System.Threading.Tasks.Task probe = Field<System.Threading.Tasks.Task>("_searchWorkingSetLimits");
            PumpUntil(() => probe.IsCompleted);
            // RanToCompletion rather than Faulted shows the setters' exceptions were handled
            // inside the probe.
            Assert.Equal(System.Threading.Tasks.TaskStatus.RanToCompletion, probe.Status);
        }
    }
}
