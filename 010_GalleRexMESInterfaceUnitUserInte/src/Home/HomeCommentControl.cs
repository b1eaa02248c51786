/*
 * Shows and edits the project comment on the home screen's comment tab. HomeControl hands over the
 * project DataSet through SetProjectData, and the comment box is filled from the first row of the
 * project table. Each accepted edit is written back into that same DataSet and saved at once
 * through ProjectInfoFormIF.SetData.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home
{
    /// <summary>
    /// プロジェクトのコメント画面
    /// </summary>
    public class HomeCommentControl : PageControl
    {
        #region フィールド

        private GroupTitleLabel m_labelSection;
        private Label m_labelCaption;
        private Label m_labelComment;
        private CustomTextBox m_textComment;

        /// <summary>プロジェクト情報</summary>
        private DataSet m_dataSet;

        #endregion

        #region イニシャライズ コンポーネント

        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new Label();
            this.m_labelComment = new Label();
            this.m_textComment = new CustomTextBox();
            this.SuspendLayout();
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GroupTitleKind.Optional;
            this.m_labelSection.Location = new Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new Size(700, 20);
            this.m_labelSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelCaption.Location = new Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new Size(700, 30);
            // 
            // m_labelComment
            // 
            this.m_labelComment.Location = new Point(30, 80);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new Size(120, 20);
            // 
            // m_textComment
            // 
            this.m_textComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textComment.Location = new Point(160, 80);
            this.m_textComment.Multiline = true;
            this.m_textComment.Name = "m_textComment";
            this.m_textComment.Size = new Size(530, 120);
            this.m_textComment.TabIndex = 1;
            this.m_textComment.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingComment);
            // 
            // HomeCommentControl
            // 
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_textComment);
            this.Name = "HomeCommentControl";
            this.Size = new Size(720, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HomeCommentControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(UserInterfaceLayer.Properties.Resources.ResourceManager, this);
        }

        /// <summary>
        /// 表示するプロジェクト情報を設定する
        /// </summary>
        /// <param name="dataSet">プロジェクト情報</param>
        internal void SetProjectData(DataSet dataSet)
        {
            m_dataSet = dataSet;
            // Row 0 of the project table must exist, and the cast below needs the comment column
            // to hold a string, because a DBNull value throws.
            DataRow row = m_dataSet.Tables[BLColumn.Home.TableProject].Rows[0];
            this.m_textComment.Text = (string)row[BLColumn.Home.ColumnComment];
        }

        /// <summary>
        /// コメントの確定：検査してプロジェクト情報に書き込む
        /// </summary>
        private void TextValidatingComment(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Rejected text sets Cancel and returns before the DataSet is touched, so nothing is
            // saved.
            if (!ItemHelper.CheckEdited(ItemKey.PROJECT_COMMENT, e.NextText))
            {
                e.Cancel = true;
                return;
            }
            m_dataSet.Tables[BLColumn.Home.TableProject].Rows[0][BLColumn.Home.ColumnComment] = e.NextText;
            // HomeControl shares this DataSet object, so the whole project record, name included,
            // is saved together with the comment.
            ProjectInfoFormIF.SetData(m_dataSet);
        }
    }
}
