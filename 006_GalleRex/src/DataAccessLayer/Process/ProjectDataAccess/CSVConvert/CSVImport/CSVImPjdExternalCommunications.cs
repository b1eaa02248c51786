/*
 * Maps an InfoPjdExternalCommunications object to the typed column values the converter asks for,
 * with one static getter per column. The job, routine type, action and target server strings are
 * parsed as ushort, with 0 on failure. The wait, return-notice, judgement and mismatch-notice
 * strings are looked up in CSVImCommon.dicFlag, with the "DISABLE" entry as the fallback. The
 * mismatch operation uses CSVImExternalCommunication.dicMismatchOperation, with its [0] entry as
 * the fallback. The return-value and expected-value columns are read from the ReturnValue and
 * ExpectedValue members without conversion, while order and delete flag are the constant 0.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    using System;

    /// <summary>
    /// CSVインポートクラス（プロジェクト外部連携情報）
    /// </summary>
    internal static class CSVImPjdExternalCommunications
    {
        #region ジョブID取得処理

        /// <summary>
        /// ジョブID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetJobId(InfoBase infoBase)
        {
            // The argument must be an InfoPjdExternalCommunications; for any other type the as
            // cast yields null and the property read fails.
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            object ret = 0;

            // Example: JobId "25" gives a boxed ushort 25, while "", "1.5" or "-3" leave the boxed
            // int 0.
            if (ushort.TryParse(info.JobId, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion

        #region ルーチン種別コード取得処理

        /// <summary>
        /// ルーチン種別コード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetRoutineTypeCode(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // ret starts as a boxed int 0 and is replaced by a boxed ushort only when the parse
            // succeeds, so the converter receives one of two boxed types.
            object ret = 0;

            // Routine type code follows the same rule: text that is not numeric or is out of range
            // becomes 0.
            if (ushort.TryParse(info.RoutineTypeCode, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion

        #region アクションID取得処理

        /// <summary>
        /// アクションID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetActionId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            object ret = 0;

            // Action ID text is parsed the same way, and a failed parse gives 0.
            if (ushort.TryParse(info.ActionId, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion

        #region サーバID取得処理

        /// <summary>
        /// サーバID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetServerId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            object ret = 0;

            // The server ID column is filled from TargetServerNo using the same ushort parse and 0
            // fallback.
            if (ushort.TryParse(info.TargetServerNo, out ushort value))
            {
                ret = value;
            }

            return ret;
        }

        #endregion

        #region 送信コマンド取得処理

        /// <summary>
        /// 送信コマンド取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetSendCommand(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The command text is exported as stored, with no trimming or escaping here.
            return info.ExecutionCommand;
        }

        #endregion

        #region 完了待ちフラグ取得処理

        /// <summary>
        /// 完了待ちフラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetProgramRetuenFlg(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The wait-for-completion column comes from WaitCompletion; text that is not a dicFlag
            // key gives the "DISABLE" value.
            object ret = CSVImCommon.dicFlag["DISABLE"];

            // The indexer is used only with a key that ContainsKey has accepted.
            if (CSVImCommon.dicFlag.ContainsKey(info.WaitCompletion))
            {
                ret = CSVImCommon.dicFlag[info.WaitCompletion];
            }

            return ret;
        }

        #endregion

        #region 戻り値通知フラグ取得処理

        /// <summary>
        /// 戻り値通知フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetResultFlg(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // NotifyReturnValue is mapped the same way, and an unknown value also becomes the
            // "DISABLE" entry.
            object ret = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.NotifyReturnValue))
            {
                ret = CSVImCommon.dicFlag[info.NotifyReturnValue];
            }

            return ret;
        }

        #endregion

        #region 戻り値データ情報取得処理

        /// <summary>
        /// 戻り値データクラスコード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetResultClassCode(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // Reads ReturnValue.ClassCode as is, with no parse and no fallback, unlike the ID
            // getters above.
            object ret = info.ReturnValue.ClassCode;
            return ret;
        }

        /// <summary>
        /// 戻り値データタグID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetResultDataTagId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The tag ID is likewise taken straight from ReturnValue, with no InfoID2Order-style
            // conversion here.
            object ret = info.ReturnValue.DataTagId;
            return ret;
        }

        /// <summary>
        /// 戻り値データID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetResultDataId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The data ID is returned unchanged from ReturnValue.
            object ret = info.ReturnValue.DataId;
            return ret;
        }

        #endregion

        #region 判定フラグ取得処理

        /// <summary>
        /// 判定フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetJudgementFlg(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // JudgeResult goes through dicFlag, and any text that is not a key yields the
            // "DISABLE" entry.
            object ret = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.JudgeResult))
            {
                ret = CSVImCommon.dicFlag[info.JudgeResult];
            }

            return ret;
        }

        #endregion

        #region 期待値情報取得処理

        /// <summary>
        /// 期待値データクラスコード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetBaselineClassCode(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The five expected-value getters each return one member of ExpectedValue directly,
            // and none of them parses or substitutes a default.
            object ret = info.ExpectedValue.ClassCode;
            return ret;
        }

        /// <summary>
        /// 期待値データタグID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetBaselineDataTagId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The tag ID is passed through from ExpectedValue.
            object ret = info.ExpectedValue.DataTagId;
            return ret;
        }

        /// <summary>
        /// 期待値データID取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetBaselineDataId(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The data ID is passed through from ExpectedValue.
            object ret = info.ExpectedValue.DataId;
            return ret;
        }

        /// <summary>
        /// 期待値定数取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetBaselineConst(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The constant is passed through in whatever form ExpectedValue holds it.
            object ret = info.ExpectedValue.Const;
            return ret;
        }

        /// <summary>
        /// 期待値データ型コード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetBaselineDataTypeCode(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The data type code is taken from ExpectedValue as held, without a table lookup,
            // unlike GetDataTypeCode in the local variable import.
            object ret = info.ExpectedValue.DataTypeCode;
            return ret;
        }

        #endregion

        #region 不一致時動作コード取得処理

        /// <summary>
        /// 不一致時動作コード取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetUnmatchBehavoirCode(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // The fallback is whatever dicMismatchOperation[0] returns, read before
            // MismatchOperation is checked.
            object ret = CSVImExternalCommunication.dicMismatchOperation[0];

            // The fallback is replaced only when Contains reports MismatchOperation as present;
            // the entry for that text is then returned.
            if (CSVImExternalCommunication.dicMismatchOperation.Contains(info.MismatchOperation))
            {
                ret = CSVImExternalCommunication.dicMismatchOperation[info.MismatchOperation];
            }

            return ret;
        }

        #endregion

        #region 不一致通知フラグ取得処理

        /// <summary>
        /// 不一致通知フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetUnmatchNoticeFlg(InfoBase infoBase)
        {
            InfoPjdExternalCommunications info = infoBase as InfoPjdExternalCommunications;
            // MismatchNotice follows the same dicFlag rule as the other flag columns.
            object ret = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.MismatchNotice))
            {
                ret = CSVImCommon.dicFlag[info.MismatchNotice];
            }

            return ret;
        }

        #endregion

        #region 出力順取得処理

        /// <summary>
        /// 出力順取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetOrder(InfoBase infoBase)
        {
            // Unlike the connection and user getters, every external communication row gets order
            // 0, whatever its IDs are.
            return 0;
        }

        #endregion

        #region 削除フラグ取得処理

        /// <summary>
        /// 削除フラグ取得処理
        /// </summary>
        /// <param name="infoBase">出力情報用プロパティクラス</param>
        /// <returns>処理結果</returns>
        /// <remarks>各取得メソッドはすべてコンバータ変換メソッドGetOutputDataから利用される</remarks>
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // Every row is exported with delete flag 0.
            return 0;
        }

        #endregion
    }
}
