/*
 * Defines an abstract check step for CSV import. A subclass must implement MainCheck, while
 * PreCheck and PostCheck default to returning OK. Each step reports its outcome as a Result value.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVファイルのインポート処理基底クラス
    /// </summary>
    internal abstract class CheckBase
    {
        /// <summary>
        /// 検査処理
        /// </summary>
        internal enum Result
        {
            /// <summary>
            /// OK is fixed at zero, and each later member takes the next integer, so CANCEL is 1
            /// and UNKNOWN_FAILED is 14.
            /// </summary>
            OK = 0,                                 // 成功
            CANCEL,                                 // キャンセル
            DIR_NOT_EXIST_FAILED,
            COLUMN_SKIP_EXTENTION,                  // 列スキップ状態
            PROJECT_NOT_EXIST,                      // プロジェクトファイルなし
            PROJECT_COMPONENT_FAILED,
            FILE_COMPONENT_FAILED,
            FILE_AUTH_FAILED,
            FILE_ITEM_PRECHECK_FAILED,
            FILE_ITEM_FAILED,
            SETTING_AREA_FAILED,
            INVALID_DATA_FAILED,
            RELATED_DATA_FAILED,
            DRIVE_EXHAUSTED,
            UNKNOWN_FAILED,
        }

        /// <summary>
        /// 検査処理（メイン）
        /// </summary>
        internal abstract Result MainCheck();

        /// <summary>
        /// 検査処理（前処理）
        /// </summary>
        internal virtual Result PreCheck()
        {
            // A subclass that does not override this step always passes it.
            return Result.OK;
        }

        /// <summary>
        /// 検査処理（後処理）
        /// </summary>
        internal virtual Result PostCheck()
        {
            // Same as PreCheck: OK unless a subclass overrides it.
            return Result.OK;
        }
    }
}
