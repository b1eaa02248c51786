using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 作業後処理エラー通知設定画面のコントロール
    /// </summary>
    public partial class JobPostProcessErrorControl
    {
        #region フィールド
        /// <summary>
        /// 作業後処理エラー通知設定画面制御用DataSet
        /// </summary>
        private DataSet m_dataSet;

        #region データビュー
        #region データテーブル

        /// <summary>
        /// 作業後処理エラー通知設定データテーブル
        /// </summary>
        private DataTable m_tableNotice;
        #endregion

        #region ビュー

        /// <summary>
        /// 作業後処理エラー通知設定データビュー
        /// </summary>
        private DataView m_viewNotice;
        #endregion

        #region データビューヘルパー

        /// <summary>
        /// 作業後処理エラー通知設定データビューヘルパー
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistNotice;
        #endregion

        #endregion

        /// <summary>
        /// ページの処理結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// データ作成用ヘルパー
        /// </summary>
        private DataHelper m_dataHelper;
        #endregion
    }
}
