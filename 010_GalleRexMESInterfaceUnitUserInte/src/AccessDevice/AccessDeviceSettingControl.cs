/*
 * Declares the controls and working state of a settings page that derives from PageControl, and
 * releases its component container when the page is disposed. The controls are labelled panels
 * that pair captions with combo boxes, text boxes and IP address controls. They are grouped under
 * section titles for connection, via, destination, relay and different-network routing, plus a
 * route picture, a global label import source group and tooltips. Boolean flags named for ignoring
 * change notifications, along with editing flags, a PageResult and a DataSet, are the shared state
 * for the page's event handling. Dispose releases only the container directly and then always
 * defers to the base class.
 */
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
	/// <summary>
	/// アクセス先装置設定コントロールクラス
	/// </summary>
	public partial class AccessDeviceSettingControl : PageControl
	{
		#region フィールド変数定義
		/// <summary>
		/// デザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		// 画面コントロール
		private System.Windows.Forms.Panel m_panelSeparator;
		/// <summary>
		/// The OK and Cancel buttons sit below the separator panel declared above; both stay null
		/// until they are assigned.
		/// </summary>
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.Label m_labelAccessDeviceName;
		private Common.CustomTextBox m_textAccessDeviceName;
		private System.Windows.Forms.Panel m_panelComment;
		private System.Windows.Forms.Label m_labelComment;
		private Common.CustomTextBox m_textComment;
		private System.Windows.Forms.Label m_labelCaption;
		private System.Windows.Forms.Panel m_panelDeviceType;
		private System.Windows.Forms.Label m_labelDeviceType;
		private Common.CustomComboBox m_comboDeviceType;
		private System.Windows.Forms.Panel m_panelMultiCPU;
		private System.Windows.Forms.Label m_labelMultiCPU;
		private Common.CustomComboBox m_comboMultiCPU;
		private System.Windows.Forms.TabControl m_tabControl;
		private System.Windows.Forms.TabPage m_tabPageNetworkSame;
		private System.Windows.Forms.TabPage m_tabPageNetworkDiff;
		private Common.CustomCheckBox m_checkNetworkSame;
		private System.Windows.Forms.Panel m_panelNetworkSame;
		private System.Windows.Forms.Panel m_panelSrcUnitType;
		private System.Windows.Forms.Label m_labelSrcUnitType;
		private Common.CustomComboBox m_comboSrcUnitType;
		private System.Windows.Forms.Panel m_panelSrcViaMethod;
		private System.Windows.Forms.Label m_labelSrcViaMethod;
		private Common.CustomComboBox m_comboSrcViaMethod;
		private System.Windows.Forms.Panel m_panelSrcStationNumber;
		private System.Windows.Forms.Label m_labelSrcStationNumber;
		/// <summary>
		/// Typed as a CustomTextBox, not a numeric spinner, despite its name. The same holds for
		/// every other numericUpDown-named station and network number field in this class, so their
		/// values are held as text.
		/// </summary>
		private Common.CustomTextBox m_numericUpDownSrcStationNumber;
		private System.Windows.Forms.Panel m_panelSrcIOAddress;
		private System.Windows.Forms.Label m_labelSrcIOAddress;
		private Common.CustomTextBox m_textSrcIOAddress;
		private System.Windows.Forms.Panel m_panelViaIPAddress;
		private System.Windows.Forms.Label m_labelViaIPAddress;
		/// <summary>
		/// The via IP address uses the custom IPAddressControl from the Common namespace, not a
		/// plain text box; the destination address field is declared the same way.
		/// </summary>
		private Common.IPAddressControl m_ipAddressVia;
		private System.Windows.Forms.Panel m_panelViaStationNumber;
		private System.Windows.Forms.Label m_labelViaStationNumber;
		private Common.CustomTextBox m_numericUpDownViaStationNumber;
		private System.Windows.Forms.Panel m_panelViaNetworkNumber;
		private System.Windows.Forms.Label m_labelViaNetworkNumber;
		private Common.CustomTextBox m_numericUpDownViaNetworkNumber;
		private System.Windows.Forms.Panel m_panelViaUnitType;
		private System.Windows.Forms.Label m_labelViaUnitType;
		private Common.CustomComboBox m_comboViaUnitType;
		private System.Windows.Forms.Panel m_panelViaIOAddress;
		private System.Windows.Forms.Label m_labelViaIOAddress;
		private Common.CustomTextBox m_textViaIOAddress;
		private System.Windows.Forms.Panel m_panelDstUnitType;
		private System.Windows.Forms.Label m_labelDstUnitType;
		/// <summary>
		/// Six destination text boxes (other, other LCPU, CC-Link, MES Ethernet, CPU, CC-Link
		/// field) share the destination unit type panel with the destination combo box declared at
		/// the end of the field list.
		/// </summary>
		private Common.CustomTextBox m_textDstOther;
		private Common.CustomTextBox m_textDstOtherLCPU;
		private Common.CustomTextBox m_textDstCCLink;
		private Common.CustomTextBox m_textDstMESEthernet;
		private Common.CustomTextBox m_textDstCPU;
		private Common.CustomTextBox m_textDstCCLinkField;
		private System.Windows.Forms.Panel m_panelDstIPAddress;
		private System.Windows.Forms.Label m_labelDstIPAddress;
		private Common.IPAddressControl m_ipAddressDst;
		private System.Windows.Forms.Panel m_panelDstStationNumber;
		private System.Windows.Forms.Label m_labelDstStationNumber;
		private Common.CustomTextBox m_numericUpDownDstStationNumber;
		private System.Windows.Forms.Panel m_panelDstNetworkNumber;
		private System.Windows.Forms.Label m_labelDstNetworkNumber;
		private Common.CustomTextBox m_numericUpDownDstNetworkNumber;
		private Common.CustomCheckBox m_checkNetworkDiff;
		private System.Windows.Forms.Panel m_panelNetworkDiff;
		private System.Windows.Forms.Panel m_panelRelayUnitType;
		private System.Windows.Forms.Label m_labelRelayUnitType;
		private Common.CustomComboBox m_comboRelayUnitType;
		private System.Windows.Forms.Panel m_panelRelayIOAddress;
		private System.Windows.Forms.Label m_labelRelayIOAddress;
		private Common.CustomTextBox m_textRelayIOAddress;
		private System.Windows.Forms.Panel m_panelDiffUnitType;
		private System.Windows.Forms.Label m_labelDiffUnitType;
		/// <summary>
		/// Five different-network text boxes mirror the destination set but have no CPU variant.
		/// </summary>
		private Common.CustomTextBox m_textDiffOther;
		private Common.CustomTextBox m_textDiffOtherLCPU;
		private Common.CustomTextBox m_textDiffCCLink;
		private Common.CustomTextBox m_textDiffCCLinkField;
		private Common.CustomTextBox m_textDiffMESEthernet;
		private System.Windows.Forms.Panel m_panelDiffStationNumber;
		private System.Windows.Forms.Label m_labelDiffStationNumber;
		private Common.CustomTextBox m_numericUpDownDiffStationNumber;
		private System.Windows.Forms.Panel m_panelDiffNetworkNumber;
		private System.Windows.Forms.Label m_labelDiffNetworkNumber;
		private Common.CustomTextBox m_numericUpDownDiffNetworkNumber;
		private System.Windows.Forms.Panel m_panelPicture;
		/// <summary>
		/// The picture box sits inside its own panel, m_panelPicture, declared just above.
		/// </summary>
		private System.Windows.Forms.PictureBox m_pictureRoute;
		private Common.GroupTitleLabel m_labelSection;
		private Common.GroupTitleLabel m_labelSectionSrc;
		private Common.GroupTitleLabel m_labelSectionVia;
		private Common.GroupTitleLabel m_labelSectionDst;
		private Common.GroupTitleLabel m_labelSectionRelay;
		private Common.GroupTitleLabel m_labelSectionDiff;
		private System.Windows.Forms.Button m_buttonCommu;
		/// <summary>
		/// Twelve ToolTip fields follow, one per input whose hint is shown separately: device name,
		/// station, network, IP and I/O address entries.
		/// </summary>
		private System.Windows.Forms.ToolTip m_toolTipAccessDeviceName;
		private System.Windows.Forms.ToolTip m_toolTipSrcStationNumber;
		private System.Windows.Forms.ToolTip m_toolTipIpAddressVia;
		private System.Windows.Forms.ToolTip m_toolTipViaNetworkNumber;
		private System.Windows.Forms.ToolTip m_toolTipViaStationNumber;
		private System.Windows.Forms.ToolTip m_toolTipIpAddressDst;
		private System.Windows.Forms.ToolTip m_toolTipDstNetworkNumber;
		private System.Windows.Forms.ToolTip m_toolTipDstStationNumber;
		private System.Windows.Forms.ToolTip m_toolTipDiffNetworkNumber;
		private System.Windows.Forms.ToolTip m_toolTipDiffStationNumber;
		private System.Windows.Forms.ToolTip m_toolTipRelayIOAddress;
		private System.Windows.Forms.ToolTip m_toolTipSrcIOAddress;
		private Common.GroupTitleLabel m_labelSectionGlobalLabel;
		/// <summary>
		/// The import source group combines a check box, a caption, a path text box and a browse
		/// button inside m_panelLabelImportSource.
		/// </summary>
		private Common.CustomCheckBox m_checkLabelImportSource;
		private System.Windows.Forms.Label m_labelLabelImportSource;
		private Common.CustomTextBox m_textImportSourcePath;
		private System.Windows.Forms.Button m_buttonLabelImportSource;
		private System.Windows.Forms.Panel m_panelLabelImportSource;
		private System.Windows.Forms.Panel m_panelForMelsec;
		/// <summary>
		/// Declared after the destination text boxes but belongs to the same destination unit type
		/// panel, alongside the combo boxes for the other route sections.
		/// </summary>
		private Common.CustomComboBox m_comboDstUnitType;
		
		// 表示制御用
		private bool m_ignoreChangedDeviceType;				// デバイスタイプ切り替え通知を無視するか
		/// <summary>
		/// Each ignore flag is a bool field with no initializer, so it starts false and the
		/// matching change notification is handled until a flag is set to true.
		/// </summary>
		private bool m_ignoreChangedNetworkSame;			// "同一ネットワーク"チェック状態切り替え通知を無視するか
		private bool m_ignoreChangedNetworkDiff;			// "異ネットワーク "チェック状態切り替え通知を無視するか
		private bool m_ignoreChangedSrcUnitType;			// ユニット種別(接続ユニット)切り替え通知を無視するか
		private bool m_ignoreChangedSrcViaMethod;			// 中継方法切り替え通知を無視するか
		private bool m_ignoreChangedDstUnitType;			// ユニット種別(宛先ユニット)切り替え通知を無視するか
		private bool m_ignoreChangedViaUnitType;			// ユニット種別(中継先ユニット)切り替え通知を無視するか
		private bool m_ignoreChangedRelayUnitType;			// 一時帰還先ユニット種別切り替え通知を無視するか
		private bool m_ignoreChangedImportSourceSetting;	// インポートソース設定チェック ボックス状態切り替え通知を無視するか
		
		/// <summary>
		/// No initializer, so it starts false.
		/// </summary>
		private bool m_editing;
		
		/// <summary>
		/// No initializer, so it starts false; it is separate from m_editing above.
		/// </summary>
		private bool m_EditAddFlg;
		
		// データ格納変数
		private Common.PageResult m_workPageResult;			// 結果
		
		/// <summary>
		/// Holds a System.Data DataSet; the field starts null.
		/// </summary>
		private DataSet m_dataSet;
		
		/// <summary>
		/// Declared as a UserControl field and starts null.
		/// </summary>
		private System.Windows.Forms.UserControl m_controlForRALLEVIK;
		#endregion

		#region メソッド
        /// <summary>
        /// 使用されているすべてのリソースに対し、クリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // 終了
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it. The null
                // check covers the case where the container was never created, since the field is
                // initialised to null. Managed objects are released only when disposing is true,
                // because a call with false must not touch other managed objects.
                components.Dispose();
            }

            // 継承元処理実行
            base.Dispose(disposing);
        }
		#endregion
	}
}
