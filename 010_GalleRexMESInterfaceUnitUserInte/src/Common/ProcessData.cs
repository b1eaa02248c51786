namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 処理データクラス
    /// </summary>
    /// <remarks>子フォームの処理結果を返却用クラスのベースとなります。</remarks>
    public class ProcessData
    {
        /// <summary>
        /// 返却処理区分
        /// </summary>
        private ProcessCategory m_category;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessData()
        {
            // A default-constructed result reports None. The category is read-only once the object
            // is built.
            this.m_category = ProcessCategory.None;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="category">返却処理区分</param>
        public ProcessData(ProcessCategory category)
        {
            this.m_category = category;
        }

        /// <summary>
        /// 返却する処理区分を取得する
        /// </summary>
        public ProcessCategory Category
        {
            get { return this.m_category; }
        }
    }
}
