/*
 * Holds the limits, code lists and code converters that the job setting screens share. Each
 * SetCombo method builds (code, literal text, resource key name) tuples and passes them to
 * ResourceHelper.SetCombo to fill either a grid combo column or a plain ComboBox. The grid
 * versions mostly add a blank placeholder entry with code 0 or 0xFFFF, and the ComboBox versions
 * leave it out. Some lists take another selection as a parameter, such as the connection type,
 * access method or condition kind, and change their entries to match it. The MakeActionContent
 * methods look up definition DataTables by job ID, routine type and action ID, turn the matching
 * rows into texts through DataHelper.MakeData, and join them into one-line summaries using format
 * strings from the resources. The BL2UI and UI2BL methods translate trigger codes between
 * business-logic values and the screen codes that these lists use.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ機能共有パーツ
    /// </summary>
    public static class JobCommon
    {
        /// <summary>ジョブタグ最大数</summary>
        public const int JobMaxCount = 64;

        /// <summary>ジョブ内条件グループ最大数</summary>
        public const int TriggerMaxCount = 2;

        /// <summary>ジョブ内条件グループ先行条件最大数</summary>
        public const int TriggerPreconditionMaxCount = 1;

        /// <summary>
        /// Order values of the two conditions inside a trigger group. IsEventRow treats any order
        /// above 1 as the event row when the connection type is 4, so with these values the row at
        /// order 2 is the event row and the row at order 1 is the cycle row.
        /// </summary>
        internal const ushort TriggerConditionOrder1 = 1;               //条件式優先順位
        internal const ushort TriggerConditionOrder2 = 2;               //条件式優先順位

        //ジョブ内処理 最大数
        /// <summary>前処理 最大数</summary>
        public const int PreProcessMax = 10;

        /// <summary>主処理 最大数</summary>
        public const int MainProcessMax = 20;

        /// <summary>後処理 最大数</summary>
        public const int PostProcessMax = 10;

        /// <summary>前処理失敗時アクションの最大数</summary>
        public const int PreErrorTagMaxCount = 2;

        /// <summary>主処理失敗時アクションの最大数</summary>
        public const int MainErrorTagMaxCount = 2;

        /// <summary>DBバッファ連動 最大数</summary>
        public const int DBBufMaxCount = 1;

        /// <summary>後処理失敗時アクションの最大数</summary>
        public const int PostErrorMaxCount = 2;

        /// <summary>処理内アクション最大値</summary>
        public const ushort UseActionMax = 10;

        /// <summary>処理内アクション最小値</summary>
        public const ushort UseActionMin = 1;

        /// <summary>アクションなし値</summary>
        public const ushort NotUseActionMin = 0;

        /// <summary>ハンドシェイク トリガー2 最大数</summary>
        public const int HandshakeMaxCount = 2;

        /// <summary>
        /// コンボボックス内容設定 ジョブ構成区分
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboJobComposition(DataGridViewComboBoxColumn combo)
        {
            // Each tuple is (code, literal text, resource key name). The first entry has code 0
            // and two empty strings, which gives the grid column a blank choice. Basic (1) and
            // extended (2) are labelled only through their resource keys.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_JobComposition_Basic"),       // 基本構成
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_JobComposition_Extended"),    // 拡張構成
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 ジョブ構成区分
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboJobComposition(ComboBox combo)
        {
            // Uses the same codes as the grid-column overload but without the blank code-0 entry,
            // so a plain ComboBox can only offer basic (1) or extended (2).
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_JobComposition_Basic"),       // 基本構成
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_JobComposition_Extended"),    // 拡張構成
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 条件種類
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboConditionType(DataGridViewComboBoxColumn combo)
        {
            // 0xFFFF is the blank placeholder of this grid column, and 0 is the explicit "none"
            // choice. The fixed-time entry takes its code from MainProcessMax, which is 20, the
            // same value that SetComboTriggerConditionType, BL2UIConditionType and
            // UI2BLConditionType use for fixed time. This is the only list in the file that
            // includes handshake (50), so the 50 that BL2UIConditionType can return still has a
            // display entry here.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_JobTriggerConditionType_None"),            // なし
                Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "CommonDefine_JobTriggerConditionType_ValueWatch"),     // 値監視
                Tuple.Create<ushort, string, string>((ushort)60, string.Empty, "CommonDefine_JobTriggerConditionType_ValueChanged"),   // 値変化
                Tuple.Create<ushort, string, string>((ushort)(JobCommon.MainProcessMax), string.Empty, "CommonDefine_JobTriggerConditionType_FixedTime"),       // 定刻
                Tuple.Create<ushort, string, string>((ushort)21, string.Empty, "CommonDefine_JobTriggerConditionType_PeriodOfTime"),  // 周期定刻
                Tuple.Create<ushort, string, string>((ushort)30, string.Empty, "CommonDefine_JobTriggerConditionType_Cycle"),         // 周期
                Tuple.Create<ushort, string, string>((ushort)40, string.Empty, "CommonDefine_JobTriggerConditionType_UnitState"),     // ユニット状態
                Tuple.Create<ushort, string, string>((ushort)50, string.Empty, "CommonDefine_JobTriggerConditionType_Handshake"),     // ハンドシェイク
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 トリガー バッファ連動
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboTriggerBuffering(DataGridViewComboBoxColumn combo)
        {
            // Grid version of the buffering choice: 0xFFFF is blank, 0 is invalid and 1 is valid.
            // SetSettingComboTriggerBuffering builds the same 0/1 pair without the blank for a
            // plain ComboBox.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_TriggerBuffering_Invalid"),        // 無効
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_TriggerBuffering_Valid" ),         // 有効
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 トリガー・読出し対象 アクセス方法
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboTriggerAccessType(DataGridViewComboBoxColumn combo)
        {
            // This grid list keeps the 0xFFFF blank, which is also what BL2UIToriggerAccessInfo
            // returns for an unknown business-logic kind. It adds 0 (labelled with the read-target
            // "invalid" key), 10, 20 and 21. Code 20 again comes from MainProcessMax.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_ReadTarget_Invalid"),                 // 無効
                Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "CommonDefine_TriggerAccessType_Universal"),                  // 汎用
                Tuple.Create<ushort, string, string>((ushort)JobCommon.MainProcessMax, string.Empty, "CommonDefine_TriggerAccessType_HighSpeedControl"),       // HS制御 
                Tuple.Create<ushort, string, string>((ushort)21, string.Empty, "CommonDefine_TriggerAccessType_HighSpeedControlSyncScan"),    // HS制御SYNCスキャン
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 トリガー・読出し対象 アクセス方法
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboTriggerAccessType(ComboBox combo)
        {
            // The ComboBox list offers exactly the three codes that UI2BLToriggerAccessInfo
            // converts (10, 20 and 21). It has neither the 0xFFFF blank nor 0, so a kind the
            // converter cannot map cannot be chosen here.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "CommonDefine_TriggerAccessType_Universal"),                  // 汎用
                Tuple.Create<ushort, string, string>((ushort)JobCommon.MainProcessMax, string.Empty, "CommonDefine_TriggerAccessType_HighSpeedControl"),       // HS制御 
                Tuple.Create<ushort, string, string>((ushort)21, string.Empty, "CommonDefine_TriggerAccessType_HighSpeedControlSyncScan"),    // HS制御SYNCスキャン
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 ミリ秒単位
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="accessKind">トリガー・読出し対象 アクセス方法</param>
        public static void SetComboSetMilliSecond(ComboBox combo, ushort accessKind)
        {
            // The unit list depends on the access-method code passed in. 20 gives three entries
            // with codes 1, 2 and 3; 21 gives only code 1; every other value, including 10, 0 and
            // 0xFFFF, gives only code 3. Example: accessKind 21 yields a single entry with code 1
            // and the Rows0 label.
            List<Tuple<ushort, string, string>> Comp = new List<Tuple<ushort, string, string>>();
            // MainProcessMax is compared here as the high-speed control access code 20, the same
            // value the access-method lists use for that entry.
            if (JobCommon.MainProcessMax == accessKind)
            {
                //HS制御
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobReadOutControl_m_tableMilliSecondUnit_Rows0"));
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobReadOutControl_m_tableMilliSecondUnit_Rows1"));
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "JobReadOutControl_m_tableMilliSecondUnit_Rows2"));
            }
            else if (21 == accessKind)
            {
                //HS制御SYNCスキャン
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobReadOutControl_m_tableMilliSecondUnit_Rows0"));
            }
            else
            {
                //汎用
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "JobReadOutControl_m_tableMilliSecondUnit_Rows2"));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// コンボボックス内容設定 詳細ログ取得
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDetailLog(ComboBox combo)
        {
            // Code 0 uses the Rows1 resource and code 1 uses Rows0, so the key suffix does not
            // follow the code. SetComboActionLog pairs them the other way round, 0 with Rows0 and
            // 1 with Rows1.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "JobDebugControl_m_tableDetailLog_Rows1"),        // 取得しない
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobDebugControl_m_tableDetailLog_Rows0" ),       // 取得する
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 アクションログ取得
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboActionLog(ComboBox combo)
        {
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "JobDebugControl_m_tableActionLog_Rows0" ),       // 取得しない
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobDebugControl_m_tableActionLog_Rows1"),        // 取得する
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 読出し対象
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboReadTarget(DataGridViewComboBoxColumn combo)
        {
            // Read-target grid list: 0xFFFF is the blank, 0 is invalid, 1 takes the trigger
            // setting and 2 takes the job setting.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_ReadTarget_Invalid"),               // 無効
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_ReadTarget_Trigger"),               // トリガー設定
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_ReadTarget_Job"),                   // ジョブ設定
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 DBバッファ連動
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBBuffering(DataGridViewComboBoxColumn combo)
        {
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_DBBuffering_NotUse"),             // 使わない
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_DBBuffering_Use"),                // 使う
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 デバッグ設定
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDebugSetting(DataGridViewComboBoxColumn combo)
        {
            // Has the same blank/0/1 shape as the other on/off grid lists, here for whether debug
            // control is applied.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0xFFFF, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_DebugSetting_NotUse"),           // 制御しない
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_DebugSetting_Use" ),               // 制御する
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 連結タイプ
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboCombinationType(ComboBox combo)
        {
            // Connection-type codes 1 to 6. SetComboJoinCondition and SetComboTriggerConditionType
            // branch on these values. IsEventRow treats types 1 and 2 as all-event and type 4 as a
            // mix of one cycle row and event rows.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)1, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows0" ), // 1条件
                Tuple.Create<ushort,string,string>((ushort)2, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows1"), // AND連結
                Tuple.Create<ushort,string,string>((ushort)3, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows2" ), // OR連結
                Tuple.Create<ushort,string,string>((ushort)4, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows3_1st" ), // イベント条件式＋周期条件式
                Tuple.Create<ushort,string,string>((ushort)5, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows4" ), // 周期条件式＋周期条件式
                Tuple.Create<ushort,string,string>((ushort)6, string.Empty, "JobTriggerControl_m_tablejobConstruct_Rows5" ), // 状態条件式
             };
            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 接続条件
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="combinationType">ジョブ内条件グループ 連結タイプ</param>
        public static void SetComboJoinCondition(ComboBox combo, ushort combinationType)
        {
            // Connection type 4 (event condition plus cycle condition) gets its own pair of
            // labels. Every other type, including unknown values, gets AND/OR. The codes are 1 and
            // 2 in both cases, so a selected value keeps its number when the connection type
            // changes and only its label differs.
            List<Tuple<ushort, string, string>> Comp = new List<Tuple<ushort, string, string>>();
            if (4 == combinationType)
            {
                //2つ目から
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobTriggerControl_m_tableJoin_Rows2"));//無条件
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobTriggerControl_m_tableJoin_Rows3"));//＋を付与
            }
            else
            {
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobTriggerControl_m_tableJoin_Rows0"));//AND連結
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobTriggerControl_m_tableJoin_Rows1"));//OR連結
            }
            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// コンボボックス内容設定 バッファ連動
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetSettingComboTriggerBuffering(ComboBox combo)
        {
            // ComboBox twin of SetComboTriggerBuffering without the 0xFFFF blank, offering only 0
            // (invalid) and 1 (valid).
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_TriggerBuffering_Invalid"),        // 無効
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_TriggerBuffering_Valid" ),         // 有効
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 条件種類
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="combinationType">ジョブ内条件グループ 連結タイプ</param>
        /// <param name="isEvent">選択した行がイベント条件式かどうか</param>
        public static void SetComboTriggerConditionType(ComboBox combo, ushort combinationType, bool isEvent)
        {
            // The choices depend on the connection type. Types 1 and 2 give the same five kinds;
            // type 3 gives only value watch; type 4 splits on isEvent; any other value falls back
            // to value watch alone. Handshake (50) is never offered here. Example: connection 4
            // with the cycle row (isEvent false) gives value watch (10) and periodic fixed time
            // (21).
            List<Tuple<ushort, string, string>> Comp = new List<Tuple<ushort, string, string>>();
            switch (combinationType)
            {
                case 1:
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)60, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows1"));      //値変化
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)20, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows3"));                //定刻
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)30, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows4"));               //周期
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)40, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows5"));            //ユニット状態
                    break;
                case 2:
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)60, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows1"));      //値変化
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)20, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows3"));                //定刻
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)30, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows4"));               //周期
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)40, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows5"));            //ユニット状態
                    break;
                case 3:
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                    break;
                case 4:
                    // For type 4, IsEventRow returns true only when the row order is above 1. The
                    // event row gets value watch, value change, fixed time and cycle, but not unit
                    // state (40), which types 1 and 2 do offer.
                    if (isEvent)
                    {
                        //引数がイベント条件グループの場合
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)60, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows1"));      //値変化
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)20, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows3"));                //定刻
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)30, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows4"));               //周期
                    }
                    else
                    {
                        //引数が周期条件グループの場合
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                        // Periodic fixed time (21) is offered only on this branch.
                        // BL2UIConditionType also produces 21 for a business-logic fixed time
                        // whenever IsEventRow is false.
                        Comp.Add(Tuple.Create<ushort, string, string>((ushort)21, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows2"));     //周期定刻
                    }
                    break;
                // Connection types without a case of their own, including 5 and 6 from
                // SetComboCombinationType, get value watch only.
                default:
                    Comp.Add(Tuple.Create<ushort, string, string>((ushort)10, string.Empty, "JobConditionControl_m_conditionKindComboBox_Rows0"));               //値監視
                    break;
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// コンボボックス内容設定 詳細条件種類
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        /// <param name="conditionType">条件種類</param>
        public static void SetComboTriggerDetailType(ComboBox combo, int conditionType)
        {
            // Condition kind 40 (unit state) gets the data-sync and action-state details. Every
            // other kind, not only cycle (30), gets the buffering and trigger-1 pair. Both lists
            // use codes 1 and 2, so only the labels differ.
            List<Tuple<ushort, string, string>> Comp = new List<Tuple<ushort, string, string>>();
            if (40 == conditionType)
            {
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobConditionControl_m_tableDetailKindUnit_Rows0"));        //データ同期の状態
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobConditionControl_m_tableDetailKindUnit_Rows1"));     //アクション動作の状態
            }
            else
            {
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobConditionControl_m_tableDetailKindCycle_Rows0"));    //バッファ連動
                Comp.Add(Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobConditionControl_m_tableDetailKindCycle_Rows1"));       //ジョブ実行トリガー1
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());

        }

        /// <summary>
        /// 比較条件系のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboCompareCondition(CustomComboBoxColumn combo)
        {
            // The six comparison operators are coded 1 to 6. Unlike the grid lists above, there is
            // no blank or 0 entry.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_CompareCondition_Equal"),              // 等しい
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_CompareCondition_NotEqual"),           // 等しくない
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "CommonDefine_CompareCondition_Greater"),            // より大きい
                Tuple.Create<ushort, string, string>((ushort)4, string.Empty, "CommonDefine_CompareCondition_Less"),               // より小さい
                Tuple.Create<ushort, string, string>((ushort)5, string.Empty, "CommonDefine_CompareCondition_GreaterEqual"),        // 以上
                Tuple.Create<ushort, string, string>((ushort)6, string.Empty, "CommonDefine_CompareCondition_LessEqual")           // 以下
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// 時のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboHour(CustomComboBoxColumn combo)
        {
            // Hour list: -1 for every hour, then 0 to 23, for 25 entries. These lists use short so
            // that -1 fits, while the fixed-time lists below use ushort and have no "every" entry.
            var Comp = new List<Tuple<short, string, string>>();
            Comp.Add(Tuple.Create<short, string, string>((short)-1, string.Empty, "CommonDefine_Hour_Every"));    // 毎時
            for (short i = 0; i <= 23; i++)
            {
                Comp.Add(Tuple.Create<short, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 分のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboMinute(CustomComboBoxColumn combo)
        {
            // Minute list: -1 for every minute, then 0 to 59, for 61 entries.
            var Comp = new List<Tuple<short, string, string>>();
            Comp.Add(Tuple.Create<short, string, string>((short)-1, string.Empty, "CommonDefine_Minute_Every"));    // 毎分
            for (short i = 0; i <= 59; i++)
            {
                Comp.Add(Tuple.Create<short, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 秒のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboSecond(CustomComboBoxColumn combo)
        {
            // Seconds have no "every" entry: just 0 to 59, for 60 entries.
            var Comp = new List<Tuple<short, string, string>>();
            for (short i = 0; i <= 59; i++)
            {
                Comp.Add(Tuple.Create<short, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 月のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboMonth(CustomComboBoxColumn combo)
        {
            // Months run from 1 to 12 after the -1 "every month" entry, so 0 is not a month code
            // in this list.
            var Comp = new List<Tuple<short, string, string>>();
            Comp.Add(Tuple.Create<short, string, string>((short)-1, string.Empty, "CommonDefine_Month_Every"));    // 毎月
            for (short i = 1; i <= 12; i++)
            {
                Comp.Add(Tuple.Create<short, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 日のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboDay(CustomComboBoxColumn combo)
        {
            // Days: -1 for every day, 1 to 31, then 99 for the last day of the month, for 33
            // entries in all. 99 lies outside the 1 to 31 range, so it cannot collide with a real
            // day number.
            var Comp = new List<Tuple<short, string, string>>();
            Comp.Add(Tuple.Create<short, string, string>((short)-1, string.Empty, "CommonDefine_Day_Every"));    // 毎日
            for (short i = 1; i <= 31; i++)
            {
                Comp.Add(Tuple.Create<short, string, string>(i, i.ToString(), string.Empty));
            }
            Comp.Add(Tuple.Create<short, string, string>((short)99, string.Empty, "CommonDefine_Day_Last"));  // 最終日

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 週のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboWeek(CustomComboBoxColumn combo)
        {
            // Weeks: -1 for every week, 1 to 4 for the numbered weeks, then 9 for the last week,
            // for 6 entries. 9 lies outside 1 to 4, so it cannot collide with a numbered week.
            var Comp = new List<Tuple<short, string, string>>();
            Comp.Add(Tuple.Create<short, string, string>((short)-1, string.Empty, "CommonDefine_Week_Every"));    // 毎週
            for (short i = 1; i <= 4; i++)
            {
                // The week label is built here by applying the CommonDefine_Week_Week format to n,
                // and it is passed as literal text, so the resource-key slot is left empty.
                Comp.Add(Tuple.Create<short, string, string>(i, string.Format(Properties.Resources.CommonDefine_Week_Week, i.ToString()), string.Empty));      //第n週
            }
            Comp.Add(Tuple.Create<short, string, string>((short)9, string.Empty, "CommonDefine_Week_Last"));  // 最終

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 定刻 時のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboFixedTime(CustomComboBoxColumn combo)
        {
            // Fixed-time hours 0 to 23 with no "every" entry. ushort is enough here because no
            // negative code is used.
            var Comp = new List<Tuple<ushort, string, string>>();
            for (ushort i = 0; i <= 23; i++)
            {
                Comp.Add(Tuple.Create<ushort, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 定刻 分のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboFixedMinute(CustomComboBoxColumn combo)
        {
            // Fixed-time minutes 0 to 59, for 60 entries. The seconds list below has the same
            // shape.
            var Comp = new List<Tuple<ushort, string, string>>();
            for (ushort i = 0; i <= 59; i++)
            {
                Comp.Add(Tuple.Create<ushort, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 定刻 秒のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboFixedSecond(CustomComboBoxColumn combo)
        {
            var Comp = new List<Tuple<ushort, string, string>>();
            for (ushort i = 0; i <= 59; i++)
            {
                Comp.Add(Tuple.Create<ushort, string, string>(i, i.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 間隔のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboInterval(CustomComboBoxColumn combo)
        {
            var Comp = new List<Tuple<ushort, string, string>>();
            // The intervals are exactly the numbers that divide 24 or 60: 8 and 24 divide only 24,
            // and 5, 10, 15, 20, 30 and 60 divide only 60. Each entry shows its own number as
            // literal text.
            ushort[] intervals = new ushort[] { 1, 2, 3, 4, 5, 6, 8, 10, 12, 15, 20, 24, 30, 60 };
            foreach (ushort interval in intervals)
            {
                Comp.Add(Tuple.Create<ushort, string, string>(interval, interval.ToString(), string.Empty));
            }

            ResourceHelper.SetCombo(combo, Comp.ToArray());
        }

        /// <summary>
        /// 時間単位のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboTimeUnit(CustomComboBoxColumn combo)
        {
            // Unit codes: 1 is hour, 2 is minute and 3 is second. None of them has a blank entry.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobTriggerCycleBaseTimeControl_m_tableUnit_Rows0"),              // 時
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobTriggerCycleBaseTimeControl_m_tableUnit_Rows1"),           // 分
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "JobTriggerCycleBaseTimeControl_m_tableUnit_Rows2"),            // 秒
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// 動作状態のカラムにコンボボックス情報を設定する
        /// </summary>
        /// <param name="combo">カラム</param>
        public static void SetComboActionState(CustomComboBoxColumn combo)
        {
            // Three action-state codes, 1 to 3, each labelled only through its resource key.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "JobTriggerControlCPUControl_m_tableActionState_Rows0"),
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobTriggerControlCPUControl_m_tableActionState_Rows1"),
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "JobTriggerControlCPUControl_m_tableActionState_Rows2"),
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// 読出しデータ 対象データ
        /// </summary>
        /// <param name="combo">対象データ</param>
        public static void SetComboTargetData(ComboBox combo)
        {
            // Target data is 1 for a fixed value and 2 for a variable.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)1, string.Empty, "JobReadOutDataControl_m_tablejobTargetData_Rows0"),    // 固定値
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "JobReadOutDataControl_m_tablejobTargetData_Rows1"),   // 変数
            };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 前処理失敗時アクション
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboNextActionPre(ComboBox combo)
        {
            // Failure action after pre-processing: 1 goes to main, 2 goes to post and 3 ends the
            // job. The main-process lists below drop code 1 but keep 2 and 3 with the same
            // meaning.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)1, string.Empty,"CommonDefine_FailedBehavior_MainProcess"),     // 主処理へ
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_FailedBehavior_PostProcess"),      // 後処理へ
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "CommonDefine_FailedBehavior_EndJob"),       // ジョブ終了へ
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 主処理失敗時アクション
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboNextActionMain(ComboBox combo)
        {
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_FailedBehavior_PostProcess"),      //後処理へ
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "CommonDefine_FailedBehavior_EndJob"),       //ジョブ終了へ
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 主処理中止時アクション
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboStopNextActionMain(ComboBox combo)
        {
            // The cancel action after main processing uses the same codes 2 and 3 as the main
            // failure list, but with CancelBehavior resource texts.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_CancelBehavior_PostProcess"),       //後処理へ
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty, "CommonDefine_CancelBehavior_EndJob"),          //ジョブ終了へ
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 DBバッファ識別名
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBBufferingType(ComboBox combo)
        {
            // Default labels for buffers 1 and 2. Index 0 holds buffer ID 1 and index 1 holds
            // buffer ID 2, so a DB name can overwrite them below.
            var Comp = new string[2];
            Comp[0] = Properties.Resources.CommonDefine_DBBufferingType_Buf1;
            Comp[1] = Properties.Resources.CommonDefine_DBBufferingType_Buf2;

            DataSet dbBufInfo;
            // Buffer definitions are read through DBBufferFormIF.GetData with 0 as the first
            // argument. The code then expects a DB_BUF table in the returned DataSet.
            DBBufferFormIF.GetData((ushort)0, out dbBufInfo);
            DataRowCollection rows = dbBufInfo.Tables["DB_BUF"].Rows;
            int i;
            string bufName;
            // Each row with DB_BUF_ID 1 or 2 replaces the default label with its DB_BUF_NM passed
            // through the CommonDefine_DBBufferingType_Buf format. Other IDs are ignored, and when
            // two rows share an ID the later row wins. Example: a single row with ID 2 named X
            // sets Comp[1] to the format applied to X, while Comp[0] keeps its default text.
            foreach (DataRow row in rows)
            {
                // Field<ushort> needs the column to hold a ushort. The value widens to int for the
                // 1 to 2 range check and for the index arithmetic.
                i = row.Field<ushort>("DB_BUF_ID");
                bufName = row["DB_BUF_NM"].ToString();

                if (1 <= i && i <= 2)
                {
                    Comp[i - 1] = string.Format(Properties.Resources.CommonDefine_DBBufferingType_Buf, bufName);
                }
            }
            {
                // Code 0 means "none" and is labelled by its resource key. Codes 1 and 2 carry the
                // prepared labels as literal text with empty keys.
                var Comps = new Tuple<ushort, string, string>[]
                {
                Tuple.Create<ushort, string, string>((ushort)0, string.Empty, "CommonDefine_DBBufferingType_None"),    // ナシ
                Tuple.Create<ushort, string, string>((ushort)1, Comp[0], string.Empty),     // 文言設定値(バッファ1)
                Tuple.Create<ushort, string, string>((ushort)2, Comp[1], string.Empty),     // 文言設定値(バッファ2)
                };
                ResourceHelper.SetCombo(combo, Comps);

            }
        }

        /// <summary>
        /// コンボボックス内容設定 DBバッファ連動失敗時アクション
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboNextActionDB(ComboBox combo)
        {
            // Here 2 means go to post-processing and 1 means end the job, unlike the pre and main
            // failure lists, where 3 ends the job. The post entry comes first in the array.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty, "CommonDefine_DBBufferingBehavior_PostProcess"),      //後処理へ
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty, "CommonDefine_DBBufferingBehavior_EndJob"),       //ジョブ終了へ
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 データ型
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDataType(DataGridViewComboBoxColumn combo)
        {
            // Cells whose value is null display an underscore, because NullValue sets the text a
            // DataGridView shows for a null cell value.
            combo.DefaultCellStyle.NullValue = "_";
            // Data-type codes are grouped by hundreds, as the resource comments show: 1xx for bit,
            // integer and BCD, 2xx for floating point, 3xx for strings and 4xx for date-time. The
            // array lists the unsigned word types (104, 105) before the signed ones (102, 103), so
            // the codes are not in numeric order.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)101, string.Empty, "DataType_Bit"),                                                        //ビット
                Tuple.Create<ushort, string, string>((ushort)104, string.Empty, "DataType_UWord"),                                                      //文言設定値(UWord（符号なし整数1Word長）)
                Tuple.Create<ushort, string, string>((ushort)105, string.Empty, "DataType_UDWord"),                                                    //文言設定値(UDWord（符号なし整数2Word長）)
                Tuple.Create<ushort, string, string>((ushort)102, string.Empty, "DataType_Word"),                                                        //文言設定値(Word（符号付整数1Word長）)
                Tuple.Create<ushort, string, string>((ushort)103, string.Empty, "DataType_DWord"),                                                      //文言設定値(DWord（符号付整数2Word長）)
                Tuple.Create<ushort, string, string>((ushort)106, string.Empty, "DataType_BCD16"),                                                     //文言設定値(BCD16（16ビットのBCDデータ）)
                Tuple.Create<ushort, string, string>((ushort)107, string.Empty, "DataType_BCD32"),                                                     //文言設定値(BCD32（32ビットのBCDデータ）)
                Tuple.Create<ushort, string, string>((ushort)201, string.Empty, "DataType_Single"),                                                   //文言設定値(Float（単精度浮動小数点数）)
                Tuple.Create<ushort, string, string>((ushort)202, string.Empty, "DataType_Double"),                                                   //文言設定値(Double（倍精度浮動小数点数）)
                Tuple.Create<ushort, string, string>((ushort)301, string.Empty, "DataType_StringUNICODE"),                                            //文言設定値(String（Unicode（UTF-16））)
                Tuple.Create<ushort, string, string>((ushort)303, string.Empty, "DataType_StringSJIS"),                                                 //文言設定値(String（Shift_JIS）)
                Tuple.Create<ushort, string, string>((ushort)401, string.Empty, "DataType_DateTime"),                                               //文言設定値(日時型)
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// コンボボックス内容設定 アクション種別
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboActionType(DataGridViewComboBoxColumn combo)
        {
            // 0 is the blank entry, 1 is DB communication, 2 is external communication and 3 is
            // operation. The ActionKind enum below names only DB communication and operation.
            var Comp = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort,string,string>((ushort)0, string.Empty,string.Empty),
                Tuple.Create<ushort, string, string>((ushort)1, string.Empty,   "CommonDefine_ActionType_DBCom"),    // DB通信
                Tuple.Create<ushort, string, string>((ushort)2, string.Empty,  "CommonDefine_ActionType_ExternalCom"),    // 外部通信
                Tuple.Create<ushort, string, string>((ushort)3, string.Empty,  "CommonDefine_ActionType_Operation"),      // 演算
             };

            ResourceHelper.SetCombo(combo, Comp);
        }

        /// <summary>
        /// DB通信アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRow">割付定義テーブルの1行</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <param name="format">表示フォーマット</param>
        /// <returns>生成した動作概要</returns>
        private static string MakeActionContentDBComDetail(DataRow blRow, DataHelper dataHelper, string format)
        {
            string actionContent = string.Empty;

            // Each (ushort) or (string) cast unboxes the column value, so a column holding DBNull
            // or another type throws InvalidCastException.
            ushort alloc_cls = (ushort)blRow["ALLOC_CLS_CD"];
            // Class 0 means the row has nothing to show. The result then stays empty, and the
            // callers that join several rows skip empty results.
            if (0 != alloc_cls)
            {
                ushort alloc_dtTg = (ushort)blRow["ALLOC_DT_TG_ID"];
                ushort alloc_dt = (ushort)blRow["ALLOC_DT_ID"];
                ushort alloc_Typ = (ushort)blRow["ALLOC_DT_TYP_CD"];
                string alloc_cnst = (string)blRow["ALLOC_CNST"];
                // The five columns (class, tag, data ID, type, constant) go to
                // DataHelper.MakeData, and the Data object's ToString fills the single placeholder
                // of the format.
                Data.Data data = dataHelper.MakeData(alloc_cls, alloc_dtTg, alloc_dt, alloc_Typ, alloc_cnst);

                actionContent = string.Format(format, data.ToString());
            }
            return actionContent;
        }

        /// <summary>
        /// DB通信アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRows">割付定義テーブルの行</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        private static string MakeActionContentDBComDetail(DataRow[] blRows, DataHelper dataHelper)
        {
            // Joins the per-row texts with the resource delimiter, adding the delimiter only
            // before a non-empty text that follows earlier text. Example: three rows where the
            // middle one has class 0 give "A", delimiter, "C". An empty array, or rows that all
            // have class 0, give an empty string.
            StringBuilder actionContent = new StringBuilder();
            string delimiter = Properties.Resources.JobCommon_ActionContent_Delimiter;

            string format = Properties.Resources.JobCommon_ActionContent_DBComDetail;
            foreach (DataRow row in blRows)
            {
                string content = MakeActionContentDBComDetail(row, dataHelper, format);
                if (string.Empty != content)
                {
                    if (0 < actionContent.Length)
                    {
                        actionContent.Append(delimiter);
                    }
                    actionContent.Append(content);
                }
            }

            return actionContent.ToString();
        }

        /// <summary>
        /// ストアドプロシージャ パターンの動作概要を生成する
        /// </summary>
        /// <param name="blRows">割付定義テーブルの行</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        private static string MakeActionContentStoredProcDetail(DataRow[] blRows, DataHelper dataHelper)
        {
            // Joins the rows the same way as the DB overload, but the result is always wrapped in
            // the resource brackets, even when no row produces text. An empty input therefore
            // yields just the left bracket followed by the right bracket.
            StringBuilder actionContent = new StringBuilder();
            string delimiter = Properties.Resources.JobCommon_ActionContent_Delimiter;

            //入力パターン の場合、「[]」で括る
            string format = Properties.Resources.JobCommon_ActionContent_StoredProcDetail;
            string bracketLeft = Properties.Resources.JobCommon_BracketLeft;
            actionContent.Append(bracketLeft);
            foreach (DataRow row in blRows)
            {
                string content = MakeActionContentDBComDetail(row, dataHelper, format);
                if (string.Empty != content)
                {
                    // A length greater than the left bracket's length means at least one entry has
                    // already been appended after the bracket, so a delimiter is needed before the
                    // next one.
                    if (bracketLeft.Length < actionContent.Length)
                    {
                        actionContent.Append(delimiter);
                    }
                    actionContent.Append(content);
                }
            }
            actionContent.Append(Properties.Resources.JobCommon_BracketRight);

            return actionContent.ToString();
        }

        /// <summary>
        /// DB通信アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRowAction">アクション定義テーブルの1行</param>
        /// <param name="blTableDBCom">DB通信定義テーブル</param>
        /// <param name="blTableAllocation">割付定義テーブル</param>
        /// <param name="blTableTableName">テーブル定義テーブル</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        public static string MakeActionContentDBCom(DataRow blRowAction,
                                                    DataTable blTableDBCom, DataTable blTableAllocation, DataTable blTableTableName,
                                                    DataHelper dataHelper)
        {
            // Returns empty unless exactly one DB-communication row matches the action's job ID,
            // routine type and action ID. A missing or duplicated definition therefore produces no
            // summary at all.
            string actionContent = string.Empty;

            ushort jbId = (ushort)blRowAction["JB_ID"];
            ushort rtnTyp = (ushort)blRowAction["RTN_TYP_CD"];
            ushort actId = (ushort)blRowAction["ACT_ID"];

            // The filter writes each key as a quoted literal. Example: job 5, routine type 2,
            // action 1 give JB_ID='5' AND RTN_TYP_CD='2' AND ACT_ID='1'.
            DataRow[] hitDBCom = blTableDBCom.Select(
                                    string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId
                                                    )
                                                  );
            if (1 == hitDBCom.Length)
            {
                //DB通信定義が該当
                DataRow rowDBCom = hitDBCom[0];
                ushort tblId = (ushort)rowDBCom["TBL_ID"];

                //テーブル名を取得する
                string tableName = string.Empty;
                // The table name stays empty unless exactly one TBL_ID row matches, but the
                // summary is still built, just without a name.
                DataRow[] hitTableName = blTableTableName.Select(
                                            string.Format("{0}='{1}'", "TBL_ID", tblId)
                                                        );
                if (1 == hitTableName.Length)
                {
                    //テーブル定義が該当
                    tableName = (string)hitTableName[0]["TBL_NM"];
                }

                // COM_TYP_CD values 1 to 7 each pick their own resource format. Any other code
                // leaves the summary empty even though the definition row matched.
                ushort comType = (ushort)rowDBCom["COM_TYP_CD"];
                // Only allocation rows with DLT_FG 0 are used. Every type except DELETE repeats
                // this filter; DELETE formats only the table name and reads no allocation rows.
                if (1 == comType)
                {
                    //①SELECT文発行
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitAllocations = blTableAllocation.Select(query);
                    string options = MakeActionContentDBComDetail(hitAllocations, dataHelper);
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_Select, tableName, options);
                }
                else if (2 == comType)
                {
                    //②INSERT文発行
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitOptions = blTableAllocation.Select(query);
                    string options = MakeActionContentDBComDetail(hitOptions, dataHelper);
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_Insert, tableName, options);
                }
                else if (3 == comType)
                {
                    //③UPDATE文発行
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitOptions = blTableAllocation.Select(query);
                    string options = MakeActionContentDBComDetail(hitOptions, dataHelper);
                    string ihv = string.Empty;
                    // NO_TRGT_INS_FG 1 selects the "insert when no target" text. Any other value,
                    // not only 0, selects the "not used" text.
                    if (1 == (ushort)rowDBCom["NO_TRGT_INS_FG"])
                    {
                        ihv = Properties.Resources.CommonDefine_NoTargetInsert_Use;
                    }
                    else
                    {
                        ihv = Properties.Resources.CommonDefine_NoTargetInsert_NotUse;
                    }
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_Update, tableName, options, ihv);
                }
                else if (4 == comType)
                {
                    //④DELETE文発行
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_Delete, tableName);
                }
                else if (5 == comType)
                {
                    //⑤複数件SELECT文発行
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitAllocations = blTableAllocation.Select(query);
                    string options = MakeActionContentDBComDetail(hitAllocations, dataHelper);

                    string recordMax = string.Empty;
                    // MAX_REC_FG 1 adds the record-limit clause built from the MAX_REC_* columns
                    // through MakeData. Otherwise recordMax stays empty, and the format gets an
                    // empty third argument.
                    ushort flagRec = (ushort)rowDBCom["MAX_REC_FG"];
                    if (1 == flagRec)
                    {
                        ushort readClass = (ushort)rowDBCom["MAX_REC_CLS_CD"];
                        ushort recdtTg = (ushort)rowDBCom["MAX_REC_DT_TG_ID"];
                        ushort recDt = (ushort)rowDBCom["MAX_REC_DT_ID"];
                        ushort recTyp = (ushort)rowDBCom["MAX_REC_DT_TYP_CD"];
                        string recCnst = (string)rowDBCom["MAX_REC_CNST"];
                        Data.Data data = dataHelper.MakeData(readClass, recdtTg, recDt, recTyp, recCnst);

                        recordMax = string.Format(Properties.Resources.JobCommon_ActionContent_MultiSelect_MaxRecord, data);
                    }
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_MultiSelect, tableName, options, recordMax);
                }
                else if (6 == comType)
                {
                    //⑥ストアドプロシージャ発行
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitAllocations = blTableAllocation.Select(query);
                    // Stored procedures use the bracketed join, so their parameter list always
                    // appears inside brackets, even when it is empty.
                    string options = MakeActionContentStoredProcDetail(hitAllocations, dataHelper);
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_StoredProcedure, tableName, options);
                }
                else if (7 == comType)
                {
                    //⑦複数件INSERT
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId,
                                                    "DLT_FG", (ushort)0
                                                    );
                    DataRow[] hitAllocations = blTableAllocation.Select(query);
                    string options = MakeActionContentDBComDetail(hitAllocations, dataHelper);

                    string recordMax = string.Empty;
                    ushort flagRec = (ushort)rowDBCom["MAX_REC_FG"];
                    if (1 == flagRec)
                    {
                        ushort readClass = (ushort)rowDBCom["MAX_REC_CLS_CD"];
                        ushort recdtTg = (ushort)rowDBCom["MAX_REC_DT_TG_ID"];
                        ushort recDt = (ushort)rowDBCom["MAX_REC_DT_ID"];
                        ushort recTyp = (ushort)rowDBCom["MAX_REC_DT_TYP_CD"];
                        string recCnst = (string)rowDBCom["MAX_REC_CNST"];
                        Data.Data data = dataHelper.MakeData(readClass, recdtTg, recDt, recTyp, recCnst);

                        // Multi-row INSERT reads the same MAX_REC_* columns as multi-row SELECT,
                        // but formats them with the insert-record resource instead of the
                        // max-record one.
                        recordMax = string.Format(Properties.Resources.JobCommon_ActionContent_MultiInsert_InsertRecord, data);
                    }
                    actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_MultiInsert, tableName, options, recordMax);
                }

            }
            return actionContent;
        }

        /// <summary>
        /// 外部通信アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRowAction">アクション定義テーブルの1行</param>
        /// <param name="blTableCom">外部通信アクション通信用パラメータ定義テーブル</param>
        /// <param name="blTableResult">演算実行結果格納用テーブル</param>
        /// <param name="blTableBaseline">演算ベースライン判定用テーブル</param>
        /// <param name="blTableServerName">サーバID定義テーブル</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        public static string MakeActionContentExternalCom(DataRow blRowAction,
                                                            DataTable blTableCom, DataTable blTableResult, DataTable blTableBaseline, DataTable blTableServerName,
                                                            DataHelper dataHelper)
        {
            // Needs exactly one matching row in each of the parameter, result and baseline tables.
            // If any of the three has zero rows or several, the summary is empty.
            string actionContent = string.Empty;

            ushort jbId = (ushort)blRowAction["JB_ID"];
            ushort rtnTyp = (ushort)blRowAction["RTN_TYP_CD"];
            ushort actId = (ushort)blRowAction["ACT_ID"];

            //外部通信関連定義テーブルからレコードを取得
            DataRow[] hitTag = blTableCom.Select(
                                    string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId
                                                    )
                                                  );
            // The result table supplies PRG_RTN_FG and RSLT_FG, and the baseline table supplies
            // JDGMNT_FG. All three lookups use the same three-key filter.
            DataRow[] hitResult = blTableResult.Select(
                                    string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId
                                                    )
                                                  );
            DataRow[] hitBaselin = blTableBaseline.Select(
                                    string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                                                    "JB_ID", jbId,
                                                    "RTN_TYP_CD", rtnTyp,
                                                    "ACT_ID", actId
                                                    )
                                                  );
            //レコードが1件ずつ定義されている場合
            if (1 == hitTag.Length && 1 == hitResult.Length && 1 == hitBaselin.Length)
            {
                DataRow rowTag = hitTag[0];
                DataRow rowResult = hitResult[0];
                DataRow rowBaseline = hitBaselin[0];

                ushort srvId = (ushort)rowTag["SRV_ID"];

                //サーバ名を取得する
                string serverName = string.Empty;
                // The server name stays empty unless exactly one SRV_ID row matches. The summary
                // is still produced in that case.
                DataRow[] hitServerName = blTableServerName.Select(
                                            string.Format("{0}='{1}'", "SRV_ID", srvId)
                                                        );
                if (1 == hitServerName.Length)
                {
                    //サーバ名定義が該当
                    serverName = (string)hitServerName[0]["SRV_NM"];
                }

                //送信コマンドを取得する
                string command = (string)rowTag["SND_CMD"];

                //プログラム戻り値保存判定区分を取得する
                ushort recFlag = (ushort)rowResult["PRG_RTN_FG"];
                string record = string.Empty;
                // Each flag maps 1 to one resource text and any other value to the other. RSLT_FG
                // and JDGMNT_FG below follow the same rule.
                if (1 == recFlag)
                {
                    record = Properties.Resources.CommonDefine_ActinStay_Stay;   //プログラム戻り値スタックに一時保存する
                }
                else
                {
                    record = Properties.Resources.CommonDefine_ActinStay_NotStay; //一時保存しない
                }

                //戻り値待ち区分を取得する
                ushort returnFlag = (ushort)rowResult["RSLT_FG"];
                string returnType = string.Empty;
                if (1 == returnFlag)
                {
                    returnType = Properties.Resources.CommonDefine_ProgramReturn_Wait;
                }
                else
                {
                    returnType = Properties.Resources.CommonDefine_ProgramReturn_NotWait;
                }

                //数値判定有無を取得する
                ushort judgmentFlag = (ushort)rowBaseline["JDGMNT_FG"];
                string judgment = string.Empty;
                if (1 == judgmentFlag)
                {
                    judgment = Properties.Resources.CommonDefine_NumJudgement_Judgement;     //判定する
                }
                else
                {
                    judgment = Properties.Resources.CommonDefine_NumJudgement_NoJudgement;    //判定しない
                }

                // Format arguments in order: server name, send command, return-value saving text,
                // wait text and judgment text.
                actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_External, serverName, command, record, returnType, judgment);
            }
            return actionContent;
        }

        /// <summary>
        /// 演算アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRow">演算定義テーブルの1行</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <param name="format">表示フォーマット</param>
        /// <param name="format2">表示フォーマット（代入側）</param>
        /// <returns>生成した動作概要</returns>
        private static string MakeActionContentOperationDetail(DataRow blRow, DataHelper dataHelper, string format, string format2)
        {
            // The map is rebuilt on every call. The indexer lookup below throws
            // KeyNotFoundException for an OP_TYP_CD that is not listed here. Code 0 yields an
            // empty operator text.
            Dictionary<ushort, string> operation = new Dictionary<ushort, string>()
            {
                { (ushort)0,            string.Empty },
                { (ushort)501,          Properties.Resources.CommonDefine_OperationType_Assign },   //代入
                { (ushort)1,            Properties.Resources.CommonDefine_OperationType_Plus },     //+
                { (ushort)2,            Properties.Resources.CommonDefine_OperationType_Minus },    //-
                { (ushort)3,            Properties.Resources.CommonDefine_OperationType_Mul },      //*
                { (ushort)4,            Properties.Resources.CommonDefine_OperationType_Div },      ///
                { (ushort)5,            Properties.Resources.CommonDefine_OperationType_Mod },      //%
                { (ushort)101,          Properties.Resources.CommonDefine_OperationType_Concat },     //文字列連結
                { (ushort)102,          Properties.Resources.CommonDefine_OperationType_Length },   //文字列長
                { (ushort)103,          Properties.Resources.CommonDefine_OperationType_Right },    //文字列右側抽出
                { (ushort)104,          Properties.Resources.CommonDefine_OperationType_Left },     //文字列左側抽出
                { (ushort)105,          Properties.Resources.CommonDefine_OperationType_Upper },    //文字列大文字変換
                { (ushort)106,          Properties.Resources.CommonDefine_OperationType_Lower },    //文字列小文字変換
                { (ushort)107,          Properties.Resources.CommonDefine_OperationType_RTrim },    //文字列右トリム
                { (ushort)108,          Properties.Resources.CommonDefine_OperationType_LTrim },    //文字列左トリム
                { (ushort)201,          Properties.Resources.CommonDefine_OperationType_And },      //And
                { (ushort)202,          Properties.Resources.CommonDefine_OperationType_Or },       //Or
                { (ushort)203,          Properties.Resources.CommonDefine_OperationType_Xor },      //Xor
                { (ushort)204,          Properties.Resources.CommonDefine_OperationType_RShift },   //右シフト
                { (ushort)205,          Properties.Resources.CommonDefine_OperationType_LShift },   //左シフト
                { (ushort)301,          Properties.Resources.CommonDefine_OperationType_DateAdd },  //日時加算
                { (ushort)302,          Properties.Resources.CommonDefine_OperationType_DateElem }, //日時要素抽出
                { (ushort)303,          Properties.Resources.CommonDefine_OperationType_DateDiff }, //日時差分抽出
                { (ushort)401,          Properties.Resources.CommonDefine_OperationType_Str2Int },  //文字列型から整数型
                { (ushort)402,          Properties.Resources.CommonDefine_OperationType_Str2Real }, //文字列型から浮動小数点数型
                { (ushort)403,          Properties.Resources.CommonDefine_OperationType_Int2Str },  //整数型から文字列型
                { (ushort)404,          Properties.Resources.CommonDefine_OperationType_Real2Str }, //浮動小数点数型から文字列型
                { (ushort)405,          Properties.Resources.CommonDefine_OperationType_Date2Str }, //日時型から文字列型
                { (ushort)406,          Properties.Resources.CommonDefine_OperationType_Str2Date }, //文字列型→日時型
            };

            string actionContent = string.Empty;
            // ODR becomes the first placeholder, so each operation line carries its order number.
            ushort order = (ushort)blRow["ODR"];

            ushort sub_cls = (ushort)blRow["SUB_CLS_CD"];
            ushort sub_dtTg = (ushort)blRow["SUB_DT_TG_ID"];
            ushort sub_dt = (ushort)blRow["SUB_DT_ID"];
            // The destination is built with type 0 and an empty constant, so only its class, tag
            // and data ID shape its text.
            Data.Data sub = dataHelper.MakeData(sub_cls, sub_dtTg, sub_dt, (ushort)0, string.Empty);

            ushort src1_cls = (ushort)blRow["SRC1_CLS_CD"];
            ushort src1_dtTg = (ushort)blRow["SRC1_DT_TG_ID"];
            ushort src1_dt = (ushort)blRow["SRC1_DT_ID"];
            ushort src1_Typ = (ushort)blRow["SRC1_DT_TYP_CD"];
            string src1_cnst = (string)blRow["SRC1_CNST"];
            Data.Data src1 = dataHelper.MakeData(src1_cls, src1_dtTg, src1_dt, src1_Typ, src1_cnst);

            ushort src2_cls = (ushort)blRow["SRC2_CLS_CD"];
            ushort src2_dtTg = (ushort)blRow["SRC2_DT_TG_ID"];
            ushort src2_dt = (ushort)blRow["SRC2_DT_ID"];
            ushort src2_Typ = (ushort)blRow["SRC2_DT_TYP_CD"];
            string src2_cnst = (string)blRow["SRC2_CNST"];
            Data.Data src2 = dataHelper.MakeData(src2_cls, src2_dtTg, src2_dt, src2_Typ, src2_cnst);
            string src2Content;
            // A reference comparison with Data.Data.Empty decides whether a second source exists.
            // When MakeData returns that shared instance, the second part is empty; otherwise
            // format2 wraps the source text.
            if (object.ReferenceEquals(Data.Data.Empty, src2))
            {
                src2Content = string.Empty;
            }
            else
            {
                src2Content = string.Format(format2, src2.ToString());
            }


            string opStr = operation[(ushort)blRow["OP_TYP_CD"]];

            // Placeholders: {0} is the order (ODR), {1} the destination, {2} the first source, {3}
            // the operator text and {4} the formatted second-source part or an empty string.
            actionContent = string.Format(format, new object[] { order, sub.ToString(), src1.ToString(), opStr, src2Content });

            return actionContent;
        }

        /// <summary>
        /// 演算アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRows">演算定義テーブルの行</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        private static string MakeActionContentOperationDetail(DataRow[] blRows, DataHelper dataHelper)
        {
            // Unlike the DB overloads, every row's text is joined, even an empty one, with a
            // delimiter between consecutive rows. Example: rows r0, r1 and r2 give r0, delimiter,
            // r1, delimiter, r2. No rows give an empty string.
            StringBuilder actionContent = new StringBuilder();
            string delimiter = Properties.Resources.JobCommon_ActionContent_Delimiter;

            string format = Properties.Resources.JobCommon_ActionContent_OperationDetail;
            string format2 = Properties.Resources.JobCommon_ActionContent_OperationDetail2;
            if (0 < blRows.Length)
            {
                DataRow row = blRows[0];
                actionContent.Append(MakeActionContentOperationDetail(row, dataHelper, format, format2));
            }

            // Starts at 1 because row 0 was appended above without a leading delimiter.
            for (int j = 1; j < blRows.Length; j++)
            {
                DataRow row = blRows[j];
                actionContent.Append(delimiter);
                actionContent.Append(MakeActionContentOperationDetail(row, dataHelper, format, format2));
            }



            return actionContent.ToString();
        }

        /// <summary>
        /// 演算アクションの動作概要を生成する
        /// </summary>
        /// <param name="blRowAction">アクション定義テーブルの1行</param>
        /// <param name="blTableOparations">演算定義テーブル</param>
        /// <param name="dataHelper">DataHelper</param>
        /// <returns>生成した動作概要</returns>
        public static string MakeActionContentOperation(DataRow blRowAction,
                                                        DataTable blTableOparations, DataHelper dataHelper)
        {
            // Unlike the DB and external summaries, this always returns the formatted operation
            // text. With no matching rows, the options part is simply empty.
            string actionContent = string.Empty;

            ushort jbId = (ushort)blRowAction["JB_ID"];
            ushort rtnTyp = (ushort)blRowAction["RTN_TYP_CD"];
            ushort actId = (ushort)blRowAction["ACT_ID"];

            // Only rows whose DLT_FG is 0 are summarised, using the same quoted-literal filter
            // form as the DB-communication lookups.
            string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'",
                                            "JB_ID", jbId,
                                            "RTN_TYP_CD", rtnTyp,
                                            "ACT_ID", actId,
                                            "DLT_FG", (ushort)0
                                          );

            DataRow[] hitOparations = blTableOparations.Select(query);
            string options = MakeActionContentOperationDetail(hitOparations, dataHelper);
            actionContent = string.Format(Properties.Resources.JobCommon_ActionContent_Operation, options);

            return actionContent;
        }

        /// <summary>
        /// トリガー アクセス方法をBL⇒UIで変換する
        /// </summary>
        /// <param name="blAccessKind">アクセス方法（ビジネスロジック用）</param>
        /// <param name="blInterval">任意間隔</param>
        /// <param name="uiAccessKind">アクセス方法（ユーザーインタフェース用）</param>
        /// <param name="uiInterval">任意間隔</param>
        internal static void BL2UIToriggerAccessInfo(ushort blAccessKind, ushort blInterval,
                                                out ushort uiAccessKind, out ushort uiInterval)
        {
            // 0xFFFF is the result for an unknown kind and matches the blank entry of the grid
            // access-method list. The interval is copied unchanged for every kind.
            uiAccessKind = 0xFFFF;
            uiInterval = blInterval;

            switch (blAccessKind)
            {
                case 1:
                    uiAccessKind = 10;
                    break;

                case 2:
                    // Business-logic kind 2 with interval 3 becomes HS control sync scan (21); any
                    // other interval stays HS control (20). Example: (2, 3) gives (21, 3), (2, 1)
                    // gives (20, 1) and (1, 5) gives (10, 5).
                    uiAccessKind = (blInterval == 3) ? (ushort)21 : (ushort)20;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 読出し対象アクセス方法をUI⇒BLで変換する
        /// </summary>
        /// <param name="uiAccessKind">アクセス方法（ユーザーインタフェース用）</param>
        /// <param name="uiInterval">任意間隔</param>
        /// <param name="blAccessKind">アクセス方法（ビジネスロジック用）</param>
        /// <param name="blInterval">任意間隔</param>
        internal static void UI2BLToriggerAccessInfo(ushort uiAccessKind, ushort uiInterval,
                                                out ushort blAccessKind, out ushort blInterval)
        {
            // Unknown UI codes give 0xFFFF and interval 0.
            blAccessKind = 0xFFFF;
            blInterval = 0;

            switch (uiAccessKind)
            {
                case 10:
                    blAccessKind = 1;
                    blInterval = uiInterval;
                    break;
                case 20:
                    blAccessKind = 2;
                    blInterval = uiInterval;
                    break;
                // Sync scan has no free interval: it always maps to kind 2 with interval 3, which
                // BL2UIToriggerAccessInfo turns back into 21. A UI value of 20 with interval 3
                // also maps to (2, 3), so it reads back as 21.
                case 21:
                    blAccessKind = 2;
                    blInterval = 3;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// イベント条件式の行かどうかを判定する
        /// </summary>
        /// <param name="combination">構成</param>
        /// <param name="order">行番号</param>
        /// <returns>イベントの可否</returns>
        internal static bool IsEventRow(ushort combination, ushort order)
        {
            // Connection types 1 and 2 treat every row as an event row. Type 4 treats rows with
            // order above 1 as event rows, and order 0 or 1 as the cycle row. All other types
            // return false. Example: (4, 1) gives false, (4, 2) gives true and (3, 1) gives false.
            switch (combination)
            {
                case 1:
                case 2:
                    return true;
                case 4:
                    if (1 < order)
                    {
                        return true;
                    }
                    break;
                default:
                    break;

            }
            return false;
        }

        /// <summary>
        /// トリガー 条件種類をBL⇒UIで変換する
        /// </summary>
        /// <param name="blConditionType">条件種類（ビジネスロジック用）</param>
        /// <param name="combinationType">ジョブ内条件グループ 連結タイプ</param>
        /// <param name="order">行番号</param>
        /// <returns>条件種類（ユーザーインタフェース用）</returns>
        internal static ushort BL2UIConditionType(ushort blConditionType, ushort combinationType, ushort order)
        {
            // Unknown business-logic codes give 0, which is the "none" entry in
            // SetComboConditionType.
            ushort uiConditionType = 0;
            switch (blConditionType)
            {
                case 1:
                    uiConditionType = 10;                 //値監視
                    break;
                case 6:
                    uiConditionType = 60;         //値変化
                    break;
                // Code 2 is shared by fixed time and periodic fixed time, so the UI code is chosen
                // by the row's role: IsEventRow true gives 20, false gives 21. Example: connection
                // 4 with order 1 gives 21, and connection 1 with order 1 gives 20.
                case 2:
                    //特殊(イベント・周期条件を判定する)
                    bool isEvent = IsEventRow(combinationType, order);
                    if (isEvent)
                    {
                        uiConditionType = 20;              //定刻
                    }
                    else
                    {
                        uiConditionType = 21;        //周期定刻
                    }
                    break;
                case 3:
                    uiConditionType = 30;                //周期
                    break;
                case 4:
                    uiConditionType = 40;            //ユニット状態
                    break;
                case 5:
                    uiConditionType = 50;            //ハンドシェイク
                    break;
                default:
                    break;
            }

            return uiConditionType;
        }

        /// <summary>
        /// トリガー 条件種類をUI⇒BLで変換する
        /// </summary>
        /// <param name="uiConditionType">条件種類（ユーザーインタフェース用）</param>
        /// <returns>条件種類（ビジネスロジック用）</returns>
        internal static ushort UI2BLConditionType(ushort uiConditionType)
        {
            // Inverse of BL2UIConditionType. 20 and 21 both collapse to 2, so the event-or-cycle
            // distinction is not carried in the result and is rebuilt from the connection type and
            // order on the way back. Unknown codes give 0.
            ushort blConditionType = 0;
            switch (uiConditionType)
            {
                case 10:               //値監視
                    blConditionType = 1;
                    break;

                case 20:                //定刻
                case 21:        //周期定刻
                    blConditionType = 2;
                    break;
                case 30:                //周期
                    blConditionType = 3;
                    break;
                case 40:           //ユニット状態
                    blConditionType = 4;
                    break;
                case 60:        //値変化
                    blConditionType = 6;
                    break;
                case 50:           //ハンドシェイク
                    blConditionType = 5;
                    break;
                default:
                    break;
            }

            return blConditionType;
        }

        /// <summary>
        /// ボタン状態
        /// </summary>
        public enum ButtonState : int
        {
            /// <summary>
            /// Values 0 to 4 are square button states and 5 to 9 are the arrow states in the same
            /// order, so a square state plus 5 is its arrow counterpart.
            /// </summary>
            ActSquare = 0,
            NonActSquare = 1,
            SelectSquare = 2,
            CheckSquare = 3,
            SelectCheckSquare = 4,
            ActArrow = 5,
            NonActArrow = 6,
            SelectArrow = 7,
            CheckArrow = 8,
            SelectCheckArrow = 9,
        }

        /// <summary>
        /// DB通信設定ページ
        /// </summary>
        public enum DBComPage : int
        {
            /// <summary>
            /// Page indices 0 to 10. The option pages 3 to 9 follow the same order as DB
            /// communication types 1 to 7 in MakeActionContentDBCom (select, insert, update,
            /// delete, multi-select, stored procedure, multi-insert), so each page value is the
            /// type code plus 2.
            /// </summary>
            Assign = 0,
            Narrow = 1,
            Sort = 2,
            SelectOption = 3,
            InsertOption = 4,
            UpdateOption = 5,
            DeleteOption = 6,
            MultiSelectOption = 7,
            StoredProcedureOption = 8,
            MultiInsertOption = 9,
            Notice = 10,
        }

        /// <summary>
        /// ジョブバーのボタン形状
        /// </summary>
        public enum JobBarButtonShape : int
        {
            /// <summary>
            /// Shapes 0 and 1 match the two halves of ButtonState: squares 0 to 4 and arrows 5 to
            /// 9.
            /// </summary>
            Square = 0,
            Arrow = 1,
        }

        /// <summary>
        /// ジョブ設定ページ
        /// </summary>
        public enum JobPage : int
        {
            /// <summary>
            /// 0 means no page. ReadOut sits between Trigger and PreProcess, so the page values 1
            /// to 7 run from composition to debug.
            /// </summary>
            None = 0,
            Composition = 1,
            Trigger = 2,
            ReadOut = 3,
            PreProcess = 4,
            MainProcess = 5,
            PostProcess = 6,
            Debug = 7,
        }

        /// <summary>
        /// ジョブ設定ステータス グループ種別
        /// </summary>
        /// <summary>
        /// メイン処理の異常時動作（FLD_MN_BHVR_CD）
        /// </summary>
        public enum FailedBehaviorMain : ushort
        {
            /// <summary>メイン処理を開始</summary>
            Main = Common.CommonDefine.FailedBehavior.MainProcess,
            /// <summary>後処理を開始</summary>
            Post = Common.CommonDefine.FailedBehavior.PostProcess,
            /// <summary>ジョブを終了</summary>
            End = Common.CommonDefine.FailedBehavior.EndJob,
        }

        /// <summary>
        /// メイン処理の異常時通知（FLD_MN_NTC_FG）
        /// </summary>
        public enum FailedNoticeMain : ushort
        {
            /// <summary>通知する</summary>
            Use = Common.CommonDefine.MainNotice.Use,
        }

        /// <summary>
        /// メイン処理の取消時動作（CNCL_MN_BHVR_CD）
        /// </summary>
        public enum FailedBehaviorCancelMain : ushort
        {
            /// <summary>アクションを中止してメイン処理へ</summary>
            ActionStop = Common.CommonDefine.CancelBehavior.MainProcess,
        }

        /// <summary>
        /// DBバッファリングの種別（DB_BUF_CD）
        /// </summary>
        public enum DBBufferingType : ushort
        {
            /// <summary>トリガ版（バッファ1）</summary>
            Trigger = Common.CommonDefine.DBBufferingType.Buf1,
            /// <summary>常設版（バッファ2）</summary>
            Always = Common.CommonDefine.DBBufferingType.Buf2,
        }

        /// <summary>
        /// アクション種別（ACT_TYP_CD）
        /// </summary>
        public enum ActionKind : ushort
        {
            /// <summary>DB通信</summary>
            DBCom = Common.CommonDefine.ActionType.DBCom,
            /// <summary>演算</summary>
            OP = Common.CommonDefine.ActionType.Operation,
        }

        /// <summary>
        /// DB通信種別（COM_TYP_CD）
        /// </summary>
        public enum DBComKindCode : ushort
        {
            /// <summary>SELECT</summary>
            GetDBCom = Common.CommonDefine.DBComType.DBSelect,
            /// <summary>INSERT</summary>
            InsertDBCom = Common.CommonDefine.DBComType.DBInsert,
            /// <summary>UPDATE</summary>
            UpdateDBCom = Common.CommonDefine.DBComType.DBUpdate,
            /// <summary>DELETE</summary>
            DeleteDBCom = Common.CommonDefine.DBComType.DBDelete,
            /// <summary>複数行SELECT</summary>
            SelectDBCom = Common.CommonDefine.DBComType.DBMultiSelect,
            /// <summary>ストアドプロシージャ</summary>
            ExecuteDBComProcedure = Common.CommonDefine.DBComType.StoredProcedure,
            /// <summary>複数行INSERT</summary>
            MultiInsertDBCom = Common.CommonDefine.DBComType.DBMultiInsert,
        }

        /// <summary>
        /// ジョブのステータス確認結果の種類（STATUS_CONTENT の STATUS_CODE）
        /// </summary>
        public enum CheckStatusKind : ushort
        {
            /// <summary>稼働中</summary>
            Trigger = 1,
            /// <summary>編集ロック</summary>
            Action = 2,
            /// <summary>別originのロック</summary>
            JobSettingEachDevice = 3,
            /// <summary>別OLPからのアクセス</summary>
            JobSettingInGroup = 4,
            /// <summary>削除</summary>
            Schedule = 5,
            /// <summary>パージ</summary>
            AliveConfirmation = 6,
            /// <summary>同名ジョブ稼働中</summary>
            ActionInGroup = 15,
        }

        /// <summary>
        /// エラー表示先のキー区分（ERROR_NOTE1 の上位）
        /// </summary>
        public enum VIEW_ERR_ATTR_KIND : int
        {
            /// <summary>トリガ条件</summary>
            TRIGGER = 0x110,
            /// <summary>ジョブの項目（トリガ条件の組み合わせ）</summary>
            TRIGGER_CONDITION_COMBINATION = 0x190,
        }

        /// <summary>
        /// Group kinds 1 to 5 for the job setting status. JobSummaryStatusGroupKind also uses 1 for
        /// device, but gives field the value 2 instead of 3.
        /// </summary>
        internal static class JobSettingStatusGroupKind
        {
            internal const ushort Device = 1;
            internal const ushort Global = 2;
            internal const ushort Field = 3;
            internal const ushort Date = 4;
            internal const ushort String = 5;
        }

        /// <summary>
        /// ジョブ設定ステータス 項目インデックス
        /// </summary>
        internal static class JobSettingStatusItemIndex
        {
            /// <summary>
            /// Item positions 0 to 13 of the job setting status. Length is 14, one past the last
            /// index, and so equals the item count.
            /// </summary>
            internal const ushort JobTagElemTitle = 0;
            internal const ushort JobTagElemValue = 1;
            internal const ushort Comma1 = 2;
            internal const ushort JobDataNumValue = 3;
            internal const ushort Comma2 = 4;
            internal const ushort JobAccessDataNumValue = 5;
            internal const ushort JobGlobalSizeTitle = 6;
            internal const ushort JobGlobalSizeValue = 7;
            internal const ushort JobFieldNumTitle = 8;
            internal const ushort JobFieldNumValue = 9;
            internal const ushort JobDateTypeTitle = 10;
            internal const ushort JobDateTypeValue = 11;
            internal const ushort JobStringSizeTitle = 12;
            internal const ushort JobStringSizeValue = 13;
            internal const ushort Length = 14;
        }

        /// <summary>
        /// ジョブ概要ステータス グループ種別
        /// </summary>
        internal static class JobSummaryStatusGroupKind
        {
            internal const ushort Device = 1;
            internal const ushort Field = 2;
        }

        /// <summary>
        /// ジョブ概要ステータス 項目インデックス
        /// </summary>
        internal static class JobSummaryStatusItemIndex
        {
            /// <summary>
            /// Item positions 0 to 5 of the job summary status. Unlike the setting index table,
            /// there is no Length constant.
            /// </summary>
            internal const ushort proDataNumTitle = 0;
            internal const ushort proDataNumValue = 1;
            internal const ushort Comma1 = 2;
            internal const ushort proAccessDataNumValue = 3;
            internal const ushort proFieldNumTitle = 4;
            internal const ushort proFieldNumValue = 5;
        }
    }
}
