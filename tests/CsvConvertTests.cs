/*
 * Runs CSV project export and import end to end through ProjectDataAccessIf. ReadFile with file
 * type 48 loads a CSV folder into a project set made by NewProjectData, WriteFile with 48 writes a
 * project back out, and WriteFile with 80 writes the log of the last import. Each test instance
 * starts the common layer and creates its own temp work folder in the constructor, and Dispose
 * deletes that folder. Tests that need altered input copy the shared Project data folder into the
 * work folder and edit the copy, so the shared data is never changed. Errors arrive as rows of
 * ERROR_INFO, counted by ErrorCount.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// CSV export and import of a project (file type 48, a CSV folder) and the CSV log (file type 80),
    /// called through ProjectDataAccessIf as the business logic calls them.
    /// </summary>
    public class CsvConvertTests : IDisposable
    {
        private const ushort CsvFolder = 48;
        private const ushort CsvLog = 80;

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder name.
        /// </summary>
        private readonly string m_work = Path.Combine(Path.GetTempPath(), "CsvConvertTests-" + Guid.NewGuid().ToString("N"));

        public CsvConvertTests()
        {
            // The item rules the import checks against come from the common layer; it reads the installed version.
            TestSetup.SetInstalledVersion();
            Assert.True(CommonLayerController.InitObjects());
            Directory.CreateDirectory(m_work);
        }

        public void Dispose()
        {
            Directory.Delete(m_work, true);
        }

        /// <summary>The test data folder (tests/Data/CsvConvert) next to this source file.</summary>
        private static string DataDir([CallerFilePath] string source = "")
        {
            // CallerFilePath supplies this source file's path at compile time. The data is
            // therefore found beside the sources, not beside the build output.
            return Path.Combine(Path.GetDirectoryName(source), "Data", "CsvConvert");
        }

        /// <summary>An empty project data set, made by the business logic from its table catalogue.</summary>
        private static DataSet NewProjectData()
        {
            // Initialize runs first so the business logic's table catalogue is ready before
            // CreateDataTable builds the empty project tables from it.
            BusinessManager.Instance().Initialize();
            DataSet projectData;
            TableDefinition.CreateDataTable(1, out projectData);
            return projectData;
        }

        private static int ErrorCount(DataSet errorInfo)
        {
            // A call that succeeds may leave the error set without an ERROR_INFO table, and that
            // case counts as zero errors.
            return errorInfo.Tables.Contains("ERROR_INFO") ? errorInfo.Tables["ERROR_INFO"].Rows.Count : 0;
        }

        private static DataSet ImportCsv(string folder)
        {
            DataSet projectData = NewProjectData();
            DataSet errorInfo = new DataSet();
            // ImportCsv asserts both a zero return and no error rows, so it suits only folders
            // expected to import cleanly.
            Assert.Equal(0, ProjectDataAccessIf.ReadFile(CsvFolder, string.Empty, folder, ref projectData, ref errorInfo, 0));
            Assert.Equal(0, ErrorCount(errorInfo));
            return projectData;
        }

        private static void CopyFolder(string source, string target)
        {
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
            {
                // Replace maps each path under source to the same relative path under target.
                // Directories are made first so that every File.Copy already has its target
                // folder.
                Directory.CreateDirectory(dir.Replace(source, target));
            }
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                File.Copy(file, file.Replace(source, target));
            }
        }

        [Fact]
        public void CsvExportOfAProjectIsImportedBackAsTheSameData()
        {
            DataSet project = ImportCsv(Path.Combine(DataDir(), "Project"));
            // Files without a byte order mark are read as Shift-JIS; the export writes UTF-8.
            Assert.Equal("\u5F80\u5FA9\u30C6\u30B9\u30C8", project.Tables["PRJ_INFO"].Rows[0]["CMMNT"]);
            Assert.Single(project.Tables["JOB"].Rows);
            Assert.Equal(2, project.Tables["CMPNT"].Rows.Count);

            string exported = Path.Combine(m_work, "export");
            Directory.CreateDirectory(exported);
            DataSet errorInfo = new DataSet();
            // The export goes into an empty folder. It is expected to write PROJECT.CSV and
            // export_info.txt at the top, a JOB01 folder for the job, and an ACTION101 folder
            // inside it.
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(CsvFolder, string.Empty, exported, project, ref errorInfo));
            Assert.Equal(0, ErrorCount(errorInfo));
            Assert.True(File.Exists(Path.Combine(exported, "PROJECT.CSV")));
            Assert.True(File.Exists(Path.Combine(exported, "export_info.txt")));
            Assert.True(File.Exists(Path.Combine(exported, "JOB01", "TRIGGER_CONDITION.CSV")));
            Assert.True(File.Exists(Path.Combine(exported, "JOB01", "ACTION101", "DB_ASSIGNMENT.CSV")));

            DataSet imported = ImportCsv(exported);
            // Every table is compared cell by cell, matching columns by name and rows by position,
            // so the import must return rows in the order they were exported.
            foreach (DataTable table in project.Tables)
            {
                DataTable other = imported.Tables[table.TableName];
                Assert.Equal(table.Rows.Count, other.Rows.Count);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        // The import stamps the project with the time it ran.
                        if ("LST_UPDT_DT" != column.ColumnName)
                        {
                            Assert.Equal(table.Rows[i][column], other.Rows[i][column.ColumnName]);
                        }
                    }
                }
            }
        }

        [Fact]
        public void CsvExportWritesNoNoticeOfOneDbBufferForTheNext()
        {
            DataSet project = ImportCsv(Path.Combine(DataDir(), "Project"));
            DataTable notices = project.Tables["DB_BUF_NTC"];
            foreach (DataRow buffer in project.Tables["DB_BUF"].Rows)
            {
                // The flag is set on both buffers, so the two rows differ only in their notice
                // rows.
                buffer["DB_BUF_FG"] = (ushort)1;
            }
            // The first buffer tells its state to the global variable; the second has no notice rows.
            DataRow state = notices.Rows.Find(new object[] { (ushort)1, (ushort)1 });
            state["NTC_CLS_CD"] = (ushort)2;
            state["NTC_DT_ID"] = project.Tables["GLBL_VAR"].Rows[0]["GLBL_VAR_ID"];
            // Select returns an array, so removing rows inside the loop does not disturb the loop.
            foreach (DataRow notice in notices.Select("DB_BUF_ID = 2"))
            {
                notices.Rows.Remove(notice);
            }

            DataSet errorInfo = new DataSet();
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(CsvFolder, string.Empty, m_work, project, ref errorInfo));
            string[] lines = File.ReadAllLines(Path.Combine(m_work, "DB_BUFFER.CSV"));
            Assert.Equal("GLOBAL0001", lines[1].Split(',')[8]);
            Assert.Equal(string.Empty, lines[2].Split(',')[8]);
        }

        [Fact]
        public void ImportOfTwoAccessTablesWithOneNumberFailsWithTheDuplicateListed()
        {
            string folder = Path.Combine(m_work, "twice");
            CopyFolder(Path.Combine(DataDir(), "Project"), folder);
            // The appended row reuses access table number 1, which the file already holds, so the
            // import must fail.
            File.AppendAllText(Path.Combine(folder, "ACCESS_TABLE.CSV"), "1,Other,,1,TABLE,OTHER\r\n");

            DataSet project = NewProjectData();
            DataSet errorInfo = new DataSet();
            Assert.NotEqual(0, ProjectDataAccessIf.ReadFile(CsvFolder, string.Empty, folder, ref project, ref errorInfo, 0));
            Assert.NotEqual(0, ErrorCount(errorInfo));
            // After a failed import, ACS_TBL has no rows at all, so no partly read data is left
            // behind.
            Assert.Empty(project.Tables["ACS_TBL"].Rows);
        }

        [Fact]
        public void ImportOfAnotherFormatVersionAsksFirstThenGoesOnOrStops()
        {
            // The import shows a modal warning. A WinForms timer running on the same window thread
            // can still tick while the warning waits, and it answers as a user would.
            TestSetup.OnWindowThread(() =>
            {
                string folder = Path.Combine(m_work, "newer");
                CopyFolder(Path.Combine(DataDir(), "Project"), folder);
                string projectFile = Path.Combine(folder, "PROJECT.CSV");
                string[] lines = File.ReadAllLines(projectFile, Encoding.GetEncoding(932));
                // TrimEnd drops every trailing '3' from the second line and a '4' is appended, so
                // the format version differs. Reading and writing with code page 932 keeps the
                // rest of the file's text intact.
                lines[1] = lines[1].TrimEnd('3') + "4";
                File.WriteAllLines(projectFile, lines, Encoding.GetEncoding(932));

                // The warning is shown over the last opened form; the timer answers it as the user would.
                using (Form owner = new Form())
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    owner.Show();
                    DialogResult answer = DialogResult.OK;
                    string shown = null;
                    timer.Tick += (sender, e) =>
                    {
                        // The newest open form is taken as the warning when it is not the owner.
                        // Its caption is recorded and it is closed with the current answer. The
                        // timer keeps ticking every 300 ms, so it also catches the second import's
                        // warning.
                        Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                        if (owner != box)
                        {
                            shown = box.Text;
                            box.DialogResult = answer;
                        }
                    };
                    timer.Start();

                    // With OK the import goes on and succeeds, so the job is loaded.
                    DataSet project = ImportCsv(folder);
                    Assert.Equal("CSV Import", shown);
                    Assert.Single(project.Tables["JOB"].Rows);

                    answer = DialogResult.Cancel;
                    shown = null;
                    project = NewProjectData();
                    DataSet errorInfo = new DataSet();
                    Assert.NotEqual(0, ProjectDataAccessIf.ReadFile(CsvFolder, string.Empty, folder, ref project, ref errorInfo, 0));
                    Assert.Equal("CSV Import", shown);
                    // With Cancel, ReadFile returns non-zero but adds no error rows: a stop chosen
                    // by the user is not reported as an error, and no job is loaded.
                    Assert.Equal(0, ErrorCount(errorInfo));
                    Assert.Empty(project.Tables["JOB"].Rows);
                }
            });
        }

        [Fact]
        public void ImportOfABadValueFailsWithTheErrorTheCsvLogLists()
        {
            string folder = Path.Combine(m_work, "bad");
            CopyFolder(Path.Combine(DataDir(), "Project"), folder);
            string devices = Path.Combine(folder, "TARGET_DEVICE.CSV");
            // The device type text is replaced with a value the rules refuse.
            File.WriteAllText(devices, File.ReadAllText(devices).Replace(",RCPU,", ",XCPU,"));

            DataSet project = NewProjectData();
            DataSet errorInfo = new DataSet();
            Assert.NotEqual(0, ProjectDataAccessIf.ReadFile(CsvFolder, string.Empty, folder, ref project, ref errorInfo, 0));
            Assert.NotEqual(0, ErrorCount(errorInfo));
            Assert.Empty(project.Tables["DEV"].Rows);

            Assert.Equal(0, ProjectDataAccessIf.WriteFile(CsvLog, string.Empty, folder, project, ref errorInfo));
            string log = File.ReadAllText(Directory.GetFiles(folder, "csv_open_*.log").Single());
            Assert.Contains(devices + " line 2: The value \"XCPU\" of the item \"DEVICE TYPE\" is not correct.", log);
        }
    }
}
