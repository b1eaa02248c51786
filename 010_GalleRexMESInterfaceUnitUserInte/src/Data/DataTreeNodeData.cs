using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
	/// <summary>
	/// ツリーの各ノードが保持するデータを表します。
	/// </summary>
	public class DataTreeNodeData : ICloneable
	{

		#region プロパティ:p DataTreeNodeData.Category

		/// <summary>
		/// ノードのカテゴリ種別を取得します。
		/// </summary>
		/// <value>
		/// ノードのカテゴリ種別です。
		/// </value>
		public DataTreeCategory Category{ get; private set; } 

		#endregion
 
		#region プロパティ:p DataTreeNodeData.Tag

		/// <summary>
		/// ノードのタグ番号を取得します。
		/// </summary>
		/// <value>
		/// ノードのタグ番号です。
		/// </value>
		public ushort Tag

	         { get; private set; } 

		#endregion 

		#region プロパティ:p DataTreeNodeData.ID

		/// <summary>
		/// ノードのID番号を取得します。
		/// </summary>
		/// <value>
		/// ノードのID番号です。
		/// </value>
		public ushort ID { get; private set; } 

		#endregion 

		#region プロパティ:p DataTreeNodeData.ConstDataType

		/// <summary>
		/// ノードのデータ型を取得します。
		/// </summary>
		/// <value>
		/// ノードのデータ型です。
		/// </value>
		public ushort ConstDataType { get; private set; } 

		#endregion 

		#region 公開コンストラクタ:c DataTreeNodeData.DataTreeNodeData

		/// <summary>
		///  <see cref="DataTreeNodeData"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="category">ノードのカテゴリ種別です。</param>
		/// <param name="tag">ノードのタグ番号です。</param>
		/// <param name="id">ノードのID番号です。</param>
		/// <param name="constDataType">ノードのデータ型です。</param>
		public DataTreeNodeData(DataTreeCategory category, ushort tag, ushort id, ushort constDataType)
		{
			// Every property has a private setter, so these values are fixed once constructed.
			this.Category = category;
			this.Tag = tag;
			this.ID = id;
			this.ConstDataType = constDataType;
		}

		#endregion 
	
		#region clone()メソッド

		/// <summary>
		/// このインスタンスのコピーを作成します。
		/// </summary>
		/// <returns>
		/// このインスタンスのコピー。
		/// </returns>
		public object Clone()
		{
			// This is a shallow copy. The ushort properties are copied by value, and since nothing
			// can change them after construction, the clone and its source stay equal.
			return this.MemberwiseClone();
		} 

		#endregion

		#region 定数:c DataTreeNodeData.NotSetTagID

		/// <summary>
		///  タグIDが設定されていないことを表します。
		/// </summary>
		public const ushort NotSetTagID = 0;
		#endregion

		#region 定数:c DataTreeNodeData.NotSetElementID

		/// <summary>
		///  要素IDが設定されていないことを表します。
		/// </summary>
		public const ushort NotSetElementID = 0;
		#endregion

		#region 定数:c DataTreeNodeData.NotSetDataType

		/// <summary>
		///  データ種別が設定されていないことを表します。
		/// </summary>
		public const ushort NotSetDataType = 0;
		#endregion
	
	}
}
