/*
 * Checks the MUPtoMU2 converter end to end. WriteMup builds a .mup XML file ending in a checksum
 * marker, and the tests convert it through MainCommand (the command line) or
 * ConvertManager.ConvertRequest. The resulting .mu2 is then opened with ProjectMenuIF and
 * inspected through business-logic helpers and form interfaces. ConvertManager and
 * CTErrWarningCollection are shared singletons, so progress, the cancel flag and collected
 * messages are reset before each conversion. Warnings are checked in the .log file written beside
 * the output under the same base name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer;
using Microsoft.Win32;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The MUPtoMU2 converter (008 src/MUPtoMU2): a .mup project converted as the program converts it, read back by the
    /// main tool's business logic.
    /// </summary>
    public class MUPtoMU2Tests : IDisposable
    {
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "MUPtoMU2Tests-" + Guid.NewGuid().ToString("N"));

        public MUPtoMU2Tests()
        {
            // Each test gets its own folder, so the file listings and checks see only that test's
            // files.
            Directory.CreateDirectory(m_Folder);

            // The program starts the common layer (which reads the installed version), the data access layer and
            // the convert manager, in this order, before either front end runs.
            TestSetup.SetInstalledVersion();
            Assert.True(CommonLayerController.InitObjects());
            DataAccessControlIf.Initialize();
            ConvertManager.Instance().Intialize();
        }

        public void Dispose()
        {
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// A .mup project: one access device, a device tag with two elements, the database buffer and two cyclic jobs.
        /// </summary>
        private const string MupBody =
            "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n" +
            "<MUP>\r\n" +
            "  <PROJECT version=\"{0}\" name=\"LineProject\" COMMENT=\"Packing line\" />\r\n" +
            "  <CPUS id=\"0\" name=\"PLC1\" cputype=\"QCPU_QMode\" />\r\n" +
            "  <DEVICETAGS id=\"0\" name=\"Tag1\" writable=\"True\">\r\n" +
            "    <ELEMENTS name=\"Counter\" datatype=\"SingleWord\">PLC1.D100</ELEMENTS>\r\n" +
            "    <ELEMENTS name=\"Status\" datatype=\"Bit\">PLC1.M0</ELEMENTS>\r\n" +
            "  </DEVICETAGS>\r\n" +
            "  <DBBUFTAG size=\"128\" />\r\n" +
            "  <JOBS name=\"Job_A\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"2\" interval=\"10\" /></JOBS>\r\n" +
            "  <JOBS name=\"Job_B\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"2\" interval=\"20\" /></JOBS>\r\n" +
            "  ";

        /// <summary>
        /// Writes the .mup with the marker "&lt;MC&gt;" and the CRC-16 (reflected, polynomial 0x8408, start 0xFFFF) of
        /// every byte before the marker as four hex digits; <paramref name="crcDelta"/> spoils the stored value.
        /// </summary>
        private string WriteMup(string name, string version = "10", int crcDelta = 0, string text = MupBody)
        {
            // The version is put into {0} before the checksum is computed, so the checksum covers
            // the final text.
            byte[] body = Encoding.UTF8.GetBytes(string.Format(text, version));
            // Worked start: the first byte '<' (0x3C) gives 0xFFFF ^ 0x3C = 0xFFC3; its low bit is
            // 1, so the first shift gives 0x7FE1 ^ 0x8408 = 0xFBE9.
            ushort crc = 0xffff;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (ushort)(0 != (crc & 1) ? (crc >> 1) ^ 0x8408 : crc >> 1);
                }
            }
            string file = Path.Combine(m_Folder, name);
            File.WriteAllBytes(file, body.Concat(Encoding.UTF8.GetBytes(
                string.Format("<MC>{0:X4}</MC>\r\n</MUP>\r\n", (ushort)(crc + crcDelta)))).ToArray());
            return file;
        }

        /// <summary>
        /// Starts a conversion as the window's worker does: progress, cancel flag and messages are reset first.
        /// </summary>
        private static CTErrInfo Convert(string mup, string mu2)
        {
            // The singletons keep state between tests, so progress, the cancel flag and messages
            // are cleared and the manager is started again.
            ConvertManager.Instance().ConverProgress = 0;
            ConvertManager.Instance().ConverCancel = false;
            CTErrWarningCollection.Instance().ClearAll();
            ConvertManager.Instance().Intialize();
            CTErrInfo errInfo = new CTErrInfo();
            // errInfo is passed by ref; on failure its ErrCode and Occur are filled.
            ConvertManager.Instance().ConvertRequest(mup, mu2, ref errInfo);
            return errInfo;
        }

        [Fact]
        public void CommandLineConvertsMupIntoMu2ThatTheToolReadsBack()
        {
            string mup = WriteMup("line.mup");
            string mu2 = Path.Combine(m_Folder, "line.mu2");

            // A fresh process starts with no progress and no messages.
            ConvertManager.Instance().ConverProgress = 0;
            CTErrWarningCollection.Instance().ClearAll();
            // The conversion runs inside the constructor; no further call is needed before the
            // files are checked.
            new MainCommand(new[] { "1", mup, mu2 });

            Assert.True(File.Exists(mu2));
            // The log takes the base name of the files, here line.log.
            Assert.True(File.Exists(Path.Combine(m_Folder, "line.log")));

            DataSet errors;
            // NewProjectFile clears the business project first, so only the converted file's data
            // is inspected.
            Assert.True(ProjectMenuIF.NewProjectFile());
            Assert.True(ProjectMenuIF.ReadProjectFile(mu2, out errors));

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            DataTable table;
            new JobsHelper(manager).GetJobData(out table);
            Assert.Equal(new[] { "Job_A", "Job_B" },
                JobsColumnsData.GetLists(table, new DataLinkHelper(manager)).Select(job => job.JobName).OrderBy(n => n));

            new DevicesHelper(manager).GetDeviceData(out table);
            Assert.Contains("PLC1", DevicesColumnsData.GetLists(table).Select(device => device.DeviceName));

            DeviceTagsHelper tags = new DeviceTagsHelper(manager);
            tags.GetDeviceTagData(out table);
            DeviceTagsColumnsData tag = DeviceTagsColumnsData.GetLists(table).Single();
            Assert.Equal("Tag1", tag.TagName);
            tags.GetCompornetData(tag.TagId, out table);
            List<CompornentsColumnsData> components = CompornentsColumnsData.GetLists(table).OrderBy(c => c.ComponentId).ToList();
            Assert.Equal(new[] { "Counter", "Status" }, components.Select(c => c.ComponentName));
            // Sorted by ComponentId; the device prefix is dropped from the address, so "PLC1.D100"
            // becomes D100.
            Assert.Equal(new[] { "D100", "M0" }, components.Select(c => c.TopAddress));
        }

        [Fact]
        public void CommandLineWithoutTheOutputFileConvertsNothing()
        {
            string mup = WriteMup("line.mup");

            new MainCommand(new[] { "1", mup });

            // Without the output argument nothing is written, not even a log; the folder holds
            // only the input.
            Assert.Equal(new[] { mup }, Directory.GetFiles(m_Folder));
        }

        [Fact]
        public void MupWithWrongCrcIsReportedDamagedAndNoMu2IsWritten()
        {
            string mu2 = Path.Combine(m_Folder, "bad.mu2");

            // crcDelta 1 spoils the stored checksum and leaves the content unchanged.
            CTErrInfo errInfo = Convert(WriteMup("bad.mup", crcDelta: 1), mu2);

            Assert.Equal(ConstErrorCode.ERR_CODE_10000007.ToString(), errInfo.ErrCode);
            // Occur names the input file that failed.
            Assert.Contains("bad.mup", errInfo.Occur);
            Assert.False(File.Exists(mu2));
        }

        [Fact]
        public void MupReadRejectsMissingMarkerAndNewerVersion()
        {
            string noMarker = Path.Combine(m_Folder, "plain.mup");
            // With no marker at all the error differs from the wrong-checksum case.
            File.WriteAllText(noMarker, string.Format(MupBody, "10") + "</MUP>\r\n");
            Assert.Equal(ConstErrorCode.ERR_CODE_10000006.ToString(), Convert(noMarker, Path.Combine(m_Folder, "plain.mu2")).ErrCode);

            // The checksum is correct, so only version "11" differs from the default "10" that
            // converts.
            CTErrInfo newer = Convert(WriteMup("newer.mup", version: "11"), Path.Combine(m_Folder, "newer.mu2"));
            Assert.Equal(ConstErrorCode.ERR_CODE_10000008.ToString(), newer.ErrCode);
            Assert.False(File.Exists(Path.Combine(m_Folder, "newer.mu2")));
        }

        /// <summary>
        /// The four trigger kinds the cyclic project lacks: timer (with a year and a day the new format cannot hold),
        /// monitor against a constant, unit state and handshake.
        /// </summary>
        private const string TriggerMupBody =
            "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<MUP>\r\n" +
            "  <PROJECT version=\"{0}\" name=\"Triggers\" COMMENT=\"\" />\r\n" +
            "  <CPUS id=\"0\" name=\"PLC1\" cputype=\"QCPU_QMode\" />\r\n" +
            "  <DEVICETAGS id=\"0\" name=\"Tag1\" writable=\"True\">\r\n" +
            "    <ELEMENTS name=\"Counter\" datatype=\"SingleWord\">PLC1.D100</ELEMENTS>\r\n" +
            "    <ELEMENTS name=\"Request\" datatype=\"Bit\">PLC1.M0</ELEMENTS>\r\n" +
            "    <ELEMENTS name=\"Done\" datatype=\"Bit\">PLC1.M1</ELEMENTS>\r\n" +
            "  </DEVICETAGS>\r\n" +
            "  <DBBUFTAG size=\"128\" />\r\n" +
            "  <JOBS name=\"Job_T\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"1\" year=\"2020\" month=\"2\" day=\"30\" weekday=\"0\" hour=\"10\" minute=\"59\" /></JOBS>\r\n" +
            "  <JOBS name=\"Job_M\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"3\" monitortag=\"0\" monitorelement=\"0\" operator=\"0\" comparetype=\"1\" comparevalue=\"5\" /></JOBS>\r\n" +
            "  <JOBS name=\"Job_U\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"4\" /></JOBS>\r\n" +
            "  <JOBS name=\"Job_H\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\"><CONDITIONS type=\"5\" starttag=\"0\" startelement=\"1\" endtag=\"0\" endelement=\"2\" /></JOBS>\r\n" +
            "  ";

        /// <summary>
        /// A DB server and an application server, a job whose pre-routine runs a program, a SELECT with field, where,
        /// order and exception rows, an INSERT with a constant field, an operation, and the DB buffer's elements.
        /// </summary>
        private const string ActionMupBody =
            "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<MUP>\r\n" +
            "  <PROJECT version=\"{0}\" name=\"Actions\" COMMENT=\"\" />\r\n" +
            "  <CPUS id=\"0\" name=\"PLC1\" cputype=\"QCPU_QMode\" />\r\n" +
            "  <DEVICETAGS id=\"0\" name=\"Tag1\" writable=\"True\">\r\n" +
            "    <ELEMENTS id=\"0\" name=\"Counter\" datatype=\"SingleWord\">PLC1.D100</ELEMENTS>\r\n" +
            "    <ELEMENTS id=\"1\" name=\"Result\" datatype=\"SingleWord\">PLC1.D101</ELEMENTS>\r\n" +
            "    <ELEMENTS id=\"2\" name=\"Req\" datatype=\"Bit\">PLC1.M0</ELEMENTS>\r\n" +
            "  </DEVICETAGS>\r\n" +
            "  <DBOBJECTS name=\"Srv1\" dbtype=\"Oracle11g\" database=\"ORCL\" server=\"192.0.2.10\" port=\"1521\" timeout=\"10\" userid=\"dXNy\" psw=\"p\" />\r\n" +
            "  <DBOBJECTS name=\"App1\" server=\"192.0.2.11\" port=\"5112\" timeout=\"10\" />\r\n" +
            "  <DBBUFTAG size=\"128\" manualresend=\"immediately\" autoresend=\"buffered\"><BUFSTAT status=\"Tag1.Result\" /><BUFREQ resend=\"Tag1.Req\" /></DBBUFTAG>\r\n" +
            "  <JOBS name=\"Job_S\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\">\r\n" +
            "    <CONDITIONS type=\"2\" interval=\"10\" />\r\n" +
            "    <REMOTEEXEC id=\"0\" server=\"1\" command=\"run.bat\" wait=\"1\" retuen=\"0\" value=\"0\" errexec=\"0\" write=\"1\" wtag=\"0\" welement=\"1\" wvalue=\"\" />\r\n" +
            "    <ACTIONS type=\"0\" db=\"0\" table=\"T1\">\r\n" +
            "      <FIELDS field=\"COL1\" ctype=\"0\" cval=\"\" tag=\"0\" elm=\"1\" />\r\n" +
            "      <CONDITIONS field=\"COL2\" oparator=\"0\" ctype=\"3\" cval=\"5\" tag=\"\" elm=\"\" comb=\"0\" />\r\n" +
            "      <ORDERBY field=\"COL1\" order=\"desc\" />\r\n" +
            "      <EXCEPTIONS type=\"0\" notice=\"0\" />\r\n" +
            "    </ACTIONS>\r\n" +
            "    <ACTIONS type=\"2\" db=\"0\" table=\"T2\">\r\n" +
            "      <FIELDS field=\"C1\" ctype=\"0\" cval=\"\" tag=\"0\" elm=\"0\" />\r\n" +
            "      <FIELDS field=\"C2\" ctype=\"4\" cval=\"abc\" tag=\"\" elm=\"\" />\r\n" +
            "    </ACTIONS>\r\n" +
            "    <ACTIONS type=\"3\">\r\n" +
            "      <OPERATIONS operator=\"0\" ocval=\"\" octype=\"0\" otag=\"0\" oelm=\"1\" i1cval=\"\" i1ctype=\"0\" i1tag=\"0\" i1elm=\"0\" i2cval=\"1\" i2ctype=\"3\" i2tag=\"\" i2elm=\"\" />\r\n" +
            "    </ACTIONS>\r\n" +
            "  </JOBS>\r\n" +
            "  ";

        [Fact]
        public void EveryTriggerKindIsConvertedAndWhatTheTimerLosesIsLogged()
        {
            string mu2 = Path.Combine(m_Folder, "triggers.mu2");
            ConvertManager.Instance().ConverProgress = 0;
            CTErrWarningCollection.Instance().ClearAll();
            // Passing text swaps in the trigger body; version and checksum are handled as in the
            // default.
            new MainCommand(new[] { "1", WriteMup("triggers.mup", text: TriggerMupBody), mu2 });

            string[] log = File.ReadAllLines(Path.Combine(m_Folder, "triggers.log"));
            // Log fields are comma-separated, so the code is matched with its commas; Job_T gets
            // two separate warnings.
            Assert.Contains(log, line => line.Contains(",40000006,") && line.Contains("Job_T"));
            Assert.Contains(log, line => line.Contains(",40000007,") && line.Contains("Job_T"));

            DataSet ds;
            Assert.True(ProjectMenuIF.NewProjectFile());
            Assert.True(ProjectMenuIF.ReadProjectFile(mu2, out ds));
            // Jobs 1..4 in file order; the old kinds 1 (timer), 3 (monitor) become 2 and 1, unit and handshake stay.
            Func<ushort, DataSet> trigger = jobID =>
            {
                DataSet set;
                Assert.True(TriggerConditionFormIF.GetData(jobID, out set));
                return set;
            };
            // Worked example in file order: job 1's timer (old 1) becomes 2, job 2's monitor (old
            // 3) becomes 1, and the unit (4) and handshake (5) kinds stay.
            Assert.Equal(new[] { 2, 1, 4, 5 }, new ushort[] { 1, 2, 3, 4 }.Select(id => (int)trigger(id).Tables["JOBS_CONDITION_LIST"].Rows[0].Field<ushort>("CND_TYP_CD")));

            DataRow timer = trigger(1).Tables["TRG_APPNT"].Rows[0];
            // Month 2 is kept, and DATE holds 99 where the .mup gave day 30; 10:59 becomes the up
            // time, and the down time is one minute later at 11:00, carrying into the hour.
            Assert.Equal(new[] { 2, 99, 10, 59, 11, 0 }, new[] { "MNTH", "DATE", "UP_OFF_HR", "UP_OFF_MIN", "DWN_OFF_HR", "DWN_OFF_MIN" }.Select(c => System.Convert.ToInt32(timer[c])));
            DataRow monitor = trigger(2).Tables["TRG_MNTR"].Rows[0];
            // Element IDs shift from 0-based to 1-based: monitor element 0 becomes 1, and
            // handshake elements 1 and 2 become 2 and 3.
            Assert.Equal(1, System.Convert.ToInt32(monitor["TRGT_DT_ID"]));
            Assert.Equal(101, System.Convert.ToInt32(monitor["CMPRNG_CLS_CD"]));
            // The compare constant stays a string, "5".
            Assert.Equal("5", monitor["CMPRNG_CNST"]);
            DataRow handshake = trigger(4).Tables["TRG_HNDSHK"].Rows[0];
            Assert.Equal(new[] { 2, 3 }, new[] { "STRT_REQ_DT_ID", "END_RES_DT_ID" }.Select(c => System.Convert.ToInt32(handshake[c])));
        }

        [Fact]
        public void HandshakeJobIsSavedWithoutTheTriggerBufferingItCannotUse()
        {
            string mu2 = Path.Combine(m_Folder, "handshake.mu2");
            ConvertManager.Instance().ConverProgress = 0;
            CTErrWarningCollection.Instance().ClearAll();
            // The match includes Job_H's name, so only that job's trgbuffering changes to 1.
            new MainCommand(new[] { "1", WriteMup("handshake.mup", text: TriggerMupBody.Replace(
                "Job_H\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\"", "Job_H\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"1\"")), mu2 });

            // The dropped trigger buffering is logged against Job_H.
            Assert.Contains(File.ReadAllLines(Path.Combine(m_Folder, "handshake.log")), line => line.Contains(",30000008,") && line.Contains("Job_H"));
            DataSet ds;
            Assert.True(ProjectMenuIF.NewProjectFile());
            Assert.True(ProjectMenuIF.ReadProjectFile(mu2, out ds));
            DataTable table;
            // Job 4 is the handshake job, fourth in file order.
            new JobsHelper(BusinessManager.Instance().ProjectDataManager).GetJobData(4, out table);
            Assert.Equal(0, table.Rows[0].Field<ushort>("TRG_BUF_FG"));
        }

        [Fact]
        public void ServersTablesAndActionsAreConverted()
        {
            string mu2 = Path.Combine(m_Folder, "actions.mu2");
            ConvertManager.Instance().ConverProgress = 0;
            CTErrWarningCollection.Instance().ClearAll();
            new MainCommand(new[] { "1", WriteMup("actions.mup", text: ActionMupBody), mu2 });

            // The warning names the DB server Srv1.
            Assert.Contains(File.ReadAllLines(Path.Combine(m_Folder, "actions.log")), line => line.Contains(",40000019,") && line.Contains("Srv1"));
            DataSet ds;
            Assert.True(ProjectMenuIF.NewProjectFile());
            Assert.True(ProjectMenuIF.ReadProjectFile(mu2, out ds));
            Assert.True(EditTreeFormIF.GetData(out ds));
            // Servers keep file order: the DB server Srv1 is type 1 and the application server
            // App1 is type 2.
            Assert.Equal(new[] { "Srv1:1", "App1:2" }, ds.Tables["EDITTREE_SERVERS"].AsEnumerable().Select(r => r.Field<string>("SRV_NM") + ":" + r.Field<ushort>("SRV_TYP_CD")));
            // One access table each for T1 and T2.
            Assert.Equal(2, ds.Tables["EDITTREE_ACCESS_TABLES"].Rows.Count);

            Assert.True(MainRoutineFormIF.GetData(1, out ds));
            // Worked example: the SELECT (type 0) and the INSERT (type 2) both become action type
            // 1, and the operation (type 3) stays 3; the communication list tells SELECT and
            // INSERT apart as 1 and 2.
            Assert.Equal(new[] { 1, 1, 3 }, ds.Tables["ACT"].AsEnumerable().Select(r => (int)r.Field<ushort>("ACT_TYP_CD")));
            Assert.Equal(new[] { 1, 2 }, ds.Tables["DB_COMMUNICATIONS_LIST"].AsEnumerable().Select(r => (int)r.Field<ushort>("COM_TYP_CD")));
            // The INSERT's constant field (ctype 4, "abc") becomes an allocation constant.
            Assert.Contains("abc", ds.Tables["ALLOCATIONS_LIST"].AsEnumerable().Select(r => r.Field<string>("ALLOC_CNST")));
            Assert.Single(ds.Tables["OP"].AsEnumerable());
        }

        [Fact]
        public void WhereConditionOnAFieldNewToAnExistingTableGetsThatField()
        {
            // Two SELECTs on T1: the first registers T1 with COL1 only, and the second adds COL9
            // together with a where condition on COL9.
            const string body =
                "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<MUP>\r\n" +
                "  <PROJECT version=\"{0}\" name=\"Fields\" COMMENT=\"\" />\r\n" +
                "  <CPUS id=\"0\" name=\"PLC1\" cputype=\"QCPU_QMode\" />\r\n" +
                "  <DEVICETAGS id=\"0\" name=\"Tag1\" writable=\"True\">\r\n" +
                "    <ELEMENTS id=\"0\" name=\"A\" datatype=\"SingleWord\">PLC1.D100</ELEMENTS>\r\n" +
                "    <ELEMENTS id=\"1\" name=\"B\" datatype=\"SingleWord\">PLC1.D101</ELEMENTS>\r\n" +
                "  </DEVICETAGS>\r\n" +
                "  <DBOBJECTS name=\"Srv1\" dbtype=\"Oracle11g\" database=\"ORCL\" server=\"192.0.2.10\" port=\"1521\" timeout=\"10\" userid=\"dXNy\" psw=\"p\" />\r\n" +
                "  <DBBUFTAG size=\"128\" />\r\n" +
                "  <JOBS name=\"Job_S\" enable=\"1\" logging=\"0\" debug=\"0\" trgbuffering=\"0\" sqlbuffering=\"disable\" cancelnotice=\"0\">\r\n" +
                "    <CONDITIONS type=\"2\" interval=\"10\" />\r\n" +
                "    <ACTIONS type=\"0\" db=\"0\" table=\"T1\"><FIELDS field=\"COL1\" ctype=\"0\" cval=\"\" tag=\"0\" elm=\"0\" /></ACTIONS>\r\n" +
                "    <ACTIONS type=\"0\" db=\"0\" table=\"T1\">\r\n" +
                "      <FIELDS field=\"COL1\" ctype=\"0\" cval=\"\" tag=\"0\" elm=\"0\" />\r\n" +
                "      <FIELDS field=\"COL9\" ctype=\"0\" cval=\"\" tag=\"0\" elm=\"1\" />\r\n" +
                "      <CONDITIONS field=\"COL9\" oparator=\"0\" ctype=\"3\" cval=\"5\" tag=\"\" elm=\"\" comb=\"0\" />\r\n" +
                "    </ACTIONS>\r\n" +
                "  </JOBS>\r\n" +
                "  ";
            string mu2 = Path.Combine(m_Folder, "fields.mu2");
            ConvertManager.Instance().ConverProgress = 0;
            CTErrWarningCollection.Instance().ClearAll();
            new MainCommand(new[] { "1", WriteMup("fields.mup", text: body), mu2 });

            DataSet ds;
            Assert.True(ProjectMenuIF.NewProjectFile());
            Assert.True(ProjectMenuIF.ReadProjectFile(mu2, out ds));
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            // There is exactly one where condition; its FLD_ID has to lead to COL9, so the new
            // field exists before the condition refers to it.
            ushort fieldId = manager.WhereConditionsAccessor.GetAllData().AsEnumerable().Single().Field<ushort>("FLD_ID");
            Assert.Equal("COL9", manager.FieldsAccessor.GetAllData().AsEnumerable().Single(r => r.Field<ushort>("FLD_ID") == fieldId).Field<string>("DB_FLD_NM"));
        }
    }
}
