/*
 * Drives the business logic through the static screen interfaces, calling them the way the screens
 * do, and checks the DataSets and error codes they return. xUnit builds a new instance for each
 * test, so every test gets its own temporary folder and a freshly started empty project, and both
 * are cleared again in Dispose. Private helpers rename the project, add a job or device (Init with
 * ID 0, read the assigned ID, then Commit), and write the project to a unit. Tests that need a
 * unit start a UnitStandInServer under the test folder and enter its address, then stop it at the
 * end of a using block. The interfaces keep state between calls: the open project, the diagnosis
 * connection and uncommitted edits. That is why each test makes its calls in a fixed order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using Microsoft.Win32;
using UnitStandIn;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The business logic layer (008 + 003's BLInterface) through the BLInterface calls as the screens make them.
    /// </summary>
    public class BusinessLogicLayerTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no dashes, so each test instance writes
        /// into a folder no other instance shares.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "BusinessLogicLayerTests-" + Guid.NewGuid().ToString("N"));

        public BusinessLogicLayerTests()
        {
            // The folder must exist before any test writes a project file, licence file or unit
            // folder into it.
            Directory.CreateDirectory(m_Folder);

            // The program's start: common layer (reads the installed version), data access, add-ins, business logic.
            TestSetup.StartWithNewProject();
        }

        /// <summary>
        /// xUnit calls this after every test, whether it passed or failed.
        /// </summary>
        public void Dispose()
        {
            // The diagnosis screen's close drops the unit connection it keeps.
            UnitDiagnosisFormIF.Cancel();
            // The recursive delete also removes the unit subfolder and every project or licence
            // file a test wrote.
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// The unit stand-in on this machine, entered as the project's unit on the connection screen.
        /// </summary>
        private UnitStandInServer StartUnit()
        {
            // The unit keeps its files under the test folder, so Dispose removes them with
            // everything else.
            UnitStandInServer unit = new UnitStandInServer { LookupPort = 0, Folder = Path.Combine(m_Folder, "unit") };
            unit.Start();
            // The address is entered only after Start, so the project's unit 1 points at a server
            // that is already running. The caller owns the returned server and disposes it.
            TestSetup.EnterUnitAddress();
            return unit;
        }

        /// <summary>The project is renamed on the home screen.</summary>
        private static void RenameProject(string name)
        {
            DataSet ds;
            // The PROJECT table holds one row for the project, and row 0 is that row. The name
            // written here is the one the diagnosis test later reads back from the unit.
            Assert.True(ProjectInfoFormIF.GetData(out ds));
            ds.Tables["PROJECT"].Rows[0]["PRJ_NM"] = name;
            Assert.True(ProjectInfoFormIF.SetData(ds));
        }

        /// <summary>Online > Write: the project is written, then the unit takes it in.</summary>
        private static void WriteToUnit()
        {
            DataSet es;
            // Both calls address unit 1 and share one error DataSet. The file must be written
            // before UnitControlUpdate(…, true) makes the unit take it in, and each step must
            // succeed before the next one runs.
            Assert.True(OnlineMenuIF.WriteUnitFile(1, out es));
            Assert.True(OnlineMenuIF.UnitControlUpdate(1, true, out es));
        }

        /// <summary>A job is added on the job screen and committed, as the edit tree's "add job" does.</summary>
        private static ushort AddJob(string name, ushort order)
        {
            DataSet ds;
            // ID 0 asks Init for a new job at the given order. Init assigns the ID and returns it
            // in the single JOBS_INFO row. Until Commit runs, the job is only an open edit, which
            // Cancel would drop.
            Assert.True(JobCompositionFormIF.Init(0, out ds, name, order));
            ushort jobID = ds.Tables["JOBS_INFO"].Rows[0].Field<ushort>("JB_ID");
            Assert.True(JobCompositionFormIF.Commit(jobID, ds));
            return jobID;
        }

        /// <summary>An access device is added on the device screen and committed.</summary>
        private static ushort AddDevice(string name, ushort order)
        {
            DataSet ds;
            // Works the same way as AddJob, but on the ACCESS_DEVICES table and its DEV_ID column.
            Assert.True(DeviceFormIF.Init(0, out ds, name, order));
            ushort deviceID = ds.Tables["ACCESS_DEVICES"].Rows[0].Field<ushort>("DEV_ID");
            Assert.True(DeviceFormIF.Commit(deviceID, ds));
            return deviceID;
        }

        /// <summary>
        /// Round trip: a project with a job and a device is written to disk, cleared, then read
        /// back. The job and device must come back with the same IDs, names and device order.
        /// </summary>
        [Fact]
        public void ProjectWithJobAndDeviceIsWrittenAndReadBack()
        {
            ushort jobID = AddJob("Job1", 1);
            // A new project already holds the control CPU as access device 1 at order 1.
            ushort deviceID = AddDevice("Device1", 2);

            string file = Path.Combine(m_Folder, "project.mu2");
            DataSet es;
            Assert.True(ProjectMenuIF.WriteProjectFile(file, out es));
            Assert.True(File.Exists(file));

            // Clearing the project first proves that what is checked afterwards comes from the
            // file and not from what was left in memory.
            Assert.True(ProjectMenuIF.NewProjectFile());
            DataSet tree;
            Assert.True(EditTreeFormIF.GetData(out tree));
            Assert.Equal(0, tree.Tables["EDITTREE_JOBS"].Rows.Count);

            Assert.True(ProjectMenuIF.ReadProjectFile(file, out es));
            Assert.True(EditTreeFormIF.GetData(out tree));
            // Edit tree rows carry a delete flag, so only rows with DLT_FG 0 count. Single also
            // fails if the read brought back a second live job.
            DataRow job = tree.Tables["EDITTREE_JOBS"].AsEnumerable().Single(r => 0 == r.Field<ushort>("DLT_FG"));
            Assert.Equal(jobID, job.Field<ushort>("JB_ID"));
            Assert.Equal("Job1", job.Field<string>("JB_NM"));
            // Devices are filtered on the delete flag and sorted by order. The control CPU at
            // order 1 comes before Device1 at order 2, so devices[1] is the one added above.
            DataRow[] devices = tree.Tables[EditTreeFormIF.DB.DeviceTable.Name].Select(EditTreeFormIF.DB.DeviceTable.Column.Delete_Flag + " = 0", EditTreeFormIF.DB.DeviceTable.Column.Order);
            Assert.Equal(new[] { "ControlCPU", "Device1" }, devices.Select(r => r.Field<string>(EditTreeFormIF.DB.DeviceTable.Column.Name)));
            Assert.Equal(deviceID, devices[1].Field<ushort>(EditTreeFormIF.DB.DeviceTable.Column.Device_ID));
        }

        [Fact]
        public void ProjectFileWithoutProjectInfoIsReadWithItsJobs()
        {
            AddJob("Job1", 1);
            string file = Path.Combine(m_Folder, "project.mu2");
            DataSet es;
            Assert.True(ProjectMenuIF.WriteProjectFile(file, out es));

            // The file keeps no project info table: its slot (left out of the file's CRC) gets a kind no reader takes.
            byte[] bytes = File.ReadAllBytes(file);
            // The file starts with a ToolHeaderProject, followed by ToolHeaderTable entries of
            // fixed size. Each entry starts with a 32-bit table kind, and the loop steps one entry
            // at a time until it reads the project info kind. If no entry has that kind, the
            // offset runs past the end and BitConverter throws, which fails the test.
            int slot = Marshal.SizeOf(typeof(ToolHeaderProject));
            while (BitConverter.ToUInt32(bytes, slot) != (uint)PD.Tool.DBPrjKindEnum.PDTBL_PROJECT)
            {
                slot += Marshal.SizeOf(typeof(ToolHeaderTable));
            }
            // XOR with 1 flips the lowest bit of the kind's first byte. BitConverter reads in
            // machine byte order, so on a little-endian machine the kind changes by one.
            bytes[slot] ^= 1;
            File.WriteAllBytes(file, bytes);

            Assert.True(ProjectMenuIF.NewProjectFile());
            // The read must still succeed with the project info unreadable, and the job table must
            // still load.
            Assert.True(ProjectMenuIF.ReadProjectFile(file, out es));
            DataSet tree;
            Assert.True(EditTreeFormIF.GetData(out tree));
            Assert.Equal("Job1", tree.Tables["EDITTREE_JOBS"].AsEnumerable().Single(r => 0 == r.Field<ushort>("DLT_FG")).Field<string>("JB_NM"));
        }

        /// <summary>
        /// The project goes out to the unit, the local project is cleared, and then it is read back
        /// from the unit.
        /// </summary>
        [Fact]
        public void ProjectWrittenToTheUnitIsReadBack()
        {
            ushort jobID = AddJob("Job1", 1);
            using (StartUnit())
            {
                WriteToUnit();
                Assert.True(ProjectMenuIF.NewProjectFile());
                // A new project has no usable unit address until one is entered, so it is entered
                // again before reading from the same server.
                TestSetup.EnterUnitAddress();

                DataSet ds;
                Assert.True(OnlineMenuIF.ReadUnitFile(1, out ds));
            }
            // The edit tree is read after the server has been disposed, which shows the data read
            // from the unit is held in the local project.
            DataSet tree;
            Assert.True(EditTreeFormIF.GetData(out tree));
            DataRow job = tree.Tables["EDITTREE_JOBS"].AsEnumerable().Single(r => 0 == r.Field<ushort>("DLT_FG"));
            Assert.Equal(jobID, job.Field<ushort>("JB_ID"));
            Assert.Equal("Job1", job.Field<string>("JB_NM"));
        }

        [Fact]
        public void VerifyMatchesTheWrittenProjectUntilItIsEdited()
        {
            RenameProject("Line A");
            using (StartUnit())
            {
                WriteToUnit();
                DataSet ds;
                bool isSameCrc, isSameTime;
                // Right after the write, collating against unit 1 reports that both the CRC and
                // the time stamp match.
                Assert.True(OnlineMenuIF.CollateUnitFile(1, out ds, out isSameCrc, out isSameTime));
                Assert.True(isSameCrc && isSameTime);

                AddJob("Job1", 1);
                Assert.True(OnlineMenuIF.CollateUnitFile(1, out ds, out isSameCrc, out isSameTime));
                // Assert.False on the OR means both flags must now be false: adding a job changes
                // the project's CRC and its time stamp alike.
                Assert.False(isSameCrc || isSameTime);
            }
        }

        [Fact]
        public void DiagnosisShowsTheProjectTheUnitRunsAndItsStop()
        {
            RenameProject("Line A");
            using (StartUnit())
            {
                WriteToUnit();
                DataSet ds;
                // UNIT_PRODUCT_INFO carries the name of the project the unit runs, and
                // UNIT_DIAGNOSIS carries its status. The status reads 0 after the write and 1
                // after the stop call.
                Assert.True(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
                Assert.Equal("Line A", ds.Tables["UNIT_PRODUCT_INFO"].Rows[0].Field<string>("PRJ_NM"));
                Assert.Equal(0, Convert.ToInt32(ds.Tables["UNIT_DIAGNOSIS"].Rows[0]["UNIT_STATUS"]));

                Assert.True(UnitDiagnosisFormIF.SetUnitControlStop(1, out ds));
                Assert.True(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
                Assert.Equal(1, Convert.ToInt32(ds.Tables["UNIT_DIAGNOSIS"].Rows[0]["UNIT_STATUS"]));
            }
        }

        [Fact]
        public void OneShotRunsTheJobOnTheUnitAndShowsItsLog()
        {
            ushort jobID = AddJob("Job1", 1);
            using (StartUnit())
            {
                DataSet ds;
                // OneShot takes the job ID and runs the job without any WriteToUnit first. The
                // returned log must hold exactly one row, naming the job and giving RESULT 1.
                Assert.True(OnlineMenuIF.OneShot(jobID, out ds));
                DataRow log = Assert.Single(ds.Tables["DETAIL_LOG_INFO"].AsEnumerable());
                Assert.Equal("Job1", log.Field<string>("JB_NM"));
                Assert.Equal(1, Convert.ToInt32(log["RESULT"]));
            }
        }

        [Fact]
        public void AddinInformationAndUnitTimeAreReadButALicenceIsNotRegistered()
        {
            using (StartUnit())
            {
                DataSet ds, es;
                byte overLimit;
                // Unit 1 reports no rows in its add-in information table.
                Assert.True(OptionDriverIF.GetInformation(1, out ds, out overLimit, out es));
                Assert.Equal(0, ds.Tables["RALLEVIK_INFO"].Rows.Count);
                DateTime unitTime;
                Assert.True(OptionDriverIF.GetUnitTime(1, out unitTime, out es));
                // The unit's clock must be within one minute either side of the local clock, which
                // allows for small drift and for the time the call takes.
                Assert.InRange(unitTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                string licence = Path.Combine(m_Folder, "licence.lic");
                // The licence file holds arbitrary text. Both registering it and provisional
                // certification must fail. The error DataSet checked next is the one left by
                // CertifyProvisionally.
                File.WriteAllText(licence, "licence");
                Assert.False(OptionDriverIF.RegistLicense(1, 1, licence, out es));
                Assert.False(OptionDriverIF.CertifyProvisionally(1, 1, out ds, out es));
                Assert.Equal((decimal)CM.ERR_MU.UNIT_STATUS_RALLEVIK_REGTMPLIC_FAILED, es.Tables["ERROR_INFO"].Rows[0].Field<decimal>("ERROR_CODE"));
            }
        }

        [Fact]
        public void ConnectionTestRefusesAWrongPasswordAndPassesTheRightOne()
        {
            using (StartUnit())
            {
                DataSet es;
                // The address is entered again with a wrong password. The failure must carry the
                // named authentication error, not some other connection error.
                TestSetup.EnterUnitAddress("wrong");
                Assert.False(ConnectionsFormIF.TestConnection(1, out es));
                Assert.Equal((decimal)CM.ERR_MU.CONNECT_FAILED_AUTHENTICAION, es.Tables["ERROR_INFO"].Rows[0].Field<decimal>("ERROR_CODE"));

                // Entering the default again shows the failure came from the password alone.
                TestSetup.EnterUnitAddress();
                Assert.True(ConnectionsFormIF.TestConnection(1, out es));
            }
        }

        [Fact]
        public void ErrorLogIsFetchedWhileTheStateMonitorRuns()
        {
            // The diagnosis calls are run from two threads at once against the same unit
            // connection.
            using (StartUnit())
            {
                WriteToUnit();
                // The diagnosis screen opens on the unit state; its monitor then asks for it again
                // while the error log page fetches.
                DataSet ds;
                Assert.True(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
                bool monitoring = true;
                // This thread keeps polling the unit state until the flag is cleared. Its results
                // are not checked; only the error log calls on this thread must succeed.
                Thread monitor = new Thread(() =>
                {
                    DataSet state;
                    // Volatile access makes sure the loop sees the false written in the finally
                    // block, so the thread ends.
                    while (Volatile.Read(ref monitoring))
                    {
                        UnitDiagnosisFormIF.GetUnitStateData(1, out state);
                    }
                });
                monitor.Start();
                try
                {
                    for (int i = 0; i < 10; i++)
                    {
                        Assert.True(UnitDiagnosisFormIF.GetUnitStateErrLog(1, out ds));
                    }
                }
                finally
                {
                    // The finally block stops and joins the monitor even when an Assert throws.
                    // This keeps the thread from still calling the unit after the using block
                    // disposes the server.
                    Volatile.Write(ref monitoring, false);
                    monitor.Join();
                }
            }
        }

        [Fact]
        public void DbBufferDiagnosisShowsTheWrittenBuffersWithNothingBuffered()
        {
            DataSet ds;
            // Init returns the buffer list. Buffer 1 is enabled with the name "Buffer A" and size
            // 2 before Commit, so the write sends it to the unit.
            Assert.True(DBBufferFormIF.Init(out ds));
            DataRow buffer = ds.Tables["DB_BUF"].Select("DB_BUF_ID = 1")[0];
            buffer["DB_BUF_FG"] = (ushort)1;
            buffer["DB_BUF_NM"] = "Buffer A";
            buffer["DB_BUF_SZ"] = (ushort)2;
            Assert.True(DBBufferFormIF.Commit(ds));
            using (StartUnit())
            {
                WriteToUnit();
                // ds is overwritten with the diagnosis result, and that result is checked after
                // the server is gone.
                Assert.True(UnitDiagnosisFormIF.GetDBbufferOperation(1, out ds));
            }
            DataTable buffers = ds.Tables["DBBUF_DIAGNOSIS"];
            DataRow used = buffers.Select("ID = 1")[0];
            Assert.Equal("Buffer A", used["DB_BUF_NM"]);
            Assert.Equal(1, Convert.ToInt32(used["ENABLE"]));
            // The size is turned into bytes for the capacity column: size 2 gives 2 × 1024 × 1024
            // = 2,097,152.
            Assert.Equal(2 * 1024 * 1024, Convert.ToInt32(used["CAPACITY"]));
            Assert.Equal(0, Convert.ToInt32(used["CURRENT_NUM"]));
            // Buffer 2 was left as Init returned it, so it shows as not enabled.
            Assert.Equal(0, Convert.ToInt32(buffers.Select("ID = 2")[0]["ENABLE"]));
        }

        [Fact]
        public void ServerTestSucceedsWhereTheServerListensAndFailsAtAClosedPort()
        {
            // Port 0 lets the operating system choose a free loopback port. The chosen port is
            // read back from LocalEndpoint into the server row.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            DataSet ds;
            Assert.True(ServerFormIF.Init(0, out ds, "Server1", 1, 1));
            DataRow row = ds.Tables["SRV"].Rows[0];
            ushort serverID = row.Field<ushort>("SRV_ID");
            row["ACS_TYP_CD"] = (ushort)1;
            row["IP_ADDR"] = IPAddress.Loopback.ToString();
            row["PRT_NO"] = (ushort)((IPEndPoint)server.LocalEndpoint).Port;
            row["TMOUT"] = (ushort)5;
            // Server 1 gets access type 1, the listener's address and port, and a timeout of 5.
            Assert.True(ServerFormIF.Commit(serverID, ds));
            using (StartUnit())
            {
                // TestConnection returns true in both cases. The outcome is in ERROR_CODE of the
                // COMMUTESTRES row, which is 0 while the listener runs.
                Assert.True(OnlineMenuIF.TestConnection(OnlineMenuIF.TestCommuType.server, serverID, out ds));
                Assert.Equal(0, Convert.ToInt32(ds.Tables["COMMUTESTRES"].Rows[0]["ERROR_CODE"]));

                server.Stop();
                Assert.True(OnlineMenuIF.TestConnection(OnlineMenuIF.TestCommuType.server, serverID, out ds));
                // Once the listener has stopped, the same test must report 0x1C1A in the result
                // row instead of a failed call.
                Assert.Equal(0x1C1A, Convert.ToInt32(ds.Tables["COMMUTESTRES"].Rows[0]["ERROR_CODE"]));
            }
        }

        [Fact]
        public void TableAndFieldListsOfAServerAreNotAnsweredFromAnotherServersCacheOnTheUnitRoute()
        {
            // Two servers on the test database (stubs/MESIFLIB/setup-test-db.sh).
            Func<string, ushort, ushort> addServer = (name, order) =>
            {
                DataSet sd;
                Assert.True(ServerFormIF.Init(0, out sd, name, order, 1));
                DataRow row = sd.Tables["SRV"].Rows[0];
                row["IP_ADDR"] = IPAddress.Loopback.ToString();
                row["PRT_NO"] = (ushort)5432;
                row["USR_NM"] = "mesif_test";
                row["PSW"] = "mesif_test_pw";
                row["DT_SRC_NM"] = "MESIFTEST";
                row["TMOUT"] = (ushort)5;
                Assert.True(ServerFormIF.Commit(row.Field<ushort>("SRV_ID"), sd));
                return row.Field<ushort>("SRV_ID");
            };
            ushort serverA = addServer("ServerA", 1);
            ushort serverB = addServer("ServerB", 2);
            DataSet ds;
            // Server A's table list is fetched with the first argument set to true. Server B's
            // stored procedure list is then fetched the same way, so both servers have been asked
            // directly before the unit route is tried.
            Assert.True(DBTableNameFormIF.GetData(serverA, true, 1, out ds));
            Assert.True(DBStoredProcedureFormIF.GetStoredName(serverB, true, 1, out ds));

            // Through the unit (none here), server B's table list must be asked for, not taken from server A's.
            Assert.False(DBTableNameFormIF.GetData(serverB, false, 2, out ds));
            // No unit is running, so the call fails, and the result must not contain a
            // DB_TABLE_INFO table filled from server A's earlier answer.
            Assert.Null(ds.Tables["DB_TABLE_INFO"]);

            // The same for the fields of a table of the same name.
            Assert.True(DBFieldNameFormIF.GetData(serverA, "work_order", true, 1, out ds));
            Assert.True(DBStoredProcedureFormIF.GetStoredName(serverB, true, 1, out ds));
            Assert.False(DBFieldNameFormIF.GetData(serverB, "work_order", false, 2, out ds));
            // A missing DB_FIELD_INFO table shows that server A's field list was not returned for
            // server B.
            Assert.Null(ds.Tables["DB_FIELD_INFO"]);
        }

        [Fact]
        public void DiagnosisFailsWhenTheUnitIsGoneAndConnectsAgainAfterTheScreenCloses()
        {
            DataSet ds;
            using (StartUnit())
            {
                WriteToUnit();
                Assert.True(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
            }
            // The diagnosis keeps its connection after the server is disposed, so the next call
            // fails with 0x3701 in ERROR_INFO.
            Assert.False(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
            Assert.Equal((decimal)0x3701, ds.Tables["ERROR_INFO"].Rows[0].Field<decimal>("ERROR_CODE"));

            // Only Cancel drops the kept connection. After it, a new server at the same address is
            // reached again without writing the project first.
            UnitDiagnosisFormIF.Cancel();
            using (StartUnit())
            {
                Assert.True(UnitDiagnosisFormIF.GetUnitStateData(1, out ds));
            }
        }

        [Fact]
        public void JobScreenRefusesADuplicateJobNameUntilTheEditIsCancelled()
        {
            AddJob("Job1", 1);

            // The job screen checks the name before it commits; a second job of the same name is refused.
            DataSet ds;
            // Init opens a second job named Job1 at order 2 without committing it. The duplicate
            // check sees it next to the committed Job1.
            Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 2));
            DataSet errors;
            Assert.False(JobCompositionFormIF.CheckJobNameDuplicate(out errors));
            DataTable error = errors.Tables["ERROR"];
            // The check returns two error rows, both with code 9585.
            Assert.Equal(2, error.Rows.Count);
            Assert.All(error.AsEnumerable(), r => Assert.Equal(9585m, r.Field<decimal>("ERROR_CODE")));

            // Cancel drops the uncommitted job. The check then passes and returns a DataSet with
            // no tables.
            Assert.True(JobCompositionFormIF.Cancel());
            Assert.True(JobCompositionFormIF.CheckJobNameDuplicate(out errors));
            Assert.Equal(0, errors.Tables.Count);
        }

        [Fact]
        public void ImportTakesJobsAndDevicesFromAnotherProjectButRefusesADuplicateName()
        {
            AddJob("Job1", 1);
            AddJob("Job2", 2);
            AddDevice("Device1", 2);
            string file = Path.Combine(m_Folder, "other.mu2");
            DataSet es;
            Assert.True(ProjectMenuIF.WriteProjectFile(file, out es));
            Assert.True(ProjectMenuIF.NewProjectFile());
            AddJob("Job1", 1);

            // The import page reads the file, shows both trees, and the user drags items into the project.
            Assert.True(ImportFormIF.Init());
            Assert.True(ProjectMenuIF.ReadImportFile(file, out es));
            DataSet target, result;
            Assert.True(ImportFormIF.GetImportDataTree(out target));
            Assert.True(ImportFormIF.GetProjectDataTree(out result));
            DataTable post = result.Tables["IMPORT_POST_LIST"];
            // Adds a dropped item to the post list. It carries the source item's type code, ID and
            // parent ID, with TYPE_ID 0, order 3 and UPDATE_TYPE 2. The filter is built by
            // concatenation, so it only works for names without a quote.
            Func<string, DataRow> create = name =>
            {
                DataRow source = target.Tables["IMPORT_PRE_LIST"].Select("TYPE_NAME = '" + name + "'").Single();
                DataRow row = post.NewRow();
                row["TYPE_ID"] = (ushort)0;
                row["TYPE_NAME"] = name;
                row["TYPE_CODE"] = source["TYPE_CODE"];
                row["TYPE_ORDER"] = (ushort)3;
                row["TYPE_PARENT_ID"] = (ushort)0;
                row["TYPE_PARENT_CODE"] = (ushort)0;
                row["UPDATE_TYPE"] = 2;
                row["UPDATE_TYPE_ID"] = source["TYPE_ID"];
                row["UPDATE_TYPE_PARENT_ID"] = source["TYPE_PARENT_ID"];
                post.Rows.Add(row);
                return row;
            };
            DataRow duplicate = create("Job1");
            create("Job2");
            create("Device1");
            bool confirmName;
            // Reference checking passes, but Import fails, and every error row carries 9585 for
            // the second Job1.
            Assert.True(ImportFormIF.CheckImportReference(result, out es, out confirmName));
            Assert.False(ImportFormIF.Import(result, out es));
            Assert.All(es.Tables["ERROR"].AsEnumerable(), r => Assert.Equal(9585m, r.Field<decimal>("ERROR_CODE")));

            // Without the second Job1 the import goes through and is committed.
            post.Rows.Remove(duplicate);
            // After the duplicate row is removed, the calls run in order: Import, the field name
            // check, Commit, then the count check. Each of them must succeed.
            Assert.True(ImportFormIF.Import(result, out es));
            Assert.True(ImportFormIF.CheckDuplicateDbFieldName(out es));
            Assert.True(ImportFormIF.Commit());
            Assert.True(ImportFormIF.CheckDataCountInfomation(out es));
            DataSet tree;
            Assert.True(EditTreeFormIF.GetData(out tree));
            // The sorted job names must be exactly Job1 and Job2, so the project's own Job1 is
            // kept once and the imported Job1 is not added.
            Assert.Equal(new[] { "Job1", "Job2" }, tree.Tables["EDITTREE_JOBS"].AsEnumerable().Select(r => r.Field<string>("JB_NM")).OrderBy(n => n));
            Assert.Contains("Device1", tree.Tables["EDITTREE_DEVICES"].AsEnumerable().Select(r => r.Field<string>("DEV_NM")));
        }

        [Fact]
        public void EditTreeRefusesASixtyFifthJob()
        {
            DataSet es;
            // The loop runs from 1 to 63 inclusive and adds 63 jobs, after which one more may
            // still be added.
            for (ushort i = 1; i <= 63; i++)
            {
                AddJob("Job" + i, i);
            }
            Assert.True(EditTreeFormIF.CheckJobAdd(out es));
            // With 64 jobs in place, CheckJobAdd refuses the next one with 9057.
            AddJob("Job64", 64);
            Assert.False(EditTreeFormIF.CheckJobAdd(out es));
            Assert.Equal(9057m, es.Tables["ERROR"].Rows[0].Field<decimal>("ERROR_CODE"));
        }

        [Fact]
        public void DeviceTagScreenRefusesDuplicateElementNamesAndOverlappingOrBadAddresses()
        {
            DataSet ds, es;
            Assert.True(DeviceTagFormIF.Init(0, out ds, "Tag1", 1));
            ushort tagID = ds.Tables["COMPONENTS_DEVICE_TAGS"].Rows[0].Field<ushort>("TG_ID");
            DataTable elements = ds.Tables["COMPONENTS_DEVICE_TAGS_LIST"];
            // Adds two elements to the new tag, both named Counter at D100 on device 1, which is
            // the control CPU a new project holds. ODR comes from the row count, so the orders are
            // 1 and 2.
            foreach (string address in new[] { "D100", "D100" })
            {
                DataRow r = elements.NewRow();
                r["TG_ID"] = tagID;
                r["CMPNT_ID"] = (ushort)0;
                r["CMPNT_NM"] = "Counter";
                r["DEV_ID"] = (ushort)1;
                r["TP_ADDR"] = address;
                r["DT_TYP_CD"] = (ushort)102;
                r["STR_SZ"] = (ushort)0;
                r["ODR"] = (ushort)(elements.Rows.Count + 1);
                r["DLT_FG"] = (ushort)0;
                r["GLB_LB"] = string.Empty;
                elements.Rows.Add(r);
            }
            // Each check runs on the data passed to SetData just before it, so every change below
            // is set first and then checked.
            Assert.True(DeviceTagFormIF.SetData(tagID, ds));
            Assert.False(DeviceTagFormIF.CheckDeviceTagCompornentNameDuplicate(tagID, out es));
            Assert.Equal(9585m, es.Tables["ERROR"].Rows[0].Field<decimal>("ERROR_CODE"));

            elements.Rows[1]["CMPNT_NM"] = "Status";
            Assert.True(DeviceTagFormIF.SetData(tagID, ds));
            Assert.True(DeviceTagFormIF.CheckDeviceTagCompornentNameDuplicate(tagID, out es));
            // With the names now distinct, the address check still fails with 15563 because both
            // elements use D100.
            Assert.False(DeviceTagFormIF.CheckDeviceTagAddress(tagID, out es));
            Assert.Equal(15563m, es.Tables["ERROR"].Rows[0].Field<decimal>("ERROR_CODE"));

            elements.Rows[1]["TP_ADDR"] = "ZZ101";
            Assert.True(DeviceTagFormIF.SetData(tagID, ds));
            Assert.False(DeviceTagFormIF.CheckDeviceTagAddress(tagID, out es));
            // An address of ZZ101 gives exactly one error row, 15552.
            Assert.Equal(15552m, es.Tables["ERROR"].Rows.Cast<DataRow>().Single().Field<decimal>("ERROR_CODE"));

            elements.Rows[1]["TP_ADDR"] = "D101";
            Assert.True(DeviceTagFormIF.SetData(tagID, ds));
            Assert.True(DeviceTagFormIF.CheckDeviceTagAddress(tagID, out es));
            Assert.True(DeviceTagFormIF.Commit(tagID, ds));
            Assert.True(DeviceTagFormIF.GetData(tagID, out ds));
            // With D101 every check passes. The tag is committed and read back, and the elements
            // keep their order.
            Assert.Equal(new[] { "D100", "D101" }, ds.Tables["COMPONENTS_DEVICE_TAGS_LIST"].AsEnumerable().Select(r => r.Field<string>("TP_ADDR")));
        }

        [Fact]
        public void VariablesScreenRefusesAnOutOfRangeValueAndCancelDropsTheEdit()
        {
            DataSet ds, es;
            Assert.True(VariablesFormIF.Init(out ds));
            DataTable globals = ds.Tables["GLOBAL_VARIABLES_LIST"];
            DataRow r = globals.NewRow();
            r["GLBL_VAR_ID"] = (ushort)0;
            r["GLBL_VAR_NM"] = "Count";
            r["DT_TYP_CD"] = (ushort)102;
            r["STR_SZ"] = (ushort)0;
            // "99999" is the default for type 102. The check refuses it with 9473, and ERROR_NOTE2
            // ends with the column name DFLT_VL.
            r["DFLT_VL"] = "99999";
            r["CMMNT"] = string.Empty;
            r["ODR"] = (ushort)1;
            r["DLT_FG"] = (ushort)0;
            globals.Rows.Add(r);
            Assert.True(VariablesFormIF.SetData(ds));
            Assert.False(VariablesFormIF.CheckGlobalVariable(out es));
            DataRow error = es.Tables["ERROR"].Rows.Cast<DataRow>().Single();
            Assert.Equal(9473m, error.Field<decimal>("ERROR_CODE"));
            Assert.EndsWith("DFLT_VL", error.Field<string>("ERROR_NOTE2"));

            // A string past the global variable area is refused by the size check.
            Assert.True(VariablesFormIF.GetData(out ds));
            DataRow row = ds.Tables["GLOBAL_VARIABLES_LIST"].Rows[0];
            row["DT_TYP_CD"] = (ushort)301;
            row["STR_SZ"] = (ushort)9000;
            row["DFLT_VL"] = string.Empty;
            Assert.True(VariablesFormIF.SetData(ds));
            Assert.False(CommonCheckIF.CheckGlobalVariableSizeOver(out es));
            Assert.Equal(9089m, es.Tables["ERROR"].Rows[0].Field<decimal>("ERROR_CODE"));

            // Cancel drops the whole edit, so a fresh Init finds no global variables. The last
            // Cancel closes the edit that this Init opened.
            Assert.True(VariablesFormIF.Cancel());
            Assert.True(VariablesFormIF.Init(out ds));
            Assert.Equal(0, ds.Tables["GLOBAL_VARIABLES_LIST"].Rows.Count);
            Assert.True(VariablesFormIF.Cancel());
        }

        [Fact]
        public void VariablesScreenTakesADecimalDefaultForAFloatVariable()
        {
            DataSet ds, es;
            Assert.True(VariablesFormIF.Init(out ds));
            DataRow r = ds.Tables["GLOBAL_VARIABLES_LIST"].NewRow();
            r["GLBL_VAR_ID"] = (ushort)0;
            r["GLBL_VAR_NM"] = "Ratio";
            r["DT_TYP_CD"] = (ushort)201;
            r["STR_SZ"] = (ushort)0;
            // "1.5" as the default of a type 201 variable passes the same check that refused the
            // value above. Cancel discards the edit again.
            r["DFLT_VL"] = "1.5";
            r["CMMNT"] = string.Empty;
            r["ODR"] = (ushort)1;
            r["DLT_FG"] = (ushort)0;
            ds.Tables["GLOBAL_VARIABLES_LIST"].Rows.Add(r);
            Assert.True(VariablesFormIF.SetData(ds));
            Assert.True(VariablesFormIF.CheckGlobalVariable(out es));
            Assert.True(VariablesFormIF.Cancel());
        }

        [Fact]
        public void UnitErrorsAreCopiedIntoTheEmptyErrorTableOfTheResult()
        {
            DataSet from = new DataSet();
            DataTable errors = from.Tables.Add("ERROR_INFO");
            errors.Columns.Add("ERROR_CODE", typeof(ushort));
            errors.Rows.Add((ushort)1);
            DataSet to = new DataSet();
            // Clone copies only the schema, so the target has an ERROR_INFO table with the same
            // column and no rows.
            to.Tables.Add(errors.Clone());

            GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.ErrorInfo.Copy(from, to);
            // After Copy, the target holds exactly one row, with the source's error code 1.
            Assert.Equal((ushort)1, to.Tables["ERROR_INFO"].Rows.Cast<DataRow>().Single().Field<ushort>("ERROR_CODE"));
        }
    }
}
