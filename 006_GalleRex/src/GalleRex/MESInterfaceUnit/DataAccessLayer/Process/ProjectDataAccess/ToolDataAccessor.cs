/*
 * Packs the tool's project data into one binary image and unpacks such an image back into
 * DataHelper. CreateWriteData collects DataTables through getter delegates and writes each one as
 * XML with its schema. It gzip-compresses each block and drops the gzip header, then lays out a
 * project header, one slot per table header, the data blocks and a trailing CRC-32. The image is
 * kept in m_outputData until WriteToFile or WriteToUnit sends it out, so CreateWriteData must
 * succeed first. The read methods pass bytes to DecodeReadData, which checks the magic code,
 * bounds and CRC before giving each table to a DataHelper setter.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.IO.Compression;
using System.Xml;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.CM;
using static GalleRex.MESInterfaceUnit.DataAccessLayer.Values.PD;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

using CmnClass = GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using Amn = GalleRex.MESInterfaceUnit.AddinLayer;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ToolDataAccessorクラス
    /// ProjectDataAccessorクラスからツールのデータ管理情報へのアクセスを行う処理を分離した
    /// 生産支援ツール向けの実装を含む
    /// </summary>
    public class ToolDataAccessor : DataAccessor, IDataAccessToFile, IDataAccessToUnit
    {
        /// <summary>
        /// データ(バイナリ形式)
        /// </summary>
        private byte[] m_outputData;
        /// <summary>
        /// 「診断ツールかどうか」を表すフラグ
        /// </summary>
        private bool m_isDiagnosis = false;

        /// <summary>
        /// ToolDataAccessorクラスのコンストラクタ
        /// </summary>
        /// <param name="isDiagnosis">診断ツールかどうか<para>True:診断ツール</para><para>False:生産支援ツール</para></param>
        public ToolDataAccessor(bool isDiagnosis)
            : base()
        {
            // m_isDiagnosis picks which table set AddToolGetters writes and whether DecodeReadData
            // checks the file's major version. It is assigned only here, so it stays fixed for the
            // object's lifetime.
            this.m_isDiagnosis = isDiagnosis;
        }

        #region IDataAccessToFile メンバー

        /// <summary>
        /// ファイルへのアクセスを行う準備ができているかどうかを確認する  <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="dirPath">ディレクトリのパス</param>
        /// <param name="errorInfo">エラー情報<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報<para>0 : ファイル無し</para><para>1 : ファイル有り</para></returns>
        public UInt16 CheckFileExist(string fileName, string dirPath, ref DataSet errorInfo)
        {
            // The path is built by plain concatenation with no separator added, so dirPath must
            // already end with one. For example, dirPath "data\" with fileName "p.bin" gives
            // "data\p.bin", while "data" would give "datap.bin". errorInfo is never filled by this
            // method.
            string fullPath = dirPath + fileName;

            FileInfo fileInfo = new FileInfo(fullPath);

            // FileInfo.Exists is false both for a missing path and for a path that names a
            // directory, so a directory with that name reports 0.
            if (fileInfo.Exists)
            {
                return 1; // ファイル有り
            }

            return 0; // ファイル無し
        }

        /// <summary>
        /// ドライブの状態を確認する <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="dirPath">ドライブのパス</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報<para>0xFF : 不明</para></returns>
        public UInt16 CheckDirEmpty(string dirPath, ref DataSet errorInfo)
        {
            // No drive check is performed here. The fixed 0xFF tells callers the state is unknown,
            // and errorInfo is left untouched.
            return 0xFF;
        }

        /// <summary>
        /// ファイルに書込む <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 WriteToFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Writes m_outputData exactly as CreateWriteData left it, so that method must have
            // succeeded before this call. The path is concatenated the same way as in
            // CheckFileExist.
            string fullPath = dataHelper.DirPath + dataHelper.FileName;
            // Both handles start as null so that finally closes only what was actually opened.
            FileStream fs = null;
            BinaryWriter writer = null;

            try
            {
                // FileMode.Create truncates an existing file or creates a new one, so an earlier
                // file of the same name is fully replaced rather than partly overwritten.
                fs = File.Open(fullPath, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(fs);
                writer.Write(m_outputData);

                // Returning from inside try still runs the finally block, so the writer and the
                // stream are closed before the caller sees OK.
                return Result.OK;
            }
            catch (ArgumentNullException)
            {
                // Each exception type is recorded through DataAccessError.CreateErrorInfo with its
                // own pair of codes and ends the write with NG. PathTooLongException,
                // DirectoryNotFoundException and FileNotFoundException derive from IOException, so
                // they must stay above the IOException clause to keep their own codes.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780191, 65535, ERRSUP_PD.PDTO_WRFILE_NOPATH);
                return Result.NG;
            }
            catch (PathTooLongException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780192, 65535, ERRSUP_PD.PDTO_WRFILE_OVPATH);
                return Result.NG;
            }
            catch (DirectoryNotFoundException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4103, 0x30780193);
                return Result.NG;
            }
            catch (FileNotFoundException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4103, 0x30780194);
                return Result.NG;
            }
            catch (UnauthorizedAccessException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4104, 0x30780195);
                return Result.NG;
            }
            catch (NotSupportedException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4103, 0x307801F4);
                return Result.NG;
            }
            catch (IOException)
            {
                // Any remaining IOException raised by opening or writing, such as a sharing
                // conflict, is reported with this last pair of codes.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4106, 0x30780197);
                return Result.NG;
            }
            finally
            {
                // The writer is closed first; closing a BinaryWriter flushes it and also closes
                // fs, and calling Close again on the already closed FileStream does not throw.
                if (writer != null)
                {
                    writer.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// ファイルからプロジェクトデータを読み込む <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 ReadFromFile(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Works in three stages: load the whole file into memory, decode it into dataHelper,
            // then apply addin data. Each stage returns NG on failure, so a later stage never runs
            // after an earlier one failed.
            string fullPath = dataHelper.DirPath + dataHelper.FileName;
            BinaryReader reader = null;
            FileStream fs = null;
            byte[] buffer;

            try
            {
                fs = File.Open(fullPath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fs);
                // The buffer is sized from the stream length and a single Read call is made. An
                // empty file gives a zero-length buffer, which DecodeReadData rejects because it
                // is shorter than the project header.
                buffer = new byte[fs.Length];
                reader.Read(buffer, 0, buffer.Length);
            }
            catch (ArgumentNullException)
            {
                // These catches mirror WriteToFile with their own read-side code pairs, and each
                // of them returns before decoding starts.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411F, 0x30780259, 65535, ERRSUP_PD.PDTO_RDFILE_NOPATH);
                return Result.NG;
            }
            catch (PathTooLongException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411F, 0x3078025A, 65535, ERRSUP_PD.PDTO_RDFILE_OVPATH);
                return Result.NG;
            }
            catch (DirectoryNotFoundException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4113, 0x3078025B);
                return Result.NG;
            }
            catch (FileNotFoundException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4113, 0x3078025C);
                return Result.NG;
            }
            catch (UnauthorizedAccessException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4114, 0x3078025D);
                return Result.NG;
            }
            catch (NotSupportedException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411F, 0x3078025E);
                return Result.NG;
            }
            catch (IOException)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x4116, 0x3078025F);
                return Result.NG;
            }
            finally
            {
                // Reader and stream are closed in finally, so the file handle is released before
                // decoding and the addin steps, which work only on the in-memory buffer.
                if (reader != null)
                {
                    reader.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            // 読み込んだデータを解析する
            UInt16 result = Result.NG;
            // Unlike ReadFromUnit, decoding here is wrapped so that any exception, for example
            // from decompressing or parsing a damaged block, becomes an error entry and NG instead
            // of propagating.
            try
            {
                result = DecodeReadData(dataHelper, buffer, ref errorInfo);
            }
            catch (Exception)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
            }

            // result starts as NG, so when an exception was caught above the method still stops
            // here.
            if (result == Result.NG)
            {
                return Result.NG;
            }

            DataSet addindata = null;
            // Addin data gathered by DataHelper is handed to the addin layer inside a transaction
            // opened for dataHelper.ToolAddinUse. Every failed step below rolls back before
            // returning NG, and only a full pass commits.
            dataHelper.GetAddinData(ref addindata, ref errorInfo);
            Amn::AMInterface.AMTransactionIF.TransactionStart(dataHelper.ToolAddinUse);
            bool rivise = Amn::AMInterface.AMAddinDataIF.SetAddinData(addindata, ref errorInfo, dataHelper.ToolAddinUse);
            if (!rivise)
            {
                Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                return Result.NG;
            }

            //対象アドインがインストールされているかチェック
            rivise = Amn::AMInterface.AMAddinDataIF.CheckAddinsExist(ref errorInfo, dataHelper.ToolAddinUse);
            // For a file read, the existence check and the settings validation run for every
            // ToolAddinUse value; ReadFromUnit skips both for TAUse.TOOL.
            if (!rivise)
            {
                Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                return Result.NG;
            }

            //アドイン設定の検証
            rivise = Amn::AMInterface.AMAddinDataIF.ValidateSettings(ref errorInfo, dataHelper.ToolAddinUse);
            if (!rivise)
            {
                Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                return Result.NG;
            }

            // Commit is reached only when setting, the existence check and validation have all
            // succeeded.
            Amn::AMInterface.AMTransactionIF.TransactionCommit(dataHelper.ToolAddinUse);

            return Result.OK;
        }

        #endregion

        #region IDataAccessToUnit メンバー

        /// <summary>
        /// ユニットにプロジェクトデータを書き込む <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 WriteToUnit(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Sends m_outputData with its length as UInt64; CreateWriteData must have filled it
            // first, because the array is dereferenced here. dataHelper.DataType and FileName are
            // passed on unchanged.
            Int32 result = MESIFUnitAccessIf.WriteUnitProject(dataHelper.DataType, dataHelper.FileName,
                                                            m_outputData, (UInt64)m_outputData.LongLength, ref errorInfo);

            // The Int32 result of the unit access layer is only compared with NG, so any other
            // value counts as success.
            if (result == Result.NG)
            {
                return Result.NG;
            }
            else
            {
                return Result.OK;
            }
        }

        /// <summary>
        /// ユニットからプロジェクトデータを読み込む <para />
        /// ポリモーフィズム確保のために実装
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 ReadFromUnit(DataHelper dataHelper, ref DataSet errorInfo)
        {
            byte[] buffer;
            // ReadUnitProject supplies the whole image through buffer; on NG the buffer is not
            // used.
            Int32 result = MESIFUnitAccessIf.ReadUnitProject(dataHelper.FileName, out buffer, ref errorInfo);

            if (result == Result.NG)
            {
                return Result.NG;
            }

            // Unlike ReadFromFile, DecodeReadData is not wrapped here, so exceptions from
            // decompression or XML parsing reach the caller and the addin transaction below is
            // never opened.
            result = DecodeReadData(dataHelper, buffer, ref errorInfo);

            if (result == Result.NG)
            {
                return Result.NG;
            }

            //0.0.6
            DataSet addindata = null;
            // The same addin transaction sequence as in ReadFromFile, with a rollback on each
            // failed step.
            dataHelper.GetAddinData(ref addindata, ref errorInfo);
            Amn::AMInterface.AMTransactionIF.TransactionStart(dataHelper.ToolAddinUse);
            bool rivise = Amn::AMInterface.AMAddinDataIF.SetAddinData(addindata, ref errorInfo, dataHelper.ToolAddinUse);
            if (!rivise)
            {
                Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                return Result.NG;
            }

            //0.0.4
            if (Amn::Common.TAUse.TOOL != dataHelper.ToolAddinUse)
            {
                //対象アドインがインストールされているかチェック
                rivise = Amn::AMInterface.AMAddinDataIF.CheckAddinsExist(ref errorInfo, dataHelper.ToolAddinUse);
                // This check and the validation below run only for ToolAddinUse values other than
                // TAUse.TOOL; for TOOL, the data set above is committed without them.
                if (!rivise)
                {
                    Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                    return Result.NG;
                }

                //0.0.4　アドイン設定の検証
                rivise = Amn::AMInterface.AMAddinDataIF.ValidateSettings(ref errorInfo, dataHelper.ToolAddinUse);
                if (!rivise)
                {
                    Amn::AMInterface.AMTransactionIF.TransactionRollback(dataHelper.ToolAddinUse);
                    return Result.NG;
                }
            }

            //0.0.4
            Amn::AMInterface.AMTransactionIF.TransactionCommit(dataHelper.ToolAddinUse);

            return Result.OK;
        }

        #endregion

        /// <summary>
        /// 生産支援ツールのプロジェクトデータを取得するメソッド
        /// <para>万が一<b>アドインと生産支援ツールのプロジェクトデータ構成が矛盾した場合</b>、アドインのプロジェクトデータ優先であることに注意すること！！</para>
        /// </summary>
        /// <param name="toolTable">取得したデータテーブルの一覧</param>
        /// <param name="errorInfo"> エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para> </param>
        /// <returns>結果 [0:成功(<see cref="Result.OK"/>)、1:失敗(<see cref="Result.NG"/>)]  </returns>
        private delegate UInt16 GetToolTableCallback(out List<DataTable> toolTable, ref DataSet errorInfo);

        /// <summary>
        /// dataHelperから生産支援ツールのプロジェクトデータを取得するメソッドの一覧を作成する
        /// <para>万が一<b>アドインと生産支援ツールのプロジェクトデータ構成が矛盾した場合</b>、アドインのプロジェクトデータ優先であることに注意すること！！</para>
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="toolGetters">取得メソッドの一覧</param>
        /// <param name="errorInfo"> エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para> </param>
        /// <returns>結果 [0:成功(<see cref="Result.OK"/>)、1:失敗(<see cref="Result.NG"/>)]  </returns>
        private UInt16 AddToolGetters(DataHelper dataHelper, ref SortedList<UInt32, GetToolTableCallback> toolGetters, ref DataSet errorInfo)
        {
            // Fills toolGetters keyed by table type. Because it is a SortedList, CreateWriteData
            // visits the getters in ascending key order, not in the order they are assigned here.
            // Assigning an existing key through the indexer replaces the earlier delegate instead
            // of throwing.
            int result = Result.OK;
            // The diagnosis set is fixed and needs no version lookup. The production set adds
            // trigger, network, buffer-request, security, user, connection and other kinds,
            // followed by the version-dependent kinds.
            if (this.m_isDiagnosis)
            {
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DEVICE]            = dataHelper.GetToolDevices;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_SERVER]            = dataHelper.GetToolServers;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACCESS]            = dataHelper.GetToolAccessTables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_JOB]               = dataHelper.GetToolJobs;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFF]              = dataHelper.GetToolDBBuffers;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_PROJECT]           = dataHelper.GetToolProjectInfo;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACTION]            = dataHelper.GetToolActions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DBCOMM]            = dataHelper.GetToolDBCommunications;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ALLOCATION]        = dataHelper.GetToolAllocations;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_WHERECND]          = dataHelper.GetToolWhereConditions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NOTICE]            = dataHelper.GetToolDBNoticeData;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_EXTCOMM]           = dataHelper.GetToolExternalCommunications;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_OPE]               = dataHelper.GetToolOperations;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TAG]               = dataHelper.GetToolDeviceTags;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_COMPONENT]         = dataHelper.GetToolComponents;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARLOC]            = dataHelper.GetToolLocalVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARGLOB]           = dataHelper.GetToolGlobalVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARSYS]            = dataHelper.GetToolSystemVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_FIELD]             = dataHelper.GetToolFields;
                                                                        
                // The diagnosis branch always ends with OK, so the error entry below can only be
                // reached through AddToolGettersByFuncVer.
                result = Result.OK;
            }
            else
            {
                //0.0.4 リストを確立
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DEVICE]            = dataHelper.GetToolDevices;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TAG]               = dataHelper.GetToolDeviceTags;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_COMPONENT]         = dataHelper.GetToolComponents;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_SERVER]            = dataHelper.GetToolServers;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACCESS]            = dataHelper.GetToolAccessTables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_FIELD]             = dataHelper.GetToolFields;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_JOB]               = dataHelper.GetToolJobs;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NOTIC]             = dataHelper.GetToolJobsNoticeData;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGCND]            = dataHelper.GetToolTriggerConditions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGWCH]            = dataHelper.GetToolTriggerMonitor;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGHSK]            = dataHelper.GetToolTriggerHandshake;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGSET]            = dataHelper.GetToolTriggerAppoint;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGCYC]            = dataHelper.GetToolTriggerCycle;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGSCH]            = dataHelper.GetToolTriggerUnit;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACTION]            = dataHelper.GetToolActions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DBCOMM]            = dataHelper.GetToolDBCommunications;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ALLOCATION]        = dataHelper.GetToolAllocations;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_WHERECND]          = dataHelper.GetToolWhereConditions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DBORDERBY]         = dataHelper.GetToolOrderByConditions;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NOTICE]            = dataHelper.GetToolDBNoticeData;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_OPE]               = dataHelper.GetToolOperations;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_EXTCOMM]           = dataHelper.GetToolExternalCommunications;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_OPE_EXN]           = dataHelper.GetToolExternalNoticeData;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NETWORK]           = dataHelper.GetToolNetwork;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NETCHANNEL]        = dataHelper.GetToolNetworkChannels;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARLOC]            = dataHelper.GetToolLocalVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARGLOB]           = dataHelper.GetToolGlobalVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARSYS]            = dataHelper.GetToolSystemVariables;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFF]              = dataHelper.GetToolDBBuffers;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFFREQ]           = dataHelper.GetToolDBBuffersRequest;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFFNOT]           = dataHelper.GetToolDBBuffersNotice;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_SECURITY]          = dataHelper.GetToolSecurity;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_USER]              = dataHelper.GetToolUsers;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_CONNECT]           = dataHelper.GetToolConnections;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTLB_MATRIXLED]         = dataHelper.GetToolMatrixLED;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_PROJECT]           = dataHelper.GetToolProjectInfo;
                
                // Kinds that exist only from a certain data version on are added last, on top of
                // the base set, judged by the project's own major version.
                result = AddToolGettersByFuncVer(dataHelper, ref toolGetters, ref errorInfo);
            }
            if (Result.NG == result)
            {
                // A failure here adds a further error entry to whatever the version lookup already
                // stored in errorInfo.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780385, 65535, ERRSUP_PD.PDTO_CRHEAD_GETVER);
                return Result.NG;
            }
            else
            {
                return Result.OK;
            }
        }

        /// <summary>
        /// dataHelperから生産支援ツールのプロジェクトデータを取得するメソッド(データ管理情報機能バージョンによって変化する機能)を追加する
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="toolGetters">取得メソッドの一覧</param>
        /// <param name="errorInfo"> エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para> </param>
        /// <returns>結果 [0:成功(<see cref="Result.OK"/>)、1:失敗(<see cref="Result.NG"/>)]</returns>
        private UInt16 AddToolGettersByFuncVer(DataHelper dataHelper, ref SortedList<UInt32, GetToolTableCallback> toolGetters, ref DataSet errorInfo)
        {
            byte majorVer, minorVer;
            // Each decision below depends on majorVer alone.
            UInt16 result = dataHelper.GetProjectDataVersion(out majorVer, out minorVer, ref errorInfo);
            if (Result.NG == result)
            {
                return Result.NG;
            }

            // データ管理モニタ連動機能
            if (majorVer >= byte.Parse(CmnClass.DataVersion.GetMajorVersion(CmnClass.DataVersion.FunctionNo.TGMONI)))
            {
                // The threshold is the major version at which a function appeared, parsed from
                // text with byte.Parse, which throws unless the text is an integer from 0 to 255.
                // For example, with project major 3 and a function major of 3 the kind is
                // included; with project major 2 it is not.
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGWCHVAL] = dataHelper.GetToolTriggerValueChanged;
            }

            // アドイン機能
            if (majorVer >= byte.Parse(CmnClass.DataVersion.GetMajorVersion(CmnClass.DataVersion.FunctionNo.ADDIN)))
            {
                // The three addin table kinds are added together, so a project either writes all
                // of them or none.
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_VERINF]      = dataHelper.GetToolAddinVersionInfo;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_ACCESSORY]   = dataHelper.GetToolAddinAccessory;
                toolGetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_DATAADDR]    = dataHelper.GetToolAddinDataAddress;
            }

            return Result.OK;
        }

        /// <summary>
        /// 生産支援ツールのプロジェクトデータを設定するメソッド
        /// <para>万が一<b>アドインと生産支援ツールのプロジェクトデータ構成が矛盾した場合</b>、アドインのプロジェクトデータ優先であることに注意すること！！</para>
        /// </summary>
        /// <param name="toolTable">設定するデータテーブル</param>
        /// <param name="errorInfo"> エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para> </param>
        /// <returns>結果 [0:成功(<see cref="Result.OK"/>)、1:失敗(<see cref="Result.NG"/>)]  </returns>
        private delegate UInt16 SetToolTableCallback(DataTable toolTable, ref DataSet errorInfo);

        /// <summary>
        /// 生産支援ツールのプロジェクトデータIFの書き込みデータを作成する <para />
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]<para>エラー詳細はerrorInfoに格納される</para>
        /// </returns>
        public UInt16 CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // Two images are built side by side at identical offsets. projectStream receives
            // everything, while crcStream receives only the parts the file CRC covers.
            // MemoryStream fills bytes skipped by Seek with zeros, so the gaps line up byte for
            // byte in both.
            MemoryStream projectStream = new MemoryStream(); // プロジェクトファイルの書き込みデータ
            MemoryStream crcStream = new MemoryStream(); // CRCを算出し、格納するファイルの書き込みデータ

            // Both CRCs start from 0xFFFFFFFF, the initial value CalcCRC32 expects in its ref
            // argument.
            UInt32 crcForMu2 = 0xFFFFFFFF; // 保存用ファイルのCRC
            UInt32 crcForBin = 0xFFFFFFFF; // binのCRC

            UInt16 result;

            byte majorVersion, minorVersion;
            // 生産支援ツールのプロジェクトデータのバージョン情報を取得する
            result = dataHelper.GetProjectDataVersion(out majorVersion, out minorVersion, ref errorInfo);

            // アドイン設定0.0.0.6
            if (majorVersion >= byte.Parse(CmnClass.DataVersion.GetMajorVersion(CmnClass.DataVersion.FunctionNo.ADDIN)))
            {
                // アドイン設定検証
                bool rIsEnable = Amn::AMInterface.AMAddinDataIF.ValidateSettings(ref errorInfo, Amn::Common.TAUse.BOTH);
                // Addin settings are validated for both uses only when the project version already
                // includes the addin function, so older projects skip this step. A failed
                // validation stops before any table is read.
                if (!rIsEnable)
                {
                    return Result.NG;
                }
            }

            // toolGetters is built fresh on every call, so the table set always follows the
            // current m_isDiagnosis and project version.
            SortedList<UInt32, GetToolTableCallback> toolGetters = new SortedList<UInt32, GetToolTableCallback>();
            result = AddToolGetters(dataHelper, ref toolGetters, ref errorInfo);
            if (Result.NG == result)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780385, 65535, ERRSUP_PD.PDTO_CRHEAD_GETVER);
                return Result.NG;
            }

            // The header area reserves one slot per getter plus 63 more; for example, 19 getters
            // reserve 82 slots. The data area begins after all reserved slots, not after the slots
            // actually filled, and unused slots stay zero. The count is stored as UInt16.
            UInt16 toolTableNumber = (UInt16)(toolGetters.Count + 64 - 1);
            // Sizes come from Marshal.SizeOf, the unmanaged size of each struct. That is the byte
            // count written for each marshalled header, and DecodeReadData uses the same sizes to
            // locate fields.
            UInt32 toolHeaderSize = (UInt32)Marshal.SizeOf(typeof(ToolHeaderProject));
            byte toolTableHeaderSize = (byte)Marshal.SizeOf(typeof(ToolHeaderTable));

            // processedTableSize is the running length of compressed data so far and becomes each
            // table's dataOffset, measured from the start of the data area. processedTableNumber
            // counts the tables actually written and picks the header slot.
            UInt32 processedTableSize = 0;

            int processedTableNumber = 0;

            foreach (KeyValuePair<UInt32, GetToolTableCallback> item in toolGetters)
            {
                UInt32 tableType = item.Key;
                List<DataTable> toolTables;
                // A getter returns a list, so one table type can yield several DataTables. Each of
                // them gets its own header slot carrying the same tableType.
                result = item.Value(out toolTables, ref errorInfo);
                if (Result.NG == result)
                {
                    DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780320, 65535, ERRSUP_PD.PDTO_CRDATA_GETDAT);
                    return Result.NG;
                }
                foreach (DataTable toolTable in toolTables)
                {
                    // Writing the schema with the XML lets DataSet.ReadXml rebuild column types on
                    // decode. These uncompressed bytes are also the input for the bin CRC.
                    MemoryStream plainStream = new MemoryStream(); // 圧縮前のテーブル格納用ストリーム

                    // データをストリームに書き込む
                    toolTable.WriteXml(plainStream, XmlWriteMode.WriteSchema);

                    // データを圧縮する
                    MemoryStream compressedStream = GZipEncode(plainStream);

                    // The size is the block length after GZipEncode removed the gzip header.
                    UInt32 compressedSize = (UInt32)compressedStream.Length;

                    // テーブルのヘッダ情報を作成
                    ToolHeaderTable tableHeader = default(ToolHeaderTable);
                    tableHeader.tableType = tableType;
                    // Worked example: if the first table compresses to 100 bytes and the second to
                    // 40, their dataOffset values are 0 and 100, and processedTableSize ends at
                    // 140.
                    tableHeader.dataOffset = processedTableSize;
                    tableHeader.dataSize = compressedSize;

                    byte[] buffer;
                    // 構造体をbyte配列に格納
                    result = Marshaller.StructToBytes(typeof(ToolHeaderTable), tableHeader, out buffer);
                    if (Result.NG == result)
                    {
                        DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780321, 65535, ERRSUP_PD.PDTO_CRDATA_MARSHA);
                        return Result.NG;
                    }

                    // 管理情報のヘッダをバッファに書き込み
                    projectStream.Seek(toolHeaderSize + toolTableHeaderSize * processedTableNumber, SeekOrigin.Begin);
                    // The slot position is the project header size plus the slot size times the
                    // table's ordinal. With a 12-byte slot, the third table's header lands at the
                    // header size plus 24.
                    projectStream.Write(buffer, 0, toolTableHeaderSize);

                    // mu2生成用としてMu2識別番号9xxxxの場合はCRC用テーブルに格納しない
                    if ((UInt32)Tool.DBPrjKindEnum.PDTBL_IGNORE_TO_CRC != (item.Key / Tool.TAB_NUMBER_FUNC))
                    {
                        // 管理情報のヘッダをCRC算出用バッファに書き込み
                        crcStream.Seek(toolHeaderSize + toolTableHeaderSize * processedTableNumber, SeekOrigin.Begin);
                        // Tables whose type divided by Tool.TAB_NUMBER_FUNC equals
                        // PDTBL_IGNORE_TO_CRC are still stored in projectStream, but neither their
                        // slot nor their data enters crcStream, which leaves zeros there.
                        // DecodeReadData rebuilds the image with the same rule, so both sides must
                        // keep it identical.
                        crcStream.Write(buffer, 0, toolTableHeaderSize);
                    }

                    // 各テーブル情報のヘッダに記載されているデータアドレスを取得し、圧縮データの書き込み
                    projectStream.Seek(toolHeaderSize + toolTableHeaderSize * toolTableNumber + processedTableSize, SeekOrigin.Begin);
                    // Each block goes to the data area start plus the running offset, and the data
                    // area start depends only on toolTableNumber. GetBuffer may return a longer
                    // backing array, hence the explicit compressedSize.
                    projectStream.Write(compressedStream.GetBuffer(), 0, (Int32)compressedSize);

                    // mu2生成用としてMu2識別番号9xxxxの場合はCRC対象とId16用のCRC格納用のバイト配列に格納しない
                    if ((UInt32)Tool.DBPrjKindEnum.PDTBL_IGNORE_TO_CRC != (item.Key / Tool.TAB_NUMBER_FUNC))
                    {
                        // 各テーブル情報のヘッダに記載されているデータアドレスを取得し、圧縮データの書き込み
                        crcStream.Seek(toolHeaderSize + toolTableHeaderSize * toolTableNumber + processedTableSize, SeekOrigin.Begin);
                        // The same block is copied to the same offset in crcStream so that the
                        // file CRC covers it.
                        crcStream.Write(compressedStream.GetBuffer(), 0, (Int32)compressedSize);

                        // binのCRCを計算する
                        result = CalcCRC32(plainStream.GetBuffer(), (UInt32)plainStream.Length, ref crcForBin);
                        // CalcCRC32 complements its result at the end, so feeding crcForBin back
                        // in chains one value per table rather than forming a single CRC over all
                        // the XML. Anything compared against CRCForBin must repeat the same
                        // per-table calls in the same order.
                        if (Result.NG == result)
                        {
                            DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780323, 65535, ERRSUP_PD.PDTO_CRDATA_CRCBIN);
                            return Result.NG;
                        }
                    }

                    compressedStream.Close();

                    // テーブルの数でループするため、ループの最後に加算をする
                    plainStream.Close(); // マネージドリソースの解放
                    processedTableSize += compressedSize; // ここで加算していないと正しいデータにならない
                    processedTableNumber++;
                }
            }

            // プロジェクトヘッダを作成
            result = CreateProjectHeader(dataHelper, toolTableNumber, ref projectStream, ref crcStream, ref crcForBin, ref errorInfo);
            // The project header is written last, at offset 0 of both streams, into the space the
            // table writes skipped. It needs toolTableNumber to record where the data area starts.
            if (Result.NG == result)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0);
                return Result.NG;
            }

            // 複数回の書き込みが行われているので、この時点のストリームがbinのCRC対象
            // アドインから読み込んだCRCもbinのCRC対象
            dataHelper.CRCForBin = crcForBin;

            // CRC判定出力用ストリームをbyte配列に格納
            byte[] crcCalcTarget = crcStream.ToArray();

            // CRCを算出し、格納
            result = CalcCRC32(crcCalcTarget, (UInt32)crcCalcTarget.Length, ref crcForMu2);
            // The file CRC covers crcStream as a whole: the full project header, the slots and
            // data not excluded, and the zeros between them, up to the end of the last block
            // written there.
            if (Result.NG == result)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780324, 65535, ERRSUP_PD.PDTO_CRDATA_CRCMU2);
                return Result.NG;
            }

            // CRC用ストリームを閉じる
            crcStream.Close();

            // 書き込み用データのストリームに算出したCRCを書き込み
            projectStream.Seek(0, SeekOrigin.End);
            // The CRC is appended after the last data block in the machine's byte order through
            // BitConverter, and DecodeReadData reads it back with BitConverter.ToUInt32. The
            // finished image is header, slots, data and then 4 CRC bytes.
            projectStream.Write(BitConverter.GetBytes(crcForMu2), 0, sizeof(UInt32));

            // 書き込みデータをクラスのメンバ変数に格納
            m_outputData = projectStream.ToArray();

            // ToArray copies only the used length, so m_outputData holds exactly the image and
            // stays valid after the stream is closed.
            projectStream.Close();

            return Result.OK;
        }

        /// <summary>
        /// ToolHeaderProjectを作成する
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="tableNumber">データテーブルの数</param>
        /// <param name="projectStream">ファイル出力用ストリーム(コントロールファイルとCRCも含めたMu2ファイルと同じ内容)</param>
        /// <param name="crcForMu2Stream">CRC算出用ストリーム</param>
        /// <param name="crcForBin">bin のCRC</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>処理結果 [0:成功(<see cref="Result.OK"/>)、1:失敗(<see cref="Result.NG"/>)]</returns>
        private UInt16 CreateProjectHeader(DataHelper dataHelper, UInt16 tableNumber, ref MemoryStream projectStream, ref MemoryStream crcForMu2Stream, ref UInt32 crcForBin, ref DataSet errorInfo)
        {
            // Fills a ToolHeaderProject and writes its bytes at offset 0 of both streams, so the
            // whole project header is covered by the file CRC.
            UInt32 toolHeaderSize = (UInt32)Marshal.SizeOf(typeof(ToolHeaderProject));

            byte toolTableHeaderSize = (byte)Marshal.SizeOf(typeof(ToolHeaderTable));

            // The header's toolHeaderSize is the end of the slot area, which DecodeReadData takes
            // as the start of the data area; projectHeaderSize is the struct size alone. For
            // example, a 64-byte project header with 82 slots of 12 bytes gives 64 + 984 = 1048.
            ToolHeaderProject toolHeaderProject = default(ToolHeaderProject);

            // ヘッダサイズを代入
            toolHeaderProject.toolHeaderSize = (UInt32)(toolHeaderSize + toolTableHeaderSize * tableNumber);

            // プロジェクトヘッダサイズを代入
            toolHeaderProject.projectHeaderSize = toolHeaderSize;

            // プロジェクトバージョン情報取得
            UInt16 result = dataHelper.GetProjectDataVersion(out toolHeaderProject.majorVersion, out toolHeaderProject.minorVersion, ref errorInfo);
            // The version is written straight into the struct fields through the out parameters,
            // so a failed lookup leaves them as the call set them.
            if (result == Result.NG)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780385, 65535, ERRSUP_PD.PDTO_CRHEAD_GETVER);
                return Result.NG;
            }

            // autoconvert2でscfreadできるようプロジェクトのバージョンのメジャーにより
            // 一致する magicCode を付与する
            if(toolHeaderProject.majorVersion >= 2)
            {
                // Projects with major version 2 or above get NEW_MAGIC_CODE and older ones get
                // MAGIC_CODE; the reader accepts either code regardless of version.
                toolHeaderProject.magicCode = Tool.NEW_MAGIC_CODE;
            }
            else
            {
                toolHeaderProject.magicCode = Tool.MAGIC_CODE;
            }

            // 最終保存日時取得
            DateTime dateTime;
            result = dataHelper.GetLastUpdate(out dateTime, ref errorInfo);
            if (result == Result.NG)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780386, 65535, ERRSUP_PD.PDTO_CRHEAD_GETDAY);
                return Result.NG;
            }
            else
            {
                // Each DateTime component is narrowed to its field width: the year and
                // milliseconds go into UInt16 fields, the other parts into single bytes.
                toolHeaderProject.lastUpdateYear = (UInt16)dateTime.Year;
                toolHeaderProject.lastUpdateMonth = (byte)dateTime.Month;
                toolHeaderProject.lastUpdateDay = (byte)dateTime.Day;

                toolHeaderProject.lastUpdateHour = (byte)dateTime.Hour;
                toolHeaderProject.lastUpdateMinute = (byte)dateTime.Minute;
                toolHeaderProject.lastUpdateSecond = (byte)dateTime.Second;
                toolHeaderProject.lastUpdateMillisecond = (UInt16)dateTime.Millisecond;
            }

            // 各テーブルのヘッダサイズを代入
            toolHeaderProject.tableHeaderSize = toolTableHeaderSize;
            // テーブル数を代入
            toolHeaderProject.tableNumber = tableNumber;
            // ユニット名を代入
            toolHeaderProject.unitName = new byte[22];

            // unitName is a fixed 22-byte field. The ASCII text is copied from index 0 and the
            // remaining bytes stay zero; text longer than 22 bytes would make CopyTo throw.
            Encoding.ASCII.GetBytes("RD81MES96").CopyTo(toolHeaderProject.unitName, 0);

            // 構造体をbyteに変換
            byte[] buffer;

            // Only toolHeaderSize bytes of the marshalled buffer are written below, which matches
            // the Marshal.SizeOf value used to place the table slots.
            result = Marshaller.StructToBytes(typeof(ToolHeaderProject), toolHeaderProject, out buffer);
            if (Result.NG == result)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x410F, 0x30780387, 65535, ERRSUP_PD.PDTO_CRHEAD_MARSHA);
                return Result.NG;
            }

            // ヘッダ情報書き込み
            projectStream.Seek(0, SeekOrigin.Begin);
            // Writing at offset 0 after the tables leaves slot and data offsets unchanged, because
            // those all start at toolHeaderSize or later.
            projectStream.Write(buffer, 0, (Int32)toolHeaderSize);

            // ヘッダ情報はすべてCRCの対象
            crcForMu2Stream.Seek(0, SeekOrigin.Begin);
            crcForMu2Stream.Write(buffer, 0, (Int32)toolHeaderSize);

            return Result.OK;
        }

        /// <summary>
        /// ツールのプロジェクトファイルから読み込んだ配列データを解析する<para />
        /// 各テーブルのデータを読み込んでnewします
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="buffer">読みこんだファイルデータ(<see cref="CreateWriteData"/>で作成した<b>Mu2</b>形式のファイルデータ)</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]<para>管理情報のサイズ不足、マジックナンバー不一致、CRC不一致、対応バージョン外の場合は失敗</para>
        /// </returns>
        private UInt16 DecodeReadData(DataHelper dataHelper, byte[] buffer, ref DataSet errorInfo)
        {
            // ヘッダがbufferよりも大きいならば処理を実行できないため、エラーとする
            if (Marshal.SizeOf(typeof(ToolHeaderProject)) > buffer.Length)
            {
                // Rejects input shorter than the project header, including an empty array, before
                // any struct is decoded from it.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                return Result.NG;
            }

            // プロジェクトファイルヘッダをデコード
            Object decodeObject;
            // The header is decoded from offset 0 before its size fields are checked; those fields
            // are validated against the buffer length below before any of them is used as an
            // offset.
            Marshaller.BytesToStruct(typeof(ToolHeaderProject), buffer, 0, out decodeObject);
            ToolHeaderProject headerProject = (ToolHeaderProject)decodeObject;

            // マジックコードが正しいか照合
            bool rIsEnable1 = Enumerable.SequenceEqual(headerProject.magicCode, Tool.MAGIC_CODE);
            // Magic codes are compared as byte sequences against both known codes, so a file
            // carrying either one passes, whatever its version.
            bool rIsEnable2 = Enumerable.SequenceEqual(headerProject.magicCode, Tool.NEW_MAGIC_CODE);
            if (rIsEnable1 == false && rIsEnable2 == false)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E9);
                return Result.NG;
            }

            // ヘッダに記載された位置がbufferの範囲内にない場合は処理を実行できないため、エラーとする
            Int32 tableHeaderStructSize = Marshal.SizeOf(typeof(ToolHeaderTable));
            // Two ranges must fit: the last reserved slot, which ends at toolHeaderSize, and the
            // project header itself. The subtraction is done in Int64, so a toolHeaderSize smaller
            // than one slot gives a negative offset that IsInBuffer rejects instead of wrapping
            // around.
            if (!IsInBuffer(buffer, (Int64)headerProject.toolHeaderSize - tableHeaderStructSize, tableHeaderStructSize)
                || !IsInBuffer(buffer, 0, headerProject.projectHeaderSize))
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                return Result.NG;
            }

            // 最終テーブルからCRCを抽出
            MemoryStream crcCheckTarget = new MemoryStream(); // CRCチェック用対象のデータ

            // CRCを抽出するために最終テーブルの情報を取得
            Int32 finalTableHeaderOffset = (Int32)headerProject.toolHeaderSize - Marshal.SizeOf(typeof(ToolHeaderTable));

            // 最終テーブルのヘッダをデコード
            Marshaller.BytesToStruct(typeof(ToolHeaderTable), buffer, finalTableHeaderOffset, out decodeObject);
            ToolHeaderTable headerTable = (ToolHeaderTable)decodeObject;


            // 最終テーブルのデータの後ろに格納されたCRCの位置を確認
            Int64 crcOffset = (Int64)headerProject.toolHeaderSize + headerTable.dataOffset + headerTable.dataSize;
            // The CRC position is taken from the last reserved slot: data area start plus that
            // slot's dataOffset plus dataSize. With toolHeaderSize 1048, dataOffset 100 and
            // dataSize 40, the CRC is read from bytes 1188 to 1191.
            if (!IsInBuffer(buffer, crcOffset, sizeof(UInt32)))
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                return Result.NG;
            }

            // 最終テーブルのデータの後ろに格納されたCRCを取得
            UInt32 originalCRC = BitConverter.ToUInt32(buffer, (Int32)crcOffset);

            // ヘッダ情報をCRCチェック用に格納
            crcCheckTarget.Write(buffer, 0, (Int32)headerProject.projectHeaderSize);

            // CRC対象をcrcCheckTargetに抽出
            Int32 offset = (Int32)headerProject.projectHeaderSize;
            // First pass: walks tableNumber slots starting at projectHeaderSize and checks each
            // slot and its data range. It copies the slots not excluded, with their data, into
            // crcCheckTarget at their original offsets, rebuilding the image CreateWriteData fed
            // to the CRC, zeros included.
            for (Int32 i = 0; i < headerProject.tableNumber; i++)
            {
                // Math.Max makes sure both the struct to be decoded and the declared slot width
                // fit, since decoding uses the struct size while the copy below uses the declared
                // tableHeaderSize.
                if (!IsInBuffer(buffer, offset, Math.Max(tableHeaderStructSize, (Int32)headerProject.tableHeaderSize)))
                {
                    DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                    return Result.NG;
                }

                Marshaller.BytesToStruct(typeof(ToolHeaderTable), buffer, offset, out decodeObject);
                ToolHeaderTable tableHeader = (ToolHeaderTable)decodeObject;

                // mu2生成用としてMu2識別番号9xxxxの場合は元データにCRC作成用テーブルに格納しないため格納しない
                if ((UInt32)Tool.DBPrjKindEnum.PDTBL_IGNORE_TO_CRC != (tableHeader.tableType / Tool.TAB_NUMBER_FUNC))
                {
                    // Offsets are added in Int64. With toolHeaderSize 16 and dataOffset
                    // 0xFFFFFFF8, the sum is 4294967304, which lies outside any buffer, whereas
                    // UInt32 arithmetic would wrap to 8 and pass.
                    if (!IsInBuffer(buffer, (Int64)headerProject.toolHeaderSize + tableHeader.dataOffset, tableHeader.dataSize))
                    {
                        DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                        return Result.NG;
                    }

                    {
                        // 各テーブル情報のヘッダ情報
                        Int32 tableHeaderOffset = offset;

                        // ヘッダ情報を書き込み
                        crcCheckTarget.Seek(tableHeaderOffset, SeekOrigin.Begin);
                        // The slot is copied with the file's declared slot width, matching what
                        // CreateWriteData wrote into crcStream.
                        crcCheckTarget.Write(buffer, tableHeaderOffset, (Int32)headerProject.tableHeaderSize);
                    }

                    {
                        // 各テーブル情報の圧縮データ位置
                        Int32 dataOffset = (Int32)headerProject.toolHeaderSize + (Int32)tableHeader.dataOffset;

                        // データを書き込み
                        crcCheckTarget.Seek(dataOffset, SeekOrigin.Begin);
                        crcCheckTarget.Write(buffer, dataOffset, (Int32)tableHeader.dataSize);
                    }
                }

                // The offset advances for excluded slots too, so slot positions stay aligned with
                // the writer's layout.
                offset += (Int32)headerProject.tableHeaderSize;
            }

            // Starts from 0xFFFFFFFF like the writer. GetBuffer with Length limits the calculation
            // to the bytes written, and the rebuilt image ends where the last block not excluded
            // ends, just as crcStream did.
            UInt32 crcCalculated = 0xFFFFFFFF; // CRCを再計算する

            // CRC計算を行う
            CalcCRC32(crcCheckTarget.GetBuffer(), (UInt32)crcCheckTarget.Length, ref crcCalculated);

            // CRCが異なる場合はファイル破損の可能性がある
            if (originalCRC != crcCalculated)
            {
                // On a mismatch nothing has been handed to DataHelper yet, so no table from the
                // damaged image is applied.
                DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803EA);
                return Result.NG;
            }

            // ヘッダのバージョンをMu2が読み込むことができるかどうかを確認する
            if (false == this.m_isDiagnosis)
            {
                // Mu2が読みこむことができるかどうか判定する
                bool isOkMu2 = VersionInfo.CanReadMu2(headerProject.majorVersion);

                // Only non-diagnosis readers require a major version that VersionInfo.CanReadMu2
                // accepts; diagnosis readers take any version that passed the CRC check.
                if (false == isOkMu2)
                {
                    DataAccessError.CreateErrorInfo(ref errorInfo, 0x411B, 0x307803EB);
                    
                    return Result.NG;
                }
            }

            // The setter map lists every kind either writer may produce, including the
            // version-dependent and addin kinds. One map therefore serves both modes, and the
            // project version is not consulted to decide which kinds are accepted.
            SortedList<UInt32, SetToolTableCallback> toolSetters = new SortedList<UInt32, SetToolTableCallback>();
            //0.0.4 リストを確立
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DEVICE] = dataHelper.SetToolDevices;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TAG] = dataHelper.SetToolDeviceTags;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_COMPONENT] = dataHelper.SetToolComponents;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_SERVER] = dataHelper.SetToolServers;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACCESS] = dataHelper.SetToolAccessTables;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_FIELD] = dataHelper.SetToolFields;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_JOB] = dataHelper.SetToolJobs;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NOTIC] = dataHelper.SetToolJobsNoticeData;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGCND] = dataHelper.SetToolTriggerConditions;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGWCH] = dataHelper.SetToolTriggerMonitor;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGWCHVAL] = dataHelper.SetToolTriggerValueChanged;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGHSK] = dataHelper.SetToolTriggerHandshake;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGSET] = dataHelper.SetToolTriggerAppoint;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGCYC] = dataHelper.SetToolTriggerCycle;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_TRGSCH] = dataHelper.SetToolTriggerUnit;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ACTION] = dataHelper.SetToolActions;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DBCOMM] = dataHelper.SetToolDBCommunications;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ALLOCATION] = dataHelper.SetToolAllocations;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_WHERECND] = dataHelper.SetToolWhereConditions;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_DBORDERBY] = dataHelper.SetToolOrderByConditions;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NOTICE] = dataHelper.SetToolDBNoticeData;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_OPE] = dataHelper.SetToolOperations;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_EXTCOMM] = dataHelper.SetToolExternalCommunications;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_OPE_EXN] = dataHelper.SetToolExternalNoticeData;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NETWORK] = dataHelper.SetToolNetwork;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_NETCHANNEL] = dataHelper.SetToolNetworkChannels;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARLOC] = dataHelper.SetToolLocalVariables;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARGLOB] = dataHelper.SetToolGlobalVariables;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_VARSYS] = dataHelper.SetToolSystemVariables;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFF] = dataHelper.SetToolDBBuffers;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFFREQ] = dataHelper.SetToolDBBuffersRequest;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_BUFFNOT] = dataHelper.SetToolDBBuffersNotice;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_SECURITY] = dataHelper.SetToolSecurity;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_USER] = dataHelper.SetToolUsers;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_CONNECT] = dataHelper.SetToolConnections;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTLB_MATRIXLED] = dataHelper.SetToolMatrixLED;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_PROJECT] = dataHelper.SetToolProjectInfo;

            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_VERINF] = dataHelper.SetToolAddinVersionInfo;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_ACCESSORY] = dataHelper.SetToolAddinAccessory;
            toolSetters[(UInt32)Tool.DBPrjKindEnum.PDTBL_ADDIN_DATAADDR] = dataHelper.SetToolAddinDataAddress;

            //0.0.1 for内MemoryStreamを追加
            //0.0.1 マジックコードを互換性対応で増やした関係で、先頭にスキップさせる
            for (int i = 0; i < headerProject.tableNumber; i++)
            {
                // Second pass over the same slot positions as the first, so the slot bounds
                // checked there cover these reads. Each slot whose tableType has a setter is
                // decompressed and applied, and slots with any other type are skipped.
                Marshaller.BytesToStruct(typeof(ToolHeaderTable), buffer, (Int32)headerProject.projectHeaderSize + ((Int32)headerProject.tableHeaderSize * i), out decodeObject);
                ToolHeaderTable tableHeader = (ToolHeaderTable)decodeObject;
                if (toolSetters.ContainsKey(tableHeader.tableType))
                {
                    // The data range is checked again because this pass also covers tables the
                    // first pass excluded from the CRC image, whose ranges were never checked
                    // there.
                    if (!IsInBuffer(buffer, (Int64)headerProject.toolHeaderSize + tableHeader.dataOffset, tableHeader.dataSize))
                    {
                        DataAccessError.CreateErrorInfo(ref errorInfo, 0x411A, 0x307803E8);
                        return Result.NG;
                    }
                    MemoryStream compressed = new MemoryStream();
                    // Only the compressed block is copied, starting at the data area start plus
                    // dataOffset; GZipDecode puts a gzip header back in front of it.
                    compressed.Write(buffer, (Int32)(headerProject.toolHeaderSize + tableHeader.dataOffset), (Int32)tableHeader.dataSize);
                    MemoryStream plain = GZipDecode(compressed);
                    // GZipDecode returns the stream positioned at its end, so it is rewound before
                    // parsing.
                    plain.Seek(0, SeekOrigin.Begin);
                    DataSet ds = new DataSet();
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so the reader processes no DTD
                    // and resolves no external entity while parsing table data.
                    xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                    xmlSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(plain, xmlSettings))
                    {
                        ds.ReadXml(xmlReader);
                    }
                    // Only the first table of each XML block is read, which matches the single
                    // DataTable that CreateWriteData writes per block.
                    DataTable readTable = ds.Tables[0];
                    plain.Close();
                    compressed.Close();
                    // Setters run in slot order, so a type stored in several slots is applied once
                    // per block.
                    toolSetters[tableHeader.tableType](readTable, ref errorInfo);
                }
            }

            return Result.OK;
        }

        /// <summary>
        /// 指定範囲がバッファ内に収まっているかどうかを判定する
        /// </summary>
        /// <param name="buffer">対象のバッファ</param>
        /// <param name="offset">開始位置</param>
        /// <param name="size">サイズ</param>
        /// <returns>収まっている場合はtrue</returns>
        private static bool IsInBuffer(byte[] buffer, Int64 offset, Int64 size)
        {
            // Works in Int64 so that the sum of two 32-bit values cannot overflow, and a negative
            // offset or size fails. Example: in a 100-byte buffer, offset 96 with size 4 fits (100
            // <= 100), while offset 97 with size 4 does not.
            return offset >= 0 && size >= 0 && offset + size <= buffer.LongLength;
        }

        /// <summary>
        /// binのデータ用 CRC の算出を行う
        /// </summary>
        /// <param name="target">CRC計算データ</param>
        /// <param name="targetSize">CRC計算データのサイズ</param>
        /// <param name="crc32">CRC計算結果</param>
        /// <returns>処理終了情報[0:成功、1:失敗]</returns>
        internal static UInt16 CalcCRC32(byte[] target, UInt32 targetSize, ref UInt32 crc32)
        {
            // プログラムとしてターゲットがnullになることはない
            if (target == null)
            {
                // For a null array the method returns NG without touching crc32.
                return Result.NG;
            }

            // CRC計算用変数
            UInt32 calcData; // テーブルから取得したビット
            UInt32 maxShiftedData; // 8ビットシフトしたデータ

            // CRC 計算用テーブルが作成されていない場合は作成する
            if (null == Tool.CRC32_TABLE)
            {
                // The lookup table is built once, on first use, into the shared Tool.CRC32_TABLE,
                // and every later call reuses it, from writing and decoding alike.
                CreateCRC32Table(Tool.CRC32_POLY, out Tool.CRC32_TABLE);
            }

            // Table-driven CRC processed one byte at a time: each byte is XORed into the low byte
            // of the running value, that low byte indexes the table, and the running value shifted
            // right by 8 is XORed in. targetSize bounds the loop, so callers may pass a larger
            // backing array such as MemoryStream.GetBuffer.
            for (UInt32 i = 0; i < targetSize; i++)
            {
                // テーブルの配列を取得(0x000 - 0xFFの256通り)
                calcData = Tool.CRC32_TABLE[((crc32 ^ (UInt32)target[i]) & 0xFFL)];

                // crc32を1バイトシフトし、前回のCRCを利用した計算で値が変わるため
                // 0x00FFFFFFと1バイトごとに積をとることでシフトを行う
                // 前回計算し、8ビットシフトしたcrcの値
                maxShiftedData = ((crc32 >> Tool.SHIFT_8_BIT) & Tool.CRC32_USE_XOR_MASK);

                // 前回までのcrcを利用して、xor
                crc32 = calcData ^ maxShiftedData;
            }

            // ビット逆転処理
            crc32 = ~crc32;

            // The complement is applied on every call, so the value coming out is a finished CRC.
            // A caller chaining calls passes that complemented value in as the next starting
            // value.
            return Result.OK;
        }

        /// <summary>
        /// CRC算出用のテーブルを作る
        /// </summary>
        /// <param name="crcPoly">生成多項式</param>
        /// <param name="crcTable">CRC算出用のテーブル</param>
        /// <returns>処理終了情報[0:成功、1:失敗]</returns>
        private static UInt16 CreateCRC32Table(UInt32 crcPoly, out UInt32[] crcTable)
        {
            // One entry per possible byte value: entry n holds the value left after eight
            // shift-and-conditional-XOR steps starting from n, the table form for a right-shifting
            // CRC.
            crcTable = new UInt32[Tool.CRC32_TABLE_COUNT]; // crcテーブルは1バイトあたり8ビットのため、1バイト分であれば256通り(0から255)

            UInt32 calcData; 

            // The bound CRC32_TABLE_COUNT - 1 with <= visits every index from 0 up to the count
            // minus 1.
            for (uint shiftLeg = 0; shiftLeg <= Tool.CRC32_TABLE_COUNT - 1; shiftLeg++)
            {
                // for文で判定させる対象のためにcalcDataを生成する
                calcData = shiftLeg;

                // 処理対象の8ビット分だけ処理を繰り返す
                for (int i = 0; i < sizeof(byte) * 8; i++)
                {
                    // 最下位ビットが1なら
                    if (Tool.CRC32_CALC_BIT == (calcData & 1))
                    {
                        // 右シフトし、生成多項式とxor
                        calcData = (calcData >> 1) ^ crcPoly;
                    }
                    else
                    {
                        // 右シフトする
                        calcData >>= 1;
                    }
                }

                // crcTableに計算結果を格納
                crcTable[shiftLeg] = calcData;
            }

            return Result.OK;
        }

        /// <summary>
        /// GZip圧縮を実行する
        /// </summary>
        /// <param name="plainStream">圧縮するデータ</param>
        /// <returns>圧縮された後のデータ</returns>
        private MemoryStream GZipEncode(MemoryStream plainStream)
        {
            // Compresses the whole plain stream from its start, then returns a copy without the
            // first GZIP_HEADER_SIZE bytes. The gzip trailer is kept, and GZipDecode restores a
            // header from Tool.GZIP_HEADER before decompressing.
            MemoryStream writeStream = new MemoryStream();

            // leaveOpen is true so that writeStream survives closing the GZipStream; closing it is
            // what flushes the last compressed bytes and the trailer into writeStream.
            using (GZipStream gzs = new GZipStream(writeStream, CompressionMode.Compress, true))
            {
                plainStream.Seek(0, SeekOrigin.Begin);
                plainStream.CopyTo(gzs); // ストリーム間のコピー
                gzs.Close(); // GZipStreamを閉じる
            }

            // ヘッダ分をスキップして取り出し
            MemoryStream compressedStream = new MemoryStream();
            // Skipping relies on GZIP_HEADER_SIZE being the exact length of the header the
            // compressor wrote; everything from that position to the end is copied.
            writeStream.Seek(Tool.GZIP_HEADER_SIZE, System.IO.SeekOrigin.Begin); // ヘッダを取り除きたいのでヘッダ分先頭をスキップ
            writeStream.CopyTo(compressedStream);

            // The result is rewound for reading from the start, although CreateWriteData uses its
            // Length and GetBuffer instead.
            compressedStream.Seek(0, SeekOrigin.Begin);

            return compressedStream;
        }

        /// <summary>
        /// GZipの圧縮解除を実行する
        /// </summary>
        /// <param name="compressedStream">圧縮済みのデータ</param>
        /// <returns>解凍後のデータ</returns>
        private MemoryStream GZipDecode(MemoryStream compressedStream)
        {
            // Rebuilds a complete gzip stream by writing the constant header first and the stored
            // block after it, then decompresses that stream into a new one.
            MemoryStream writeStream = new MemoryStream();

            // ヘッダ分をスキップして取り出したため、もとに戻す
            writeStream.Write(Tool.GZIP_HEADER, 0, (Int32)Tool.GZIP_HEADER_SIZE);

            compressedStream.Seek(0, SeekOrigin.Begin);
            compressedStream.CopyTo(writeStream);

            writeStream.Seek(0, SeekOrigin.Begin);

            // leaveOpen keeps writeStream open after gzs is closed. The decompressed stream is
            // returned positioned at its end, so callers rewind it before reading.
            GZipStream gzs = new GZipStream(writeStream, CompressionMode.Decompress, true);

            MemoryStream reader = new MemoryStream(); // 戻り値用ストリーム
            gzs.CopyTo(reader);

            gzs.Close();

            return reader;
        }

        #region インポート処理のためのメソッド
        /// <summary>
        /// 生産支援ツールのプロジェクトデータのバイナリからのデータセットへの変換を行う
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="buffer">プロジェクトファイルデータ</param>
        /// <param name="errorInfo">エラー情報(VB6の<b>PDFromFile.errorInfo</b>に相当)<para>エラー情報格納DataSet</para><para>詳細な説明は仕様書0010のデータアクセス層詳細設計書　5.2.共通情報参照</para></param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 BytesToProjectFile(DataHelper dataHelper, byte[] buffer, ref DataSet errorInfo)
        {
            // データを設定したDataSetを作成するため、戻り値とする
            UInt16 result = DecodeReadData(dataHelper, buffer, ref errorInfo);
            // Decodes an in-memory image into dataHelper without the addin transaction that
            // ReadFromFile and ReadFromUnit run afterwards, and without catching exceptions raised
            // during decoding.
            if (result == Result.NG)
            {
                return Result.NG;
            }

            return Result.OK;
        }
        #endregion
    }
}
