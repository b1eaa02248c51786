/*
 * Wraps one row of the device table so that each column of a device's connection settings can be
 * read and written as a typed property, with every access going straight to m_row by column name.
 * A family of IsValid methods works out which fields are active for the current combination of
 * SingleNetworkFlg, DiffNetworkFlg, DeviceTypeCode, SrcUnitType, SrcRouteCode and DiffUnitType,
 * and several of them build on IsValidSrcRouteCode or IsValidFiffNetwork. OptimaizeData uses those
 * results to overwrite inactive fields with the same defaults InitializeData assigns. The Check
 * methods use them to skip inactive fields, range-check active ones through AttributeHelper and
 * append each failure to m_errorInfo. GetDataVersion, ChangeID and UpGradeProjectDataVersion read
 * or adjust the same row, so the controlling flags and codes should be set before any of them run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// デバイスごとのプロジェクトデータを格納するクラスです。
    /// </summary>
    class DevicesColumnsData : ColumnsData
    {
        #region プロパティ

        /// <summary>
        /// デバイスIDを取得/設定します。
        /// </summary>
        public ushort DeviceId
        {
            // Nothing is cached in this class: each getter converts the current cell through the
            // base ToUInt16 helper, and each setter writes the value straight into m_row under the
            // same column name, so every holder of the row sees the change at once.
            get { return ToUInt16(m_row["DEV_ID"]); }
            set { m_row["DEV_ID"] = value; }
        }

        /// <summary>
        /// デバイス名を取得/設定します。
        /// </summary>
        public string DeviceName
        {
            // String columns go through the base ToString helper instead of ToUInt16, and the
            // setter stores the string unchanged.
            get { return ToString(m_row["DEV_NM"]); }
            set { m_row["DEV_NM"] = value; }
        }

        /// <summary>
        /// コメントを取得/設定します。
        /// </summary>
        public string Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// デバイス種別コードを取得/設定します。
        /// </summary>
        public ushort DeviceTypeCode
        {
            get { return ToUInt16(m_row["DEV_TYP_CD"]); }
            set { m_row["DEV_TYP_CD"] = value; }
        }

        /// <summary>
        /// マルチCPU番号を取得/設定します。
        /// </summary>
        public ushort MultiCpuCode
        {
            // MultiCpuCode matters only for device types 1 and 2 (see IsValidMultiCpu).
            // OptimaizeData sets it to 0 for every other type.
            get { return ToUInt16(m_row["MLT_CPU_CD"]); }
            set { m_row["MLT_CPU_CD"] = value; }
        }

        /// <summary>
        /// 単一ネットワーク指定続きを取得/設定します。
        /// </summary>
        public ushort SingleNetworkFlg
        {
            // SingleNetworkFlg is the main switch for the routing fields: while it is 0,
            // IsValidSrcUnitType, IsValidSrcIOAddress, IsValidSrcRouteCode, IsValidDstUnitType,
            // IsValidDstNetworkNum, IsValidDstStationNum and IsValidFiffNetwork all return false.
            get { return ToUInt16(m_row["SNGL_NET_FG"]); }
            set { m_row["SNGL_NET_FG"] = value; }
        }
        
        /// <summary>
        /// 接続相手ユニット種別を取得/設定します。
        /// </summary>
        public ushort SrcUnitType
        {
            get { return ToUInt16(m_row["SRC_UNT_TYP"]); }
            set { m_row["SRC_UNT_TYP"] = value; }
        }

        /// <summary>
        /// 接続相手経由元ユニット種別を取得/設定します。
        /// </summary>
        public ushort SrcRouteCode
        {
            // SrcRouteCode is read as 1, 2, 3 or 4 by the IsValid methods. It counts only while
            // SingleNetworkFlg is nonzero and SrcUnitType is 6.
            get { return ToUInt16(m_row["SRC_RT_CD"]); }
            set { m_row["SRC_RT_CD"] = value; }
        }

        /// <summary>
        /// 接続相手局のIOアドレスを取得/設定します。
        /// </summary>
        public ushort SrcIoAddress
        {
            get { return ToUInt16(m_row["SRC_IO_ADDR"]); }
            set { m_row["SRC_IO_ADDR"] = value; }
        }

        /// <summary>
        /// 接続相手局のネットワーク番号を取得/設定します。
        /// </summary>
        public ushort SrcStationNum
        {
            get { return ToUInt16(m_row["SRC_STTN_NM"]); }
            set { m_row["SRC_STTN_NM"] = value; }
        }

        /// <summary>
        /// 経由ネットワーク番号を取得/設定します。
        /// </summary>
        public ushort RouteNetworkNum
        {
            get { return ToUInt16(m_row["RT_NET_NO"]); }
            set { m_row["RT_NET_NO"] = value; }
        }
        
        /// <summary>
        /// （次）経由ユニット種別を取得/設定します。
        /// </summary>
        public ushort RouteUnitType
        {
            get { return ToUInt16(m_row["RT_UNT_TYP"]); }
            set { m_row["RT_UNT_TYP"] = value; }
        }

        /// <summary>
        /// （次）経由IPアドレスを取得/設定します。
        /// </summary>
        public string RouteIpAddress
        {
            get { return ToString(m_row["RT_IP_ADDR"]); }
            set { m_row["RT_IP_ADDR"] = value; }
        }

        /// <summary>
        /// 経由先局番を取得/設定します。
        /// </summary>
        public ushort RouteStationNum
        {
            get { return ToUInt16(m_row["RT_STTN_NO"]); }
            set { m_row["RT_STTN_NO"] = value; }
        }

        /// <summary>
        /// 中継先ユニット種別を取得/設定します。
        /// </summary>
        public ushort DstUnitType
        {
            get { return ToUInt16(m_row["DST_UNT_TYP"]); }
            set { m_row["DST_UNT_TYP"] = value; }
        }

        /// <summary>
        /// 中継先IPアドレスを取得/設定します。
        /// </summary>
        public string DstIpAddress
        {
            get { return ToString(m_row["DST_IP_ADDR"]); }
            set { m_row["DST_IP_ADDR"] = value; }
        }

        /// <summary>
        /// 中継先局のネットワーク番号を取得/設定します。
        /// </summary>
        public ushort DstNetworkNum
        {
            get { return ToUInt16(m_row["DST_NET_NO"]); }
            set { m_row["DST_NET_NO"] = value; }
        }

        /// <summary>
        /// 中継先局の局番を取得/設定します。
        /// </summary>
        public ushort DstStationNum
        {
            get { return ToUInt16(m_row["DST_STTN_NO"]); }
            set { m_row["DST_STTN_NO"] = value; }
        }

        /// <summary>
        /// 相手局別のネットワーク設定を取得/設定します。
        /// </summary>
        public ushort DiffNetworkFlg
        {
            // DiffNetworkFlg, together with SingleNetworkFlg, decides through IsValidFiffNetwork
            // whether any of the four Diff fields below are active.
            get { return ToUInt16(m_row["DF_NET_FG"]); }
            set { m_row["DF_NET_FG"] = value; }
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手ユニット種別を取得/設定します。
        /// </summary>
        public ushort DiffUnitType
        {
            get { return ToUInt16(m_row["DF_UNT_TYP"]); }
            set { m_row["DF_UNT_TYP"] = value; }
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手のIOアドレスを取得/設定します。
        /// </summary>
        public ushort DiffSrcIoAddress
        {
            get { return ToUInt16(m_row["DF_SRC_IP_ADDR"]); }
            set { m_row["DF_SRC_IP_ADDR"] = value; }
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手局のネットワーク番号を取得/設定します。
        /// </summary>
        public ushort DiffDstNetworkNum
        {
            get { return ToUInt16(m_row["DF_DST_NET_NO"]); }
            set { m_row["DF_DST_NET_NO"] = value; }
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手局の局番を取得/設定します。
        /// </summary>
        public ushort DiffDstStationNum
        {
            get { return ToUInt16(m_row["DF_DST_STTN_NO"]); }
            set { m_row["DF_DST_STTN_NO"] = value; }
        }

        /// <summary>
        /// 表示順を取得/設定します。
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグを取得/設定します。
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// グローバルラベル利用フラグを取得/設定します。
        /// </summary>
        public ushort GlobalLabelFlg
        {
            get { return ToUInt16(m_row["GLB_LB_FG"]); }
            set { m_row["GLB_LB_FG"] = value; }
        }

        /// <summary>
        /// グローバルラベルファイルパスを取得/設定します。
        /// </summary>
        public string GlobalLabelPath
        {
            get { return ToString(m_row["GLB_LB_PH"]); }
            set { m_row["GLB_LB_PH"] = value; }
        }

        /// <summary>
        /// 排他項目を取得します。
        /// </summary>
        public override string UniqueName
        {
            // UniqueName returns DeviceName, so the column named by UniqueNameColumnsName below
            // must stay DEV_NM for the two to describe the same value.
            get { return DeviceName; }
        }

        /// <summary>
        /// 排他テーブルにある排他項目のカラム名を取得します。
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "DEV_NM"; }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        public DevicesColumnsData()
        {
            // DataTableのスキーマ情報からの初期化
            DataTable dt = new DataTable();
            // CreateDataTable hands back, through the out parameter, a table for id 1 and name DEV
            // carrying the column schema. That replaces the empty table created on the line above.
            Common.TableDefinition.CreateDataTable(1, "DEV", out dt);

            // NewRow gives a row with the table's columns that has not been added to the table's
            // Rows. Its cells hold only schema defaults until InitializeData or the setters fill
            // them.
            Row = dt.NewRow();
        }

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        /// <param name="row">行：デフォルト値、またはDBへ保存されている値を保持します。</param>
        public DevicesColumnsData(DataRow row)
        {
            // The given row is wrapped, not copied, so setters on this instance write into the
            // caller's row and its table.
            Row = row;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// DataTableから初期化したDeviceListを取得します。
        /// </summary>
        /// <param name="dt">カラム情報が初期化されたDataTable</param>
        /// <returns>DevicesColumnsDataのList</returns>
        public static List<DevicesColumnsData> GetLists(DataTable dt)
        {
            // Builds one wrapper per row of dt, in row order. An empty table gives an empty list,
            // and each wrapper shares its row with dt.
            List<DevicesColumnsData> returnList = new List<DevicesColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                returnList.Add(new DevicesColumnsData(row));
            }

            return returnList;
        }

        /// <summary>
        /// プロジェクトデータを最適化し、統一化します。<br />
        /// 以下のフラグ内容に基づき、使用する項目・使用しない項目を設定します。<br />
        /// null値とせず、デフォルト値を初期値としておきます。
        /// <list type="bullet">
        /// <item>マルチCPU番号</item>
        /// <item>接続相手ユニット種別</item>
        /// <item>接続相手局のIOアドレス</item>
        /// <item>接続相手局のネットワーク番号</item>
        /// <item>（中継先）ユニット種別</item>
        /// <item>（中継先）IPアドレス</item>
        /// <item>（中継先）ネットワーク番号</item>
        /// <item>（中継先）局番</item>
        /// <item>（次）経由ユニット種別</item>
        /// <item>（次）経由IPアドレス</item>
        /// <item>（次）経由先局番</item>
        /// <item>相手局別ネットワーク</item>
        /// <item>接続相手経由元ユニット種別</item>
        /// <item>接続相手局のネットワーク番号</item>
        /// <item>（次）経由ネットワーク番号</item>
        /// <item>（次）経由先局番</item>
        /// </list>
        /// </summary>
        public override void OptimaizeData()
        {
            // マルチCPU番号の最適化
            if (!IsValidMultiCpu())
            {
                // Every field that is inactive for the current combination is overwritten with its
                // InitializeData default, so a saved row never keeps stale values in fields the
                // settings do not use. For example, DeviceTypeCode 3 makes IsValidMultiCpu false,
                // so MultiCpuCode becomes 0. The controlling values (SingleNetworkFlg,
                // DiffNetworkFlg, DeviceTypeCode) are never changed here.
                MultiCpuCode = 0;                                              
            }

            // 接続相手ユニット種別の最適化
            if (!IsValidSrcUnitType())
            {
                // SrcUnitType is inactive only when SingleNetworkFlg is 0. That same condition
                // also makes every field that depends on SrcUnitType inactive, so resetting it
                // here does not change the later decisions.
                SrcUnitType = 0x01;                                           
            }

            // 接続相手局のIOアドレスの最適化
            if (!IsValidSrcIOAddress())
            {
                SrcIoAddress = 0x0000;
            }
            // （中継先）ネットワーク番号の最適化
            if (!IsValidRouteNetworkNum())
            {
                // RouteNetworkNum is active only when SrcRouteCode is active and equals 3.
                RouteNetworkNum = 0x01;
            }
            // （中継先）局番の最適化
            if (!IsValidSrcStationNum())
            {
                // SrcStationNum is active only for an active SrcRouteCode of 1 or 3 on a device
                // type other than 5.
                SrcStationNum = 0x01;                                                    
            }

            // （中継先）ユニット種別の最適化
            if (!IsValidDstUnitType())
            {
                // DstUnitType is kept only for the exact combination of device type 5, SrcUnitType
                // 6 and SrcRouteCode 1, with SingleNetworkFlg nonzero.
                DstUnitType = 0x04;                                                       
            }

            // （中継先）IPアドレスの最適化
            if (!IsValidDstIpAddress())
            {
                // Uses the same default IP string as InitializeData, so optimized rows and new
                // rows agree.
                DstIpAddress = "192.168.3.1";
            }

            // （中継先）ネットワーク番号の最適化
            if (!IsValidDstNetworkNum())
            {
                DstNetworkNum = 0x01;                                                    
            }

            // （中継先）局番の最適化
            if (!IsValidDstStationNum())
            {
                DstStationNum = 0x01;                                              
            }

            // （相手局別ネットワーク）ユニット種別の最適化
            if (!IsValidDiffUnitType())
            {
                // All four Diff fields first depend on IsValidFiffNetwork. If DiffUnitType is
                // reset to 4 here, the later Diff checks are already false for the same reason, so
                // that reset cannot change their outcome.
                DiffUnitType = 0x04;                                      
            }

            // （相手局別ネットワーク）通信相手局のIOアドレスの最適化
            if (!IsValidDiffSrcIOAddress())
            {
                DiffSrcIoAddress = 0x0000;                              
            }

            // （相手局別ネットワーク）通信相手局のネットワーク番号の最適化
            if (!IsValidDiffDstNetworkNum())
            {
                // DiffDstNetworkNum is also inactive whenever DiffUnitType is 4.
                DiffDstNetworkNum = 0x01;                           
            }

            // （相手局別ネットワーク）通信相手局の局番の最適化
            if (!IsValidDiffDstStationNum())
            {
                DiffDstStationNum = 0x01;                       
            }

            // 接続相手経由元ユニット種別の最適化
            if (!IsValidSrcRouteCode())
            {
                // SrcRouteCode is reset only after the fields that depend on it have been judged.
                // Whenever it is inactive, those fields are inactive too, so the order does not
                // change any outcome.
                SrcRouteCode = 0x01;                                                     
            }

            // （中継先）ネットワーク番号の最適化
            if (!IsValidRouteNetworkNum())
            {
                RouteNetworkNum = 0x01;
            }

            // （次）経由ユニット種別の最適化
            if (!IsValidRouteUnitType())
            {
                // RouteUnitType is active only for an active SrcRouteCode of 4.
                RouteUnitType = 0x01;
            }
            
            // （次）経由IPアドレスの最適化
            if (!IsValidRouteIpAddress())
            {
                // RouteIpAddress stays active for an active SrcRouteCode of 3 or 4.
                RouteIpAddress = "192.168.3.1";
            }

            // （次）経由先局番の最適化
            if (!IsValidRouteStationNum())
            {
                RouteStationNum = 0x01;
            }

            // ■構成設定
            // グローバルラベル利用フラグの最適化
            if (!IsValidGlobalLabelFlg())
            {
                // This reset must come before the path check below. IsValidGlobalLabelPath looks
                // only at GlobalLabelFlg, so clearing the flag first also clears the path.
                // Example: DeviceTypeCode 2 with flag 1 and a path makes the flag 0, then the path
                // becomes empty.
                GlobalLabelFlg = 0;
            }

            // グローバルラベルパスの最適化
            if (!IsValidGlobalLabelPath())
            {
                GlobalLabelPath = string.Empty;
            }
        }

        /// <summary>
        /// リストに追加するインスタンスを初期化します。
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        public void InitializeData(ushort deviceID)
        {
            // Gives every column of the row a value, which makes a row from the parameterless
            // constructor complete. The defaults match those in OptimaizeData, and
            // SingleNetworkFlg and DiffNetworkFlg start at 0, so a new device starts with all
            // routing and Diff fields inactive.
            DeviceId = deviceID;                                                   // デバイスID
            DeviceName = string.Empty;                                             // デバイス名
            Comment = string.Empty;                                                // コメント
            DeviceTypeCode = 0x01;                                                 // デバイス種別コード
            MultiCpuCode = 0x00;                                                   // マルチCPU番号
            SingleNetworkFlg = 0x00;                                               // 単一ネットワーク指定
            SrcUnitType = 0x01;                                                    // 接続相手ユニット種別
            SrcRouteCode = 0x01;                                                   // 接続相手経由元ユニット種別
            SrcIoAddress = 0x0000;                                                 // 接続相手局のIOアドレス
            RouteNetworkNum = 0x01;                                                // （中継先）ネットワーク番号・（次）経由ネットワーク番号
            SrcStationNum = 0x01;                                                  // （中継先）局番
            RouteUnitType = 0x01;                                                  // （次）経由ユニット種別
            RouteIpAddress = "192.168.3.1";                                        // （次）経由IPアドレス
            RouteStationNum = 0x01;                                                // （次）経由先局番
            DstUnitType = 0x04;                                                    // （中継先）ユニット種別
            DstIpAddress = "192.168.3.1";                                          // （中継先）IPアドレス
            DstNetworkNum = 0x01;                                                  // （中継先）ネットワーク番号
            DstStationNum = 0x01;                                                  // （中継先）局番
            DiffNetworkFlg = 0x00;                                                 // 相手局別ネットワーク
            DiffUnitType = 0x04;                                                   // （相手局別ネットワーク）通信相手ユニット種別
            DiffSrcIoAddress = 0x0000;                                             // （相手局別ネットワーク）通信相手局のIOアドレス
            DiffDstNetworkNum = 0x01;                                              // （相手局別ネットワーク）通信相手局のネットワーク番号
            DiffDstStationNum = 0x01;                                              // （相手局別ネットワーク）通信相手局の局番
            Order = 0x01;                                                          // 表示順 
            DeleteFlg = 0x00;                                                      // 削除フラグ 
            GlobalLabelFlg = 0x00;                                                 // グローバルラベル利用フラグ
            GlobalLabelPath = string.Empty;                                        // グローバルラベルパス
            // CPUユニット（デバイス番号１）場合、デバイス名をControlCPUとする。
            if (1 == deviceID)
            {
                // Runs after DeviceName has been set to empty, so device ID 1 ends with this fixed
                // name and every other ID keeps an empty name.
                DeviceName = "ControlCPU";
            }
        }

        /// <summary>
        /// 使用しているプロジェクトデータバージョン情報を取得して返します。
        /// </summary>
        /// <returns>プロジェクトデータのバージョン情報</returns>
        public override DataVersion GetDataVersion()
        {
            // Each condition below is tested on its own, so one device can mark several functions
            // in the same DataVersion. For example, DeviceTypeCode 3 with GlobalLabelFlg 1 marks
            // Func00 and Func09.
            DataVersion prjDataVer = new DataVersion();    // データバージョン情報

            // ■機能「C言語ファイル出力機能」で使用しそう／使っていたら
            if ((3 == DeviceTypeCode) || (2 == DeviceTypeCode))
            {
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func00);
            }
            // ■機能「CC-LINK【標準地位直結】対応機能」で使用しそう／使っていたら
            if ((3 == SrcUnitType) || (3 == RouteUnitType) || (3 == DiffUnitType))
            {
                // Any of the three unit-type fields equal to 3 is enough, even one the IsValid
                // methods would treat as inactive.
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func06);
            }
            // ■機能「グローバルラベル対応」で使用している
            if (1 == GlobalLabelFlg)
            {
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func09);
            }


            // ■機能「C言語コントローラ」で使用した
            if ((4 == DeviceTypeCode) || (5 == DeviceTypeCode))
            {
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func11);
            }
            // ■機能「表示順の保存・統合機能」で使用した
            if (16 < Order)
            {
                // The test is strict: Order 17 marks Func13, while Order 16 does not.
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func13);
            }

            // ■ドライバーで使用した
            if ((50000 <= DeviceTypeCode) && (DeviceTypeCode <= 50999))
            {
                // Uses the same inclusive 50000–50999 range as IsOptionDriver. It fits within
                // ushort, whose maximum is 65535.
                prjDataVer.SetUsedFuncion(DataVersion.FunctionNo.Func15);
            }

            return prjDataVer;
        }

        /// <summary>
        /// IDを変更します。
        /// </summary>
        /// <param name="changeIDinfo">変更情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // プロジェクトファイルで参照するIDを新しいものに更新する
            DevicesChangedIDInfo devicesChangedIDInfo = DevicesChangedIDInfo.GetDevicesChangedIDInfo(changeIDinfo);
            // When the change list holds no device entry, the helper returns null and the ID stays
            // unchanged.
            if (null != devicesChangedIDInfo)
            {
                // DeviceId is replaced only when GetNewID reports a mapping for the current ID. In
                // that case NewDeviceID supplies the new value.
                if(devicesChangedIDInfo.GetNewID(DeviceId))
                {
                    DeviceId = devicesChangedIDInfo.NewDeviceID;
                }
            }
        }

        #region 排他チェック

        /// <summary>
        /// マルチCPU番号をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckMultiCpu()
        {
            // Every Check method follows the same pattern. It notes the error count, returns true
            // for an inactive field because there is nothing to validate, and otherwise returns
            // true only if its own check added no entry to m_errorInfo. Each failing call appends
            // another entry, so repeated calls accumulate errors.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidMultiCpu())
            {
                return true;
            }

            // マルチCPU番号のチェック
            if (!Common.AttributeHelper.Check("MULTIPLE_CPU_NUMBER", MultiCpuCode))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "MULTU_CPU");
            }
            // The count comparison reports only this call's result, whatever errors were already
            // in m_errorInfo.
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// 接続相手局のIOアドレスをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckSrcIOAddress()
        {
            // The address range comes from the SOURCE_IO_ADDRESS attribute, and the check runs
            // only when SrcUnitType is 4 and SingleNetworkFlg is nonzero.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidSrcIOAddress())
            {
                return true;
            }

            // 接続相手局のIOアドレスのチェック
            if (!Common.AttributeHelper.Check("SOURCE_IO_ADDRESS", SrcIoAddress))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "SRC_IO_ADDR");
            }

            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// 接続相手経由元ユニット種別をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckSrcRouteCode()
        {
            // Runs the SOURCE_ROUTE_CODE range check only while SrcUnitType is 6 and
            // SingleNetworkFlg is nonzero.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidSrcRouteCode())
            {
                return true;
            }

            // 接続相手経由元ユニット種別のチェック
            if (!Common.AttributeHelper.Check("SOURCE_ROUTE_CODE", SrcRouteCode))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "SRC_RT_CD");
            }

            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （中継先）ネットワーク番号をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckRouteNetworkNum()
        {
            // Active only for SrcRouteCode 3. The value is tested against the ROUTE_NETWORK_NUMBER
            // attribute.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidRouteNetworkNum())
            {
                return true;
            }

            // （中継先）ネットワーク番号のチェック
            if (!Common.AttributeHelper.Check("ROUTE_NETWORK_NUMBER", RouteNetworkNum))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "RT_STTN_NO");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （中継先）局番をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckSrcStationNum()
        {
            // Active for an active SrcRouteCode of 1 or 3 on a device type other than 5, and
            // checked against SOURCE_STATION_NUMBER.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidSrcStationNum())
            {
                return true;
            }

            // （中継先）局番のチェック
            if (!Common.AttributeHelper.Check("SOURCE_STATION_NUMBER", SrcStationNum))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "SRC_STTN_NM");
            }
            return (m_errorInfo.Count() == errorCount);
        }
        
        /// <summary>
        /// （次）経由ユニット種別をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckRouteUnitType()
        {
            // Active only for SrcRouteCode 4. Here the attribute key is the column name itself.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidRouteUnitType())
            {
                return true;
            }

            // （次）経由ユニット種別のチェック
            if (!Common.AttributeHelper.Check("RT_UNT_TYP", RouteUnitType))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "RT_UNT_TYP");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （次）経由IPアドレスをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckRouteIpAddress()
        {
            // The IP fields are not range-checked. IsIpAddressEmpty decides, and a failure records
            // error 9474 instead of the 9473 used by the range checks.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidRouteIpAddress())
            {
                return true;
            }

            // （次）経由IPアドレスのチェック
            if (Common.DataType.IsIpAddressEmpty(RouteIpAddress))
            {
                //エラー情報の取得
                m_errorInfo.Add(9474, this, "RT_IP_ADDR");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （次）経由先局番をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckRouteStationNum()
        {
            // Shares its active condition, SrcRouteCode 3, with CheckRouteNetworkNum.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidRouteStationNum())
            {
                return true;
            }

            // （次）経由先局番のチェック
            if (!Common.AttributeHelper.Check("ROUTE_STATION_NUMBER", RouteStationNum))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "RT_STTN_NO");
            }
            return (m_errorInfo.Count() == errorCount);
        }
        /// <summary>
        /// （中継先）IPアドレスをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDstIpAddress()
        {
            // Active for an active SrcRouteCode of 1 or 2. Only an empty address fails.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDstIpAddress())
            {
                return true;
            }

            // （中継先）IPアドレスのチェック
            if (Common.DataType.IsIpAddressEmpty(DstIpAddress))
            {
                //エラー情報の取得
                m_errorInfo.Add(9474, this, "DST_IP_ADDR");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （中継先）ネットワーク番号をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDstNetworkNum()
        {
            // Active while SingleNetworkFlg is nonzero, SrcUnitType is not 4, an active
            // SrcRouteCode is not 2 and the device type is not 5.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDstNetworkNum())
            {
                return true;
            }

            // （中継先）ネットワーク番号のチェック
            if (!Common.AttributeHelper.Check("DESTINATION_NETWORK_NUMBER", DstNetworkNum))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "DST_NET_NO");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （中継先）局番をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDstStationNum()
        {
            // The allowed range depends on the connection. SrcUnitType 4 uses the CCLINK key,
            // SrcUnitType 6 with SrcRouteCode 1 uses the UNIT_NO_ROUTE key, and everything else
            // uses the OTHER key. For example, SrcUnitType 6 with SrcRouteCode 3 falls to OTHER.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDstStationNum())
            {
                return true;
            }

            //■CCLINK 局番範囲取得定数
            if (4 == SrcUnitType)
            {
                // （中継先）局番のチェック
                if (!Common.AttributeHelper.Check("DESTINATION_STATION_NUMBER_CCLINK", DstStationNum))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DST_STTN_NO");
                }
            }
            else if ((6 == SrcUnitType) && (1 == SrcRouteCode))
            {
                // （中継先）局番のチェック
                if (!Common.AttributeHelper.Check("DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE", DstStationNum))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DST_STTN_NO");
                }
            }
            else
            {
                // （中継先）局番のチェック
                if (!Common.AttributeHelper.Check("DESTINATION_STATION_NUMBER_OTHER", DstStationNum))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DST_STTN_NO");
                }
            }

            // Exactly one of the three range checks ran, so at most one error was added.
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （相手局別ネットワーク）ユニット種別をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDiffUnitType()
        {
            // Active only when IsValidFiffNetwork holds. The range is then chosen by SrcUnitType,
            // not by DiffUnitType itself.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDiffUnitType())
            {
                return true;
            }

            switch (SrcUnitType)
            {
                
            // SrcUnitType 4 takes the CCLINK range for DiffUnitType.
            case 0x04:
                //■3.03 CCLINK 局番範囲取得定数
                // （相手局別ネットワーク）ユニット種別のチェック
                if (!Common.AttributeHelper.Check("D-SOURCE_UNIT_TYPE_CCLINK", DiffUnitType))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DST_UNT_TYP");
                }
                break;

            // SrcUnitType 1, 2, 3 and 5 share the OTHER range.
            case 0x01:
            case 0x02:
            case 0x03:
            case 0x05:
                // （相手局別ネットワーク）ユニット種別のチェック
                if (!Common.AttributeHelper.Check("D-SOURCE_UNIT_TYPE_OTHER", DiffUnitType))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DST_UNT_TYP");
                }
                break;

            // Any other SrcUnitType, such as 0, adds no error, so the method returns true without
            // checking DiffUnitType.
            default:
                break;
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手局のIOアドレスをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDiffSrcIOAddress()
        {
            // Active when IsValidFiffNetwork holds and SrcUnitType is not 4.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDiffSrcIOAddress())
            {
                return true;
            }

            // （相手局別ネットワーク）通信相手局のIOアドレスのチェック
            if (!Common.AttributeHelper.Check("D-SOURCE_IO_ADDRESS", DiffSrcIoAddress))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "DF_SRC_IP_ADDR");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手局のネットワーク番号をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDiffDstNetworkNum()
        {
            // Inactive when DiffUnitType is 4, in addition to the IsValidFiffNetwork condition.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDiffDstNetworkNum())
            {
                return true;
            }

            // （相手局別ネットワーク）通信相手局のネットワーク番号のチェック
            if (!Common.AttributeHelper.Check("D-DESTINATION_NETWORK_NUMBER", DiffDstNetworkNum))
            {
                //エラー情報の取得
                m_errorInfo.Add(9473, this, "DF_DST_NET_NO");
            }
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// （相手局別ネットワーク）通信相手局の局番をチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckDiffDstStationNum()
        {
            // Here the range is chosen by DiffUnitType: 4 selects the CCLINK key, and any other
            // value selects the general key.
            int errorCount = m_errorInfo.Count();

            // 有効設定確認
            if (!IsValidDiffDstStationNum())
            {
                return true;
            }

            // （相手局別ネットワーク）ユニット種別がCCLINKの場合
            if (4 == DiffUnitType)
            {
                // （相手局別ネットワーク）通信相手局の局番のチェック
                if (!Common.AttributeHelper.Check("D-DESTINATION_STATION_NUMBER_CCLINK", DiffDstStationNum))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DF_DST_STTN_NO");
                }
            }
            else
            {
                // （相手局別ネットワーク）通信相手局の局番のチェック
                if (!Common.AttributeHelper.Check("D-DESTINATION_STATION_NUMBER", DiffDstStationNum))
                {
                    //エラー情報の取得
                    m_errorInfo.Add(9473, this, "DF_DST_STTN_NO");
                }
            }
            // Returns true when neither branch added an error.
            return (m_errorInfo.Count() == errorCount);
        }

        /// <summary>
        /// 排他項目のチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public override bool CheckValidity()
        {
            // The && chain stops at the first check that returns false. Later checks do not run
            // and add nothing to m_errorInfo, so at most one failing field is recorded per call.
            // The result is true only when all ten checks pass.
            return (CheckMultiCpu()
                && CheckSrcIOAddress()
                && CheckSrcStationNum()
                && CheckDstIpAddress()
                && CheckDstNetworkNum()
                && CheckDstStationNum()
                && CheckDiffUnitType()
                && CheckDiffSrcIOAddress()
                && CheckDiffDstNetworkNum()
                && CheckDiffDstStationNum());
        }

        #endregion

        /// <summary>
        /// 指定値のデバイスがRCPUかどうかを取得します。
        /// </summary>
        /// <returns>RCPUかどうかを返却</returns>
        public bool IsRcpu()
        {
            // True only for DeviceTypeCode 1.
            return (DeviceTypeCode == 1);
        }

        /// <summary>
        /// 指定値のデバイスがオプションドライバーかどうかを取得します。
        /// </summary>
        /// <returns>オプションドライバーかどうかを返却</returns>
        public bool IsOptionDriver()
        {
            // True for DeviceTypeCode 50000 through 50999, both ends included.
            bool result = false;
            if ((50000 <= DeviceTypeCode) && (DeviceTypeCode <= 50999))    
            {
                result = true;
            }
            return result;
        }

        #region 有効判定

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidMultiCpu()
        {
            // MultiCpuCode is active only for device types 1 and 2 and does not depend on any
            // network flag.
            bool result = false;
            if ((1 == DeviceTypeCode) || (2 == DeviceTypeCode))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidSrcUnitType()
        {
            // SrcUnitType is active whenever SingleNetworkFlg is nonzero, whatever its own value.
            bool result = true;

            // １．接続相手ユニット種別
            // 「単一ネットワークフラグ」＝「0（単一局）」の場合
            if (SingleNetworkFlg == 0x00)
            {
                return false;                                                                            
            }

          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidSrcIOAddress()
        {
            // Both conditions must hold: SingleNetworkFlg nonzero and SrcUnitType exactly 4.
            // Otherwise the IO address is inactive.
            bool result = true;

            // ３．接続相手局のIOアドレス
            // 「単一ネットワークフラグ」＝「0（単一局）」の場合
            if (SingleNetworkFlg == 0x00)
            {
                return false;                                                                          
            }
            // 「接続相手ユニット種別」＝「3（以外のコントローラ側CPUユニット）」の場合
            if (0x04 != SrcUnitType)
            {
                return false;
            }
        
          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidSrcRouteCode()
        {
            // Many route and destination fields call this first, so whenever SingleNetworkFlg is 0
            // or SrcUnitType is not 6, those fields are inactive as well.
            bool result = true;

            // ４．接続相手経由元ユニット種別
            // 「単一ネットワークフラグ」＝「0(単一局)」の場合
            if (SingleNetworkFlg == 0x00)
            {
                return false;                                                                                
            }
            // 「接続相手ユニット種別」＝「6:シリアルCOM」の場合
            if (0x06 != SrcUnitType)
            {
                return false;
            }

           return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidSrcStationNum()
        {
            // Example: SingleNetworkFlg 1, SrcUnitType 6, SrcRouteCode 3 and DeviceTypeCode 2 make
            // this true. Changing DeviceTypeCode to 5 makes it false.
            bool result = true;

            // ５．（中継先）局番
            // 「４．接続相手経由元ユニット種別」＝「1:Ethernet」「3: Ethernet（直結以外）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;                                                                          
            }
            // Only route codes 1 and 3 keep SrcStationNum active.
            if ((1 != SrcRouteCode) && (3 != SrcRouteCode))
            {
                return false;
            }

            // デバイス種別＝オプションユニット
            if (0x05 == DeviceTypeCode)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidRouteNetworkNum()
        {
            // RouteNetworkNum and RouteStationNum share this exact rule: an active SrcRouteCode
            // equal to 3.
            bool result = true;

            // 「４．接続相手経由元ユニット種別」＝「3: Ethernet（直結以外）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;
            }
            if (3 != SrcRouteCode)
            {
                return false;
            }
           return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidRouteUnitType()
        {
            bool result = true;

            // 「４．接続相手経由元ユニット種別」＝「4:CC-Link（コントローラネットワーク）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;
            }
            // Route code 4 is the only code that enables RouteUnitType.
            if (4 != SrcRouteCode)
            {
                return false;
            }
            
           return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidRouteIpAddress()
        {
            bool result = true;

            // 「４．接続相手経由元ユニット種別」＝「3:Ethernet（直結以外）」「4:CC-Link（コントローラネットワーク）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;
            }
            // Route codes 3 and 4 both need an intermediate IP address.
            if ((3 != SrcRouteCode) && (4 != SrcRouteCode))
            {
                return false;
            }
            
          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidRouteStationNum()
        {
            // Same rule as IsValidRouteNetworkNum: an active SrcRouteCode of 3.
            bool result = true;

            // 「４．接続相手経由元ユニット種別」＝「3:Ethernet（直結以外）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;
            }
            if (3 != SrcRouteCode)
            {
                return false;
            }
           return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDstUnitType()
        {
            // Active only for one combination, where SingleNetworkFlg is nonzero and
            // DeviceTypeCode 5, SrcUnitType 6 and SrcRouteCode 1 all hold together.
            bool result = true;

            // 「２．単一ネットワークフラグ」＝「0(単一局)」は無効となる
            if (SingleNetworkFlg == 0x00)
            {
                return false;
            }

            // 「デバイス種別」＝「5:オプションユニット」、「１．接続相手ユニット種別」＝「6:シリアルCOM」、「４．接続相手経由元ユニット種別」＝「1:Ethernet」の場合のみ有効
            if ((5 != DeviceTypeCode) ||
                (6 != SrcUnitType) ||
                (1 != SrcRouteCode))
            {
                // Any single mismatch disables it. For example, DeviceTypeCode 5 with SrcRouteCode
                // 3 returns false.
                return false;
            }
            
            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDstIpAddress()
        {
            // Route codes 1 and 2 enable the destination IP, and only while SrcRouteCode itself is
            // active.
            bool result = true;

            // 「４．接続相手経由元ユニット種別」＝「1:Ethernet」「2:CC-Link（標準地結直結）」の場合
            if (!IsValidSrcRouteCode())
            {
                return false;
            }
            if ((1 != SrcRouteCode) && (2 != SrcRouteCode))
            {
                return false;
            }
          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDstNetworkNum()
        {
            // Unlike most methods here, the two middle conditions set result to false and fall
            // through instead of returning. The outcome is true only when SingleNetworkFlg is
            // nonzero, SrcUnitType is not 4, the device type is not 5 and no active SrcRouteCode
            // equals 2. Example: flag 1, SrcUnitType 1, DeviceTypeCode 2 gives true, and the route
            // code is not consulted because it is inactive.
            bool result = true;

            // １．接続相手ユニット種別
            // 「２．単一ネットワークフラグ」＝「0（単一局）」の場合
            if (SingleNetworkFlg == 0x00)
            {
                return false;                                                                          
            }
            // 接続相手ユニット種別＝４の場合、無効とする。
            if (0x04 == SrcUnitType)
            {
                // SrcUnitType 4 alone is enough to disable the destination network number.
                result = false;
            }
            // 「４．接続相手経由元ユニット種別」＝「2:CC-Link（標準地結直結）」の場合は無効とする。
            if (IsValidSrcRouteCode())
            {
                if (0x02 == SrcRouteCode)
                {
                    result = false;
                }
            }
            // デバイス種別＝５(オプションユニット)の場合、無効とする。
            if (0x05 == DeviceTypeCode)
            {
                return false;
            }

            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDstStationNum()
        {
            // Unlike IsValidDstNetworkNum, SrcUnitType 4 does not disable this field.
            // CheckDstStationNum then applies its CCLINK range.
            bool result = true;

            // 「２．単一ネットワークフラグ」＝「0（単一局）」の場合
            // もしくは[中継先ユニット種別]にオプションユニットを設定している場合は中継先局番を無効とする
            if (SingleNetworkFlg == 0x00)
            {
                return false;                                                                 
            }

            // 「４．接続相手経由元ユニット種別」＝「2:CC-Link（標準地結直結）」の場合
            if (IsValidSrcRouteCode())
            {
                // A route code of 2 disables the station number only while SrcRouteCode is active,
                // which means SrcUnitType is 6.
                if (0x02 == SrcRouteCode)
                {
                    return false;
                }
            }

            // デバイス種別＝５(オプションユニット)の場合、無効とする。
            if (0x05 == DeviceTypeCode)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidFiffNetwork()
        {
            // Gate for all four Diff fields. It requires SingleNetworkFlg and DiffNetworkFlg both
            // nonzero, SrcUnitType other than 6 and DeviceTypeCode other than 5.
            bool result = true;

            // １．CPUユニットが設定される場合
            // 「２．単一ネットワークフラグ」＝「0（単一局）」もしくは「(3:設定する)」の場合無効
           if (SingleNetworkFlg == 0x00)
            {
                return false;
            }
            if (0x00 == DiffNetworkFlg)
            {
                return false;
            }

            // 「１．接続相手ユニット種別」＝「5（オプションユニット）3（以外のコントローラ側のCPU ユニット））」は設定無し
            if (6 == SrcUnitType)
            {
                // SrcUnitType 6 and DeviceTypeCode 5 each set result to false without returning.
                // Either one disables the Diff fields.
                result = false;
            }
            if (0x05 == DeviceTypeCode)
            {
                result = false;
            }
            
            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDiffUnitType()
        {
            // DiffUnitType adds no condition of its own beyond IsValidFiffNetwork.
            bool result = true;

            // 相手局別ネットワークが無効の場合は相手局別の設定が不可となる
            if (!IsValidFiffNetwork())
            {
                return false;                                                                    
            }

            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDiffSrcIOAddress()
        {
            // The IO address is also disabled when SrcUnitType is 4, even though the Diff fields
            // are otherwise enabled.
            bool result = true;

            // [（相手局別ネットワーク）ユニット種別]が無効の場合は有効は禁止
            if (!IsValidFiffNetwork())
            {
                return false;
            }
            // 「１．接続相手ユニット種別」＝4(３(以外のコントローラ側のCPUユニット)）
            if (4 == SrcUnitType)
            {
                // Returns false here even when IsValidFiffNetwork passed.
                return false;
            }
           return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDiffDstNetworkNum()
        {
            // DiffUnitType 4 disables the network number.
            bool result = true;

            // [（相手局別ネットワーク）ユニット種別] が「4:CCLINK」の場合、ネットワーク番号設定不可（CC-Linkには存在しないパラメータ）
            if (!IsValidFiffNetwork())
            {
                return false;                                                                    
            }
            if (4 == DiffUnitType)
            {
                // Takes effect only after IsValidFiffNetwork has passed.
                return false;
            }
          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidDiffDstStationNum()
        {
            // Adds nothing beyond IsValidFiffNetwork. The chosen station range is left to
            // CheckDiffDstStationNum.
            bool result = true;

            // [（相手局別ネットワーク）ユニット種別]が無効の場合は有効は出来ない
            if (!IsValidFiffNetwork())
            {
                return false;   
            }
          return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidGlobalLabelFlg()
        {
            // Only device type 1 may use the global label flag.
            bool result = true;

            // 操作可能デバイスタイプチェック
            if (1 != DeviceTypeCode)
            {
                return false;
            }

            return result;
        }

        /// <summary>
        /// 指定した項目の有効判定を行います。
        /// </summary>
        /// <returns>有効判定結果</returns>
        public bool IsValidGlobalLabelPath()
        {
            // Looks only at GlobalLabelFlg and not at the device type. OptimaizeData relies on
            // clearing the flag first so that the path follows.
            bool result = true;

            if (GlobalLabelFlg == 0x00)
            {
                return false;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// プロジェクトデータのバージョンアップのみを行います。
        /// </summary>
        /// <param name="major">メジャーバージョン</param>
        /// <param name="minor">マイナーバージョン</param> 
        /// <returns>処理結果</returns>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            // バージョンの確認を行い、最新機能まで対応します。
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.Func09, major, minor))
            {
                // グローバルラベル対応
                GlobalLabelFlg = 0x00;
                GlobalLabelPath = string.Empty;
            }

            // Returns true on every path. The global label fields are cleared only when
            // DataVersion.CompareTo for Func09 against the given major and minor returns a
            // negative value.
            return true;
        }
        #endregion
    }
}
