/*
 * Launches an external manual viewer whose executable path is read from a machine-wide registry
 * value, passing the owning form's window handle and the current culture name on its command line.
 * If the value is missing, not a string or empty, or the process fails to start, the same error
 * message is shown over the form.
 */
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    internal class UsersManualHelper
    {
        private const string RegistrySubKey = @"SOFTWARE\MELVIRIX\e-Manual Viewer";
        private const string RegistryValue = "AppMain";
        /// <summary>
        /// {0:X} writes the window handle, passed as a number (an IntPtr has no hex format), as
        /// uppercase hex, e.g. handle 1234 becomes "-H:4D2H".
        /// </summary>
        private const string ArgumentFormat = "-H:{0:X}H -L:{1} -T:RD81MES96";
        /// <summary>
        /// Supplies the handle passed to the viewer and owns the error dialog; set once by the
        /// constructor.
        /// </summary>
        private ContainerControl m_mainForm;
        internal UsersManualHelper(ContainerControl mainForm)
        {
            m_mainForm = mainForm;
        }
        internal void Open()
        {
            string appMainPath = string.Empty; 

            // Opened read-only; a null key leaves the path empty and leads to the error branch.
            using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(RegistrySubKey, false))
            {
                if (subKey != null)
                {
                    object obj = subKey.GetValue(RegistryValue);
                    // A value of any non-string registry type is ignored, so the path stays empty.
                    if (obj is string)
                    {
                        appMainPath = (string)obj;
                    }
                    subKey.Close();
                }
            }

            if (!string.IsNullOrEmpty(appMainPath))
            {
                string cultureName = LanguageInfoDataIf.GetCultureName();
                // ToInt64 turns the handle into a number so the hex format item can apply.
                string argument = string.Format(ArgumentFormat, this.m_mainForm.Handle.ToInt64(), cultureName);

                // Any exception from starting the process is reported with the same message as a
                // missing path.
                try
                {
                    Process.Start(appMainPath, argument);
                }
                catch
                {
                    using(var set = MessageHelper.MakeErrorSet(20886ul, 0ul, new object[0]))
                    {
                        MessageHelper.ShowError(this.m_mainForm, set, string.Empty);
                    }
                }
            }
            else
            {
                using(var set = MessageHelper.MakeErrorSet(20886ul, 0ul, new object[0]))
                {
                    MessageHelper.ShowError(this.m_mainForm, set, string.Empty);
                }
            }
        }
    }
}
