/*
 * Starts the converter. It sets the UI culture, prepares Windows Forms, and initialises the common
 * layer, data access and ConvertManager in that order. It then runs the command-line path when any
 * argument is given and the main form otherwise. Failures after the culture step are logged to a
 * file and shown in an error dialog.
 */
using System;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using GalleRex.MESInterfaceUnit.MUPtoMU2.DataAccessLayer;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2
{
    public static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //言語設定
            LanguageSetting();

            // Both calls come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                CommonLayerController.InitObjects();

                DataAccessControlIf.Initialize();

                ConvertManager.Instance().Intialize();

                if (args != null && // コマンドライン
                    0 < args.Length)
                {
                    new MainCommand(args);
                }
                else // GUIから
                {
                    Application.Run(new MainForm());
                }
            }
            catch (Exception e)
            {
                // Written relative to the current directory, replacing any earlier log; a failed
                // write is ignored so the dialog still appears.
                try { System.IO.File.WriteAllText("MUPtoMU2_ApplErr.log", e.Message + "\r\n" + e.StackTrace); }
                catch { }
                CTErrInfo errInfo = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000016, null);
                MessageBox.Show(errInfo.Occur, global::MUPtoMU2.Properties.Resources.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void LanguageSetting()
        {
            //初期化
            String langInfo = LanguageInfoData.GetCultureNameInfo();
            // Runs before the try block, so a failing culture lookup is not caught by Main's
            // handler.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(langInfo);
        }
    }
}
