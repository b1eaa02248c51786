#region File Description
//------------------------------------------------------
//  アクセスデバイス設定画面。
//
//  【制限事項】
//      なし
//------------------------------------------------------
#endregion

#region NameSpace
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
#endregion

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    ///<summary>
    /// アクセスデバイス設定画面クラス。
    /// 
    /// <para>
    /// 【制限事項】<br />
    ///     なし
    /// </para>
    /// </summary>
    public partial class AccessDeviceSettingControl : PageControl
    {
        #region ビューを変更
        #region (部品使用)経由デバイスのビューを変更
        /// <summary>
        /// 経由デバイスの設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewVia()
        {
            // 各種情報取得。
            Boolean firstCalled = IsValidIPAdressVia();

            // The three flags start false, so any source unit and via method not matched below
            // hides the station, network, unit-type and I/O-address panels. Only the result of
            // IsValidIPAdressVia controls the section label and the IP panel.
            Boolean stationChecked = false;
            Boolean unitChecked = false;
            Boolean otherChecked = false;

            // This cast needs the source unit combo to hold a selection, because unboxing a null
            // SelectedValue to UInt16 throws. The combo must therefore be populated before any of
            // these view-change methods run.
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;

            // Only a routing source unit can show the via station, network, unit-type or
            // I/O-address panels. For every other source unit, for example CCLink, all three flags
            // stay false and those panels are hidden.
            if ((UInt16)AccessDeviceUnitType.Routing == srcUnit)
            {
                // もし通信経路がルーティング機構だったら。
                UInt16 viaMethod = (UInt16)m_comboSrcViaMethod.SelectedValue;

                // The Station via method sets one flag that shows both the via station-number
                // panel and the via network-number panel. The IP and Other via methods set no flag
                // here, so only the IP panel can appear for them.
                if ((UInt16)AccessDeviceViaMethod.Station == viaMethod)
                {
                    stationChecked = true;
                }
                else if ((UInt16)AccessDeviceViaMethod.Unit == viaMethod)
                {
                    // The Unit via method is the only path to otherChecked below. The I/O-address
                    // panel therefore needs a routing source, the Unit via method and a CCLink via
                    // unit all at once.
                    unitChecked = true;
                }
            }

            // もしユニット方式だったら。
            if (unitChecked)
            {
                // The via unit-type combo is read only in the Routing plus Unit case. Other
                // combinations do not require it to hold a selection.
                UInt16 unitValue = (UInt16)m_comboViaUnitType.SelectedValue;

                // For example, source Routing, via method Unit and via unit CCLink sets
                // unitChecked and otherChecked. That shows both the unit-type panel and the
                // I/O-address panel. With any other via unit, only the unit-type panel appears.
                if ((UInt16)AccessDeviceUnitType.CCLink == unitValue)
                {
                    otherChecked = true;
                }
            }

            // デフォルト値を適用し、ツールチップを非表示にする。
            m_numericUpDownViaStationNumber.Text        = ItemHelper.GetPreferredValue("ROUTING_SYSTEM_STATION_NUMBER", m_numericUpDownViaStationNumber.Text);
            // The network number is refreshed in the same way as the station number, with its
            // current text passed as the second argument. This happens on every call, whether or
            // not its panel ends up visible.
            m_numericUpDownViaNetworkNumber.Text        = ItemHelper.GetPreferredValue("ROUTING_SYSTEM_NETWORK_NUMBER", m_numericUpDownViaNetworkNumber.Text);
            // The tooltips must be cleared because CheckBalloon treats any non-empty tooltip on
            // these controls as an input error and refuses to leave the page. Without this, a
            // balloon left on a field that has just been hidden would keep failing that check.
            m_toolTipViaStationNumber.SetToolTip(m_numericUpDownViaStationNumber, String.Empty);
            m_toolTipViaNetworkNumber.SetToolTip(m_numericUpDownViaNetworkNumber, String.Empty);

            // 表示状態を設定する。
            m_labelSectionVia.Visible = firstCalled;
            // The IP panel uses the same flag as the section label, so the two always appear and
            // disappear together.
            m_panelViaIPAddress.Visible = firstCalled;
            m_panelViaStationNumber.Visible = stationChecked;
            m_panelViaNetworkNumber.Visible = stationChecked;
            m_panelViaUnitType.Visible = unitChecked;
            // otherChecked can only be true when unitChecked is true, so the I/O-address panel is
            // never shown while the unit-type panel is hidden.
            m_panelViaIOAddress.Visible = otherChecked;
        }
        #endregion

        #region (部品使用)アクセス先デバイスのビューを変更
        /// <summary>
        /// アクセス先デバイスの設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDstUnitType()
        {
            // 表示状態。
            Boolean comboBoxChecked = false;
            // There is one flag per destination display control. The decision chain below sets at
            // most one of them, so at most one of the seven controls is visible after each call.
            Boolean otherChecked = false;
            Boolean unitLCPUChecked = false;
            Boolean unitCCLinkChecked = false;
            Boolean unitMESChecked = false;
            Boolean unitCPUChecked = false;
            Boolean unitCCLinkFieldChecked = false;

            // 各種情報取得。
            UInt16 deviceType = (UInt16)m_comboDeviceType.SelectedValue;
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;
            // The destination value is read before any visibility changes and passed to
            // SetDstUnitType at the end, so the current value is applied to whichever control is
            // shown. The cast needs a selection even when the combo itself ends up hidden.
            UInt16 dstUnit = (UInt16)m_comboDstUnitType.SelectedValue;
            // The network difference is only compared with zero, in the two LabelWrite tests. With
            // a value of zero, a LabelWrite device type selects the LCPU text.
            UInt16 diffNetwork  = GetNetworkDiff();

            // ビュー内容を判定する。
            if ((UInt16)AccessDeviceUnitType.Routing == srcUnit)
            {
                // 通信経路がルーティング機構だったら、
                if (null != m_comboSrcViaMethod.SelectedValue)
                {
                    // Unlike the other routing checks, this one tests the via method for null
                    // first. When nothing is selected, all seven flags stay false and every
                    // destination control is hidden.
                    UInt16 viaMethod = (UInt16)m_comboSrcViaMethod.SelectedValue;

                    // The IP via method is tested before any device-type test. For example,
                    // Routing plus IP with device type LabelRead shows the MES Ethernet text, not
                    // the CCLink field text.
                    if ((UInt16)AccessDeviceViaMethod.IP == viaMethod)
                    {
                        // もしビア方式がIPだったら
                        if ((UInt16)AccessDeviceDeviceType.CC == deviceType)
                        {
                            // デバイス種別がCC局の場合、コンボボックスとする
                            comboBoxChecked = true;
                        }
                        else
                        {
                            unitMESChecked = true;
                        }
                    }
                    else if ((UInt16)AccessDeviceViaMethod.Other == viaMethod)
                    {
                        // CPU表示にしておく。
                        unitCPUChecked = true;
                    }
                    else if (((UInt16)AccessDeviceDeviceType.LabelWrite == deviceType) &&
                        (0 == diffNetwork))
                    {
                        // On a routing source, LabelWrite shows the LCPU text only when the
                        // network difference is zero. With a non-zero difference it falls past the
                        // LabelRead test to otherChecked.
                        unitLCPUChecked = true;
                    }
                    else if ((UInt16)AccessDeviceDeviceType.LabelRead == deviceType)
                    {
                        unitCCLinkFieldChecked = true;
                    }
                    else
                    {
                        // This branch is reached, for example, by via method Station or Unit
                        // combined with device type CC or CPU.
                        otherChecked = true;
                    }
                }
            }
            else if ((UInt16)AccessDeviceUnitType.CCLink == srcUnit)
            {
                // もし通信経路がCCLinkだったら。
                unitCCLinkChecked = true;
            }
            else if (((UInt16)AccessDeviceDeviceType.LabelWrite == deviceType) &&
                     (0 == diffNetwork))
            {
                // ラベル登録局で、ネットワークが同一の場合。
                unitLCPUChecked = true;
            }
            else if ((UInt16)AccessDeviceDeviceType.LabelRead == deviceType)
            {
                // Outside routing and CCLink the order matters. LabelWrite with a network
                // difference of zero wins first. LabelWrite with a non-zero difference falls past
                // LabelRead and CC to otherChecked.
                unitCCLinkFieldChecked = true;
            }
            else if ((UInt16)AccessDeviceDeviceType.CC == deviceType)
            {
                // For a non-routing source, device type CC shows the MES Ethernet text. The
                // editable combo is offered only in the Routing, via IP and CC case.
                unitMESChecked = true;
            }
            else
            {
                otherChecked = true;
            }

            // 表示状態を設定する。
            m_comboDstUnitType.Visible = comboBoxChecked;
            // Every display control is assigned on each call, so changing the inputs hides the
            // control that was shown before.
            m_textDstOther.Visible = otherChecked;
            m_textDstOtherLCPU.Visible = unitLCPUChecked;
            m_textDstCCLink.Visible = unitCCLinkChecked;
            m_textDstMESEthernet.Visible = unitMESChecked;
            m_textDstCPU.Visible = unitCPUChecked;
            m_textDstCCLinkField.Visible = unitCCLinkFieldChecked;
            // 値に基づいた表示を行なう。
            SetDstUnitType(dstUnit);

        }
        #endregion

        #region (部品使用)アクセス先IPアドレスのビューを変更
        /// <summary>
        /// アクセス先IPアドレスの設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDstIPAddress()
        {
            // 該当するビューか判定する。
            Boolean firstChecked = IsValidIPAdressDst();

            // 表示状態を設定する。
            m_panelDstIPAddress.Visible = firstChecked;
        }
        #endregion

        #region (部品使用)アクセス先局番のビューを変更
        /// <summary>
        /// アクセス先局番の設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDstStationNumber()
        {
            // 表示状態。
            Boolean baseChecked = true;

            // 各種情報取得。
            String keyStationKey = GetItemKeyDstStationNumber();

            // デフォルト値を適用し、ツールチップを非表示にする。
            m_numericUpDownDstNetworkNumber.Text = ItemHelper.GetPreferredValue("DESTINATION_NETWORK_NUMBER", m_numericUpDownDstNetworkNumber.Text);
            // The station default comes from whatever key GetItemKeyDstStationNumber returns for
            // the current settings. The network number always uses a fixed key.
            m_numericUpDownDstStationNumber.Text = ItemHelper.GetPreferredValue(keyStationKey, m_numericUpDownDstStationNumber.Text);
            // The tooltips are cleared so that a stale message on these fields cannot make
            // CheckBalloon block leaving the page.
            m_toolTipDstNetworkNumber.SetToolTip(m_numericUpDownDstNetworkNumber, String.Empty);
            m_toolTipDstStationNumber.SetToolTip(m_numericUpDownDstStationNumber, String.Empty);

            // ビュー内容を判定する。
            // 【※経路がルーティングの場合で、ビア方式がCPU指定か、デバイス種別がCC局の場合、表示しない。】
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;
            // A non-routing source always leaves the destination station panel visible.
            if ((UInt16)AccessDeviceUnitType.Routing == srcUnit)
            {
                // On a routing source, either condition alone hides the panel. For example,
                // Routing plus IP plus CC hides it, and Routing plus Station plus CPU keeps it
                // visible.
                UInt16 viaMethod = (UInt16)m_comboSrcViaMethod.SelectedValue;
                UInt16 deviceType = (UInt16)m_comboDeviceType.SelectedValue;
                if (((UInt16)AccessDeviceViaMethod.Other == viaMethod) ||
                    ((UInt16)AccessDeviceDeviceType.CC == deviceType))
                {
                    baseChecked = false;
                }
            }

            // 表示状態を設定する。
            m_panelDstStationNumber.Visible = baseChecked;

        }
        #endregion

        #region (部品使用)アクセス先ネットワーク番号のビューを変更
        /// <summary>
        /// アクセス先ネットワーク番号の設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDstNetworkNumber()
        {
            // 表示状態。
            Boolean baseChecked = false;

            // ビュー内容を判定する。包含される場合のみ表示する。
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;
            // The panel starts hidden. LCPU, Ethernet, MESEthernet and M80Routing sources always
            // show it. CCLink and any source unit not listed keep it hidden.
            if ((UInt16)AccessDeviceUnitType.LCPU == srcUnit)
            {
                baseChecked = true;
            }
            else if ((UInt16)AccessDeviceUnitType.Ethernet == srcUnit)
            {
                baseChecked = true;
            }
            else if ((UInt16)AccessDeviceUnitType.MESEthernet == srcUnit)
            {
                baseChecked = true;
            }
            else if ((UInt16)AccessDeviceUnitType.M80Routing == srcUnit)
            {
                baseChecked = true;
            }
            else if ((UInt16)AccessDeviceUnitType.Routing == srcUnit)
            {
                UInt16 viaMethod = (UInt16)m_comboSrcViaMethod.SelectedValue;
                UInt16 deviceType = (UInt16)m_comboDeviceType.SelectedValue;

                // For Routing plus IP, the panel is hidden only for device type CC. The Station
                // and Unit branches do not look at the device type, so Routing plus Station plus
                // CC still shows it. The Other via method never shows it.
                if (((UInt16)AccessDeviceViaMethod.IP == viaMethod) &&
                    ((UInt16)AccessDeviceDeviceType.CC != deviceType))
                {
                    baseChecked = true;
                }
                else if ((UInt16)AccessDeviceViaMethod.Station == viaMethod)
                {
                    baseChecked = true;
                }
                else if ((UInt16)AccessDeviceViaMethod.Unit == viaMethod)
                {
                    baseChecked = true;
                }
            }

            // 表示状態を設定する。
            m_panelDstNetworkNumber.Visible = baseChecked;

        }
        #endregion

        #region (部品使用)中継先局のユニットタイプのビューを変更
        /// <summary>
        /// 中継先局のユニットタイプの設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewRelayUnitType()
        {
            // 各種情報取得。
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;
            // 65535 is the value passed on when the combo has no selection, so SetRelayUnitType
            // always receives a value.
            UInt16 unitType = 65535;
            if (null != m_comboRelayUnitType.SelectedValue)
            {
                // The current selection is captured before SetSettingComboRelayUnitType refills
                // the combo for the current source unit. The earlier choice can then be applied
                // again by SetRelayUnitType afterwards.
                unitType = (UInt16)m_comboRelayUnitType.SelectedValue;
            }

            // コンボボックスの内容を設定する。
            AccessDeviceCommon.SetSettingComboRelayUnitType(m_comboRelayUnitType, srcUnit);
            ResourceManager rm = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            // Resources are loaded after the combo is refilled and before the saved value is
            // applied. When CheckEdited rejects the current relay I/O text, that text is replaced
            // by the preferred value with an empty fallback; accepted text is kept.
            ResourceHelper.LoadResource(rm, this, m_comboRelayUnitType);

            // 値に基づいた表示を行なう。
            SetRelayUnitType(unitType);

            // 値の変更時の処理。
            if (!ItemHelper.CheckEdited("D-SOURCE_IO_ADDRESS", m_textRelayIOAddress.Text))
            {
                // 値が未変更だったら。
                m_textRelayIOAddress.Text = ItemHelper.GetPreferredValue("D-SOURCE_IO_ADDRESS", String.Empty);
            }
            // The tooltip is cleared whether or not the text was replaced, so an old message no
            // longer makes CheckBalloon fail for this field.
            m_toolTipRelayIOAddress.SetToolTip(m_textRelayIOAddress, String.Empty);
        }
        #endregion

        #region (部品使用)中継先局のI/Oアドレスのビューを変更
        /// <summary>
        /// 中継先局のI/Oアドレスの設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewRelayIOAddress()
        {
            // 表示状態。
            Boolean baseChecked = true;

            // ビュー内容を判定する。
            // 【※通信経路がCCLinkの場合、表示しない。】
            UInt16 srcUnit = (UInt16)m_comboSrcUnitType.SelectedValue;
            // The relay I/O panel is shown for every source unit except CCLink. The branch
            // network-number panel uses the opposite rule and is shown only for CCLink.
            if ((UInt16)AccessDeviceUnitType.CCLink == srcUnit)
            {
                // もし通信経路がCCLinkだったら、
                // 非表示にする。
                baseChecked = false;
            }

            // 表示状態を設定する。
            m_panelRelayIOAddress.Visible = baseChecked;
        }
        #endregion

        #region (部品使用)分岐位置のビューを変更
        /// <summary>
        /// 分岐位置の設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDiffUnitType()
        {
            // 表示状態。
            Boolean otherChecked = false;
            // Exactly one of these five flags is set on each call: one of four for a CCLink
            // source, otherwise the CCLink flag. So exactly one branch text control is visible.
            Boolean unitLCPUChecked = false;
            Boolean unitCCLinkChecked = false;
            Boolean unitCCLinkFieldChecked = false;
            Boolean unitMESChecked = false;

            // 各種情報取得。
            UInt16 deviceType = (UInt16)m_comboDeviceType.SelectedValue;
            // dstUnit holds the value of the source unit combo, and the whole branch below is
            // keyed on the source unit.
            UInt16 dstUnit = (UInt16)m_comboSrcUnitType.SelectedValue;

            // ビュー内容を判定する。
            // 【※通信経路がCCLink以外の場合、固定表示。】
            if ((UInt16)AccessDeviceUnitType.CCLink == dstUnit)
            {
                // もし通信経路がCCLinkだったら、
                if ((UInt16)AccessDeviceDeviceType.LabelWrite == deviceType)
                {
                    // ラベル登録局の場合
                    unitLCPUChecked = true;
                }
                else if ((UInt16)AccessDeviceDeviceType.LabelRead == deviceType)
                {
                    // ラベル読出し局の場合
                    unitCCLinkFieldChecked = true;
                }
                else if ((UInt16)AccessDeviceDeviceType.CC == deviceType)
                {
                    // CC局の場合
                    unitMESChecked = true;
                }
                else
                {
                    // 上記以外の場合
                    otherChecked = true;
                }
            }
            else
            {
                // For any non-CCLink source, the CCLink text is shown regardless of device type.
                // For example, source Routing with device type LabelWrite shows it.
                unitCCLinkChecked = true;
            }

            // 表示状態を設定する。
            m_textDiffOther.Visible = otherChecked;
            // All five controls are assigned, so the text shown after an earlier call is hidden
            // when the case changes.
            m_textDiffOtherLCPU.Visible = unitLCPUChecked;
            m_textDiffCCLink.Visible = unitCCLinkChecked;
            m_textDiffCCLinkField.Visible = unitCCLinkFieldChecked;
            m_textDiffMESEthernet.Visible = unitMESChecked;
        }

        #endregion

        #region (部品使用)分岐局番のビューを変更
        /// <summary>
        /// 分岐位置局番の設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDiffStationNumber()
        {
            // 各種情報取得。
            String keyStation = GetItemKeyDiffStationNumber();

            // デフォルト値を適用し、ツールチップを非表示にする。
            m_numericUpDownDiffStationNumber.Text = ItemHelper.GetPreferredValue(keyStation, m_numericUpDownDiffStationNumber.Text);
            // Unlike the other view-change methods, this one changes no visibility. It only
            // applies default values, using the station key from GetItemKeyDiffStationNumber and a
            // fixed network key, and then clears both tooltips so CheckBalloon ignores old
            // messages.
            m_numericUpDownDiffNetworkNumber.Text = ItemHelper.GetPreferredValue("D-DESTINATION_NETWORK_NUMBER", m_numericUpDownDiffNetworkNumber.Text);
            m_toolTipDiffNetworkNumber.SetToolTip(m_numericUpDownDiffNetworkNumber, String.Empty);
            m_toolTipDiffStationNumber.SetToolTip(m_numericUpDownDiffStationNumber, String.Empty);
        }
        #endregion

        #region (部品使用)分岐位置ネットワーク番号のビューを変更
        /// <summary>
        /// 分岐位置ネットワーク番号の設定項目の表示を変更する。
        /// </summary>
        private void ChangeViewDiffNetworkNumber()
        {
            // 表示状態。
            Boolean baseChecked = false;

            // ビュー内容を判定する。
            UInt16 dstUnit = (UInt16)m_comboSrcUnitType.SelectedValue;

            // ビュー内容を判定する。
            if ((UInt16)AccessDeviceUnitType.CCLink == dstUnit)
            {
                // The panel is visible only for a CCLink source. Every other source, including
                // Routing, keeps it hidden.
                baseChecked = true;
            }

            // 表示状態を設定する。
            m_panelDiffNetworkNumber.Visible = baseChecked;
        }
        #endregion
        #endregion

        #region ページ終了時処理
        /// <summary>
        /// ページ終了時処理。
        /// </summary>
        /// <param name="pageData">ページデータ。</param>
        /// <returns>終了可のときはtrue。</returns>
        public override Boolean CanLeavePage(PageData pageData)
        {
            // バルーンを非表示にする。
            HideBalloon();

            // 結果確認。
            Boolean result = true;

            // 画面からデータテーブルに値を設定する。
            ViewToData();

            // ViewToData has already copied the screen into the data table before this point,
            // whichever path is taken. m_workPageResult is set by the button handlers before they
            // raise PageClosed. Any value other than OK, including None, goes to the cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                // 保存時。
                result = this.CanLeavePageOK();
            }
            else
            {
                // 戻るボタン押下時。
                result = this.CanLeavePageCancel();
            }

            if (!result)
            {
                // 次画面への遷移をキャンセルし通信設定画面に戻る場合の作業用パラメータ。
                // ※作業用パラメータを初期化しないと、通信設定画面をキャンセルが選択されたと判定されるため初期化する。
                m_workPageResult = PageResult.None;
            }

            // LeavePage later copies m_workPageResult into PageResult, so the value reset above is
            // what it sees after a refused leave.
            return result;
        }

        /// <summary>
        /// ページ終了可否チェック。
        /// </summary>
        /// <returns>終了可のときはtrue。</returns>
        private Boolean CanLeavePageOK()
        {
            // 結果確認。
            Boolean result = true;

            // 入力チェック。
            result = CheckSetting();

            // Commit is reached only when both CheckSetting and SetDataForAddin return true. A
            // failed input check therefore writes no add-in data at all.
            if (result)
            {
                // 個別ページの値を取得し、データセットに設定する。
                result = SetDataForAddin();
                if (!result)
                {                 
                    result = false;
                }
                else
                {
                    // 画面情報をデータセットに転送する。
                    DeviceFormIF.Commit(ID, m_dataSet);
                }
            }

            return result;
        }

        /// <summary>
        /// ページ終了可否チェック処理。
        /// </summary>
        /// <returns>入力チェック正常終了時はtrue。</returns>
        private Boolean CheckSetting()
        {
            // The checks run in a fixed order and stop at the first failure: balloon tooltips
            // first, then the same-network rule, then the chain of DeviceFormIF checks, each with
            // its own message.
            Boolean result = true;

            // This empty set is replaced by each out argument below. On the same-network failure
            // it is still this empty set when it is passed to SetFocus.
            DataSet errorSet = new DataSet();

            // The same-network value is only compared with zero below.
            UInt16 networkSame = GetNetworkSame();

            // バルーン表示状態判定。
            if (!this.CheckBalloon())
            {
                // 【バルーン表示時】 入力エラー。
                return false;
            }

            // デバイス種別がCPU以外で、アドインの対象機種でない場合は、同一ネットワークの設定を確認する。
            if ((UInt16)AccessDeviceDeviceType.CPU != (UInt16)m_comboDeviceType.SelectedValue)
            {
                // The same-network requirement applies only to device types outside the add-in
                // range RallevikDeviceKindBase..RallevikDeviceKindMax (inclusive) and other than CPU. Add-in
                // types and CPU may leave the same-network setting off. This is the exact
                // complement of the range test in SetDataForAddin, so the two must change
                // together.
                if (AMValue.RallevikDeviceKindBase > (UInt16)m_comboDeviceType.SelectedValue ||
                    AMValue.RallevikDeviceKindMax < (UInt16)m_comboDeviceType.SelectedValue)
                {
                    // For example, device type CPU skips this whole block, and an add-in type
                    // inside the range also skips it. Any other type with a same-network value of
                    // zero shows the error and focuses the checkbox.
                    if (0 == networkSame)
                    {
                        // エラー出力。
                        String errorMsg = Messages.AccessDeviceSettingControl_CanNotLeavePage;
                        MessageHelper.ShowError(this, errorMsg);

                        // フォーカス指定。
                        m_checkNetworkSame.Focus();

                        // 次画面遷移キャンセル。
                        result = false;
                        SetFocus(errorSet);
                        // Returning here means none of the later checks run, so only one error
                        // message is shown.
                        return result;
                    }
                }
            }


            // IPアドレスチェック。RM10-A
            if (!CheckIPAdressVia(out errorSet))
            {
                // The else-if chain reports only the first failing check, and later checks are not
                // evaluated. Only the three local checks focus a control directly. The
                // DeviceFormIF failures rely on SetFocus with their returned errorSet.
                MessageHelper.ShowError(this, errorSet, String.Empty);

                // フォーカス指定。
                m_ipAddressVia.Focus();

                result = false;
            }
            else if (!CheckIPAdressDst(out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, String.Empty);

                // フォーカス指定。
                m_ipAddressDst.Focus();

                result = false;
            }
            // ラベル使用装置名チェック。RP-C
            else if (!CheckLabelImportSource(out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, String.Empty);
                // フォーカス指定。
                m_checkLabelImportSource.Focus();

                result = false;
            }
            // Access_Devices.dev_nameのチェック。PP03-B
            else if (!DeviceFormIF.CheckDeviceNameDuplicate(out errorSet))
            {
                // The duplicate-name check takes no ID, while every DeviceFormIF check after it is
                // given this page's ID.
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0007);
                result = false;
            }
            // PP21-Cチェック。PP21-F
            else if (!DeviceFormIF.CheckSrcRouteCode(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0042);
                result = false;
            }
            // PP22-Cチェック。PP22-F
            else if (!DeviceFormIF.CheckSrcIOAddress(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0070);
                result = false;
            }
            // Access_Toolのチェック。PP41-介
            else if (!DeviceFormIF.CheckRouteNetworkNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0071);
                result = false;
            }
            // PP24-Cチェック。PP24-F
            else if (!DeviceFormIF.CheckSrcStationNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0041);
                result = false;
            }
            // Access_Devicesのチェック。PP42-介
            else if (!DeviceFormIF.CheckRouteUnitType(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0058);
                result = false;
            }
            // Access_Devicesのチェック。PP43-介
            else if (!DeviceFormIF.CheckRouteIpAddress(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0072);
                result = false;
            }
            // Access_Toolのチェック。PP44-介
            else if (!DeviceFormIF.CheckRouteStationNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0059);
                result = false;
            }
            // Access_Toolのチェック。PP51-介
            else if (!DeviceFormIF.CheckDstNetworkNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0073);
                result = false;
            }
            // Access_Devicesのチェック。PP52-介
            else if (!DeviceFormIF.CheckDstIpAddress(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0074);
                result = false;
            }
            // PP53-Cチェック。PP53-F
            else if (!DeviceFormIF.CheckDstStationNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0043);
                result = false;
            }
            // Access_Devicesのチェック。PP55-介
            else if (!DeviceFormIF.CheckDiffUnitType(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0057);
                result = false;
            }
            // Access_Toolのチェック。PP56-介
            else if (!DeviceFormIF.CheckDiffDstNetworkNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0075);
                result = false;
            }
            // PP57-Cチェック。PP57-F
            else if (!DeviceFormIF.CheckDiffSrcIOAddress(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0076);
                result = false;
            }
            // PP58-Cチェック。PP58-F
            else if (!DeviceFormIF.CheckDiffDstStationNum(ID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0056);
                result = false;
            }

            // SetFocus runs for every failure in the chain, including the local checks that have
            // already focused their own control.
            if (!result)
            {
                // エラーが発生した場合はフォーカスを設定する。
                SetFocus(errorSet);
            }

            return result;
        }

        /// <summary>
        /// 個別ページの値を取得し、データテーブルに設定する。
        /// </summary>
        /// <returns>結果</returns>
        private Boolean SetDataForAddin()
        {
            // Every branch below assigns result, so this starting false is never what is returned.
            Boolean result = false;

            // The set is passed by ref to the AMAccessoryIF calls and shown with the add-in error
            // message when a call fails.
            DataSet errorSet = new DataSet();

            // データテーブル取得。
            System.Data.DataTable accessDeviceTable = m_dataSet.Tables["ACCESS_DEVICES"];


            // デバイス別設定情報の登録・削除処理。
            UInt16 deviceType = (UInt16)m_comboDeviceType.SelectedValue;
            // デバイスID取得。
            UInt16 devID = (UInt16)accessDeviceTable.Rows[0]["DEV_ID"];

            // Inclusive range test for device types handled by the add-in page. For types inside
            // the range, the values from m_controlForRALLEVIK are saved. For types outside it, any
            // add-in record left from an earlier add-in type is removed, so changing the device
            // type away from an add-in type does not leave stale route data behind.
            if ((AMValue.RallevikDeviceKindBase <= deviceType) &&
              (AMValue.RallevikDeviceKindMax >= deviceType))
            {
                // 対象機種がAES, AM01, AM01(Q)のときは、個別ページの値を取得し、データセットに設定する。
                List<UserControl> userControl = new List<UserControl>();
                // The list holds only m_controlForRALLEVIK. AMAccessoryIF.SetData receives it
                // together with devID and deviceType, reports success by its return value and puts
                // error details in errorSet.
                userControl.Add(m_controlForRALLEVIK);

                // 対象の個別画面の値をデータセットに設定し、結果を返却する。
                Boolean isAddinOperateOK = AMAccessoryIF.SetData(devID, deviceType, userControl, ref errorSet);
                // On failure, CanLeavePageOK sees false and skips Commit.
                if (isAddinOperateOK)
                {
                    result = true;
                }
                else
                {
                    String mesErrorMsg = MessagesForRALLEVIK.DefaultToolErrorMsg_0900;
                    MessageHelper.ShowError(this, errorSet, mesErrorMsg);
                    result = false;
                }
            }
            else
            {
                // tblID is only an out argument of GetRallevikID and is not used afterwards.
                UInt16 tblID = 0;
                // 対象機種がAES, AM01, AM01(Q)ではないときは、
                // 対象デバイス別設定情報が存在するときは、削除する。
                Boolean recordFlag = AMAccessoryIF.GetRallevikID(devID, out tblID, TAUse.Route);
                // The lookup is made with TAUse.Route, and RemoveData runs only when a record
                // exists. When no record exists, the method returns true without any further
                // add-in call.
                if (recordFlag)
                {
                    Boolean isAddinOperateOK = AMAccessoryIF.RemoveData(devID, ref errorSet);
                    if (isAddinOperateOK)
                    {
                        result = true;
                    }
                    else
                    {
                        String mesErrorMsg = MessagesForRALLEVIK.DefaultToolErrorMsg_0900;
                        MessageHelper.ShowError(this, errorSet, mesErrorMsg);
                        result = false;
                    }              
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ページ終了可否チェック。
        /// </summary>
        /// <returns>入力チェック正常終了時はtrue。</returns>
        private Boolean CheckBalloon()
        {
            // Tooltip text acts as an error marker: the name validation handler sets a balloon
            // message, and the view-change methods clear the messages. Each later check runs only
            // while result is still true, so the first non-empty tooltip in this order is the one
            // reported.
            Boolean result = true;

            // アクセスデバイス名チェック。
            String message = String.Empty;
            // control is assigned whenever result becomes false, so the Focus call at the end
            // never runs with control still null.
            Control control = null;

            // タブ指定を事前準備。
            TabPage page = m_tabPageNetworkSame;

            // ツールチップが空か判定する。
            message = m_toolTipAccessDeviceName.GetToolTip(m_textAccessDeviceName);
            if (String.Empty != message)
            {
                // メッセージらしきツールチップが存在したら、
                // エラーとする。
                control = m_textAccessDeviceName;
                // For the device name, the currently selected tab is kept, so the tab does not
                // switch. Other fields switch to their own tab.
                page = m_tabControl.SelectedTab;
                result = false;
            }

            // 経由デバイス局番チェック。
            if (result)
            {
                message = m_toolTipSrcStationNumber.GetToolTip(m_numericUpDownSrcStationNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownSrcStationNumber;
                    result = false;
                }
            }

            // 経由デバイスI/Oアドレスチェック。
            if (result)
            {
                message = m_toolTipSrcIOAddress.GetToolTip(m_textSrcIOAddress);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_textSrcIOAddress;
                    result = false;
                }
            }

            // 経由デバイスネットワーク番号チェック。
            if (result)
            {
                message = m_toolTipViaNetworkNumber.GetToolTip(m_numericUpDownViaNetworkNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownViaNetworkNumber;
                    result = false;
                }
            }

            // 経由デバイス局番チェック。
            if (result)
            {
                message = m_toolTipViaStationNumber.GetToolTip(m_numericUpDownViaStationNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownViaStationNumber;
                    result = false;
                }
            }

            // アクセス先ネットワーク番号チェック。
            if (result)
            {
                message = m_toolTipDstNetworkNumber.GetToolTip(m_numericUpDownDstNetworkNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownDstNetworkNumber;
                    result = false;
                }
            }

            // アクセス先局番チェック。
            if (result)
            {
                message = m_toolTipDstStationNumber.GetToolTip(m_numericUpDownDstStationNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownDstStationNumber;
                    result = false;
                }
            }

            // 中継先ユニットI/Oアドレスチェック。
            if (result)
            {
                message = m_toolTipRelayIOAddress.GetToolTip(m_textRelayIOAddress);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_textRelayIOAddress;
                    // The relay and branch fields switch to m_tabPageNetworkDiff, and every other
                    // field uses the m_tabPageNetworkSame default. For example, an empty name
                    // tooltip with a message on the via network number selects the NetworkSame tab
                    // and focuses that field.
                    page = m_tabPageNetworkDiff;
                    result = false;
                }
            }

            // 分岐位置ネットワーク番号チェック。
            if (result)
            {
                message = m_toolTipDiffNetworkNumber.GetToolTip(m_numericUpDownDiffNetworkNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownDiffNetworkNumber;
                    page = m_tabPageNetworkDiff;
                    result = false;
                }
            }

            // 分岐位置局番チェック。
            if (result)
            {
                message = m_toolTipDiffStationNumber.GetToolTip(m_numericUpDownDiffStationNumber);
                if (String.Empty != message)
                {
                    // メッセージらしきツールチップが存在したら、
                    // エラーとする。
                    control = m_numericUpDownDiffStationNumber;
                    page = m_tabPageNetworkDiff;
                    result = false;
                }
            }

            // 判定結果に基づき、バルーン表示を得る。
            if (!result)
            {
                // エラーチェックの場合は、エラー通知。
                MessageHelper.ShowError(this, message);
                // フォーカスを移動。
                m_tabControl.SelectedTab = page;
                // The tab is selected before Focus is called, so the control is on the page being
                // shown.
                control.Focus();
            }

            return result;
        }

        /// <summary>
        /// ページ終了可否チェック処理。
        /// </summary>
        /// <returns>入力チェック正常終了時はtrue。</returns>
        private Boolean CanLeavePageCancel()
        {
            // 結果確認。
            Boolean result = true;

            // 編集中のデータがあるかチェックする。
            Boolean isEditing = this.IsEditing();
            // When nothing is being edited, no prompt appears and DeviceFormIF.Cancel runs
            // directly.
            if (isEditing)
            {
                // 編集中のデータがある場合は、ユーザの意思を確認する。

                // 確認メッセージを作成し表示する。
                string msg = Messages.AccessDeviceSettingControl_ConfirmCancel;
                // Button2 is the Cancel button of OKCancel, so it is the default. Any result other
                // than OK, such as closing the dialog, keeps the page open.
                DialogResult comResult = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                if (DialogResult.OK != comResult)
                {
                    // ユーザがキャンセルを選択した場合は遷移しない。
                    result = false;
                }
            }

            // Cancel is called only when leaving is allowed, so declining the prompt keeps the
            // edited data.
            if (result)
            {
                // 編集中データのクリア。
                DeviceFormIF.Cancel();
            }

            return result;
        }

        /// <summary>
        /// ページ離脱時処理。
        /// </summary>
        /// <param name="pageData">対象ページ。</param>
        public override void LeavePage(PageData pageData)
        {
            // ワークデータをページデータに格納する。
            PageResult = m_workPageResult;
        }
        #endregion

        #region ページ編集中か確認する。
        /// <summary>
        /// ページ編集中か確認する。
        /// </summary>
        /// <returns>結果。編集中のとき、trueを返却する。</returns>
        public override Boolean IsEditing()
        {
            // m_editing is set true by the name and comment validation handlers. The name handler
            // sets it even when validation fails, while the comment handler sets it only on
            // success.
            return m_editing;
        }
        #endregion

        #region 編集対象部品の変更イベント。
        #region ボタンの押下したとき
        /// <summary>
        /// [OK]ボタンを押下したとき。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The result is stored before PageClosed is raised, so CanLeavePage reads OK and runs
            // the input checks.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// [戻る]ボタンを押下したとき。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Storing Cancel sends CanLeavePage to the confirmation path. A refusal there resets
            // the value to None.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #region テキストボックスのイベント
        #region テキストの内容が変更しようとしたとき
        /// <summary>
        /// [アクセスデバイス名]のTextChangingのイベント。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void TextChangingTextAccessDeviceName(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // CheckEditing is applied to the proposed text. A rejected change is cancelled, so the
            // text box keeps its previous value.
            Boolean result = ItemHelper.CheckEditing("DEVICES_NAME", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region 妥当性検査
        /// <summary>
        /// [アクセスデバイス名]のTextValidatingのイベント。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void TextValidatingTextAccessDeviceName(object sender, CustomTextBoxTextValidatingEventArgs e)
        { 
            // An invalid name only shows a balloon and does not cancel validation, so the user can
            // move on. The tooltip left behind makes CheckBalloon block leaving the page later.
            Boolean result = ItemHelper.CheckEdited("DEVICES_NAME", e.NextText);
            // エラー要素判定。
            if (!result)
            {
                // エラーチェックの場合は、エラー通知。

                // エラー検査結果情報を構造体で返却する為に、
                // エラー内容の構造体を作成する。
                // 項目
                String item = this.m_labelAccessDeviceName.Text;
                // エラーメッセージ
                String msg = MessageHelper.MakeErrorNote(new object[] { item });
                // The error set carries a note built from the label text, and it is disposed in
                // the finally block after the balloon has been set.
                DataSet errorSet = MessageHelper.MakeErrorSet(21766UL, 0UL,
                    new object[] { 0, String.Empty, msg });

                // The finally block disposes the error set even when SetBalloon throws.
                try
                {
                    // ツールチップのタイトル
                    String title = Properties.Resources.AccessDeviceSettingControl_m_toolTipAccessDeviceName_Title;

                    // バルーン表示を指示する。
                    MessageHelper.SetBalloon(m_textAccessDeviceName, m_toolTipAccessDeviceName, errorSet, title);
                }
                finally
                {
                    if (null != errorSet)
                    {
                        errorSet.Dispose();
                    }
                }
            }
            else
            {
                // ツールチップをクリアする。
                m_toolTipAccessDeviceName.SetToolTip(m_textAccessDeviceName, String.Empty);
            }

            // 編集フラグをtrueに設定する。
            m_editing = true;
        }
        #endregion

        #region テキストの内容が変更しようとしたとき
        /// <summary>
        /// [コメント]のTextChangingのイベント。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void TextChangingTextComment(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            Boolean result = ItemHelper.CheckEditing("DEVICE_COMMENT", e.NextText);
            if (!result)
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region 妥当性検査
        /// <summary>
        /// [コメント]のTextValidatingのイベント。
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベント情報</param>
        private void TextValidatingTextComment(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // An invalid comment cancels validation and returns before m_editing is set, so it
            // does not mark the page as edited, unlike the name handler.
            Boolean result = ItemHelper.CheckEdited("DEVICE_COMMENT", e.NextText);
            // エラー要素判定。
            if (!result)
            {
                // エラーの場合は、入力をキャンセルする。
                e.Cancel = true;
                return;
            }

            // 編集フラグをtrueに設定する。
            m_editing = true;
        }
        #endregion
        #endregion
        #endregion

    }
}
