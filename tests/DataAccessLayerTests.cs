/*
 * Checks the data access layer's project files, CSV export, file and folder checks and unit
 * connection through ProjectDataAccessIf and MESIFUnitAccessIf. Each test gets its own temporary
 * folder: the constructor creates it and Dispose deletes it. The constructor also starts the
 * common layer, the data access control and the business manager in a fixed order. Helpers build
 * the DataSets the calls take: an empty project from the table catalogue, the ERROR_INFO set that
 * failing calls fill, and a one-row UNIT_CONNECT_INFO aimed at the loopback address. Unit tests
 * either expect a connect to fail with nothing listening, or start a UnitStandInServer whose
 * Folder receives whatever is written to the unit.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;
using Microsoft.Win32;
using UnitStandIn;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The data access layer (006) through ProjectDataAccessIf, called as the business logic calls it.
    /// </summary>
    public class DataAccessLayerTests : IDisposable
    {
        /// <summary>File type of the tool's project file (.mu2).</summary>
        private const ushort Mu2File = 16;

        /// <summary>
        /// A new GUID per instance, and xUnit builds one instance per test, so no two tests share
        /// files.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "DataAccessLayerTests-" + Guid.NewGuid().ToString("N"));

        public DataAccessLayerTests()
        {
            Directory.CreateDirectory(m_Folder);

            // The program starts the common layer (which reads the installed version) before the data access layer.
            TestSetup.SetInstalledVersion();
            // Asserted so that a failed start stops the test in its constructor instead of
            // surfacing in a later call.
            Assert.True(CommonLayerController.InitObjects());
            DataAccessControlIf.Initialize();
            BusinessManager.Instance().Initialize();
        }

        public void Dispose()
        {
            // Deletes recursively, so the unit's SD subtree and any written files go with the
            // folder.
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// An empty project, made by the business logic from its table catalogue.
        /// </summary>
        private static DataSet NewProject()
        {
            DataSet project;
            // Catalogue kind 1 gives the full project set; tests reach its tables (JOB, DEV,
            // PRJ_INFO) by name, and they start with no rows.
            TableDefinition.CreateDataTable(1, out project);
            return project;
        }

        /// <summary>
        /// The error table the business logic hands to every call.
        /// </summary>
        private static DataSet NewErrorInfo()
        {
            DataTable table;
            // The table is wrapped in a fresh set because the calls take a DataSet by ref, and the
            // tests read it back as ERROR_INFO.
            TableDefinition.CreateDataTable(3, "ERROR_INFO", out table);
            DataSet errorInfo = new DataSet();
            errorInfo.Tables.Add(table);
            return errorInfo;
        }

        /// <summary>
        /// The connection to a unit over the network at 127.0.0.1, with the unit's sign-in.
        /// </summary>
        private static DataSet NewConnection()
        {
            DataSet connection = new DataSet();
            DataTable table = connection.Tables.Add("UNIT_CONNECT_INFO");
            table.Columns.Add("CONNECT_TYPE", typeof(ushort));
            table.Columns.Add("IP_ADDR", typeof(IPAddress));
            table.Columns.Add("USR_NM", typeof(string));
            table.Columns.Add("PSW", typeof(string));
            table.Columns.Add("AUTH_FG", typeof(ushort));
            // Values follow the column order above: connect type 1, loopback, user, password, auth
            // flag 1.
            table.Rows.Add((ushort)1, IPAddress.Loopback, "XMES_USER", "XMES_PASS", (ushort)1);
            return connection;
        }

        /// <summary>
        /// Builds the reference project: jobs 1 to 3 named "Job 1" to "Job 3", one device with ID
        /// 1, and one PRJ_INFO row whose major version is "100"; the read-back tests compare
        /// against these values.
        /// </summary>
        private static DataSet ProjectWithJobs()
        {
            DataSet project = NewProject();
            for (ushort id = 1; id <= 3; id++)
            {
                DataRow job = project.Tables["JOB"].NewRow();
                job["JB_ID"] = id;
                job["JB_NM"] = "Job " + id;
                project.Tables["JOB"].Rows.Add(job);
            }
            DataRow device = project.Tables["DEV"].NewRow();
            device["DEV_ID"] = (ushort)1;
            project.Tables["DEV"].Rows.Add(device);
            DataRow info = project.Tables["PRJ_INFO"].NewRow();
            info["PRJ_NM"] = "Line A";
            // This is the version the reader accepts; the newer-version test changes only this
            // value, to "103".
            info["MJR_VER"] = "100";
            info["MNR_VER"] = "0";
            info["LST_UPDT_DT"] = "2024030112345678";
            project.Tables["PRJ_INFO"].Rows.Add(info);
            return project;
        }

        [Fact]
        public void ProjectWrittenToMu2IsReadBackEqual()
        {
            DataSet project = ProjectWithJobs();
            DataSet errorInfo = NewErrorInfo();
            // Each call returns 0 on success and 1 on failure, and on failure adds rows to
            // errorInfo.
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(Mu2File, "line.mu2", m_Folder, project, ref errorInfo));

            // Reads into a fresh empty project so that every row found must have come from the
            // file.
            DataSet read = NewProject();
            Assert.Equal(0, ProjectDataAccessIf.ReadFile(Mu2File, "line.mu2", m_Folder, ref read, ref errorInfo));

            // The sequence is compared in order, so writing and reading must keep the JOB row
            // order.
            Assert.Equal(new[] { "Job 1", "Job 2", "Job 3" }, read.Tables["JOB"].Rows.Cast<DataRow>().Select(r => r.Field<string>("JB_NM")));
            Assert.Equal(1, read.Tables["DEV"].Rows.Count);
            Assert.Equal("Line A", read.Tables["PRJ_INFO"].Rows[0].Field<string>("PRJ_NM"));
        }
    
        [Fact]
        public void Mu2WithBadCrcIsRefused()
        {
            DataSet errorInfo = NewErrorInfo();
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(Mu2File, "line.mu2", m_Folder, ProjectWithJobs(), ref errorInfo));
            string file = Path.Combine(m_Folder, "line.mu2");
            byte[] bytes = File.ReadAllBytes(file);
            // XOR with the nonzero mask always changes the file's last byte, so the content no
            // longer matches its stored check value.
            bytes[bytes.Length - 1] ^= 0x5A;
            File.WriteAllBytes(file, bytes);

            DataSet read = NewProject();
            // The read is refused with 1, and the first ERROR_INFO row carries both a main code
            // and a sub code.
            Assert.Equal(1, ProjectDataAccessIf.ReadFile(Mu2File, "line.mu2", m_Folder, ref read, ref errorInfo));
            DataRow error = errorInfo.Tables["ERROR_INFO"].Rows[0];
            Assert.Equal(0x411A, error.Field<decimal>("ERROR_CODE"));
            Assert.Equal(0x307803EA, error.Field<decimal>("ERROR_CODE_SUB"));
            // After the refusal the target project still has no JOB rows, so a damaged file loads
            // nothing partway.
            Assert.Equal(0, read.Tables["JOB"].Rows.Count);
        }

        [Fact]
        public void Mu2OfANewerDataVersionIsRefused()
        {
            DataSet project = ProjectWithJobs();
            // Writing does not check the version, so the file is saved (0); only the reader
            // refuses it.
            project.Tables["PRJ_INFO"].Rows[0]["MJR_VER"] = "103";
            DataSet errorInfo = NewErrorInfo();
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(Mu2File, "new.mu2", m_Folder, project, ref errorInfo));

            DataSet read = NewProject();
            Assert.Equal(1, ProjectDataAccessIf.ReadFile(Mu2File, "new.mu2", m_Folder, ref read, ref errorInfo));
            // This main code differs from the bad-check-value case, so a caller can tell the two
            // refusals apart.
            Assert.Equal(0x411B, errorInfo.Tables["ERROR_INFO"].Rows[0].Field<decimal>("ERROR_CODE"));
        }

        [Fact]
        public void FileAndFolderChecksAnswerWhatTheSaveAndExportDialogsAsk()
        {
            DataSet errorInfo = NewErrorInfo();
            ushort exist;
            // Before any file exists, exist is 0, and the folder checked with file type 48 reports
            // empty as 1.
            Assert.Equal(0, ProjectDataAccessIf.CheckFileExist(Mu2File, "line.mu2", m_Folder, out exist, ref errorInfo));
            Assert.Equal(0, exist);
            ushort empty;
            Assert.Equal(0, ProjectDataAccessIf.CheckDirEmpty(48, m_Folder, out empty, ref errorInfo));
            Assert.Equal(1, empty);

            // An empty file is enough: existence goes by name, and the same file turns the folder
            // check to 0.
            File.WriteAllText(Path.Combine(m_Folder, "line.mu2"), string.Empty);
            Assert.Equal(0, ProjectDataAccessIf.CheckFileExist(Mu2File, "line.mu2", m_Folder, out exist, ref errorInfo));
            Assert.Equal(1, exist);
            Assert.Equal(0, ProjectDataAccessIf.CheckDirEmpty(48, m_Folder, out empty, ref errorInfo));
            Assert.Equal(0, empty);
        }

        [Fact]
        public void DiagnosisHistoryIsWrittenAsCsv()
        {
            // The diagnosis screens hand the grid's titles and rows in the error set.
            DataSet grid = NewErrorInfo();
            // Both tables get TIME and TEXT columns; the title row becomes the CSV header line and
            // the value rows follow it.
            DataTable title = grid.Tables.Add("HISTORY_TITLE");
            DataTable value = grid.Tables.Add("HISTORY_VALUE");
            foreach (DataTable table in new[] { title, value })
            {
                table.Columns.Add("TIME");
                table.Columns.Add("TEXT");
            }
            title.Rows.Add("Time", "Event");
            value.Rows.Add("10:00", "Stop, by \"user\"");
            // File type 64 takes the grid tables from the set passed as errorInfo; the project set
            // passed here is empty.
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(64, "history.csv", m_Folder, NewProject(), ref grid));

            byte[] bytes = File.ReadAllBytes(Path.Combine(m_Folder, "history.csv"));
            // The file starts with the UTF-8 byte order mark, which is why the text is decoded
            // from offset 3.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3));
            // Worked example: the value Stop, by "user" holds a comma and quotes, so it is wrapped
            // in quotes with each inner quote doubled, giving "Stop, by ""user"""; every line, the
            // last included, ends with CRLF.
            Assert.Equal("Time,Event\r\n10:00,\"Stop, by \"\"user\"\"\"\r\n", System.Text.Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3));
        }

        [Fact]
        public void ConnectingWithoutAUnitFails()
        {
            DataSet connection = NewConnection();
            DataSet errorInfo = NewErrorInfo();
            // Nothing listens on the loopback address in this test, so the connect returns 1.
            Assert.Equal(1, MESIFUnitAccessIf.ConnectUnit(ref connection, ref errorInfo));
            // Only the upper byte of the code is compared: for example, 0x3201 / 0x100 is 0x32, so
            // any row in that group passes whatever its low byte.
            Assert.Contains(errorInfo.Tables["ERROR_INFO"].Rows.Cast<DataRow>(), r => 0x32 == (int)r.Field<decimal>("ERROR_CODE") / 0x100);
        }

        [Fact]
        public void UnitDiagnosisKeepsTheTypeOfEachOfTheThreeErrorDetails()
        {
            // Each table comes from catalogue kind 3 under its own name, so its columns are the
            // ones the helper fills.
            DataTable[] tables = new[] { "UNIT_ERROR_INFO", "UNIT_ERROR_DETAIL_INFO", "UNIT_DIAGNOSIS", "UNIT_PRODUCT_INFO" }.Select(name =>
            {
                DataTable table;
                TableDefinition.CreateDataTable(3, name, out table);
                return table;
            }).ToArray();
            // The helper parses a reply buffer directly, with no connection; the four table
            // properties receive the parsed rows.
            MESIFUnitAccessHelper helper = new MESIFUnitAccessHelper(IfID.GET_UNIT_DIAGNOSIS, NewErrorInfo())
            {
                TblUnitErrorInfo = tables[0], TblUnitErrorDetailInfo = tables[1], TblUnitDiagnosis = tables[2], TblUnitProductInfo = tables[3],
                Unit = new UnitAccessInfo(),
                HeaderProcessMode = new ProcessModeInfo { fromTool = FromTool.DiagnosisUnit, fromUnit = FromUnit.DiagnosisUnit }
            };

            // The unit's answer holds one error whose three details have the types 1, 2 and 3.
            byte[] reply = new byte[8192];
            // Offset of the first error record, which comes right after the Response header and
            // the GetErrorResponse block.
            int error = Marshal.SizeOf(typeof(Response)) + Marshal.SizeOf(typeof(GetErrorResponse));
            // Sets the byte at numberOfError to 1 so that exactly one record is parsed; every
            // other byte stays 0.
            reply[Marshal.SizeOf(typeof(Response)) + (int)Marshal.OffsetOf(typeof(GetErrorResponse), "numberOfError")] = 1;
            for (int i = 0; i < 3; i++)
            {
                // Offset of detail i's type field: record start, plus the offset of the detailInfo
                // array, plus i detail sizes, plus the offset of type. Marshal keeps this in step
                // with the structs' layout; for i = 2 it lands two ErrorDetailInfo sizes past the
                // first detail.
                reply[error + (int)Marshal.OffsetOf(typeof(UnitErrorInfo), "detailInfo") + i * Marshal.SizeOf(typeof(ErrorDetailInfo))
                    + (int)Marshal.OffsetOf(typeof(ErrorDetailInfo), "type")] = (byte)(i + 1);
            }
            // Parsing runs inside this call and fills the tables set on the helper.
            helper.SetResponseBuffer(reply, IfID.GET_UNIT_DIAGNOSIS);

            DataRow row = tables[0].Rows.Cast<DataRow>().Single();
            // Each detail type must land in its own column, in order: 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { "DETAIL1_INFO", "DETAIL2_INFO", "DETAIL3_INFO" }.Select(c => Convert.ToInt32(row[c])));
        }

        [Fact]
        public void ProjectFileIsWrittenToTheUnit()
        {
            // 5000 bytes of 0 to 255 repeating, because (byte)i wraps: for example, i = 300 gives
            // 44.
            byte[] mu2 = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            // The server keeps written files under Folder and mirrors the unit path below it.
            using (UnitStandInServer unit = new UnitStandInServer { LookupPort = 0, Folder = m_Folder })
            {
                unit.Start();
                DataSet connection = NewConnection();
                DataSet errorInfo = NewErrorInfo();
                Assert.Equal(0, MESIFUnitAccessIf.ConnectUnit(ref connection, ref errorInfo));
                // The unit path /SD/PROJECT_7/tool_config.mu2 ends up as
                // Folder\SD\PROJECT_7\tool_config.mu2.
                Assert.Equal(0, MESIFUnitAccessIf.WriteUnitProject(0, "/SD/PROJECT_7/tool_config.mu2", mu2, (ulong)mu2.Length, ref errorInfo));
                // Disconnects while the server is still running, before the using block disposes
                // it.
                Assert.Equal(0, MESIFUnitAccessIf.DisconnectUnit(ref connection, ref errorInfo));
            }
            // Compared byte for byte after the server is disposed.
            Assert.Equal(mu2, File.ReadAllBytes(Path.Combine(m_Folder, "SD", "PROJECT_7", "tool_config.mu2")));
        }

        [Fact]
        public void ProjectWrittenToTheUnitIsReadBackEqual()
        {
            DataSet errorInfo = NewErrorInfo();
            // A real project file is written locally first, so the bytes sent to the unit form a
            // valid .mu2.
            Assert.Equal(0, ProjectDataAccessIf.WriteFile(Mu2File, "line.mu2", m_Folder, ProjectWithJobs(), ref errorInfo));
            byte[] mu2 = File.ReadAllBytes(Path.Combine(m_Folder, "line.mu2"));

            DataSet read = NewProject();
            // Unit files go to a "unit" subfolder so they stay apart from the local line.mu2.
            using (UnitStandInServer unit = new UnitStandInServer { LookupPort = 0, Folder = Path.Combine(m_Folder, "unit") })
            {
                unit.Start();
                DataSet connection = NewConnection();
                Assert.Equal(0, MESIFUnitAccessIf.ConnectUnit(ref connection, ref errorInfo));
                Assert.Equal(0, MESIFUnitAccessIf.WriteUnitProject(0, "/SD/PROJECT_7/tool_config.mu2", mu2, (ulong)mu2.Length, ref errorInfo));
                // ReadUnitData takes no path and uses the open connection, so it sits after
                // WriteUnitProject and before DisconnectUnit.
                Assert.Equal(0, ProjectDataAccessIf.ReadUnitData(Mu2File, ref read, ref errorInfo));
                Assert.Equal(0, MESIFUnitAccessIf.DisconnectUnit(ref connection, ref errorInfo));
            }

            // These are the same checks as the local round trip, so the unit path must keep the
            // same data.
            Assert.Equal(new[] { "Job 1", "Job 2", "Job 3" }, read.Tables["JOB"].Rows.Cast<DataRow>().Select(r => r.Field<string>("JB_NM")));
            Assert.Equal(1, read.Tables["DEV"].Rows.Count);
            Assert.Equal("Line A", read.Tables["PRJ_INFO"].Rows[0].Field<string>("PRJ_NM"));
        }
    }
}
