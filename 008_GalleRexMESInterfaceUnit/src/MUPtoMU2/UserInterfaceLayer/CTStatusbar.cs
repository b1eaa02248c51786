/*
 * A status strip that carries one CTProgressBar item, sized 119 by 16 when the strip is
 * constructed, and exposes it through a public field for callers to use.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
	/// <summary>
	/// 進捗バーを持つステータスバーのクラスです。
	/// </summary>
	public class CTStatusbar : StatusStrip
	{

		/// <summary>
		/// 進捗バーを取り扱います。
		/// </summary>
		public GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer.CTProgressBar m_CTProgressBar = new CTProgressBar();
		
		/// <summary>
		/// コンストラクタです。。
		/// </summary>
		public CTStatusbar()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 初期化します。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_CTProgressBar = new GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer.CTProgressBar();
			this.SuspendLayout();
			// 
			// m_CTProgressBar
			// 
			this.m_CTProgressBar.Name = "m_CTProgressBar";
			this.m_CTProgressBar.Size = new System.Drawing.Size(119, 16);
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_CTProgressBar});
			this.ResumeLayout(false);
		}
	}
}
