/*
 * Exposes one row of the CMPNT table of a project DataSet as typed properties for CSV export.
 * InitInfo sets a single directory. ChangeDirectory then stores the CMPNT row count in m_numOfRow
 * and returns the root-relative path. SetProperty fills the properties from the row at
 * m_nowRowIndex, so it should follow those two calls and use an index from 0 to m_numOfRow - 1.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
	/// <summary>
	/// デバイスタグ・データ定義 情報クラス
	/// </summary>
	internal class InfoDeviceTagComponent : InfoBase
	{
		#region アクセサ
		/// <summary>タグID</summary>
		internal ushort TagId			{ get; private set; }
		/// <summary>データ名</summary>
		internal string ComponentName	{ get; private set; }
		/// <summary>デバイスID</summary>
		internal ushort DeviceId		{ get; private set; }
		/// <summary>先頭アドレス</summary>
		internal string TopAddress		{ get; private set; }
		/// <summary>データ種別コード</summary>
		internal ushort DataTypeCode	{ get; private set; }
		/// <summary>文字列サイズ</summary>
		internal ushort StringSize		{ get; private set; }
		/// <summary>順序</summary>
		internal ushort Order			{ get; private set; }
		/// <summary>グローバルラベル</summary>
		internal string GlobalLabel		{ get; private set; }
		#endregion

		//=============================================
		/// <summary>
		///	デバイスタグ・データ定義情報オブジェクトを初期化
		//=============================================
		internal override void InitInfo( DataSet projectData )
		{
			base.InitInfo( projectData );
			m_numOfDir = 1;
		}
		//=============================================
		/// <summary>
		///	デバイスタグ・データ定義情報オブジェクトを初期化
		//=============================================
		internal override string ChangeDirectory()
		{
			// The count is read again on every call, so the bound always matches the current size
			// of CMPNT; with no rows it is 0.
			m_numOfRow = m_projectData.Tables[ "CMPNT" ].Rows.Count;
			return MakeRelativePathRoot();
		}

		//=============================================
		/// <summary>
		///	デバイスタグ・データ定義情報オブジェクトを初期化
		//=============================================
		internal override void SetProperty()
		{
			DataRowCollection rows = m_projectData.Tables[ "CMPNT" ].Rows;
			// An index at or past the row count makes the DataRowCollection indexer throw
			// IndexOutOfRangeException.
			ushort oldTagId = rows[ m_nowRowIndex ].Field<ushort>( "TG_ID" );
			// The stored TG_ID is not exported as it is: InfoID2Order.GetTagOrder maps it, and
			// DEV_ID below goes through GetDeviceOrder the same way.
			TagId = InfoID2Order.GetTagOrder( oldTagId );
			ComponentName = rows[ m_nowRowIndex ][ "CMPNT_NM" ].ToString();
			ushort oldDevId = rows[ m_nowRowIndex ].Field<ushort>( "DEV_ID" );
			DeviceId = InfoID2Order.GetDeviceOrder( oldDevId );
			TopAddress = rows[ m_nowRowIndex ][ "TP_ADDR" ].ToString();
			// Field<ushort> throws InvalidCastException if the cell is DBNull or holds another
			// type, while the ToString reads turn a DBNull cell into an empty string.
			DataTypeCode = rows[ m_nowRowIndex ].Field<ushort>( "DT_TYP_CD" );
			StringSize = rows[ m_nowRowIndex ].Field<ushort>( "STR_SZ" );
			Order = rows[ m_nowRowIndex ].Field<ushort>( "ODR" );
			GlobalLabel = rows[ m_nowRowIndex ][ "GLB_LB" ].ToString();
		}
	}
}
