/*
 * Checks project data versions against what the tool can read and what a unit's firmware can
 * accept, maps them to configuration-file versions and names, and turns features that need newer
 * firmware into error entries. Two static tables drive this: m_funcSupportedUnitFWVerList gives
 * the required unit firmware per project data major version and is used by CanWriteBin and
 * SetUnsupportedFuncError, and m_funcVer2UnitConfVer gives the configuration major version and is
 * used by GetUnitConfVer. Initialize must run before SetUnsupportedFuncError, because that method
 * reads the message dictionary that Initialize fills, and on a null dictionary the lookup throws
 * as soon as a feature needs newer firmware. CanReadMu2 only compares against m_toolSupportFuncVer
 * (0x66), the highest key in both tables.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 対応状況を管理するクラス
    /// </summary>
    internal class VersionInfo
    {
        /// <summary>
        /// ツールの機能限定版(Ver X.X以上)を提供する場合に使用
        /// </summary>
        internal const byte m_toolSupportFuncVer = 0x66;
        /// <summary>
        /// ツールの機能限定版("." +Ver X.X に該当する箇所)を提供する場合に使用
        /// </summary>
        internal const byte m_toolSupportFuncMinorVer = 0x00;

        /// <summary>
        /// MESプロジェクトデータ 機能Ｘ版の場合に使用
        /// </summary>
        internal const byte RD81MES96NProjectDataVer = 0x64;

        /// <summary>
        /// サーバ接続タイプ プロジェクトデータバージョン
        /// </summary>
        internal const byte ServerAccessTypeProjectDataVer = 0x64;

        /// <summary>
        /// ターゲットデバイス64デバイス プロジェクトデータバージョン
        /// </summary>
        internal const byte TargetDevice64ProjectDataVar = 0x64;
        /// <summary>
        /// SDフォーマットバージョン(現時点で 3)を提供する場合に使用
        /// </summary>
        internal const byte m_csvFormatVer = 0x03;
        /// <summary>
        /// 経過稼働時間が１分以上　を提供する場合に使用
        /// </summary>
        internal const byte m_UnitNeededforRestV1 = 0x07;
        /// <summary>
        /// 経過稼働時間 リストア必要と判定する経過稼働時間[秒]を提供する場合に使用
        /// </summary>
        internal const byte m_UnitRestV1 = 0x04;
        /// <summary>
        /// MESIFユニットファームバージョン 機能Ｘ版の場合に使用
        /// </summary>
        internal const byte RD81MES96NUnitFWVer1 = 0x64;
        /// <summary>
        /// 通信形式：サブバージョン 0.4 の場合に使用
        /// </summary>
        internal const byte CommunicationDataFormatSubVer4 = 0x04;
        /// <summary>
        /// 構成ファイルバージョン（主 / 機能Ｘ版 : 0x0A）
        /// </summary>
        internal const byte RD81MES96NUnitConfVer1 = 0x0A;

        /// <summary>
        /// 機能ごとのエラーメッセージ辞書
        /// </summary>
        private static Dictionary<DataVersion.FunctionNo, string> m_funcErrMessage;
        /// <summary>
        /// プロジェクトデータバージョンのメジャーバージョンからユニットの構成バージョンへ展開する辞書
        /// </summary>
        private static readonly Dictionary<byte, byte> m_funcVer2UnitConfVer = new Dictionary<byte, byte>()
        {
            {1, 0},
            {2, 1},
            {3, 2},
            {4, 3},
            {5, 3},
            {6, 3},
            {7, 3},
            {RD81MES96NProjectDataVer, RD81MES96NUnitConfVer1},
            {m_toolSupportFuncVer, 11}
        };

        /// <summary>
        /// 各機能がサポートされているユニットFWバージョンを格納する辞書
        /// </summary>
        private static readonly Dictionary<byte, byte> m_funcSupportedUnitFWVerList = new Dictionary<byte, byte>()
        {
            {1, 1}, //プロジェクトデータバージョン 0x01 : ユニットFWバージョン 0x01
            {2, 3},
            {3, 5},
            {4, 6},
            {5, 6},
            {6, 6},
            {7, 6},
            {RD81MES96NProjectDataVer, 0x65},
            {m_toolSupportFuncVer, 0x68} // 対応バージョンが増える場合は追加すること
        };

        /// <summary>
        /// エラーメッセージ情報を初期化
        /// </summary>
        internal static void Initialize()
        {
            // Each call builds a new dictionary and replaces any earlier one. Keys are feature
            // numbers and values are resource strings. A feature without an entry here never
            // produces an error in SetUnsupportedFuncError, even when the unit firmware is too old
            // for it.
            m_funcErrMessage = new Dictionary<DataVersion.FunctionNo, string>()
            {       
                { DataVersion.FunctionNo.ff,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_5_QCPULCPU },                     // Ver1.5 QCPU／LCPU 専用に拡張
                { DataVersion.FunctionNo.f0,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_5_HighSpeedAccess },              // Ver1.5 高速アクセス対応(共通対応0)
                { DataVersion.FunctionNo.f4,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_6_OpenSourceDB },                // Ver1.6 SQLite3(オープンソース)対応(共通対応4)
                { DataVersion.FunctionNo.f1,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_6_EventValueChange },             // Ver1.6 事象ログ(値更新)(共通対応1)
                { DataVersion.FunctionNo.f2,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_6_PeriodOfTimeSameStartEnd },     // Ver1.6 稼働期間指定(開始>=終了)(共通対応2)
                { DataVersion.FunctionNo.f5,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_6_TriggerConditionMonitoringTime },  // Ver1.6 トリガ条件監視時間(共通対応5)
                { DataVersion.FunctionNo.f6,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_6_NETH },                         // Ver1.6 NETH対応(共通対応6)
                { DataVersion.FunctionNo.f7,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_7_DBType2016 },                  // Ver1.7 DBType「SQL Server 2016」を追加(共通対応7)
                { DataVersion.FunctionNo.f8,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_7_DBDataTypeCode_UnicodeCHAR },  // Ver1.7 DBデータ型のUnicode文字列(NCHAR/NVARCHAR)対応（共通対応8）
                { DataVersion.FunctionNo.fA,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_1_9_DBType2017 },                  // Ver1.9 DBType「SQL Server 2017」を追加(共通対応A)
                { DataVersion.FunctionNo.fC,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_DirectDB },                     // Ver2.0 DBダイレクトインタフェースの対応(共通対応C)
                { DataVersion.FunctionNo.fB,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_DeviceType_F },                // Ver2.0 デバイスタイプ「F」を追加対応(共通対応B)
                { DataVersion.FunctionNo.fD,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_AccessTargetDeviceExpanded },  // Ver2.0 装置管理高速対応(共通対応D)
                { DataVersion.FunctionNo.fE,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_DeviceTag_addDevice  },        // Ver2.0 デVイスタグ追加対応(共通対応E)
                { DataVersion.FunctionNo.fF,        global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_OptionDriver  },               // Ver2.0 オプションドライバ対応(共通対応F)
                { DataVersion.FunctionNo.f10,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_OperationArraytag  },          // Ver2.0 稼動状態を配列タグに出力(共通対応10)
                { DataVersion.FunctionNo.f11,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_TriggerMultipleHandshake  },   // Ver2.0 トリガ条件による複数ハンドシェイクに対応(共通対応11)
                { DataVersion.FunctionNo.f12,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_DBDataTypeCode_RealFixed  },   // Ver2.0 DBデータ型DATETIME/MONEY対応(共通対応12)
                { DataVersion.FunctionNo.f13,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_DBTypeOracle18c  },            // Ver2.0 DBType「Oracle 18c」を追加(共通対応13)
                { DataVersion.FunctionNo.f14,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_ComTypeCode_MultipleInsert_Add  },         // Ver2.0 MESIF機能識別子「複数挿入(一括)」を追加対応(共通対応14)
                { DataVersion.FunctionNo.f15,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_HighspeedComponentScore_32k  },         // 高速コンポーネント上限拡張(共通対応15)
                { DataVersion.FunctionNo.f16,       global::DataAccessLayer.Properties.Resources.VerUpErrMessage_2_0_Job_StringLength_90k },         // MESIF5.07 Job文字列長90k文字化(共通対応16)
            };
        }

        /// <summary>
        /// 読み込み処理を実行できるか判定する
        /// </summary>
        /// <param name="funcVer">判定対象のプロジェクトデータファイルが持っているプロジェクトデータバージョン</param>
        /// <returns>判定結果</returns>
        /// <remarks>
        /// プロジェクト変換ダイアログからの呼び出し変更想定のため、ProjectOperationではなく、VersionInfoで定義
        /// </remarks>
        internal static Boolean CanReadMu2(byte funcVer)
        {
            // Ver.85機器は対応するプロジェクトが無い
            return funcVer <= m_toolSupportFuncVer;
                    
        }

        /// <summary>
        /// MESIFユニットへのプロジェクトデータの書込み可否を判定する
        /// </summary>
        /// <param name="funcVer">プロジェクトデータバージョン</param>
        /// <param name="unitFWVer">対象ユニットのFWバージョン</param>
        /// <returns>
        /// false：書込み不可
        /// true：書込み可
        /// </returns>
        internal static Boolean CanWriteBin(byte funcVer, byte unitFWVer)
        {
            // The zero is only an initial value; TryGetValue overwrites it on both a hit and a
            // miss.
            byte neededFWVer = 0;
            // Versions missing from the table, such as 0x65 or any value from 8 to 0x63, fall
            // through to return false. Such a version can pass CanReadMu2 and still never be
            // writable.
            if(m_funcSupportedUnitFWVerList.TryGetValue(funcVer, out neededFWVer))
            {
                // Example: project version 0x64 needs firmware 0x65, so unit firmware 0x65 or 0x66
                // passes and 0x64 fails. Version 3 needs firmware 5.
                return unitFWVer >= neededFWVer;
            }
            
            return false;
        }

        /// <summary>
        /// 指定したprojectdataVerに対応する構成ファイルのバージョンを取得する
        /// </summary>
        /// <param name="pdataMajorVer">プロジェクトデータのメジャーバージョン</param>
        /// <param name="pdataMinorVer">プロジェクトデータのサブバージョン（未使用）</param>
        /// <param name="unitConfMajorVer">対応するユニット構成ファイルのメジャーバージョン</param>
        /// <param name="unitConfMinorVer">対応するユニット構成ファイルのサブバージョン（沿革から見つからない場合に使用）</param>
        /// <returns>判定結果</returns>
        internal static bool GetUnitConfVer(byte pdataMajorVer, byte pdataMinorVer, out byte unitConfMajorVer, out byte unitConfMinorVer)
        {
            // Both out values start at 0. The minor value is never changed, and pdataMinorVer is
            // not read, so only the major version takes part in the lookup.
            unitConfMajorVer = 0;
            unitConfMinorVer = 0;

            // プロジェクトデータファイルのメジャーバージョン沿革に、バージョンが定義されていなかった場合
            if (!m_funcVer2UnitConfVer.TryGetValue(pdataMajorVer, out unitConfMajorVer))
            {
                // On a miss, TryGetValue leaves unitConfMajorVer at 0, so the caller receives
                // false together with 0.
                return false;
            }

            // Example: major versions 4 to 7 all map to configuration version 3, 0x64 maps to
            // 0x0A, and 0x66 maps to 11.
            return true;
        }

        /// <summary>
        /// プロジェクトデータバージョンに対応したユニット構成ファイル名を取得する
        /// </summary>
        /// <param name="funcVer">プロジェクトデータバージョン</param>
        /// <returns>対応したユニット構成ファイル名</returns>
        internal static string GetUnitConfName(byte funcVer)
        {
            // Every version other than 1 gets unit_config2.bin, including 0 and versions that are
            // absent from both tables.
            string unitConfName = @"/SD/PROJECT_7/unit_config2.bin";

            if (1 == funcVer) { unitConfName = @"/SD/PROJECT_7/unit_config.bin"; }

            return unitConfName;
        }

        /// <summary>
        /// 異なる機能バージョンを含んでいたらエラーを作成する
        /// </summary>
        /// <param name="funcList">ユーザーが含んでいる機能リスト</param>
        /// <param name="unitFWVer">ユニットファームウェアバージョン</param>
        /// <param name="errorInfo">作成したエラー情報格納変数</param>
        internal static void SetUnsupportedFuncError(List<DataVersion.FunctionNo> funcList, byte unitFWVer, ref DataSet errorInfo)
        {
            // An empty list leaves errorInfo unchanged. Duplicate entries in the list add one
            // error each time they fail the firmware check.
            foreach (DataVersion.FunctionNo funcNo in funcList)
            {
                // The feature's major version is returned as text and parsed as a decimal byte.
                // Text that is not a number from 0 to 255 makes byte.Parse throw.
                var funcVer = byte.Parse(DataVersion.GetMajorVersion(funcNo));
                // The indexer throws KeyNotFoundException when the parsed version is not in the
                // firmware table, whereas CanWriteBin returns false for such versions.
                var requiredFWVer = m_funcSupportedUnitFWVerList[funcVer];
                // Example: a feature whose parsed version is 0x64 needs firmware 0x65, so an error
                // is added for unit firmware 0x64 and skipped for 0x65 or higher.
                if (requiredFWVer > unitFWVer)
                {
                    // This check skips, without reporting anything, any feature that has no
                    // message entry, so an unsupported feature without a message adds nothing to
                    // errorInfo.
                    if (m_funcErrMessage.ContainsKey(funcNo))
                    {
                        string funcMessage = m_funcErrMessage[funcNo];
                        // Each error is appended to the DataSet passed by reference, with the
                        // feature's message as its text, while the numeric arguments are the same
                        // for every feature.
                        DataAccessError.CreateErrorInfo(ref errorInfo,
                            0x420BUL,
                            0x30640262UL,
                            0xFFFF,
                            funcMessage
                            );
                    }
                }
            }
        }
    }
}
