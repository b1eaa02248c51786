/*
 * Converts the database-buffer settings of an MUP project into MU2 project data.
 * ConvertDBBufferInfo runs three steps in order: buffer settings, buffer requests, then buffer
 * status displays. Each step reads the first row of its MUP table, loads the matching MU2 table
 * through a DbBuffersHelper on the inherited m_Manager, edits those rows through column-data
 * wrappers and writes the table back. Buffer ID 1 is treated as the manual-resend buffer and every
 * other ID as the automatic one. Problems that do not stop conversion are added as warnings to the
 * CTErrWarningCollection singleton.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// データベースバッファ変換クラス
    /// </summary>
    internal class DBBufferConversion : Conversion
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DBBufferConversion()
        {
        }

        /// <summary>
        /// データベースバッファ情報の変換
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクトデータセット</param>
        /// <returns>変換結果フラグ</returns>
        internal bool ConvertDBBufferInfo(DataSet mupProjectData)
        {
            // Always returns true; a failure inside a step surfaces as an exception, not as false,
            // and softer problems only as collected warnings.
            ConvertDBBuf(mupProjectData);
            ConvertDBBufReq(mupProjectData);
            ConvertDBBufNotice(mupProjectData);
            return true;
        }

        /// <summary>
        /// データベースバッファ情報の変換
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクトデータセット</param>
        private void ConvertDBBuf(DataSet mupProjectData)
        {
            #region データベースバッファデータ変換
            // Unlike the other two steps there is no Contains check, so the buffer-tag table must
            // exist with at least one row; only that first row is read.
            DataRow mupDBBufRow = mupProjectData.Tables[ConstNameMup.TableDBBUFTAG].Rows[0];

            // Each step creates its own DbBuffersHelper over the inherited m_Manager.
            DbBuffersHelper dbBuffersHelper = new DbBuffersHelper(m_Manager);

            DataTable dbBufferTable = new DataTable();

            //手動再送バッファ設定を変換
            dbBuffersHelper.GetDbBufferData(out dbBufferTable);
            // The new DataTable above is replaced by the out argument. ID 1 becomes the
            // manual-resend buffer and any other ID the automatic one, which decides name, resend
            // plan and recovery default.
            foreach (DataRow item in dbBufferTable.Rows)
            {
                DbBuffersColumnsData columnsData = new DbBuffersColumnsData(item);

                //データベースバッファ名の変換
                if (1 == columnsData.DbBufferId)
                {
                    columnsData.DbBufferName = "ManuallyResendBuffer";
                }
                else
                {
                    columnsData.DbBufferName = "AutomaticallyResendBuffer";
                }

                //再送計画フラグの変換
                if (1 == columnsData.DbBufferId)
                {
                    // The manual buffer gets the unused resend-plan code and every other buffer
                    // the used code, while the use flag below is set on for all.
                    columnsData.ResendPlanFlg = (ushort)ClassificationCode.UnusedCode;//未使用
                }
                else
                {
                    columnsData.ResendPlanFlg = (ushort)ClassificationCode.UsedCode;//使用
                }
                //データベースバッファ使用フラグの変換
                columnsData.DbBufferFlg = (ushort)UseFlg.UseCode;


                //記録サイズの変換
                ushort recordSize = ushort.Parse(mupDBBufRow[ConstNameMup.ColumnSize].ToString());
                //64未満だった場合、64で自動入力。ワーニングを出す。
                if ((ushort)ConstDefine.DIGITS_64 > recordSize)
                {
                    // The single MUP size applies to every buffer row. Below 64 it is raised to 64
                    // with warning 40000016, so a size of 32 with two buffer rows gives 64 on both
                    // and two warnings, while 128 passes through unchanged. The parse before this
                    // check throws on text that is not a whole number from 0 to 65535.
                    columnsData.DbBufferSize = (ushort)ConstDefine.DIGITS_64;
                    ///<b>Warning:</b>E-27-20-0(DBバッファサイズ補正)
                    CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000016, null));
                }
                else
                {
                    columnsData.DbBufferSize = recordSize;
                }
                
                //復帰動作コードの変換
                if (1 == columnsData.DbBufferId)
                {
                    // The manual buffer starts as Manual and switches to Auto only when the
                    // manual-resend column is valid and holds exactly "immediately"; the
                    // comparison is case-sensitive.
                    columnsData.RecoveryBehaviorCode = (ushort)RecoverBehavior.Manual;
                    if (IsValidColumn(mupDBBufRow, ConstNameMup.ColumnManualResend))
                    {
                        if ("immediately" == mupDBBufRow[ConstNameMup.ColumnManualResend].ToString())
                        {
                            columnsData.RecoveryBehaviorCode = (ushort)RecoverBehavior.Auto;
                        }
                    }
                }
                else
                {
                    // Mirror rule for the other buffers: default Auto, and Manual only for an
                    // exact "buffered" in the auto-resend column.
                    columnsData.RecoveryBehaviorCode = (ushort)RecoverBehavior.Auto;
                    if (IsValidColumn(mupDBBufRow, ConstNameMup.ColumnAutoResend))
                    {
                        if ("buffered" == mupDBBufRow[ConstNameMup.ColumnAutoResend].ToString())
                        {
                            columnsData.RecoveryBehaviorCode = (ushort)RecoverBehavior.Manual;
                        }
                    }
                }
            }

            // Writes the edited table back once all rows are processed.
            dbBuffersHelper.SetDbBufferData(dbBufferTable);
            #endregion
        }


        /// <summary>
        /// データベースバッファ要求情報変換

        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクトデータセット</param>
        private void ConvertDBBufReq(DataSet mupProjectData)
        {
            #region データベースバッファ要求データ変換
            // This MUP table is optional; when it is absent, nothing is loaded or written back.
            if (false == mupProjectData.Tables.Contains(ConstNameMup.TableBUFREQ))
            {
                return;
            }

            // Only the first request row of the MUP table is used, for every MU2 request row.
            DataRow mupDBBufReqRow = mupProjectData.Tables[ConstNameMup.TableBUFREQ].Rows[0];

            DbBuffersHelper dbBuffersHelper = new DbBuffersHelper(m_Manager);

            DataTable dbBufferRequiestTable = new DataTable();

            string tagStr;

            dbBuffersHelper.GetDbBufferRequiestData(out dbBufferRequiestTable);

            foreach (DataRow item in dbBufferRequiestTable.Rows)
            {
                DbBuffersRequiestColumnsData columnsData = new DbBuffersRequiestColumnsData(item, new DataLinkHelper(m_Manager));

                // Request code 1 is resend and 2 is clear; any other code, or an invalid source
                // column, leaves mupElementRow null and the row unchanged.
                DataRow mupElementRow = null;
                //要求コードがデータベースバッファ再送要求時
                if (1 == columnsData.RequestCode && IsValidColumn(mupDBBufReqRow, ConstNameMup.ColumnResend))
                {
                    tagStr = mupDBBufReqRow[ConstNameMup.ColumnResend].ToString();
                    // tagStr is expected as tag.element and resolved to a MUP element row, which
                    // is null when the tag or element is not found.
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                //要求コードがデータベースバッファクリア要求時
                else if(2 == columnsData.RequestCode && IsValidColumn(mupDBBufReqRow, ConstNameMup.ColumnClear))
                {
                    tagStr = mupDBBufReqRow[ConstNameMup.ColumnClear].ToString();
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                if(null != mupElementRow)
                {
                    // Only buffer 1 may take an element link; for any other buffer the found
                    // element is ignored and warning 40000001 is recorded.
                    if (1 == columnsData.DbBufferId)
                    {
                        // Old values are kept so a failed integrity check can restore the row
                        // exactly.
                        ushort oldClassCode = columnsData.RequestClassCode;
                        ushort oldDataTagId = columnsData.RequestDataTagId;
                        ushort oldDataId = columnsData.RequestDataId;

                        ///<b>Required Param(required_parameter):</b>該当要素からデバイスタグIDを取得する
                        columnsData.RequestClassCode = (ushort)ClassificationCode.ElementCode;
                        columnsData.RequestDataTagId = ushort.Parse(mupElementRow[ConstNameMup.ColumnDEVICETAGS_Id].ToString());
                        columnsData.RequestDataId = ushort.Parse(mupElementRow[ConstNameMup.ColumnId].ToString());

                        // The MUP IDs are shifted up by one on the way in, e.g. DEVICETAGS_Id 0
                        // and Id 4 become tag ID 1 and data ID 5.
                        columnsData.RequestDataTagId += 1;
                        columnsData.RequestDataId += 1;

                        //要素IDの参照整合性チェック
                        bool isCheckValidity = columnsData.CheckValidity();
                        // On a failed check all three fields are restored and warning 30000001 is
                        // recorded for resend; the else covers clear, the only other code that can
                        // reach here.
                        if (false == isCheckValidity)
                        {
                            //設定前の値に戻す
                            columnsData.RequestClassCode = oldClassCode;
                            columnsData.RequestDataTagId = oldDataTagId;
                            columnsData.RequestDataId = oldDataId;

                            if (1 == columnsData.RequestCode)
                            {
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000001, null));
                            }
                            else
                            {
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000002, null));
                            }
                        }
                    }
                    //自動再送のデータベースバッファ
                    else
                    {
                        CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000001, null));
                    }
                }
            }

            // Saves all request rows, including those left unchanged.
            dbBuffersHelper.SetDbBufferRequiestData(dbBufferRequiestTable);

            #endregion
        }

        /// <summary>
        /// データベースバッファ状態表示情報変換
        /// </summary>
        /// <param name="mupProjectData">MUPプロジェクトデータセット</param>
        public void ConvertDBBufNotice(DataSet mupProjectData)
        {
            #region データベースバッファ状態表示情報変換
            // Optional like the request table; without it the status rows are neither loaded nor
            // written back.
            if (false == mupProjectData.Tables.Contains(ConstNameMup.TableBUFSTAT))
            {
                return;
            }

            // Status-display codes 1 to 4 select the status, record size, full and use-rate
            // columns of this first MUP row; other codes leave the row untouched.
            DataRow mupDBBufNoticeRow = mupProjectData.Tables[ConstNameMup.TableBUFSTAT].Rows[0];

            DbBuffersHelper dbBuffersHelper = new DbBuffersHelper(m_Manager);

            DataTable dbBufferNoticeTable = new DataTable();

            string tagStr;

            dbBuffersHelper.GetDbBufferNoticeData(out dbBufferNoticeTable);

            foreach (DataRow item in dbBufferNoticeTable.Rows)
            {
                DbBuffersNoticeColumnsData columnsData = new DbBuffersNoticeColumnsData(item, new DataLinkHelper(m_Manager));

                DataRow mupElementRow = null;
                //状態番号が状態(STATUS)の時
                if (1 == columnsData.DbBufferNoticeCode && IsValidColumn(mupDBBufNoticeRow, ConstNameMup.ColumnStatus))
                {
                    tagStr = mupDBBufNoticeRow[ConstNameMup.ColumnStatus].ToString();
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                //状態番号が記録サイズの時
                else if (2 == columnsData.DbBufferNoticeCode && IsValidColumn(mupDBBufNoticeRow, ConstNameMup.ColumnRecordSize))
                {
                    tagStr = mupDBBufNoticeRow[ConstNameMup.ColumnRecordSize].ToString();
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                //状態番号がフルの時
                else if (3 == columnsData.DbBufferNoticeCode && IsValidColumn(mupDBBufNoticeRow, ConstNameMup.ColumnFull))
                {
                    tagStr = mupDBBufNoticeRow[ConstNameMup.ColumnFull].ToString();
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                //状態番号が使用率の時
                else if(4 == columnsData.DbBufferNoticeCode && IsValidColumn(mupDBBufNoticeRow, ConstNameMup.ColumnUserate))
                {
                    tagStr = mupDBBufNoticeRow[ConstNameMup.ColumnUserate].ToString();
                    mupElementRow = GetElementRow(tagStr, mupProjectData);
                }
                // Same rule as for requests: only buffer 1 links to an element, and the others get
                // warning 40000002.
                if(null != mupElementRow)
                {
                    if (1 == columnsData.DbBufferId)
                    {
                        ushort oldClassCode = columnsData.NoticeClassCode;
                        ushort oldDataTagId = columnsData.NoticeDataTagId;
                        ushort oldDataId = columnsData.NoticeDataId;

                        ///<b>Required Param(required_parameter):</b>該当要素からデバイスタグIDを取得する
                        columnsData.NoticeClassCode = (ushort)ClassificationCode.ElementCode;
                        columnsData.NoticeDataTagId = ushort.Parse(mupElementRow[ConstNameMup.ColumnDEVICETAGS_Id].ToString());
                        columnsData.NoticeDataId = ushort.Parse(mupElementRow[ConstNameMup.ColumnId].ToString());

                        // Both IDs get the same plus-one shift as in ConvertDBBufReq.
                        columnsData.NoticeDataTagId += 1;
                        columnsData.NoticeDataId += 1;

                        //要素IDの参照整合性チェック

                        bool isCheckValidity = columnsData.CheckValidity();
                        if (false == isCheckValidity)
                        {
                            //設定前の値に戻す
                            columnsData.NoticeClassCode = oldClassCode;
                            columnsData.NoticeDataTagId = oldDataTagId;
                            columnsData.NoticeDataId = oldDataId;

                            // Each status code has its own warning, 30000003 to 30000006; the
                            // final else serves code 4, since only codes 1 to 4 can reach this
                            // branch.
                            if (1 == columnsData.DbBufferNoticeCode)
                            {
                                ///<b>Warning:</b>E-27-20-2(状態表示要素ID)
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000003, null));
                            }
                            //records size
                            else if (2 == columnsData.DbBufferNoticeCode)
                            {
                                ///<b>Warning:</b>E-27-20-3(記録サイズ表示要素ID)
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000004, null));
                            }
                            //full
                            else if (3 == columnsData.DbBufferNoticeCode)
                            {
                                ///<b>Warning:</b>E-27-20-4(フル状態表示要素ID)
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000005, null));
                            }
                            else
                            {
                                ///<b>Warning:</b>E-27-20-5(使用率表示要素ID)
                                CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000006, null));
                            }
                        }
                    }
                    //自動再送のデータベースバッファ
                    else
                    {
                        CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000002, null));
                    }
                }
            }

            // Writes the status table back after all rows.
            dbBuffersHelper.SetDbBufferNoticeData(dbBufferNoticeTable);

            #endregion
        }

        /// <summary>
        /// 要素を取得する
        /// </summary>
        /// <param name="tagStr">tag.element</param>
        /// <param name="mupProjectData">mupのデータベースデータセット</param>
        /// <returns>要素行</returns>
        private DataRow GetElementRow(string tagStr, DataSet mupProjectData)
        {
            // Splits on '.' and uses the first two parts. "Line1.Count" gives tag Line1 and
            // element Count, "a.b.c" gives a and b, and a string without a dot throws
            // IndexOutOfRangeException on the second index.
            string tagName = tagStr.Split('.')[0];
            string elementName = tagStr.Split('.')[1];
            DataTable dtTag = mupProjectData.Tables[ConstNameMup.TableDEVICETAGS];
            DataRow drTag = null;
            //tag
            drTag = dtTag.AsEnumerable().Where(tag => tagName.Equals(tag[ConstNameMup.ColumnName].ToString())).FirstOrDefault();
            if (null != drTag)
            {
                DataTable dtElement = mupProjectData.Tables[ConstNameMup.TableELEMENTS];
                //element
                DataRow drElement = dtElement.AsEnumerable().Where(element => drTag[ConstNameMup.ColumnDEVICETAGS_Id].ToString().Equals(element[ConstNameMup.ColumnDEVICETAGS_Id].ToString())
                && elementName.Equals(element[ConstNameMup.ColumnName].ToString())).FirstOrDefault();
                // The element must share the tag's DEVICETAGS_Id value, compared as text, and
                // carry the element name; FirstOrDefault yields null when none does.
                return drElement;
            }

            return null;
        }


    }
}
