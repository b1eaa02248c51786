/*
 * Turns one InfoDbCommunication record into text values, one getter per setting, each taking the
 * record as InfoBase and casting it back. CommunicationTypeCode decides which settings apply:
 * dicDbCommunicationType names the codes 1 SELECT, 2 INSERT, 3 UPDATE, 4 DELETE, 5 MULTI-SELECT, 6
 * STORED_PROCEDURE and 7 MULTI-INSERT, and each conditional getter returns an empty string for the
 * types it does not cover. Flags are rendered with CSVExCommon.dicFlag, behaviour codes with the
 * local EXECUTE/CANCEL/INTERRUPT tables, and data destinations or values with
 * CSVExCommon.ConvertDataFormat. Only the type name and the table number are produced for every
 * type without any condition.
 */
using System.Collections.Generic;



namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// DB通信テーブル情報オブジェクトのプロジェクトヘルパークラス
    /// </summary>
    static class CSVExDbCommunication
    {
        #region 格納先ｸﾚｼﾞｯﾄ・加盟店数
        /// <summary>
        /// 格納先ｸﾚｼﾞｯﾄ・加盟店数更新通知ﾌﾗｸﾞ取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>格納先ｸﾚｼﾞｯﾄ・加盟店数更新通知ﾌﾗｸﾞ</returns>
        internal static string GetRecordNumNotice(InfoBase infoBase)
        {
            // A record of any other InfoBase type becomes null here and the next member read
            // throws NullReferenceException; this holds for every getter in the class.
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Covers every type except 6 (STORED_PROCEDURE): code 1 SELECT or 7 MULTI-INSERT
            // renders TargetNumFlg, while code 6 gets an empty string; GetReturnValueNotice and
            // GetReturnValueDst cover code 6 alone, so the two groups never both produce text for
            // one record.
            if (infDbComm.CommunicationTypeCode != 6)
            {
                // TargetNumFlg must be a key of CSVExCommon.dicFlag or the indexer throws
                // KeyNotFoundException; every flag lookup in this class has the same precondition
                // for the types it covers.
                stringData = CSVExCommon.dicFlag[infDbComm.TargetNumFlg];
            }

            return stringData;
        }

        /// <summary>
        /// 格納先ｸﾚｼﾞｯﾄ・加盟店数ﾃﾞｰﾀ名取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>格納先ｸﾚｼﾞｯﾄ・加盟店数ﾃﾞｰﾀ名</returns>
        internal static string GetRecordNumDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode != 6)
            {
                // Uses the same type rule as the flag above, so the flag and its destination are
                // blank or filled together.
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.TargetNumClassCode,
                    infDbComm.TargetNumDataTagId, infDbComm.TargetNumDataId);
            }

            return stringData;
        }

        /// <summary>
        /// 選択ﾚｺｰﾄﾞ数格納ﾃﾞｰﾀ名取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>選択ﾚｺｰﾄﾞ数格納ﾃﾞｰﾀ名</returns>
        internal static string GetSelectedRecordNumDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Only MULTI-SELECT (5) has a selected-record count destination, built from
            // SelectNumClassCode, SelectNumDataTagNo and SelectNumDataNo.
            if (infDbComm.CommunicationTypeCode == 5)
            {
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.SelectNumClassCode,
                    infDbComm.SelectNumDataTagNo, infDbComm.SelectNumDataNo);
            }

            return stringData;
        }

        /// <summary>
        /// 最大ﾚｺｰﾄﾞ数設定
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>最大ﾚｺｰﾄﾞ数設定</returns>
        internal static string GetSetMaxRecordNum(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // The max-record flag applies to MULTI-SELECT (5) and MULTI-INSERT (7); for code 7 the
            // overflow and zero-clear getters below still return empty because they test for 5
            // only.
            if (infDbComm.CommunicationTypeCode == 5
                || infDbComm.CommunicationTypeCode == 7)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.MaxRecordFlg];
            }

            return stringData;
        }

        /// <summary>
        /// 最大ﾚｺｰﾄﾞ数取得（MAX登録件）（ｺｰﾄﾞ/ﾃﾞｰﾀNO/数値）
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>最大ﾚｺｰﾄﾞ数取得（ｺｰﾄﾞ/ﾃﾞｰﾀNO/数値）</returns>
        internal static string GetMaxRecordNum(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode == 5
                || infDbComm.CommunicationTypeCode == 7)
            {
                // Passes class code, tag id, data id, the constant MaxRecordConst and
                // MaxRecordDataTypeCode to the five-argument ConvertDataFormat; which of these
                // ends up in the text is decided there, not here.
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.MaxRecordClassCode, infDbComm.MaxRecordDataTagId,
                    infDbComm.MaxRecordDataId, infDbComm.MaxRecordConst, infDbComm.MaxRecordDataTypeCode);
            }

            return stringData;
        }

        /// <summary>
        /// ﾏﾙﾁ条件検索時の件数0件ｸﾘｱ
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>ﾏﾙﾁ条件検索時の件数0件ｸﾘｱ</returns>
        internal static string GetMSelectZeroClear(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Zero-clear for multi-condition search applies to MULTI-SELECT (5) only and reads
            // MaxRecordClearFlg, which is separate from the MaxRecordFlg rendered above.
            if (infDbComm.CommunicationTypeCode == 5)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.MaxRecordClearFlg];
            }

            return stringData;
        }
        #endregion

        #region 対象ﾚｺｰﾄﾞ有無
        /// <summary>
        /// ﾃﾞﾌｫﾙﾄ値設定
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>ﾃﾞﾌｫﾙﾄ値設定</returns>
        internal static string GetSetDefaultValue(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Default-value setting is rendered for SELECT (1) and MULTI-SELECT (5); for INSERT,
            // UPDATE, DELETE, STORED_PROCEDURE and MULTI-INSERT it is an empty string.
            if (infDbComm.CommunicationTypeCode == 1
                || infDbComm.CommunicationTypeCode == 5)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.SelectFieldDefaultFlg];
            }

            return stringData;
        }

        /// <summary>
        /// 戻り値更新通知ﾌﾗｸﾞ取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>戻り値更新通知ﾌﾗｸﾞ</returns>
        internal static string GetReturnValueNotice(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Return-value settings apply to STORED_PROCEDURE (6) alone, the exact complement of
            // the record-count getters at the top of this class.
            if (infDbComm.CommunicationTypeCode == 6)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.StoredValueNoticeFlg];
            }

            return stringData;
        }

        /// <summary>
        /// 戻り値格納先取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>戻り値格納先</returns>
        internal static string GetReturnValueDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode == 6)
            {
                // The return-value destination is the three-argument form of ConvertDataFormat,
                // built from the StoredValue class code, tag id and data id.
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.StoredValueClassCode,
                    infDbComm.StoredValueDataTagId, infDbComm.StoredValueDataId);
            }

            return stringData;
        }

        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「RECORDの動作」</summary>
        internal static Dictionary<ushort, string> dicNoRecordOperation = new Dictionary<ushort, string>
        {
            {(ushort)1, "EXECUTE"},
            {(ushort)2, "CANCEL"},
            {(ushort)3, "INTERRUPT"}
        };

        /// <summary>
        /// 対象ﾚｺｰﾄﾞ無時の動作
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>対象ﾚｺｰﾄﾞ無時の動作</returns>
        internal static string GetNoRecordOperation(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Cases 1, 3, 4 and 5 fall through to one lookup, so SELECT, UPDATE, DELETE and
            // MULTI-SELECT get a no-record behaviour while INSERT (2), STORED_PROCEDURE (6) and
            // MULTI-INSERT (7) get an empty string; the next three getters use the same case list.
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                    // NoTargetBehaviorCode 1, 2 or 3 becomes EXECUTE, CANCEL or INTERRUPT through
                    // dicNoRecordOperation; any other code throws KeyNotFoundException for the
                    // covered types.
                    stringData = dicNoRecordOperation[infDbComm.NoTargetBehaviorCode];
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 対象ﾚｺｰﾄﾞ無時の通知実行ﾌﾗｸﾞ
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>対象ﾚｺｰﾄﾞ無時の通知実行ﾌﾗｸﾞ</returns>
        internal static string GetNoRecordNotice(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                    // The no-record notice flag is read from NoTargetNoticeFlg and shares the case
                    // list of the behaviour above, so both appear for the same four types.
                    stringData = CSVExCommon.dicFlag[infDbComm.NoTargetNoticeFlg];
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 対象ﾚｺｰﾄﾞ無時の通知ﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>対象ﾚｺｰﾄﾞ無時の通知ﾃﾞｰﾀ名</returns>
        internal static string GetNoRecordNoticeDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                    // The no-record destination uses the NoTargetDst triple with the
                    // three-argument ConvertDataFormat.
                    stringData = CSVExCommon.ConvertDataFormat(infDbComm.NoTargetDstClassCode,
                        infDbComm.NoTargetDstDataTagId, infDbComm.NoTargetDstDataId);
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 対象ﾚｺｰﾄﾞ無時の通知値（D00370/ﾃﾞｰﾀ名/定数）
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>対象ﾚｺｰﾄﾞ無時の通知値（D00370/ﾃﾞｰﾀ名/定数）</returns>
        internal static string GetNoRecordNoticeData(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                    // Unlike the destination above, the notice value also passes NoTargetSrcConst
                    // and NoTargetSrcDataTypeCode, using the five-argument ConvertDataFormat.
                    stringData = CSVExCommon.ConvertDataFormat(infDbComm.NoTargetSrcClassCode,
                        infDbComm.NoTargetSrcDataTagId, infDbComm.NoTargetSrcDataId,
                        infDbComm.NoTargetSrcConst, infDbComm.NoTargetSrcDataTypeCode);
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 対象ﾚｺｰﾄﾞ無時の件数0件ｸﾘｱ
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>対象ﾚｺｰﾄﾞ無時の件数0件ｸﾘｱ</returns>
        internal static string GetNoRecordZeroClear(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Narrower than the other no-record getters: only SELECT (1) and MULTI-SELECT (5)
            // render NoTargetClearFlg, so UPDATE (3) and DELETE (4) get an empty string here even
            // though they have a no-record behaviour.
            if (infDbComm.CommunicationTypeCode == 1
                || infDbComm.CommunicationTypeCode == 5)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.NoTargetClearFlg];
            }

            return stringData;
        }
        #endregion

        #region 複数ﾚｺｰﾄﾞ処理
        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「MRECORDSの動作」</summary>
        internal static Dictionary<ushort, string> dicMRecordsOperation = new Dictionary<ushort, string>
        {
            {(ushort)1, "EXECUTE"},
            {(ushort)2, "CANCEL"},
            {(ushort)3, "INTERRUPT"}
        };

        /// <summary>
        /// 複数ﾚｺｰﾄﾞ処理時の動作
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>複数ﾚｺｰﾄﾞ処理時の動作</returns>
        internal static string GetMRecordsOperation(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // Multiple-record handling covers SELECT (1), UPDATE (3) and DELETE (4) but not
            // MULTI-SELECT (5), which is covered by the overflow getters below instead; the next
            // three getters share this case list.
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                    // dicMRecordsOperation holds the same three entries as dicNoRecordOperation
                    // and dicOverflowOperation, but each is a separate field, so changing one
                    // table leaves the others as they are.
                    stringData = dicMRecordsOperation[infDbComm.MultiBehaviorCode];
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 複数ﾚｺｰﾄﾞ処理時の通知実行ﾌﾗｸﾞ
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>複数ﾚｺｰﾄﾞ処理時の通知実行ﾌﾗｸﾞ</returns>
        internal static string GetMRecordsNotice(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                    // The multiple-record notice flag comes from MultiNoticeFlg for the same three
                    // types as the behaviour above.
                    stringData = CSVExCommon.dicFlag[infDbComm.MultiNoticeFlg];
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 複数ﾚｺｰﾄﾞ処理時の通知ﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>複数ﾚｺｰﾄﾞ処理時の通知ﾃﾞｰﾀ名</returns>
        internal static string GetMRecordsNoticeDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                    // Destination for the multiple-record notice, from the MultiDst triple via the
                    // three-argument ConvertDataFormat.
                    stringData = CSVExCommon.ConvertDataFormat(infDbComm.MultiDstClassCode,
                        infDbComm.MultiDstDataTagId, infDbComm.MultiDstDataId);
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }

        /// <summary>
        /// 複数ﾚｺｰﾄﾞ処理時の通知値（ｺｰﾄﾞ/ﾃﾞｰﾀ名/定数）
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>複数ﾚｺｰﾄﾞ処理時の通知値（ｺｰﾄﾞ/ﾃﾞｰﾀ名/定数）</returns>
        internal static string GetMRecordsNoticeData(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                case 3:
                case 4:
                    // The notice value adds MultiSrcConst and MultiSrcDataTypeCode to the MultiSrc
                    // triple and goes through the five-argument ConvertDataFormat.
                    stringData = CSVExCommon.ConvertDataFormat(infDbComm.MultiSrcClassCode,
                        infDbComm.MultiSrcDataTagId, infDbComm.MultiSrcDataId,
                        infDbComm.MultiSrcConst, infDbComm.MultiSrcDataTypeCode);
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }
        #endregion

        #region 件数OVERFLOW
        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「OVERFLOW時の動作」</summary>
        internal static Dictionary<ushort, string> dicOverflowOperation = new Dictionary<ushort, string>
        {
            {(ushort)1, "EXECUTE"},
            {(ushort)2, "CANCEL"},
            {(ushort)3, "INTERRUPT"}
        };

        /// <summary>
        /// 件数OVERFLOW時の動作 
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>件数OVERFLOW時の動作 </returns>
        internal static string GetOverflowOperation(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // All four overflow getters test for MULTI-SELECT (5) only, so for code 7 the overflow
            // settings are blank even though a maximum record count is rendered for it.
            if (infDbComm.CommunicationTypeCode == 5)
            {
                // OverflowBehaviorCode is looked up in dicOverflowOperation: 1 EXECUTE, 2 CANCEL,
                // 3 INTERRUPT; other values throw KeyNotFoundException.
                stringData = dicOverflowOperation[infDbComm.OverflowBehaviorCode];
            }

            return stringData;
        }

        /// <summary>
        /// 件数OVERFLOW時の通知実行ﾌﾗｸﾞ
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>件数OVERFLOW時の通知実行ﾌﾗｸﾞ</returns>
        internal static string GetOverflowNotice(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode == 5)
            {
                // OverflowNoticeFlg must be a key of dicFlag whenever the type is 5.
                stringData = CSVExCommon.dicFlag[infDbComm.OverflowNoticeFlg];
            }

            return stringData;
        }

        /// <summary>
        /// 件数OVERFLOW時の通知ﾃﾞｰﾀ名
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>件数OVERFLOW時の通知ﾃﾞｰﾀ名</returns>
        internal static string GetOverflowNoticeDst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode == 5)
            {
                // The overflow destination uses the OverflowDst triple with the three-argument
                // ConvertDataFormat.
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.OverflowDstClassCode,
                    infDbComm.OverflowDstDataTagId, infDbComm.OverflowDstDataId);
            }

            return stringData;
        }

        /// <summary>
        /// 件数OVERFLOW時の通知値（ｺｰﾄﾞ/ﾃﾞｰﾀ名/定数）
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>件数OVERFLOW時の通知値（ｺｰﾄﾞ/ﾃﾞｰﾀ名/定数） </returns>
        internal static string GetOverflowNoticeData(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            if (infDbComm.CommunicationTypeCode == 5)
            {
                // The overflow notice value passes OverflowSrcConst and OverflowSrcDataTypeCode as
                // well, through the five-argument ConvertDataFormat.
                stringData = CSVExCommon.ConvertDataFormat(infDbComm.OverflowSrcClassCode,
                    infDbComm.OverflowSrcDataTagId, infDbComm.OverflowSrcDataId,
                    infDbComm.OverflowSrcConst, infDbComm.OverflowSrcDataTypeCode);
            }

            return stringData;
        }
        #endregion

        #region SELECTﾌｧｰｽﾄ
        /// <summary>
        /// SELECT文をﾌｧｰｽﾄVALUEのみに限定
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>SELECT文をﾌｧｰｽﾄVALUEのみに限定</returns>
        internal static string GetSelectFromFirst(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // One setting drawn from two properties: SELECT (1) renders MultiSelectFlg and
            // MULTI-SELECT (5) renders OverflowSelectFlg, so a type-5 record shows its
            // OverflowSelectFlg value whatever MultiSelectFlg holds; other types return an empty
            // string.
            switch (infDbComm.CommunicationTypeCode)
            {
                case 1:
                    stringData = CSVExCommon.dicFlag[infDbComm.MultiSelectFlg];
                    break;
                case 5:
                    stringData = CSVExCommon.dicFlag[infDbComm.OverflowSelectFlg];
                    break;
                default:
                    // nop
                    break;
            }

            return stringData;
        }
        #endregion

        #region 格納先無時の新規生成処理
        /// <summary>
        /// 格納先無時の新規生成処理
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>格納先無時の新規生成処理</returns>
        internal static string GetInsertNewRecord(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            string stringData = string.Empty;
            // New-record creation when no target exists is rendered only for UPDATE (3), from
            // NoTargetInsertFlg.
            if (infDbComm.CommunicationTypeCode == 3)
            {
                stringData = CSVExCommon.dicFlag[infDbComm.NoTargetInsertFlg];
            }

            return stringData;
        }
        #endregion

        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「通信種別」</summary>
        internal static Dictionary<ushort, string> dicDbCommunicationType = new Dictionary<ushort, string>
        {
            {(ushort)1, "SELECT"},
            {(ushort)2, "INSERT"},
            {(ushort)3, "UPDATE"},
            {(ushort)4, "DELETE"},
            {(ushort)5, "MULTI-SELECT"},
            {(ushort)6, "STORED_PROCEDURE"},
            {(ushort)7, "MULTI-INSERT"},
        };

        /// <summary>
        /// 通信種別
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>通信種別</returns>
        internal static string GetDbCommunicationType(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;

            // Not gated: every record yields its type name, and a CommunicationTypeCode outside 1
            // to 7 throws KeyNotFoundException here, whereas most gated getters above return empty
            // strings for such a code.
            string stringData = dicDbCommunicationType[infDbComm.CommunicationTypeCode];

            return stringData;
        }

        /// <summary>
        /// ﾃｰﾌﾞﾙﾅﾝﾊﾞｰ取得
        /// </summary>
        /// <param name="infoBase">DB通信テーブル情報</param>
        /// <returns>ﾃｰﾌﾞﾙﾅﾝﾊﾞｰ</returns>
        internal static string GetAccessTableNo(InfoBase infoBase)
        {
            InfoDbCommunication infDbComm = infoBase as InfoDbCommunication;
            // The table number is likewise produced for every type, via ToString() on TableId.
            return infDbComm.TableId.ToString();
        }

    }
}
