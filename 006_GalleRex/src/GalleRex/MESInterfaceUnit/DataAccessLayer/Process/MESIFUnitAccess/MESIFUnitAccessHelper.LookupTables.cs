/*
 * Fills the static lookup tables of this helper once per process, turning an IfID into a request
 * command, a reply command and the per-command data that goes with each. The runtime runs this
 * static constructor before any static member of the class is first used, so every table is built
 * before anything reads it. IfID2ProcessMode gives the FromTool and FromUnit pair for each IfID.
 * The FromTool then keys FromTool2String and FromTool2SubVersion, and the FromUnit keys
 * FromUnit2DoFunc. A function version byte goes through FuncVersion2SubVersionPosition or
 * FuncVersion2SubVersionPosition2nd to a position, and ConvertUnitConnectType turns a numeric code
 * into a UnitConnectType.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess {
	partial class MESIFUnitAccessHelper {
		//+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
		static MESIFUnitAccessHelper() {
			// Several request IDs share one pair of request and reply commands. The DO and FINISH
			// steps all map to the same pair as their READY step, so a reverse lookup from
			// commands back to an IfID is not unique. GET_UPDATE_STATUS sends the UpdateUnitProject
			// request but expects a GetUpdateStatus reply. In the same way, the one-shot write and
			// log IDs send ExecOneshot but expect the ExecOneshotPrep or GetOneshotLog reply. For
			// these, only the reply command tells them apart. A duplicate key in any initializer
			// in this constructor throws an ArgumentException while the static constructor runs.
			// That surfaces as a TypeInitializationException, and the whole helper class then
			// stays unusable for the rest of the process.
			IfID2ProcessMode	= new Dictionary<IfID, ProcessModeInfo>() {
				{IfID.UNIT_ACCESS_START, new ProcessModeInfo() {fromTool = FromTool.GetAuthentication, fromUnit = FromUnit.GetAuthentication}},
				{IfID.UNIT_ACCESS_FINISH, new ProcessModeInfo() {fromTool = FromTool.ClearAuthentication, fromUnit = FromUnit.ClearAuthentication}},
				{IfID.UNIT_CONTROL_STOP, new ProcessModeInfo() {fromTool = FromTool.StopUnitBehavior, fromUnit = FromUnit.StopUnitBehavior}},
				{IfID.UNIT_CONTROL_START, new ProcessModeInfo() {fromTool = FromTool.StartUnitBehavior, fromUnit = FromUnit.StartUnitBehavior}},
				{IfID.UNIT_CONTROL_UPDATE, new ProcessModeInfo() {fromTool = FromTool.UpdateUnitProject, fromUnit = FromUnit.UpdateUnitProject}},
				{IfID.GET_UNIT_DIAGNOSIS, new ProcessModeInfo() {fromTool = FromTool.DiagnosisUnit, fromUnit = FromUnit.DiagnosisUnit}},
				{IfID.GET_UPDATE_STATUS, new ProcessModeInfo() {fromTool = FromTool.UpdateUnitProject, fromUnit = FromUnit.GetUpdateStatus}},
				{IfID.GET_SERVER_DIAGNOSIS, new ProcessModeInfo() {fromTool = FromTool.DiagnosisServer, fromUnit = FromUnit.DiagnosisServer}},
				{IfID.GET_DEVICE_DIAGNOSIS, new ProcessModeInfo() {fromTool = FromTool.DiagnosisDevice, fromUnit = FromUnit.DiagnosisDevice}},
				{IfID.GET_DBBUF_DIAGNOSIS, new ProcessModeInfo() {fromTool = FromTool.DiagnosisDBBuf, fromUnit = FromUnit.DiagnosisDBBuf}},
				{IfID.GET_SDCARD_DIAGNOSIS, new ProcessModeInfo() {fromTool = FromTool.DiagnosisSD, fromUnit = FromUnit.DiagnosisSD}},
				{IfID.CLEAR_UNIT_ERROR, new ProcessModeInfo() {fromTool = FromTool.ClearErrorInfo, fromUnit = FromUnit.ClearErrorInfo}},
				{IfID.CLEAR_ERROR_LOG, new ProcessModeInfo() {fromTool = FromTool.ClearErrorLog, fromUnit = FromUnit.ClearErrorLog}},
				{IfID.CLEAR_EVENT_LOG, new ProcessModeInfo() {fromTool = FromTool.ClearEventLog, fromUnit = FromUnit.ClearEventLog}},
				{IfID.GET_TEST_SETTING, new ProcessModeInfo() {fromTool = FromTool.GetTestSetting, fromUnit = FromUnit.GetTestSetting}},
				{IfID.CHANGE_TEST_SETTING, new ProcessModeInfo() {fromTool = FromTool.SetTestSetting, fromUnit = FromUnit.SetTestSetting}},
				{IfID.DBBUF_OPERATION_RESEND, new ProcessModeInfo() {fromTool = FromTool.OperateDBBufResend, fromUnit = FromUnit.OperateDBBufResend}},
				{IfID.DBBUF_OPERATION_STOP, new ProcessModeInfo() {fromTool = FromTool.OperateDBBufStop, fromUnit = FromUnit.OperateDBBufStop}},
				{IfID.DBBUF_OPERATION_CLEAR, new ProcessModeInfo() {fromTool = FromTool.OperateDBBufClear, fromUnit = FromUnit.OperateDBBufClear}},
				{IfID.SDCARD_OPERATION, new ProcessModeInfo() {fromTool = FromTool.OperateSDMemory, fromUnit = FromUnit.OperateSDMemory}},
				{IfID.GET_SERVER_PERFORMANCE, new ProcessModeInfo() {fromTool = FromTool.GetServerTime, fromUnit = FromUnit.GetServerTime}},
				{IfID.GET_DEVICE_PERFORMANCE, new ProcessModeInfo() {fromTool = FromTool.GetDeviceTime, fromUnit = FromUnit.GetDeviceTime}},
				{IfID.GET_TRIG_PERFORMANCE, new ProcessModeInfo() {fromTool = FromTool.GetTRGBufInfo, fromUnit = FromUnit.GetTRGBufInfo}},
				{IfID.CLEAR_PEAK_DBBUF, new ProcessModeInfo() {fromTool = FromTool.ClearDBBufInfo, fromUnit = FromUnit.ClearDBBufInfo}},
				{IfID.CLEAR_PEAK_SERVER, new ProcessModeInfo() {fromTool = FromTool.ClearServerTime, fromUnit = FromUnit.ClearServerTime}},
				{IfID.CLEAR_PEAK_DEVICE, new ProcessModeInfo() {fromTool = FromTool.ClearDeviceTime, fromUnit = FromUnit.ClearDeviceTime}},
				{IfID.CLEAR_PEAK_TRGBUF, new ProcessModeInfo() {fromTool = FromTool.ClearTRGBufInfo, fromUnit = FromUnit.ClearTRGBufInfo}},
				{IfID.READ_ERROR_LOG_READY, new ProcessModeInfo() {fromTool = FromTool.GetErrorLog, fromUnit = FromUnit.GetErrorLog}},
				{IfID.READ_ERROR_LOG_DO, new ProcessModeInfo() {fromTool = FromTool.GetErrorLog, fromUnit = FromUnit.GetErrorLog}},
				{IfID.READ_ERROR_LOG_FINISH, new ProcessModeInfo() {fromTool = FromTool.GetErrorLog, fromUnit = FromUnit.GetErrorLog}},
				{IfID.READ_EVENT_LOG_READY, new ProcessModeInfo() {fromTool = FromTool.GetEventLog, fromUnit = FromUnit.GetEventLog}},
				{IfID.READ_EVENT_LOG_DO, new ProcessModeInfo() {fromTool = FromTool.GetEventLog, fromUnit = FromUnit.GetEventLog}},
				{IfID.READ_EVENT_LOG_FINISH, new ProcessModeInfo() {fromTool = FromTool.GetEventLog, fromUnit = FromUnit.GetEventLog}},
				{IfID.READ_TOOL_PROJ_READY, new ProcessModeInfo() {fromTool = FromTool.ReadProject, fromUnit = FromUnit.ReadProject}},
				{IfID.READ_TOOL_PROJ_DO, new ProcessModeInfo() {fromTool = FromTool.ReadProject, fromUnit = FromUnit.ReadProject}},
				{IfID.READ_TOOL_PROJ_FINISH, new ProcessModeInfo() {fromTool = FromTool.ReadProject, fromUnit = FromUnit.ReadProject}},
				{IfID.WRITE_ALL_PROJ_READY, new ProcessModeInfo() {fromTool = FromTool.WriteProject, fromUnit = FromUnit.WriteProject}},
				{IfID.WRITE_ALL_PROJ_DO, new ProcessModeInfo() {fromTool = FromTool.WriteProject, fromUnit = FromUnit.WriteProject}},
				{IfID.WRITE_ALL_PROJ_FINISH, new ProcessModeInfo() {fromTool = FromTool.WriteProject, fromUnit = FromUnit.WriteProject}},
				{IfID.VERIFY_PROJECT_DO, new ProcessModeInfo() {fromTool = FromTool.VerifyProject, fromUnit = FromUnit.VerifyProject}},
				{IfID.VERIFY_FOR_CONNECT, new ProcessModeInfo() {fromTool = FromTool.VerifyProject, fromUnit = FromUnit.VerifyProject}},
				{IfID.WRITE_ONESHOT_PROJ_READY, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.ExecOneshotPrep}},
				{IfID.WRITE_ONESHOT_PROJ_DO, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.ExecOneshotPrep}},
				{IfID.WRITE_ONESHOT_PROJ_FINISH, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.ExecOneshotPrep}},
				{IfID.ONESHOT_EXEC, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.ExecOneshot}},
				{IfID.READ_ONESHOT_LOG_READY, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.GetOneshotLog}},
				{IfID.READ_ONESHOT_LOG_DO, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.GetOneshotLog}},
				{IfID.READ_ONESHOT_LOG_FINISH, new ProcessModeInfo() {fromTool = FromTool.ExecOneshot, fromUnit = FromUnit.GetOneshotLog}},
				{IfID.READ_DISPINFO_READY, new ProcessModeInfo() {fromTool = FromTool.GetDisplayInfo, fromUnit = FromUnit.GetDisplayInfo}},
				{IfID.READ_DISPINFO_DO, new ProcessModeInfo() {fromTool = FromTool.GetDisplayInfo, fromUnit = FromUnit.GetDisplayInfo}},
				{IfID.READ_DISPINFO_FINISH, new ProcessModeInfo() {fromTool = FromTool.GetDisplayInfo, fromUnit = FromUnit.GetDisplayInfo}},
				{IfID.GET_PROGRESS_INFO, new ProcessModeInfo() {fromTool = FromTool.GetProgress, fromUnit = FromUnit.GetProgress}},
				{IfID.CANCEL_REQUEST, new ProcessModeInfo() {fromTool = FromTool.CancelRequest, fromUnit = FromUnit.CancelRequest}},
				{IfID.COMMUTEST_DEVICE, new ProcessModeInfo() {fromTool = FromTool.CommuTest_Device, fromUnit = FromUnit.CommuTest_Device}},
				{IfID.COMMUTEST_SERVER, new ProcessModeInfo() {fromTool = FromTool.CommuTest_Server, fromUnit = FromUnit.CommuTest_Server}},
				{IfID.GET_DB_TABLE_INFO, new ProcessModeInfo() {fromTool = FromTool.GetDBTableInfo, fromUnit = FromUnit.GetDBTableInfo}},
				{IfID.GET_DB_FIELD_INFO, new ProcessModeInfo() {fromTool = FromTool.GetDBFieldInfo, fromUnit = FromUnit.GetDBFieldInfo}},
				{IfID.GET_DB_PROCEDURE_INFO, new ProcessModeInfo() {fromTool = FromTool.GetDBProcedureInfo, fromUnit = FromUnit.GetDBProcedureInfo}},
				{IfID.GET_DB_PROCPARAM_INFO, new ProcessModeInfo() {fromTool = FromTool.GetDBProcParamInfo, fromUnit = FromUnit.GetDBProcParamInfo}},
				{IfID.FWUPDATE_INFO, new ProcessModeInfo() {fromTool = FromTool.FwUpdate_Info, fromUnit = FromUnit.FwUpdate_Info}},
				{IfID.FWUPDATE_PROHIBITION, new ProcessModeInfo() {fromTool = FromTool.FwUpdate_Prohibition, fromUnit = FromUnit.FwUpdate_Prohibition}},
				{IfID.FWUPDATE_RELEASE, new ProcessModeInfo() {fromTool = FromTool.FwUpdate_Release, fromUnit = FromUnit.FwUpdate_Release}},
				{IfID.READ_FAIL_LOG_READY, new ProcessModeInfo() {fromTool = FromTool.GetFailLog, fromUnit = FromUnit.GetFailLog}},
				{IfID.READ_FAIL_LOG_DO, new ProcessModeInfo() {fromTool = FromTool.GetFailLog, fromUnit = FromUnit.GetFailLog}},
				{IfID.READ_FAIL_LOG_FINISH, new ProcessModeInfo() {fromTool = FromTool.GetFailLog, fromUnit = FromUnit.GetFailLog}},
				{IfID.CLEAR_FAIL_LOG, new ProcessModeInfo() {fromTool = FromTool.ClearFailLog, fromUnit = FromUnit.ClearFailLog}},
				{IfID.RALLEVIK_INSTALL_READY, new ProcessModeInfo() {fromTool = FromTool.Rallevik_INSTALL, fromUnit = FromUnit.Rallevik_INSTALL}},
				{IfID.RALLEVIK_INSTALL_DO, new ProcessModeInfo() {fromTool = FromTool.Rallevik_INSTALL, fromUnit = FromUnit.Rallevik_INSTALL}},
				{IfID.RALLEVIK_INSTALL_FINISH, new ProcessModeInfo() {fromTool = FromTool.Rallevik_INSTALL, fromUnit = FromUnit.Rallevik_INSTALL}},
				{IfID.RALLEVIK_UNINSTALL, new ProcessModeInfo() {fromTool = FromTool.Rallevik_UNINSTALL, fromUnit = FromUnit.Rallevik_UNINSTALL}},
				{IfID.RALLEVIK_TEMPREGIST, new ProcessModeInfo() {fromTool = FromTool.Rallevik_TEMPREGIST, fromUnit = FromUnit.Rallevik_TEMPREGIST}},
				{IfID.RALLEVIK_REGISTLICENSE_READY, new ProcessModeInfo() {fromTool = FromTool.Rallevik_REGISTLICENSE, fromUnit = FromUnit.Rallevik_REGISTLICENSE}},
				{IfID.RALLEVIK_REGISTLICENSE_DO, new ProcessModeInfo() {fromTool = FromTool.Rallevik_REGISTLICENSE, fromUnit = FromUnit.Rallevik_REGISTLICENSE}},
				{IfID.RALLEVIK_REGISTLICENSE_FINISH, new ProcessModeInfo() {fromTool = FromTool.Rallevik_REGISTLICENSE, fromUnit = FromUnit.Rallevik_REGISTLICENSE}},
				{IfID.RALLEVIK_DELETELICENSE, new ProcessModeInfo() {fromTool = FromTool.Rallevik_DELETELICENSE, fromUnit = FromUnit.Rallevik_DELETELICENSE}},
				{IfID.RALLEVIK_GETINFO, new ProcessModeInfo() {fromTool = FromTool.Rallevik_GET_OPDINFO, fromUnit = FromUnit.Rallevik_GET_OPDINFO}},
				{IfID.RALLEVIK_COMMUTEST_DEVICE, new ProcessModeInfo() {fromTool = FromTool.Rallevik_COMTEST_RALLEVIK, fromUnit = FromUnit.Rallevik_COMTEST_RALLEVIK}},
				{IfID.RALLEVIK_GETTIME, new ProcessModeInfo() {fromTool = FromTool.Rallevik_GET_UNITDATETIME, fromUnit = FromUnit.Rallevik_GET_UNITDATETIME}},
			};
			// Maps a numeric connection code to a UnitConnectType: code 2 gives E1 and code 1
			// gives File. These two are the only keys, so any other value, 0 included, is absent.
			// Reading an absent code with the indexer throws KeyNotFoundException, while
			// TryGetValue returns false and leaves the out value at default(UnitConnectType). The
			// order of the entries in the initializer has no effect on lookups.
			ConvertUnitConnectType	= new Dictionary<UInt16,UnitConnectType>() {
				{2, UnitConnectType.E1},
				{1,	UnitConnectType.File}
			};
			// These are the display names shown for requests. The table has no entry for the DB
			// information, fail log or Rallevik requests, nor for CommuTest_Device's siblings outside
			// this list. Looking up one of those with the indexer throws KeyNotFoundException, so
			// a name lookup for any request has to allow for a missing key.
			FromTool2String	= new Dictionary<FromTool,string>() {
				{FromTool.ReadProject, "プロジェクトファイル読出し要求"},{FromTool.WriteProject, "プロジェクトファイル書込み要求"},{FromTool.VerifyProject, "プロジェクトファイル照合要求"},{FromTool.DiagnosisUnit, "ユニットの現在の状態及びエラー取得要求"},
				{FromTool.StopUnitBehavior, "ユニット操作要求（停止）"},{FromTool.StartUnitBehavior, "ユニット操作要求（再開）"},{FromTool.UpdateUnitProject, "ユニット操作要求（設定更新）"},{FromTool.ClearErrorInfo, "ユニット操作要求（エラークリア）"},
				{FromTool.GetErrorLog, "エラー履歴取得要求"},{FromTool.ClearErrorLog, "エラー履歴クリア要求"},{FromTool.DiagnosisJob, "ジョブ実行状態一覧取得要求"},{FromTool.GetEventLog, "稼動履歴一覧取得要求"},
				{FromTool.ClearEventLog, "稼動履歴クリア要求"},{FromTool.GetDeviceTime, "機器アクセスのパフォーマンス状態取得要求"},{FromTool.ClearDeviceTime, "機器アクセスのパフォーマンス状態クリア要求"},{FromTool.GetServerTime, "サーバアクセスのパフォーマンス状態取得要求"},
				{FromTool.ClearServerTime, "サーバアクセスのパフォーマンス状態クリア要求"},{FromTool.SetTestSetting, "検証用設定変更要求"},{FromTool.GetTestSetting, "検証用設定取得要求"},{FromTool.DiagnosisServer, "サーバアクセス接続状態一覧取得要求"},
				{FromTool.DiagnosisDevice, "機器アクセス接続状態一覧取得要求"},{FromTool.DiagnosisDBBuf, "DBバッファ状態取得要求"},{FromTool.OperateDBBufResend, "DBバッファリング操作要求（再送開始）"},{FromTool.OperateDBBufStop, "DBバッファリング操作要求（再送停止）"},
				{FromTool.OperateDBBufClear, "DBバッファリング操作要求（クリア）"},{FromTool.ClearDBBufInfo, "DBバッファ格納数クリア要求"},{FromTool.GetTRGBufInfo, "トリガバッファ状態取得要求"},{FromTool.ClearTRGBufInfo, "トリガバッファ格納数クリア要求"},
				{FromTool.DiagnosisLED, "LED状態取得要求"},{FromTool.DiagnosisIO, "入出力状態取得要求"},{FromTool.DiagnosisSD, "SDメモリカード状態取得要求"},{FromTool.OperateSDMemory, "SDメモリカードフォーマット要求"},
				{FromTool.GetProductInfo, "ユニット製品情報取得要求"},{FromTool.GetAuthentication, "接続先認証要求"},{FromTool.ClearAuthentication, "接続先認証終了要求"},{FromTool.GetProgress, "ユニット処理進捗確認要求"},
				{FromTool.GetDisplayInfo, "オンライン表示情報取得要求"},{FromTool.ExecOneshot, "ワンショット実行要求"},{FromTool.CancelRequest, "処理要求のキャンセル要求"},{FromTool.CommuTest_Device, "アクセス先機器通信テスト要求"},
				{FromTool.CommuTest_Server, "アクセス先サーバ通信テスト要求"},{FromTool.FwUpdate_Info, "ファームウェアアップデート取得要求"},{FromTool.FwUpdate_Prohibition, "ファームウェアアップデート禁止設定要求"},{FromTool.FwUpdate_Release, "ファームウェアアップデート禁止解除要求"}
			};
			// Maps a function version byte to a position. Keys 0 to 9 are contiguous and give
			// positions 0 to 3: versions 0, 1 and 2 give 0, versions 3 and 4 give 1, version 5
			// gives 2, and versions 6 to 9 give 3. Position 4 cannot be reached from this table.
			// No key above 9 exists, so version 10, for example, is absent here, and because it is
			// not 101 or 102 it is absent from the next table too. If a position indexes the
			// five-entry lists in FromTool2SubVersion, version 5 gives position 2, where
			// OperateDBBufResend holds 0x02 and ReadProject holds 0x01.
			FuncVersion2SubVersionPosition	= new Dictionary<byte, byte>() {
				{0, 0}, {1, 0}, {2, 0}, {3, 1}, {4, 1}, {5, 2}, {6, 3}, {7, 3}, {8, 3}, {9, 3}
			};
			// A second table for function versions 101 and 102, both of which give position 4, the
			// last index of a five-entry FromTool2SubVersion list. The two tables share no key, so
			// a version is found in at most one of them, and versions 10 to 100 and 103 to 255 are
			// in neither. A lookup meant to cover every version listed has to try both tables. For
			// example, through the lists below, version 101 gives position 4, where WriteProject
			// holds 0x04, whereas version 9 gives position 3, where WriteProject holds 0x01.
			FuncVersion2SubVersionPosition2nd	= new Dictionary<byte, byte>() {
				{101,4}, {102,4}
			};
			// Every list has exactly five entries, one per position from the version tables above.
			// Each list is non-decreasing, and entry 0 is always 0x00. ClearAuthentication and
			// GetProgress are 0x00 at every position. The DB information, firmware update and Rallevik
			// commands are non-zero only at position 4, and the CommuTest commands only from
			// position 3 on. The table holds List objects rather than fixed arrays, so code that
			// gets a list from here shares the one instance for all callers.
			FromTool2SubVersion	= new Dictionary<FromTool, List<byte>>() {
				{FromTool.ReadProject,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.WriteProject,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.VerifyProject,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisUnit,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.StopUnitBehavior,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.UpdateUnitProject,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.StartUnitBehavior,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearErrorInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetTestSetting,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.SetTestSetting,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisJob,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetErrorLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearErrorLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetFailLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.ClearFailLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.GetEventLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearEventLog,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetDeviceTime,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearDeviceTime,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetServerTime,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearServerTime,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisServer,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisDevice,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.DiagnosisDBBuf,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.OperateDBBufResend,(new List<byte>(){0x00,0x01,0x02,0x02,0x02})},
				{FromTool.OperateDBBufStop,(new List<byte>(){0x00,0x01,0x02,0x02,0x02})},
				{FromTool.OperateDBBufClear,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearDBBufInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetTRGBufInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearTRGBufInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisLED,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisIO,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.DiagnosisSD,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.OperateSDMemory,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetProductInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.GetAuthentication,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.ClearAuthentication,(new List<byte>(){0x00,0x00,0x00,0x00,0x00})},
				{FromTool.GetProgress,(new List<byte>(){0x00,0x00,0x00,0x00,0x00})},
				{FromTool.CancelRequest,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.GetDisplayInfo,(new List<byte>(){0x00,0x01,0x01,0x01,0x04})},
				{FromTool.ExecOneshot,(new List<byte>(){0x00,0x01,0x01,0x01,0x01})},
				{FromTool.CommuTest_Device,(new List<byte>(){0x00,0x00,0x00,0x03,0x04})},
				{FromTool.CommuTest_Server,(new List<byte>(){0x00,0x00,0x00,0x03,0x04})},
				{FromTool.GetDBTableInfo,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.GetDBFieldInfo,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.GetDBProcedureInfo,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.GetDBProcParamInfo,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.FwUpdate_Info,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.FwUpdate_Prohibition,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.FwUpdate_Release,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_INSTALL,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_UNINSTALL,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_TEMPREGIST,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_REGISTLICENSE,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_DELETELICENSE,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_GET_OPDINFO,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_GET_UNITDATETIME,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
				{FromTool.Rallevik_COMTEST_RALLEVIK,(new List<byte>(){0x00,0x00,0x00,0x00,0x04})},
			};
			// Maps each reply command to a list of exactly three integers, each of which is 0 or
			// 1. Every FromUnit used as a reply in IfID2ProcessMode has a key here. DiagnosisJob,
			// DiagnosisLED, DiagnosisIO and GetProductInfo also have keys, though no IfID maps to
			// them. Because the reply decides the flags, two IfIDs that send the same request
			// command can still differ: UNIT_CONTROL_UPDATE reaches UpdateUnitProject with
			// {1,1,0}, while GET_UPDATE_STATUS reaches GetUpdateStatus with {0,0,0}. Each key
			// holds one List instance, so changing a list returned from here changes it for every
			// later lookup.
			FromUnit2DoFunc	= new Dictionary<FromUnit, List<int>>() {
				{FromUnit.ReadProject, new List<int>() {0,1,0}}, {FromUnit.WriteProject, new List<int>() {0,1,0}}, {FromUnit.VerifyProject, new List<int>() {0,0,0}}, {FromUnit.DiagnosisUnit, new List<int>() {0,0,1}},
				{FromUnit.StopUnitBehavior, new List<int>() {1,1,0}}, {FromUnit.UpdateUnitProject, new List<int>() {1,1,0}}, {FromUnit.GetUpdateStatus, new List<int>() {0,0,0}}, {FromUnit.StartUnitBehavior, new List<int>() {1,1,0}},
				{FromUnit.ClearErrorInfo, new List<int>() {0,0,0}}, {FromUnit.GetTestSetting, new List<int>() {0,1,1}}, {FromUnit.SetTestSetting, new List<int>() {1,1,0}}, {FromUnit.DiagnosisJob, new List<int>() {0,0,1}},
				{FromUnit.GetErrorLog, new List<int>() {0,1,1}}, {FromUnit.ClearErrorLog, new List<int>() {1,1,0}}, {FromUnit.GetFailLog, new List<int>() {0,1,1}}, {FromUnit.ClearFailLog, new List<int>() {1,1,0}},
				{FromUnit.GetEventLog, new List<int>() {0,0,1}}, {FromUnit.ClearEventLog, new List<int>() {0,0,1}}, {FromUnit.GetDeviceTime, new List<int>() {0,0,1}}, {FromUnit.ClearDeviceTime, new List<int>() {0,0,1}},
				{FromUnit.GetServerTime, new List<int>() {0,0,1}}, {FromUnit.ClearServerTime, new List<int>() {0,0,1}}, {FromUnit.DiagnosisServer, new List<int>() {0,0,1}}, {FromUnit.DiagnosisDevice, new List<int>() {0,0,1}},
				{FromUnit.DiagnosisDBBuf, new List<int>() {0,0,1}}, {FromUnit.OperateDBBufResend, new List<int>() {0,0,1}}, {FromUnit.OperateDBBufStop, new List<int>() {1,1,1}}, {FromUnit.OperateDBBufClear, new List<int>() {1,1,1}},
				{FromUnit.ClearDBBufInfo, new List<int>() {0,0,1}}, {FromUnit.GetTRGBufInfo, new List<int>() {0,0,1}}, {FromUnit.ClearTRGBufInfo, new List<int>() {0,0,1}}, {FromUnit.DiagnosisLED, new List<int>() {0,0,0}},
				{FromUnit.DiagnosisIO, new List<int>() {0,0,0}}, {FromUnit.DiagnosisSD, new List<int>() {0,0,0}}, {FromUnit.OperateSDMemory, new List<int>() {1,1,0}}, {FromUnit.GetProductInfo, new List<int>() {0,0,1}},
				{FromUnit.GetAuthentication, new List<int>() {0,0,0}}, {FromUnit.ClearAuthentication, new List<int>() {0,0,0}}, {FromUnit.GetProgress, new List<int>() {1,0,0}}, {FromUnit.CancelRequest, new List<int>() {0,0,0}},
				{FromUnit.GetDisplayInfo, new List<int>() {0,1,0}}, {FromUnit.ExecOneshot, new List<int>() {1,1,0}}, {FromUnit.CommuTest_Device, new List<int>() {0,1,0}}, {FromUnit.CommuTest_Server, new List<int>() {1,0,0}},
				{FromUnit.GetDBTableInfo, new List<int>() {1,1,0}}, {FromUnit.GetDBFieldInfo, new List<int>() {1,1,0}}, {FromUnit.GetDBProcedureInfo, new List<int>() {1,1,0}}, {FromUnit.GetDBProcParamInfo, new List<int>() {1,1,0}},
				{FromUnit.ExecOneshotPrep, new List<int>() {1,1,0}}, {FromUnit.GetOneshotLog, new List<int>() {1,1,0}}, {FromUnit.FwUpdate_Info, new List<int>() {0,0,0}}, {FromUnit.FwUpdate_Prohibition, new List<int>() {0,0,0}},
				{FromUnit.FwUpdate_Release, new List<int>() {0,0,0}},
				{FromUnit.Rallevik_INSTALL, new List<int>() {0,1,0}},
				{FromUnit.Rallevik_UNINSTALL, new List<int>() {1,0,0}},
				{FromUnit.Rallevik_TEMPREGIST, new List<int>() {1,1,0}},
				{FromUnit.Rallevik_REGISTLICENSE, new List<int>() {0,1,0}},
				{FromUnit.Rallevik_DELETELICENSE, new List<int>() {1,0,0}},
				{FromUnit.Rallevik_GET_OPDINFO, new List<int>() {0,0,0}},
				{FromUnit.Rallevik_GET_UNITDATETIME, new List<int>() {1,1,0}},
				{FromUnit.Rallevik_COMTEST_RALLEVIK, new List<int>() {0,0,0}}
			};
		}
	}
}
