using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	/// <summary>
	/// 通信ノード定義 情報クラス
	/// </summary>
	internal class InfoPjdNetwork : InfoBase
	{
		// データテーブル
		private System.Data.DataTable m_dtNetwork;

		#region アクセサ
		/// <summary>
		/// Held as text exactly as written in the CSV cell.
		/// </summary>
		internal string HostName { get; private set; }

		#endregion // アクセサ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InfoPjdNetwork()
			: base()
		{
		}

		/// <summary>
		/// 通信ノード定義 情報オブジェクトを初期化
		/// (データテーブル取得) 
		/// </summary>
		internal override void InitInfo()
		{
			// 共通初期化(ロギング)
			base.InitInfo();

			// データテーブル取得
			CSVDataTableManager.Instance.GetCSVDataList( CSVExDefine.FID.NETWORK, out m_dtNetwork );

			// テーブルの行数取得
			m_numOfRow = m_dtNetwork.Rows.Count;
		}

		/// <summary>
		/// 各プロパティをセットする
		/// </summary>
		internal override void SetProperty()
		{
			// A DBNull cell becomes an empty string through ToString, so an empty host name is not
			// distinguished from a missing one.
			HostName = m_dtNetwork.Rows[ m_nowRowIndex ]["HOST NAME"].ToString();
		}
	}
}
