/*
 * Hosts the home page: a project name box above three tabs (basic, option, comment). EnterPage
 * fetches the project DataSet from ProjectInfoFormIF, shows the name, hands the same DataSet to
 * the comment tab and passes EnterPage on to the other two tabs. Because of this, name and comment
 * edits both write into one shared DataSet. The child pages are created here, so the page manager
 * set on this page is passed on to each of them.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home
{
    /// <summary>
    /// ホーム画面（プロジェクト名と、基本・オプション・コメントのタブ）
    /// </summary>
    public class HomeControl : PageControl
    {
        #region フィールド

        private Label m_labelIcon;
        private Label m_labelTitle;
        private Label m_labelProjectName;
        private CustomTextBox m_textProjectName;
        private TabControl m_tabControl;
        private TabPage m_tabPageBasic;
        private TabPage m_tabPageOption;
        private TabPage m_tabPageComment;
        private HomeBasicControl m_homeBasicControl;
        private HomeOptionControl m_homeOptionControl;
        private HomeCommentControl m_homeCommentControl;

        /// <summary>プロジェクト情報</summary>
        private DataSet m_dataSet;

        #endregion

        #region イニシャライズ コンポーネント

        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelIcon = new Label();
            this.m_labelTitle = new Label();
            this.m_labelProjectName = new Label();
            this.m_textProjectName = new CustomTextBox();
            this.m_tabControl = new TabControl();
            this.m_tabPageBasic = new TabPage();
            this.m_tabPageOption = new TabPage();
            this.m_tabPageComment = new TabPage();
            this.m_homeBasicControl = new HomeBasicControl();
            this.m_homeOptionControl = new HomeOptionControl();
            this.m_homeCommentControl = new HomeCommentControl();
            this.m_tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Home_32;
            this.m_labelIcon.Location = new Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new Size(40, 40);
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelTitle.Location = new Point(60, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new Size(680, 40);
            this.m_labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labelProjectName
            // 
            this.m_labelProjectName.Location = new Point(10, 63);
            this.m_labelProjectName.Name = "m_labelProjectName";
            this.m_labelProjectName.Size = new Size(150, 20);
            this.m_labelProjectName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_textProjectName
            // 
            this.m_textProjectName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textProjectName.Location = new Point(170, 63);
            this.m_textProjectName.Name = "m_textProjectName";
            this.m_textProjectName.Size = new Size(570, 20);
            this.m_textProjectName.TabIndex = 1;
            this.m_textProjectName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingProjectName);
            // 
            // m_tabControl
            // 
            this.m_tabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_tabControl.Controls.Add(this.m_tabPageBasic);
            this.m_tabControl.Controls.Add(this.m_tabPageOption);
            this.m_tabControl.Controls.Add(this.m_tabPageComment);
            this.m_tabControl.Location = new Point(10, 95);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.Size = new Size(730, 490);
            this.m_tabControl.TabIndex = 2;
            // 
            // m_tabPageBasic
            // 
            this.m_tabPageBasic.Controls.Add(this.m_homeBasicControl);
            this.m_tabPageBasic.Name = "m_tabPageBasic";
            this.m_homeBasicControl.Dock = DockStyle.Fill;
            // 
            // m_tabPageOption
            // 
            this.m_tabPageOption.Controls.Add(this.m_homeOptionControl);
            this.m_tabPageOption.Name = "m_tabPageOption";
            this.m_homeOptionControl.Dock = DockStyle.Fill;
            // 
            // m_tabPageComment
            // 
            this.m_tabPageComment.Controls.Add(this.m_homeCommentControl);
            this.m_tabPageComment.Name = "m_tabPageComment";
            this.m_homeCommentControl.Dock = DockStyle.Fill;
            // 
            // HomeControl
            // 
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelProjectName);
            this.Controls.Add(this.m_textProjectName);
            this.Controls.Add(this.m_tabControl);
            this.Name = "HomeControl";
            this.Size = new Size(750, 600);
            this.m_tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 構築

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HomeControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// リソース類の読込（タブ内のページは各自のリソースを読み込む）
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(UserInterfaceLayer.Properties.Resources.ResourceManager, this);
        }

        /// <summary>
        /// タブ内のページにもページマネージャを設定する
        /// </summary>
        public override void SetPageManager(IPageManager pageManager)
        {
            // The base class gets the manager first, then each tab page, so ChangePage calls made
            // from any tab reach the same manager.
            base.SetPageManager(pageManager);
            this.m_homeBasicControl.SetPageManager(pageManager);
            this.m_homeOptionControl.SetPageManager(pageManager);
            this.m_homeCommentControl.SetPageManager(pageManager);
        }

        /// <summary>
        /// プロジェクト情報を読み込んで表示する
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // A fresh DataSet is fetched on every entry and replaces the one the comment tab held,
            // through SetProjectData below.
            ProjectInfoFormIF.GetData(out m_dataSet);
            // The project table must contain at least one row; only row 0 is used.
            DataRow row = m_dataSet.Tables[BLColumn.Home.TableProject].Rows[0];
            this.m_textProjectName.Text = (string)row[BLColumn.Home.ColumnProjectName];
            // The comment tab gets the same DataSet object, so name edits and comment edits save
            // through one DataSet.
            this.m_homeCommentControl.SetProjectData(m_dataSet);
            this.m_homeBasicControl.EnterPage(pageData);
            this.m_homeOptionControl.EnterPage(pageData);
        }

        #endregion

        #region イベント

        /// <summary>
        /// プロジェクト名の確定：検査してプロジェクト情報に書き込み、ツリーを更新する
        /// </summary>
        private void TextValidatingProjectName(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!ItemHelper.CheckEdited(ItemKey.PROJECT_NAME, e.NextText))
            {
                e.Cancel = true;
                return;
            }
            // The new name is written into the shared DataSet and saved before the page change, so
            // the refreshed home page shows it.
            m_dataSet.Tables[BLColumn.Home.TableProject].Rows[0][BLColumn.Home.ColumnProjectName] = e.NextText;
            ProjectInfoFormIF.SetData(m_dataSet);
            // Changing to the Home category after the save is how the tree picks up the new name.
            this.ChangePage(new PageData(PageCategory.Home));
        }

        #endregion
    }
}
