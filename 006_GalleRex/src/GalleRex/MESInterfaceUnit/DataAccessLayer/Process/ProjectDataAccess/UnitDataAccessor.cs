/*
 * Builds the unit configuration file in memory and sends it to the unit. CreateWriteData asks
 * DataHelper for each table through one shared delegate signature and writes the tables in
 * ascending table ID. It then appends the verification table and a CRC32 over all preceding bytes,
 * and keeps the result in m_outputData. WriteToUnit sends that buffer, so CreateWriteData must
 * have succeeded first; while m_outputData is null, reading its length throws. Reading a
 * configuration back is not supported and always fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// UnitDataAccessorクラス
    /// ユニットの設定ファイル（unit_config.bin、oneshot_config.bin）を作成してユニットへ書き込む
    /// ファイルは構成ファイルのメジャー・マイナーバージョン(各1バイト)とパディング(2バイト)の後に、テーブルごとの
    /// ヘッダ(テーブルID 2バイト、レコード数 4バイト、全体サイズ 4バイト、レコードサイズ 4バイト)と
    /// 前処理データ・レコード(可変長部はレコードの直後)が並び、最後にそれまでのCRC32(4バイト)を置く
    /// </summary>
    public class UnitDataAccessor : DataAccessor, IDataAccessToUnit
    {
        /// <summary>
        /// データ(バイナリ形式)
        /// </summary>
        private byte[] m_outputData;

        /// <summary>
        /// ユニット向けテーブルを作成するDataHelperのメソッド
        /// </summary>
        private delegate UInt16 GetUnitTableCallback(bool isOneshot, out Type tableType, out List<object> unitTable,
            out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo);

        /// <summary>
        /// ユニットの設定ファイルの書き込みデータを作成する
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 CreateWriteData(DataHelper dataHelper, ref DataSet errorInfo)
        {
            // The one-shot flag decides whether the unit-wide tables below are included, and it is
            // passed on to every getter.
            bool isOneshot = (PD.FileType.UNIT_ONESHOT == dataHelper.DataType);

            // A SortedList keyed by table ID makes the tables come out in ascending ID order,
            // whatever the order of these assignments. Assigning the same ID twice keeps only the
            // later getter.
            SortedList<UInt16, GetUnitTableCallback> unitGetters = new SortedList<UInt16, GetUnitTableCallback>();
            unitGetters[PD.Unit.TableID.LOCAL_VARIABLE_MASTER] = dataHelper.GetUnitLocalVariableMaster;
            unitGetters[PD.Unit.TableID.GLOBAL_VARIABLE_MASTER] = dataHelper.GetUnitGlobalVariableMaster;
            unitGetters[PD.Unit.TableID.JOB_PROPERTY] = dataHelper.GetUnitJobProperty;
            unitGetters[PD.Unit.TableID.SERVERS] = dataHelper.GetUnitServers;
            unitGetters[PD.Unit.TableID.ACTION_PARAM_VALUE] = dataHelper.GetUnitActionParamValue;
            unitGetters[PD.Unit.TableID.PROJECT_INFO] = dataHelper.GetUnitProjectInfo;
            unitGetters[PD.Unit.TableID.JOB_NAME] = dataHelper.GetUnitJobName;
            unitGetters[PD.Unit.TableID.RALLEVIK_SETTING_INFO] = dataHelper.GetUnitRallevikSettingInfo;
            unitGetters[PD.Unit.TableID.JOBS] = dataHelper.GetUnitJobs;
            unitGetters[PD.Unit.TableID.TRIGGER_CONDITIONS] = dataHelper.GetUnitTriggerConditions;
            unitGetters[PD.Unit.TableID.TRIGGER_JOIN_TYPES] = dataHelper.GetUnitTriggerJoinTypes;
            unitGetters[PD.Unit.TableID.DEVICE_TAG_COMPONENTS] = dataHelper.GetUnitDeviceTagComponents;
            unitGetters[PD.Unit.TableID.DEVICE_TAGS] = dataHelper.GetUnitDeviceTags;
            unitGetters[PD.Unit.TableID.DEVICES] = dataHelper.GetUnitDevices;
            unitGetters[PD.Unit.TableID.ACTIONS] = dataHelper.GetUnitActions;
            unitGetters[PD.Unit.TableID.ACTION_PARAM] = dataHelper.GetUnitActionParam;
            unitGetters[PD.Unit.TableID.VARIABLES] = dataHelper.GetUnitVariables;
            unitGetters[PD.Unit.TableID.FAILED_NOTICE] = dataHelper.GetUnitFailedNotice;
            unitGetters[PD.Unit.TableID.READ_NECESSITY] = dataHelper.GetUnitReadNecessity;
            // ユニット全体の設定(アカウント、ネットワーク、LED表示、DBバッファ)はワンショットのデータに含まれないため、通常の書込みだけで作成する
            if (!isOneshot)
            {
                unitGetters[PD.Unit.TableID.ACCOUNT] = dataHelper.GetUnitAccount;
                unitGetters[PD.Unit.TableID.NETWORK] = dataHelper.GetUnitNetWork;
                unitGetters[PD.Unit.TableID.LED_DISPLAY] = dataHelper.GetUnitLEDDisplay;
                unitGetters[PD.Unit.TableID.DB_BUFFER_INDEX] = dataHelper.GetUnitDBBufferIndex;
                unitGetters[PD.Unit.TableID.DB_BUFFER] = dataHelper.GetUnitDBBuffer;
            }

            // ファイルのバージョンはプロジェクトデータのバージョンに対応する構成ファイルのバージョン
            byte majorVersion, minorVersion, confMajorVersion, confMinorVersion;
            // Both the project data version and its mapping to a configuration-file version must
            // succeed. Either failure reports an unsupported version before anything is built.
            if ((CM.Result.NG == dataHelper.GetProjectDataVersion(out majorVersion, out minorVersion, ref errorInfo)) ||
                !VersionInfo.GetUnitConfVer(majorVersion, minorVersion, out confMajorVersion, out confMinorVersion))
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, (ulong)CM.ERR_PD.BIN_WRITE_UNSUPPORTED_VERSION, 0);
                return CM.Result.NG;
            }

            MemoryStream binStream = new MemoryStream();
            // The file starts with the two configuration version bytes, followed by
            // PD.Unit.PADDING_2BYTE zero bytes.
            binStream.WriteByte(confMajorVersion);
            binStream.WriteByte(confMinorVersion);
            binStream.Write(new byte[PD.Unit.PADDING_2BYTE], 0, PD.Unit.PADDING_2BYTE);

            try
            {
                foreach (KeyValuePair<UInt16, GetUnitTableCallback> item in unitGetters)
                {
                    Type tableType;
                    List<object> unitTable;
                    bool isVarLen;
                    List<UnitVariableData> varData;
                    Type preType;
                    object preData;
                    // The first getter that returns NG stops the whole build with an
                    // unknown-failure error, and m_outputData keeps whatever it held before.
                    if (CM.Result.NG == item.Value(isOneshot, out tableType, out unitTable, out isVarLen, out varData, out preType, out preData, ref errorInfo))
                    {
                        DataAccessError.CreateErrorInfo(ref errorInfo, (ulong)CM.ERR_PD.BIN_WRITE_UNKNOWN_FAILED, 0);
                        return CM.Result.NG;
                    }
                    // Variable-length data is passed only when the getter reports that the table
                    // has it; otherwise any varData the getter returned is ignored.
                    WriteTable(binStream, item.Key, tableType, unitTable, isVarLen ? varData : null, preType, preData);
                }
                // The verification table is written after the loop, so it always ends the table
                // section whatever its ID.
                WriteTable(binStream, PD.Unit.TableID.VERIFYING, typeof(UnitVerifying),
                           new List<object>() { GetUnitVerifying(dataHelper, ref errorInfo) }, null, null, null);
            }
            catch (Exception)
            {
                // Any exception from a getter, the marshaller or the verification data becomes the
                // same unknown-failure error.
                DataAccessError.CreateErrorInfo(ref errorInfo, (ulong)CM.ERR_PD.BIN_WRITE_UNKNOWN_FAILED, 0);
                return CM.Result.NG;
            }

            // フッタにCRCを書き込む
            UInt32 crc32 = 0xFFFFFFFF;
            byte[] binData = binStream.ToArray();
            ToolDataAccessor.CalcCRC32(binData, (UInt32)binData.Length, ref crc32);
            binStream.Write(BitConverter.GetBytes(crc32), 0, PD.Unit.CHECKSUM_SIZE);

            // The array is taken again after the CRC write, so the stored data includes the
            // footer.
            m_outputData = binStream.ToArray();
            binStream.Close();

            return CM.Result.OK;
        }

        /// <summary>
        /// ユニットにプロジェクトデータを書き込む
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>終了情報[0:成功、1:失敗]</returns>
        public UInt16 WriteToUnit(DataHelper dataHelper, ref DataSet errorInfo)
        {
            UInt16 result = MESIFUnitAccessIf.WriteUnitProject(dataHelper.DataType, dataHelper.FileName,
                                                              m_outputData, (UInt64)m_outputData.LongLength, ref errorInfo);
            // Any result other than OK is reported as NG, so callers see only these two values.
            return (CM.Result.OK == result) ? CM.Result.OK : CM.Result.NG;
        }

        /// <summary>
        /// ユニットの設定ファイルはプロジェクトデータに戻せないため、読込みは失敗を返す
        /// </summary>
        /// <param name="dataHelper">ヘルパーデータセットクラスの参照</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>終了情報[1:失敗]</returns>
        public UInt16 ReadFromUnit(DataHelper dataHelper, ref DataSet errorInfo)
        {
            DataAccessError.CreateErrorInfo(ref errorInfo, (ulong)CM.ERR_PD.UNKNOWN_FAILED, 0);
            return CM.Result.NG;
        }

        /// <summary>
        /// 照合用の情報(ツールのプロジェクト更新日時、ツールデータのCRC、作成日時)を作成する
        /// </summary>
        private UnitVerifying GetUnitVerifying(DataHelper dataHelper, ref DataSet errorInfo)
        {
            UnitVerifying verifying = new UnitVerifying();
            DateTime lastUpdate;
            // The tool file times are set only when the last update is read successfully and is
            // not the default DateTime; otherwise they keep their default values.
            if ((CM.Result.OK == dataHelper.GetLastUpdate(out lastUpdate, ref errorInfo)) && (default(DateTime) != lastUpdate))
            {
                DataConverter.ToUnixTime(lastUpdate, out verifying.toolFileSec, out verifying.toolFileMsec);
            }
            // The tool CRC is taken from the DataHelper as it is. The unit file time is the local
            // time at which this record is built.
            verifying.toolFileCRC32 = dataHelper.CRCForBin;
            DataConverter.ToUnixTime(DateTime.Now, out verifying.unitFileSec, out verifying.unitFileMsec);
            return verifying;
        }

        /// <summary>
        /// テーブルのヘッダ、前処理データ、レコード(可変長部を含む)を書き込む
        /// </summary>
        private static void WriteTable(MemoryStream binStream, UInt16 tableID, Type tableType, List<object> unitTable,
                                       List<UnitVariableData> varData, Type preType, object preData)
        {
            // Records are first collected in their own stream, so their total length is known when
            // the header that precedes them is written.
            MemoryStream records = new MemoryStream();
            byte[] buffer;
            // Pre-data, when present, comes before the first record. It counts toward the total
            // size but not toward the record count.
            if (null != preType)
            {
                Marshaller.StructToBytes(preType, preData, out buffer);
                records.Write(buffer, 0, buffer.Length);
            }
            for (int i = 0; i < unitTable.Count; i++)
            {
                Marshaller.StructToBytes(tableType, unitTable[i], out buffer);
                records.Write(buffer, 0, buffer.Length);
                // Variable-length parts are matched to records by index and follow their record
                // directly. A record beyond varData's count, or one with no data, gets no variable
                // part.
                if ((null != varData) && (i < varData.Count) && varData[i].exist && (null != varData[i].data))
                {
                    records.Write(varData[i].data, 0, varData[i].data.Length);
                }
            }

            // For example, three 8-byte records with no pre-data, one of them followed by 5 bytes
            // of variable data, give a header with count 3, total size 29 and record size 8.
            binStream.Write(BitConverter.GetBytes(tableID), 0, PD.Unit.TABLE_ID_SIZE);
            binStream.Write(BitConverter.GetBytes((UInt32)unitTable.Count), 0, PD.Unit.RECORD_NUMBER_SIZE);
            binStream.Write(BitConverter.GetBytes((UInt32)records.Length), 0, PD.Unit.RECORD_TOTAL_SIZE_SIZE);
            // The record size is Marshal.SizeOf of the record type, which covers only the fixed
            // part, so it alone does not step over variable parts.
            binStream.Write(BitConverter.GetBytes((UInt32)Marshal.SizeOf(tableType)), 0, PD.Unit.RECORD_SIZE_SIZE);
            records.WriteTo(binStream);
        }
    }
}
