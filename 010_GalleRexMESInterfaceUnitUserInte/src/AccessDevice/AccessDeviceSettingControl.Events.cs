/*
 * Handles the input events of the access device settings page: the device type and multi-CPU
 * combos, the same-network and different-network check boxes, the source, via, destination and
 * relay unit combos, and the IO address, station number, network number and IP address fields.
 * Combo and check box handlers store the new value through the matching Set method, and the
 * route-related ones then call ChangeRouteImage. A device type change first runs a chain of checks
 * and cancels the selection if any check fails. Text fields are checked on each pending change
 * with ItemHelper.CheckEditing and on commit with ItemHelper.CheckEdited under the same item key,
 * and failures appear as balloons. Commit and selection handlers set m_editing, and every combo
 * and check box handler except the multi-CPU one does nothing while its m_ignoreChanged flag is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using Messages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using MessagesForRALLEVIK = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.MessagesForRALLEVIK;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// アクセス装置のデータの設定コントロールのクラスです。
    /// </summary>
    public partial class AccessDeviceSettingControl : PageControl
    {
        #region イベント

        #region メニューの選択イベント

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// 機器種別
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboDeviceType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // While m_ignoreChangedDeviceType is set, the handler does nothing: no check runs, the
            // change is not cancelled and the page is not marked edited.
            if (!m_ignoreChangedDeviceType)
            {
                // The candidate kind comes from the event args and is written into the combo
                // before ViewToData and the device checks below run, so those steps run with the
                // new kind already in the combo.
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;
                m_comboDeviceType.SelectedValue = nextSelectedKind;

                // 機器名称チェック
                ViewToData();
                // devNameErrorInfo is filled by CheckDeviceUpdate, errorInfo collects only the
                // rows to show in the message box, and localPortErrorInfo is shared by the two
                // later checks.
                DataSet devNameErrorInfo;
                DataSet errorInfo = new DataSet();
                DataSet localPortErrorInfo = new DataSet();
                // Stays true unless the device check leaves at least one error row whose code is
                // not 8962; false cancels the change below.
                bool localPortValueRange = true;
                // The page's FormKeyList is passed to DeleteParentError together with the result
                // of CheckDeviceUpdate for this page's single ID.
                List<PageControl.FormKeys> mantainFormKey = FormKeyList;

                // The ERROR table is inspected only when DeleteParentError returns false; a true
                // result goes straight on to the global label check.
                if (!DeleteParentError(mantainFormKey, DeviceFormIF.CheckDeviceUpdate(new ushort[] { this.ID }, out devNameErrorInfo), ref devNameErrorInfo))
                {
                    // If the set has no ERROR table, nothing is collected and the change goes on
                    // to the next check.
                    if (devNameErrorInfo.Tables.Contains("ERROR"))
                    {
                        // ローカルポート番号の範囲エラー(8962)だった場合は、MessageBox表示したいので、それ以外のエラーの場合はBalloon表示にする
                        var errorTable = from blRow in devNameErrorInfo.Tables["ERROR"].AsEnumerable()
                                         where 8962 != (ulong)blRow.Field<decimal>("ERROR_CODE")
                                         select blRow;
                        // Rows with ERROR_CODE 8962 are filtered out, so a set whose only errors
                        // are 8962 leaves the query empty and does not stop the change; a set
                        // holding 8962 and any other code leaves one row and cancels it.
                        if (errorTable.Count() > 0)
                        {
                            localPortValueRange = false;
                            // CopyToDataTable is called only when the query has rows, because it
                            // throws on an empty sequence; the copy gets the source table's name
                            // so the error set still holds a table named ERROR.
                            DataTable localErrorTable = errorTable.CopyToDataTable();
                            localErrorTable.TableName = devNameErrorInfo.Tables["ERROR"].TableName;
                            errorInfo.Tables.Add(localErrorTable);
                        }
                    }
                }

                // The remaining errors go to a message box through MessageHelper.ShowError, and
                // e.Cancel keeps the old device type; no later check runs.
                if (!localPortValueRange)
                {
                    MessageHelper.ShowError(this, errorInfo, 1, Messages.DefaultToolErrorMsg_0006);
                    e.Cancel = true;
                    return;
                }

                // とエラーの場合は、他パラのチェックはしなくてもいいので、確認を先に行う。
                if (!CheckReleaseRelationGlobalLabel())
                {
                    // キャンセルされた場合、コンボボックスの選択状態は変更しない
                    e.Cancel = true;
                    return;
                }

                // CheckSetDeviceType receives localPortErrorInfo by ref, and when it returns false
                // that set is what ShowError displays before the change is cancelled.
                if (!CheckSetDeviceType(nextSelectedKind, ref localPortErrorInfo))
                {
                    MessageHelper.ShowError(this, localPortErrorInfo, MessagesForRALLEVIK.DefaultToolErrorMsg_0900);
                    e.Cancel = true;
                    return;
                }

                // ここから機種を変更するときの各画面内調整処理を行う。
                if (!RebuildRallevikDataAddress(nextSelectedKind, ref localPortErrorInfo))
                {
                    // RebuildRallevikDataAddress is reached only after the name check, the global
                    // label check and CheckSetDeviceType have passed; a false result shows the
                    // same message as the previous step and cancels.
                    MessageHelper.ShowError(this, localPortErrorInfo, MessagesForRALLEVIK.DefaultToolErrorMsg_0900);
                    e.Cancel = true;
                    return;
                }

                // The new kind is stored and the route image redrawn only after all four steps
                // succeed, so any cancel above leaves the stored device type untouched.
                SetDeviceType(nextSelectedKind);

                ChangeRouteImage();

                // Marks the page edited only on the successful path; a cancelled change returns
                // before this line.
                m_editing = true;
            }
        }

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// マルチCPU設定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboMultiCPU(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Unlike the other combo handlers, this one has no ignore flag and stores nothing: it
            // only redraws the route image and marks the page edited, whatever the next value is.
            ChangeRouteImage();

            m_editing = true;
        }

        #endregion

        #region タブページの選択イベント

        /// <summary>
        /// タブページの変更処理前
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void ChangingTabPage(object sender, TabControlCancelEventArgs e)
        {
            // 異ネットワーク中継アクセス系に移動のみチェック
            if (e.TabPage == m_tabPageNetworkDiff)
            {
                // 同一ネットワーク定義取得
                ushort networkSame = GetNetworkSame();
                // 送信元ユニット機種
                ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;
                // 自局機器種別
                ushort deviceType = (ushort)m_comboDeviceType.SelectedValue;

                // 自局機器種別がPC(5)の場合 または 自局機器種別がOPE対象機器管理アドインの範囲の場合
                if (5 == deviceType || 
                   (AMValue.RallevikDeviceKindBase <= deviceType && AMValue.RallevikDeviceKindMax >= deviceType))
                {
                    // 異ネットワークに切り替えられませんメッセージ表示
                    string message = Messages.AccessDeviceSettingControl_CannotChangeTabPage;
                    // A move to the different-network tab is refused when the device type is PC
                    // (5) or lies in the RALLEVIK device kind range. The other conditions are not
                    // tested in that case.
                    MessageHelper.ShowError(this, message);
                    // Cancelling keeps the current tab selected. The checks apply only when the
                    // target is m_tabPageNetworkDiff, so every other tab change passes with no
                    // check.
                    e.Cancel = true;
                    return;
                }

                // 同一ネットワーク定義が同一ネットワーク(1)でない場合
                if (1 != networkSame)
                {
                    // 異ネットワークに切り替えられませんメッセージ表示
                    string message = Messages.AccessDeviceSettingControl_CannotChangeTabPage;
                    // Reached only when the device type check passed; any value from
                    // GetNetworkSame other than 1 also blocks the move, with the same message.
                    MessageHelper.ShowError(this, message);
                    e.Cancel = true;
                    return;
                }

                // 送信元ユニット機種が6の場合
                if (6 == srcUnitType)
                {
                    // 異ネットワークに切り替えられませんメッセージ表示
                    string message = Messages.AccessDeviceSettingControl_CannotChangeTabPage;
                    // Last check: a source unit type of 6 blocks the move too, so the move goes
                    // ahead only when all three checks pass.
                    MessageHelper.ShowError(this, message);
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion

        #region 同一ネットワークを使用する

        /// <summary>
        /// チェックボックスの状態変更
        /// 同一ネットワーク
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">状態変更イベントの情報</param>
        void CheckedChangedCheckNetworkSame(object sender, EventArgs e)
        {
            // The check state is mapped to 1 when checked and 0 when cleared before SetNetworkSame
            // stores it; nothing happens while m_ignoreChangedNetworkSame is set.
            if (!m_ignoreChangedNetworkSame)
            {
                if (m_checkNetworkSame.Checked)
                {
                    // 同一ネットワークを選択した設定を格納
                    SetNetworkSame(1);
                }
                else
                {
                    // 同一ネットワーク以外を選択した設定を格納
                    SetNetworkSame(0);
                }

                // ChangeRouteImage runs after the new value is stored, the same store-then-redraw
                // order used by the other route handlers.
                ChangeRouteImage();

                m_editing = true;
            }
        }
        #endregion

        #region 送信元ユニット

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// 送信元ユニット機種
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboSrcUnitType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The kind stored here is also read back from m_comboSrcUnitType by
            // GetItemKeyDstStationNumber, so this selection decides which key validates the
            // destination station number.
            if (!m_ignoreChangedSrcUnitType)
            {
                // The value comes from the event args rather than the combo's current selection,
                // since the handler runs before the change is committed.
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;

                SetSrcUnitType(nextSelectedKind);
                ChangeRouteImage();

                m_editing = true;
            }
        }

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// 送信元経由方式
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboSrcViaMethod(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The via method chosen here is read back by GetItemKeyDstStationNumber when the
            // source unit type is 6, so it also affects the destination station number key.
            if (!m_ignoreChangedSrcViaMethod)
            {
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;

                SetSrcViaMethod(nextSelectedKind);
                ChangeRouteImage();

                m_editing = true;
            }
        }



        /// <summary>
        /// 入力中のイベントハンドラ
        /// 送信元ユニット IO先頭号機指定処理 (Q系、LnHCPU、AnUCPU対応)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingTextSrcIOAddress(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Runs for each pending text change; a false result from CheckEditing under
            // SOURCE_IO_ADDRESS sets e.Cancel, which rejects the pending text.
            var isValid = ItemHelper.CheckEditing("SOURCE_IO_ADDRESS", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 送信元ユニット IO先頭号機指定処理 (Q系、LnHCPU、AnUCPU対応)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingTextSrcIOAddress(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // The committed text is checked with CheckEdited under the same key as the per-change
            // check. A failure only shows a balloon, since e.Cancel is not set here, and the rest
            // of the handler still runs.
            var isValid = ItemHelper.CheckEdited("SOURCE_IO_ADDRESS", e.NextText);
            if (!isValid)
            {
                // The error set is built for code 20834 with no arguments and is disposed once the
                // balloon has been set.
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(20834, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipIOAddress_Title;
                    MessageHelper.SetBalloon(m_textSrcIOAddress, m_toolTipSrcIOAddress, errorInfo, title);
                }
            }
            else
            {
                // On success the tooltip text is cleared, so an error text from an earlier failed
                // commit does not stay on the field.
                m_toolTipSrcIOAddress.SetToolTip(m_textSrcIOAddress, string.Empty);
            }

            // 先頭に0埋めされた値を入力した場合、DBから取得して表示している値とは異なる値となり、
            // イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                CustomTextBox textBoxIOAddress = sender as CustomTextBox;
                // Leading zeros are trimmed after upper-casing: 00a0 becomes A0, and an all-zero
                // entry such as 000 trims to empty and is reset to 0.
                string val = e.NextText.ToUpper().TrimStart('0');
                if (string.IsNullOrEmpty(val))
                {
                    // 空になった場合は0とする
                    val = "0";
                }
                // The trimmed value is written back even when CheckEdited failed above; an empty
                // entry is left as it is.
                textBoxIOAddress.Text = val;
            }

            // 編集
            m_editing = true;
        }


        /// <summary>
        /// 入力中のイベントハンドラ
        /// 送信元ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingSrcStationNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Same per-change rejection as the IO address, under the SOURCE_STATION_NUMBER key.
            var isValid = ItemHelper.CheckEditing("SOURCE_STATION_NUMBER", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 送信元ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingSrcStationNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Mirrors the IO address commit but uses code 22018 and the station number title, with
            // the balloon on the source station number field.
            var isValid = ItemHelper.CheckEdited("SOURCE_STATION_NUMBER", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(22018, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipStationNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownSrcStationNumber, m_toolTipSrcStationNumber, errorInfo, title);
                }
            }
            else
            {
                // Clears any earlier error text on a valid value; the value is then reparsed as
                // ushort below, so 007 is rewritten as 7.
                m_toolTipSrcStationNumber.SetToolTip(m_numericUpDownSrcStationNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }

        #endregion

        #region 経由ユニット

        /// <summary>
        /// 入力中のイベントハンドラ
        /// 経由ユニット 自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingViaNetworkNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-change check for the via unit network number under
            // ROUTING_SYSTEM_NETWORK_NUMBER.
            var isValid = ItemHelper.CheckEditing("ROUTING_SYSTEM_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 経由ユニット 自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingViaNetworkNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // A failure shows code 22020 as a balloon; as in the other numeric fields, a non-empty
            // value is then reparsed as ushort and written back without leading zeros.
            var isValid = ItemHelper.CheckEdited("ROUTING_SYSTEM_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(22020, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipNetworkNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownViaNetworkNumber, m_toolTipViaNetworkNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipViaNetworkNumber.SetToolTip(m_numericUpDownViaNetworkNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }


        /// <summary>
        /// 入力確定のイベントハンドラ
        /// IPアドレス
        /// 経由ユニット IPアドレス
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void IPTextValidatingIPAddressVia(object sender, IPAddressControlIPTextValidatingEventArgs e)
        {
            // A blank address is accepted: any old tooltip text and balloon are removed, the page
            // is marked edited and the format check is skipped.
            if (IPAddressControl.IsBlank(e.NextIPText))
            {
                // 入力なしOKなのでBalloon無しで終わる
                m_toolTipIpAddressVia.SetToolTip(m_ipAddressVia, string.Empty);
                m_ipAddressVia.RemoveBalloon(m_toolTipIpAddressVia);

                // 編集
                m_editing = true;
                // Returning here keeps CheckIPAddress from ever seeing blank text.
                return;
            }

            // 入力確定時にIPアドレス形式の値が入力されていない場合
            if (!IPAddressControl.CheckIPAddress(e.NextIPText))
            {
                /* 表示エラーメッセージ構築 */
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(20801, 0, new object[] { 0, string.Empty }))
                {
                    // An address that fails CheckIPAddress gets code 20801 with the arguments 0
                    // and an empty string, and the same set feeds both SetBalloon and
                    // SetBalloonToIpAddress.
                    string title = Properties.Resources.NetworkSettingControl_m_toolTipIpAddress_Title;

                    // Tool Tip表示
                    MessageHelper.SetBalloon(m_ipAddressVia, m_toolTipIpAddressVia, errorInfo, title);

                    // 再編集のみ可能な状態へ遷移（確定不可）
                    MessageHelper.SetBalloonToIpAddress(m_ipAddressVia, m_toolTipIpAddressVia, errorInfo, title);
                }
            }
            else
            {
                // 入力確定時にエラーがなかった際はToolTipのメッセージを削除
                m_toolTipIpAddressVia.SetToolTip(m_ipAddressVia, string.Empty);
                // A valid address clears both the tooltip text and the balloon, as the blank case
                // does; the page is marked edited on every path.
                m_ipAddressVia.RemoveBalloon(m_toolTipIpAddressVia);
            }

            // 編集
            m_editing = true;
        }

        /// <summary>
        /// 入力中のイベントハンドラ
        /// 経由ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingViaStationNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-change check for the via unit station number under
            // ROUTING_SYSTEM_STATION_NUMBER.
            var isValid = ItemHelper.CheckEditing("ROUTING_SYSTEM_STATION_NUMBER", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 経由ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingViaStationNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // A failure shows code 22019 with the station number title on the via station number
            // field.
            var isValid = ItemHelper.CheckEdited("ROUTING_SYSTEM_STATION_NUMBER", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(22019, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipStationNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownViaStationNumber, m_toolTipViaStationNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipViaStationNumber.SetToolTip(m_numericUpDownViaStationNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// 経由ユニット機種
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboViaUnitType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Stores the via unit type without redrawing the route image, unlike the source unit
            // handlers.
            if (!m_ignoreChangedViaUnitType)
            {
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;

                SetViaUnitType(nextSelectedKind);

                m_editing = true;
            }
        }

        #endregion

        #region 相手先

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// 相手先機種
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboDstUnitType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The destination unit type is stored the same way, also without a route redraw.
            if (!m_ignoreChangedDstUnitType)
            {
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;

                SetDstUnitType(nextSelectedKind);

                m_editing = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// IPアドレス
        /// 相手先ユニット IPアドレス
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void IPTextValidatingIPAddressDst(object sender, IPAddressControlIPTextValidatingEventArgs e)
        {
            // Same blank, invalid and valid handling as the via address, applied to the
            // destination field and its own tooltip.
            if (IPAddressControl.IsBlank(e.NextIPText))
            {
                // 入力なしOKなのでBalloon無しで終わる
                m_toolTipIpAddressDst.SetToolTip(m_ipAddressDst, string.Empty);
                m_ipAddressDst.RemoveBalloon(m_toolTipIpAddressDst);

                // 編集
                m_editing = true;
                return;
            }

            // 入力確定時にIPアドレス形式の値が入力されていない場合
            if (!IPAddressControl.CheckIPAddress(e.NextIPText))
            {
                /* 表示エラーメッセージ構築 */
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(20801, 0, new object[] { 0, string.Empty }))
                {
                    string title = Properties.Resources.NetworkSettingControl_m_toolTipIpAddress_Title;

                    // Tool Tip表示
                    MessageHelper.SetBalloon(m_ipAddressDst, m_toolTipIpAddressDst, errorInfo, title);

                    // 再編集のみ可能な状態へ遷移（確定不可）
                    MessageHelper.SetBalloonToIpAddress(m_ipAddressDst, m_toolTipIpAddressDst, errorInfo, title);
                }
            }
            else
            {
                // 入力確定時にエラーがなかった際はToolTipのメッセージを削除
                m_toolTipIpAddressDst.SetToolTip(m_ipAddressDst, string.Empty);
                m_ipAddressDst.RemoveBalloon(m_toolTipIpAddressDst);
            }

            // 編集
            m_editing = true;
        }


        /// <summary>
        /// 入力中のイベントハンドラ
        /// 相手先ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingDstStationNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // The key depends on the source unit selection, so both the per-change and the commit
            // checks resolve it through GetItemKeyDstStationNumber.
            var itemKey = GetItemKeyDstStationNumber();
            var isValid = ItemHelper.CheckEditing(itemKey, e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 相手先ユニット 局番
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingDstStationNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            var itemKey = GetItemKeyDstStationNumber();
            // The key is resolved again at commit, so a source unit or via method change made
            // after typing is taken into account.
            var isValid = ItemHelper.CheckEdited(itemKey, e.NextText);
            if (!isValid)
            {
                // GetErrorDstStationNumber builds the error set that matches the key, and this
                // using block disposes it after the balloon is set.
                using (DataSet errorInfo = GetErrorDstStationNumber(itemKey))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipStationNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownDstStationNumber, m_toolTipDstStationNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipDstStationNumber.SetToolTip(m_numericUpDownDstStationNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }

        /// <summary>
        /// 入力確定処理のエラーメッセージ格納先ItemKeyを返却する
        /// 相手先ユニット 局番
        /// </summary>
        /// <returns>ItemKey</returns>
        private string GetItemKeyDstStationNumber()
        {
            // Starts from the default key and overrides it from the source unit type: 4 selects
            // the CCLINK key, 6 with via method 1 selects the UNIT_NO_ROUTE key, and anything else
            // keeps the default.
            string itemKey = "DESTINATION_STATION_NUMBER";

            // ushort.MaxValue marks an empty selection and matches neither 4 nor 6, so with no
            // source unit selected the default key is returned.
            ushort nextSelectedKind = ushort.MaxValue;
            // 送信元機種が選択されていれば、値を取得
            if (m_comboSrcUnitType.SelectedValue != null)
            {
                nextSelectedKind = (ushort)m_comboSrcUnitType.SelectedValue;
            }
            
            // (CCLink・号機別管理)
            if (4 == nextSelectedKind)
            {
                // 送信元ユニット機種がCCLink・号機別管理
                itemKey = "DESTINATION_STATION_NUMBER_CCLINK";
            }
            else if (6 == nextSelectedKind)
            {
                // Read only when the source type is 6; type 6 with via method 2, for example,
                // falls through and keeps DESTINATION_STATION_NUMBER.
                ushort nextSelectedKindViaType = (ushort)m_comboSrcViaMethod.SelectedValue;
                if (1 == nextSelectedKindViaType)
                {
                    // ネットワーク部経由方式が1経路
                    itemKey = "DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE";
                }
            }

            return itemKey; 
        }

        /// <summary>
        /// エラー情報DataSetを返却する
        /// 相手先ユニット 局番
        /// </summary>
        /// <param name="itemKey">エラーメッセージ格納先</param>
        /// <returns>エラー情報DataSet</returns>
        private DataSet GetErrorDstStationNumber(string itemKey)
        {
            // Each key from GetItemKeyDstStationNumber maps to its own error code: CCLINK to
            // 22022, UNIT_NO_ROUTE to 22023, and any other key, the default included, to 22021.
            // The caller disposes the returned set.
            DataSet errInfo = null;

            // エラーメッセージ格納先ItemKeyのエラー情報DataSetを作成する
            if ("DESTINATION_STATION_NUMBER_CCLINK" == itemKey)
            {
                errInfo = MessageHelper.MakeErrorSet(22022, 0, new object[0]);
            }
            else if ("DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE" == itemKey)
            {
                errInfo = MessageHelper.MakeErrorSet(22023, 0, new object[0]);
            }
            else
            {
                errInfo = MessageHelper.MakeErrorSet(22021, 0, new object[0]);
            }
            return errInfo;
        }

        /// <summary>
        /// 入力中のイベントハンドラ
        /// 相手先ユニット 自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingDstNetworkNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-change check for the destination network number under
            // DESTINATION_NETWORK_NUMBER.
            var isValid = ItemHelper.CheckEditing("DESTINATION_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 相手先ユニット 自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingDstNetworkNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // A failure shows code 22024 with the network number title on the destination network
            // number field.
            var isValid = ItemHelper.CheckEdited("DESTINATION_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(22024, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipNetworkNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownDstNetworkNumber, m_toolTipDstNetworkNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipDstNetworkNumber.SetToolTip(m_numericUpDownDstNetworkNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }
        #endregion

        #region 異ネットワークを使用する

        /// <summary>
        /// チェックボックスの状態変更
        /// 異ネットワーク
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">状態変更イベントの情報</param>
        void CheckedChangedCheckNetworkDiff(object sender, EventArgs e)
        {

            // Mirrors the same-network check box: 1 when checked and 0 when cleared are stored
            // with SetNetworkDiff, then the route image is redrawn.
            if (!m_ignoreChangedNetworkDiff)
            {
                if (m_checkNetworkDiff.Checked)
                {
                    // 異ネットワークを選択した設定を格納
                    SetNetworkDiff(1);
                }
                else
                {
                    // 異ネットワークを未選択の設定を格納
                    SetNetworkDiff(0);
                }

                ChangeRouteImage();

                m_editing = true;
            }
        }
        #endregion

        #region 中継ユニット

        /// <summary>
        /// コンボボックスの変更処理前の値設定
        /// Diff中継ユニット
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void SelectionChangingComboRelayUnitType(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The relay type is read back from m_comboRelayUnitType by GetItemKeyDiffStationNumber
            // to pick the relay station number key; no route redraw happens here.
            if (!m_ignoreChangedRelayUnitType)
            {
                ushort nextSelectedKind = (ushort)e.NextSelectedValue;

                SetRelayUnitType(nextSelectedKind);

                m_editing = true;
            }
        }

        /// <summary>
        /// 入力中のイベントハンドラ
        /// 中継ユニット IO先頭号機
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingTextRelayIOAddress(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-change check for the relay IO address under D-SOURCE_IO_ADDRESS.
            var isValid = ItemHelper.CheckEditing("D-SOURCE_IO_ADDRESS", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// 中継ユニット IO先頭号機
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingTextRelayIOAddress(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Uses the same error code 20834 and IO address title as the source IO address, with
            // its own tooltip on the relay field.
            var isValid = ItemHelper.CheckEdited("D-SOURCE_IO_ADDRESS", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(20834, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipIOAddress_Title;
                    MessageHelper.SetBalloon(m_textRelayIOAddress, m_toolTipRelayIOAddress, errorInfo, title);
                }
            }
            else
            {
                m_toolTipRelayIOAddress.SetToolTip(m_textRelayIOAddress, string.Empty);
            }

            // 先頭に0埋めされた値を入力した場合、DBから取得して表示している値とは異なる値となり、
            // イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                CustomTextBox textBoxIOAddress = sender as CustomTextBox;
                // Same trimming as the source IO address: 0ff becomes FF, and 0 stays 0.
                string val = e.NextText.ToUpper().TrimStart('0');
                if (string.IsNullOrEmpty(val))
                {
                    // 空になった場合は0とする
                    val = "0";
                }
                textBoxIOAddress.Text = val;
            }

            // 編集
            m_editing = true;
        }

        /// <summary>
        /// 入力中のイベントハンドラ
        /// Diff局番指定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingDiffStationNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Key chosen from the relay unit type through GetItemKeyDiffStationNumber, the same
            // way at both the per-change and the commit check.
            var itemKey = GetItemKeyDiffStationNumber();
            var isValid = ItemHelper.CheckEditing(itemKey, e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// Diff局番指定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingDiffStationNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // Resolved again at commit, so a relay unit type changed after typing picks the
            // matching key and error code.
            var itemKey = GetItemKeyDiffStationNumber();
            var isValid = ItemHelper.CheckEdited(itemKey, e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = GetErrorDiffStationNumber(itemKey))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipStationNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownDiffStationNumber, m_toolTipDiffStationNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipDiffStationNumber.SetToolTip(m_numericUpDownDiffStationNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }

        /// <summary>
        /// 入力確定処理のエラーメッセージ格納先ItemKeyを返却する
        /// Diff局番指定
        /// </summary>
        /// <returns>ItemKey</returns>
        private string GetItemKeyDiffStationNumber()
        {
            // Only the relay unit type decides the key: 4 selects the CCLINK variant, and any
            // other value, or no selection through the ushort.MaxValue default, keeps
            // D-DESTINATION_STATION_NUMBER.
            string itemKey = "D-DESTINATION_STATION_NUMBER";

            ushort nextSelectedKind = ushort.MaxValue;
            // 中継ユニット機種が選択されていれば、値を取得
            if (m_comboRelayUnitType.SelectedValue != null)
            {
                nextSelectedKind = (ushort)m_comboRelayUnitType.SelectedValue;
            }
            
            // (CCLink・号機別管理)
            if (4 == nextSelectedKind)
            {
                // 中継ユニット機種がCCLink・号機別管理
                itemKey = "D-DESTINATION_STATION_NUMBER_CCLINK";
            }

            return itemKey; 
        }

        /// <summary>
        /// エラー情報DataSetを返却する
        /// Diff局番指定
        /// </summary>
        /// <param name="itemKey">エラーメッセージ格納先</param>
        /// <returns>エラー情報DataSet</returns>
        private DataSet GetErrorDiffStationNumber(string itemKey)
        {
            // The CCLINK key maps to code 22026 and every other key to 22025; the caller disposes
            // the returned set.
            DataSet errInfo = null;

            // エラーメッセージ格納先ItemKeyのエラー情報DataSetを作成する
            if ("D-DESTINATION_STATION_NUMBER_CCLINK" == itemKey)
            {
                errInfo = MessageHelper.MakeErrorSet(22026, 0, new object[0]);
            }
            else
            {
                errInfo = MessageHelper.MakeErrorSet(22025, 0, new object[0]);
            }
            return errInfo;
        }

        /// <summary>
        /// 入力中のイベントハンドラ
        /// Diff自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextChangingDiffNetworkNumber(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Per-change check for the relay network number under D-DESTINATION_NETWORK_NUMBER.
            var isValid = ItemHelper.CheckEditing("D-DESTINATION_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力確定のイベントハンドラ
        /// Diff自ネットワーク番号
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">変更イベントの情報</param>
        void TextValidatingDiffNetworkNumber(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // A failure shows code 22027 with the network number title; a non-empty value is then
            // reparsed as ushort and written back.
            var isValid = ItemHelper.CheckEdited("D-DESTINATION_NETWORK_NUMBER", e.NextText);
            if (!isValid)
            {
                using (DataSet errorInfo = MessageHelper.MakeErrorSet(22027, 0, new object[0]))
                {
                    string title = Properties.Resources.AccessDeviceSettingControl_m_toolTipNetworkNumber_Title;
                    MessageHelper.SetBalloon(m_numericUpDownDiffNetworkNumber, m_toolTipDiffNetworkNumber, errorInfo, title);
                }
            }
            else
            {
                m_toolTipDiffNetworkNumber.SetToolTip(m_numericUpDownDiffNetworkNumber, string.Empty);
            }

            // 先頭に0が付いた値を入力した場合、イベントによって入力された値として扱われるため、編集したと判断されてしまう。
            // 入力された時点で0を削って設定することで編集したと判断されないようにする。
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }

            // 編集
            m_editing = true;
        }
        #endregion
        #endregion
    }
}
