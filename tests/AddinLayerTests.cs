/*
 * Builds real add-in packages on disk at test time by compiling a small IToolAddin class with
 * CSharpCodeProvider. It points the install-path registry value at them and starts the add-in
 * layer once, so the tests can check loading, installing, removing and refusing packages. xUnit
 * creates AddinLayerFixture once for the test class and shares it. Its constructor writes add-ins
 * 1 to 3 into the add-in folder and add-in 4 into a separate package folder before it calls
 * Initialize, because Initialize reads both the registry value and the folders. Tests also call
 * WriteAddin to make packages that should be refused. Dispose restores or removes the registry
 * value and deletes the whole temporary tree.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// An install path holding add-ins built at test time, set in the registry value the add-in
    /// layer reads, and the add-in layer started once on it (as the program does at start).
    /// </summary>
    public sealed class AddinLayerFixture : IDisposable
    {
        /// <summary>
        /// WriteAddin replaces the text "return ID;" and "Device ID" with the add-in's number, so
        /// each built DLL reports its own ID and device type name (id 3 gives "Device 3"). Every
        /// conversion or validation method throws NotSupportedException, so the tests can only
        /// exercise the identifying members.
        /// </summary>
        private const string AddinSource = @"
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.AdvancedInformationModule.AddinInterface;

[Export(typeof(IToolAddin))]
public class TestAddin : IToolAddin, ICommonInfo, IAccessoryInfo
{
    public ICommonInfo CommonIF { get { return this; } }
    public IAccessoryInfo AccessoryIF { get { return this; } }
    public IDataAddressInfo DataAddressIF { get { return null; } }
    public ushort RallevikID { get { return ID; } }
    public string LanguageCode { get; set; }
    public string TestDataAddrName { get; set; }
    public string DeviceTypeName { get { return ""Device ID""; } }
    public Image AccessoryImage { get { return null; } }
    public Icon AccessoryIcon { get { return null; } }
    public TAEnum.Return GetIntegratedBinary(MappingList m, out byte[] b, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return GetSeparatedBinary(byte[] b, out MappingList m, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return GetCommunicationTestBinary(byte[] s, out byte[] b, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return CheckDataAddressDuplication(MappingList m, out List<uint> l, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return ValidateSettings(MappingList m, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return ExportCSV(MappingList m, string d, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return ImportCSV(string d, out MappingList m, out List<TAImportError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return GetAccessoryControls(byte[] b, out List<UserControl> c, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return GetAccessorySummaries(List<byte[]> b, out List<AccessorySummary> s, out List<TAError> e) { throw new System.NotSupportedException(); }
    public TAEnum.Return GetAccessoryBinary(List<UserControl> c, out byte[] b, out List<TAError> e) { throw new System.NotSupportedException(); }
}";

        /// <summary>
        /// The registry path is picked by the bitness of the operating system, not of the test
        /// process.
        /// </summary>
        private readonly string m_regKeyPath = Environment.Is64BitOperatingSystem ? CommonLayerConst.RegKeyPath64 : CommonLayerConst.RegKeyPath;
        /// <summary>
        /// This is null when the value did not exist before the tests; Dispose then deletes the
        /// value instead of restoring it.
        /// </summary>
        private readonly object m_previousInstallPath;

        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives every fixture its own folder,
        /// so leftovers from an earlier run cannot collide.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "AddinLayerTests-" + Guid.NewGuid().ToString("N"));
        public string AddinFolder { get { return Path.Combine(Root, AMValue.AddinFolderName); } }

        public AddinLayerFixture()
        {
            // Add-ins 1 and 3 are complete, and add-in 2 lacks typeName, so start must skip it.
            // Add-in 4 sits outside the add-in folder and is installed only by a test.
            WriteAddin(AddinFolder, 1, true);
            WriteAddin(AddinFolder, 2, false);
            WriteAddin(AddinFolder, 3, true);
            WriteAddin(Path.Combine(Root, "package"), 4, true);

            // The install path is set only after the folders exist, and before Initialize, which
            // reads it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(m_regKeyPath))
            {
                m_previousInstallPath = key.GetValue(CommonLayerConst.RegInstallPath);
                key.SetValue(CommonLayerConst.RegInstallPath, Root);
            }

            // This runs once for the whole class, so every test sees the state left by the others;
            // for example, the install test adds 4 and disables 3.
            AMAddinLayerStartIF.Initialize();
        }

        /// <summary>
        /// Writes add-in ID in the layout of an install: DDD/ and DDDCfg/{config.xml, config.dll}.
        /// </summary>
        public string WriteAddin(string parent, ushort id, bool isComplete, ushort exVer = 0, bool isDllBroken = false)
        {
            // "D3" pads the ID to three digits: id 4 gives the folders "004" and "004Cfg".
            string name = id.ToString("D3");
            string cfgDir = Path.Combine(parent, name + AMValue.CfgSuffix);
            Directory.CreateDirectory(Path.Combine(parent, name));
            Directory.CreateDirectory(cfgDir);
            // The typeName element is left out when isComplete is false, and exVer comes from the
            // caller. These are the two ways the tests make a config.xml that should be refused.
            File.WriteAllText(Path.Combine(cfgDir, AMValue.ContextFileName),
                "<AddinContextInfo><rallevikID>" + id + "</rallevikID><swVer>1</swVer><subVer>0</subVer>" +
                "<rmesopdVer>1</rmesopdVer><exVer>" + exVer + "</exVer><kindNameJP>Addin " + id + "</kindNameJP>" +
                "<kindNameEN>Addin " + id + "</kindNameEN><publisher>Test</publisher>" +
                (isComplete ? "<typeName>T" + id + "</typeName>" : "") + "<comTestDataAddr>D0</comTestDataAddr></AddinContextInfo>");

            string dllPath = Path.Combine(cfgDir, AMValue.DllFileName);
            // A broken package gets plain text where the DLL should be and returns before anything
            // is compiled.
            if (isDllBroken)
            {
                File.WriteAllText(dllPath, "not an assembly");
                return parent;
            }
            // The build name carries both the ID and exVer: id 6 with exVer 1 builds
            // TestAddin6x1.dll. This keeps calls from writing over each other's output in Root.
            string buildPath = Path.Combine(Root, "TestAddin" + id + "x" + exVer + ".dll");
            // The references are the framework assemblies the source uses, plus the assembly that
            // defines IToolAddin, taken from its location on disk.
            var parameters = new CompilerParameters(new[]
            {
                "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.ComponentModel.Composition.dll",
                typeof(IToolAddin).Assembly.Location,
            }, buildPath);
            string source = AddinSource.Replace("return ID;", "return " + id + ";").Replace("Device ID", "Device " + id);
            using (var provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
                // On a compile failure the assertion message lists every compiler error, one per
                // line.
                Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
            }
            // File.Copy does not overwrite, so a second call with the same parent and ID would
            // throw here.
            File.Copy(buildPath, dllPath);
            // Returning the parent lets callers use the package folder directly, as the
            // refused-package dictionary does.
            return parent;
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(m_regKeyPath))
            {
                if (m_previousInstallPath == null)
                {
                    // With false, DeleteValue does not throw when the value is already gone.
                    key.DeleteValue(CommonLayerConst.RegInstallPath, false);
                }
                else
                {
                    key.SetValue(CommonLayerConst.RegInstallPath, m_previousInstallPath);
                }
            }
            // The recursive delete removes the installed add-ins, the packages and the built DLLs
            // together.
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build AddinLayerFixture once, pass it to each test instance and
    /// dispose it after the last test.
    /// </summary>
    public class AddinLayerTests : IClassFixture<AddinLayerFixture>
    {
        private readonly AddinLayerFixture m_fixture;

        public AddinLayerTests(AddinLayerFixture fixture)
        {
            m_fixture = fixture;
        }

        private static DataRow AddinRow(ushort id)
        {
            DataTable table;
            Assert.True(AMAddinInfoIF.GetAddinInfo(out table));
            // SingleOrDefault returns null when the add-in has no row and throws if two rows share
            // the ID.
            return table.Rows.Cast<DataRow>().SingleOrDefault(row => (ushort)row["RALLEVIK_ID"] == id);
        }

        private static List<Tuple<ushort, string, string>> DeviceTypes()
        {
            // The combo items start as an empty array, which the call replaces through ref.
            var items = new Tuple<ushort, string, string>[0];
            Assert.True(AMAccessoryIF.AddItemsComboDeviceType(ref items));
            return items.ToList();
        }

        [Fact]
        public void StartLoadsInstalledAddinsAndListsTheirDeviceTypes()
        {
            DataRow row = AddinRow(1);
            Assert.Equal(AMInstallState.Enable, (ushort)row["STT"]);
            Assert.Equal("Device 1", row["DEV_NM"]);
            // The tests expect device type IDs of 50000 plus the add-in ID, with an empty third
            // item: 50001 here, and 50002 and 50003 below.
            Assert.Contains(Tuple.Create((ushort)50001, "Device 1", string.Empty), DeviceTypes());
            // Two are expected: add-ins 1 and 3. Add-in 2 is skipped and add-in 4 is not yet
            // installed when the layer starts.
            Assert.Equal(2, AMAddinInfoIF.GetSavedToolAddinNum());
        }

        [Fact]
        public void StartSkipsAddinWhoseConfigXmlLacksAnElement()
        {
            Assert.Null(AddinRow(2));
            Assert.DoesNotContain(DeviceTypes(), item => item.Item1 == 50002);
        }

        [Fact]
        public void InstallAddsPackageAndRemoveDisablesAddinAndDeletesItsFolder()
        {
            string package = Path.Combine(m_fixture.Root, "package");
            DataSet errorInfo = null;
            string kindName;
            ushort id;
            // PrepareAddAddin reads the package's config.xml and reports the ID and kind name
            // ("Addin 4") before anything is copied.
            Assert.True(AMAddinInfoIF.PrepareAddAddin(package, out kindName, out id, ref errorInfo));
            Assert.Equal(4, id);
            Assert.Equal("Addin 4", kindName);

            Assert.True(AMAddinInfoIF.AddAddin(package, ref errorInfo));
            // MDL holds the package's typeName, written as "T" plus the ID.
            Assert.Equal("T4", AddinRow(4)["MDL"]);
            Assert.True(File.Exists(Path.Combine(m_fixture.AddinFolder, "004Cfg", AMValue.DllFileName)));

            Assert.True(AMAddinInfoIF.CheckAddinExist(3, ref errorInfo));
            // Removing add-in 3 keeps its row but sets it to Disable, deletes its Cfg folder and
            // drops its device type from the combo.
            Assert.True(AMAddinInfoIF.RemoveAddin(3, ref errorInfo));
            Assert.Equal(AMInstallState.Disable, (ushort)AddinRow(3)["STT"]);
            Assert.False(Directory.Exists(Path.Combine(m_fixture.AddinFolder, "003Cfg")));
            Assert.DoesNotContain(DeviceTypes(), item => item.Item1 == 50003);
            // Add-in 9 was never installed, so removing it fails.
            Assert.False(AMAddinInfoIF.RemoveAddin(9, ref errorInfo));
        }

        [Fact]
        public void SavingDataOfAnAddinNotInstalledKeepsItsStoredVersion()
        {
            // Data made with add-in 9, which is not installed here.
            DataSet data;
            AMAddinDataIF.GetEmptyAddinData(out data);
            // The ACS row ties slot 1 to add-in 9 with empty data, and the VER row stores add-in
            // 9's version, with "Addin 9" in the column read back below as PD_NM_EN.
            data.Tables["ACS"].Rows.Add((ushort)1, (ushort)9, new byte[0]);
            data.Tables["VER"].Rows.Add((ushort)9, (ushort)2, (ushort)0, (ushort)3, "Device 9", "Addin 9", "Addin 9", "Test", "T9");
            DataSet errorInfo = null;
            Assert.True(AMAddinDataIF.SetAddinData(data, ref errorInfo, TAUse.IMPORT));

            // Nothing runs between start and commit; the test checks that the commit keeps the
            // version of an add-in that is not installed.
            AMTransactionIF.TransactionStart(TAUse.IMPORT);
            AMTransactionIF.TransactionCommit(TAUse.IMPORT);

            DataTable versionInfo;
            Assert.True(AMAddinDataIF.GetVersionInfo(out versionInfo, TAUse.IMPORT));
            Assert.Equal("Addin 9", Assert.Single(versionInfo.AsEnumerable())["PD_NM_EN"]);
        }

        [Fact]
        public void PrepareAddRefusesBadConfigXmlWrongVersionAndBrokenDll()
        {
            // Package folder and the error code expected: INF_ADD_CONTEXT_ERR, INF_ADD_VERSION_ERR,
            // INF_ADD_BROKEN_DLL.
            var refused = new Dictionary<string, decimal>
            {
                { m_fixture.WriteAddin(Path.Combine(m_fixture.Root, "noElement"), 5, false), 33075m },
                { m_fixture.WriteAddin(Path.Combine(m_fixture.Root, "newerEx"), 6, true, 1), 33084m },
                { m_fixture.WriteAddin(Path.Combine(m_fixture.Root, "brokenDll"), 7, true, 0, true), 33085m },
            };
            foreach (var package in refused)
            {
                DataSet errorInfo = null;
                string kindName;
                ushort id;
                Assert.False(AMAddinInfoIF.PrepareAddAddin(package.Key, out kindName, out id, ref errorInfo));
                // Only the first ERROR_INFO row is compared, and its code comes back as a decimal.
                Assert.Equal(package.Value, errorInfo.Tables["ERROR_INFO"].Rows[0]["ERROR_CODE"]);
            }
        }
    }
}
