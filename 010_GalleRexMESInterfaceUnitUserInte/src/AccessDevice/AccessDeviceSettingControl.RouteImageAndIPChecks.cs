/*
 * Drives part of the access device settings page: it picks the route diagram, checks the via and
 * destination IP address entries, shows and hides input balloons, and restores default values when
 * inputs are re-enabled. It also manages the label import source option and rebuilds device data
 * when the device type changes. The IP checks share one gate: the same-network value from
 * GetNetworkSame must be 1 and the source unit type must be 6, and then the routing method decides
 * which address is checked. The import source checkbox is guarded by
 * m_ignoreChangedImportSourceSetting, so only changes the user makes run its handler. The
 * communication button runs a fixed chain in which any failing step stops the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// アクセスデバイス設定の入力コンポーネント
    /// </summary>
    public partial class AccessDeviceSettingControl : PageControl
    {
        #region Airdo

        /// <summary>
        /// 経路指定イメージを切り替える
        /// </summary>
        private void ChangeRouteImage()
        {
            //OPD担当追加
            ushort devType = (ushort)m_comboDeviceType.SelectedValue;
            // The diagram is chosen in one of two ways: device types inside the RALLEVIK range ask the
            // accessory interface for it, and all others build it from the five route settings.
            Image img;
            // dsOut is only passed through to GetImage; nothing here reads what comes back in it.
            DataSet dsOut = new DataSet();
            bool blRallevikRet = false;

            // Both bounds are inclusive, so a device type equal to the base or the max value also
            // takes the accessory path.
            if ((AMValue.RallevikDeviceKindBase <= devType) &&
                (AMValue.RallevikDeviceKindMax >= devType))
            {
                blRallevikRet = AMAccessoryIF.GetImage(devType, out img, ref dsOut);
                // When the lookup fails, img is replaced by a warning bitmap. ToBitmap builds a
                // new Bitmap, so the reference check below sees a different object and the warning
                // is always shown.
                if (!blRallevikRet)
                {
                    //"取得に失敗しました。
                    img = SystemIcons.Warning.ToBitmap();
                }
            }
            else
            {
                // アクセスデバイス情報を取得
                ushort multiCpu = (ushort)m_comboMultiCPU.SelectedValue;
                // The same-network and other-network values come from helper methods, not directly
                // from combo boxes like the other three inputs.
                ushort networkSame = GetNetworkSame();
                ushort networkDiff = GetNetworkDiff();
                ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;
                ushort srcViaMethod = (ushort)m_comboSrcViaMethod.SelectedValue;

                // 経路指定図を取得
                img = AccessDeviceCommon.GetRouteImage(multiCpu, networkSame, networkDiff, srcUnitType, srcViaMethod);
            }

            // This compares object references, not pixels. The PictureBox is only reassigned when
            // a different Image object was produced.
            if (img != m_pictureRoute.Image)
            {
                // 値に変更があったものだけ
                m_pictureRoute.Image = img;
            }
        }

        // OPDは標準自局と同じフォルダの経路指定図を利用する。
        // ChangeRouteImageはMelsecと変更が移入するので関数を分けて対応する。
        private void ChangeRouteImageForRallevik()
        {
            // Unlike ChangeRouteImage, there is no range check here, so GetImage is asked for
            // whatever device type is selected.
            ushort devType = (ushort)m_comboDeviceType.SelectedValue;
            Image img;
            DataSet dsOut = new DataSet();
            bool retFlg = AMAccessoryIF.GetImage(devType, out img, ref dsOut);
            // On failure the current picture is left in place; no warning icon is substituted.
            if (retFlg)
            {
                if (img != m_pictureRoute.Image)
                {
                    // 値に変更があったものだけ
                    m_pictureRoute.Image = img;
                }
            }
        }

        /// <summary>
        /// 経由先に関する設定値をチェックする
        /// </summary>
        /// <returns></returns>
        private bool CheckIPAdressVia(out DataSet es)
        {
            // When no check is needed the result is true and es stays null. Callers must not
            // expect an error set unless the result is false.
            bool ret = true;
            es = null;
            bool need = IsNeedCheckIPAdressVia();
            if (need)
            {
                ret = CheckIPAdress(m_ipAddressVia.IPText, out es);
            }
            return ret;
        }


        /// <summary>
        /// 相手先に関する設定値をチェックする
        /// </summary>
        /// <returns></returns>
        private bool CheckIPAdressDst(out DataSet es)
        {
            bool ret = true;
            es = null;
            // Same contract as the via check: true with es null when the destination address is
            // not in scope.
            bool valid = IsNeedCheckIPAdressDst();
            if (valid)
            {
                ret = CheckIPAdress(m_ipAddressDst.IPText, out es);
            }
            return ret;
        }

        /// <summary>
        /// 入力チェックで使用するIPアドレスのチェックロジック
        /// </summary>
        /// <returns></returns>
        private bool CheckIPAdress(string ipText, out DataSet es)
        {
            bool ret = true;
            es = null;

            // The blank test runs first, so an empty address reports 20810 and never reaches the
            // item check. Both error sets pass 0 as their second argument.
            if (IPAddressControl.IsBlank(ipText))
            {
                //20810=IPアドレスは必ず入力してください。
                es = MessageHelper.MakeErrorSet(20810, 0);
                ret = false;
            }
            else if (!ItemHelper.CheckEdited("CH1_IP_ADDRESS",
                                             ipText))
            {
                // A non-blank address that CheckEdited rejects under the item key "CH1_IP_ADDRESS"
                // reports error 20801 instead.
                es = MessageHelper.MakeErrorSet(20801, 0);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 経由先に関する設定がチェック対象かどうかのチェックロジック
        /// </summary>
        /// <returns>経由先に関する設定が、「ネットワーク上」の場合かつ「経路指定方式」が
        /// 「(6)ETHERNET UDPポート番号（ポートNo.固定）」または
        /// 「(7)ETHERNET TCPポート番号（ポートNo.固定）」</returns>
        private bool IsValidIPAdressVia()
        {
            bool ret = false;
            ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;

            // Any source unit type other than 6 returns false without reading the routing method.
            if (6 == srcUnitType)
            {
                // ネットワーク上の場合
                ushort srcViaMethod = (ushort)m_comboSrcViaMethod.SelectedValue;
                // The via address is in scope for routing methods 3 and 4. The destination check
                // uses 1 and 2, so at most one of the two IP fields is checked for a given
                // selection.
                if (3 == srcViaMethod)
                {
                    // ETHERNET UDPポート番号（ポートNo.固定）
                    ret = true;
                }
                else if (4 == srcViaMethod)
                {
                    // ETHERNET TCPポート番号（ポートNo.固定）
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// 経由先に関する設定がチェック対象かどうかのチェックロジック
        /// </summary>
        /// <returns>経由先に関する設定が、「ネットワーク上」の場合かつ「経路指定方式」が
        /// 「(6)ETHERNET UDPポート番号（ポートNo.固定）」または
        /// 「(7)ETHERNET TCPポート番号（ポートNo.固定）」</returns>
        private bool IsNeedCheckIPAdressVia()
        {
            bool ret = false;
            ushort networkSame = GetNetworkSame();

            // Example: same-network 1, unit type 6, method 4 checks the via address. With method 2
            // the destination is checked instead. With same-network 0 neither is checked.
            if (1 == networkSame)
            {
                // 同一ネットワークへアクセス?
                ret = IsValidIPAdressVia();
            }

            return ret;
        }

        /// <summary>
        /// 相手先に関する設定がチェック対象かどうかのチェックロジック
        /// </summary>
        /// <returns>相手先に関する設定が、「ネットワーク上」の場合かつ「経路指定方式」が
        /// 「(3)ETHERNET UDPポート番号（ポートNo.可変）」または
        /// 「(4)ETHERNET TCPポート番号（ポートNo.可変）」</returns>
        private bool IsValidIPAdressDst()
        {
            bool ret = false;
            ushort srcUnitType = (ushort)m_comboSrcUnitType.SelectedValue;

            if (6 == srcUnitType)
            {
                // ネットワーク上の場合
                ushort srcViaMethod = (ushort)m_comboSrcViaMethod.SelectedValue;
                if (2 == srcViaMethod)
                {
                    // ETHERNET UDPポート番号（ポートNo.可変）
                    ret = true;
                }
                else if (1 == srcViaMethod)
                {
                    // ETHERNET TCPポート番号（ポートNo.可変）
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// 相手先に関する設定がチェック対象かどうかのチェックロジック
        /// </summary>
        /// <returns>相手先に関する設定が、「ネットワーク上」の場合かつ「経路指定方式」が
        /// 「(3)ETHERNET UDPポート番号（ポートNo.可変）」または
        /// 「(4)ETHERNET TCPポート番号（ポートNo.可変）」</returns>
        private bool IsNeedCheckIPAdressDst()
        {
            bool ret = false;
            // The destination gate uses the same GetNetworkSame value of 1 as the via gate; only
            // the routing method sets they test differ.
            ushort selfSt = GetNetworkSame();
            if (1 == selfSt)
            {
                // 同一ネットワークへアクセス?
                ret = IsValidIPAdressDst();
            }

            return ret;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// IDを取得・設定する
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// 表示順を設定する
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// 画面丸ごとチェックの際の対象項目名リストを設定・取得する
        /// </summary>
        public List<FormKeys> FormKeyList { get; set; }

        /// <summary>
        /// アクセスデバイスをＰＬＣＰＵ接続設定にて追加設定したフラグ
        /// </summary>
        public bool EditAddWindow
        {
            // The getter returns the stored flag unchanged.
            get
            {
                return m_EditAddFlg;
            }
            set
            {
                // Assigning false is ignored, so once this property has set the flag to true it
                // cannot be cleared through the property.
                if (value)
                {
                    m_EditAddFlg = true;
                }
            }
        }

        #endregion

        #region コネクションボタンクリック

        /// <summary>
        /// コミュニケーションボタンクリック
        /// </summary>
        private void ClickButtonCommu(object sender, EventArgs e)
        {
            // Each step must succeed before the next: copy the view into data, check the settings,
            // prepare the add-in data, show the connection dialog, then run the test.
            ViewToData();

            bool ret = CheckSetting();
            if (!ret)
            {
                // 入力チェックNG
                return;
            }

            // コミュニケーションチェック呼び出し
            ret = SetDataForAddin();
            if (!ret)
            {
                return;
            }

            // The connection settings dialog is opened with online set to false.
            bool online = false;
            ret = OnlineCommon.ShowConnectionSetting(this, online);
            if (ret)
            {
                // The OnlineActionCall is disposed as soon as the communication test for this
                // device's ID and name returns.
                using(OnlineActionCall act = new OnlineActionCall(this))
                {
                    act.deviceCommuTest(ID, m_textAccessDeviceName.Text);
                }
            }
        }

        #endregion

        /// <summary>
        /// Applies the balloon switch to twelve input controls, each paired with its own tooltip.
        /// </summary>
        public override void SwitchShowBalloon()
        {
            MessageHelper.SwitchShowBalloon(m_textAccessDeviceName, m_toolTipAccessDeviceName);
            MessageHelper.SwitchShowBalloon(m_numericUpDownDiffNetworkNumber, m_toolTipDiffNetworkNumber);
            MessageHelper.SwitchShowBalloon(m_numericUpDownDiffStationNumber, m_toolTipDiffStationNumber);
            MessageHelper.SwitchShowBalloon(m_numericUpDownDstNetworkNumber, m_toolTipDstNetworkNumber);
            MessageHelper.SwitchShowBalloon(m_numericUpDownDstStationNumber, m_toolTipDstStationNumber);
            MessageHelper.SwitchShowBalloon(m_ipAddressDst, m_toolTipIpAddressDst);
            MessageHelper.SwitchShowBalloon(m_ipAddressVia, m_toolTipIpAddressVia);
            MessageHelper.SwitchShowBalloon(m_textRelayIOAddress, m_toolTipRelayIOAddress);
            MessageHelper.SwitchShowBalloon(m_textSrcIOAddress, m_toolTipSrcIOAddress);
            MessageHelper.SwitchShowBalloon(m_numericUpDownSrcStationNumber, m_toolTipSrcStationNumber);
            MessageHelper.SwitchShowBalloon(m_numericUpDownViaNetworkNumber, m_toolTipViaNetworkNumber);
            MessageHelper.SwitchShowBalloon(m_numericUpDownViaStationNumber, m_toolTipViaStationNumber);
        }

        /// <summary>
        /// Sets Tag to false on the same twelve tooltips that SwitchShowBalloon handles, then calls
        /// it so the cleared tags are applied.
        /// </summary>
        public override void HideBalloon()
        {
            m_toolTipAccessDeviceName.Tag = false;
            m_toolTipDiffNetworkNumber.Tag = false;
            m_toolTipDiffStationNumber.Tag = false;
            m_toolTipDstNetworkNumber.Tag = false;
            m_toolTipDstStationNumber.Tag = false;
            m_toolTipIpAddressDst.Tag = false;
            m_toolTipIpAddressVia.Tag = false;
            m_toolTipRelayIOAddress.Tag = false;
            m_toolTipSrcIOAddress.Tag = false;
            m_toolTipSrcStationNumber.Tag = false;
            m_toolTipViaNetworkNumber.Tag = false;
            m_toolTipViaStationNumber.Tag = false;
            SwitchShowBalloon();
        }

        /// <summary>
        /// タブ選択時に、開いていたメッセージボックスを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickTabControl(object sender, EventArgs e)
        {
            // Any tab click hides every balloon on the page.
            HideBalloon();
        }

        #region 他ネットワーク番号 有効<->無効

        /// <summary>
        /// When the control's enabled state changes, its text is passed through GetPreferredValue
        /// with the item key, and the tooltip text is cleared.
        /// </summary>
        private void EnabledChangedNumericUpDownDiffNetworkNumber(object sender, EventArgs e)
        {
            m_numericUpDownDiffNetworkNumber.Text = ItemHelper.GetPreferredValue("D-DESTINATION_NETWORK_NUMBER",
                                                                                 m_numericUpDownDiffNetworkNumber.Text);

            m_toolTipDiffNetworkNumber.SetToolTip(m_numericUpDownDiffNetworkNumber, string.Empty);
        }

        private void EnabledChangedNumericUpDownDiffStationNumber(object sender, EventArgs e)
        {
            // The station number item key comes from a helper rather than a fixed literal, unlike
            // the network number handler above.
            var key = GetItemKeyDiffStationNumber();
            m_numericUpDownDiffStationNumber.Text = ItemHelper.GetPreferredValue(key,
                                                          m_numericUpDownDiffStationNumber.Text);

            m_toolTipDiffStationNumber.SetToolTip(m_numericUpDownDiffStationNumber, string.Empty);
        }
        #endregion

        #region 相手先 ネットワーク番号　有効<->無効
        /// <summary>
        /// Same pattern as the other-network handlers, using the destination network item key.
        /// </summary>
        private void EnabledChangedNumericUpDownDstNetworkNumber(object sender, EventArgs e)
        {
            m_numericUpDownDstNetworkNumber.Text = ItemHelper.GetPreferredValue("DESTINATION_NETWORK_NUMBER",
                                                                                m_numericUpDownDstNetworkNumber.Text);

            m_toolTipDstNetworkNumber.SetToolTip(m_numericUpDownDstNetworkNumber, string.Empty);
        }


        private void EnabledChangedNumericUpDownDstStationNumber(object sender, EventArgs e)
        {
            // The key is again chosen by a helper before the preferred value is looked up.
            var key = GetItemKeyDstStationNumber();
            m_numericUpDownDstStationNumber.Text = ItemHelper.GetPreferredValue(key,
                                                          m_numericUpDownDstStationNumber.Text);

            m_toolTipDstStationNumber.SetToolTip(m_numericUpDownDstStationNumber, string.Empty);
        }
        #endregion

        #region 経由先 ネットワーク番号　有効<->無効
        /// <summary>
        /// Via network number: text is run through GetPreferredValue with the routing network key,
        /// then the tooltip is cleared.
        /// </summary>
        private void EnabledChangedNumericUpDownViaNetworkNumber(object sender, EventArgs e)
        {
            m_numericUpDownViaNetworkNumber.Text = ItemHelper.GetPreferredValue("ROUTING_SYSTEM_NETWORK_NUMBER",
                                                                                m_numericUpDownViaNetworkNumber.Text);

            m_toolTipViaNetworkNumber.SetToolTip(m_numericUpDownViaNetworkNumber, string.Empty);
        }

        private void EnabledChangedNumericUpDownViaStationNumber(object sender, EventArgs e)
        {
            // Via station number follows the same pattern with the routing station key.
            m_numericUpDownViaStationNumber.Text = ItemHelper.GetPreferredValue("ROUTING_SYSTEM_STATION_NUMBER",
                                                                                m_numericUpDownViaStationNumber.Text);

            m_toolTipViaStationNumber.SetToolTip(m_numericUpDownViaStationNumber, string.Empty);
        }
        #endregion

        #region 相手先 局番号　有効<->無効
        private void EnabledChangedNumericUpDownSrcStationNumber(object sender, EventArgs e)
        {
            // Source station number uses the source station key in the same way.
            m_numericUpDownSrcStationNumber.Text = ItemHelper.GetPreferredValue("SOURCE_STATION_NUMBER",
                                                                                m_numericUpDownSrcStationNumber.Text);

            m_toolTipSrcStationNumber.SetToolTip(m_numericUpDownSrcStationNumber, string.Empty);
        }
        #endregion

        #region 相手先 IO番号　有効<->無効

        /// <summary>
        /// Unlike the numeric handlers, the text is replaced only when CheckEdited rejects the
        /// current value. The default comes from GetPreferredValue with an empty string.
        /// </summary>
        private void EnabledChangedTextRelayIOAddress(object sender, EventArgs e)
        {
            m_toolTipRelayIOAddress.SetToolTip(m_textRelayIOAddress, string.Empty);
            if (!ItemHelper.CheckEdited("D-SOURCE_IO_ADDRESS", m_textRelayIOAddress.Text))
           {
               //  空欄の場合 既定値を設定
               m_textRelayIOAddress.Text = ItemHelper.GetPreferredValue("D-SOURCE_IO_ADDRESS", string.Empty);
           }
        }

        #endregion
        #region 相手先 IO番号　有効<->無効

        private void EnabledChangedTextSrcIOAddress(object sender, EventArgs e)
        {
            // Same rule as the relay address, using the "SOURCE_IO_ADDRESS" key for both the check
            // and the default.
            m_toolTipSrcIOAddress.SetToolTip(m_textSrcIOAddress, string.Empty);
            if (!ItemHelper.CheckEdited("SOURCE_IO_ADDRESS", m_textSrcIOAddress.Text))
            {
                //  空欄の場合 既定値を設定
                m_textSrcIOAddress.Text = ItemHelper.GetPreferredValue("SOURCE_IO_ADDRESS", string.Empty);
                
            }
        }

        #endregion

        #region 指定ラベル使用するGlobal Labelインポート指定

        public bool IsEditLabel { get; set; }

        // 指定ラベル使用するGlobal Labelインポート指定の画面表示切り替え
        private void SetImportSourceSetting(ushort importSourceSetting)
        {
            // The flag stays raised while Checked is set in code, so
            // CheckedChangedCheckLabelImportSource ignores these changes and does not recurse. It
            // is lowered again at the end.
            m_ignoreChangedImportSourceSetting = true;

            // Only 1 turns the option on. Any other value, 0 included, unchecks the box and
            // disables the label, the path box and the browse button together.
            if (1 == importSourceSetting)
            {
                m_checkLabelImportSource.Checked = true;
                m_labelLabelImportSource.Enabled = true;
                m_textImportSourcePath.Enabled = true;
                m_buttonLabelImportSource.Enabled = true;
            }
            else
            {
                m_checkLabelImportSource.Checked = false;
                m_labelLabelImportSource.Enabled = false;
                m_textImportSourcePath.Enabled = false;
                m_buttonLabelImportSource.Enabled = false;
            } 

            m_ignoreChangedImportSourceSetting = false;
        }

        // 指定ラベル使用するGlobal Labelインポート指定の収集
        private ushort GetImportSourceSetting()
        {
            // This mirrors SetImportSourceSetting: checked gives 1, unchecked gives 0.
            ushort importSourceSetting = 0;

            // 画面の設定情報から、ラベルインポート設定情報の出力情報を収集
            if (m_checkLabelImportSource.Checked)
            {
                importSourceSetting = 1;
            }

            return importSourceSetting;
        }

        // ラベルインポート設定のD管理アクセスデバイスの画面切り替え
        private void ChangeViewLabelImportSource()
        {
            bool isEnableView = false;

            // The import source panel is enabled only when the device type is exactly 1; every
            // other type disables it.
            ushort devType = (ushort)m_comboDeviceType.SelectedValue;

            // 現在の機種が、D管理アクセスデバイスの場合
            if (1 == devType)
            {
                isEnableView = true;
            }

            m_panelLabelImportSource.Enabled = isEnableView;
        }

        // 指定ラベル使用するGlobal Labelインポート指定のチェックボックスを切り替え
        private void CheckedChangedCheckLabelImportSource(object sender, EventArgs e)
        {
            //チェックボタンを切り替えたユーザ指定から呼ばれている場合(プログラムからの切り替えでは呼ばれない)
            if (!m_ignoreChangedImportSourceSetting)
            {
                // チェックを入れたとき
                if (m_checkLabelImportSource.Checked)
                {
                    // Setting 1 re-applies the checked state and enables the path controls while
                    // the ignore flag is raised.
                    SetImportSourceSetting(1);
                }
                // チェックを外したとき
                else
                {
                    // チェックを外してもよい条件を満たしているか
                    if (CheckReleaseRelationGlobalLabel())
                    {
                        // Release was allowed, so the box stays unchecked and the path controls
                        // are disabled.
                        SetImportSourceSetting(0);
                    }
                    else
                    {
                        // Release was refused or failed, so the checkbox is put back to checked.
                        SetImportSourceSetting(1);
                    }
                }
                
                //editingフラグをtrueにすること
                m_editing = true;
            }
        }

        // ラベルからのグローバル紐付けを外してもよい条件を満たしているか
        private bool CheckReleaseRelationGlobalLabel()
        {
            // It defaults to true, so when no use of the global labels is found, unchecking goes
            // ahead without a prompt.
            bool retFlg = true;

            System.Data.DataSet errInfo = new System.Data.DataSet();

            // 編集対象アクセスデバイスID
            ushort[] IDs = { ID };

            // A true result means the device's global labels are in use. The user then confirms
            // with OK/Cancel, where Cancel is the default button, and OK proceeds only if
            // InitializeRelationGlobalLabel succeeds.
            bool existErr = DeviceFormIF.CheckUseGlobalLabel(IDs, out errInfo);

            if (existErr)
            {
                DialogResult result = MessageHelper.ShowConfirm(this, errInfo, 1, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == result)
                {
                    retFlg = DeviceFormIF.InitializeRelationGlobalLabel(IDs);
                }
                else
                {
                    // フラグが変更前に戻るチェックのため、異常時のみ代入
                    retFlg = false;
                }
            }

            return retFlg;
        }

        // インポート元の変更ファイル選択
        private void ClickButtonLabelImportSource(object sender, EventArgs e)
        {
            // If the file dialog is cancelled, the path, the data and the editing flag are all
            // left unchanged.
            string dir = string.Empty;
            LabelImportCommon importcom = new LabelImportCommon();

            // 相対パスから絶対パスを取得
            bool ret = importcom.GetOpenLabelImportSourceProjectFile(this, out dir);
            if (ret)
            { 
                // テキストボックスに絶対パスを設定
                m_textImportSourcePath.Text = dir;

                //ビューに入力したデータを設定する
                ViewToData();

                //更新フラグ判定用に変更のフラグを立てる
                m_editing = true;
            }
        }

        // 指定ラベル使用するGlobal Labelインポート指定の入力チェック
        private bool CheckLabelImportSource(out DataSet es)
        {
            // Error 20835 is raised only when all three hold: device type 1, the box is checked,
            // and the path is null or empty. A path of only spaces passes.
            bool ret = true;
            es = null;

            // 入力チェック
            if ((1 == (ushort)m_comboDeviceType.SelectedValue) &&
                (m_checkLabelImportSource.Checked) &&
                (string.IsNullOrEmpty(m_textImportSourcePath.Text)))
            {
                es = MessageHelper.MakeErrorSet(20835, 0);
                ret = false;
            }

            return ret;
        }

        #endregion
        // OPD追加のIF
        // コントロールの再作成を防ぐため、Melsec用コントロールを別に用意し、
        // 初回に全コントロールを削除する。
        // タブ変更のたびに呼ばれるので削除しきれないコントロールについては
        // 無効化して対応する。
        private void RemoveAddinControls()
        {
            // The collection is copied to an array first because removing controls while
            // enumerating the live ControlCollection would disturb the loop. m_panelForMelsec is
            // the only control kept.
            Control[] ctrls = new Control[m_tabPageNetworkSame.Controls.Count];
            m_tabPageNetworkSame.Controls.CopyTo(ctrls, 0);
            foreach (Control ctrl in ctrls)
            {
                if (!ctrl.Equals(m_panelForMelsec))
                {
                    m_tabPageNetworkSame.Controls.Remove(ctrl);
                }
            }
        }

        /// <summary>
        /// デバイスタイプ切り替え時にデバイスデータ設定を移行 
        /// </summary>
        /// <returns>成功・失敗</returns>
        private bool RebuildRallevikDataAddress(ushort nextDeviceType, ref DataSet errorInfo)
        {
            // StartEdit opens the edit before any change. It is then closed by exactly one of
            // CancelEdit or FinishEdit, depending on the result.
            bool rebuildRet = true;

            // 編集開始
            AMDataAddressIF.StartEdit(TAUse.TAUSE_AS_ANYONE); // 用途制御

            // OPDならば
            if ((AMValue.RallevikDeviceKindBase <= nextDeviceType) &&
                (AMValue.RallevikDeviceKindMax >= nextDeviceType))
            {
                // For an RALLEVIK target, the current device's tag data is fetched so that input/output
                // settings shared by both types can carry over into the rebuild.
                DataSet dsINPUT_OUTPUT;
                // 切り替わるデバイス共通のINPUTOUTPUTが存在するならば、保持する。
                // 現在のデバイスIDからデバイスデータ一式(TAG情報)を取得する。
                DeviceFormIF.GetTagData(ID, out dsINPUT_OUTPUT);

                // 新規デバイスタイプに合わせて、指定デバイスデータ設定をから再構築
                rebuildRet = AMDataAddressIF.RebuildDataByDevID(ID, nextDeviceType,
                                                                  dsINPUT_OUTPUT, ref errorInfo);
            }
            else
            {
                //OPD以外ならば対応するものが無いので削除する。
                rebuildRet = AMDataAddressIF.RemoveDataByDevID(ID, ref errorInfo);
            }

            // A failed rebuild or removal cancels the whole edit instead of finishing it.
            if (!rebuildRet)
            {
                AMDataAddressIF.CancelEdit(TAUse.TAUSE_AS_ANYONE);
            }
            else
            {
                AMDataAddressIF.FinishEdit(TAUse.TAUSE_AS_ANYONE);
            }

            return rebuildRet;
        }
    }
}
