/*
 * Holds a job's basic data for the job screen. The name and comment are not stored in this object;
 * they are read from and written to the two TextBoxes passed in. ID, order, the wizard flag and
 * the predefined-action info are kept in the object itself.
 */
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ基本情報クラス
    /// </summary>
    public class JobInfomation
    {
        /// <summary>
        /// ジョブ名の対象テキストボックスオブジェクト
        /// </summary>
        private TextBox m_textJobName;

        /// <summary>
        /// コメントの対象テキストボックスオブジェクト
        /// </summary>
        private TextBox m_textComment;

        /// <summary>
        /// ジョブID
        /// </summary>
        private ushort id;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="textJobName">ジョブ名テキストボックス</param>
        /// <param name="textComment">コメントテキストボックス</param>
        public JobInfomation(TextBox textJobName, TextBox textComment)
        {
            // Both TextBoxes must be non-null, since JobName and Comment go straight to their Text
            // properties.
            m_textJobName = textJobName;
            m_textComment = textComment;
            ID = 0;
            Order = 0;
            IsEditingWizard = false;
            // PredefInfo is created once here and has a private setter, so callers can change its
            // contents but cannot replace it.
            PredefInfo = new ActionPredefinedInfo();
        }

        /// <summary>
        /// ジョブ名
        /// </summary>
        public string JobName
        {
            // Reads the live text, so the value reflects whatever the user has typed so far.
            get { return m_textJobName.Text; }
            set { m_textJobName.Text = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return m_textComment.Text; }
            set { m_textComment.Text = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ジョブ順序
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// ウィザード編集中か
        /// </summary>
        public bool IsEditingWizard { get; set; }

        /// <summary>
        /// 事前設定情報
        /// </summary>
        public ActionPredefinedInfo PredefInfo { get; private set; }
    }
}
