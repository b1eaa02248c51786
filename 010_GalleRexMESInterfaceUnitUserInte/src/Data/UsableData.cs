/*
 * Builds the usability lookup tables of UsableData in one static constructor. ENABLE maps each V
 * flag to one of two delegates: ENBL and ARRY to alwaysEnabled, DSBL and UNSP to alwaysDisabled.
 * Six tables, TAG, LOCAL, GLOBAL, CONST, SYSTEM and MACRO, map every TYPE member to a row of V
 * flags read by position. The rows use only those four flags, so any flag read from any row has an
 * ENABLE entry. Rows are five flags wide in TAG, LOCAL, GLOBAL and CONST, four in SYSTEM and seven
 * in MACRO.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 利用可能制御クラス
    /// </summary>

    public static partial class DataCommon
    {
        public sealed partial class UsableData
        {
            /// <summary>
            /// The runtime runs this once, before the first access to a static member of UsableData
            /// or its first instance. None of the six flag tables reads ENABLE or another table
            /// while being built. Each collection initializer calls Dictionary.Add per entry, so a
            /// repeated TYPE key throws ArgumentException here. Any exception escaping this
            /// constructor surfaces as TypeInitializationException, and every later use of
            /// UsableData in the same application domain throws it again. So one bad row makes all
            /// seven tables unusable, not just the one being edited. Every row is its own new
            /// List&lt;V&gt;, so no two keys or tables share a row instance.
            /// </summary>
            static UsableData()
            {
                // Turns a flag into yes or no: ENBL and ARRY (usable as an array) are selectable,
                // DSBL and UNSP are not.
                ENABLE = new Dictionary<V, boolDelegate> {
                    { V.ENBL, alwaysEnabled },
                    { V.DSBL, alwaysDisabled },
                    { V.ARRY, alwaysEnabled },
                    { V.UNSP, alwaysDisabled }
                };

                // Tag items: one row per TYPE, one flag per editing mode, read by position. Each
                // row here holds five flags, and the last is always V.UNSP, whose check gives
                // false for any value. Example: TAG[TYPE.DBBufNumNtc] is DSBL, ENBL, DSBL, DSBL,
                // UNSP, so only index 1 holds ENBL. DBActAllocateMulti is the only row in any table holding
                // V.ARRY, in all four leading positions. All six tables list the same 44 TYPE keys
                // in the same order. A TYPE without a row makes the dictionary indexer throw
                // KeyNotFoundException, and a key added twice throws during type initialization.
                // So a new TYPE member needs exactly one row in each table. The rows are ordinary
                // List<V> instances, so writing into one changes that row for every later reader.
                TAG = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufClearReq, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.WatchTarget, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.WatchCompare, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ChangeTarget, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.HandshakeStart, new List<V>{ V.ENBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeEnd, new List<V>{ V.ENBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActWhereVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.OPActSubstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActFirstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActSecondVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.ARRY, V.ARRY, V.ARRY, V.ARRY, V.UNSP } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Local items use the same five-flag layout as TAG, with the last flag always
                // V.UNSP. They match TAG row for row except in three places. Every row from DBBufResendReq
                // to HandshakeEnd is fully disabled. The rows from PreRoutineFailedDst to ActExceptionNoticeDst are fully disabled.
                // DBActAllocateMulti holds DSBL instead of ARRY. ExtActReturnValSrc, DBActWhereVal and the rows from PreRoutineFailedSrc
                // down otherwise carry the same flags as TAG.
                LOCAL = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufClearReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.WatchTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.WatchCompare, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ChangeTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeStart, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeEnd, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActWhereVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.OPActSubstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActFirstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActSecondVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Global items use the same five-flag layout as TAG, with the last flag always
                // V.UNSP. They match TAG except that HandshakeStart and HandshakeEnd are disabled in every
                // position, where TAG enables index 0, and DBActAllocateMulti holds DSBL instead of ARRY.
                GLOBAL = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufClearReq, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.WatchTarget, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.WatchCompare, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ChangeTarget, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.HandshakeStart, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeEnd, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActWhereVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.OPActSubstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActFirstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActSecondVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Constant items use the same five-flag layout, with the last flag always V.UNSP.
                // This is the only table whose FieldDefaultVal row enables the four leading positions. The
                // other four-column tables disable FieldDefaultVal throughout, and MACRO enables only its
                // last position. Example: DBActMaximumNumVal is ENBL, ENBL, DSBL, DSBL here, while ExtActReturnValDst and
                // WatchTarget are disabled in every position. All step, column and coordinate rows
                // (DBBufResendReq to SeverAccessErrNtc, DBActReturnValDst to DBActSelectNumDst) are fully disabled.
                CONST = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufClearReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.WatchTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.WatchCompare, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ChangeTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeStart, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.HandshakeEnd, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActWhereVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.OPActSubstVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.OPActFirstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.OPActSecondVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } }
                };
                // System items hold only four flags per row, with no trailing V.UNSP. Index 4,
                // valid in the four tables above, throws ArgumentOutOfRangeException here. Any
                // index must be bounded by the row's own Count, not by a width shared across
                // tables. Example: PreRoutineFailedDst is DSBL, DSBL, ENBL, ENBL, so it is usable only at
                // indexes 2 and 3. MainRoutineFailedDst, PostRoutineFailedDst, DBBufferingNoticeDst, ActExceptionNoticeDst, OPActSubstVal, DBActAllocateSelect, DBActAllocateStoredOUT and
                // DBActAllocateStoredIO follow the same pattern.
                SYSTEM = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufClearReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.WatchTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.WatchCompare, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ChangeTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.HandshakeStart, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.HandshakeEnd, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActWhereVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.OPActSubstVal, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.OPActFirstVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.OPActSecondVal, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } }
                };
                // Macro items hold seven flags per row and no V.UNSP. Indexes 5 and 6 exist only
                // in this table, and index 4 is V.UNSP in four other tables and out of range in
                // SYSTEM. Example: DBActWhereVal is DSBL, ENBL, ENBL, ENBL, ENBL, DSBL, ENBL, so it is
                // usable at indexes 1 to 4 and 6. DBActAllocateUpdate and DBActAllocateInsert carry the same pattern.
                // DBActAllocateStoredIN differs only by disabling index 4. Index 0 is disabled in every row.
                // PreRoutineFailedSrc, MainRoutineFailedSrc and PostRoutineFailedSrc are enabled at indexes 5 and 6 only. FieldDefaultVal, DBBufferingNoticeSrc,
                // ActExceptionNoticeSrc, OPActFirstVal and OPActSecondVal are enabled at index 6 only.
                MACRO = new Dictionary<TYPE, List<V>> {
                    { TYPE.DBBufResendReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufClearReq, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufStatusNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufFullNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufNumNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufRateNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.SeverAccessErrNtc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.FieldDefaultVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.WatchTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.WatchCompare, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ChangeTarget, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.HandshakeStart, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.HandshakeEnd, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ExtActReturnValSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActWhereVal, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.PreRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.MainRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PostRoutineFailedDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBBufferingNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ActExceptionNoticeDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PreRoutineFailedSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.MainRoutineFailedSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PostRoutineFailedSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.DBBufferingNoticeSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.ActExceptionNoticeSrc, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.DBActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActInsertNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActDeleteNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActUpdateNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActTgtSingleNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActTgtMultiNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActSelectNumDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActMaximumNumVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ExtActReturnValDst, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.OPActSubstVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.OPActFirstVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.OPActSecondVal, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.DBActAllocateMulti, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActAllocateSelect, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActAllocateUpdate, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.DBActAllocateInsert, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.DBActAllocateStoredIN, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.DBActAllocateStoredOUT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.DBActAllocateStoredIO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } }
                };
            }
        }
    }
}
