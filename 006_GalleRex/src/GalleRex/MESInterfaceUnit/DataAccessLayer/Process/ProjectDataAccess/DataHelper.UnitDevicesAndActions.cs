/*
 * Builds the unit-side record tables from the DataViews held by DataHelper, one Get method per
 * table, each turning configuration rows into boxed record structs in view order. Every Get method
 * fills the same set of outputs: the record type, the record list, a variable-length flag with its
 * payload list, and preprocessing outputs that are always null here; it returns 0, or 1 after
 * recording a sub-error in errorInfo. Row IDs are 1-based and are turned into the unit's 0-based
 * IDs by subtracting 1, and in oneshot mode every job ID is written as 0. GetUnitReadNecessity
 * builds one ReadNecessityChecker per job and feeds it from notices, triggers and actions through
 * CheckJobsNoticeReadNecessity and other Check helpers. It then asks the checker about every
 * component.
 */
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// データアクセス層で、ユニット向けのプロジェクトデータを作成するクラス
    /// </summary>
    public partial class DataHelper
    {
        /// <summary>
        /// デバイスタグの設定値からユニット向けのテーブルを作成する
        /// </summary>
        /// <param name="isOneshot">ワンショットモードフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">ユニットテーブル</param>
        /// <param name="isVarLen">データに可変長部を含んでいるか</param>
        /// <param name="varData">可変長部を含むとき、可変長部を持つデータの全体</param>
        /// <param name="preType">前処理用の型</param>
        /// <param name="preData">前処理データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理の終了状態</returns>
        internal ushort GetUnitDeviceTags(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            // Every out parameter is assigned before any row is read, so callers get a valid empty
            // list and null extras even when m_deviceTags has no rows.
            tableType = typeof(UnitDeviceTag);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;
            // One UnitDeviceTag per row, in the view's current order; an empty view gives an empty
            // list and still returns 0.
            foreach (DataRowView row in this.m_deviceTags)
            {
                UnitDeviceTag unit = new UnitDeviceTag();
                // TG_ID is 1-based in the row and 0-based on the unit, e.g. TG_ID 3 becomes tagID
                // 2; the result is narrowed to a byte.
                unit.tagID = (byte)(row.Row.Field<ushort>("TG_ID") - 1);
                // The read-only flag, array flag and array type codes are not copied; each stored
                // code is used as an index into the matching Parser.ToUnit.DeviceTags lookup, and
                // the looked-up value is stored.
                unit.writePermission = Parser.ToUnit.DeviceTags.Write_Permission[row.Row.Field<ushort>("RD_OLY_FG")];
                unit.arrayFlg = Parser.ToUnit.DeviceTags.Array_Flg[row.Row.Field<ushort>("ARY_FG")];
                unit.arrayType = Parser.ToUnit.DeviceTags.Array_Type[row.Row.Field<ushort>("ARY_TYP_CD")];
                unit.arrayNum = row.Row.Field<ushort>("ARY_SZ");
                // ARY_BLK_SZ is a decimal column, so the explicit cast to UInt32 drops any
                // fractional part.
                unit.blockSize = (UInt32)row.Row.Field<decimal>("ARY_BLK_SZ");
                unitTable.Add(unit);
            }
            // No row is validated here, so the method has no failure path and always reports 0.
            return 0;
        }
        /// <summary>
        /// デバイスの設定値からユニット向けのテーブルを作成する
        /// </summary>
        /// <param name="isOneshot">ワンショットモードフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">ユニットテーブル</param>
        /// <param name="isVarLen">データに可変長部を含んでいるか</param>
        /// <param name="varData">可変長部を含むとき、可変長部を持つデータの全体</param>
        /// <param name="preType">前処理用の型</param>
        /// <param name="preData">前処理データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理の終了状態</returns>
        internal ushort GetUnitDevices(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            // Devices carry no variable-length data or preprocessing, so those outputs stay false
            // and null.
            tableType = typeof(UnitDevices);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;

            foreach (DataRowView row in this.m_devices)
            {
                UnitDevices unit = new UnitDevices();
                // DEV_ID is 1-based in the row; subtracting 1 gives the unit's device index, e.g.
                // DEV_ID 1 becomes 0.
                unit.deviceID = (byte)(row.Row.Field<ushort>("DEV_ID") - 1);
                ushort tmp = row.Row.Field<ushort>("DEV_TYP_CD");
                // Unlike the other code conversions, the device type goes through a method call
                // rather than an indexed lookup.
                unit.deviceType = Parser.ToUnit.Devices.Device_Type(tmp);
                // The same size is written for every device, whatever its network settings.
                unit.sizeAfterMultiCPU = 36; //8(KEY)+28(本体)+無通信設定分
                //FieldNoを使わないため、unit.fieldNoは未設定
                ushort tmpMLT_CPU = row.Row.Field<ushort>("MLT_CPU_CD");
                // The multi-CPU code is used as an index into Parser.ToUnit.Devices.Multi_CPU, and
                // the mapped value is stored.
                unit.multiCPU = Parser.ToUnit.Devices.Multi_CPU[tmpMLT_CPU];
                ushort singleNet = row.Row.Field<ushort>("SNGL_NET_FG");
                unit.singleNetwork = Parser.ToUnit.Devices.Single_Network[singleNet];

                // The routing fields below are filled only when the mapped single-network value is
                // 1; otherwise they keep the defaults of the new UnitDevices, and the record is
                // still added.
                if (1 == unit.singleNetwork)//同一ネットワークを使用する場合
                {
                    // Each unit-type code (source, via, destination, other network) is mapped
                    // through the same Network_Type lookup.
                    ushort tmpSRC_UNT_TYP = row.Row.Field<ushort>("SRC_UNT_TYP");
                    unit.srcUnitType = Parser.ToUnit.Devices.Network_Type[tmpSRC_UNT_TYP];
                    unit.srcIOAddress = row.Row.Field<ushort>("SRC_IO_ADDR");
                    //ファイルサーバーのネットワーク番号、ファイルサーバー局番のOneshot時処理は通信処理で未対応
                    ushort tmpRT_CD = row.Row.Field<ushort>("SRC_RT_CD");
                    unit.viaSetting = Parser.ToUnit.Devices.Via_Setting[tmpRT_CD];
                    unit.srcStationNum = (byte)row.Row.Field<ushort>("SRC_STTN_NM");
                    // The IP address columns are read through the DataRowView indexer and
                    // ToString, then packed by IPStringToBit into the field's bit form.
                    String tmpipaddr = row["RT_IP_ADDR"].ToString();
                    unit.viaIPAddress = Parser.ToUnit.IPStringToBit(tmpipaddr);
                    // Station and network numbers are stored as ushort in the row and narrowed to
                    // byte for the unit.
                    unit.viaStationNum = (byte)row.Row.Field<ushort>("RT_STTN_NO");
                    unit.viaNetworkNum = (byte)row.Row.Field<ushort>("RT_NET_NO");
                    ushort tmpRT_UNT_TYP = row.Row.Field<ushort>("RT_UNT_TYP");
                    unit.viaUnitType = Parser.ToUnit.Devices.Network_Type[tmpRT_UNT_TYP];
                    ushort tmpDST_UNT_TYP = row.Row.Field<ushort>("DST_UNT_TYP");
                    unit.dstUnitType = Parser.ToUnit.Devices.Network_Type[tmpDST_UNT_TYP];
                    String tmpipaddr2 = row["DST_IP_ADDR"].ToString();
                    unit.dstIPAddress = Parser.ToUnit.IPStringToBit(tmpipaddr2);
                    unit.dstNetworkNum = (byte)row.Row.Field<ushort>("DST_NET_NO");
                    unit.dstStationNum = (byte)row.Row.Field<ushort>("DST_STTN_NO");
                    ushort diffNet = row.Row.Field<ushort>("DF_NET_FG");
                    unit.diffNetwork = Parser.ToUnit.Devices.Diff_Network[diffNet];

                    // The other-network block is nested, so it is reached only when both the
                    // single-network and different-network flags map to 1.
                    if (1 == unit.diffNetwork)//他ネットワークへ輸送先の場合
                    {
                        ushort tmpDF_UNT_TYP = row.Row.Field<ushort>("DF_UNT_TYP");
                        unit.diffSrcUnitType = Parser.ToUnit.Devices.Network_Type[tmpDF_UNT_TYP];
                        // The value is read from the DF_SRC_IP_ADDR column as a ushort into
                        // diffSrcIOAddress, without the string conversion used for the other IP
                        // columns.
                        unit.diffSrcIOAddress = row.Row.Field<ushort>("DF_SRC_IP_ADDR");
                        unit.diffDstUnitType = 0;//Network_Type[0]=固定値0
                        unit.diffDstNetworkNum = (byte)row.Row.Field<ushort>("DF_DST_NET_NO");
                        unit.diffDstStationNum = (byte)row.Row.Field<ushort>("DF_DST_STTN_NO");
                    }
                }
                // One record per device row, whichever branches were taken.
                unitTable.Add(unit);
            }
            // Like GetUnitDeviceTags, there is no failure path here.
            return (0);
        }

        /// <summary>
        /// アクションの設定値からユニット向けのテーブルを作成する
        /// </summary>
        /// <param name="isOneshot">ワンショットモードフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">ユニットテーブル</param>
        /// <param name="isVarLen">データに可変長部を含んでいるか</param>
        /// <param name="varData">可変長部を含むとき、可変長部を持つデータの全体</param>
        /// <param name="preType">前処理用の型</param>
        /// <param name="preData">前処理データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理の終了状態</returns>
        internal ushort GetUnitActions(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            // Actions carry no variable-length part; the output can hold more records than
            // m_actions has rows, because dummy actions are inserted.
            tableType = typeof(UnitAction);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;

            // tmpJobID, actionID and addStartAction carry state across rows, so the loop relies on
            // each job's rows being contiguous in m_actions; if a job appeared again later, its
            // numbering would restart at 1. The starting values also give the first row actionID 1
            // when its JB_ID is 0.
            ushort tmpJobID = 0;
            byte actionID = 0;
            bool addStartAction = true;
            // An index loop rather than foreach is used because the end-of-run test looks ahead at
            // row i + 1.
            for (int i = 0; i < m_actions.Count; i++)
            {
                UnitAction unit = new UnitAction();
                ushort jobID = m_actions[i].Row.Field<ushort>("JB_ID");
                ushort index = m_actions[i].Row.Field<ushort>("ACT_ID");
                ushort tmpRoutine = m_actions[i].Row.Field<ushort>("RTN_TYP_CD");

                // A new job restarts numbering at 1 and re-arms the single start dummy; within a
                // job each row, and each inserted dummy, takes the next actionID, so IDs stay
                // gap-free.
                if (jobID != tmpJobID)
                {//jobと一致していない場合はジョブIDをリセット
                    actionID = 1;
                    tmpJobID = jobID;
                    addStartAction = true;
                }
                else
                {
                    actionID++;
                }

                // tmpRoutine is the raw RTN_TYP_CD code, compared directly with the ExternalCom
                // value before any Routine_Type mapping. Trace for one job with rows Other,
                // ExternalCom, ExternalCom followed by another job: Other gets ID 1, a dummy with
                // action type 253 gets ID 2, the two ExternalCom rows get 3 and 4, and a dummy
                // with action type 254 gets ID 5.
                if (addStartAction && (byte)Parser.Actions.Routine.ExternalCom == tmpRoutine)
                {//前ジョブがExternalCom のみ ExternalComの前にダミーactionを挿入
                    // The start dummy takes the current actionID, and the real action is pushed
                    // one number later by the increment below.
                    UnitAction unitDummy = new UnitAction();
                    unitDummy.jobID = (byte)jobID;
                    unitDummy.actionID = (byte)(actionID);
                    // Start and end dummies share routineType 2 and actionNum 0 and differ only in
                    // actionType, 253 before a run and 254 after it.
                    unitDummy.routineType = 2;
                    unitDummy.actionNum = 0;
                    unitDummy.actionType = 253;
                    if (true == isOneshot)
                    {
                        unitDummy.jobID = 0;
                    }
                    unitTable.Add(unitDummy);
                    actionID++;
                    // Because the flag is cleared here and reset only on a job change, a later
                    // ExternalCom run in the same job gets no 253 dummy but still gets a closing
                    // 254 dummy.
                    addStartAction = false;//外部通信前のダミー通信停止は1回だけ挿入する
                }
                unit.jobID = (byte)jobID;
                unit.actionID = (byte)(actionID);
                // Routine and action types are stored through the Parser.ToUnit lookups, while the
                // dummy logic uses the raw codes.
                unit.routineType = (byte)Parser.ToUnit.Actions.Routine_Type[m_actions[i].Row.Field<ushort>("RTN_TYP_CD")];
                // The unit's action number comes from the ODR column, not from ACT_ID.
                unit.actionNum = (byte)m_actions[i].Row.Field<ushort>("ODR");
                unit.actionType = (byte)Parser.ToUnit.Actions.Action_Type[m_actions[i].Row.Field<ushort>("ACT_TYP_CD")];
                // The oneshot override comes after the real job ID is set, so every record,
                // including both kinds of dummy, ends up with job 0.
                if (true == isOneshot)
                {
                    unit.jobID = 0;
                }
                unitTable.Add(unit);

                bool dummy = false;

                if ((byte)Parser.Actions.Routine.ExternalCom == tmpRoutine)
                {//今のジョブがExternalComの場合
                    // The last row of the whole view always closes a run, so a trailing
                    // ExternalCom still gets its 254 dummy.
                    if (i + 1 >= m_actions.Count)
                    {
                        dummy = true;
                    }
                    else
                    {
                        ushort tmpJobIDNext = m_actions[i + 1].Row.Field<ushort>("JB_ID");
                        ushort tmpRoutineNext = m_actions[i + 1].Row.Field<ushort>("RTN_TYP_CD");
                        // A run of consecutive ExternalCom rows in one job gets a single closing
                        // dummy; the dummy is added only when the next row belongs to another job
                        // or has a different routine.
                        if (tmpJobID != tmpJobIDNext)
                        {//次のジョブに移った場合
                            dummy = true; //ダミーを挿入
                        }
                        else if ((byte)Parser.Actions.Routine.ExternalCom != tmpRoutineNext)
                        {//次のroutineがExternalCom以外であれば
                            dummy = true; //ダミーを挿入
                        }
                    }
                }

                if (dummy == true)
                {//次のジョブに変わった場合、最後のactionにダミーを挿入する
                    // The end dummy takes the ID after the action it follows; the next row in the
                    // same job continues from there.
                    actionID++;
                    UnitAction unitDummy = new UnitAction();
                    // tmpJobID equals the current row's job here, since it was set when this job
                    // started.
                    unitDummy.jobID = (byte)tmpJobID;
                    unitDummy.actionID = (byte)(actionID);
                    unitDummy.routineType = 2;
                    unitDummy.actionNum = 0;
                    unitDummy.actionType = 254;
                    if (true == isOneshot)
                    {
                        unitDummy.jobID = 0;
                    }
                    unitTable.Add(unitDummy);
                }
            }
            return (0);
        }
        /// <summary>
        /// ジョブ異常時通知の設定値からユニット向けのテーブルを作成する
        /// </summary>
        /// <param name="isOneshot">ワンショットモードフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">ユニットテーブル</param>
        /// <param name="isVarLen">データに可変長部を含んでいるか</param>
        /// <param name="varData">可変長部を含むとき、可変長部を持つデータの全体</param>
        /// <param name="preType">前処理用の型</param>
        /// <param name="preData">前処理データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理の終了状態</returns>
        internal ushort GetUnitFailedNotice(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            // This is the only table here with a variable-length part: varData receives exactly
            // one entry per record, in the same order, whether or not that record has a payload.
            tableType = typeof(UnitFailedNotice);
            isVarLen = true;
            varData = new List<UnitVariableData>();
            unitTable = new List<object>();
            preType = null;
            preData = null;

            foreach (DataRowView row in this.m_jobsNoticeData)
            {
                UnitFailedNotice unit = new UnitFailedNotice();
                // Job and notice IDs are copied as stored, without the -1 shift applied to tag,
                // component and variable IDs below.
                unit.jobID = (byte)row.Row.Field<ushort>("JB_ID");
                unit.noticeType = Parser.ToUnit.FailedNotice.Notice_Type[row.Row.Field<ushort>("JB_NTC_CD")];
                unit.noticeID = (byte)row.Row.Field<ushort>("NTC_ID");

                // The destination class code is mapped first, and the switch runs on the mapped
                // value; classes with no case leave the destination ID fields at their defaults.
                unit.dstDataClass = Parser.ToUnit.Data_Class[row.Row.Field<ushort>("DST_CLS_CD")];
                switch (unit.dstDataClass)
                {
                    case (byte)Parser.Data.Data_Class.DeviceAdapterTag:
                        // A device adapter tag destination is addressed by a 0-based tag and
                        // component pair, both taken from 1-based columns.
                        unit.dstTagID = (byte)(row.Row.Field<ushort>("DST_DT_TG_ID") - 1);
                        unit.dstComponentID = (ushort)(row.Row.Field<ushort>("DST_DT_ID") - 1);
                        break;
                    case (byte)Parser.Data.Data_Class.SystemVariable:
                        ushort tmpSystemVariableID = row.Row.Field<ushort>("DST_DT_ID");
                        // GetSystemVariableIDForUnit turns the stored system variable ID into an
                        // array index, returned, and a variable ID, written into the out field. If
                        // both source and destination are system variables, the source case below
                        // overwrites arrayIndex.
                        unit.arrayIndex = GetSystemVariableIDForUnit(tmpSystemVariableID, out unit.dstVariableID);
                        break;
                    case (byte)Parser.Data.Data_Class.GlobalVariable:
                        unit.dstVariableID = (ushort)(row.Row.Field<ushort>("DST_DT_ID") - 1);
                        break;
                    default:
                        break;
                }
                // The source side mirrors the destination switch, with one extra class:
                // OperationResult, which is addressed by variable ID like GlobalVariable.
                unit.srcDataClass = Parser.ToUnit.Data_Class[row.Row.Field<ushort>("SRC_CLS_CD")];
                switch (unit.srcDataClass)
                {
                    case (byte)Parser.Data.Data_Class.DeviceAdapterTag:
                        unit.srcTagID = (byte)(row.Row.Field<ushort>("SRC_DT_TG_ID") - 1);
                        unit.srcComponentID = (ushort)(row.Row.Field<ushort>("SRC_DT_ID") - 1);
                        break;
                    case (byte)Parser.Data.Data_Class.SystemVariable:
                        ushort tmpSystemVariableID = row.Row.Field<ushort>("SRC_DT_ID");
                        unit.arrayIndex = GetSystemVariableIDForUnit(tmpSystemVariableID, out unit.srcVariableID);
                        break;
                    case (byte)Parser.Data.Data_Class.GlobalVariable:
                    case (byte)Parser.Data.Data_Class.OperationResult:
                        unit.srcVariableID = (ushort)(row.Row.Field<ushort>("SRC_DT_ID") - 1);
                        break;
                    default:
                        break;
                }
                // A UnitVariableData is created for every row so that varData stays index-aligned
                // with unitTable, even when the record has no payload.
                UnitVariableData data = new UnitVariableData();
                if ((byte)Parser.Data.Data_Class.Constant == unit.srcDataClass)
                {//通信手順フラグメントが設定してあったら、定数部instanceは１つとする
                    string value = row["SRC_CNST"].ToString();
                    // A constant has no data type of its own; GetDataTypeToolAndStringSize derives
                    // it from the destination's class, tag and ID, and WriteConstToBytes uses it
                    // to encode the constant text.
                    ushort data_class = row.Row.Field<ushort>("DST_CLS_CD");
                    ushort tool = row.Row.Field<ushort>("DST_DT_TG_ID");
                    ushort data_id = row.Row.Field<ushort>("DST_DT_ID");
                    ushort dataType;
                    ushort strSize;
                    GetDataTypeToolAndStringSize(data_class, tool, data_id, out dataType, out strSize);
                    byte[] tmpBuff;
                    // WriteConstToBytes returns the encoded bytes and sets srcConstSize, the
                    // payload length that the record size below depends on.
                    ushort retRead = Parser.WriteConstToBytes(value, dataType, out tmpBuff, out unit.srcConstSize);
                    if (1 == retRead)
                    {
                        // On an encoding failure the method returns at once; unitTable and varData
                        // keep the records already added for earlier rows.
                        DataAccessError.SetSubError(ref errorInfo, 813847749UL);
                        return (1);
                    }
                    else
                    {
                        data.exist = true;
                        data.data = tmpBuff;
                    }
                    // recordSize counts the marshalled struct plus the constant bytes, minus the
                    // recordSize field itself. For example, a 40-byte struct with a 4-byte
                    // recordSize field and a 6-byte constant gives 40 + 6 - 4 = 42.
                    unit.recordSize = (uint)Marshal.SizeOf(tableType) + unit.srcConstSize - (uint)Marshal.SizeOf(unit.recordSize);
                }
                else if ((byte)Parser.Data.Data_Class.Message == unit.srcDataClass)
                {//メッセージフラグメントが設定してあったら、電文部instanceは１つとする
                    string value = row["SRC_CNST"].ToString();
                    //ロジックチェックでメッセージフラグメントはUTF8(301)決定のため固定値
                    byte[] tmpBuff;
                    // Message text is always encoded as String_UTF8 rather than through a
                    // destination lookup; failure handling and sizing then match the constant
                    // branch.
                    ushort retRead = Parser.WriteConstToBytes(value, (ushort)Parser.Data.DataType.String_UTF8, out tmpBuff, out unit.srcConstSize);
                    if (1 == retRead)
                    {
                        DataAccessError.SetSubError(ref errorInfo, 813847749UL);
                        return (1);
                    }
                    else
                    {
                        data.exist = true;
                        data.data = tmpBuff;
                    }
                    unit.recordSize = (uint)Marshal.SizeOf(tableType) + unit.srcConstSize - (uint)Marshal.SizeOf(unit.recordSize);
                }
                else
                {
                    // Sources other than Constant and Message carry no payload, so the record size
                    // is only the fixed struct minus the recordSize field, and the varData entry
                    // is marked as not existing.
                    unit.srcConstSize = 0;
                    data.exist = false;
                    data.data = null;
                    unit.recordSize = (uint)(Marshal.SizeOf(tableType) - Marshal.SizeOf(unit.recordSize));
                }
                // The oneshot override is applied last, after all fields are set, so it replaces
                // the job ID copied from the row.
                if (true == isOneshot)
                {
                    unit.jobID = 0;
                }
                unitTable.Add(unit);
                // Added right after its record, keeping the two lists the same length.
                varData.Add(data);
            }
            return (0);
        }
        /// <summary>
        /// 読込み要否判定の設定値からユニット向けのテーブルを作成する
        /// </summary>
        /// <param name="isOneshot">ワンショットモードフラグ</param>
        /// <param name="tableType">テーブルの型</param>
        /// <param name="unitTable">ユニットテーブル</param>
        /// <param name="isVarLen">データに可変長部を含んでいるか</param>
        /// <param name="varData">可変長部を含むとき、可変長部を持つデータの全体</param>
        /// <param name="preType">前処理用の型</param>
        /// <param name="preData">前処理データ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>処理の終了状態</returns>
        internal ushort GetUnitReadNecessity(bool isOneshot, out Type tableType, out List<object> unitTable, out bool isVarLen, out List<UnitVariableData> varData, out Type preType, out object preData, ref DataSet errorInfo)
        {
            // The checker is rebuilt for each job, so the read necessity worked out for one job
            // never carries over to the next.
            tableType = typeof(UnitReadNecessity);
            isVarLen = false;
            varData = null;
            unitTable = new List<object>();
            preType = null;
            preData = null;
            ReadNecessityChecker checker = null;
            byte mainVersion;
            byte subVersion;
            // A failed version read does not abort the method: both parts fall back to 0, which
            // only disables the version-gated second handshake pair below.
            if(1 == GetProjectDataVersion(out mainVersion, out subVersion, ref errorInfo) )
            {
                //エラーになっても正常終了させるため、0初期化
                mainVersion = 0;
                subVersion = 0;
            }

            //全ジョブのデータを走査
            foreach (DataRowView row in this.m_jobs)
            {
                // The job flags and behaviour codes are narrowed to byte and passed to the checker
                // before any tag usage is recorded.
                byte tmpJobID = (byte)row.Row.Field<ushort>("JB_ID");
                byte tmpReturnFg = (byte)row.Row.Field<ushort>("PR_RTN_FG");
                byte tmpFldPrBehv = (byte)row.Row.Field<ushort>("FLD_PR_BHVR_CD");
                byte tmpFldMnBehv = (byte)row.Row.Field<ushort>("FLD_MN_BHVR_CD");
                byte tmpCnclMnBhvr = (byte)row.Row.Field<ushort>("CNCL_MN_BHVR_CD");
                byte tmpDbBufCd = (byte)row.Row.Field<ushort>("DB_BUF_CD");
                byte tmpDbBufBhvrCd = (byte)row.Row.Field<ushort>("DB_BUF_BHVR_CD");
                checker = new ReadNecessityChecker(tmpReturnFg, tmpFldPrBehv, tmpFldMnBehv, tmpCnclMnBhvr,tmpDbBufCd,tmpDbBufBhvrCd);
                //失敗時通知処理の設定
                CheckJobsNoticeReadNecessity(tmpJobID, (ushort)Parser.Job.FailedNoticeType.FailedProcessing, ref checker);
                // All four failure notice kinds are checked for each job, and each call adds that
                // kind's tag usage only when the job's own flag for it is set. The return codes
                // are not checked.
                CheckJobsNoticeReadNecessity(tmpJobID, (ushort)Parser.Job.FailedNoticeType.FailedMain, ref checker);
                CheckJobsNoticeReadNecessity(tmpJobID, (ushort)Parser.Job.FailedNoticeType.PstMain, ref checker);
                CheckJobsNoticeReadNecessity(tmpJobID, (ushort)Parser.Job.FailedNoticeType.DBBuf, ref checker);

                //ジョブのアクセス方法設定による、使用タグの取得（取り敢えずReadOnly）
                SetJobsDeviceAccessReadChecker(tmpJobID, ref checker);

                // Trigger settings count only outside oneshot mode; in oneshot mode the checker
                // sees only notices, device access and actions.
                if (false == isOneshot)
                {
                    //起動契機監視による設定
                    DataRowView[] triggerMonitor = new DataRowView[] { };
                    // Each trigger view may be null; an empty array stands in so the foreach below
                    // simply does nothing.
                    if (m_triggerMonitorK1 != null)
                    {
                        triggerMonitor = m_triggerMonitorK1.FindRows(tmpJobID);
                    }
                    foreach (DataRowView trig in triggerMonitor)
                    {
                        // Both the monitored target and its comparison value can be components;
                        // each one that is registers as a trigger condition.
                        ushort tmpTriggerType = trig.Row.Field<ushort>("TRGT_CLS_CD");
                        if ((ushort)Parser.Trigger.TargetType.Component == tmpTriggerType)
                        {
                            byte tmpTagID = (byte)(trig.Row.Field<ushort>("TRGT_DT_TG_ID") - 1);
                            ushort tmpComponentID = (ushort)(trig.Row.Field<ushort>("TRGT_DT_ID") - 1);
                            checker.TriggerCondition(tmpTagID, tmpComponentID);
                        }

                        ushort tmpCompareType = trig.Row.Field<ushort>("CMPRNG_CLS_CD");
                        if ((ushort)Parser.Trigger.TargetType.Component == tmpCompareType)
                        {
                            byte tmpTagID = (byte)(trig.Row.Field<ushort>("CMPRNG_DT_TG_ID") - 1);
                            ushort tmpComponentID = (ushort)(trig.Row.Field<ushort>("CMPRNG_DT_ID") - 1);
                            checker.TriggerCondition(tmpTagID, tmpComponentID);
                        }
                    }

                    //起動契機ハンドシェイクによる設定
                    DataRowView[] triggerHandshake = new DataRowView[] { };
                    if (m_triggerHandshakeK1 != null)
                    {
                        triggerHandshake = m_triggerHandshakeK1.FindRows(tmpJobID);
                    }
                    foreach (DataRowView trigHS in triggerHandshake)
                    {
                        ushort tmpStartReqType = trigHS.Row.Field<ushort>("STRT_REQ_CLS_CD");
                        if ((ushort)Parser.Trigger.TargetType.Component == tmpStartReqType)
                        {
                            // For a handshake, the start request is a trigger condition, while the
                            // end reply is only recorded as a used tag component.
                            byte tmpTagID = (byte)(trigHS.Row.Field<ushort>("STRT_REQ_DT_TG_ID") - 1);
                            ushort tmpComponentID = (ushort)(trigHS.Row.Field<ushort>("STRT_REQ_DT_ID") - 1);
                            checker.TriggerCondition(tmpTagID, tmpComponentID);
                        }
                        ushort tmpEndReplyType = trigHS.Row.Field<ushort>("END_RES_CLS_CD");
                        if ((ushort)Parser.Trigger.TargetType.Component == tmpEndReplyType)
                        {//終了受理データ項目
                            byte tmpTagID = (byte)(trigHS.Row.Field<ushort>("END_RES_DT_TG_ID") - 1);
                            ushort tmpComponentID = (ushort)(trigHS.Row.Field<ushort>("END_RES_DT_ID") - 1);
                            checker.UseTagComponent(tmpTagID, tmpComponentID);
                        }

                        // The second start request and end reply columns are read only when the
                        // project data main version is at least 100, e.g. 100 reads them and 99
                        // does not.
                        if (100 <= mainVersion)
                        {

                            ushort tmpStartReqType2 = trigHS.Row.Field<ushort>("STRT_REQ2_CLS_CD");
                            if ((ushort)Parser.Trigger.TargetType.Component == tmpStartReqType2)
                            {
                                byte tmpTagID = (byte)(trigHS.Row.Field<ushort>("STRT_REQ2_DT_TG_ID") - 1);
                                ushort tmpComponentID = (ushort)(trigHS.Row.Field<ushort>("STRT_REQ2_DT_ID") - 1);
                                checker.TriggerCondition(tmpTagID, tmpComponentID);
                            }
                            ushort tmpEndReplyType2 = trigHS.Row.Field<ushort>("END_RES2_CLS_CD");
                            if ((ushort)Parser.Trigger.TargetType.Component == tmpEndReplyType2)
                            {//終了受理データ項目
                                byte tmpTagID = (byte)(trigHS.Row.Field<ushort>("END_RES2_DT_TG_ID") - 1);
                                ushort tmpComponentID = (ushort)(trigHS.Row.Field<ushort>("END_RES2_DT_ID") - 1);
                                checker.UseTagComponent(tmpTagID, tmpComponentID);
                            }
                        }
                    }


                    //タグ値変化による設定
                    DataRowView[] valueChanged = new DataRowView[] { };
                    if (m_triggerValueChangedK1!=null)
                    {
                        valueChanged = m_triggerValueChangedK1.FindRows(tmpJobID);
                    }
                    foreach (DataRowView tagValueChg in valueChanged)
                    {
                        // A value-change trigger has only a target, which is registered like the
                        // monitor target.
                        ushort tmpTriggerType = tagValueChg.Row.Field<ushort>("TRGT_CLS_CD");
                        if ((ushort)Parser.Trigger.TargetType.Component == tmpTriggerType)
                        {
                            byte tmpTagID = (byte)(tagValueChg.Row.Field<ushort>("TRGT_DT_TG_ID") - 1);
                            ushort tmpComponentID = (ushort)(tagValueChg.Row.Field<ushort>("TRGT_DT_ID") - 1);
                            checker.TriggerCondition(tmpTagID, tmpComponentID);
                        }
                    }
                }

                //アクションによる設定
                DataRowView[] actionRow = this.m_actionsK1.FindRows(tmpJobID);
                foreach (DataRowView action in actionRow)
                {
                    byte tmpRoutine = (byte)action.Row.Field<ushort>("RTN_TYP_CD");
                    byte tmpActionID = (byte)action.Row.Field<ushort>("ACT_ID");
                    // 返値チェック初期化
                    ushort retCheckReadNecessity = 0;

                    ushort tmpActionType = action.Row.Field<ushort>("ACT_TYP_CD");
                    if ((ushort)Parser.Actions.Action.DB == tmpActionType)
                    {// データベース通信処理
                        // DBCommunicationsの情報を取得
                        int index = this.m_DBCommunications.Find(new object[] { tmpJobID, tmpRoutine, tmpActionID });
                        ushort dbComType = this.m_DBCommunications[index].Row.Field<ushort>("COM_TYP_CD");
                        if ((ushort)Parser.DBCommunications.DBCommunicationType.StorageProc == dbComType)
                        {// ストアドプロシジャ
                            retCheckReadNecessity = this.CheckStoredProcReadNecessity(isOneshot, tmpJobID, tmpRoutine, tmpActionID, ref checker);
                        }
                        else
                        {// データベース通信
                            retCheckReadNecessity = this.CheckDBComReadNecessity(isOneshot, tmpJobID, tmpRoutine, tmpActionID, ref checker);
                        }
                    }
                    else if ((ushort)Parser.Actions.Action.External == tmpActionType)
                    {// 外部通信処理
                        // Action types other than DB, External and Operation add nothing to the
                        // checker and leave the return value at 0.
                        retCheckReadNecessity = this.CheckExternalComReadNecessity(isOneshot, tmpJobID, tmpRoutine, tmpActionID, ref checker);
                    }
                    else if ((ushort)Parser.Actions.Action.Operation == tmpActionType)
                    {// 算術
                        retCheckReadNecessity = this.CheckOperationReadNecessity(isOneshot, tmpJobID, tmpRoutine, tmpActionID, ref checker);
                    }

                    if (1 == retCheckReadNecessity)
                    {// 返値エラー
                        // The first action whose check returns 1 aborts the whole method; records
                        // for earlier jobs stay in unitTable.
                        DataAccessError.SetSubError(ref errorInfo, 813847848UL);
                        return (1);
                    }
                }


                // Every component is evaluated for every job, so the table can hold up to jobs ×
                // components records, less those excluded below.
                foreach (DataRowView component in m_components)
                {
                    UnitReadNecessity unit = new UnitReadNecessity();
                    unit.jobID = tmpJobID;
                    unit.tagID = (byte)(component.Row.Field<ushort>("TG_ID") - 1);
                    unit.componentID = (ushort)(component.Row.Field<ushort>("CMPNT_ID") - 1);
                    // IsRead gives a first decision, and GetAccessType receives it and returns the
                    // final value, which replaces it.
                    unit.readNecessity = checker.IsRead(unit.tagID, unit.componentID);
                    unit.readNecessity = checker.GetAccessType(unit.tagID, unit.componentID, unit.readNecessity);


                    //  デバイスタグ:DeviceAdapterタグ内No.1のデータ項目に対して、DeviceAdapterタグ書き込みを行うと、
                    //                 DeviceAdapterタグ内No.2のデータ項目の値が、書き込み前の値から変化します。
                    //  の対応により、ユニットへの展開対象を変更
                    if (255 != unit.readNecessity)
                    {
                        if (true == isOneshot)
                        {
                            unit.jobID = 0;
                        }
                        unitTable.Add(unit);
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// チェック条件から、読込み不要を設定する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="jobNoticeCode">通知データ設定コード</param>
        /// <param name="checker">読込み不要チェック条件情報</param>
        /// <returns>処理の終了状態</returns>
        private ushort CheckJobsNoticeReadNecessity(ushort jobID, ushort jobNoticeCode, ref ReadNecessityChecker checker)
        {
            // Find returns the job row's index, which the flag lookup below uses.
            int i = m_jobs.Find(jobID);
            string tempParse = string.Empty;
            // Each notice kind has its own enable column in the job row; an unknown code returns 1
            // before the checker is touched.
            switch (jobNoticeCode)
            {
                case (ushort)Parser.Job.FailedNoticeType.FailedProcessing:
                    tempParse = "FLD_PR_NTC_FG";
                    break;
                case (ushort)Parser.Job.FailedNoticeType.FailedMain:
                    tempParse = "FLD_MN_NTC_FG";
                    break;
                case (ushort)Parser.Job.FailedNoticeType.PstMain:
                    tempParse = "FLD_PST_NTC_FG";
                    break;
                case (ushort)Parser.Job.FailedNoticeType.DBBuf:
                    tempParse = "DB_BUF_NTC_FG";
                    break;
                default:
                    return (1);
            }
            // The notice rows are read only when the enable flag is exactly 1.
            if (1 == m_jobs[i].Row.Field<ushort>(tempParse))
            {
                // m_jobsNoticeDataK2 is keyed on job ID and notice code, so only this kind's rows
                // are visited.
                DataRowView[] noticeData = m_jobsNoticeDataK2.FindRows(new object[] { jobID, jobNoticeCode });
                foreach (DataRowView data in noticeData)
                {
                    ushort tmpDataClass = data.Row.Field<ushort>("SRC_CLS_CD");
                    // The class codes are compared as stored, without the Parser.ToUnit.Data_Class
                    // mapping used in GetUnitFailedNotice.
                    if ((ushort)Parser.Data.DataClass.DeviceAdapterTag == tmpDataClass)
                    {
                        byte tmpTagID = (byte)(data.Row.Field<ushort>("SRC_DT_TG_ID") - 1);
                        ushort tmpComponentID = (ushort)(data.Row.Field<ushort>("SRC_DT_ID") - 1);
                        // A tag component used as a notice source is registered through
                        // FailedNoticeSrc; a destination is only marked as used, through
                        // UseTagComponent.
                        checker.FailedNoticeSrc(tmpTagID, tmpComponentID);
                    }

                    ushort tmpDataDst = data.Row.Field<ushort>("DST_CLS_CD");
                    if ((ushort)Parser.Data.DataClass.DeviceAdapterTag == tmpDataDst)
                    {
                        byte tmpTagID = (byte)(data.Row.Field<ushort>("DST_DT_TG_ID") - 1);
                        ushort tmpComponentID = (ushort)(data.Row.Field<ushort>("DST_DT_ID") - 1);
                        checker.UseTagComponent(tmpTagID, tmpComponentID);
                    }
                }
            }
            // Returns 0 when the code is known, whether or not any notice rows were found.
            return (0);
        }
    }
}
