/*
 * Checks the common layer's services once it has started: item attribute rules looked up by key,
 * data version results for the features a project uses, device address text checked against CPU
 * types, and the export of a label file through the engineering tool manager. The rule tests call
 * InitCommonLayer first. It writes version values into the product's registry key when they are
 * missing, then starts the layer. The export tests use ToolInstall to set the tool's version in
 * the registry and put the old values back on dispose. Both change machine-wide registry state, so
 * they need write access to HKLM.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using Microsoft.Win32;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The common layer: item rules, data versions, device text and the engineering tool export.
    /// </summary>
    public class CommonLayerTests
    {
        /// <summary>Registry key of the engineering tool's install that GXW3CallLibManager reads.</summary>
        private const string ToolKeyPath = @"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion";

        /// <summary>
        /// A minimal project in the PLCopen namespace with one global variable at D100. The export
        /// test expects exactly this text back.
        /// </summary>
        private const string LabelXml =
            "<project xmlns=\"http://www.plcopen.org/xml/tc6_0201\"><instances><configurations><configuration name=\"C\">"
            + "<globalVars><variable name=\"Count\" address=\"D100\"><type><INT /></type></variable></globalVars>"
            + "</configuration></configurations></instances></project>";

        /// <summary>
        /// Starts the common layer as the program does. The product key, when present, carries the
        /// version values an install writes; system info reads them.
        /// </summary>
        private static void InitCommonLayer()
        {
            // The product key sits under a different path on 64-bit systems. OpenSubKey is asked
            // for a writable key and returns null when the key is absent; in that case nothing is
            // written and InitObjects still runs.
            string path = Environment.Is64BitOperatingSystem ? CommonLayerConst.RegKeyPath64 : CommonLayerConst.RegKeyPath;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path, true))
            {
                // Values are written only when RegVersion1 is missing, so values an install has
                // already set are never overwritten.
                if (null != key && null == key.GetValue(CommonLayerConst.RegVersion1))
                {
                    key.SetValue(CommonLayerConst.RegVersion1, 1);
                    key.SetValue(CommonLayerConst.RegVersion2, "00");
                }
            }
            Assert.True(CommonLayerController.InitObjects());
        }

        [Fact]
        public void ItemRulesAreServedAfterTheCommonLayerStarts()
        {
            InitCommonLayer();

            Assert.True(AttributeDataIf.GetItemAttrInfoData("PRJ_NM", out DataSet ds));
            DataRow rule = ds.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0];
            // The length limits come back boxed as decimal. The expected values must therefore be
            // 1m and 32m, because an int 1 would not compare equal.
            Assert.Equal(1m, rule[CommonLayerConst.MinLengthColumn]);
            Assert.Equal(32m, rule[CommonLayerConst.MaxLengthColumn]);
            Regex pattern = new Regex((string)rule[CommonLayerConst.RegularExpressionStrColumn]);
            Assert.Matches(pattern, "Line_1");
            // The PRJ_NM pattern takes "Line_1" but refuses a name that starts with a digit.
            Assert.DoesNotMatch(pattern, "1Line");

            // A choice item carries its allowed values and no numeric limits.
            Assert.True(AttributeDataIf.GetItemAttrInfoData("JOB_COMPOSITION", out ds));
            rule = ds.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0];
            Assert.Equal("BASIC,EXTENTION", rule[CommonLayerConst.ConstantsColumn]);
            // A missing limit is stored as DBNull.Value, not null, so a check for null would miss
            // it.
            Assert.Equal(DBNull.Value, rule[CommonLayerConst.UpperLimitColumn]);
        }

        [Fact]
        public void TheResendHourRuleTakesAnHourOrEvery()
        {
            InitCommonLayer();

            // The pattern must take either a plain number such as "5" or the word "EVERY".
            Assert.True(AttributeDataIf.GetItemAttrInfoData("RSND_HR", out DataSet ds));
            Regex pattern = new Regex((string)ds.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0][CommonLayerConst.RegularExpressionStrColumn]);
            Assert.Matches(pattern, "5");
            Assert.Matches(pattern, "EVERY");
        }

        [Theory]
        [InlineData("NO_SUCH_ITEM")]
        [InlineData("")]
        [InlineData("X' OR ItemKey <> '")]
        public void AnUnknownItemKeyServesNoRule(string itemKey)
        {
            InitCommonLayer();

            // An unknown key returns false, and the out set has no tables at all. The quoted,
            // filter-like key must also match nothing, which shows the key is matched as plain
            // text.
            Assert.False(AttributeDataIf.GetItemAttrInfoData(itemKey, out DataSet ds));
            Assert.Empty(ds.Tables);
        }

        [Fact]
        public void TheDataVersionIsThatOfTheNewestFeatureUsed()
        {
            // A DataVersion with no features recorded reports major version "1".
            Assert.Equal("1", new DataVersion().GetMajorVersion());

            DataVersion job = new DataVersion();
            job.SetUsedFuncion(DataVersion.FunctionNo.TriggerAccessTypeCode_HighSpeed);
            job.SetUsedFuncion(DataVersion.FunctionNo.DBTypeCode_OpenSorceDB);
            // Two features raise the major version to "3", the version of the newer of the two.
            Assert.Equal("3", job.GetMajorVersion());

            DataVersion device = new DataVersion();
            device.SetUsedFuncion(DataVersion.FunctionNo.TargetDevice_64);
            // Integrate merges the job and the device. The project takes the highest major
            // version, "100" with minor "0", and lists the used features in order: the job's two
            // first, then the device's.
            DataVersion project = DataVersion.Integrate(new List<DataVersion> { job, device });
            Assert.Equal("100", project.GetMajorVersion());
            Assert.Equal("0", project.GetMinorVersion());
            Assert.Equal(
                new List<DataVersion.FunctionNo> { DataVersion.FunctionNo.TriggerAccessTypeCode_HighSpeed, DataVersion.FunctionNo.DBTypeCode_OpenSorceDB, DataVersion.FunctionNo.TargetDevice_64 },
                project.GetUsedFunction());
            // Major version 100 is higher than 3, so the project compares greater than the job.
            Assert.True(0 < project.CompareTo(job));
        }

        [Fact]
        public void EveryFunctionNameHasAVersion()
        {
            foreach (DataVersion.FunctionNo functionNo in Enum.GetValues(typeof(DataVersion.FunctionNo)))
            {
                // Every FunctionNo member must map to a non-empty major version, so a new member
                // added without a version makes this test fail.
                Assert.NotEmpty(DataVersion.GetMajorVersion(functionNo));
            }
        }

        [Theory]
        [InlineData("7", -1)]
        [InlineData("102", 1)]
        public void AFileVersionComparesWithAFunctionsVersionAsANumber(string major, int sign)
        {
            // The function needs version 100.
            Assert.Equal(sign, Math.Sign(DataVersion.CompareTo(DataVersion.FunctionNo.AccessTypeCode_Direct, major, "0")));
        }

        [Theory]
        [InlineData("D100", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_Q, true)]
        [InlineData("D40000", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_FX, false)]
        [InlineData("X1F", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_Q, true)]
        [InlineData("X8", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_FX, false)]
        [InlineData("LT0", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_Q, false)]
        [InlineData("LT0", DeviceInfoAnalyzer.DEVICE_TYPE_CODE_R, true)]
        public void DeviceTextIsCheckedForTheCpuType(string address, ushort cpu, bool isValid)
        {
            // The test passes when any known device both matches the address text and allows the
            // CPU type. For example, D100 is accepted on Q, D40000 is refused on FX, and LT0 is
            // accepted only on R.
            Assert.Equal(isValid, DeviceInfoAnalyzer.m_deviceInfoStructList.Any(
                device => device.TryDeviceNameCompare(address, out Match match) && device.IsAccessCPU(cpu)));
        }

        [Fact]
        public void TheToolExportHandsOnTheLabelXmlNamedAsProject()
        {
            // Each run gets its own temp folder, so repeated or parallel runs do not share files.
            string folder = Path.Combine(Path.GetTempPath(), "CommonLayerTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string project = Path.Combine(folder, "line1.xml");
            File.WriteAllText(project, LabelXml);
            string notLabels = Path.Combine(folder, "other.xml");
            File.WriteAllText(notLabels, "<other />");

            // Version 1 with minor "015" is accepted by Initilize; the next test shows that "014"
            // is refused.
            using (new ToolInstall(1, "015"))
            {
                Assert.True(GXW3CallLibManager.Initilize());
                string xmlPath = Path.Combine(folder, "export.xml");
                // Export writes the label XML of the project to xmlPath unchanged.
                Assert.True(GXW3CallLibManager.Export(project, xmlPath));
                Assert.Equal(LabelXml, File.ReadAllText(xmlPath));

                // A file that holds no label project, and a file that does not exist, both make
                // Export return false.
                Assert.False(GXW3CallLibManager.Export(notLabels, Path.Combine(folder, "export2.xml")));
                Assert.False(GXW3CallLibManager.Export(Path.Combine(folder, "missing.xml"), Path.Combine(folder, "export3.xml")));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AToolOlderThanTheSupportedVersionIsNotUsed()
        {
            using (new ToolInstall(1, "014"))
            {
                Assert.False(GXW3CallLibManager.Initilize());
            }
        }

        /// <summary>
        /// Sets the tool's install version in the registry and puts the previous state back.
        /// </summary>
        private sealed class ToolInstall : IDisposable
        {
            /// <summary>
            /// The values found before the test, or null when there were none; Dispose restores
            /// them.
            /// </summary>
            private readonly object m_major;
            private readonly object m_minor;

            public ToolInstall(int major, string minor)
            {
                // CreateSubKey opens the key or creates it, so the constructor works even when the
                // tool is not installed.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ToolKeyPath))
                {
                    m_major = key.GetValue("MajorVersion");
                    m_minor = key.GetValue("MinorVersion");
                    key.SetValue("MajorVersion", major);
                    key.SetValue("MinorVersion", minor);
                }
            }

            public void Dispose()
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ToolKeyPath))
                {
                    Restore(key, "MajorVersion", m_major);
                    Restore(key, "MinorVersion", m_minor);
                }
            }

            private static void Restore(RegistryKey key, string name, object value)
            {
                // A null value means the name did not exist before, so it is deleted. Passing
                // false stops DeleteValue from throwing if the name is already gone.
                if (null == value)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }
    }
}
