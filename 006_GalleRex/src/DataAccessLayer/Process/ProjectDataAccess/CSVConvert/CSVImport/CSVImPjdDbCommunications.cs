/*
 * Static accessors that turn one DB-communication entry, held in an InfoPjdDbCommunications passed
 * as its base type InfoBase, into values for the import. Each method takes the same object, casts
 * it and returns a boxed value. Numeric ID text is parsed to ushort with 0 as the fallback. Flag
 * text is mapped through CSVImCommon.dicFlag with its DISABLE entry as the fallback, and operation
 * codes are mapped through the CSVImDbCommunication tables with their [0] entry as the fallback.
 * Destination and maximum-count parts are passed through unchanged, and no method keeps state, so
 * they can be called in any order.
 */
using System;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DB通信プロジェクトデータCSVインポートクラス
    /// </summary>
    internal static class CSVImPjdDbCommunications
    {
        #region public関数
        #region CommonLayer.DataAccessLayer.CSVHandlerMES.ImportProjectData.DBCommunications に移行
        /// <summary>
        /// サーバIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>サーバID</returns>
        internal static object GetServerId(InfoBase infoBase)
        {
            // Ignores infoBase and returns DBNull.Value on every call, so the server ID is always
            // a database null whatever the CSV holds.
            return DBNull.Value;
        }

        /// <summary>
        /// 作業IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>作業ID</returns>
        internal static object GetJobId(InfoBase infoBase)
        {
            // infoBase must be an InfoPjdDbCommunications: for any other type the as cast yields
            // null, and reading info.JobId then throws NullReferenceException. Every method below
            // relies on the same precondition.
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // The fallback is a boxed int 0, while a successful parse returns a boxed ushort, so
            // callers get different runtime types for valid and invalid text.
            object rtn = 0;
            ushort uout;
            // TryParse fails on null, empty, non-numeric, negative or above-65535 text. For
            // example, "12" yields (ushort)12, but "70000" leaves the int 0.
            if (ushort.TryParse(info.JobId, out uout))
            {
                rtn = uout;
            }
            return rtn;
        }

        /// <summary>
        /// 通信パターンを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>通信パターン</returns>
        internal static object GetRoutineTypeCode(InfoBase infoBase)
        {

            // RoutineTypeCode follows the same parse-or-zero rule as GetJobId: "3" gives
            // (ushort)3, and "abc" gives 0.
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            object rtn = 0;
            ushort uout;
            if (ushort.TryParse(info.RoutineTypeCode, out uout))
            {
                rtn = uout;
            }
            return rtn;
        }

        /// <summary>
        /// DB処理区分を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>DB処理区分</returns>
        internal static object GetActionId(InfoBase infoBase)
        {
            // ActionId text is converted by the same ushort-or-0 rule.
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            object rtn = 0;
            ushort uout;
            if (ushort.TryParse(info.ActionId, out uout))
            {
                rtn = uout;
            }
            return rtn;
        }

        /// <summary>
        /// 通信区分を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>通信区分</returns>
        internal static object GetCommunicationTypeCode(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Starts from the [0] entry of the communication-type table, so an unknown
            // DbCommunicationType still yields a value instead of failing.
            object rtn = CSVImDbCommunication.dicDbCommunicationType[0];
            if (CSVImDbCommunication.dicDbCommunicationType.Contains(info.DbCommunicationType))
            {
                // Reached only when the table contains the CSV value, so this lookup is by that
                // value rather than by position.
                rtn = CSVImDbCommunication.dicDbCommunicationType[info.DbCommunicationType];
            }
            return rtn;
        }

        /// <summary>
        /// テーブルIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>テーブルID</returns>
        internal static object GetTableId(InfoBase infoBase)
        {
            // AccessTableNo is parsed like the other IDs, so an out-of-range table number such as
            // "65536" collapses to 0.
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            object rtn = 0;
            ushort uout;
            if (ushort.TryParse(info.AccessTableNo, out uout))
            {
                rtn = uout;
            }
            return rtn;
        }

        /// <summary>
        /// 対象件数通知フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象件数通知フラグ</returns>
        internal static object GetTargetNumFlg(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // DISABLE is the default, so any text that is not a key of dicFlag, including a
            // misspelt flag word, is imported as disabled.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.RecordNumNotice))
            {
                rtn = CSVImCommon.dicFlag[info.RecordNumNotice];
            }
            return rtn;
        }

        /// <summary>
        /// 対象件数格納先クラスコードを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象件数格納先クラスコード</returns>
        internal static object GetTargetNumClassCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // The record-count destination's class code is returned exactly as the info object
            // holds it, with no parsing or default.
            object rtn = info.RecordNumDst.ClassCode;
            return rtn;
        }

        /// <summary>
        /// 対象件数格納先データタグIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象件数格納先データタグID</returns>
        internal static object GetTargetNumDataTagId(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // DataTagId of the same record-count destination is passed through unchanged.
            object rtn = info.RecordNumDst.DataTagId;
            return rtn;
        }

        /// <summary>
        /// 対象件数格納先データIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象件数格納先データID</returns>
        internal static object GetTargetNumDataId(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // DataId is passed through unchanged; with the two methods above, this gives the three
            // parts of the record-count destination.
            object rtn = info.RecordNumDst.DataId;
            return rtn;
        }

        /// <summary>
        /// 選択件数格納先クラスコードを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>選択件数格納先クラスコード</returns>
        internal static object GetSelectNumClassCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // The selected-count destination comes from SelectedRecordNumDst, which is read
            // separately from RecordNumDst and is likewise not converted.
            object rtn = info.SelectedRecordNumDst.ClassCode;
            return rtn;
        }

        /// <summary>
        /// 選択件数格納先データタグIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>選択件数格納先データタグID</returns>
        internal static object GetSelectNumDataTagId(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Data tag ID of the selected-count destination, returned as stored.
            object rtn = info.SelectedRecordNumDst.DataTagId;
            return rtn;
        }

        /// <summary>
        /// 選択件数格納先データIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>選択件数格納先データID</returns>
        internal static object GetSelectNumDataId(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Data ID of the selected-count destination, returned as stored.
            object rtn = info.SelectedRecordNumDst.DataId;
            return rtn;
        }

        /// <summary>
        /// オーバーフロー（選択件数＞最大取得件数）通知フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>オーバーフロー通知フラグ</returns>
        internal static object GetOverflowNoticeFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // OverflowNotice text is mapped through dicFlag, with DISABLE when it is not a key.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.OverflowNotice))
            {
                rtn = CSVImCommon.dicFlag[info.OverflowNotice];
            }
            return rtn;
        }

        /// <summary>
        /// オーバーフロー時処理IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>オーバーフロー時処理ID</returns>
        internal static object GetOverflowBehaviorCode(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Falls back to the [0] entry of dicOverflowOperation when the table does not contain
            // the CSV OverflowOperation value.
            object rtn = CSVImDbCommunication.dicOverflowOperation[0];
            if (CSVImDbCommunication.dicOverflowOperation.Contains(info.OverflowOperation))
            {
                rtn = CSVImDbCommunication.dicOverflowOperation[info.OverflowOperation];
            }
            return rtn;
        }

        /// <summary>
        /// オーバーフロー時抽出開始位置を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>オーバーフロー時抽出開始位置</returns>
        internal static object GetOverflowSelectFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // SelectFromFirst text is mapped through dicFlag; unmapped text gives DISABLE.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SelectFromFirst))
            {
                rtn = CSVImCommon.dicFlag[info.SelectFromFirst];
            }
            return rtn;
        }

        /// <summary>
        /// 対象無通知フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象無通知フラグ</returns>
        internal static object GetNoTargetNoticeFlg(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // NoRecordNotice is mapped the same way, defaulting to DISABLE.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.NoRecordNotice))
            {
                rtn = CSVImCommon.dicFlag[info.NoRecordNotice];
            }
            return rtn;
        }

        /// <summary>
        /// 対象無時処理IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象無時処理ID</returns>
        internal static object GetNoTargetBehaviorCode(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // An unknown NoRecordOperation gives the [0] entry of dicNoRecordOperation; a known
            // one is looked up by its value.
            object rtn = CSVImDbCommunication.dicNoRecordOperation[0];
            if (CSVImDbCommunication.dicNoRecordOperation.Contains(info.NoRecordOperation))
            {
                rtn = CSVImDbCommunication.dicNoRecordOperation[info.NoRecordOperation];
            }
            return rtn;
        }

        /// <summary>
        /// 対象無時格納先クリアを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象無時格納先クリア</returns>
        internal static object GetNoTargetClearFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // NoRecordZeroClear text becomes a flag value, DISABLE if unmapped.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.NoRecordZeroClear))
            {
                rtn = CSVImCommon.dicFlag[info.NoRecordZeroClear];
            }
            return rtn;
        }

        /// <summary>
        /// 対象無時挿入フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>対象無時挿入フラグ</returns>
        internal static object GetNoTargetInsertFlg(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // InsertNewRecord text becomes a flag value, DISABLE if unmapped.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.InsertNewRecord))
            {
                rtn = CSVImCommon.dicFlag[info.InsertNewRecord];
            }
            return rtn;
        }

        /// <summary>
        /// 複数対象件数通知フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>複数対象件数通知フラグ</returns>
        internal static object GetMultiNoticeFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // MRecordsNotice is converted through dicFlag with the DISABLE fallback.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.MRecordsNotice))
            {
                rtn = CSVImCommon.dicFlag[info.MRecordsNotice];
            }
            return rtn;
        }

        /// <summary>
        /// 複数対象時処理IDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>複数対象時処理ID</returns>
        internal static object GetMultiBehaviorCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // MRecordsOperation uses the dicMRecordsOperation table, with its [0] entry as the
            // fallback for values it does not contain.
            object rtn = CSVImDbCommunication.dicMRecordsOperation[0];
            if (CSVImDbCommunication.dicMRecordsOperation.Contains(info.MRecordsOperation))
            {
                rtn = CSVImDbCommunication.dicMRecordsOperation[info.MRecordsOperation];
            }
            return rtn;
        }

        /// <summary>
        /// 複数対象時抽出開始位置を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>複数対象時抽出開始位置</returns>
        internal static object GetMultiSelectFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Flag taken from SelectFromFirst, DISABLE when the text is not a dicFlag key.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SelectFromFirst))
            {
                rtn = CSVImCommon.dicFlag[info.SelectFromFirst];
            }
            return rtn;
        }

        /// <summary>
        /// 最大取得件数設定フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数設定フラグ</returns>
        internal static object GetMaxRecordFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // SetMaxRecordNum decides the flag, DISABLE when the text is unmapped.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SetMaxRecordNum))
            {
                rtn = CSVImCommon.dicFlag[info.SetMaxRecordNum];
            }
            return rtn;
        }

        /// <summary>
        /// 最大取得件数クラスコードを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数クラスコード</returns>
        internal static object GetMaxRecordClassCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Class code, data tag ID, data ID, constant and data type code of MaxRecordNum are
            // each returned raw by this and the following four methods.
            object rtn = info.MaxRecordNum.ClassCode;
            return rtn;
        }

        /// <summary>
        /// 最大取得件数データタグIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数データタグID</returns>
        internal static object GetMaxRecordDataTagId(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            object rtn = info.MaxRecordNum.DataTagId;
            return rtn;
        }

        /// <summary>
        /// 最大取得件数データIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数データID</returns>
        internal static object GetMaxRecordDataId(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            object rtn = info.MaxRecordNum.DataId;
            return rtn;
        }

        /// <summary>
        /// 最大取得件数定数を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数定数</returns>
        internal static object GetMaxRecordConst(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // The constant form of the maximum count is returned as stored and is not parsed to a
            // number here.
            object rtn = info.MaxRecordNum.Const;
            return rtn;
        }

        /// <summary>
        /// 最大取得件数データタイプを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数データタイプ</returns>
        internal static object GetMaxRecordDataTypeCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // The data type code of the maximum count is returned without mapping.
            object rtn = info.MaxRecordNum.DataTypeCode;
            return rtn;
        }

        /// <summary>
        /// 最大取得件数超過時格納先クリアフラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最大取得件数超過時格納先クリアフラグ</returns>
        internal static object GetMaxRecordClearFlg(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // MSelectZeroClear text is mapped through dicFlag, DISABLE if it is not a key.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.MSelectZeroClear))
            {
                rtn = CSVImCommon.dicFlag[info.MSelectZeroClear];
            }
            return rtn;
        }

        /// <summary>
        /// 選択フィールドデフォルト値設定フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>選択フィールドデフォルト値設定フラグ</returns>
        internal static object GetSelectFieldDefaultFlg(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // SetDefaultValue text is mapped through dicFlag, DISABLE if it is not a key.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SetDefaultValue))
            {
                rtn = CSVImCommon.dicFlag[info.SetDefaultValue];
            }
            return rtn;
        }

        /// <summary>
        /// 格納先x件目から値通知フラグを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>格納先x件目から値通知フラグ</returns>
        internal static object GetStoredValNoticeFlg(InfoBase infoBase)
        {
            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // ReturnValueNotice text is mapped through dicFlag, DISABLE if it is not a key.
            object rtn = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.ReturnValueNotice))
            {
                rtn = CSVImCommon.dicFlag[info.ReturnValueNotice];
            }
            return rtn;
        }

        /// <summary>
        /// 格納先x件目から値クラスコードを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>格納先x件目から値クラスコード</returns>
        internal static object GetStoredValClassCode(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // ReturnValueDst gives the destination for the returned value; this method and the
            // next two return its parts without conversion.
            object rtn = info.ReturnValueDst.ClassCode;
            return rtn;
        }

        /// <summary>
        /// 格納先x件目から値データタグIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>格納先x件目から値データタグID</returns>
        internal static object GetStoredValDataTagId(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Data tag ID of ReturnValueDst as stored.
            object rtn = info.ReturnValueDst.DataTagId;
            return rtn;
        }

        /// <summary>
        /// 格納先x件目から値データIDを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>格納先x件目から値データID</returns>
        internal static object GetStoredValDataId(InfoBase infoBase)
        {

            InfoPjdDbCommunications info = infoBase as InfoPjdDbCommunications;
            // Data ID of ReturnValueDst as stored.
            object rtn = info.ReturnValueDst.DataId;
            return rtn;
        }
        #endregion
        #endregion
    }
}
