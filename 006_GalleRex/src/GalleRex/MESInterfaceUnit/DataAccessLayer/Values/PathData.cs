namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    using System;

    public static partial class PD
    {
	/// <summary>
	/// FileType
	/// </summary>
	public static class FileType
	{
        /// <summary>
        /// UNIT
        /// </summary>
		public const UInt16 UNIT = 0;

        /// <summary>
        /// UNIT_ONESHOT
        /// </summary>
		public const UInt16 UNIT_ONESHOT = 1;

        /// <summary>
        /// TOOL
        /// </summary>
		public const UInt16 TOOL = 16;

        /// <summary>
        /// DIAGNOSIS
        /// </summary>
		public const UInt16 DIAGNOSIS = 32;

        /// <summary>
        /// CSVファイルタイプ
        /// </summary>
        public const UInt16 CSV = 48;

        /// <summary>
        /// 診断データファイルタイプ
        /// </summary>
        public const UInt16 DIAGNOSISCSV = 64;
        /// <summary>
        /// Type codes step by 16 from TOOL onward; DIAGNOSIS here differs from
        /// FileTypeForUnit.DIAGNOSIS (17).
        /// </summary>
        public const UInt16 LOG = 80;
    }

	/// <summary>
	/// ファイル存在確認返却値宣言クラス
	/// </summary>
	public static class FileExist
	{
        /// <summary>
        /// ファイルが存在しない
        /// </summary>
        public const ushort NOT_EXIST = 0x0;

        /// <summary>
        /// ファイルが存在する
        /// </summary>
        public const ushort EXIST = 0x1;

        /// <summary>
        /// 不明
        /// </summary>
        public const ushort UNKNOWN = 0xFF;
    }

	/// <summary>
	/// フォルダ確認返却値宣言クラス
	/// </summary>
	public static class DirEmpty
	{
        /// <summary>
        /// フォルダに空でないファイルあり
        /// </summary>
        public const ushort NOT_EMPTY = 0x0;

        /// <summary>
        /// フォルダ空
        /// </summary>
        public const ushort EMPTY = 0x1;

        /// <summary>
        /// フォルダが存在しない
        /// </summary>
        public const ushort NOT_EXIST = 0x2;

        /// <summary>
        /// 不明
        /// </summary>
        public const ushort UNKNOWN = 0xFF;
    }

	/// <summary>
	/// ユニットのファイル名
	/// </summary>
	public static class FileNameOnUnit
	{
		/// <summary>
		/// プロジェクト情報 ファイル
		/// </summary>
		public const string UNIT = "/SD/PROJECT_7/unit_config.bin";

		/// <summary>
		/// プロジェクト情報 ファイル
		/// </summary>
		public const string UNIT2 = "/SD/PROJECT_7/unit_config2.bin";

        /// <summary>
        /// ユニットプロジェクト情報 バックアップファイル(ファイル名固定のため、追加()は不要)
        /// </summary>
        public const string UNIT_ONESHOT = "/SD/PROJECT_7/oneshot_config.bin";

        /// <summary>
        /// ツールプロジェクト情報 ファイル
        /// </summary>
        public const string TOOL = "/SD/PROJECT_7/tool_config.mu2";

        /// <summary>
        /// 診断情報 ファイル
        /// </summary>
        public const string DIAGNOSIS = "/SD/PROJECT_7/id_define.mu2";
    }

	/// <summary>
	/// 各IDの最大数
	/// </summary>
	public static class Max
	{
        /// <summary>
        /// Upper limits on each kind of ID. They fix the system variable ranges in
        /// Tool.Code.SYSTEM_VAR_TYPE, for example 64 job slots from 4 to 67.
        /// </summary>
        public const int JOB_ID = 64;
        public const int TAG_ID = 64;
        public const int COMPONENT_ID = 1024;
        /// <summary>
        /// The older limit, which matches the S_DEVICES_STATUS_MAX_OLD range of 16 slots.
        /// </summary>
        public const int DEVICE_ID_OLD = 16;
        public const int DEVICE_ID = 64;
        public const int LOCAL_VAR_ID = 1024;
        public const int GLOBAL_VAR_ID = 4096;
        public const int SERVER_ID = 16;
        public const int TRIGGER_ID = 8;
        public const int DB_BUFFER_ID = 2;
        public const int PRECONDITION_NUM = 4;
    }
    }
}
