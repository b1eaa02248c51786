/*
 * Produces export CSV text for a job-notice definition (InfoJobNotice). The notice type comes from
 * the pair of notice code and notice id. The setting column picks the one flag field that belongs
 * to the notice code. The destination and data columns are assembled by
 * CSVExCommon.ConvertDataFormat from class code, tag id and data id, and the data column also
 * passes a constant and its data type.
 */
using System;
using System.Collections.Generic;
using CommonLayer;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブCSV作成クラス[ジョブ通知情報]
    /// </summary>
    /// <remarks>各情報コードからエクスポート設定ファイルの諸元に変換する</remarks>
    internal static class CSVExJobNotice
    {
        #region メソッド

        /// <summary>
        /// 通知種別
        /// </summary>
        /// <returns>通知種別　エクスポート諸元</returns>
        internal static string GetNoticeType(InfoBase infoBase)
        {
            //キャスト
            InfoJobNotice info = (InfoJobNotice)infoBase;

            //ジョブ通知情報.ジョブ通知コードと通知番号を組み立てる
            Tuple<ushort, ushort> keys = new Tuple<ushort, ushort>(info.JobNoticeCode, info.NoticeID);
            //L3定数と一致するkeyと値を取得する
            string noticeType = dicNoticeType[keys];

            // The key is a Tuple of JobNoticeCode and NoticeID. Tuple compares by value, so a
            // newly built tuple finds the entry added with Tuple.Create. A pair not among the
            // seven listed, such as a pre-failure code with a main-failure id, throws
            // KeyNotFoundException.
            return noticeType;
        }

        /// <summary>
        /// 通知設定
        /// </summary>
        /// <returns>通知設定　エクスポート諸元</returns>
        internal static string GetNoticeSetting(InfoBase infoBase)
        {
            //キャスト
            InfoJobNotice info = (InfoJobNotice)infoBase;

            // Stays 0 when the notice code matches none of the four modes, so such a notice is
            // exported as whatever CSVExCommon.dicFlag maps 0 to.
            ushort noticeSetting = 0;
            {
                //ジョブ通知コードが処理前の場合
                if (info.JobNoticeCode == (ushort)JugProject.JobNoticeMode.FAILED_PRE)
                {
                    noticeSetting = info.FailedPreNoticeFlag;
                }
                //ジョブ通知コードが処理中の場合
                else if (info.JobNoticeCode == (ushort)JugProject.JobNoticeMode.FAILED_MAIN)
                {
                    noticeSetting = info.FailedMainNoticeFlag;
                }
                //ジョブ通知コードがDBバッファリングの場合
                if (info.JobNoticeCode == (ushort)JugProject.JobNoticeMode.DBBUFFERING)
                {
                    // This if starts a second chain, evaluated after the first. For a DBBUFFERING
                    // or FAILED_POST code, it takes the flag from DBBufferingNoticeFlag or
                    // FailedPostNoticeFlag.
                    noticeSetting = info.DBBufferingNoticeFlag;
                }
                //ジョブ通知コードが処理後の場合
                else if (info.JobNoticeCode == (ushort)JugProject.JobNoticeMode.FAILED_POST)
                {
                    noticeSetting = info.FailedPostNoticeFlag;
                }
            }
            //エクスポートCSVの諸元を取得してを格納
            string flagValue = CSVExCommon.dicFlag[noticeSetting];

            // The selected raw flag is turned into CSV text through the shared dicFlag table, like
            // the other flag columns.
            return flagValue;
        }

        /// <summary>
        /// 通知先
        /// </summary>
        /// <returns>通知先　エクスポート設定ファイルの諸元</returns>
        internal static string GetNoticeDst(InfoBase infoBase)
        {
            //キャスト
            InfoJobNotice info = (InfoJobNotice)infoBase;

            //通知先の組み立て
            string noticeDst = CSVExCommon.ConvertDataFormat(info.DstClassCode, info.DstDataTagId, info.DstDataId);
            
            // The three-argument ConvertDataFormat is used here, because the destination carries
            // no constant or data type.
            return noticeDst;
        }

        /// <summary>
        /// 通知データ
        /// </summary>
        /// <returns>通知データ　エクスポート設定ファイルの諸元</returns>
        internal static string GetNoticeData(InfoBase infoBase)
        {
            //キャスト
            InfoJobNotice info = (InfoJobNotice)infoBase;

            //通知データの組み立て
            string noticeData = CSVExCommon.ConvertDataFormat(info.SrcClassCode, info.SrcDataTagId, info.SrcDataId, info.SrcConst, info.SrcDataTypeCode);

            // The five-argument form also passes SrcConst and SrcDataTypeCode, which the
            // destination column does not use.
            return noticeData;
        }

        #endregion
        #region 定数
        /// <summary>
        /// 通知の種別取得用Dictionary
        /// Key：通知先コードと、通知番号をまとめたTuple
        /// Value:通知種別
        /// </summary>
        internal static Dictionary<Tuple<ushort, ushort>, string> dicNoticeType = new Dictionary<Tuple<ushort, ushort>, string>
        {
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_PRE, (ushort)JugProject.JobNoticeNo.FAILED_PRE_1), "PRE_FAIL1"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_PRE, (ushort)JugProject.JobNoticeNo.FAILED_PRE_2), "PRE_FAIL2"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_MAIN, (ushort)JugProject.JobNoticeNo.FAILED_MAIN_1), "MAIN_FAIL1"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_MAIN, (ushort)JugProject.JobNoticeNo.FAILED_MAIN_2), "MAIN_FAIL2"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.DBBUFFERING, (ushort)JugProject.JobNoticeNo.FAILED_DB), "DB_BUFFERING"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_POST, (ushort)JugProject.JobNoticeNo.FAILED_POST_1), "POST_FAIL1"},
            {Tuple.Create((ushort)JugProject.JobNoticeMode.FAILED_POST, (ushort)JugProject.JobNoticeNo.FAILED_POST_2), "POST_FAIL2"},
        };

        #endregion
    }
}
