namespace GalleRex.MESInterfaceUnit
{
	/// <summary>
	/// ユニットファイル情報クラス
	/// </summary>
	public class UnitFileInfo
	{
		/// <summary>
		/// ユニットファイル名
		/// </summary>
		private string PropName;

		/// <summary>
		/// ユニットファイルのサイズ
		/// </summary>
		private long PropLength;

		/// <summary>
		/// ユニットファイルの最終更新日時
		/// </summary>
		private System.DateTime PropLastWriteTime;

		/// <summary>
		/// ユニットファイルの属性
		/// </summary>
		private UnitFileAttributes PropAttributes;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">ユニットファイル名</param>
		/// <param name="length">ユニットファイルのサイズ</param>
		/// <param name="lastWriteTime">ユニットファイルの最終更新日時</param>
		/// <param name="attributes">ユニットファイルの属性</param>
		public UnitFileInfo(string name, long length, System.DateTime lastWriteTime, UnitFileAttributes attributes)
		{
			// Values are stored exactly as passed with no checks, so a null name, negative length
			// or default time is kept unchanged.
			PropName = name;
			PropLength = length;
			PropLastWriteTime = lastWriteTime;
			PropAttributes = attributes;
		}

		/// <summary>
		/// ユニットファイル名
		/// </summary>
		public string Name
		{
			// All properties are read-only, so an instance describes the unit file only as it was
			// when this object was built.
			get
			{
				return PropName;
			}
		}

		/// <summary>
		/// ユニットファイルのサイズ
		/// </summary>
		public long Length
		{
			get
			{
				return PropLength;
			}
		}

		/// <summary>
		/// ユニットファイルの最終更新日時
		/// </summary>
		public System.DateTime LastWriteTime
		{
			get
			{
				return PropLastWriteTime;
			}
		}

		/// <summary>
		/// ユニットファイルの属性
		/// </summary>
		public UnitFileAttributes Attributes
		{
			get
			{
				return PropAttributes;
			}
		}
	}
}
