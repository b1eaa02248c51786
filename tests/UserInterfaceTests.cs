/*
 * Drives the tool's main window and its dialogs as a user would, but through reflection: private
 * click handlers, fields and event methods are called by name, and the stored result is then read
 * back through the business layer's form interfaces. Tests that make controls run that work on
 * TestSetup's window thread, most of them starting the window with StartBaseForm. For modal
 * dialogs they hand InDialogs a list of steps, which a WinForms timer runs from inside the
 * dialog's own message loop. Per-test state is a temp folder, the saved recent-file list and the
 * captions of closed message boxes; Dispose disposes the window, puts the recent list back and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using Microsoft.Win32;
using Xunit;
using UiDefine = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CommonDefine;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The main window (010) as Program.Main starts it, driven through its own menu handlers and project tree.
    /// </summary>
    public class UserInterfaceTests : IDisposable
    {
        /// <summary>
        /// A folder unique to this instance, for project files, the viewer script and its output;
        /// xUnit makes a new instance for each test, so no two tests share one, and Dispose deletes
        /// it with all it holds.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "UserInterfaceTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>The tool's recent-file list, put back after the test.</summary>
        private readonly string m_RecentFile = Path.Combine(Application.LocalUserAppDataPath, "RecentFile.txt");
        /// <summary>
        /// The recent-file list as it was before the test, or null when the file did not exist;
        /// Dispose either writes these lines back or deletes a file the test created, so saves made
        /// here leave no entries in the user's list.
        /// </summary>
        private readonly string[] m_RecentLines;

        /// <summary>Titles of the message boxes the watcher closed.</summary>
        private readonly List<string> m_Closed = new List<string>();

        /// <summary>
        /// The window StartBaseForm made last, kept so Dispose can dispose it even when an
        /// assertion fails mid-test; it stays null in tests that never start the window.
        /// </summary>
        private BaseForm m_Form;

        /// <summary>
        /// Runs on the test runner's thread before each test, so it makes no controls; the
        /// installed version is written first, because the common layer reads it when the layers
        /// start.
        /// </summary>
        public UserInterfaceTests()
        {
            Directory.CreateDirectory(m_Folder);
            // Read before any test code runs, so the saved lines are the user's own and not a list
            // this test has already changed.
            m_RecentLines = File.Exists(m_RecentFile) ? File.ReadAllLines(m_RecentFile) : null;

            // The installed version the common layer reads, as the installer leaves it.
            TestSetup.SetInstalledVersion();
            Program.StartLayers();
        }

        /// <summary>
        /// Order matters: the window goes first, on the thread that made it, then the recent list
        /// is restored, then the folder holding the saved projects is removed.
        /// </summary>
        public void Dispose()
        {
            if (m_Form != null)
            {
                // Dispose runs on the runner's thread, while the window's controls belong to the
                // window thread, so the disposal is queued there and waited for.
                TestSetup.OnWindowThread(m_Form.Dispose);
            }
            if (m_RecentLines != null)
            {
                // Writes the earlier lines back over whatever a save in the test added.
                File.WriteAllLines(m_RecentFile, m_RecentLines);
            }
            else if (File.Exists(m_RecentFile))
            {
                // No list existed before the test, so one written during it is removed rather than
                // left behind.
                File.Delete(m_RecentFile);
            }
            // Recursive, since the folder may hold project files, the viewer script and its
            // arguments file.
            Directory.Delete(m_Folder, true);
        }

        /// <summary>Program.Main's last steps: the start parameter, then the main window.</summary>
        private BaseForm StartBaseForm(string initialFile)
        {
            // Set before the window is made: with a path the window opens that project at start,
            // and with an empty string it starts on a new one, as the start test checks both ways.
            UserInterfaceManager.Instance.Initialize(new UserInterfaceParameter { InitialFile = initialFile });
            // Assigned before Show, so Dispose still finds the window if Show or a later step
            // throws.
            m_Form = new BaseForm();
            m_Form.Show();
            // Lets the work queued by the window's own start handlers run before the caller reads
            // the current page or the title.
            Pump();
            return m_Form;
        }

        /// <summary>Lets the window process the messages its handlers posted.</summary>
        private static void Pump()
        {
            // Twenty rounds of DoEvents with a 10 ms sleep each, about 200 ms in all; it returns
            // after that count whether or not messages remain, and WinForms timer ticks due in
            // that time are handled too, which is what lets the tests' dialog timers act during a
            // pump.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Closes every message box that opens while <paramref name="action"/> runs and notes its title.</summary>
        private void CloseMessageBoxesDuring(Action action)
        {
            // A WinForms timer ticks on this thread's message loop, so it fires while a modal
            // message box runs its own loop inside the action, and also during the pump below.
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because closing a box removes it from
                    // Application.OpenForms while the loop walks it; the main window is never
                    // closed here.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is BaseForm)).ToList())
                    {
                        // Only forms whose type name holds "MessageBox" are closed; any other
                        // dialog that opens stays open and keeps the action waiting.
                        if (box.GetType().Name.Contains("MessageBox"))
                        {
                            // The caption is noted before closing, so tests can assert how many
                            // boxes appeared, none or exactly one, once the action ends.
                            m_Closed.Add(box.Text);
                            box.Close();
                        }
                    }
                };
                timer.Start();
                // When the action opens a modal box it blocks inside the box's loop until a tick
                // closes it, then carries on.
                action();
                // Catches boxes raised by work the action posted, which only runs after the action
                // returns.
                Pump();
                // Stopped before the timer is disposed, so no box that opens later is closed and
                // counted.
                timer.Stop();
            }
        }

        /// <summary>Calls one of the window's or a page's click handlers, as a click on the item does.</summary>
        private static void Click(Control owner, string handler, object sender = null)
        {
            // Looked up among the non-public instance methods of the owner's runtime type; a name
            // not found there leaves method null and the call throws instead of silently clicking
            // nothing.
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // The sender defaults to the owner; a handler that acts on the clicked item, such as
            // the recent-file one, is passed that item instead.
            method.Invoke(owner, new object[] { sender ?? owner, EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// Walks from the runtime type up through its base classes, because GetField with NonPublic
        /// does not return private fields declared on a base class; the nearest declaration wins, a
        /// name found on none leaves field null and throws, and a T that does not match the value's
        /// type throws on the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = null;
            for (; field == null && type != null; type = type.BaseType)
            {
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            }
            return (T)field.GetValue(owner);
        }

        private static PageControl CurrentPage(BaseForm form)
        {
            // The page the window shows for the selected tree node; tests compare its type name to
            // see which page is open.
            return Field<PageControl>(form, "m_currentPage");
        }

        private static string ProjectName()
        {
            // Reads the name the business layer holds, not the text box, so a rename counts only
            // once it has been committed.
            System.Data.DataSet ds;
            Assert.True(ProjectInfoFormIF.GetData(out ds));
            return (string)ds.Tables[BLColumn.Home.TableProject].Rows[0][BLColumn.Home.ColumnProjectName];
        }

        /// <summary>Renames the project in the Home page's name box, as typing and leaving the box does.</summary>
        private static void RenameProject(BaseForm form, string name)
        {
            // Assumes the Home page is shown, as it holds the name box; on another page the search
            // finds nothing and Single throws.
            TypeInto(CurrentPage(form), "m_textProjectName", name);
        }

        /// <summary>Types into a text box of <paramref name="owner"/> and leaves the box.</summary>
        private static void TypeInto(Control owner, string box, string text)
        {
            // Searches the owner's nested controls; Single throws when the name matches none or
            // several, which is why one test uses First for buttons that repeat on hidden job
            // pages.
            Control control = owner.Controls.Find(box, true).Single();
            control.Text = text;
            // Setting Text alone raises no Validating; calling OnValidating runs the box's
            // Validating handlers, as moving the focus out of the box would.
            typeof(TextBox).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new System.ComponentModel.CancelEventArgs() });
            Pump();
        }

        [Fact]
        public void ProjectIsCreatedSavedAndReopenedThroughTheMenus()
        {
            TestSetup.OnWindowThread(() =>
            {
                // An empty start parameter gives a new project, on which the Home page is shown
                // first.
                BaseForm form = StartBaseForm(string.Empty);
                Assert.Equal("HomeControl", CurrentPage(form).GetType().Name);

                Click(form, "ClickMenuNew");
                // New sets the title to the new-project text, which the later title checks tell
                // apart from the opened-file text.
                Assert.Equal(Resources.BaseForm_Text_New, form.Text);
                RenameProject(form, "UiProject");
                Assert.Equal("UiProject", ProjectName());

                // Save: the file name the Save As dialog would give, then Project > Save.
                string file = Path.Combine(m_Folder, "ui.mu2");
                // FilePath is non-public, so it is set through reflection; Save then writes the
                // project to this path, as the check on disk below shows.
                typeof(BaseForm).GetProperty("FilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, file, null);
                Click(form, "ClickMenuSave");
                Assert.True(File.Exists(file));
                // After the save the title becomes the opened-file text formatted with the path.
                Assert.Equal(string.Format(Resources.BaseForm_Text_Open, file), form.Text);

                // A new project replaces the one in memory, so the name checked after reopening
                // must come from the file and cannot be left over.
                Click(form, "ClickMenuNew");
                Assert.NotEqual("UiProject", ProjectName());

                // Reopen from Project > Recent files, which the save filled.
                Click(form, "DropDownOpeningMenuProject");
                ToolStripMenuItem recent = (ToolStripMenuItem)Field<ToolStripMenuItem>(form, "m_menuRecentFile").DropDownItems[0];
                // Each recent item carries an object array in its Tag whose first element is the
                // file path.
                Assert.Equal(file, (string)((object[])recent.Tag)[0]);
                // The item is passed as sender, as a real click on it passes it.
                Click(form, "ClickMenuRecentFile", recent);
                Assert.Equal("UiProject", ProjectName());
                Assert.Equal(string.Format(Resources.BaseForm_Text_Open, file), form.Text);
                Assert.Empty(m_Closed);
            });
        }

        [Fact]
        public void StartedWithAProjectFileTheWindowOpensItAndFallsBackToANewProjectOtherwise()
        {
            TestSetup.OnWindowThread(() =>
            {
                System.Data.DataSet ds;
                // The project file is written through the business layer before any window exists,
                // then replaced in memory by a new project, so only opening the file at start can
                // bring the name back.
                Assert.True(ProjectMenuIF.NewProjectFile());
                Assert.True(ProjectInfoFormIF.GetData(out ds));
                ds.Tables[BLColumn.Home.TableProject].Rows[0][BLColumn.Home.ColumnProjectName] = "StartProject";
                Assert.True(ProjectInfoFormIF.SetData(ds));
                string file = Path.Combine(m_Folder, "start.mu2");
                Assert.True(ProjectMenuIF.WriteProjectFile(file, out ds));
                Assert.True(ProjectMenuIF.NewProjectFile());

                // The path given at start is opened by the window itself; the title and the name
                // both come from that file.
                BaseForm form = StartBaseForm(file);
                Assert.Equal(string.Format(Resources.BaseForm_Text_Open, file), form.Text);
                Assert.Equal("StartProject", ProjectName());
                // Disposed here because the next StartBaseForm overwrites m_Form, and Dispose then
                // disposes only that second window.
                form.Dispose();

                // A file that cannot be opened is reported, and the window starts with a new project.
                CloseMessageBoxesDuring(() => StartBaseForm(Path.Combine(m_Folder, "missing.mu2")));
                // Read from m_Form, since the window made inside the lambda is not returned out of
                // CloseMessageBoxesDuring.
                Assert.Equal(Resources.BaseForm_Text_New, m_Form.Text);
                Assert.NotEqual("StartProject", ProjectName());
                // Exactly one box: the report of the file that could not be opened.
                Assert.Single(m_Closed);
            });
        }

        [Fact]
        public void EachNodeOfTheProjectTreeOpensItsPage()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                // The project tree control and its TreeView are private fields, reached with Field
                // on the window and then on the control.
                TreeView tree = Field<TreeView>(Field<Control>(form, "m_projectTreeControl"), "m_tree");
                string[] expected =
                {
                    "HomeControl", "JobSummaryControl", "AccessDeviceSummaryControl", "DeviceTagSummaryControl",
                    "AccessServerSummaryControl", "AccessTableSummaryControl", "NetworkSettingControl",
                    "VariableSettingControl", "DBBufferSettingControl", "SecuritySettingControl", "MatrixLEDSettingControl",
                };
                List<string> shown = new List<string>();
                // Node names pair by position with the expected page names above: the first node
                // shows HomeControl and the last shows MatrixLEDSettingControl, so both arrays
                // keep the tree's order.
                foreach (string nodeName in new[] { "m_nodeProject", "m_nodeJob", "m_nodeAccessDevice", "m_nodeDeviceTag",
                    "m_nodeAccessServer", "m_nodeAccessTable", "m_nodeNetwork", "m_nodeVariable", "m_nodeDBBuffer",
                    "m_nodeSecurity", "m_nodeMatricLED" })
                {
                    tree.SelectedNode = Field<TreeNode>(Field<Control>(form, "m_projectTreeControl"), nodeName);
                    // Lets the page switch that follows the selection finish before the current
                    // page is read.
                    Pump();
                    shown.Add(CurrentPage(form).GetType().Name);
                }
                Assert.Equal(expected, shown);
            });
        }

        [Fact]
        public void UsersManualViewerGetsTheWindowHandleInHex()
        {
            TestSetup.OnWindowThread(() =>
            {
                // A viewer registered as an install registers it: a script that writes down its arguments.
                string viewer = Path.Combine(m_Folder, "viewer.sh");
                string written = Path.Combine(m_Folder, "arguments.txt");
                // The script writes all its arguments on one line into arguments.txt in the test
                // folder; that path is single-quoted inside the script.
                File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + written + "'\n");
                // chmod runs as a process of its own and is waited for, so the script is
                // executable before the click starts it.
                System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
                // The key the helper reads comes from its private static field, so the viewer is
                // registered exactly where the helper looks, in the tests' own registry.
                string subKey = (string)typeof(UsersManualHelper).GetField("RegistrySubKey", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
                {
                    // The viewer's path goes in the AppMain value of that key.
                    key.SetValue("AppMain", viewer);
                }
                try
                {
                    BaseForm form = StartBaseForm(string.Empty);
                    // A message box here would mean the viewer was not started; boxes are closed
                    // so the test can end, and the check below fails on them.
                    CloseMessageBoxesDuring(() => Click(form, "ClickMenuUsersManual"));
                    // The viewer runs as a separate process, so the file is polled up to 100 times
                    // at 50 ms, about 5 s, until it exists and is not empty.
                    for (int i = 0; i < 100 && !(File.Exists(written) && 0 < new FileInfo(written).Length); i++)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.Empty(m_Closed);
                    // The first argument is the window handle in upper-case hex between "-H:" and
                    // "H"; for a handle of 0x2A00003 the line starts with "-H:2A00003H ".
                    Assert.StartsWith("-H:" + form.Handle.ToInt64().ToString("X") + "H ", File.ReadAllText(written));
                }
                finally
                {
                    // Removed even when an assertion fails, so no later test finds the viewer
                    // registered.
                    Registry.LocalMachine.DeleteSubKeyTree(subKey);
                }
            });
        }

        /// <summary>
        /// Selects a node of the project tree, then runs <paramref name="open"/>, which opens a setting dialog, and presses
        /// the dialog's buttons one by one, as the user does; a message box that asks is answered OK. Returns the message
        /// boxes' captions.
        /// </summary>
        private static List<string> PressInDialog(BaseForm form, string node, Action<PageControl> open, params string[] buttons)
        {
            // Each button becomes a step with no dialog type, so it runs on whatever dialog is
            // topmost when its turn comes.
            return InDialogs(form, node, open, buttons.Select(b => Tuple.Create((string)null, (Action<Form>)(d => Press(d, b)))).ToArray());
        }

        /// <summary>Presses a button of a dialog from the message loop, so that the timer goes on while its work waits.</summary>
        private static void Press(Form dialog, string button)
        {
            // Single requires exactly one control of that name among the dialog's nested controls;
            // the lookup happens now, the click later, when the dialog's loop handles the posted
            // call.
            dialog.BeginInvoke((Action)((Button)dialog.Controls.Find(button, true).Single()).PerformClick);
        }

        /// <summary>
        /// As PressInDialog, with steps: each runs on the topmost dialog once it is of the step's type (any type for null).
        /// </summary>
        private static List<string> InDialogs(BaseForm form, string node, Action<PageControl> open, params Tuple<string, Action<Form>>[] steps)
        {
            // The node is selected and pumped first, so open is given the page of that node.
            TreeView tree = Field<TreeView>(Field<Control>(form, "m_projectTreeControl"), "m_tree");
            tree.SelectedNode = Field<TreeNode>(Field<Control>(form, "m_projectTreeControl"), node);
            Pump();
            // Index of the next step; each tick runs at most one step, so consecutive steps are at
            // least 500 ms apart.
            int done = 0;
            List<string> asked = new List<string>();
            using (Timer timer = new Timer { Interval = 500 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The dialog to act on is the last visible form in Application.OpenForms other
                    // than the main window; it is null between dialogs, and the tick then does
                    // nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is BaseForm) && f.Visible);
                    // A message box always goes before the next step: its caption is noted and
                    // setting DialogResult closes it as an OK would, so a question never stops the
                    // steps.
                    if (dialog != null && dialog.GetType().Name.Contains("MessageBox"))
                    {
                        asked.Add(dialog.Text);
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (dialog != null && done < steps.Length && (steps[done].Item1 ?? dialog.GetType().Name) == dialog.GetType().Name)
                    {
                        // done is advanced before the step runs, so a step that throws is not
                        // tried again on the next tick.
                        steps[done++].Item2(dialog);
                    }
                };
                timer.Start();
                // open shows the dialog modally and returns only when it closes, while the timer's
                // ticks drive the steps; steps that never close it leave this call waiting.
                open(CurrentPage(form));
                Pump();
            }
            // Tests assert this is empty when no question or error should have appeared.
            return asked;
        }

        /// <summary>The Job page's Edit button on its first row.</summary>
        private static List<string> EditFirstJob(BaseForm form, params string[] buttons)
        {
            // On a new project, Edit on the Job page opens the form that adds a job, as the job
            // tests read back a single new job afterwards.
            return PressInDialog(form, "m_nodeJob", page => Click(page, "ClickButtonEdit"), buttons);
        }

        [Fact]
        public void JobIsAddedFromTheJobPageThroughItsSettingForm()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                // Composition, trigger, then OK on the main process page.
                Assert.Empty(EditFirstJob(form, "m_nextButton", "m_nextButton", "m_okButton"));

                System.Data.DataSet ds;
                // The job is read back through the business layer; its default name is Job1, and
                // the page's grid shows the same name in its first row.
                Assert.True(JobListFormIF.GetData(out ds));
                System.Data.DataRow job = ds.Tables["JOBS_LIST"].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("Job1", job["JB_NM"]);
                DataGridView grid = Field<DataGridView>(CurrentPage(form), "m_grid");
                Assert.Equal("Job1", grid.Rows[0].Cells["m_columnJobName"].Value);
            });
        }

        [Fact]
        public void CancelOnTheJobFormAddsNoJob()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                // The form holds the new job's name, so Cancel asks before it drops the job.
                Assert.Single(EditFirstJob(form, "m_cancelButton"));

                // The one caption asserted above is the question Cancel asks, and answering it OK
                // drops the job before the list is read back.
                System.Data.DataSet ds;
                Assert.True(JobListFormIF.GetData(out ds));
                // Only rows with DLT_FG 0 count as live, so a dropped job may still sit in the
                // list with its flag set.
                Assert.Empty(ds.Tables["JOBS_LIST"].Rows.Cast<System.Data.DataRow>().Where(r => 0 == Convert.ToInt32(r["DLT_FG"])));
                // No change remains to be saved after the cancel.
                Assert.False(ProjectMenuIF.IsUpdatedProjectData());
            });
        }

        /// <summary>Calls a combo box's event method, as the platform does for a pick from its list.</summary>
        private static void Raise(ComboBox combo, string method)
        {
            // Calls the protected event method through reflection, then pumps so that work queued
            // by its handlers runs.
            typeof(ComboBox).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
            Pump();
        }

        /// <summary>Picks an item of a combo box's list as Mono does it: the list opens, the selection changes, the pick is committed.</summary>
        internal static void Pick(ComboBox combo, int index)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the commit
            // is raised by hand and handlers that react only to a user's pick run; DiagnoseTests
            // uses this too.
            Raise(combo, "OnDropDown");
            combo.SelectedIndex = index;
            Raise(combo, "OnSelectionChangeCommitted");
        }

        /// <summary>Picks an item of a grid's drop-down cell by its text, as a pick from the cell's list and its close do.</summary>
        private static void PickInCell(DataGridView grid, DataGridViewColumn column, int row, string text)
        {
            // The cell becomes current and enters edit mode with its contents selected; the
            // editing control of a combo box cell is a ComboBox.
            grid.CurrentCell = grid[column.Index, row];
            grid.BeginEdit(true);
            ComboBox combo = (ComboBox)grid.EditingControl;
            // FindStringExact gives -1 for text that is not in the list, which leaves no item
            // selected.
            combo.SelectedIndex = combo.FindStringExact(text);
            // The close of the list is what commits the pick to the cell in these grids.
            Raise(combo, "OnDropDownClosed");
        }

        [Fact]
        public void ComparisonPickedInTheValueWatchGridIsKept()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                List<object> kept = new List<object>();
                // The shown one of the buttons of that name (the job's pages each hold their own).
                Action<Form, string> press = (dialog, button) =>
                    dialog.BeginInvoke((Action)((Button)dialog.Controls.Find(button, true).First(b => b.Visible)).PerformClick);
                // Steps: Next on the composition page, Edit on the shown trigger page, the
                // comparison pick in the condition form, then Cancel on the job form; message
                // boxes between them are answered OK.
                InDialogs(form, "m_nodeJob", page => Click(page, "ClickButtonEdit"),
                    On(null, dialog => Press(dialog, "m_nextButton")),
                    On(null, dialog => press(dialog, "m_editButton")),
                    On("JobConditionForm", dialog =>
                    {
                        Control watch = dialog.Controls.Find("m_valueWatchControl", true).Single();
                        DataGridView grid = Field<DataGridView>(watch, "m_gridTarget");
                        DataGridViewColumn comparison = Field<DataGridViewColumn>(watch, "m_columnJobTriggerValueWatchCompareCompareCondition");
                        PickInCell(grid, comparison, 0, Resources.CommonDefine_CompareCondition_NotEqual);
                        // Moving the current cell off the edited one ends the edit, so the pick is
                        // in the cell and in the bound view when read.
                        grid.CurrentCell = grid[0, 0];
                        kept.Add(grid[comparison.Index, 0].FormattedValue);
                        // The code kept in the bound view's row, read next to the text the cell
                        // shows.
                        kept.Add(Convert.ToInt32(Field<System.Data.DataView>(watch, "m_viewTarget")[0][BLColumn.Job.ColumnCompairingType]));
                        press(dialog, "m_cancelButton");
                    }),
                    On(null, dialog => press(dialog, "m_cancelButton")));

                // Not equal is shown in the cell and kept as code 2.
                Assert.Equal(new object[] { Resources.CommonDefine_CompareCondition_NotEqual, 2 }, kept);
            });
        }

        [Fact]
        public void RepickingTheChosenTriggerKindChangesNothingAndAnotherKindIsKeptByTheJob()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                List<int> triggerRows = new List<int>();
                // The second step picks the kind already chosen again, then the item at index 2,
                // counting the trigger rows after each, and goes on to the next page, where OK is
                // pressed.
                Assert.Empty(InDialogs(form, "m_nodeJob", page => Click(page, "ClickButtonEdit"),
                    On(null, dialog => Press(dialog, "m_nextButton")),
                    On(null, dialog =>
                    {
                        ComboBox kind = (ComboBox)dialog.Controls.Find("m_comboCombinationType", true).Single();
                        DataGridView triggers = (DataGridView)dialog.Controls.Find("m_gridTrigger", true).Single();
                        // Picking the current index again must leave the single trigger row as it
                        // is.
                        Pick(kind, kind.SelectedIndex);
                        triggerRows.Add(triggers.RowCount);
                        Pick(kind, 2);   // AND of two triggers
                        triggerRows.Add(triggers.RowCount);
                        Press(dialog, "m_nextButton");
                    }),
                    On(null, dialog => Press(dialog, "m_okButton"))));

                // One row after the repick, two after the AND kind.
                Assert.Equal(new[] { 1, 2 }, triggerRows);
                System.Data.DataSet ds;
                Assert.True(JobListFormIF.GetData(out ds));
                // The job keeps the kind picked at list index 2 as code 3, so list positions and
                // stored codes are not the same numbers.
                Assert.Equal(3, Convert.ToInt32(ds.Tables["JOBS_LIST"].Rows.Cast<System.Data.DataRow>().Single()[BLColumn.Job.ColumnCombinationType]));
            });
        }

        [Fact]
        public void DataTypePickedInTheGlobalAndLocalVariableGridsIsKept()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                TreeView tree = Field<TreeView>(Field<Control>(form, "m_projectTreeControl"), "m_tree");
                tree.SelectedNode = Field<TreeNode>(Field<Control>(form, "m_projectTreeControl"), "m_nodeVariable");
                Pump();
                PageControl page = CurrentPage(form);
                // The global and local variable controls sit on tabs of this control.
                TabControl tabs = (TabControl)page.Controls.Find("m_tabControl", true).Single();
                // A pick in the drop-down of an empty slot's data type cell, and its close, which commits the edit.
                Action<string, int, string> pick = (control, row, type) =>
                {
                    Control variables = page.Controls.Find(control, true).Single();
                    // The tab holding the control is shown before its grid is edited.
                    tabs.SelectedTab = (TabPage)variables.Parent;
                    Pump();
                    PickInCell(Field<DataGridView>(variables, "m_grid"), Field<DataGridViewColumn>(variables, "m_columnDataType"), row, type);
                };
                // The local tab's second pick of the same type starts from the cell's value, not from the editor's last
                // pick, and the two new local variables take default names of their own.
                CloseMessageBoxesDuring(() =>
                {
                    // Row 0 of the global grid and rows 0 and 1 of the local grid are empty slots;
                    // OK on the page then commits all three.
                    pick("m_variableGlobalControl", 0, Resources.DataType_StringUNICODE);
                    pick("m_variableLocalControl", 0, Resources.DataType_Bit);
                    pick("m_variableLocalControl", 1, Resources.DataType_Bit);
                    Click(page, "ClickButtonOK");
                });
                // No box reported a refused pick or a name clash.
                Assert.Empty(m_Closed);

                System.Data.DataSet ds;
                Assert.True(VariablesFormIF.GetData(out ds));
                // Data type codes of live rows only, in table order.
                Func<string, int[]> types = table => ds.Tables[table].Rows.Cast<System.Data.DataRow>()
                    .Where(r => 0 == Convert.ToInt32(r["DLT_FG"])).Select(r => Convert.ToInt32(r["DT_TYP_CD"])).ToArray();
                // The one global variable keeps code 301 for the StringUNICODE picked; both local
                // ones keep 101 for the Bit picked twice.
                Assert.Equal(new[] { 301 }, types("GLOBAL_VARIABLES_LIST"));
                Assert.Equal(new[] { 101, 101 }, types("LOCAL_VARIABLES_LIST"));
            });
        }

        /// <summary>Opens the editor of a data cell holding Global:gvLine (the data cell of the DB buffer page and of the job action grids).</summary>
        private static void OnFilledDataCell(Action<CustomDataGridView, Data> job)
        {
            // The value the cell holds and the editor should show; the checks compare against this
            // same instance.
            Data picked = new Data(DataCategory.Global, 0, 1, string.Empty, 0, "gvLine", string.Empty);
            using (Form form = new Form())
            {
                // The grid is put on a shown form so it has a handle and can open its editor.
                CustomDataGridView grid = new CustomDataGridView();
                grid.Columns.Add(new DataSelectionColumn());
                grid.Rows.Add();
                // Set before editing starts, so the editor opens on a filled cell.
                grid[0, 0].Value = picked;
                form.Controls.Add(grid);
                form.Show();
                Pump();

                grid.CurrentCell = grid[0, 0];
                // BeginEdit returns false when the cell cannot enter edit mode, in which case
                // there would be no editor to check.
                Assert.True(grid.BeginEdit(true));
                // Runs with the editor open; leaving the using disposes the form and the grid with
                // it.
                job(grid, picked);
            }
        }

        [Fact]
        public void RowMovedUpInACellSelectGridTakesItsSelectedCellsAlong()
        {
            TestSetup.OnWindowThread(() =>
            {
                using (Form form = new Form())
                {
                    // CellSelect with no new-row line, so all four rows are data rows and
                    // selection is by cell.
                    CustomDataGridView grid = new CustomDataGridView { SelectionMode = DataGridViewSelectionMode.CellSelect, AllowUserToAddRows = false };
                    grid.Columns.Add("A", "A");
                    grid.Columns.Add("B", "B");
                    grid.RowCount = 4;
                    form.Controls.Add(grid);
                    form.Show();
                    Pump();
                    // An ODR column holding 0 to 3 backs the rows for the assist, one table row
                    // per grid row.
                    System.Data.DataTable table = new System.Data.DataTable();
                    table.Columns.Add("ODR", typeof(int));
                    for (int i = 0; i < 4; i++)
                    {
                        table.Rows.Add(i);
                    }
                    CustomDataGridViewAssist assist = new CustomDataGridViewAssist(grid, new System.Data.DataView(table));

                    // The current cell is column 0 of the last row before the move up.
                    grid.CurrentCell = grid[0, 3];
                    assist.UpRow();
                    // Cells are written as column,row and sorted, so the check does not depend on
                    // the order SelectedCells lists them; after the move both cells of row 2 are
                    // selected.
                    Assert.Equal(new[] { "0,2", "1,2" }, grid.SelectedCells.Cast<DataGridViewCell>()
                        .Select(c => c.ColumnIndex + "," + c.RowIndex).OrderBy(c => c).ToArray());
                }
            });
        }

        [Fact]
        public void AFilledDataCellOpensItsEditorOnItsDataWithNothingChanged()
        {
            TestSetup.OnWindowThread(() => OnFilledDataCell((grid, picked) =>
            {
                // The editor's value is the cell's Data, and opening the editor alone marks
                // nothing dirty.
                Assert.Equal(picked, ((DataSelectionEditingControl)grid.EditingControl).Value);
                Assert.False(grid.IsCurrentCellDirty);
                // CancelEdit ends the edit without writing back.
                grid.CancelEdit();
            }));
        }

        [Fact]
        public void ATreeClosedByTheKeyboardOnAFilledDataCellKeepsItsDataAndGivesTheFocusBackToTheGrid()
        {
            TestSetup.OnWindowThread(() => OnFilledDataCell((grid, picked) =>
            {
                // Right gives the tree the focus, Return closes the drop-down (Mono takes it as a click on the tree).
                Field<ToolStripControlHost>(grid.EditingControl, "m_treeStrip").Control.Focus();
                // After the close the cell must still hold the Data it had, and the focus must
                // come back to the grid.
                Field<ToolStripDropDown>(grid.EditingControl, "m_dropDown").Close();
                Pump();
                Assert.Equal(picked, grid[0, 0].Value);
                Assert.True(grid.Focused);
            }));
        }

        [Fact]
        public void AKeyInTheOpenTreeOfAFilledDataCellGoesToTheTreeAndLeavesTheDropDownOpen()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The main window's menu items, which Mono asks about a key the focused control does not take.
                StartBaseForm(string.Empty);
                OnFilledDataCell((grid, picked) =>
                {
                    // The tree sits inside the control hosted in the editor's drop-down, reached
                    // through two private fields.
                    TreeView tree = Field<TreeView>(Field<ToolStripControlHost>(grid.EditingControl, "m_treeStrip").Control, "m_tree");
                    tree.Focus();
                    // F2 as Mono's message loop hands it to the focused control before it dispatches it.
                    Message key = Message.Create(tree.Handle, 0x100, (IntPtr)Keys.F2, IntPtr.Zero);
                    // MessageNeeded means the tree wants the key for itself, so it is not handed
                    // on to the main window's menu as a shortcut.
                    Assert.Equal(PreProcessControlState.MessageNeeded, tree.PreProcessControlMessage(ref key));
                    // After the key the drop-down is still shown and the cell's value is
                    // unchanged.
                    Assert.True(Field<ToolStripDropDown>(grid.EditingControl, "m_dropDown").Visible);
                    Assert.Equal(picked, grid[0, 0].Value);
                });
            });
        }

        [Fact]
        public void DeviceTagIsAddedThroughEditAddItemOnItsTreeNode()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                // With the device tag node selected, the window's Add item handler opens the tag
                // dialog; its OK adds a tag with the default name.
                Assert.Empty(PressInDialog(form, "m_nodeDeviceTag", page => Click(form, "ClickMenuAddItem"), "m_buttonOK"));

                // The new tag appears as a child node of the device tag node.
                TreeNode tags = Field<TreeNode>(Field<Control>(form, "m_projectTreeControl"), "m_nodeDeviceTag");
                Assert.Equal(new[] { "DeviceTag1" }, tags.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                System.Data.DataSet ds;
                Assert.True(DeviceTagListFormIF.GetData(out ds));
                // Read back from the first table of the data set, live rows only.
                Assert.Equal("DeviceTag1", ds.Tables[0].Rows.Cast<System.Data.DataRow>().Single(r => 0 == Convert.ToInt32(r["DLT_FG"]))["TG_NM"]);
            });
        }

        [Fact]
        public void ABadElementAddressIsReportedWithWhatIsWrongAndWhichElement()
        {
            // No control is made here, so the test runs on the runner's thread without the window
            // thread.
            Assert.True(ProjectMenuIF.NewProjectFile());
            System.Data.DataSet ds, es;
            // The tag's ID is taken from the data set Init fills.
            Assert.True(DeviceTagFormIF.Init(0, out ds, "Tag1", 1));
            ushort tagID = (ushort)ds.Tables["COMPONENTS_DEVICE_TAGS"].Rows[0]["TG_ID"];
            System.Data.DataRow element = ds.Tables["COMPONENTS_DEVICE_TAGS_LIST"].NewRow();
            // One element, Counter, at address Q1 on device 1; the other fields are set as the
            // table needs them.
            foreach (var value in new Dictionary<string, object> { { "TG_ID", tagID }, { "CMPNT_ID", (ushort)0 }, { "CMPNT_NM", "Counter" },
                { "DEV_ID", (ushort)1 }, { "TP_ADDR", "Q1" }, { "DT_TYP_CD", (ushort)102 }, { "STR_SZ", (ushort)0 }, { "ODR", (ushort)1 },
                { "DLT_FG", (ushort)0 }, { "GLB_LB", string.Empty } })
            {
                element[value.Key] = value.Value;
            }
            ds.Tables["COMPONENTS_DEVICE_TAGS_LIST"].Rows.Add(element);
            // Stored, so the address check below reads the element from the tag's data.
            Assert.True(DeviceTagFormIF.SetData(tagID, ds));

            // What the device tag dialog checks on OK, and its error box: the text, then a line naming the tag and element.
            Assert.False(DeviceTagFormIF.CheckDeviceTagAddress(tagID, out es));
            // Exactly one message is built from the error set.
            string message = MessageHelper.GetMessageList(es, 0, true).Single();
            // The message starts with the error text and names the tag it belongs to.
            Assert.StartsWith(ToolErrors.ERRMSG_0x3CC0_00, message);
            Assert.Contains("Tag1", message);
        }

        /// <summary>A step of InDialogs for a dialog of the given type.</summary>
        private static Tuple<string, Action<Form>> On(string dialogType, Action<Form> step)
        {
            return Tuple.Create(dialogType, step);
        }

        [Fact]
        public void DeviceTagSummaryShowsTheArraySizeAndBlockSizeSetInTheTagsArrayDialog()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                Assert.Empty(InDialogs(form, "m_nodeDeviceTag", page => Click(form, "ClickMenuAddItem"),
                    On("DeviceTagSettingForm", dialog =>
                    {
                        ((CheckBox)dialog.Controls.Find("m_checkUseArray", true).Single()).Checked = true;
                        // Array use is ticked before the array dialog is opened from its button.
                        Press(dialog, "m_buttonArraySetting");
                    }),
                    On("DeviceTagArraySettingForm", dialog =>
                    {
                        TypeInto(dialog, "m_numericUpDownArraySize", "10");
                        ((ComboBox)dialog.Controls.Find("m_comboArrayType", true).Single()).SelectedValue = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CommonDefine.ArrayType.Block;
                        ((CheckBox)dialog.Controls.Find("m_checkUseArrayBlockSize", true).Single()).Checked = true;
                        // The block size, typed after Use block size is ticked.
                        TypeInto(dialog, "m_numericUpDownArrayBlockSize", "20");
                        // OK closes the array dialog; the last step then presses OK on the tag
                        // dialog.
                        Press(dialog, "m_buttonOK");
                    }),
                    On("DeviceTagSettingForm", dialog => Press(dialog, "m_buttonOK"))));

                DataGridViewRow tag = Field<DataGridView>(CurrentPage(form), "m_grid").Rows[0];
                // The summary grid shows the array size as text.
                Assert.Equal("10", tag.Cells["m_columnArraySize"].Value);
                // The array type cell's text includes the block size.
                Assert.Contains("20", (string)tag.Cells["m_columnArrayType"].Value);
            });
        }

        [Fact]
        public void ABlockSizeAboveItsLimitIsRefusedByTheTagsArrayDialog()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                List<string> leftOpen = new List<string>();
                InDialogs(form, "m_nodeDeviceTag", page => Click(form, "ClickMenuAddItem"),
                    On("DeviceTagSettingForm", dialog =>
                    {
                        ((CheckBox)dialog.Controls.Find("m_checkUseArray", true).Single()).Checked = true;
                        Press(dialog, "m_buttonArraySetting");
                    }),
                    On("DeviceTagArraySettingForm", dialog =>
                    {
                        TypeInto(dialog, "m_numericUpDownArraySize", "10");
                        // Index 1 is the block type, picked as a user picks it so the dialog's
                        // handlers run.
                        Pick((ComboBox)dialog.Controls.Find("m_comboArrayType", true).Single(), 1);   // block
                        ((CheckBox)dialog.Controls.Find("m_checkUseArrayBlockSize", true).Single()).Checked = true;
                        // A block size far above what the dialog allows.
                        TypeInto(dialog, "m_numericUpDownArrayBlockSize", "2000000000");
                        // OK is refused; the error box it raises is answered OK by InDialogs, and
                        // the array dialog stays on top.
                        Press(dialog, "m_buttonOK");
                    }),
                    // The dialog still open after OK and its error box; then Cancel on each.
                    On(null, dialog => { leftOpen.Add(dialog.GetType().Name); Press(dialog, "m_buttonCancel"); }),
                    On(null, dialog => Press(dialog, "m_buttonCancel")));

                // Only the array dialog was still open when the third step ran, which shows that
                // OK did not close it.
                Assert.Equal(new[] { "DeviceTagArraySettingForm" }, leftOpen);
            });
        }

        /// <summary>
        /// Enters the server of the test database (stubs/MESIFLIB/setup-test-db.sh) on the Access server page. Its stand-in
        /// opens the DSN, so the address, which the form requires, is a documentation address that is never contacted.
        /// </summary>
        private static void EnterTestDatabaseServer(BaseForm form)
        {
            // Edit on the Access server page opens the server dialog; all its fields are filled
            // and OK pressed in that one step.
            Assert.Empty(InDialogs(form, "m_nodeAccessServer", page => Click(page, "ClickButtonEdit"), On(null, dialog =>
            {
                // The address control is reached through a private field and its IPText set
                // directly.
                Field<IPAddressControl>(dialog.Controls.Find("m_accessServerSettingControl", true).Single(), "m_ipAddress").IPText = "192.0.2.1";
                ((ComboBox)dialog.Controls.Find("m_comboDBType", true).Single()).SelectedIndex = 12;   // PostgreSQL
                TypeInto(dialog, "m_textDataSourceName", "MESIFTEST");
                TypeInto(dialog, "m_textUserName", "mesif_test");
                TypeInto(dialog, "m_textPassword", "mesif_test_pw");
                Press(dialog, "m_buttonOK");
            })));
        }

        /// <summary>
        /// Opens the first access table of the Access table page on that server, takes the first DB table and its fields
        /// from the browse dialogs, runs <paramref name="edit"/> on the dialog and presses its OK. Returns what the browse
        /// dialogs listed.
        /// </summary>
        private static List<string> BrowseFirstTableOfTestDatabase(BaseForm form, Action<Form> edit)
        {
            // Rows of both browse dialogs in the order listed: the tables first, then the fields.
            List<string> listed = new List<string>();
            Action<Form> pick = dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("m_grid", true).Single();
                // Column 1 of each row, as text; an empty cell gives an empty string.
                listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                Press(dialog, "m_buttonOK");
            };
            // Each AccessTableSettingForm step waits until the browse dialog before it has closed
            // and the settings dialog is topmost again.
            Assert.Empty(InDialogs(form, "m_nodeAccessTable", page => Click(page, "ClickButtonEdit"),
                On("AccessTableSettingForm", dialog =>
                {
                    ((ComboBox)dialog.Controls.Find("m_comboAccessServer", true).Single()).SelectedIndex = 0;
                    Press(dialog, "m_buttonBrowseDBTable");
                }),
                On("DBTableBrowseForm", pick),
                On("AccessTableSettingForm", dialog => Press(dialog, "m_buttonBrowseDBField")), On("DBFieldBrowseForm", pick),
                On("AccessTableSettingForm", dialog =>
                {
                    edit(dialog);
                    Press(dialog, "m_buttonOK");
                })));
            return listed;
        }

        [Fact]
        public void DbDataTypePickedInTheAccessTableFieldGridIsKept()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                EnterTestDatabaseServer(form);
                BrowseFirstTableOfTestDatabase(form, dialog =>
                {
                    Control setting = dialog.Controls.Find("m_accessTableSettingControl", true).Single();
                    DataGridView grid = Field<DataGridView>(setting, "m_gridDBField");
                    // A refused pick is reported in a message box.
                    CloseMessageBoxesDuring(() =>
                    {
                        // Row 0 of the field grid is result_id, the first field the browse lists.
                        PickInCell(grid, Field<DataGridViewColumn>(setting, "m_columnDBDataType"), 0, Resources.CommonDefine_DBDataType_RealFixed);
                        // Moving the current cell to row 1 commits the pick, and a refusal box
                        // would appear then.
                        grid.CurrentCell = grid[Field<DataGridViewColumn>(setting, "m_columnDBFieldName").Index, 1];
                    });
                });
                // No box means the pick was kept.
                Assert.Empty(m_Closed);

                System.Data.DataSet ds;
                // Table ID 1, the access table this browse filled.
                Assert.True(TableFormIF.GetData(1, out ds));
                System.Data.DataRow resultID = ds.Tables["FLD"].Rows.Cast<System.Data.DataRow>().Single(r => "result_id" == (string)r["DB_FLD_NM"]);
                Assert.Equal(7, Convert.ToInt32(resultID["DB_DT_TYP_CD"]));   // Real fixed
            });
        }

        [Fact]
        public void UseDefaultValuePickedInTheAccessTableFieldGridProposesAConstantOfTheFieldsTypeAndOkKeepsIt()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                EnterTestDatabaseServer(form);
                BrowseFirstTableOfTestDatabase(form, dialog =>
                {
                    Control setting = dialog.Controls.Find("m_accessTableSettingControl", true).Single();
                    // Use default value is picked for row 0, the result_id field.
                    PickInCell(Field<DataGridView>(setting, "m_gridDBField"), Field<DataGridViewColumn>(setting, "m_columnDBUseDefaultValue"), 0,
                        Resources.ResourceManager.GetString("CommonDefine_UseDefaultValue_Use"));
                    // A refused OK leaves the dialog open: then Cancel, so that the test fails instead of waiting.
                    Timer cancel = new Timer { Interval = 3000, Enabled = true };
                    // One-shot: the timer stops at its first tick and cancels only if the dialog
                    // is still visible then.
                    cancel.Tick += (sender, e) => { cancel.Stop(); if (dialog.Visible) Press(dialog, "m_buttonCancel"); };
                });

                System.Data.DataSet ds;
                // Read back after the dialog closed.
                Assert.True(TableFormIF.GetData(1, out ds));
                System.Data.DataRow resultID = ds.Tables["FLD"].Rows.Cast<System.Data.DataRow>().Single(r => "result_id" == (string)r["DB_FLD_NM"]);
                // The integer constant 0, with the data type code the constant dialog gives it.
                Assert.Equal(new object[] { 1, 101, "0", 105 }, new object[] { Convert.ToInt32(resultID["DFLT_VL_FG"]),
                    Convert.ToInt32(resultID["DFLT_CLS_CD"]), resultID["DFLT_CNST"], Convert.ToInt32(resultID["DFLT_DT_TYP_CD"]) });
            });
        }

        [Fact]
        public void AnotherProcedureRefusedAtTheOptionClearQuestionKeepsTheProcedureActionsFieldRows()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The window thread is needed only for the action dialog made below; the data is
                // set up first through the business layer.
                Assert.True(ProjectMenuIF.NewProjectFile());
                System.Data.DataSet ds;
                // A job to hold the action.
                Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 1));
                ushort jobID = (ushort)ds.Tables["JOBS_INFO"].Rows[0]["JB_ID"];
                Assert.True(JobCompositionFormIF.Commit(jobID, ds));
                // Adds a row of the given values to a table of a screen's data set.
                Action<System.Data.DataTable, Dictionary<string, object>> addRow = (table, values) =>
                {
                    System.Data.DataRow row = table.NewRow();
                    foreach (var value in values)
                    {
                        row[value.Key] = value.Value;
                    }
                    table.Rows.Add(row);
                };
                // Two procedures without a server, each with one parameter.
                ushort[] procedures = new ushort[2];
                ushort[] parameters = new ushort[2];
                // Each procedure has one field p1, added with FLD_ID 0 and committed with the
                // table.
                for (int i = 0; i < procedures.Length; i++)
                {
                    Assert.True(TableFormIF.Init(0, out ds, "Procedure" + i, (ushort)(i + 1), UiDefine.AccessTableType.Procedure));
                    procedures[i] = (ushort)ds.Tables["ACS_TBL"].Rows[0]["TBL_ID"];
                    addRow(ds.Tables["FLD"], new Dictionary<string, object> { { "TBL_ID", procedures[i] }, { "FLD_ID", (ushort)0 }, { "ODR", (ushort)1 },
                        { "FLD_NM", "p1" }, { "DB_DT_TYP_CD", (ushort)1 }, { "FLD_DIRC_CD", (ushort)1 }, { "DLT_FG", (ushort)0 } });
                    Assert.True(TableFormIF.Commit(procedures[i], ds));
                    // The field ID is read from the data set after Commit, and the allocation row
                    // below refers to it.
                    parameters[i] = (ushort)ds.Tables["FLD"].Rows[0]["FLD_ID"];
                }

                // A stored procedure action on the first procedure with an allocation row for its parameter, and a stored
                // value notice, which a procedure without a server cannot give, so a change of procedure asks to clear it.
                ushort main = UiDefine.RoutineType.Main;
                // The action's ID is taken from the data set Init fills.
                Assert.True(DBCommunicationActionFormIF.Init(jobID, main, 0, out ds, 1));
                ushort actionID = (ushort)ds.Tables["ACT"].Rows[0]["ACT_ID"];
                // A stored procedure call on the first procedure, with the stored value notice
                // switched on.
                ds.Tables["DB_COM"].Rows[0]["COM_TYP_CD"] = UiDefine.DBComType.StoredProcedure;
                ds.Tables["DB_COM"].Rows[0]["TBL_ID"] = procedures[0];
                ds.Tables["OPTION_CONDITIONS"].Rows[0]["STRD_VL_NTC_FG"] = (ushort)1;
                // One allocation row binding the first procedure's parameter.
                addRow(ds.Tables["ALLOC"], new Dictionary<string, object> { { "JB_ID", jobID }, { "RTN_TYP_CD", main }, { "ACT_ID", actionID },
                    { "ALLOC_ID", (ushort)0 }, { "FLD_ID", parameters[0] }, { "ODR", (ushort)1 }, { "DLT_FG", (ushort)0 }, { "ALLOC_CLS_CD", (ushort)0 },
                    { "ALLOC_DT_TG_ID", (ushort)0 }, { "ALLOC_DT_ID", (ushort)0 }, { "ALLOC_DT_TYP_CD", (ushort)0 }, { "ALLOC_CNST", string.Empty } });
                // SetData, then GetData and Commit on the data read back, in that order.
                Assert.True(DBCommunicationActionFormIF.SetData(jobID, main, actionID, ds));
                Assert.True(DBCommunicationActionFormIF.GetData(jobID, main, actionID, out ds));
                Assert.True(DBCommunicationActionFormIF.Commit(jobID, main, actionID, ds));
                // Re-reads the action each time and counts its live allocation rows as stored.
                Func<int> liveRows = () =>
                {
                    Assert.True(DBCommunicationActionFormIF.GetData(jobID, main, actionID, out ds));
                    return ds.Tables["ALLOC"].Rows.Cast<System.Data.DataRow>().Count(r => 0 == Convert.ToInt32(r["DLT_FG"]));
                };
                Assert.Equal(1, liveRows());

                // The action's dialog as the job's action list opens it; the second procedure is picked in its access table
                // combo, leaving the first is answered OK and clearing the options Cancel.
                using (var form = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionDBComForm { JobID = jobID, RoutineType = main, ActionID = actionID })
                {
                    // LoadForm before Show, as the job's action list opens the dialog.
                    form.LoadForm();
                    form.Show();
                    Pump();
                    // The first box, about leaving the first procedure, gets OK; the second, about
                    // clearing the options, gets Cancel.
                    Queue<DialogResult> answers = new Queue<DialogResult>(new[] { DialogResult.OK, DialogResult.Cancel });
                    using (Timer timer = new Timer { Interval = 300 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                            // Boxes after the two queued answers are left open.
                            if (box != null && 0 < answers.Count)
                            {
                                box.DialogResult = answers.Dequeue();
                            }
                        };
                        timer.Start();
                        ComboBox combo = Field<ComboBox>(Field<Control>(form, "m_actionDBComControl"), "m_accessTableComboBox");
                        // During the pick the two questions are asked and answered from the queue.
                        Pick(combo, 1);   // the list holds the procedures in their order
                        // Both questions were asked.
                        Assert.Empty(answers);
                        // Refusing the clear puts the first procedure back in the combo.
                        Assert.Equal(procedures[0], combo.SelectedValue);
                    }
                    // The allocation row for the first procedure's parameter is still live.
                    Assert.Equal(1, liveRows());
                }
            });
        }

        [Fact]
        public void AccessTableTakesItsDbTableAndFieldsFromTheBrowseOfItsServersDatabase()
        {
            TestSetup.OnWindowThread(() =>
            {
                BaseForm form = StartBaseForm(string.Empty);
                EnterTestDatabaseServer(form);
                List<string> listed = BrowseFirstTableOfTestDatabase(form, dialog => { });

                // Two tables from the table browse, then the five fields of production_result from
                // the field browse.
                Assert.Equal(new[] { "production_result", "work_order", "result_id", "line_no", "good_count", "yield_rate", "recorded_at" }, listed);
                DataGridView tables = Field<DataGridView>(CurrentPage(form), "m_grid");
                // The page's grid shows the DB table taken.
                Assert.Equal("production_result", tables.Rows[0].Cells["m_columnDBTableName"].Value);
            });
        }
    }
}
