using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using UnitStandIn;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The diagnosis screens of the UI (010): their grids and the closing of their windows.
    /// </summary>
    public class DiagnoseTests
    {
        [Fact]
        public void WarningCellsOfTheDiagnosisGridsShowNothingOrTheirIcon()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The diagnosis pages bind a warning column that holds an Icon, or DBNull for no warning.
                using (CustomDataGridView grid = new CustomDataGridView())
                {
                    grid.Columns.Add(new DataGridViewImageColumn());
                    grid.AllowUserToAddRows = false;
                    grid.Rows.Add(DBNull.Value);
                    grid.Rows.Add(SystemIcons.Warning);

                    Assert.Null(grid.Rows[0].Cells[0].FormattedValue);
                    Assert.IsAssignableFrom<Image>(grid.Rows[1].Cells[0].FormattedValue);
                }
            });
        }

        [Fact]
        public void ErrorLogExportWithoutDetailInfoKeepsTheLogRows()
        {
            TestSetup.OnWindowThread(() =>
            {
                using (DiagnoseErrorLog page = new DiagnoseErrorLog())
                {
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    typeof(DiagnoseErrorLog).GetField("m_dataSet", flags).SetValue(page, new DataSet());
                    DataTable list = (DataTable)typeof(DiagnoseErrorLog).GetField("m_tableErrorLogList", flags).GetValue(page);
                    list.Rows.Add((ushort)1, new DataTable().NewRow(), "2024/01/01", "Job", "0x1", "0x0");

                    DataSet ds = (DataSet)typeof(DiagnoseErrorLog).GetMethod("GetFileData", flags).Invoke(page, null);

                    Assert.Equal("Job", ds.Tables["HISTORY_VALUE"].Rows.Cast<DataRow>().Single()["ACTION"]);
                }
            });
        }

        [Fact]
        public void DiagnosisWindowWithItsOwnClosingHandlerClosesWithoutError()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The DB buffer window leaves its page in its own FormClosing handler; the page must
                // still be there when that handler runs.
                Exception thrown = null;
                ThreadExceptionEventHandler record = (sender, e) => thrown = e.Exception;
                Application.ThreadException += record;
                try
                {
                    using (DiagnoseDBBufForm form = new DiagnoseDBBufForm())
                    {
                        form.Show();
                        form.Close();
                        Assert.Equal(DialogResult.Cancel, form.DialogResult);
                    }
                }
                finally
                {
                    Application.ThreadException -= record;
                }
                Assert.Null(thrown);
            });
        }

        /// <summary>Calls a protected member of a grid, as the platform does for a click on a cell.</summary>
        private static void Call(DataGridView grid, string method, params object[] args)
        {
            typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, args);
        }

        [Fact]
        public void ChangeDebugSendsTheTickedSettingAndTheJobRowShowsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DiagnoseTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            TestSetup.StartWithNewProject();
            DataSet ds, es;
            Assert.True(JobCompositionFormIF.Init(0, out ds, "HDJobA", 1));
            Assert.True(JobCompositionFormIF.Commit(ds.Tables["JOBS_INFO"].Rows[0].Field<ushort>("JB_ID"), ds));
            try
            {
                using (UnitStandInServer unit = new UnitStandInServer { LookupPort = 0, Folder = folder })
                {
                    unit.Start();
                    TestSetup.EnterUnitAddress();
                    Assert.True(OnlineMenuIF.WriteUnitFile(1, out es));
                    Assert.True(OnlineMenuIF.UnitControlUpdate(1, true, out es));
                    TestSetup.OnWindowThread(ChangeDebugOfTheWrittenJob);
                    // The diagnosis screen's close drops the unit connection it keeps, off the window's thread as it does
                    // (the layer's worker reports back to the thread that made it).
                    UnitDiagnosisFormIF.Cancel();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Diagnose > Job > Change debug on the job HDJobA that the unit runs: "Action log" ticked, Change, OK; the
        /// page then reads the job's setting back from the unit. (Controls are made only after the unit calls above.)
        /// </summary>
        private static void ChangeDebugOfTheWrittenJob()
        {
            using (Form form = new Form())
            using (DiagnoseJobControl page = new DiagnoseJobControl { ConnectionID = 1 })
            // The confirmation and the completion notice are answered with OK.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                form.Controls.Add(page);
                form.Show();
                TabControl tabs = (TabControl)page.Controls.Find("m_jobTab", true).Single();
                tabs.SelectedTab = (TabPage)page.Controls.Find("m_changeDebug", true).Single();

                // The job is picked from the list, then "Action log" ticked by a click on its check box.
                CustomComboBox jobs = (CustomComboBox)page.Controls.Find("m_jobNameComboBox", true).Single();
                UserInterfaceTests.Pick(jobs, jobs.FindStringExact("HDJobA"));
                CustomDataGridView grid = (CustomDataGridView)page.Controls.Find("m_debugDataGridView", true).Single();
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(false);
                Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(Resources.DiagnoseJobControl_m_actionLogList_Use, grid[2, 0].FormattedValue);

                answer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        box.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                ((Button)page.Controls.Find("m_changeButton", true).Single()).PerformClick();
                answer.Stop();

                Assert.Equal(Resources.DiagnoseJobControl_m_actionLogList_Use, grid[0, 0].FormattedValue);
                Assert.Equal(Resources.DiagnoseJobControl_m_actionLogList_NoChange, grid[2, 0].FormattedValue);
            }
        }
    }
}
