/*
 * Shows a horizontal bar of seven job-page buttons, five arrow-shaped and two rectangular, each
 * clipped to a polygon region and painted by its own handler. SetJobSettingState takes the current
 * page and each page's possible and settled flags. For each button it picks a background image and
 * an enabled state, then keeps a copy of the state. That copy is read by the next update and by
 * the paint handlers. A click maps the button back to its page through the sorted button list and
 * raises BarButtonClicked with that page.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
#endregion using

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// Job画面のタブバー
    /// </summary>
    public class JobTabBarControl : PageControl
    {
        #region Private定数

        /// <summary>
        /// フォントの前景色 (有効_現在ページ)
        /// </summary>
        private static readonly Color CurrentForeColor = Color.White;

        /// <summary>
        /// フォントの前景色 (有効)
        /// </summary>
        private static readonly Color EnableForeColor = Color.Black;

        /// <summary>
        /// フォントの前景色 (無効)
        /// </summary>
        private static readonly Color DisableForeColor = Color.Gray;

        /// <summary>
        /// 背景画像オフセット
        /// </summary>
        private static readonly Point m_imageOffset = new Point(3, 3);

        /// <summary>
        /// 背景画像サイズ (矢印の表示)
        /// </summary>
        private static readonly Size m_imageSizeArrow = new Size(132, 40);

        /// <summary>
        /// 背景画像サイズ (四角形の表示)
        /// </summary>
        private static readonly Size m_imageSizeSquare = new Size(120, 40);

        #endregion Private定数

        #region public

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTabBarControl()
        {
            // The buttons must exist before Initialize runs, because Initialize attaches regions
            // to them and puts them in the lookup lists.
            InitializeComponent();
            // Initialize fills m_buttonList and m_buttonShape. SetJobSettingState, BarClickJob and
            // both paint handlers index into these lists, so they must not run before this call.
            Initialize();
        }
        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        public event BarButtonClickedEventHandler BarButtonClicked;

        /// <summary>
        /// イベントハンドラ デリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public delegate void BarButtonClickedEventHandler(object sender, JobTabBarEventArgs e);

        #endregion イベント

        #region 破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Each button's Paint handler is detached here, arrow or square just as
            // InitializeComponent attached it, so the buttons stop holding delegates to this
            // control's methods.
            if (disposing)
            {
                this.m_compositionButton.Paint -= new PaintEventHandler(this.PaintButtonArrow);
                this.m_triggerButton.Paint -= new PaintEventHandler(this.PaintButtonArrow);
                this.m_readOutButton.Paint -= new PaintEventHandler(this.PaintButtonArrow);
                this.m_preProcessButton.Paint -= new PaintEventHandler(this.PaintButtonArrow);
                this.m_mainProcessButton.Paint -= new PaintEventHandler(this.PaintButtonArrow);
                this.m_postProcessButton.Paint -= new PaintEventHandler(this.PaintButtonSquare);
                this.m_debugButton.Paint -= new PaintEventHandler(this.PaintButtonSquare);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed last, after the handlers are unhooked and the designer
            // container is released.
            base.Dispose(disposing);
        }
        #endregion 破棄

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_compositionButton = new System.Windows.Forms.Button();
            this.m_triggerButton = new System.Windows.Forms.Button();
            this.m_readOutButton = new System.Windows.Forms.Button();
            this.m_preProcessButton = new System.Windows.Forms.Button();
            this.m_mainProcessButton = new System.Windows.Forms.Button();
            this.m_postProcessButton = new System.Windows.Forms.Button();
            this.m_debugButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_compositionButton
            // 
            this.m_compositionButton.Location = new System.Drawing.Point(2, 6);
            this.m_compositionButton.Name = "m_compositionButton";
            this.m_compositionButton.Size = new System.Drawing.Size(138, 46);
            this.m_compositionButton.TabIndex = 0;
            this.m_compositionButton.TabStop = false;
            this.m_compositionButton.Text = "Composition";
            this.m_compositionButton.UseVisualStyleBackColor = false;
            this.m_compositionButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_compositionButton.Paint += new PaintEventHandler(this.PaintButtonArrow);
            // 
            // m_triggerButton
            // 
            this.m_triggerButton.Location = new System.Drawing.Point(120, 6);
            this.m_triggerButton.Name = "m_triggerButton";
            this.m_triggerButton.Size = new System.Drawing.Size(138, 46);
            this.m_triggerButton.TabIndex = 1;
            this.m_triggerButton.TabStop = false;
            this.m_triggerButton.Text = "Trigger";
            this.m_triggerButton.UseVisualStyleBackColor = false;
            this.m_triggerButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_triggerButton.Paint += new PaintEventHandler(this.PaintButtonArrow);
            // 
            // m_readOutButton
            // 
            this.m_readOutButton.Location = new System.Drawing.Point(238, 6);
            this.m_readOutButton.Name = "m_readOutButton";
            this.m_readOutButton.Size = new System.Drawing.Size(138, 46);
            this.m_readOutButton.TabIndex = 2;
            this.m_readOutButton.TabStop = false;
            this.m_readOutButton.Text = "ReadOut";
            this.m_readOutButton.UseVisualStyleBackColor = false;
            this.m_readOutButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_readOutButton.Paint += new PaintEventHandler(this.PaintButtonArrow);
            // 
            // m_preProcessButton
            // 
            this.m_preProcessButton.Location = new System.Drawing.Point(356, 6);
            this.m_preProcessButton.Name = "m_preProcessButton";
            this.m_preProcessButton.Size = new System.Drawing.Size(138, 46);
            this.m_preProcessButton.TabIndex = 3;
            this.m_preProcessButton.TabStop = false;
            this.m_preProcessButton.Text = "PreProcess";
            this.m_preProcessButton.UseVisualStyleBackColor = false;
            this.m_preProcessButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_preProcessButton.Paint += new PaintEventHandler(this.PaintButtonArrow);
            // 
            // m_mainProcessButton
            // 
            this.m_mainProcessButton.Location = new System.Drawing.Point(474, 6);
            this.m_mainProcessButton.Name = "m_mainProcessButton";
            this.m_mainProcessButton.Size = new System.Drawing.Size(138, 46);
            this.m_mainProcessButton.TabIndex = 4;
            this.m_mainProcessButton.TabStop = false;
            this.m_mainProcessButton.Text = "MainProcess";
            this.m_mainProcessButton.UseVisualStyleBackColor = false;
            this.m_mainProcessButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_mainProcessButton.Paint += new PaintEventHandler(this.PaintButtonArrow);
            // 
            // m_postProcessButton
            // 
            this.m_postProcessButton.Location = new System.Drawing.Point(592, 6);
            this.m_postProcessButton.Name = "m_postProcessButton";
            this.m_postProcessButton.Size = new System.Drawing.Size(126, 46);
            this.m_postProcessButton.TabIndex = 5;
            this.m_postProcessButton.TabStop = false;
            this.m_postProcessButton.Text = "PostProcess";
            this.m_postProcessButton.UseVisualStyleBackColor = false;
            this.m_postProcessButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_postProcessButton.Paint += new PaintEventHandler(this.PaintButtonSquare);
            // 
            // m_debugButton
            // 
            this.m_debugButton.Location = new System.Drawing.Point(720, 6);
            this.m_debugButton.Name = "m_debugButton";
            this.m_debugButton.Size = new System.Drawing.Size(126, 46);
            this.m_debugButton.TabIndex = 6;
            this.m_debugButton.TabStop = false;
            this.m_debugButton.Text = "Debug";
            this.m_debugButton.UseVisualStyleBackColor = false;
            this.m_debugButton.Click += new System.EventHandler(this.BarClickJob);
            this.m_debugButton.Paint += new PaintEventHandler(this.PaintButtonSquare);
            // 
            // JobTabBarControl
            // 
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.m_compositionButton);
            this.Controls.Add(this.m_triggerButton);
            this.Controls.Add(this.m_readOutButton);
            this.Controls.Add(this.m_preProcessButton);
            this.Controls.Add(this.m_mainProcessButton);
            this.Controls.Add(this.m_postProcessButton);
            this.Controls.Add(this.m_debugButton);
            this.Name = "JobTabBarControl";
            this.Size = new System.Drawing.Size(850, 60);
            this.ResumeLayout(false);
        }
        #endregion Windows フォーム デザイナで生成されたコード

        #region リソース処理

        /// <summary>
        /// リソース読み込み
        /// </summary>
        public override void LoadResource()
        {
            // リソースの取得
            ResourceManager resources = Resources.ResourceManager;

            // このクラスのリソースすべて適用
            ResourceHelper.LoadResource(resources, this);
        }

        #endregion リソース処理

        #region 制御

        /// <summary>
        /// ジョブ設定状態設定
        /// </summary>
        /// <param name="jobSettingState">ジョブ設定状態</param>
        public void SetJobSettingState(JobSettingState jobSettingState)
        {
            // The loop visits every page that has a button, in the key order of the SortedList,
            // which is the enum order of JobPage.
            foreach (KeyValuePair<JobCommon.JobPage, Button> pair in this.m_buttonList)
            {
                JobCommon.JobPage jobPage = pair.Key;
                // The new state is read for every page without a null check, so the caller's state
                // must hold an entry for each of the seven pages.
                JobPageState newJobPageState = jobSettingState.GetPageState(pair.Key);
                // The old state comes from the copy kept by the previous call. The first copy is a
                // fresh JobSettingState, so it may have no entry here.
                JobPageState oldJobPageState = this.m_jobSettingState.GetPageState(pair.Key);

                // A button is redrawn by default. It is skipped only when a previous state exists,
                // the current page is the same and both flags are unchanged.
                bool drawFlag = true;
                if (oldJobPageState != null)
                {
                    // When the current page moves, every button is redrawn, not only the old and
                    // new current ones. Example: going from Composition to Trigger with all flags
                    // equal still assigns new images to all seven buttons.
                    if (jobSettingState.CurrentPage == this.m_jobSettingState.CurrentPage)
                    {
                        // With the same current page, a button is left alone only if Possible and
                        // Settled both match. Example: Trigger stays current and ReadOut goes from
                        // unsettled to settled, so only ReadOut gets a new image.
                        if (newJobPageState.Possible == oldJobPageState.Possible
                         && newJobPageState.Settled == oldJobPageState.Settled)
                        {
                            drawFlag = false;
                        }
                    }
                }

                if (drawFlag == true)
                {
                    Button button = pair.Value;
                    // Enabled follows Possible directly. BarClickJob only runs for buttons that
                    // can be clicked, and the paint handlers use Enabled to choose black or grey
                    // text.
                    button.Enabled = newJobPageState.Possible;
                    // The image depends on whether this page is the current one, on Possible and
                    // Settled, and on the page's shape. ChangeJobTabBarShape makes that choice.
                    button.Image = this.ChangeJobTabBarShape(jobPage, jobSettingState.CurrentPage, newJobPageState);
                }
            }

            // A copy made by Clone is stored rather than the caller's object. The next comparison
            // and the paint handlers then read this control's own snapshot.
            this.m_jobSettingState = (JobSettingState)jobSettingState.Clone();
        }

        #endregion 制御

        #endregion public

        #region private

        #region メンバー

        /// <summary>
        /// ジョブ設定状態
        /// </summary>
        private JobSettingState m_jobSettingState = new JobSettingState();

        #endregion メンバー

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // PreProcess, PostProcess は 機能しないためDisable状態固定
            this.m_preProcessButton.Enabled = false;
            this.m_postProcessButton.Enabled = false;

            // 背景領域の作成
            using (GraphicsPath graphicsPath1 = JobTabBarControl.MakePathArrow())
            {
                // Each button gets its own Region built from the same path. The Region holds its
                // own geometry, so the path can be disposed when the using block ends.
                this.m_compositionButton.Region = new Region(graphicsPath1);
                // Button left edges are 118 pixels apart (2, 120, 238, ...), but the arrow tip
                // reaches x 135 inside a 138-wide button. Each arrow's tip therefore lies over the
                // left part of the next button.
                this.m_triggerButton.Region = new Region(graphicsPath1);
                this.m_readOutButton.Region = new Region(graphicsPath1);
                this.m_preProcessButton.Region = new Region(graphicsPath1);
                this.m_mainProcessButton.Region = new Region(graphicsPath1);
            }
            using (GraphicsPath graphicsPath2 = JobTabBarControl.MakePathSquare())
            {
                // The square buttons are 126 wide and placed 128 apart at x 592 and 720, so their
                // 121-wide regions do not overlap each other.
                this.m_postProcessButton.Region = new Region(graphicsPath2);
                this.m_debugButton.Region = new Region(graphicsPath2);
            }

            // Button List
            this.m_buttonList = new SortedList<JobCommon.JobPage, Button>();
            // Keys are JobPage values, so the SortedList orders the buttons by enum value and not
            // by insertion. BarClickJob relies on Keys lining up with the same index as the
            // values.
            this.m_buttonList.Add(JobCommon.JobPage.Composition, this.m_compositionButton);
            this.m_buttonList.Add(JobCommon.JobPage.Trigger, this.m_triggerButton);
            this.m_buttonList.Add(JobCommon.JobPage.ReadOut, this.m_readOutButton);
            this.m_buttonList.Add(JobCommon.JobPage.PreProcess, this.m_preProcessButton);
            this.m_buttonList.Add(JobCommon.JobPage.MainProcess, this.m_mainProcessButton);
            this.m_buttonList.Add(JobCommon.JobPage.PostProcess, this.m_postProcessButton);
            this.m_buttonList.Add(JobCommon.JobPage.Debug, this.m_debugButton);

            // ボタンの形状リスト
            this.m_buttonShape = new SortedList<JobCommon.JobPage, JobCommon.JobBarButtonShape>();
            // This list holds only the drawing shape. ChangeJobTabBarShape reads it to choose
            // between the Bar1 (arrow) and Bar2 (rectangle) image sets.
            this.m_buttonShape.Add(JobCommon.JobPage.Composition, JobCommon.JobBarButtonShape.Arrow);
            this.m_buttonShape.Add(JobCommon.JobPage.Trigger, JobCommon.JobBarButtonShape.Arrow);
            this.m_buttonShape.Add(JobCommon.JobPage.ReadOut, JobCommon.JobBarButtonShape.Arrow);
            this.m_buttonShape.Add(JobCommon.JobPage.PreProcess, JobCommon.JobBarButtonShape.Arrow);
            this.m_buttonShape.Add(JobCommon.JobPage.MainProcess, JobCommon.JobBarButtonShape.Arrow);
            this.m_buttonShape.Add(JobCommon.JobPage.PostProcess, JobCommon.JobBarButtonShape.Square);
            this.m_buttonShape.Add(JobCommon.JobPage.Debug, JobCommon.JobBarButtonShape.Square);
        }

        #endregion 初期化

        #region 制御

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BarClickJob(object sender, EventArgs e)
        {
            // The page sent to listeners comes from the button list, not from the button text.
            // Resource loading can change that text.
            JobTabBarEventArgs eArg = new JobTabBarEventArgs();

            Button button = (Button)sender;
            // IndexOfValue does a linear search with reference equality among the seven buttons.
            // Keys at the same index gives the page that the button was registered under in
            // Initialize.
            int index = this.m_buttonList.IndexOfValue(button);
            eArg.JobPage = this.m_buttonList.Keys[index];

            // The sender passed to listeners is this bar, not the button that was clicked.
            this.BarButtonClicked(this, eArg);
        }

        #endregion 制御

        /// <summary>
        /// ジョブタブバー形状変更
        /// </summary>
        /// <param name="jobPage">ジョブページ</param>
        /// <param name="currentPage">現在ページ</param>
        /// <param name="newJobPageState">ジョブページ状態</param>
        /// <returns>ジョブタブバー形状</returns>
        private Image ChangeJobTabBarShape(JobCommon.JobPage jobPage, JobCommon.JobPage currentPage, JobPageState newJobPageState)
        {
            // Every branch below assigns an image, so this starting value is always replaced
            // before the return.
            Image image = Icons.Bar1Act;

            // A page that is not possible always gets the NonAct image for its shape, whatever its
            // Settled flag and whether or not it is current.
            if (newJobPageState.Possible)
            {
                // The current page gets a Select image, and other possible pages get an Act image.
                // In each case the Check variant is used when the page is settled.
                if (currentPage == jobPage)
                {
                    // Example: Composition is current, possible and settled, and its shape is
                    // Arrow, so the result is Bar1SelectCheck.
                    if (JobCommon.JobBarButtonShape.Arrow == this.m_buttonShape[jobPage])
                    {
                        if (newJobPageState.Settled)
                        {
                            image = Icons.Bar1SelectCheck;
                        }
                        else
                        {
                            image = Icons.Bar1Select;
                        }
                    }
                    else
                    {
                        if (newJobPageState.Settled)
                        {
                            image = Icons.Bar2SelectCheck;
                        }
                        else
                        {
                            image = Icons.Bar2Select;
                        }
                    }
                }
                else
                {
                    // Example: Debug is possible and settled but not current, and its shape is
                    // Square, so the result is Bar2ActCheck.
                    if (JobCommon.JobBarButtonShape.Arrow == this.m_buttonShape[jobPage])
                    {
                        if (newJobPageState.Settled)
                        {
                            image = Icons.Bar1ActCheck;
                        }
                        else
                        {
                            image = Icons.Bar1Act;
                        }
                    }
                    else
                    {
                        if (newJobPageState.Settled)
                        {
                            image = Icons.Bar2ActCheck;
                        }
                        else
                        {
                            image = Icons.Bar2Act;
                        }
                    }
                }
            }
            else
            {
                if (JobCommon.JobBarButtonShape.Arrow == this.m_buttonShape[jobPage])
                {
                    image = Icons.Bar1NonAct;
                }
                else
                {
                    image = Icons.Bar2NonAct;
                }
            }

            return image;
        }

        #region 背景作成

        /// <summary>
        /// 背景作成 (矢印の表示)
        /// </summary>
        private static GraphicsPath MakePathArrow()
        {
            // With the offset (3,3) the arrow outline runs from (2,2) to (125,2), narrows to a
            // blunt tip between (134,19) and (135,25), returns to (125,43) and ends at (2,43). It
            // fits inside the 138x46 button.
            Point[] points = 
            {
                new Point(m_imageOffset.X -  1, m_imageOffset.Y -  1),
                new Point(m_imageOffset.X + 122, m_imageOffset.Y -  1),
                new Point(m_imageOffset.X + 131, m_imageOffset.Y + 16),
                new Point(m_imageOffset.X + 132, m_imageOffset.Y + 17),
                new Point(m_imageOffset.X + 132, m_imageOffset.Y + 22),
                new Point(m_imageOffset.X + 131, m_imageOffset.Y + 23),
                new Point(m_imageOffset.X + 122, m_imageOffset.Y + 40),
                new Point(m_imageOffset.X -  1, m_imageOffset.Y + 40),
            };

            // There is one type byte for each of the eight points. Value 1 is a line point in the
            // GDI+ path type scheme, so neighbouring points are joined by straight segments.
            byte[] bytes = { 1, 1, 1, 1, 1, 1, 1, 1 };

            // 開始点と終了点それぞれから線が延びる
            GraphicsPath graphicsPath = new GraphicsPath(points, bytes);

            // The caller owns the returned path and must dispose it. Initialize does this with a
            // using block.
            return graphicsPath;
        }

        /// <summary>
        /// 背景作成 (四角形の表示)
        /// </summary>
        private static GraphicsPath MakePathSquare()
        {
            // The rectangle spans (2,2) to (123,43) in button coordinates. That is 2 pixels inside
            // the 126x46 square button on the right and 3 on the bottom.
            Point[] points = 
            {
                new Point(m_imageOffset.X -  1, m_imageOffset.Y -  1),
                new Point(m_imageOffset.X + 120, m_imageOffset.Y -  1),
                new Point(m_imageOffset.X + 120, m_imageOffset.Y + 40),
                new Point(m_imageOffset.X -  1, m_imageOffset.Y + 40),
            };

            // There are four line points, one type byte for each corner of the rectangle.
            byte[] bytes = { 1, 1, 1, 1 };

            // 開始点と終了点それぞれから線が延びる
            GraphicsPath graphicsPath = new GraphicsPath(points, bytes);

            return graphicsPath;
        }

        /// <summary>
        /// ボタンの描画 (矢印の表示)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PaintButtonArrow(object sender, PaintEventArgs e)
         {
            // This handler is attached only to buttons, so the cast result is used without a null
            // check.
            Button button = sender as Button;

            // 描画サイズは親ボタンサイズに合わせる。
            e.Graphics.FillRectangle(SystemBrushes.Control, new Rectangle(new Point(0, 0), button.Size));

            // 画像
            if (null != button.Image)
            {
                // The image is drawn at its own size starting at (3,3), the same offset the region
                // path is built around, so the image lines up with the clipped outline.
                Rectangle imageLayout = new Rectangle(JobTabBarControl.m_imageOffset, button.Image.Size);

                e.Graphics.DrawImage(button.Image, imageLayout);
            }

            // テキスト
            Rectangle textLayout = new Rectangle(JobTabBarControl.m_imageOffset, JobTabBarControl.m_imageSizeArrow);
            // NoPrefix stops an ampersand in the resource text from being read as a mnemonic.
            // PreserveGraphicsClipping keeps the text inside the button's region clip.
            TextFormatFlags textFlagsFlags = TextFormatFlags.HorizontalCenter
                                           | TextFormatFlags.NoPrefix
                                           | TextFormatFlags.VerticalCenter
                                           | TextFormatFlags.PreserveGraphicsClipping;

            // 現在ページの場合は色を変えるようにした
            Color textColor = JobTabBarControl.DisableForeColor;

            // None has no entry in m_buttonList, and the indexer below would throw
            // KeyNotFoundException for it. While on None, every label keeps the disabled
            // colour.
            if (JobCommon.JobPage.None != this.m_jobSettingState.CurrentPage)
            {
                // The button that matches the stored current page is looked up fresh on each
                // paint. The colour therefore follows the last SetJobSettingState call, even for
                // buttons that call did not redraw.
                Button currentButton = this.m_buttonList[this.m_jobSettingState.CurrentPage];

                if (button == currentButton)
                {
                    // The current page's label is white even when that button is disabled, because
                    // this check comes before the Enabled test.
                    textColor = JobTabBarControl.CurrentForeColor;
                }
                else if (button.Enabled)
                {
                    textColor = JobTabBarControl.EnableForeColor;
                }
            }

            // The text is centred in a 132x40 box at (3,3), which reaches the arrow tip. Other
            // buttons overlap that area, so the text is clipped where the region ends.
            TextRenderer.DrawText(e.Graphics, button.Text, button.Font, textLayout, textColor, textFlagsFlags);
        }

        /// <summary>
        /// ボタンの描画 (四角の表示)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PaintButtonSquare(object sender, PaintEventArgs e)
        {
            // This handler is attached only to the two square buttons, so the cast is used without
            // a null check.
            Button button = sender as Button;

            // 描画サイズは親ボタンサイズに合わせる。
            e.Graphics.FillRectangle(SystemBrushes.Control, new Rectangle(new Point(0, 0), button.Size));

            // 画像
            if (null != button.Image)
            {
                // As with the arrow, the image is placed at the (3,3) offset at its own size and
                // is clipped by the button's region.
                Rectangle imageLayout = new Rectangle(JobTabBarControl.m_imageOffset, button.Image.Size);

                e.Graphics.DrawImage(button.Image, imageLayout);
            }

            // テキスト
            Rectangle textLayout = new Rectangle(JobTabBarControl.m_imageOffset, JobTabBarControl.m_imageSizeSquare);
            TextFormatFlags textFlagsFlags = TextFormatFlags.HorizontalCenter
                                           | TextFormatFlags.NoPrefix
                                           | TextFormatFlags.VerticalCenter
                                           | TextFormatFlags.PreserveGraphicsClipping;

            // 現在ページの場合は色を変えるようにした
            Color textColor = JobTabBarControl.DisableForeColor;

            // None has no button, so this check keeps the indexer below from throwing. While on
            // None, every label stays grey.
            if (JobCommon.JobPage.None != this.m_jobSettingState.CurrentPage)
            {
                // The current button is looked up the same way as in the arrow handler. A square
                // button can therefore show white text when PostProcess or Debug is the current
                // page.
                Button currentButton = this.m_buttonList[this.m_jobSettingState.CurrentPage];

                if (button == currentButton)
                {
                    textColor = JobTabBarControl.CurrentForeColor;
                }
                else if (button.Enabled)
                {
                    textColor = JobTabBarControl.EnableForeColor;
                }
            }

            // The colour rules match the arrow handler: white for the current page, black for
            // other enabled buttons, and grey for the rest.
            TextRenderer.DrawText(e.Graphics, button.Text, button.Font, textLayout, textColor, textFlagsFlags);
        }

        #endregion 背景作成
        #endregion private

        #region メンバー

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Compositionボタン
        /// </summary>
        private Button m_compositionButton;

        /// <summary>
        /// Triggerボタン
        /// </summary>
        private Button m_triggerButton;

        /// <summary>
        /// ReadOutボタン
        /// </summary>
        private Button m_readOutButton;

        /// <summary>
        /// PreProcessボタン
        /// </summary>
        private Button m_preProcessButton;

        /// <summary>
        /// MainProcessボタン
        /// </summary>
        private Button m_mainProcessButton;

        /// <summary>
        /// PostProcessボタン
        /// </summary>
        private Button m_postProcessButton;

        /// <summary>
        /// Debugボタン
        /// </summary>
        private Button m_debugButton;

        /// <summary>
        /// ボタン
        /// </summary>
        private SortedList<JobCommon.JobPage, Button> m_buttonList;

        /// <summary>
        /// ボタンの形状
        /// </summary>
        private SortedList<JobCommon.JobPage, JobCommon.JobBarButtonShape> m_buttonShape;

        #endregion メンバー
    }
}
