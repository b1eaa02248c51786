using System;
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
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
        /// The work of the tests' windows, run one after another on the one thread that holds the WinForms
        /// synchronization context, as the windows of Program.Main run on its thread. Mono's context posts to a control
        /// of the first thread that made one, so a BackgroundWorker's completion (ProgressForm closes itself in it)
        /// reaches a window only on that thread, while the test runner may give each test a thread of its own.
        /// </summary>
        private static readonly BlockingCollection<Task> s_WindowWork = StartWindowThread();

        private static BlockingCollection<Task> StartWindowThread()
        {
            BlockingCollection<Task> work = new BlockingCollection<Task>();
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Task task in work.GetConsumingEnumerable())
                {
                    task.RunSynchronously();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Runs a test's work with controls and windows on the window thread and waits for it; what it throws is thrown
        /// here. Every test that makes a control goes through it.
        /// </summary>
        internal static void OnWindowThread(Action test)
        {
            Task task = new Task(test);
            s_WindowWork.Add(task);
            task.GetAwaiter().GetResult();
        }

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
