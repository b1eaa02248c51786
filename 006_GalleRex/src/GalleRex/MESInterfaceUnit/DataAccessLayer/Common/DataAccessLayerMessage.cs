/*
 * Packs status messages from the data access layer into one row of an error table as bit flags,
 * and unpacks them into an object with one bool per message. CreateDataAccessLayerMessage finds
 * the row whose ERROR_CODE is 12288, adding one if none matches, and ORs the bit for the given MSG
 * into its ERROR_CODE_SUB, so repeated calls gather flags in that single row. GetMessage reads the
 * same row back, either from a DataSet's ERROR_INFO table or from a DataTable, and uses BitAnalyze
 * to turn each bit into the matching property. The constructor is private, so instances come only
 * from GetMessage.
 */
using System;
using System.Data;
using System.Linq;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Common
{
    /// <summary>
    /// MESインタフェースユニットデータアクセスレイヤーからのメッセージ保存用クラス
    /// </summary>
    /// <remarks>
    /// 各メッセージの意味はクラス外部では使用せず、ユニット処理結果のみを返却する用途で使用する。
    /// また、MESインタフェースユニットデータアクセスレイヤー内部限定で使われる。
    /// </remarks>
    public class DataAccessLayerMessage
    {
        /// <summary>
        /// メッセージ種別
        /// </summary>
        internal enum MSG : int
        {
            /// <summary>
            /// 接続NG
            /// </summary>
            IsConnectionFailed = 0,

            /// <summary>
            /// 同一プロジェクト更新
            /// </summary>
            IsUpdateSameProject,

            /// <summary>
            /// 通常更新
            /// </summary>
            IsUpdateNormal,

            /// <summary>
            /// ネットワーク変更更新
            /// </summary>
            IsUpdateChangeNetowrk,

            /// <summary>
            /// 更新待ち中にIP Addressがミスマッチ
            /// </summary>
            IsMismatchProject,

            /// <summary>
            /// SDカード未挿入
            /// </summary>
            IsSDCardUnmount,

            /// <summary>
            /// SDカードアクセス中
            /// </summary>
            IsSDCardFileAccessStop,

            /// <summary>
            /// SDカード無効化
            /// </summary>
            IsSDCardDisableFormat,

            /// <summary>
            /// SDカードライトプロテクト
            /// </summary>
            IsSDCardWriteProtect,

            /// <summary>
            /// SDカードフォーマット中
            /// </summary>
            IsSDCardFormatting,

            /// <summary>
            /// ユニットFWアップデート必要
            /// </summary>
            IsNeedUnitUpdate,

            /// <summary>
            /// ユニット状態要求：レベル1制御状態一致
            /// </summary>
            IsSameUnitState,

            /// <summary>
            /// ユニット状態要求：レベル1制御状態不一致判定時にユニット現状態Runningと判定
            /// </summary>
            IsUnitStateRunning,

            /// <summary>
            /// ユニット状態要求：レベル1制御状態不一致判定時にユニット現状態取得のタイミング処理結果「タイミングが合わなかった」
            /// </summary>
            IsUnitProcessTimeout,

            /// <summary>
            /// ユニット状態判定：認証していない
            /// </summary>
            IsUnitNothingAuthentication,

            /// <summary>
            /// リトライエラー発生
            /// </summary>
            IsRetryGetHistory,

            /// <summary>
            /// FW更新抑止中
            /// </summary>
            IsFWUpdateAlreadyDisable,

            /// <summary>
            /// FW更新開始
            /// </summary>
            IsFWUpdateAlreadyEnable,
        }

        #region プロパティ
        /// <summary>
        /// 接続NG
        /// </summary>
        public bool IsConnectionFailed { get; set; }

        /// <summary>
        /// 同一プロジェクト更新
        /// </summary>
        public bool IsUpdateSameProject { get; set; }

        /// <summary>
        /// 通常更新
        /// </summary>
        public bool IsUpdateNormal { get; set; }

        /// <summary>
        /// ネットワーク変更更新
        /// </summary>
        public bool IsUpdateChangeNetowrk { get; set; }

        /// <summary>
        /// 更新待ち中にIP Addressがミスマッチ
        /// </summary>
        public bool IsMismatchProject { get; set; }

        /// <summary>
        /// SDカード未挿入
        /// </summary>
        public bool IsSDCardUnmount { get; set; }

        /// <summary>
        /// SDカードアクセス中
        /// </summary>
        public bool IsSDCardFileAccessStop { get; set; }

        /// <summary>
        /// SDカード無効化
        /// </summary>
        public bool IsSDCardDisableFormat { get; set; }

        /// <summary>
        /// SDカードライトプロテクト
        /// </summary>
        public bool IsSDCardWriteProtect { get; set; }

        /// <summary>
        /// SDカードフォーマット中
        /// </summary>
        public bool IsSDCardFormatting { get; set; }

        /// <summary>
        /// ユニットFWアップデート必要
        /// </summary>
        public bool IsNeedUnitUpdate { get; set; }

        /// <summary>
        /// ユニット状態要求：レベル1制御状態一致
        /// </summary>
        public bool IsSameUnitState { get; set; }

        /// <summary>
        /// ユニット状態要求：レベル1制御状態不一致判定時にユニット現状態Runningと判定
        /// </summary>
        public bool IsUnitStateRunning { get; set; }

        /// <summary>
        /// ユニット状態要求：レベル1制御状態不一致判定時にユニット現状態取得のタイミング処理結果「タイミングが合わなかった」
        /// </summary>
        public bool IsUnitProcessTimeout { get; set; }

        /// <summary>
        /// ユニット状態判定：認証していない
        /// </summary>
        public bool IsUnitNothingAuthentication { get; set; }

        /// <summary>
        /// リトライエラー発生
        /// </summary>
        public bool IsRetryGetHistory { get; set; }

        /// <summary>
        /// FW更新抑止中
        /// </summary>
        public bool IsFWUpdateAlreadyDisable { get; set; }

        /// <summary>
        /// FW更新開始
        /// </summary>
        public bool IsFWUpdateAlreadyEnable { get; set; }
        #endregion // プロパティ

        /// <summary>
        /// コンストラクタ(private)
        /// </summary>
        /// <remarks>
        /// 生成できるのはstaticメソッドのみ
        /// </remarks>
        private DataAccessLayerMessage()
        {
            // All flags start cleared. The trailing number on each line is the MSG value, which is
            // the bit in ERROR_CODE_SUB that GetMessage reads for that property.
            IsConnectionFailed = false;                                                                  // 00
            IsUpdateSameProject = false;                                                                 // 01
            IsUpdateNormal = false;                                                                      // 02
            IsUpdateChangeNetowrk = false;                                                               // 03
            IsMismatchProject = false;                                                                   // 04
            IsSDCardUnmount = false;                                                                     // 05
            IsSDCardFileAccessStop = false;                                                              // 06
            IsSDCardDisableFormat = false;                                                               // 07
            IsSDCardWriteProtect = false;                                                                // 08
            IsSDCardFormatting = false;                                                                  // 09
            IsNeedUnitUpdate = false;                                                                    // 10
            IsSameUnitState = false;                                                                     // 11
            IsUnitStateRunning = false;                                                                  // 12
            IsUnitProcessTimeout = false;                                                                // 13
            IsUnitNothingAuthentication = false;                                                         // 14
            IsRetryGetHistory = false;                                                                   // 15
            IsFWUpdateAlreadyDisable = false;                                                            // 16
            IsFWUpdateAlreadyEnable = false;                                                             // 17
        }

        /// <summary>
        /// 内部用メッセージ生成
        /// </summary>
        /// <param name="errorInfo">結果格納テーブル</param>
        /// <param name="cause">内部メッセージ要因</param>
        /// <remarks>
        /// 厳密には、DataSetへの格納はしておらず、DataTableへの格納のみ。
        /// </remarks>
        internal static void CreateDataAccessLayerMessage(DataTable errorInfo, MSG cause)
        {
            // A new row is made up front but is added only when no message row exists yet.
            // Otherwise it is dropped in favour of the match.
            var row = errorInfo.NewRow();
            // The filter matches rows whose ERROR_CODE is 12288. GetMessage uses the same filter,
            // so both sides must agree on this number.
            var select = string.Format("{0} = {1}", "ERROR_CODE", 12288m);
            DataRow[] sr = errorInfo.Select(select);
            // Only the first match is used, so all causes gather in one row even if more rows
            // share the code.
            if (null != sr && 0 < sr.Length)
            {
                row = sr[0];
            }
            else
            {
                // The row is filled by column position, with ERR_MU.DATA_ACCESS_LAYER_MESSAGE as
                // the code and 0 elsewhere, so the sub code starts at 0. Later calls find this row
                // again only if that enum value equals the 12288 in the filter. The row is added
                // before its sub code is set, so the update below lands in the table in both
                // branches.
                row.ItemArray = new object[5] { ERR_MU.DATA_ACCESS_LAYER_MESSAGE, 0, 0, 0, 0 };
                errorInfo.Rows.Add(row);
            }
            // The sub code is read as decimal, so the ERROR_CODE_SUB column is expected to hold
            // decimal values. A DBNull there would make Field<decimal> throw.
            var val = row.Field<decimal>("ERROR_CODE_SUB");
            // Shift binds tighter than |, so this is val | (1 << cause). Example: val 4
            // (IsUpdateNormal, bit 2) with cause IsSDCardUnmount (5) gives 4 | 32 = 36. Setting a
            // bit that is already set leaves the value unchanged. C# masks int shift counts to
            // five bits, so MSG values must stay below 32, or a message would share a bit with a
            // lower one (32 reuses bit 0).
            row["ERROR_CODE_SUB"] = (int)val | 1 << (int)cause;
        }

        /// <summary>
        /// トラン更新処理結果セットからメッセージ情報クラス生成
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>生成クラス</returns>
        public static DataAccessLayerMessage GetMessage(DataSet ds)
        {
            DataAccessLayerMessage row = null;

            // Returns null when the DataSet is null or has no ERROR_INFO table, the same result as
            // a table with no message row.
            if (null != ds && ds.Tables.Contains("ERROR_INFO"))
            {
                row = GetMessage(ds.Tables["ERROR_INFO"]);
            }

            return row;
        }

        /// <summary>
        /// トラン更新処理結果テーブルからメッセージ情報クラス生成
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>生成クラス</returns>
        public static DataAccessLayerMessage GetMessage(DataTable dt)
        {
            DataAccessLayerMessage row = null;

            // Same filter as CreateDataAccessLayerMessage. With no matching row the result is
            // null, not an object with all flags false, so callers must check for null.
            var select = string.Format("{0} = {1}", "ERROR_CODE", 12288m);
            DataRow[] dr = dt.Select(select);
            if (null == dr || 1 > dr.Length)
            {
                return null;
            }

            // Only the first matching row is decoded. The decimal-to-int cast throws if the stored
            // value lies outside the int range.
            int val = (int)dr[0].Field<decimal>("ERROR_CODE_SUB");
            // Each property is taken from the bit at its MSG value. With val 36, only
            // IsUpdateNormal (bit 2) and IsSDCardUnmount (bit 5) come out true.
            row = new DataAccessLayerMessage
            {
                IsConnectionFailed =            BitAnalyze(val, MSG.IsConnectionFailed),
                IsUpdateSameProject =           BitAnalyze(val, MSG.IsUpdateSameProject),
                IsUpdateNormal =                BitAnalyze(val, MSG.IsUpdateNormal),
                IsUpdateChangeNetowrk =         BitAnalyze(val, MSG.IsUpdateChangeNetowrk),
                IsMismatchProject =             BitAnalyze(val, MSG.IsMismatchProject),
                IsSDCardUnmount =               BitAnalyze(val, MSG.IsSDCardUnmount),
                IsSDCardFileAccessStop =        BitAnalyze(val, MSG.IsSDCardFileAccessStop),
                IsSDCardDisableFormat =         BitAnalyze(val, MSG.IsSDCardDisableFormat),
                IsSDCardWriteProtect =          BitAnalyze(val, MSG.IsSDCardWriteProtect),
                IsSDCardFormatting =            BitAnalyze(val, MSG.IsSDCardFormatting),
                IsNeedUnitUpdate =              BitAnalyze(val, MSG.IsNeedUnitUpdate),
                IsSameUnitState =               BitAnalyze(val, MSG.IsSameUnitState),
                IsUnitStateRunning =            BitAnalyze(val, MSG.IsUnitStateRunning),
                IsUnitProcessTimeout =          BitAnalyze(val, MSG.IsUnitProcessTimeout),
                IsUnitNothingAuthentication =   BitAnalyze(val, MSG.IsUnitNothingAuthentication),
                IsRetryGetHistory =             BitAnalyze(val, MSG.IsRetryGetHistory),
                IsFWUpdateAlreadyDisable =      BitAnalyze(val, MSG.IsFWUpdateAlreadyDisable),
                IsFWUpdateAlreadyEnable =       BitAnalyze(val, MSG.IsFWUpdateAlreadyEnable),
            };

            return row;
        }

        /// <summary>
        /// ビット解析
        /// </summary>
        /// <param name="bit">解析対象ビット</param>
        /// <param name="e">対象</param>
        /// <returns>結果　true:対象メッセージ情報有り false:対象メッセージ情報無し</returns>
        private static bool BitAnalyze(int bit, MSG e)
        {
            // Shifts the wanted bit down to position 0 and masks it. For bit 36 and e = 5, 36 >> 5
            // = 1, giving true. For e = 3, 36 >> 3 = 4 and 4 & 1 = 0, giving false.
            return (1 == (1 & (bit >> (int)e)));
        }
    }
}
