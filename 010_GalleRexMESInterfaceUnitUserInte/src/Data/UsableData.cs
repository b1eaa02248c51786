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
            /// Runs once, before the first use of any static member of UsableData, and fills every
            /// lookup table. The runtime guarantees it runs only once, even with several threads.
            /// If any initializer here throws, for example on a repeated key, every later use of
            /// the class fails with TypeInitializationException. So one bad row disables all the
            /// checks.
            /// </summary>
            static UsableData()
            {
                // Turns a flag into yes or no for a given value. The ENBL check passes only a
                // value equal to V.ENBL. The DSBL check is its exact negation, so it passes
                // V.DSBL, V.ARRY and V.UNSP alike. The ARRY check runs the same test as ENBL, so
                // handing it V.ARRY itself gives false. The UNSP check gives false whatever it is
                // passed.
                ENABLE = new Dictionary<V, boolDelegate> {
                    { V.ENBL, delegate(object value) { return V.ENBL.Equals(value); } },
                    { V.DSBL, delegate(object value) { return !V.ENBL.Equals(value); } },
                    { V.ARRY, delegate(object value) { return V.ENBL.Equals(value); } },
                    { V.UNSP, delegate(object value) { return false; } }
                };

                // Tag items: one row per TYPE, one flag per editing mode, read by position. Each
                // row here holds five flags, and the last is always V.UNSP, whose check gives
                // false for any value. Example: TAG[TYPE.PRVSTPNM] is DSBL, ENBL, DSBL, DSBL,
                // UNSP, so only index 1 holds ENBL. PLLENM is the only row in any table holding
                // V.ARRY, in all four leading positions. All six tables list the same 44 TYPE keys
                // in the same order. A TYPE without a row makes the dictionary indexer throw
                // KeyNotFoundException, and a key added twice throws during type initialization.
                // So a new TYPE member needs exactly one row in each table. The rows are ordinary
                // List<V> instances, so writing into one changes that row for every later reader.
                TAG = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.STPNM, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPNM, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDTYP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDWD, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PTNHT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.TLRHT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.TLRHTL, new List<V>{ V.ENBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTU, new List<V>{ V.ENBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNRLEP, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNFLEP, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLNO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLCD, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLFLAG, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLALARM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLCOL, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLLNK, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLLNK, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLSID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLSNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLEID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLENM, new List<V>{ V.ARRY, V.ARRY, V.ARRY, V.ARRY, V.UNSP } },
                    { TYPE.PLLBWLT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTU, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHSR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHPR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLPRVL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Local items use the same five-flag layout as TAG, with the last flag always
                // V.UNSP. They match TAG row for row except in three places. Every row from STPID
                // to TLRHTU is fully disabled. The rows from PGLNO to PLLFLAG are fully disabled.
                // PLLENM holds DSBL instead of ARRY. UNRLEP, UNFLEP and the rows from PLLALARM
                // down otherwise carry the same flags as TAG.
                LOCAL = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.STPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDTYP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDWD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PTNHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTU, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNRLEP, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNFLEP, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLFLAG, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLALARM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLCOL, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLLNK, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLLNK, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLSID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLSNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLEID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLENM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLBWLT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTU, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHSR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHPR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLPRVL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Global items use the same five-flag layout as TAG, with the last flag always
                // V.UNSP. They match TAG except that TLRHTL and TLRHTU are disabled in every
                // position, where TAG enables index 0, and PLLENM holds DSBL instead of ARRY.
                GLOBAL = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.STPNM, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPID, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPNM, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDTYP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDWD, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PTNHT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.TLRHT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.TLRHTL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTU, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNRLEP, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNFLEP, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLNO, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLCD, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLFLAG, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLALARM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLCOL, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLLNK, new List<V>{ V.DSBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLLNK, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLSID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLSNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLEID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLENM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLBWLT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTU, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHSR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHPR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLPRVL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } }
                };
                // Constant items use the same five-flag layout, with the last flag always V.UNSP.
                // This is the only table whose GRDTYP row enables the four leading positions. The
                // other four-column tables disable GRDTYP throughout, and MACRO enables only its
                // last position. Example: PGLLNK is ENBL, ENBL, DSBL, DSBL here, while PLLLNK and
                // GRDWD are disabled in every position. All step, column and coordinate rows
                // (STPID to NXTSTPNM, PGLCOL to PGLJNT) are fully disabled.
                CONST = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.STPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.NXTSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.GRDTYP, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.GRDWD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PTNHT, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.TLRHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.TLRHTU, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNRLEP, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.UNFLEP, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLFLAG, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLALARM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PGLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PGLLNK, new List<V>{ V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLLNK, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLSID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLSNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLEID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLENM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLBWLT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLBWLTL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLBWLTU, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHSR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.UNSP } },
                    { TYPE.PLLWITHPR, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } },
                    { TYPE.PLLPRVL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.UNSP } }
                };
                // System items hold only four flags per row, with no trailing V.UNSP. Index 4,
                // valid in the four tables above, throws ArgumentOutOfRangeException here. Any
                // index must be bounded by the row's own Count, not by a width shared across
                // tables. Example: PGLNO is DSBL, DSBL, ENBL, ENBL, so it is usable only at
                // indexes 2 and 3. PGLNM, PLLNO, PLLCD, PLLFLAG, PLLSID, PLLBWLT, PLLWITHPR and
                // PLLPRVL follow the same pattern.
                SYSTEM = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.STPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PRVSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.NXTSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.GRDTYP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.GRDWD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PTNHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHTL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHTU, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.UNRLEP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.UNFLEP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLNO, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLNM, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLNO, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLCD, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLFLAG, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLALARM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLROW, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLLNK, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLLNK, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLSID, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLSNM, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLEID, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLENM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLBWLT, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLBWLTL, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLBWLTU, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLWITHSR, new List<V>{ V.ENBL, V.ENBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLWITHPR, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLPRVL, new List<V>{ V.DSBL, V.DSBL, V.ENBL, V.ENBL } }
                };
                // Macro items hold seven flags per row and no V.UNSP. Indexes 5 and 6 exist only
                // in this table, and index 4 is V.UNSP in four other tables and out of range in
                // SYSTEM. Example: UNFLEP is DSBL, ENBL, ENBL, ENBL, ENBL, DSBL, ENBL, so it is
                // usable at indexes 1 to 4 and 6. PLLBWLTL and PLLBWLTU carry the same pattern.
                // PLLWITHSR differs only by disabling index 4. Index 0 is disabled in every row.
                // PLLALARM, PGLID and PLLID are enabled at indexes 5 and 6 only. GRDTYP, PGLROW,
                // PLLROW, PLLSNM and PLLEID are enabled at index 6 only.
                MACRO = new Dictionary<TYPE, List<V>> {
                    { TYPE.STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.STPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.ROUTE_STPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PRVSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PRVSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.NXTSTPID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.NXTSTPNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.GRDTYP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.GRDWD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PTNHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHTL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.TLRHTU, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.UNRLEP, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.UNFLEP, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.PGLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLNO, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLCD, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLFLAG, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLALARM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PLLID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL, V.ENBL } },
                    { TYPE.PGLROW, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLROW, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.PGLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLCOL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLX, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLY, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLJNT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PGLLNK, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLLNK, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLSID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLSNM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLEID, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLENM, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLBWLT, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLBWLTL, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLBWLTU, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLWITHSR, new List<V>{ V.DSBL, V.ENBL, V.ENBL, V.ENBL, V.DSBL, V.DSBL, V.ENBL } },
                    { TYPE.PLLWITHPR, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } },
                    { TYPE.PLLPRVL, new List<V>{ V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL, V.DSBL } }
                };
            }
        }
    }
}
