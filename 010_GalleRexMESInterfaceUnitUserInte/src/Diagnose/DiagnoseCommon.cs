/*
 * Supplies the diagnosis screens with shared limits, lookup tables and helpers that turn raw
 * status codes into display text or icons. The static dictionaries map numeric codes from result
 * tables to resource strings or system icons. The Set* and Make* readers take a DataRow, check the
 * named column for DBNull first, read it as a typed value, look it up in one of those maps, and
 * return an empty string when the column is null or the code is unmapped. The combo helpers build
 * arrays of tuples and pass them to ResourceHelper to fill WinForms combo boxes and grid combo
 * columns. GetSDFormatResult combines a success flag with an error code taken from a result
 * DataSet into one of three outcomes.
 */
using CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// All map fields are mutable static fields filled by the type initializer, so each resource
    /// string is read once, on first use of the class, and later changes to the resource culture do
    /// not reach these maps. Readers that miss a key fall back to an empty string instead of
    /// throwing, so a new code added on the data side shows as blank until it is added here.
    /// </summary>
    public static class DiagnoseCommon
    {
        /// <summary>
        /// 機器情報最大件数
        /// </summary>
        public const int UnitInfoMaxCount = 1;

        /// <summary>
        /// 運用中エラー最大件数
        /// </summary>
        public const int NowErrorMaxCount = 16;

        /// <summary>
        /// イベントログ最大件数
        /// </summary>
        public const int ErrorLogMaxCount = 256;

        /// <summary>
        /// 診断受付ジョブ最大件数
        /// </summary>
        public const int DiagnoseJobMaxCount = 256;

        /// <summary>
        /// 診断ジョブ実行デバッグ最大件数
        /// </summary>
        public const int DiagnoseDebugMaxCount = 5;

        /// <summary>
        /// 診断サーバアクセス状態最大件数
        /// </summary>
        public const int DiagnoseServerAccessMaxCount = 16;

        /// <summary>
        /// 診断デバイスアクセス状態最大件数
        /// </summary>
        public const int DiagnoseDeviceAccessMaxCount = 64;

        /// <summary>
        /// 診断DBバッファ滞留状態最大件数
        /// </summary>
        public const int DiagnoseDBBufMaxCount = 2;

        /// <summary>
        /// 診断ジョブ稼働状態最大件数
        /// </summary>
        public const int JobPerformanceStateMaxCount = 64;

        /// <summary>
        /// 診断デバイスアクセス稼働状態最大件数
        /// </summary>
        public const int AccessDevicePerformanceStateMaxCount = 16;

        /// <summary>
        /// 診断サーバアクセス稼働状態最大件数
        /// </summary>
        public const int AccessServerPerformanceStateMaxCount = 16;

        /// <summary>
        /// 詳細ログ(実行経過件数)最大件数
        /// </summary>
        public const int DetailLogActionMaxCount = 30;

        /// <summary>
        /// 詳細ログ(解析対象情報件数)最大件数
        /// </summary>
        public const int DetailLogOperationMaxCount = 20;

        /// <summary>
        /// 詳細ログ(その他件数)最大件数
        /// </summary>
        public const int DetailLogOtherMaxCount = 1;

        /// <summary>
        /// パスワード最小文字数
        /// </summary>
        public const int PasswordMinLength = 8;

        /// <summary>
        /// パスワード最大文字数
        /// </summary>
        public const int PasswordMaxLength = 16;

        /// <summary>
        /// ユニット状態表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> UnitStatus2Resource = new Dictionary<ushort, string>()
		{
			{ 0, Properties.Resources.DiagnoseNowErrorControl_UnitStatus_START },
			{ 1, Properties.Resources.DiagnoseNowErrorControl_UnitStatus_STOP },
            { 3, Properties.Resources.DiagnoseNowErrorControl_UnitStatus_STOPPROC },
			{ 2, Properties.Resources.DiagnoseNowErrorControl_UnitStatus_INITIALIZE },
		};



        /// <summary>
        /// 運用中エラー表示モード
        /// </summary>
        internal static Dictionary<ushort, string> ErrorStatus2Resource = new Dictionary<ushort, string>()
		{
			{  0, Properties.Resources.DiagnoseNowErrorControl_ErrorStatus_NOERROR },
			{  1, Properties.Resources.DiagnoseNowErrorControl_ErrorStatus_CONTINUE },
			{  2, Properties.Resources.DiagnoseNowErrorControl_ErrorStatus_STOP },
		};

        /// <summary>
        /// 運用中エラーアクション
        /// </summary>
        internal static Dictionary<ushort, string> Action2Resource = new Dictionary<ushort, string>()
		{
			{  0, string.Empty },
			{  1, Properties.Resources.DiagnoseNowErrorControl_ErrorAction_CONTINUE },
			{  2, Properties.Resources.DiagnoseNowErrorControl_ErrorAction_STOP },
		};

        /// <summary>
        /// 機器情報
        /// </summary>
        internal static Dictionary<ushort, string> Info2Resource = new Dictionary<ushort, string>()
		{
			{  0, string.Empty },
		};

        /// <summary>
        /// ３行目アイコンマップ
        /// </summary>
        internal static Dictionary<ushort, Icon> EventLogResult2Warning = new Dictionary<ushort, Icon>
        {
            { 1, null },
            { 0, SystemIcons.Error },
            { 2, SystemIcons.Warning },
            { 3, SystemIcons.Error },
            { 4, null },
        };

        /// <summary>
        /// イべントログ４行目アイコンマップ
        /// </summary>
        internal static Dictionary<ushort, Icon> EventLogStatus2Warning = new Dictionary<ushort, Icon>
        {
            { 0, null },
            { 1, null },
            { 2, null },
            { 4, SystemIcons.Warning },
            { 3, SystemIcons.Warning },
            { 5, SystemIcons.Warning },
        };

        /// <summary>
        /// イベントログ成否ラベルマップ
        /// </summary>
        internal static Dictionary<ushort, string> EventLogResult2Resource = new Dictionary<ushort, string>
        {
            { 1, Properties.Resources.DiagnoseDetailLogControl_JobResult_Success },
            { 0, Properties.Resources.DiagnoseDetailLogControl_JobResult_Failure },
            { 2, Properties.Resources.DiagnoseDetailLogControl_JobResult_Inhibit },
            { 3, Properties.Resources.DiagnoseDetailLogControl_JobResult_Suspend },
            { 4, Properties.Resources.DiagnoseDetailLogControl_JobResult_DBBuffering },
        };

        /// <summary>
        /// ４行目ステータスラベルマップ
        /// </summary>
        internal static Dictionary<ushort, string> EventLogStatus2Resource = new Dictionary<ushort, string>
        {
            { 0, Properties.Resources.DiagnoseJobControl_EventStatus_JobStart },
            { 1, Properties.Resources.DiagnoseJobControl_EventStatus_HandshakeStart },
            { 2, Properties.Resources.DiagnoseJobControl_EventStatus_HandshakeEnd },
            { 4, Properties.Resources.DiagnoseJobControl_EventStatus_UnitStart },
            { 3, Properties.Resources.DiagnoseJobControl_EventStatus_UnitStop },
            { 5, Properties.Resources.DiagnoseJobControl_EventStatus_DirectDBStart },
        };

        /// <summary>
        /// 失敗ログ処理種別
        /// </summary>
        internal static Dictionary<ushort, string> FailLogDetailType2Resource = new Dictionary<ushort, string>
		{
			{ 1, Properties.Resources.CommonDefine_ActionDetailType_DBSelect },
			{ 2, Properties.Resources.CommonDefine_ActionDetailType_DBInsert },
			{ 3, Properties.Resources.CommonDefine_ActionDetailType_DBUpdate },
			{ 4, Properties.Resources.CommonDefine_ActionDetailType_DBDelete },
		    { 5, Properties.Resources.CommonDefine_ActionDetailType_DBMultiSelect },
            { 6, Properties.Resources.CommonDefine_ActionDetailType_StoredProcedure },
            { 7, Properties.Resources.CommonDefine_ActionDetailType_DBMultiInsert },
		};



        /// <summary>
        /// 詳細ログ成否表示名
        /// </summary>
		internal static Dictionary<ushort, string> ActionResult2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDetailAction_ActionResult_Failure },
			{ 1, Properties.Resources.DiagnoseDetailAction_ActionResult_Success },
			{ 2, Properties.Resources.DiagnoseDetailAction_ActionResult_ExceptionSuccess },
            { 3, Properties.Resources.DiagnoseDetailAction_ActionResult_ExceptionFalure },
            { 4, Properties.Resources.DiagnoseDetailAction_ActionResult_ExceptionSuspend },
            { 5, Properties.Resources.DiagnoseDetailAction_ActionResult_ExceptionInsertErr },
		};

        /// <summary>
        /// 詳細ログ例外表示名
        /// </summary>
		internal static Dictionary<ushort, string> ActionException2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDetailAction_ActionException_NoException },
			{ 1, Properties.Resources.DiagnoseDetailAction_ActionException_RecordNotFound },
			{ 2, Properties.Resources.DiagnoseDetailAction_ActionException_RecordMulti },
			{ 3, Properties.Resources.DiagnoseDetailAction_ActionException_RecordOver },
            { 4, Properties.Resources.DiagnoseDetailAction_ActionException_ReturnMismatch },
		};

        /// <summary>
        /// データ型
        /// </summary>
        internal static Dictionary<ushort, string> DataType2Resource = new Dictionary<ushort, string>()
		{
			{ 0, string.Empty },
			{ 101, Properties.Resources.DataType_Bit },
			{ 104, Properties.Resources.DataType_UWord },
			{ 105, Properties.Resources.DataType_UDWord },
			{ 102, Properties.Resources.DataType_Word },
			{ 103, Properties.Resources.DataType_DWord },
			{ 106, Properties.Resources.DataType_BCD16 },
			{ 107, Properties.Resources.DataType_BCD32 },
			{ 201, Properties.Resources.DataType_Single },
			{ 202, Properties.Resources.DataType_Double },
			{ 301, Properties.Resources.DataType_StringUNICODE },
			{ 303, Properties.Resources.DataType_StringSJIS },
			{ 401, Properties.Resources.DataType_DateTime },
		};

        /// <summary>
        ///　操作型
        /// </summary>
        internal static Dictionary<ushort, string> OpType2Resource = new Dictionary<ushort, string>()
		{
			{ 0, string.Empty },
			{ 1,      	Properties.Resources.CommonDefine_OperationType_Plus},
			{ 2,         	Properties.Resources.CommonDefine_OperationType_Minus},
			{ 3,     	Properties.Resources.CommonDefine_OperationType_Mul},
			{ 4,      	Properties.Resources.CommonDefine_OperationType_Div},
			{ 5,        	Properties.Resources.CommonDefine_OperationType_Mod},
			{ 101,  	Properties.Resources.CommonDefine_OperationType_Concat},
			{ 102,     	Properties.Resources.CommonDefine_OperationType_Length},
			{ 103,    	Properties.Resources.CommonDefine_OperationType_Right},
			{ 104,       	Properties.Resources.CommonDefine_OperationType_Left},
			{ 105,     	Properties.Resources.CommonDefine_OperationType_Upper},
			{ 106,     	Properties.Resources.CommonDefine_OperationType_Lower},
			{ 107,    	Properties.Resources.CommonDefine_OperationType_RTrim},
			{ 108,       Properties.Resources.CommonDefine_OperationType_LTrim},
			{ 201,         Properties.Resources.CommonDefine_OperationType_And},
			{ 202,       	Properties.Resources.CommonDefine_OperationType_Or},
			{ 203, 	 	Properties.Resources.CommonDefine_OperationType_Xor},
			{ 204,     	Properties.Resources.CommonDefine_OperationType_RShift},
			{ 205,     	Properties.Resources.CommonDefine_OperationType_LShift},
			{ 301, 	 Properties.Resources.CommonDefine_OperationType_DateAdd},
			{ 302,    Properties.Resources.CommonDefine_OperationType_DateElem},
			{ 303,    Properties.Resources.CommonDefine_OperationType_DateDiff},
			{ 401,     Properties.Resources.CommonDefine_OperationType_Str2Int},
			{ 402,     Properties.Resources.CommonDefine_OperationType_Str2Real},
			{ 403,     Properties.Resources.CommonDefine_OperationType_Int2Str},
			{ 404,     Properties.Resources.CommonDefine_OperationType_Real2Str},
			{ 405,     Properties.Resources.CommonDefine_OperationType_Date2Str},
			{ 406,     Properties.Resources.CommonDefine_OperationType_Str2Date},
			{ 501,		Properties.Resources.CommonDefine_OperationType_Assign},
		};

        /// <summary>
        /// 接続サーバ状態アイコン
        /// </summary>
        internal static Dictionary<ushort, Icon> ServerStatus2Warning = new Dictionary<ushort, Icon>()
		{
			{ 2, SystemIcons.Error },
			{ 0, SystemIcons.Warning },
		};

        /// <summary>
        /// サーバ種別表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ServerType2Resource = new Dictionary<ushort, string>
		{
			{ 0, string.Empty },
			{ 1, Properties.Resources.CommonDefine_ServerType_DB },
			{ 2, Properties.Resources.CommonDefine_ServerType_App },
		};

        /// <summary>
        /// DB種別表示名マッピング
        /// </summary>
        internal static Dictionary<decimal, string> DBType2Resource = new Dictionary<decimal, string>
		{
			{ 0m, string.Empty },
            { 11100m, Properties.Resources.CommonDefine_DBType_Oracle11g },
            { 11200m, Properties.Resources.CommonDefine_DBType_Oracle12c },
            { 11800m, Properties.Resources.CommonDefine_DBType_Oracle18c },
            { 20802m, Properties.Resources.CommonDefine_DBType_SQLServer2008R2 },
            { 21200m, Properties.Resources.CommonDefine_DBType_SQLServer2012 },
            { 21400m, Properties.Resources.CommonDefine_DBType_SQLServer2014 },
            { 21600m, Properties.Resources.CommonDefine_DBType_SQLServer2016 },
            { 21700m, Properties.Resources.CommonDefine_DBType_SQLServer2017 },
            { 31000m, Properties.Resources.CommonDefine_DBType_Access2010 },
            { 31200m, Properties.Resources.CommonDefine_DBType_Access2013 },
            { 31600m, Properties.Resources.CommonDefine_DBType_Access2016 },
            { 40000m, Properties.Resources.CommonDefine_DBType_MySQL },
            { 50000m, Properties.Resources.CommonDefine_DBType_PostgreSQL },
		};

        /// <summary>
        /// 接続サーバ状態表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ServerStatus2Resource = new Dictionary<ushort, string>
		{
			{ 1, Properties.Resources.DiagnoseServerAccessControl_Status_Connect },
			{ 2, Properties.Resources.DiagnoseServerAccessControl_Status_Disconnect },
			{ 0, Properties.Resources.DiagnoseServerAccessControl_Status_NotConnect },
		};

        /// <summary>
        /// 接続デバイス状態アイコン
        /// </summary>
        internal static Dictionary<ushort, Icon> DeviceStatus2Warning = new Dictionary<ushort, Icon>()
		{
			{ 2, SystemIcons.Error },
			{ 0, SystemIcons.Warning },
		};

        /// <summary>
        /// 接続デバイス種別表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> DeviceType2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.CommonDefine_DeviceType_None },
			{ 1, Properties.Resources.CommonDefine_DeviceType_RCPU },
			{ 2, Properties.Resources.CommonDefine_DeviceType_QCPU },
			{ 3, Properties.Resources.CommonDefine_DeviceType_LCPU },
			{ 4, Properties.Resources.CommonDefine_DeviceType_FX5CPU },
			{ 5, Properties.Resources.CommonDefine_DeviceType_FXCPU },
		};

        /// <summary>
        /// デバイスアクセスネットワーク
        /// </summary>
        internal static Dictionary<ushort, string> Network2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDeviceAccessControl_NetworkSetting_Not },
			{ 1, Properties.Resources.DiagnoseDeviceAccessControl_NetworkSetting_Single },
			{ 2, Properties.Resources.DiagnoseDeviceAccessControl_NetworkSetting_DiffNetwork },
		};

        /// <summary>
        /// 接続デバイス状態表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> DeviceStatus2Resource = new Dictionary<ushort, string>
		{
			{ 1, Properties.Resources.DiagnoseDeviceAccessControl_DeviceStatus_Connect },
			{ 2, Properties.Resources.DiagnoseDeviceAccessControl_DeviceStatus_Disconnect },
			{ 0, Properties.Resources.DiagnoseDeviceAccessControl_DeviceStatus_NotConnect },
		};

        /// <summary>
        /// DBバッファ再送状態表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> Resend2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDBBufControl_ReStartStatus_Nothing },
			{ 1, Properties.Resources.DiagnoseDBBufControl_ReStartStatus_NowResend },
		};

        /// <summary>
        /// DBバッファ再送タイミング表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> Timing2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDBBufControl_ReStartTiming_Resend },
			{ 1, Properties.Resources.DiagnoseDBBufControl_ReStartTiming_Fixed },
			{ 2, Properties.Resources.DiagnoseDBBufControl_ReStartTiming_Manual },
		};

        /// <summary>
        /// DBバッファ動作表示名マッピング
        /// </summary>
        internal static Dictionary<ushort, string> Behavior2Resource = new Dictionary<ushort, string>
		{
			{ 0, Properties.Resources.DiagnoseDBBufControl_Behavior_Buf },
			{ 1, Properties.Resources.DiagnoseDBBufControl_Behavior_NotBuf },
		};

        /// <summary>
        /// SDカード状態
        /// </summary>
        internal static Dictionary<ushort, string> SDCardStatus2Resource = new Dictionary<ushort, string>()
		{
            { 0, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_Initialize},
            { 1, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_SDCardRunning},
            { 2, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_FileAccessStop},
            { 3, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_DisableFormat},
            { 4, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_SDCardFormatting},
			{ 5, Properties.Resources.DiagnoseNowErrorControl_SDCardStatus_SDCardUnmount},
        };

        /// <summary>
        /// 0:初期化中 
        /// 2:ファイルアクセス停止中 
        /// 3:初期化未使用 
        /// 4:フォーマット中 
        /// 5:マウント解除中
        /// 下記以外:空白
        /// </summary>
        internal static Dictionary<ushort, string> SDCardDiagnoe2Resource = new Dictionary<ushort, string>()
		{
            { 0, Properties.Resources.DiagnoseSDControl_UsageCapacity_Initialize},
            { 2, Properties.Resources.DiagnoseSDControl_UsageCapacity_FileAccessStop},
			{ 3, Properties.Resources.DiagnoseSDControl_UsageCapacity_DisableFormat},
            { 4, Properties.Resources.DiagnoseSDControl_UsageCapacity_SDCardFormatting},
            { 5, Properties.Resources.DiagnoseSDControl_UsageCapacity_SDCardUnmount},
        };

		/// <summary>
		/// Icon does not override equality, so a lookup here matches only the very same Icon
		/// object, such as the SystemIcons references that the warning maps above store. The
		/// warning maps also hold null for several codes, and Dictionary rejects a null key with an
		/// exception, so callers have to skip null icons before looking up their text.
		/// </summary>
		internal static Dictionary<Icon, string> EventLogIcon2Resource = new Dictionary<Icon, string>
		{
            {
                SystemIcons.Warning, Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobWarning_WarningValue
            },
			{ 
                SystemIcons.Error, Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobWarning_ErrorValue
            },
		};

        /// <summary>
        /// ファームウエアアップデート管理消去制限マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ProhibitedStatus2Resource = new Dictionary<ushort, string>()
		{
            { 0,Properties.Resources.DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Permission},
			{ 1,Properties.Resources.DiagnoseFWUpdateManageControl_m_textProhibitedStatus_Prohibition},
		};

        /// <summary>
        /// ファームウエアアップデート管理消去制限切替ボタン設定値マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ProhibitedStatusChange2Resource = new Dictionary<ushort, string>()
		{
            { 0,Properties.Resources.DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Permission},
			{ 1,Properties.Resources.DiagnoseFWUpdateManageControl_m_buttonUpdateProhibition_Prohibition},
		};

        /// <summary>
        /// ファームウエアアップデート消去制限実施マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ProhibitedStatusExecut2Resource = new Dictionary<ushort, string>()
		{
            { 0,Properties.Resources.DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Permission},
			{ 1,Properties.Resources.DiagnoseFWUpdateProhibitDlgControl_m_labelCaption_Prohibition},
		};

        /// <summary>
        /// ファームウエアアップデート消去制限表示項目マッピング
        /// </summary>
        internal static Dictionary<ushort, string> ProhibitedStatusSection2Resource = new Dictionary<ushort, string>()
		{
            { 0,Properties.Resources.DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Permission},
			{ 1,Properties.Resources.DiagnoseFWUpdateProhibitDlgControl_m_labelSection_Prohibition},
		};


        /// <summary>
        /// SD診断"制御情報"の使用容量(現時点は100固定)
        /// </summary>
        internal enum CurrentRateThreshold : ushort
        {
            /// <summary>
            /// Only 0 and 100 are named; a cast from any other ushort, say 50, still compiles and
            /// just gives an unnamed enum value.
            /// </summary>
            NOT_ERROR = 0,
            ERROR = 100,
        }

        /// <summary>
        /// SD FORMAT RESULT
        /// </summary>
        internal enum SDFormatResult : int
        {
            /// <summary>
            /// Running and Error take 1 and 2 by position, so adding a member before Error would
            /// renumber it; GetSDFormatResult returns one of these three.
            /// </summary>
            Success = 0,
            Running,
            Error,
        }

        #region 対象ジョブ未選択の定義

        /// <summary>
        /// インターフェース層制御側と設計仕様書用に値が異なるものを定義
        /// </summary>
        internal static class TargetJobName
        {
            /// <summary>
            /// Paired with TargetJobIndex.Nothing as the first entry that SetSettingComboJob puts
            /// into a job combo.
            /// </summary>
            internal static readonly string Nothing = string.Empty;
        }
        internal static class TargetJobIndex
        {
            /// <summary>
            /// -1 cannot collide with a job entry, because SetSettingComboJob uses row indexes,
            /// which start at 0.
            /// </summary>
            internal const int Nothing = -1;
        }
        #endregion

        /// <summary>
        /// Takes no arguments and returns nothing, so any parameterless void method can be bound to
        /// it.
        /// </summary>
        public delegate void UpdateUnitInfo();

		/// <summary>
		/// Fills a combo with exactly two entries, codes 1 and 2. Each label comes from the same
		/// format resource, with the default buffer name as its argument. The tuples carry ready
		/// text in the second item and an empty third item.
		/// </summary>
		public static void SetComboDBBufferTarget(ComboBox combo)
		{
			// Building a dictionary first lets the tuples below read both labels by code, in the
			// same way UpdateComboDBBufferTarget does after applying overrides.
			Dictionary<ushort, string> bufferNames = new Dictionary<ushort, string>();
			bufferNames[1] = string.Format(
					Properties.Resources.DiagnoseDBBufControl_DBBufferTarget_Buf,
					Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf1);
			bufferNames[2] = string.Format(
					Properties.Resources.DiagnoseDBBufControl_DBBufferTarget_Buf,
					Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf2);
			// Keys 1 and 2 must stay in bufferNames; reading a missing key here would throw
			// KeyNotFoundException.
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					1,
					bufferNames[1],
					string.Empty),
                Tuple.Create<ushort, string, string>(
					2,
					bufferNames[2],
					string.Empty),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}
		/// <summary>
		/// Rebuilds the same two entries as SetComboDBBufferTarget, but lets nameMap replace the
		/// inserted name for code 1 or 2, and then calls UpdateCombo instead of SetCombo. Example:
		/// nameMap {2: "X", 9: "Y"} keeps the default label for 1, formats "X" into the label for 2
		/// and ignores 9. A null nameMap makes the foreach throw.
		/// </summary>
		public static void UpdateComboDBBufferTarget(ComboBox combo, IDictionary<ushort, string> nameMap)
		{
			Dictionary<ushort, string> bufferNames = new Dictionary<ushort, string>();

			bufferNames[1] = string.Format(
					Properties.Resources.DiagnoseDBBufControl_DBBufferTarget_Buf,
					Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf1);
			bufferNames[2] = string.Format(
					Properties.Resources.DiagnoseDBBufControl_DBBufferTarget_Buf,
					Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf2);
			// Keys other than 1 and 2 are dropped, so the combo never gains more than two entries.
			foreach (KeyValuePair<ushort, string> bufferNamePair in nameMap )
			{
				ushort key = bufferNamePair.Key;
				string value = bufferNamePair.Value;
				// Only the name is replaced; the surrounding format text stays the same as for the
				// defaults, so the labels look alike with or without overrides.
				if( bufferNames.ContainsKey(key) )
				{
					bufferNames[key] = string.Format(
							Properties.Resources.DiagnoseDBBufControl_DBBufferTarget_Buf,
							value);
				}
			}
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					1,
					bufferNames[1],
					string.Empty),
                Tuple.Create<ushort, string, string>(
					2,
					bufferNames[2],
					string.Empty),
            };
			ResourceHelper.UpdateCombo(combo, pairs);
		}


        /// <summary>
        /// Lists the DB data type codes 0 to 7 for a grid column. Code 0 carries neither text nor
        /// resource name, and the array order (6 between 3 and 4, 7 last) is not the numeric order.
        /// </summary>
        public static void SetComboDBDataType(DataGridViewComboBoxColumn combo)
        {
			// Cells whose value is null show "_" instead of being blank, which sets them apart
			// from code 0, whose text is empty.
			combo.DefaultCellStyle.NullValue = "_";

			// Each tuple's third item is the name of a Properties.Resources member, as a string,
			// rather than the text itself; the second item stays empty.
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_DBDataType_Integer"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_DBDataType_Real"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_DBDataType_String"),
                Tuple.Create<ushort, string, string>(
					6,
					string.Empty,
					"CommonDefine_DBDataType_StringChar"),
                Tuple.Create<ushort, string, string>(
					4,
					string.Empty,
					"CommonDefine_DBDataType_DateTime"),
                Tuple.Create<ushort, string, string>(
					5,
					string.Empty,
					"CommonDefine_DBDataType_TimeZone"),
                Tuple.Create<ushort, string, string>(
					7,
					string.Empty,
					"CommonDefine_DBDataType_RealFixed"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}
		/// <summary>
		/// Offers the same key set as DataType2Resource (0, 101 to 107, 201, 202, 301, 303, 401),
		/// so a data type added here needs a matching entry there, and the reverse, or the
		/// read-only display goes blank.
		/// </summary>
		public static void SetComboDataType(DataGridViewComboBoxColumn combo)
		{
			// Same null placeholder as the DB data type column, for the same reason.
			combo.DefaultCellStyle.NullValue = "_";

			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					101,
					string.Empty,
					"DataType_Bit"),
                Tuple.Create<ushort, string, string>(
					104,
					string.Empty,
					"DataType_UWord"),
                Tuple.Create<ushort, string, string>(
					105,
					string.Empty,
					"DataType_UDWord"),
                Tuple.Create<ushort, string, string>(
					102,
					string.Empty,
					"DataType_Word"),
                Tuple.Create<ushort, string, string>(
					103,
					string.Empty,
					"DataType_DWord"),
                Tuple.Create<ushort, string, string>(
					106,
					string.Empty,
					"DataType_BCD16"),
                Tuple.Create<ushort, string, string>(
					107,
					string.Empty,
					"DataType_BCD32"),
                Tuple.Create<ushort, string, string>(
					201,
					string.Empty,
					"DataType_Single"),
                Tuple.Create<ushort, string, string>(
					202,
					string.Empty,
					"DataType_Double"),
                Tuple.Create<ushort, string, string>(
					301,
					string.Empty,
					"DataType_StringUNICODE"),
                Tuple.Create<ushort, string, string>(
					303,
					string.Empty,
					"DataType_StringSJIS"),
                Tuple.Create<ushort, string, string>(
					401,
					string.Empty,
					"DataType_DateTime"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}
        /// <summary>
        /// Offers action types 1 to 3, plus an empty code 0; the strings in the third items follow
        /// the resource naming used elsewhere in this class.
        /// </summary>
        public static void SetComboActionType(DataGridViewComboBoxColumn combo)
        {
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_ActionType_DBCom"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_ActionType_ExternalCom"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_ActionType_Operation"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}

        /// <summary>
        /// DBCOM
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboDBComKind(DataGridViewComboBoxColumn combo)
        {
			// Codes 1 to 7 match FailLogDetailType2Resource. This column also offers 99 and 65535
			// (ushort.MaxValue), which that map lacks, so those two show blank in the fail-log
			// text lookup.
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					99,
					string.Empty,
					"CommonDefine_ActionDetailType_ProgramAction"),
                Tuple.Create<ushort, string, string>(
					65535,
					string.Empty,
					"CommonDefine_ActionDetailType_Unused"),
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_ActionDetailType_DBSelect"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_ActionDetailType_DBInsert"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_ActionDetailType_DBUpdate"),
                Tuple.Create<ushort, string, string>(
					4,
					string.Empty,
					"CommonDefine_ActionDetailType_DBDelete"),
                Tuple.Create<ushort, string, string>(
					5,
					string.Empty,
					"CommonDefine_ActionDetailType_DBMultiSelect"),
                Tuple.Create<ushort, string, string>(
					7,
					string.Empty,
					"CommonDefine_ActionDetailType_DBMultiInsert"),
                Tuple.Create<ushort, string, string>(
					6,
					string.Empty,
					"CommonDefine_ActionDetailType_StoredProcedure"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}

        /// <summary>
        /// ROUTINE
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboRoutineType(DataGridViewComboBoxColumn combo)
        {
			// Routine types 1 to 3, plus an empty code 0, with no null placeholder set for this
			// column.
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_RoutineType_Pre"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_RoutineType_Main"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_RoutineType_Post"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}
		/// <summary>
		/// Offers direction codes 1 to 3, whose resource names read as right, left and both arrows,
		/// plus an empty code 0.
		/// </summary>
		public static void SetComboDBDataDirection(DataGridViewComboBoxColumn combo)
        {
			// A null cell shows "_", as in the data type columns.
			combo.DefaultCellStyle.NullValue = "_";

			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_Arrow_Right"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_Arrow_Left"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_Arrow_Both"),
            };
			ResourceHelper.SetCombo(combo, pairs);
		}
	    /// <summary>
	    /// Returns the code that should drive the data type display. Example: (101, 202) gives 0,
	    /// which DataType2Resource and SetComboDataType both map to empty text, while (1, 202)
	    /// gives 202 unchanged. Only category 101 is blanked.
	    /// </summary>
	    internal static ushort GetDisplayDataType(ushort dataCategory, ushort dataType)
		{
			ushort displayDataType = dataType;
			if (101 == dataCategory)
			{
				// 定数の場合はデータ型を空白表示
				displayDataType = 0;
			}
			return displayDataType;
		}
        /// <summary>
        /// Holds the same codes as OpType2Resource, but puts 501 right after the empty code 0
        /// instead of last, so a change to the operation list has to touch both places.
        /// </summary>
        public static void SetOperationTypeTree(DataGridViewComboBoxColumn column)
        {
			Tuple<ushort, string, string>[] pairs = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(
					0,
					string.Empty,
					string.Empty),
                Tuple.Create<ushort, string, string>(
					501,
					string.Empty,
					"CommonDefine_OperationType_Assign"),
                Tuple.Create<ushort, string, string>(
					1,
					string.Empty,
					"CommonDefine_OperationType_Plus"),
                Tuple.Create<ushort, string, string>(
					2,
					string.Empty,
					"CommonDefine_OperationType_Minus"),
                Tuple.Create<ushort, string, string>(
					3,
					string.Empty,
					"CommonDefine_OperationType_Mul"),
                Tuple.Create<ushort, string, string>(
					4,
					string.Empty,
					"CommonDefine_OperationType_Div"),
                Tuple.Create<ushort, string, string>(
					5,
					string.Empty,
					"CommonDefine_OperationType_Mod"),
                Tuple.Create<ushort, string, string>(
					101,
					string.Empty,
					"CommonDefine_OperationType_Concat"),
                Tuple.Create<ushort, string, string>(
					102,
					string.Empty,
					"CommonDefine_OperationType_Length"),
                Tuple.Create<ushort, string, string>(
					103,
					string.Empty,
					"CommonDefine_OperationType_Right"),
                Tuple.Create<ushort, string, string>(
					104,
					string.Empty,
					"CommonDefine_OperationType_Left"),
                Tuple.Create<ushort, string, string>(
					105,
					string.Empty,
					"CommonDefine_OperationType_Upper"),
                Tuple.Create<ushort, string, string>(
					106,
					string.Empty,
					"CommonDefine_OperationType_Lower"),
                Tuple.Create<ushort, string, string>(
					107,
					string.Empty,
					"CommonDefine_OperationType_RTrim"),
                Tuple.Create<ushort, string, string>(
					108,
					string.Empty,
					"CommonDefine_OperationType_LTrim"),
                Tuple.Create<ushort, string, string>(
					201,
					string.Empty,
					"CommonDefine_OperationType_And"),
                Tuple.Create<ushort, string, string>(
					202,
					string.Empty,
					"CommonDefine_OperationType_Or"),
                Tuple.Create<ushort, string, string>(
					203,
					string.Empty,
					"CommonDefine_OperationType_Xor"),
                Tuple.Create<ushort, string, string>(
					204,
					string.Empty,
					"CommonDefine_OperationType_RShift"),
                Tuple.Create<ushort, string, string>(
					205,
					string.Empty,
					"CommonDefine_OperationType_LShift"),
                Tuple.Create<ushort, string, string>(
					301,
					string.Empty,
					"CommonDefine_OperationType_DateAdd"),
                Tuple.Create<ushort, string, string>(
					302,
					string.Empty,
					"CommonDefine_OperationType_DateElem"),
                Tuple.Create<ushort, string, string>(
					303,
					string.Empty,
					"CommonDefine_OperationType_DateDiff"),
                Tuple.Create<ushort, string, string>(
					401,
					string.Empty,
					"CommonDefine_OperationType_Str2Int"),
                Tuple.Create<ushort, string, string>(
					402,
					string.Empty,
					"CommonDefine_OperationType_Str2Real"),
                Tuple.Create<ushort, string, string>(
					403,
					string.Empty,
					"CommonDefine_OperationType_Int2Str"),
                Tuple.Create<ushort, string, string>(
					404,
					string.Empty,
					"CommonDefine_OperationType_Real2Str"),
                Tuple.Create<ushort, string, string>(
					405,
					string.Empty,
					"CommonDefine_OperationType_Date2Str"),
                Tuple.Create<ushort, string, string>(
					406,
					string.Empty,
					"CommonDefine_OperationType_Str2Date"),
            };
			ResourceHelper.SetCombo(column, pairs);
        }
        /// <summary>
        /// Builds the job selector from a business-layer table. The first entry is always the "no
        /// job" pair (-1, empty). Each row with a non-empty JB_NM is added with its row position as
        /// the value, so skipped rows leave gaps. Example: names "A", "", "C" give (-1, ""), (0,
        /// "A"), (2, "C"). Callers can therefore map a selected value straight back to
        /// blTable.Rows.
        /// </summary>
        public static void SetSettingComboJob(ComboBox combo, DataTable blTable)
        {
            List<Tuple<int, string, string>> jobs = new List<Tuple<int, string, string>>();
            jobs.Add(Tuple.Create<int, string, string>(
				TargetJobIndex.Nothing,
				TargetJobName.Nothing,
				string.Empty));

            // Caches Rows.Count once; the table must not change size during the loop.
            for (int loop = 0, rows = blTable.Rows.Count; loop < rows; loop++)
            {
                DataRow row = blTable.Rows[loop];
                // Field<string> returns null for DBNull, and IsNullOrEmpty below treats that like
                // an empty name.
                string data = row.Field<string>("JB_NM");
                if (!string.IsNullOrEmpty(data))
                {
                    // Stores loop, not jobs.Count, so the value stays the row index even after
                    // rows are skipped.
                    jobs.Add(Tuple.Create<int, string, string>(loop, data, string.Empty));
                }
            }
            ResourceHelper.SetCombo(combo, jobs.ToArray());
        }

        /// <summary>
        /// Returns the display text for UNIT_STATUS and passes the raw code out through unitStatus,
        /// so the caller can act on it. A null column gives 2 and empty text. A code without a map
        /// entry, such as 7, gives 7 and empty text. The column must hold a ushort, or
        /// Field&lt;ushort&gt; throws InvalidCastException.
        /// </summary>
        internal static string SetUnitStatus(DataRow blRow, out ushort unitStatus)
        {
            string resource = string.Empty;
            if (blRow.IsNull("UNIT_STATUS"))
            {
                // 2 is also the key of an entry in UnitStatus2Resource, yet the text returned for
                // a null column stays empty.
                unitStatus = 2;
                return resource;
            }
            unitStatus = blRow.Field<ushort>("UNIT_STATUS");
            if (UnitStatus2Resource.ContainsKey(unitStatus))
            {
                resource = UnitStatus2Resource[unitStatus];
            }
            return resource;
        }

        /// <summary>
        /// Works like SetUnitStatus on SDCARD_STATUS: a null column gives status 2 and empty text,
        /// even though 2 has an entry in SDCardStatus2Resource. Any code from 0 to 5 is mapped to
        /// text, and any other code comes back unchanged with empty text.
        /// </summary>
        internal static string SetSDCardStatus(DataRow blRow, out ushort sdCardStatus)
        {
            string resource = string.Empty;
            if (blRow.IsNull("SDCARD_STATUS"))
            {
                sdCardStatus = 2;
                return resource;
            }
            sdCardStatus = blRow.Field<ushort>("SDCARD_STATUS");
            if (SDCardStatus2Resource.ContainsKey(sdCardStatus))
            {
                resource = SDCardStatus2Resource[sdCardStatus];
            }
            return resource;
        }

		/// <summary>
		/// Returns the error status text and, through errorStatus, the code after RoundErrorStatus,
		/// not the raw value. A null column gives 0 with empty text. Example: raw 5 rounds to 2, so
		/// the caller sees 2 and the text mapped to 2.
		/// </summary>
		internal static string MakeErrorStatus(DataRow blRow, out ushort errorStatus)
		{
			string resource = string.Empty;
			if (blRow.IsNull("ERROR_STATUS"))
			{
				errorStatus = 0;
				return resource;
			}
			ushort rawErrorStatus = blRow.Field<ushort>("ERROR_STATUS");
			// Rounding first means ErrorStatus2Resource only needs keys 0, 1 and 2, and any raw
			// code finds an entry.
			errorStatus = RoundErrorStatus(rawErrorStatus);
			if (ErrorStatus2Resource.ContainsKey(errorStatus))
			{
				resource = ErrorStatus2Resource[errorStatus];
			}
			return resource;
		}
		/// <summary>
		/// Folds any raw error status into 0, 1 or 2: 0 and 1 pass through, and everything else,
		/// such as 3 or 65535, becomes 2. MakeErrorStatus and MakeAction both rely on this, so
		/// their maps never need more than these three keys.
		/// </summary>
		internal static ushort RoundErrorStatus(ushort rawErrorStatus)
		{
			// The default is set before the switch, so every value not listed below ends up as 2
			// without a default case.
			ushort errorStatus = 2;
			switch (rawErrorStatus)
			{
			case 0:
				errorStatus = 0;
				break;
			case 1:
				errorStatus = 1;
				break;
			}
			return errorStatus;
		}

        /// <summary>
        /// Turns a ulong column holding a DateTime.ToBinary value into text with the pattern
        /// yyyy/MM/dd HH:mm:ss.fff. A null column gives empty text, and a value whose ticks are 0
        /// gives "-". The caller passes the column name, so the same helper serves any timestamp
        /// column.
        /// </summary>
        internal static string SetDateTime(DataRow blRow, string datetime)
        {
            string resource = string.Empty;
            if (blRow.IsNull(datetime))
            {
                return resource;
            }
            ulong dateTimeUnit = blRow.Field<ulong>(datetime);
            // The cast reinterprets the bits in the default unchecked context, and FromBinary
            // decodes ticks and DateTimeKind from them. A stored 0 gives default(DateTime).
            DateTime dateTime = DateTime.FromBinary((long)dateTimeUnit);
            // DateTime.Equals compares ticks only, so any binary value whose tick part is 0 takes
            // the dash branch, whatever its kind bits.
            if (!dateTime.Equals(default(DateTime)))
            {
                // A new DateTimeFormatInfo is culture-independent, so the text does not depend on
                // the thread culture, and the "/" and ":" in the pattern come out literally. The
                // calendar is set to Gregorian explicitly.
                DateTimeFormatInfo dateTimeFormat = new DateTimeFormatInfo();
                dateTimeFormat.Calendar = new GregorianCalendar();
                resource = dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff", dateTimeFormat);
            }
            else
            {
                resource = "-";
            }
            return resource;
        }

        /// <summary>
        /// Chooses action text from the same rounded error status as MakeErrorStatus. Example: raw
        /// 4 rounds to 2, which gives the stop action text, while 0 gives the empty string stored
        /// in Action2Resource. A null column also gives empty text.
        /// </summary>
        internal static string MakeAction(DataRow blRow)
        {
            string resource = string.Empty;
            if (blRow.IsNull("ERROR_STATUS"))
            {
                return resource;
            }
            ushort rawErrorStatus = blRow.Field<ushort>("ERROR_STATUS");
            ushort errorStatus = RoundErrorStatus(rawErrorStatus);
            if (Action2Resource.ContainsKey(errorStatus))
            {
                resource = Action2Resource[errorStatus];
            }
            return resource;
        }




        /// <summary>
        /// Formats ERROR_CODE as uppercase hexadecimal with at least four digits. Example: 26 gives
        /// "001A", and 0x12345 gives "12345", because X4 only pads and never truncates. A null
        /// column gives empty text.
        /// </summary>
        internal static string SetErrorCode(DataRow blRow)
        {
            string resource = string.Empty;
            if (blRow.IsNull("ERROR_CODE"))
            {
                return resource;
            }
            resource = blRow.Field<ulong>("ERROR_CODE").ToString("X4");
            return resource;
        }

        /// <summary>
        /// Looks up the error code in UnitErrorInfo.ECODE2INFO and returns the first item of the
        /// matching tuple. Codes without an entry get a fixed fallback name from
        /// Properties.UnitErrors instead of empty text, so only a null column yields "".
        /// </summary>
        internal static string SetInformation(DataRow blRow)
        {
            string resource = string.Empty;
            if (blRow.IsNull("ERROR_CODE"))
            {
                return resource;
            }
            ulong errorCode = blRow.Field<ulong>("ERROR_CODE");
            if (UnitErrorInfo.ECODE2INFO.ContainsKey(errorCode))
            {
                Tuple<string, string, string> unitErrorInfo = UnitErrorInfo.ECODE2INFO[errorCode];
                resource = unitErrorInfo.Item1;
            }
            else
            {
                resource = Properties.UnitErrors.ERRINFO_0x0000_NAME;
            }
            return resource;
        }
        /// <summary>
        /// Maps RESULT codes 0 to 4 to event outcome text; any other code, or a null column, gives
        /// empty text.
        /// </summary>
        internal static string SetEventResult(DataRow blRow)
        {
            string resource = string.Empty;
            if (blRow.IsNull("RESULT"))
            {
                return resource;
            }
            ushort result = blRow.Field<ushort>("RESULT");
            if (EventLogResult2Resource.ContainsKey(result))
            {
                resource = EventLogResult2Resource[result];
            }
            return resource;
        }

        /// <summary>
        /// Same pattern as SetEventResult, but reads ActionResult2Resource, which covers codes 0 to
        /// 5.
        /// </summary>
        internal static string SetActionResult(DataRow blRow)
        {
            string resource = string.Empty;
            if (blRow.IsNull("RESULT"))
            {
                return resource;
            }
            ushort result = blRow.Field<ushort>("RESULT");
            if (ActionResult2Resource.ContainsKey(result))
            {
                resource = ActionResult2Resource[result];
            }
            return resource;
        }
		/// <summary>
		/// Maps the EXCEPTION column through ActionException2Resource, which covers codes 0 to 4;
		/// any other code, or a null column, gives empty text.
		/// </summary>
		internal static string SetActionException(DataRow blRow)
		{
			string resource = string.Empty;
			if (blRow.IsNull("EXCEPTION"))
			{
				return resource;
			}
			ushort result = blRow.Field<ushort>("EXCEPTION");
			if (ActionException2Resource.ContainsKey(result))
			{
				resource = ActionException2Resource[result];
			}
			return resource;
		}

        /// <summary>
        /// Chooses between two record count captions: the update caption is the default, and
        /// UPSERT_FLG equal to 1 switches to the insert caption. When RESULT is null the update
        /// caption is returned without reading UPSERT_FLG.
        /// </summary>
        internal static string SetDetailRecordNumText(DataRow blRow)
        {
            string resource = Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumUpdate_Text;
            if (blRow.IsNull("RESULT"))
            {
                return resource;
            }
            // Any UPSERT_FLG other than 1, including 0 or 2, keeps the update caption.
            ushort rowType = blRow.Field<ushort>("UPSERT_FLG");
            if (1 == rowType)
            {
                resource = Properties.Resources.DiagnoseDetailActionDBComControl_RecordNumInsert_Text;
            }
            return resource;
        }

        /// <summary>
        /// SDカードフォーマット結果を取得
        /// </summary>
        internal static SDFormatResult GetSDFormatResult(bool success, DataSet es)
        {
            // Outcomes: no error code and success gives Success; no error code and failure gives
            // Error; error code 0x3801 gives Running; any other error code gives Error. Once an
            // error code is present, the success flag is ignored.
            SDFormatResult ret = SDFormatResult.Success;
            ulong errorCode = 0x0000;
            // The initial 0x0000 is overwritten by the out parameter; only the returned flag
            // decides which branch runs.
            bool exist = OnlineCommon.TryGetErrorCode(es, out errorCode);
            if (exist)
            {
                switch (errorCode)
                {
                    // SDカードフォーマット中エラー
                    case 0x3801:
                        ret = SDFormatResult.Running;
                        break;
                    // Every error code other than the one above, including 0 if it is reported, is
                    // treated as a failed format.
                    default:
                        ret = SDFormatResult.Error;
                        break;
                }
            }
            else
            {
                if (!success)
                {
                    ret = SDFormatResult.Error;
                }
            }
            return ret;
        }

		/// <summary>
		/// Removes every CRLF pair from the title and wraps the result in the bracket resources.
		/// Example: "Job\r\nLog" becomes left bracket + "JobLog" + right bracket. A lone "\r" or
		/// "\n" is kept, and a null title throws on Replace.
		/// </summary>
		internal static string SetCreateFileTitle(string titlename)
		{
			return Properties.Resources.DiagnoseCommon_BracketLeft + titlename.Replace("\r\n", "") + Properties.Resources.DiagnoseCommon_BracketRight;
		}

        /// <summary>
        /// ファイル化対象
        /// </summary>
        public enum CreateFileHistoryType : int
        {
            /// <summary>
            /// EventLog is 0 and FailLog gets 1 by position.
            /// </summary>
            EventLog = 0,
            FailLog,

        }


        /// <summary>
        /// 詳細ログのDB通信種別（COM_TYP_CD）
        /// </summary>
        internal enum CommunicationTypeCode : ushort
        {
            /// <summary>SELECT（該当件数・取得件数）</summary>
            Hit = Common.CommonDefine.DBComType.DBSelect,
            /// <summary>INSERT</summary>
            Set = Common.CommonDefine.DBComType.DBInsert,
            /// <summary>UPDATE</summary>
            Update = Common.CommonDefine.DBComType.DBUpdate,
            /// <summary>DELETE</summary>
            Clr = Common.CommonDefine.DBComType.DBDelete,
            /// <summary>複数行SELECT（要求件数・該当件数・取得件数）</summary>
            ReqHit = Common.CommonDefine.DBComType.DBMultiSelect,
            /// <summary>ストアドプロシージャ</summary>
            DBCom = Common.CommonDefine.DBComType.StoredProcedure,
            /// <summary>複数行INSERT</summary>
            JournalShared = Common.CommonDefine.DBComType.DBMultiInsert,
        }

        /// <summary>
        /// 詳細ログ機器情報表示切替
        /// </summary>
        public enum ShowDetailLog : int
        {
            /// <summary>
            /// OneShot is 0 and ActionLog 1.
            /// </summary>
            OneShot = 0,
            ActionLog,
        }

        /// <summary>
        /// タブインデックス
        /// </summary>
        public enum DiagnoseJobTab : int
        {
            /// <summary>
            /// Log is 0, Debug 1 and Fail 2, in declaration order, so reordering the members
            /// changes which index each name stands for.
            /// </summary>
            Log = 0,
            Debug,
            Fail,
        }
    }
}
