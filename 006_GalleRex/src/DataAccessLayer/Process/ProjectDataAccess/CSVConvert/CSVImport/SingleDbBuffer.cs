/*
 * Performs the single-item checks for DB buffer CSV rows on top of SingleBase. InitSingleProcess
 * resets two sets of seen buffer numbers and names, so duplicate detection covers one import pass.
 * SetReferenceColumns registers ten columns that all refer to USE_DB_BUFFER. CheckReferenceSetting
 * then reads that column in the current row and decides by whether it is enabled. CheckUnique
 * routes the number and name columns through the set-based duplicate check and leaves all other
 * columns to the base class.
 */
using System.Collections.Generic;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// SingleCheckDbBuffer
    /// </summary>
    internal class SingleDbBuffer : SingleBase
    {
        #region メンバ変数

        /// <summary>
        /// DB BUFFER 番号(ID)管理 
        /// </summary>
        private HashSet<string> m_dbBufNoList = new HashSet<string>();

        /// <summary>
        /// DB BUFFER 名管理 
        /// </summary>
        private HashSet<string> m_dbBufNameList = new HashSet<string>();

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="fid">対象のFID</param>
        internal override void InitSingleProcess(CSVExport.CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            // Clearing here keeps values from an earlier file or pass from being reported as
            // duplicates in the next one.
            m_dbBufNoList.Clear();
            m_dbBufNameList.Clear();
        }

        /// <summary>
        /// 参照列情報の生成
        /// </summary>
        internal override void SetReferenceColumns()
        {
            // The base registrations come first; then each dependent buffer column is tied to the
            // single column USE_DB_BUFFER.
            base.SetReferenceColumns();
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_NAME
                , new CSVExport.CSVExDefine.CID[] {CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER});
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_SIZE
                , new CSVExport.CSVExDefine.CID[] {CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER});
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__RESEND_AUTO
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__OPERATION_RECOVERY
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__RESEND_REQUEST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__CLEAR_REQUEST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__STATUS_NOTICE_DST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__NUM_NOTICE_DST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__FULL_NOTICE_DST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
            AddReferenceColumns(CSVExport.CSVExDefine.CID.DB_BUFFER__USE_RATE_NOTICE_DST
                , new CSVExport.CSVExDefine.CID[] { CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER });
        }

        /// <summary>
        /// 参照関係のチェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        protected override bool CheckReferenceSetting()
        {
            bool ret = false;
            List<CSVExport.CSVExDefine.CID> list;
            // Columns with no registration return false immediately, without touching the row.
            ret = m_refColumns.TryGetValue(m_columnID, out list);
            if (ret == true)
            {
                // Only the first referenced column is read; every list registered in this class
                // has exactly one entry, USE_DB_BUFFER.
                string strUse = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[list[0]]);
                switch (m_columnID)
                {
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_NAME:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_SIZE:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__RESEND_AUTO:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__OPERATION_RECOVERY:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__RESEND_REQUEST:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__CLEAR_REQUEST:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__STATUS_NOTICE_DST:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__NUM_NOTICE_DST:
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__FULL_NOTICE_DST:
                    // For these ten columns the result is false when USE_DB_BUFFER is enabled and
                    // true otherwise; for example, a row whose USE_DB_BUFFER value is not enabled
                    // returns true for its name column.
                    case CSVExport.CSVExDefine.CID.DB_BUFFER__USE_RATE_NOTICE_DST:
                        {
                            //参照先がENABLEの時だけチェックに行くようにする。
                            ret = CheckCommon.IsEnable(strUse) ? false : true;
                        }
                        break;

                    // Registered columns outside the ten, such as any added by the base class,
                    // return false.
                    default:
                        //上記以外は参照設定なしでOK
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 単項目チェックの一意性チェック
        /// </summary>
        /// <returns>True：OK False：NG</returns>
        internal override bool CheckUnique()
        {
            bool ret = false;
            //単項目チェック
            string strImportItemName = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[m_columnID]);
            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_NO:
                    // The set is passed by ref to the shared helper, so each buffer number is
                    // compared against those from earlier rows in the same pass.
                    ret = CheckUnique(strImportItemName, ref m_dbBufNoList);
                    break;
                case CSVExport.CSVExDefine.CID.DB_BUFFER__DB_BUFFER_NAME:
                    // Names are tracked in their own set, so a name may equal a buffer number
                    // without conflict.
                    ret = CheckUnique(strImportItemName, ref m_dbBufNameList);
                    break;
                //以下は一意性チェック無し
                case CSVExport.CSVExDefine.CID.DB_BUFFER__USE_DB_BUFFER:
                // USE_DB_BUFFER and every other column get no duplicate check beyond what the base
                // class applies.
                default:
                    ret = base.CheckUnique();
                    break;
            }
            return ret;
        }

        #endregion
    }
}
