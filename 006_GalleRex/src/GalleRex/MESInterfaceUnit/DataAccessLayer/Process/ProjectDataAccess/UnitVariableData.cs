namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル 変数テーブル 初期値
    /// </summary>
    internal struct UnitVariableData
    {
        /// <summary>
        /// 初期値有無
        /// </summary>
        internal bool exist;

        /// <summary>
        /// 初期値
        /// </summary>
        internal byte[] data;
    }
}
