using System.Windows.Forms;


using GalleRex.MESInterfaceUnit.AddinLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データ定義画面専用の共通モジュールクラス
    /// </summary>
    public static partial class DataCommon
    {
        /// <summary>
        ///  データ定義画面のツリーイベント
        /// </summary>
        internal delegate void DataTreeEventHandler(object sender, DataTreeEventArgs e);

        #region 【 データ定義マネージャ内部クラス 】

        /// <summary>
        /// データ定義で使用するデータ列挙クラス
        /// </summary>
        public sealed partial class UsableData
        {
            #region 【 クラス宣言 】

            /// <summary>
            /// データ列挙型で使用するデリゲートクラス
            /// </summary>
            /// <returns>ユーザが選択可能かの真偽値</returns>
            internal delegate bool boolDelegate();

            #endregion 【クラス宣言】

            #region 【 選択可否判定 】

            /// <summary>
            /// 常にtrueを返す
            /// </summary>
            /// <returns>true</returns>
            private static bool IsSelectable()
            {
                // Always returns true. Given the boolDelegate signature, it can serve as the fixed
                // "selectable" answer wherever a definition slot needs one.
                return true;
            }

            /// <summary>
            /// 常にfalseを返す
            /// </summary>
            /// <returns>false</returns>
            private static bool IsNotSelectable()
            {
                // Always returns false. It is the fixed "not selectable" counterpart of
                // IsSelectable.
                return false;
            }

            /// <summary>
            /// 常にtrueを返す
            /// </summary>
            /// <returns>true</returns>
            private static bool IsEnabled()
            {
                // Always returns true. It is kept separate from IsSelectable so the enabled state
                // and the selectable state can be given independently.
                return true;
            }

            /// <summary>
            /// 常にfalseを返す
            /// </summary>
            /// <returns>false</returns>
            private static bool IsDisabled()
            {
                // Always returns false. It is the fixed "disabled" counterpart of IsEnabled.
                return false;
            }

            #endregion 【選択可否判定】

            #region 【 列挙型宣言 】

            /// <summary>
            /// データ種別
            /// </summary>
            internal enum DATA_C
            {
                /// <summary>
                /// ビット（"BIT"）
                /// </summary>
                BIT_,

                /// <summary>
                /// 整数（"NUM"）
                /// </summary>
                NUM_,

                /// <summary>
                /// 実数（"REAL"）
                /// </summary>
                REAL,

                /// <summary>
                /// 文字列（"STR"）
                /// </summary>
                STR_,

                /// <summary>
                /// 日時（"DATE"）
                /// </summary>
                DATE,
            }

            /// <summary>
            /// マクロ種別
            /// </summary>
            internal enum MCRO_C
            {
                /// <summary>
                /// 前処理（"BEFR"）
                /// </summary>
                BEFR,

                /// <summary>
                /// 監視処理（"MNTR"）
                /// </summary>
                MNTR,

                /// <summary>
                /// 変更トリガ処理（"TRGR"）
                /// </summary>
                TRGR,

                /// <summary>
                /// 処理（"JOB "）
                /// </summary>
                JOB_,

                /// <summary>
                /// サーバアクセスエラー（"SEVR"）
                /// </summary>
                SEVR,

                /// <summary>
                /// 監視処理・トリガ処理異常終了時処理（"FAIL"）
                /// </summary>
                FAIL,

                /// <summary>
                /// 後処理（"DSTR"）
                /// </summary>
                DSTR,
            }

            /// <summary>
            /// システムマクロ種別
            /// </summary>
            internal enum SYSM_C
            {
                /// <summary>
                /// サービスアプリケーション用（"SERV"）
                /// </summary>
                SERV,

                /// <summary>
                /// 装置制御アプリケーション用（"DEVS"）
                /// </summary>
                DEVS,

                /// <summary>
                /// 画面制御アプリケーション用（"DISP"）
                /// </summary>
                DISP,

                /// <summary>
                /// 動作設定アプリケーション用（"MODE"）
                /// </summary>
                MODE,
            }

            /// <summary>
            /// 使用データ列挙
            /// </summary>
            public enum TYPE
            {
                /// <summary>
                /// DBバッファ再実行指示
                /// </summary>
                DBBufResendReq,

                /// <summary>
                /// DBバッファクリア指示
                /// </summary>
                DBBufClearReq,

                /// <summary>
                /// DBバッファステータス通知
                /// </summary>
                DBBufStatusNtc,

                /// <summary>
                /// DBバッファ満杯通知
                /// </summary>
                DBBufFullNtc,

                /// <summary>
                /// DBバッファ内総数
                /// </summary>
                DBBufNumNtc,

                /// <summary>
                /// DBバッファ使用率
                /// </summary>
                DBBufRateNtc,

                /// <summary>
                /// サーバアクセスエラー発生通知
                /// </summary>
                SeverAccessErrNtc,

                /// <summary>
                /// Fieldのデフォルト値
                /// </summary>
                FieldDefaultVal,

                /// <summary>
                /// 監視 監視対象
                /// </summary>
                WatchTarget,

                /// <summary>
                /// 監視 判定条件
                /// </summary>
                WatchCompare,

                /// <summary>
                /// 変更 変更対象
                /// </summary>
                ChangeTarget,

                /// <summary>
                /// ハンドシェイク 起動条件
                /// </summary>
                HandshakeStart,

                /// <summary>
                /// ハンドシェイク 終了条件
                /// </summary>
                HandshakeEnd,

                /// <summary>
                /// 外部メソッド処理 戻り値
                /// </summary>
                ExtActReturnValSrc,

                /// <summary>
                /// DBアクセス WHERE句条件値
                /// </summary>
                DBActWhereVal,

                /// <summary>
                /// 前処理異常発生 通知先
                /// </summary>
                PreRoutineFailedDst,

                /// <summary>
                /// メイン処理異常発生 通知先
                /// </summary>
                MainRoutineFailedDst,

                /// <summary>
                /// 後処理異常発生 通知先
                /// </summary>
                PostRoutineFailedDst,

                /// <summary>
                /// DBバッファリング発生通知 通知先
                /// </summary>
                DBBufferingNoticeDst,

                /// <summary>
                /// 処理例外発生通知 通知先
                /// </summary>
                ActExceptionNoticeDst,

                /// <summary>
                /// 前処理異常発生 送信元
                /// </summary>
                PreRoutineFailedSrc,

                /// <summary>
                /// メイン処理異常発生 送信元
                /// </summary>
                MainRoutineFailedSrc,

                /// <summary>
                /// 後処理異常発生 送信元
                /// </summary>
                PostRoutineFailedSrc,

                /// <summary>
                /// DBバッファリング発生通知 送信元
                /// </summary>
                DBBufferingNoticeSrc,

                /// <summary>
                /// 処理例外発生通知 送信元
                /// </summary>
                ActExceptionNoticeSrc,

                /// <summary>
                /// DBアクセス 戻り値
                /// </summary>
                DBActReturnValDst,

                /// <summary>
                /// DBアクセス INSERT実行件数
                /// </summary>
                DBActInsertNumDst,

                /// <summary>
                /// DBアクセス DELETE実行件数
                /// </summary>
                DBActDeleteNumDst,

                /// <summary>
                /// DBアクセス UPDATE実行件数
                /// </summary>
                DBActUpdateNumDst,

                /// <summary>
                /// DBアクセス 単一テーブル対象件数
                /// </summary>
                DBActTgtSingleNumDst,

                /// <summary>
                /// DBアクセス 複数テーブル対象件数
                /// </summary>
                DBActTgtMultiNumDst,

                /// <summary>
                /// DBアクセス SELECT実行件数
                /// </summary>
                DBActSelectNumDst,

                /// <summary>
                /// DBアクセス SELECT取得件数上限
                /// </summary>
                DBActMaximumNumVal,

                /// <summary>
                /// 外部メソッド処理 戻り値
                /// </summary>
                ExtActReturnValDst,

                /// <summary>
                /// 置換処理 置換値
                /// </summary>
                OPActSubstVal,

                /// <summary>
                /// 演算・置換処理 演算型第一値
                /// </summary>
                OPActFirstVal,

                /// <summary>
                /// 演算処理 演算型第二値
                /// </summary>
                OPActSecondVal,

                /// <summary>
                /// DBアクセス アロケート数(複数テーブル)
                /// </summary>
                DBActAllocateMulti,

                /// <summary>
                /// DBアクセス アロケート数(SELECT)
                /// </summary>
                DBActAllocateSelect,

                /// <summary>
                /// DBアクセス アロケート数(UPDATE)
                /// </summary>
                DBActAllocateUpdate,

                /// <summary>
                /// DBアクセス アロケート数(INSERT)
                /// </summary>
                DBActAllocateInsert,

                /// <summary>
                /// DBアクセス アロケート数(ストアドプロシージャ引数種別:IN)
                /// </summary>
                DBActAllocateStoredIN,

                /// <summary>
                /// DBアクセス アロケート数(ストアドプロシージャ引数種別:OUT)
                /// </summary>
                DBActAllocateStoredOUT,

                /// <summary>
                /// DBアクセス アロケート数(ストアドプロシージャ引数種別:IN/OUT)
                /// </summary>
                DBActAllocateStoredIO,
            }

            /// <summary>
            /// 有効状態
            /// </summary>
            internal enum V
            {
                /// <summary>
                /// 有効
                /// </summary>
                ENBL,

                /// <summary>
                /// 無効
                /// </summary>
                DSBL,

                /// <summary>
                /// 設定必須(準備中)
                /// </summary>
                ARRY,

                /// <summary>
                /// 対象外
                /// </summary>
                UNSP,
            }
            #endregion 【列挙型宣言】
        }
        #endregion 【 データ定義マネージャ内部クラス】
    }
}
