/*
 * Converts the access-server rows of a source project DataSet into server records in the target
 * project data. ConvertAccessServerInfo reads the DBOBJECTS table and rejects it whole when it has
 * more than 16 rows. Otherwise, for each row, it allocates a new server ID through ServersHelper,
 * loads that server's DataTable, fills a ServersColumnsData from the row's columns and writes the
 * table back. Problems are added to the inherited error/warning collection instead of being
 * thrown. Some of them make the method return false, while others are recorded and leave the
 * result unchanged.
 */
using System;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    internal class AccessServerConversion : Conversion
    {
        internal AccessServerConversion()
        {
        }

        internal bool ConvertAccessServerInfo(DataSet mupProjectData)
        {
            bool ret = true;

            ushort serverId;
            // tagNo is only a parse buffer, reused for both the tag number and the element number
            // of the state data.
            ushort tagNo = 0;

            bool isExcessMaximumRecords = false;

            // ProjectDataハンドラーを設定
            ServersHelper serversHelper = new ServersHelper(m_Manager);

            // アクセスサーバーテーブルが存在しない場合変換処理を終了する。
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableDBOBJECTS))
            {
                // A source without the access-server table is not an error: nothing is converted
                // and the result is true.
                return ret;
            }

            // アクセスサーバー数の上限チェック
            if (16 < mupProjectData.Tables[ConstNameMup.TableDBOBJECTS].Rows.Count)
            {
                // The limit is checked before any server is allocated, so for example 17 rows add
                // no server at all, record one error and return false.
                m_CtErrWarningCollection.AddErrorInfo(
                    CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000006, null));
                isExcessMaximumRecords = true;
                ret = false;
            }

            if (!isExcessMaximumRecords)
            {
                foreach (DataRow rowData in mupProjectData.Tables[ConstNameMup.TableDBOBJECTS].Rows)
                {
                    DataTable dataTable;
                    ServersColumnsData serversColumnsData;

                    // サーバーIDを採番する
                    serversHelper.AddNewData(out serverId);

                    // サーバー情報を取得
                    dataTable = new DataTable();
                    // The out parameter replaces the table created just above, and this same table
                    // is passed to SetServerData at the end of the iteration, after the first
                    // ServersColumnsData built from it has been edited.
                    serversHelper.GetServerData(serverId, out dataTable);
                    serversColumnsData = ServersColumnsData.GetLists(dataTable, new DataLinkHelper(m_Manager))[0];

                    // The name is optional; if the column is not valid, ServerName keeps its
                    // loaded value, and the messages below use that value.
                    if (IsValidColumn(rowData, ConstNameMup.ColumnName))
                    {
                        serversColumnsData.ServerName = rowData[ConstNameMup.ColumnName].ToString();
                    }

                    // Whether the DbType column is valid decides the server type. If it is, the
                    // type is 1 and both a convertible DB type and a data source name are
                    // required. If not, the type is 2 and neither is checked.
                    if (IsValidColumn(rowData, ConstNameMup.ColumnDbType))
                    {
                        // サーバー種別を設定
                        serversColumnsData.ServerTypeCode = 1;

                        if (this.m_CodeConversion.ConvertCodeToCode(CodeConversion.ConversionType.DB_TYPE_CODE, rowData[ConstNameMup.ColumnDbType].ToString(), out ushort convertBuffer))
                        {
                            serversColumnsData.DbTypeCode = convertBuffer;
                            // The converted codes 11200, 21200 and 31200 are still stored, but
                            // each adds an ERR_CODE_40000019 entry with the label given beside it,
                            // and ret is left as it is.
                            if (11200 == serversColumnsData.DbTypeCode)
                            {
                                m_CtErrWarningCollection.AddErrorInfo
                                    (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000019, serversColumnsData.ServerName, "Oracle 12c"));
                            }
                            else if (21200 == serversColumnsData.DbTypeCode)
                            {
                                m_CtErrWarningCollection.AddErrorInfo
                                    (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000019, serversColumnsData.ServerName, "SQL Server 2012"));
                            }
                            else if (31200 == serversColumnsData.DbTypeCode)
                            {
                                m_CtErrWarningCollection.AddErrorInfo
                                    (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000019, serversColumnsData.ServerName, "Access 2013"));
                            }
                        }
                        else
                        {
                            // An unconvertible DB type leaves DbTypeCode at its loaded value,
                            // records the error and makes the result false, but the row is still
                            // saved.
                            m_CtErrWarningCollection.AddErrorInfo
                                (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000009, serversColumnsData.ServerName));
                            ret = false;
                        }

                        // An empty string counts the same as a missing column, so the data source
                        // name must be present and non-empty.
                        if (IsValidColumn(rowData, ConstNameMup.ColumnDBName) && !string.IsNullOrEmpty(rowData[ConstNameMup.ColumnDBName].ToString()))
                        {
                            serversColumnsData.DataSourceName = rowData[ConstNameMup.ColumnDBName].ToString();
                        }
                        else
                        {
                            m_CtErrWarningCollection.AddErrorInfo
                                (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000008, serversColumnsData.ServerName));
                            ret = false;
                        }
                        
                        
                    }
                    else
                    {
                        // サーバー種別を設定
                        serversColumnsData.ServerTypeCode = 2;
                    }
                    if (IsValidColumn(rowData, ConstNameMup.ColumnServerIpAddress))
                    {
                        serversColumnsData.IpAddress = rowData[ConstNameMup.ColumnServerIpAddress].ToString();
                        // The IP string is stored even when the check fails, so an invalid address
                        // is still written to the record alongside the error.
                        if (!CheckIPAddress(serversColumnsData.IpAddress))
                        {
                            // 警告（接続サーバーのIPアドレス値生成失敗）
                            m_CtErrWarningCollection.AddErrorInfo
                                (CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000007, serversColumnsData.ServerName));
                            ret = false;
                        }
                    }


                    if (IsValidColumn(rowData, ConstNameMup.ColumnPort))
                    {
                        // serverId is reused here as a parse buffer after the ID has already been
                        // used. A port that does not fit a ushort, for example "70000", leaves
                        // PortMum unchanged and records no error.
                        if (UInt16.TryParse(rowData[ConstNameMup.ColumnPort].ToString(), out serverId))
                        {
                            serversColumnsData.PortMum = serverId;
                        }
                    }

                    if (IsValidColumn(rowData, ConstNameMup.ColumnTimeOut))
                    {
                        if (UInt16.TryParse(rowData[ConstNameMup.ColumnTimeOut].ToString(), out serverId))
                        {
                            serversColumnsData.Timeout = serverId;
                        }
                    }

                    if (IsValidColumn(rowData, ConstNameMup.ColumnUserId))
                    {
                        // The user ID is stored through Base64Encoding rather than as the raw
                        // column text.
                        serversColumnsData.UserName = Base64Encoding(rowData[ConstNameMup.ColumnUserId].ToString());
                    }

                    // 状態データ有無
                    if (IsValidColumn(rowData, ConstNameMup.ColumnDbErr) 
                        && IsValidColumn(rowData, ConstNameMup.ColumnTag)
                        && IsValidColumn(rowData, ConstNameMup.ColumnElm))
                    {
                        // State data is enabled only when the error, tag and element columns are
                        // all valid.
                        serversColumnsData.ErrorNoticeFlg = 1; // アクセスサーバーの状態データ有無を有りで設定
                        serversColumnsData.StateClassCode = 1; // tag+elm
                        if (UInt16.TryParse(rowData[ConstNameMup.ColumnTag].ToString(), out tagNo))
                        {
                            // The source number is raised by one, so for example tag "4" becomes
                            // StateDataTagId 5. Text that does not parse leaves the field unset.
                            tagNo++;
                            serversColumnsData.StateDataTagId = tagNo;
                        }
                        if (UInt16.TryParse(rowData[ConstNameMup.ColumnElm].ToString(), out tagNo))
                        {
                            tagNo++;
                            serversColumnsData.StateDataId = tagNo;
                        }

                        // If the state settings fail CheckStateClassCode, only the notice flag is
                        // turned off. StateClassCode and the IDs stay set, and ret is not changed.
                        if (!serversColumnsData.CheckStateClassCode())
                        {
                            serversColumnsData.ErrorNoticeFlg = 0; // アクセスサーバーの状態データ有無を無しで設定
                            m_CtErrWarningCollection.AddErrorInfo(
                                CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000007, serversColumnsData.ServerName));
                        }
                    }

                    // Order copies the ServerId of the loaded record.
                    serversColumnsData.Order = serversColumnsData.ServerId;

                    serversHelper.SetServerData(dataTable);
                }
            }

            // The result is false if any row hit an error above, yet every row processed before
            // and after that row was still saved.
            return ret;
        }
    }
}
