using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル トリガ条件テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTriggerCondition
    {
        /// <summary>
        /// レコードサイズ（パラメータ値情報含む）
        /// </summary>
        internal UInt32 recordSize;

        /// <summary>
        /// ジョブID
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// 発生条件ID
        /// </summary>
        internal byte conditionID;

        /// <summary>
        /// 発生条件
        /// </summary>
        internal byte conditionType;

        /// <summary>
        /// 事前条件フラグ
        /// </summary>
        internal byte preconditionFlg;

        /// <summary>
        /// 発生条件（詳細）
        /// </summary>
        internal byte conditionDetailType;

        /// <summary>
        /// 対象区分
        /// </summary>
        internal byte targetClass;

        /// <summary>
        /// 対象TagID
        /// </summary>
        internal byte targetTagID;

        /// <summary>
        /// パディング(ユニット対象タグIDより上位上位16bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding1;

        /// <summary>
        /// 対象ComponentID
        /// </summary>
        internal UInt16 targetComponentID;

        /// <summary>
        /// 対象VariableID
        /// </summary>
        internal UInt16 targetVariableID;

        /// <summary>
        /// 判定条件
        /// </summary>
        internal byte comparingCondition;

        /// <summary>
        /// 比較対象区分
        /// </summary>
        internal byte comparingClass;

        /// <summary>
        /// 比較対象TagID
        /// </summary>
        internal byte comparingTagID;

        /// <summary>
        /// パディング(ユニット比較条件対象タグIDより上位上位16bit境界までパディング2に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding2;

        /// <summary>
        /// 比較対象ComponentID
        /// </summary>
        internal UInt16 comparingComponentID;

        /// <summary>
        /// 比較対象VariableID
        /// </summary>
        internal UInt16 comparingVariablleID;

        /// <summary>
        /// 設定条件
        /// </summary>
        internal sbyte toOnHour;

        /// <summary>
        /// 分
        /// </summary>
        internal sbyte toOnMinute;

        /// <summary>
        /// 秒
        /// </summary>
        internal sbyte toOnSecond;

        /// <summary>
        /// 解除条件
        /// </summary>
        internal sbyte toOffHour;

        /// <summary>
        /// 分
        /// </summary>
        internal sbyte toOffMinute;

        /// <summary>
        /// 秒
        /// </summary>
        internal sbyte toOffSecond;

        /// <summary>
        /// 月
        /// </summary>
        internal sbyte month;

        /// <summary>
        /// 日
        /// </summary>
        internal sbyte date;

        /// <summary>
        /// 曜日
        /// </summary>
        internal byte day;

        /// <summary>
        /// 週
        /// </summary>
        internal sbyte week;

        /// <summary>
        /// 周期倍率
        /// </summary>
        internal UInt16 cycleTime;

        /// <summary>
        /// 基準時
        /// </summary>
        internal byte baseHour;

        /// <summary>
        /// 分
        /// </summary>
        internal byte baseMinute;

        /// <summary>
        /// 秒
        /// </summary>
        internal byte baseSecond;

        /// <summary>
        /// 周期
        /// </summary>
        internal byte intervalTime;

        /// <summary>
        /// 単位
        /// </summary>
        internal byte intervalUnit;

        /// <summary>
        /// パディング(比較条件単位より上位上位32bit境界までパディング3に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 3)]
        byte[] padding3;

        /// <summary>
        /// 日付設定値サイズ
        /// </summary>
        internal UInt32 comparingConstSize;
    }
}
