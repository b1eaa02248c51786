using System;
using System.Data;
using System.Net;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using Microsoft.Win32;
using Xunit;

// The layers keep their state in static singletons, the registry and files, as the program does:
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// What the test classes do first, as an install and the program's start leave it.
    /// </summary>
    internal static class TestSetup
    {
        /// <summary>
        /// The installed version that the common layer reads, as an install leaves it under the product key; in the
        /// tests' own registry folder (MONO_REGISTRY_PATH in test.runsettings), never the machine's.
        /// </summary>
        internal static void SetInstalledVersion()
        {
            string path = Environment.Is64BitOperatingSystem ? CommonLayerConst.RegKeyPath64 : CommonLayerConst.RegKeyPath;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                if (null == key.GetValue(CommonLayerConst.RegVersion1))
                {
                    key.SetValue(CommonLayerConst.RegVersion1, 1);
                    key.SetValue(CommonLayerConst.RegVersion2, "00");
                }
            }
        }

        /// <summary>The unit's address (this machine) and its sign-in, with "use authentication" ticked.</summary>
        internal static void EnterUnitAddress(string password = "XMES_PASS")
        {
            DataSet ds;
            Assert.True(ConnectionsFormIF.Init(1, out ds));
            DataRow connection = ds.Tables["CONNECTIONS_INFO"].Rows[0];
            connection["IP_ADDR"] = IPAddress.Loopback.ToString();
            connection["AUTH_FG"] = (ushort)1;
            connection["USR_NM"] = "XMES_USER";
            connection["PSW"] = password;
            Assert.True(ConnectionsFormIF.Commit(1, ds));
        }

        /// <summary>
        /// The program's start: common layer (reads the installed version), data access, add-ins, business logic;
        /// then a new project.
        /// </summary>
        internal static void StartWithNewProject()
        {
            SetInstalledVersion();
            Assert.True(CommonLayerController.InitObjects());
            DataAccessControlIf.Initialize();
            AMAddinLayerStartIF.Initialize();
            Assert.True(BusinessLayerStartIF.Initialize());
            Assert.True(ProjectMenuIF.NewProjectFile());
        }
    }
}
