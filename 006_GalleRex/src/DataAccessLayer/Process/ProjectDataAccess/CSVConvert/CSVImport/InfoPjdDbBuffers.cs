/*
 * Supports CSV import of DB buffer settings. CSVImPjdDbBuffersRequest holds static getters that
 * return the buffer number and request code of an InfoPjdDbBuffersRequest as ushort, or 0 when the
 * text does not parse. It also passes through the class code, tag ID and data ID of the record's
 * Request item. InfoPjdDbBuffers loads the DB_BUFFER table from CSVDataTableManager in InitInfo
 * and sets m_numOfRow from its row count. Its SetProperty then copies the row at m_nowRowIndex
 * into string properties, so InitInfo must run first.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	#region プロジェクトデータDB変換に必要な関数宣言
	internal static class CSVImPjdDbBuffersRequest
	{
		internal static object GetDbBufferId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdDbBuffersRequest;
			// A buffer number such as "2" yields ushort 2; blank or non-numeric text yields the
			// boxed int 0.
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.DbBufferNo, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetRequestCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdDbBuffersRequest;
			object ret = 0;

			ushort temp;
			if ( ushort.TryParse( info.RequestCode, out temp ) )
			{
				ret = temp;
			}

			return ret;
		}

		internal static object GetRequestClassCode( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdDbBuffersRequest;
			// The three Request getters copy their values without conversion.
			object ret = info.Request.ClassCode;

			return ret;
		}

		internal static object GetRequestDataTagId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdDbBuffersRequest;
			object ret = info.Request.DataTagId;

			return ret;
		}

		internal static object GetRequestDataId( InfoBase infoBase )
		{
			var info = infoBase as InfoPjdDbBuffersRequest;
			object ret = info.Request.DataId;

			return ret;
		}
	}
	#endregion

	#region プロジェクトデータDB変換に必要なクラス
	/// <summary>
	/// 情報処理構成定義　DB使用バッファ 情報クラス
	/// </summary>
	internal class InfoPjdDbBuffers : InfoBase
	{
		// データテーブル
		private System.Data.DataTable m_dtDbBuffer;

		#region アクセサ
		/// <summary>
		/// All six properties hold the cell text unparsed, including the buffer number and size.
		/// </summary>
		internal string DbBufferNo { get; private set; }
		internal string UseDbBuffer { get; private set; }
		internal string DbBufferName { get; private set; }
		internal string DbBufferSize { get; private set; }
		internal string ResendAuto { get; private set; }
		internal string OperationRecovery { get; private set; }

		#endregion // アクセサ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InfoPjdDbBuffers()
			: base()
		{
		}

		/// <summary>
		/// 情報処理構成定義　DB使用バッファ 情報オブジェクトを初期化
		/// (データテーブル取得) 
		/// </summary>
		internal override void InitInfo()
		{
			// 共通初期化(ロギング)
			base.InitInfo();

			// データテーブル取得
			CSVDataTableManager.Instance.GetCSVDataList( CSVExDefine.FID.DB_BUFFER, out m_dtDbBuffer );

			// テーブルの行数取得
			m_numOfRow = m_dtDbBuffer.Rows.Count;
		}

		/// <summary>
		/// 各プロパティをセットする
		/// </summary>
		internal override void SetProperty()
		{
			// Columns are looked up by their spaced names, so a missing name throws
			// ArgumentException; a DBNull cell becomes an empty string through ToString.
			DbBufferNo = m_dtDbBuffer.Rows[ m_nowRowIndex ]["DB BUFFER NO"].ToString();
			UseDbBuffer = m_dtDbBuffer.Rows[ m_nowRowIndex ]["USE DB BUFFER"].ToString();
			DbBufferName = m_dtDbBuffer.Rows[ m_nowRowIndex ]["DB BUFFER NAME"].ToString();
			DbBufferSize = m_dtDbBuffer.Rows[ m_nowRowIndex ]["DB BUFFER SIZE"].ToString();
			ResendAuto = m_dtDbBuffer.Rows[ m_nowRowIndex ]["RESEND AUTO"].ToString();
			OperationRecovery = m_dtDbBuffer.Rows[ m_nowRowIndex ]["OPERATION RECOVERY"].ToString();
		}
	}
	#endregion
}
