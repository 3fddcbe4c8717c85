/*
 * Lists running processes whose names contain a search text, shows the working-set limits of a
 * selected one, applies new limits to the selected rows, and probes in the background how far one
 * process's limits can be moved. A second constructor takes process IDs or name fragments and
 * trims each match without building any controls. The grid's DataSource is a List<ProcView>, and
 * every action that needs the selection reads it back through _getSelectedProcesses, which maps
 * the selected rows to that list by PID. Limits are written either through
 * SetProcessWorkingSetSize or through the Process.MinWorkingSet and MaxWorkingSet setters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Jalvefen.Windows.WorkingSetProcessManager
{
    public partial class MainForm : Form
    {
        #region signatures

        /// <summary>
        /// Win32 call used by _setWorkingSet; the sizes are pointer-sized, so -1 stays -1 on a
        /// 64-bit run.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, IntPtr min, IntPtr max);
        #endregion

        /// <summary>
        /// Background probe started by BTN_CheckMaxWorkingSet_Click; kept in a field so a later
        /// click can check whether the previous probe is still running.
        /// </summary>
        private Task _searchWorkingSetLimits;
        /// <summary>
        /// Stops the probe in _searchWorkingSetLimits when a later click starts another.
        /// </summary>
        private CancellationTokenSource _stopSearchWorkingSetLimits;
        /// <summary>
        /// Used by the -sfw path; it overrides the minimized, taskbar-hidden state that
        /// InitializeComponent sets, so the window appears normally.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Used by the -ra path; each entry is tried first as a PID and then as a name fragment,
        /// and -1 for both sizes asks Windows to trim as many pages as possible from each matching
        /// process. Any exception for one entry is swallowed, so the remaining entries are still
        /// processed.
        /// </summary>
        public MainForm(String[] procToReset)
        {
            this.Visible = false;
            foreach (String s in procToReset)
            {
                try
                {
                    int pid = -1;
                    Process proc = null;
                    // If the text parses but no process has that ID, GetProcessById throws, the
                    // catch skips the entry, and it is not retried as a name; text such as
                    // "notepad" fails to parse, leaves proc null and goes to the name search.
                    if (Int32.TryParse(s, out pid))
                    {
                        proc = getProcess(pid);
                    }
                    if (proc != null) //Il processo è stato reperito provando a convertire la stringa in un intero
                    {
                        _setWorkingSet(proc, -1, -1);
                    }
                    else  //Il processo è stato reperito provando a trattare la stringa come un nome di processo.
                    {
                        _setWorkingSet(getProcessesByName(s), -1, -1);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Both boxes must parse as Int32 before anything is written, and the same pair is then
        /// applied to every selected process.
        /// </summary>
        private void BTN_SetWorkingSet_Click(object sender, EventArgs e)
        {
            int minWs = -1;
            int maxWs = -1;

            if (!Int32.TryParse(TB_MinWorkingSet.Text, out minWs))
            {
                MessageBox.Show("Invalid min working set");
                return;
            }

            if (!Int32.TryParse(TB_MaxWorkingSet.Text, out maxWs))
            {
                MessageBox.Show("Invalid max working set");
                return;
            }

            List<ProcView> pvs = _getSelectedProcesses();


            if (pvs.Count > 0)
            {
                _setWorkingSet(pvs.Select(p => p.SourceProcess).ToList(), minWs, maxWs);
            }
        }

        /// <summary>
        /// Fills the boxes only when exactly one row is selected; with zero or several rows they
        /// are cleared, so they never show the limits of a process that is not the sole selection.
        /// </summary>
        private void dGV_Processes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            List<ProcView> procs = _getSelectedProcesses();
            if (procs.Count != 1)
            {
                TB_MinWorkingSet.Text = TB_MaxWorkingSet.Text = "";

            }
            else
            {
                try
                {
                    TB_MinWorkingSet.Text = procs[0].SourceProcess.MinWorkingSet.ToInt64().ToString();
                    TB_MaxWorkingSet.Text = procs[0].SourceProcess.MaxWorkingSet.ToInt64().ToString();
                }
                catch //Processo senza diritti di accesso: i limiti non si possono leggere
                {
                    TB_MinWorkingSet.Text = TB_MaxWorkingSet.Text = "";
                }
            }
            
        }

        /// <summary>
        /// Probes a single process by repeatedly lowering its minimum and raising its maximum until
        /// the setters throw. The work runs on a Task off the UI thread, so the text boxes are
        /// updated through Invoke.
        /// </summary>
        private void BTN_CheckMaxWorkingSet_Click(object sender, EventArgs e)
        {
            List<ProcView> pvs = _getSelectedProcesses();
            if (pvs == null || pvs.Count != 1)
            {
                MessageBox.Show("Seleziona un singolo processo da analizzare");
                return;
            }

            ProcView pv = pvs[0];

            long testValMin;
            long testValMax;
            try
            {
                testValMin = pv.SourceProcess.MinWorkingSet.ToInt64();
                testValMax = pv.SourceProcess.MaxWorkingSet.ToInt64();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Impossibile leggere i limiti del processo:\r\n" + ex.Message);
                return;
            }

            bool minFound = false;
            bool maxFound = false;

            // Steps are in bytes and shrink by a power of ten on each rejection: 1000000000, then
            // 100000000, down to 1; a rejection while the step is already 1 marks that side as found.
            long minInterval = 1000000000;
            long maxInterval = 1000000000;

            if (_searchWorkingSetLimits != null && _searchWorkingSetLimits.Status == TaskStatus.Running)
            {
                _stopSearchWorkingSetLimits.Cancel();
            }
            CancellationToken stop = (_stopSearchWorkingSetLimits = new CancellationTokenSource()).Token;

            _searchWorkingSetLimits = new Task(() => 
                {
                    // Invoke runs these synchronously right after a setter succeeds, so each box
                    // shows the last value the process accepted.
                    Action showMin = () => TB_MinPossibleWorkingSet.Text = testValMin.ToString();
                    Action showMax = () => TB_ProcMaxPossibleWorkingSet.Text = testValMax.ToString();
                    
                    do
                    {
                        try
                        {
                            // Example: from a minimum of 204800, the tries with a step of 100000 go
                            // 104800, then 4800; after a throw the step becomes 10000, and the next
                            // try subtracts it from 104800, the last value accepted.
                            if (!minFound)
                            {
                                testValMin -= minInterval;
                                pv.SourceProcess.MinWorkingSet = new IntPtr(testValMin);
                                Invoke(showMin);
                            }
                        }
                        catch //Se l'esecuzione del metodo ha generato eccezione, abbiamo superato il valore che la
                        { //shell permette di impostare. Scala il valore dell'intervallo di una potenza di 10
                            testValMin += minInterval;
                            if (minInterval == 1)
                            {
                                minFound = true;
                            }
                            else
                            {
                                minInterval /= 10;
                            }
                        }

                        try
                        {
                            // Mirrors the minimum side, moving upward from the maximum, with the same
                            // step reduction.
                            if (!maxFound)
                            {
                                testValMax += maxInterval;
                                pv.SourceProcess.MaxWorkingSet = new IntPtr(testValMax);
                                Invoke(showMax);
                            }
                        }
                        catch//Se l'esecuzione del metodo ha generato eccezione, abbiamo superato il valore che la
                        {//shell permette di impostare. Scala il valore dell'intervallo di una potenza di 10
                            testValMax -= maxInterval;
                            if (maxInterval == 1)
                            {
                                maxFound = true;
                            }
                            else
                            {
                                maxInterval /= 10;
                            }
                        }
                        // Each round pauses 50 ms, and the loop continues until both sides are
                        // found or a later click stops it; a side that is already found is skipped
                        // in later rounds.
                        Thread.Sleep(50);

                    } while ((!maxFound || !minFound) && !stop.IsCancellationRequested);
                });
            _searchWorkingSetLimits.Start();

            
            return;
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same search as the button.
        /// </summary>
        private void TB_ProcToSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BTN_SearchProcs_Click(BTN_SearchProcs, EventArgs.Empty);
            }
        }

        private void BTN_SearchProcs_Click(object sender, EventArgs e)
        {
            // Clearing the DataSource first means an empty search text leaves an empty grid rather
            // than the previous results.
            dGV_Processes.DataSource = new List<ProcView>();
            if (String.IsNullOrEmpty(TB_ProcToSearch.Text))
            {
                return;
            }
            dGV_Processes.DataSource = _loadProcs(TB_ProcToSearch.Text);
            return;
        }

        private Process getProcess(int pid)
        {
            return Process.GetProcessById(pid);
        }

        /// <summary>
        /// Case-insensitive substring match over all running processes: "note" matches both
        /// "notepad" and "Notepad2", and an empty string would match every process.
        /// </summary>
        private List<Process> getProcessesByName(String procName)
        {
            String lowerName = procName.ToLower();
            return Process.GetProcesses().Where(p => p.ProcessName.ToLower().Contains(lowerName)).ToList();
        }

        /// <summary>
        /// Wraps a single process in a list so that both overloads share one loop.
        /// </summary>
        private void _setWorkingSet(Process p, Int32 minWorkingSet, Int32 maxWorkingSet)
        {
            this._setWorkingSet(new List<Process> { p }, minWorkingSet, maxWorkingSet);
        }
        
        /// <summary>
        /// Null entries are skipped, so the single-process overload and the name search both go
        /// through this loop; a process whose handle cannot be read is skipped too.
        /// </summary>
        private void _setWorkingSet(List<Process> processes, Int32 minWorkingSet, Int32 maxWorkingSet)
        {
            foreach (Process p in processes)
            {
                if (p != null)
                {
                    try
                    {
                        SetProcessWorkingSetSize(p.Handle, new IntPtr(minWorkingSet), new IntPtr(maxWorkingSet));
                    }
                    catch //Processo senza diritti di accesso: si passa al successivo
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The PID column's text in each selected row is compared with each ProcView's PID in the
        /// current DataSource, and rows with no match are left out.
        /// </summary>
        private List<ProcView> _getSelectedProcesses()
        {
            List<ProcView> dataView = (List<ProcView>)dGV_Processes.DataSource;
            List<ProcView> retProcs = new List<ProcView>();
            String selectedPid = "";
            foreach (DataGridViewRow sRow in dGV_Processes.SelectedRows)
            {
                selectedPid = sRow.Cells[dGV_Col_ProcID.Index].Value.ToString();
                ProcView procView = dataView.Find(p => p.PID.ToString() == selectedPid);
                if (procView != null)
                {
                    retProcs.Add(procView);
                }
            }
            return retProcs;
        }

        /// <summary>
        /// Wraps each match in a ProcView for binding; on an exception it shows the details and
        /// disposes the form, and the list returned is empty.
        /// </summary>
        private List<ProcView> _loadProcs(String procToSearch)
        {
            List<ProcView> retList = new List<ProcView>();

            List<Process> matchingProcs = getProcessesByName(procToSearch);

            try
            {
                retList = matchingProcs.Select(proc => new ProcView(proc)).ToList();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Eccezione non gestita durante il caricamento dei processi.\r\n" +
                "Dettagli:\r\n" + ex.Message + "\r\n" +
                "Stack trace:\r\n" + ex.StackTrace, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                
                this.Dispose();
                this.Close();
            }
            return retList;
        }
    }
}
