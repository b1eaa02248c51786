using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
  /// <summary>
  /// このアプリケーションに使用するツリーに関するイベントデータを提供するクラス。
  /// </summary>
  internal class DataTreeEventArgs : EventArgs
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public DataTreeEventArgs(DataTreeData treeData)
    {
      // The tree data is fixed at construction and cannot be replaced by handlers.
      TreeData = treeData;
    }

    /// <summary>
    /// 選択されている<see cref="DataTreeData"/>を取得する。
    /// </summary>
    public DataTreeData TreeData { get; private set; }
  }
}
