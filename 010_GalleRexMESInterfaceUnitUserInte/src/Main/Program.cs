using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// Entry point of the main tool: takes a slot of the named mutexes, sets the UI culture,
    /// starts the lower layers in order and runs the main window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Number of named mutex slots ("mesiftool0".."mesiftool4"); the same count the common
        /// layer checks in MutexInfoDataIf.CheckExistOtherTool.
        /// </summary>
        private const int MutexSlotCount = 5;

        /// <summary>
        /// Prefix of the named mutexes shared with the common layer.
        /// </summary>
        private const string MutexNamePrefix = "mesiftool";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        /// <param name="args">The first argument, if any, is a project file to open.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            // The slot mutex is held for the whole run, so other copies see this one.
            Mutex slot = TakeMutexSlot();

            LanguageSetting();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            StartLayers();

            UserInterfaceManager.Instance.Initialize(new UserInterfaceParameter
            {
                InitialFile = (args != null && 0 < args.Length) ? args[0] : string.Empty,
            });

            Application.Run(new BaseForm());

            if (slot != null)
            {
                slot.ReleaseMutex();
                slot.Dispose();
            }
        }

        /// <summary>
        /// Starts the common, data access, add-in and business logic layers in the order the
        /// main window relies on. The add-in layer has to be started before BaseForm is
        /// constructed, because BaseForm reads the saved add-in information.
        /// </summary>
        internal static void StartLayers()
        {
            CommonLayerController.InitObjects();
            DataAccessControlIf.Initialize();
            AMAddinLayerStartIF.Initialize();
            BusinessLayerStartIF.Initialize();
        }

        /// <summary>
        /// Takes the first free named mutex slot and records its index through
        /// MutexInfoDataIf.SetMutexId. When every slot is held the id is -1, so every slot counts
        /// as another running copy.
        /// </summary>
        /// <returns>The owned mutex, or null when no slot was free.</returns>
        private static Mutex TakeMutexSlot()
        {
            for (int i = 0; i < MutexSlotCount; i++)
            {
                Mutex mutex = new Mutex(false, MutexNamePrefix + i);
                bool owned;
                try
                {
                    owned = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // The previous owner ended without releasing it: the slot is now ours.
                    owned = true;
                }

                if (owned)
                {
                    MutexInfoDataIf.SetMutexId(i);
                    return mutex;
                }
                mutex.Dispose();
            }

            MutexInfoDataIf.SetMutexId(-1);
            return null;
        }

        /// <summary>
        /// Sets the UI culture from the configured language before any form is created, so the
        /// resources load in that language.
        /// </summary>
        private static void LanguageSetting()
        {
            string cultureName = LanguageInfoDataIf.GetCultureName();
            if (!string.IsNullOrEmpty(cultureName))
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(cultureName);
            }
        }
    }
}
