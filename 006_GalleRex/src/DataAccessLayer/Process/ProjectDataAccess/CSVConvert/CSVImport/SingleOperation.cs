using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
	/// <summary>
	/// ジョブ/アクション対象データ定義 片方向処理クラス
	/// </summary>
	internal class SingleOperation : SingleBase
	{
		/// <summary>
		/// Keys already seen for operation numbers; cleared on every InitSingleProcess so checks
		/// never carry over between runs.
		/// </summary>
		private HashSet<string> m_operationNoList = new HashSet<string>();
		/// <summary>第二項目に対するチェック用リスト</summary>
		internal List<string> m_opUsedSecondItemList = new List<string>()
			{	"+"
			,	"-"
			,	"*"
			,	"/"
			,	"%"
			,	"CONCAT"
			,	"RIGHT"
			,	"LEFT"
			,	"AND"
			,	"OR"
			,	"XOR"
			,	"RSHIFT"
			,	"LSHIFT"
			,	"REAL2STR"
			};

		/// <summary>
		///	単項目関連情報初期化
		/// </summary>
		/// <param name="fid">フォルダID</param>
		internal override void InitSingleProcess( CSVExDefine.FID fid )
		{
			base.InitSingleProcess( fid );
			// Clear after the base initialization so that each folder starts its duplicate check
			// empty.
			m_operationNoList.Clear();
		}

		/// <summary>
		/// 参照カラム設定
		/// </summary>
		internal override void SetReferenceColumns()
		{
			base.SetReferenceColumns();

			// 第二項目指定
			AddReferenceColumns( CSVExDefine.CID.OPERATION__SECOND_ITEM
								,new CSVExDefine.CID[]{ CSVExDefine.CID.OPERATION__OPERATOR } );
		}

		/// <summary>
		/// 参照値取得
		/// </summary>
		/// <returns>true: skip / false: check</returns>
		protected override bool CheckReferenceSetting()
		{
			bool ret = false;
			List<CSVExDefine.CID> columns;
			// Returns false, so the cell is checked, for any column with no reference columns
			// registered.
			ret = m_refColumns.TryGetValue( m_columnID, out columns );
			if ( ret )
			{
				// Only the first reference column is read; null is passed on as is when the cell
				// is DBNull.
				string value = m_csvDataRow.Field<string>( CSVExDefine.CID2NAME[ columns[ 0 ] ] );
				
				switch( m_columnID )
				{
				case CSVExDefine.CID.OPERATION__SECOND_ITEM:
					// The second item is checked only when the operator is in the list of operators that
					// use one, and skipped otherwise.
					if ( CheckUsedSecondItem( value ) )
					{
						ret = false;
					}
					break;
				default:
					// Any other referencing column is checked.
					ret = false;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		///	第二項目使用する演算子チェック
		/// </summary>
		/// <param name="value">比較対象値</param>
		/// <returns>チェック結果(true:合致する / false:合致しない)</returns>
		private bool CheckUsedSecondItem( string value )
		{
			bool ret = false;
			if ( m_opUsedSecondItemList.Contains( value ) )
			{
				ret = true;
			}
			return ret;
		}

		/// <summary>
		///	作成単項目一意性判断
		/// </summary>
		/// <returns>判定結果</returns>
		internal override bool CheckUnique()
		{
			bool ret = false;
			switch( m_columnID )
			{
			case CSVExDefine.CID.OPERATION__OPERATION_NO:
				// オペレーションNoは所持するオペレーションフォルダ内で一意であることをチェック
				List<string> key = new List<string>(){ m_csvDataRow.Field<ushort>( "COL JOB FOLDER NO" ).ToString()
													, m_csvDataRow.Field<ushort>( "COL ACTION FOLDER NO" ).ToString()
													, m_csvDataRow.Field<string>( "OPERATION NO" ) };
				ret = CheckUnique( key, ref m_operationNoList );
				break;
			default:
				ret = base.CheckUnique();
				break;
			}
			return ret;
		}
	}
}
