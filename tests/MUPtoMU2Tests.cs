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
            Directory.CreateDirectory(m_Folder);

            // The program starts the common layer (which reads the installed version), the data access layer and
            // the convert manager, in this order, before either front end runs.
            string path = Environment.Is64BitOperatingSystem ? CommonLayerConst.RegKeyPath64 : CommonLayerConst.RegKeyPath;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                if (null == key.GetValue(CommonLayerConst.RegVersion1))
                {
                    key.SetValue(CommonLayerConst.RegVersion1, 1);
                    key.SetValue(CommonLayerConst.RegVersion2, "00");
                }
            }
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
        private string WriteMup(string name, string version = "10", int crcDelta = 0)
        {
            byte[] body = Encoding.UTF8.GetBytes(string.Format(MupBody, version));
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
            ConvertManager.Instance().ConverProgress = 0;
            ConvertManager.Instance().ConverCancel = false;
            CTErrWarningCollection.Instance().ClearAll();
            ConvertManager.Instance().Intialize();
            CTErrInfo errInfo = new CTErrInfo();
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
            new MainCommand(new[] { "1", mup, mu2 });

            Assert.True(File.Exists(mu2));
            Assert.True(File.Exists(Path.Combine(m_Folder, "line.log")));

            DataSet errors;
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
            Assert.Equal(new[] { "D100", "M0" }, components.Select(c => c.TopAddress));
        }

        [Fact]
        public void MupWithWrongCrcIsReportedDamagedAndNoMu2IsWritten()
        {
            string mu2 = Path.Combine(m_Folder, "bad.mu2");

            CTErrInfo errInfo = Convert(WriteMup("bad.mup", crcDelta: 1), mu2);

            Assert.Equal(ConstErrorCode.ERR_CODE_10000007.ToString(), errInfo.ErrCode);
            Assert.Contains("bad.mup", errInfo.Occur);
            Assert.False(File.Exists(mu2));
        }

        [Fact]
        public void MupReadRejectsMissingMarkerAndNewerVersion()
        {
            string noMarker = Path.Combine(m_Folder, "plain.mup");
            File.WriteAllText(noMarker, string.Format(MupBody, "10") + "</MUP>\r\n");
            Assert.Equal(ConstErrorCode.ERR_CODE_10000006.ToString(), Convert(noMarker, Path.Combine(m_Folder, "plain.mu2")).ErrCode);

            CTErrInfo newer = Convert(WriteMup("newer.mup", version: "11"), Path.Combine(m_Folder, "newer.mu2"));
            Assert.Equal(ConstErrorCode.ERR_CODE_10000008.ToString(), newer.ErrCode);
            Assert.False(File.Exists(Path.Combine(m_Folder, "newer.mu2")));
        }
    }
}
