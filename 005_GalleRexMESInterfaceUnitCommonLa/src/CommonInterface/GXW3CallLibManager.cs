using System;
using GXW3CallLib;
using Microsoft.Win32;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    public static class GXW3CallLibManager
    {
        #region プロパティ
        /// <summary>
        /// GXW3CallProject
        /// </summary>
        public static GXW3CallProject Project { get; set; } 
        #endregion

        #region パブリックメソッド
        #region 初期化
        /// <summary>
        /// 不整合マクロ用 GXWorks3のインスタンス生成
        /// </summary>
        /// <returns>初期化結果</returns>
        public static bool Initilize()
        {
            bool rtnvalue = false;
            try
            {
                if (CheckGxw3Version())
                {
                    // 未作成の場合、GXW3CallProjectインスタンスを作成
                    if (Project == null)
                    {
                        // The class is created only once and reused by later calls. It is created
                        // through its type (class B8FB0F14-3102-4C45-BC50-DDD931402475 of the
                        // library), not looked up by CLSID, which needs a COM registration.
                        Project = new GXW3CallProject();
                    }

                    rtnvalue = true;
                }
            }
            catch (Exception)
            {
                rtnvalue = false;
            }
            return rtnvalue;
        } 
        #endregion

        #region Gxw3のバージョンが対応バージョンかチェック
        /// <summary>
        /// Gxw3のバージョンが対応バージョンかチェック
        /// </summary>
        /// <returns>1.15以上ならtrue、1.15未満ならfalseを返す。</returns>
        private static bool CheckGxw3Version()
        {
            // バージョン格納
            bool rtnvalue = false;

            // Gxw3のレジストリキー
            string gxw3RegistryKey = "SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\CurrentVersion";
            // メジャーバージョン名
            string valueMajor = "MajorVersion";
            // マイナーバージョン名
            string valueMinor = "MinorVersion";

            try
            {
                // A missing key gives null, and then the check returns false.
                using (RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(gxw3RegistryKey))
                {
                    if (baseKey != null)
                    {
                        // CurrentVersion配下のキー「MajorVersion」の値を取得
                        int majorVersion = (int)baseKey.GetValue(valueMajor);

                        // CurrentVersion配下のキー「MinorVersion」の値を取得
                        string minorVersion = (string)baseKey.GetValue(valueMinor) ?? string.Empty;

                        // Major 2 or higher passes whatever the minor is; for major 1 the first
                        // three minor characters must parse to 15 or more, e.g. "015" passes and
                        // "014" fails.
                        if (1 < majorVersion)
                        {
                            rtnvalue = true;
                        }
                        else if (1 == majorVersion)
                        {
                            // マイナーバージョンの先頭3桁を整数型に変換出来れば、バージョンチェック
                            int minor;
                            // A minor string shorter than three characters, or one that is not
                            // numeric, fails the check.
                            if ( 3 <= minorVersion.Length
                              && int.TryParse(minorVersion.Substring(0, 3), out minor) )
                            {
                                if (15 <= minor)
                                {
                                    rtnvalue = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Gxw3のバージョンチェックができなかった場合はGxw3を使用しない
                rtnvalue = false;
            }
            return rtnvalue;
        }
        #endregion

        #region GXworks3のXMLエクスポート
        /// <summary>
        /// 不整合マクロ用 GXWorks3のGXW3CallLibを使用してGXWorks3プロジェクトをxmlに吐き出す
        /// ・プロジェクトパス
        /// ・エクスポート後、生成されるxmlファイル名・パス
        /// </summary>
        public static bool Export(string projectPath, string xmlPath)
        {
            bool rtn = false;

            // ファンクションインタフェースバージョン
            ushort fncVersion = 300;

            // アクセス先指定
            int sync = 2;

            // バイパス用バッファ
            byte[] pBypass = new byte[32];

            // バージョン情報の受け取り用
            int pVersion = 0;
            int pVerNo = 0;

            // エクスポート指定
            int AddModule = 1;

            // エクスポート結果
            int result;

            // プロジェクトクローズ指定
            int havingCloseAllTargetPc = 4;


            try
            {
                // Project must have been set by Initilize first; if it is null, the exception is
                // caught and the method returns false.
                Project.InitializeEX(null, "default");

                // GXWorks3プロジェクトを開く
                Project.OpenProject(projectPath, fncVersion, sync, pBypass, ref pVersion, out pVerNo);

                // XMLにエクスポート
                Project.ExportProjectXml(pBypass, xmlPath, AddModule, out result, out pVerNo);

                // GXWorks3プロジェクトを閉じる
                Project.CloseProject(pBypass, havingCloseAllTargetPc, out pVerNo);

                // True only when open, export and close all ran without throwing; the export
                // result code is not checked.
                rtn = true;
            }
            catch (Exception)
            {

            }

            return rtn;
        } 
        #endregion 

        #endregion
    }
}
