/*
 * Wraps one row of the device tag table behind typed properties, so callers read and write its
 * columns as ushort, string or decimal values instead of raw DataRow items. An instance comes
 * either from the parameterless constructor, which builds a fresh row from the DEV_TAG table
 * definition, or from an existing row, and GetLists turns a whole table into wrappers.
 * InitializeData fills default values, OptimaizeData normalizes the array-related columns when the
 * array flag or type code says they are not used, and ChangeID remaps the tag ID from a list of
 * before/after pairs. Each Check method appends errors to the inherited m_errorInfo and reports
 * whether it added any, and CheckValidity chains them.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// デバイスタグカラム
    /// </summary>
    class DeviceTagsColumnsData : ColumnsData
    {
        #region プロパティ
        /// <summary>
        /// デバイスタグID
        /// </summary>
        public ushort TagId
        {
            // Every getter reads through the base conversion helpers and every setter writes the
            // value straight into the wrapped row, so changes land in that DataRow at once and are
            // visible wherever that row is used.
            get { return ToUInt16(m_row["TG_ID"]); }
            set { m_row["TG_ID"] = value; }
        }

        /// <summary>
        /// デバイスタグ名
        /// </summary>
        public string TagName
        {
            get { return ToString(m_row["TG_NM"]); }
            set { m_row["TG_NM"] = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return ToString(m_row["CMMNT"]); }
            set { m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// PLC書き込み禁止
        /// </summary>
        public ushort ReadOnlyFlg
        {
            get { return ToUInt16(m_row["RD_OLY_FG"]); }
            set { m_row["RD_OLY_FG"] = value; }
        }

        /// <summary>
        /// 配列変数にする
        /// </summary>
        public ushort ArrayFlg
        {
            get { return ToUInt16(m_row["ARY_FG"]); }
            set { m_row["ARY_FG"] = value; }
        }

        /// <summary>
        /// 配列要素数
        /// </summary>
        public ushort ArraySize
        {
            get { return ToUInt16(m_row["ARY_SZ"]); }
            set { m_row["ARY_SZ"] = value; }
        }

        /// <summary>
        /// 配列データ種別コード
        /// </summary>
        public ushort ArrayTypeCode
        {
            get { return ToUInt16(m_row["ARY_TYP_CD"]); }
            set { m_row["ARY_TYP_CD"] = value; }
        }

        /// <summary>
        /// 配列ブロック転送
        /// </summary>
        public ushort ArrayBlockFlg
        {
            get { return ToUInt16(m_row["ARY_BLK_FG"]); }
            set { m_row["ARY_BLK_FG"] = value; }
        }

        /// <summary>
        /// 配列ブロック転送デバイス数
        /// </summary>
        public decimal ArrayBlockSize
        {
            // Unlike the other numeric columns, the block transfer device count is read and
            // written as decimal.
            get { return ToDecimal(m_row["ARY_BLK_SZ"]); }
            set { m_row["ARY_BLK_SZ"] = value; }
        }

        /// <summary>
        /// 表示順序
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(m_row["ODR"]); }
            set { m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除FLAG
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(m_row["DLT_FG"]); }
            set { m_row["DLT_FG"] = value; }
        }

        /// <summary>
        /// ユニークネーム
        /// </summary>
        public override string UniqueName
        {
            // The tag name doubles as the unique name, and UniqueNameColumnsName below points at
            // the same TG_NM column, so the two must be changed together.
            get { return TagName; }
        }

        /// <summary>
        /// UNIQUE編集用ユニーク名称カラム
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "TG_NM"; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタです。　
        /// 　デバイスタグカラムを新規に作成します。
        /// </summary>
        public DeviceTagsColumnsData()
        {
            // The table only supplies the column schema; NewRow produces a row that is not added
            // to that table, so nothing is stored until a caller adds or copies the row.
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable(1, "DEV_TAG", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行</param>
        public DeviceTagsColumnsData(DataRow row)
        {
            // The given row is wrapped, not copied, so setters on this instance modify the
            // caller's row.
            Row = row;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// デバイスタグ情報のリストを取得する
        /// </summary>
        /// <param name="dt">取得元のデータテーブル</param>
        /// <returns>カテゴリ「デバイスタグ」のリスト</returns>
        public static List<DeviceTagsColumnsData> GetLists(DataTable dt)
        {
            List<DeviceTagsColumnsData> deviceTagDataList = new List<DeviceTagsColumnsData>();
            // Produces one wrapper per row in the table's row order; an empty table yields an
            // empty list.
            foreach (DataRow dr in dt.Rows)
            {
                deviceTagDataList.Add(new DeviceTagsColumnsData(dr));
            }
            return deviceTagDataList;
        }


        /// <summary>
        /// データを最適化する
        /// </summary>
        public override void OptimaizeData()
        {
            // 配列フラグが「配列ではない」場合、規定の初期値にする
            if (ArrayFlg == (ushort)TypeOfConstants.OnOff.Off)
            {
                // When the tag is not an array, the array columns are reset to the same defaults
                // InitializeData uses (size 2, bit type, no block transfer), so values left over
                // from an earlier array setting do not survive.
                ArraySize = 2;
                ArrayTypeCode = (ushort)TypeOfConstants.ArrayDataTypeCode.Bit;
                ArrayBlockFlg = (ushort)TypeOfConstants.OnOff.Off;
            }

            // 配列データ種別コードが「ビット型」の場合、配列ブロック転送は「しない」。
            // 配列ブロック転送デバイス数はデフォルト値は0
            if ((ushort)TypeOfConstants.BitWord.Bit == ArrayTypeCode)
            {
                // When the array type code equals the bit value checked here, block transfer is
                // turned off and its device count is set to 0.
                ArrayBlockFlg = (ushort)TypeOfConstants.OnOff.Off;
                ArrayBlockSize = (decimal)0;
            }
        }

        /// <summary>
        /// デバイスタグ情報を初期設定する
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        public void InitializeData(ushort deviceTagID)
        {
            // Sets every column to its default: the given ID, empty name and comment, writable,
            // not an array, array size 2 of bit type without block transfer, count 0, order 0 and
            // a valid delete flag.
            TagId = deviceTagID;
            TagName = string.Empty;
            Comment = string.Empty;
            ReadOnlyFlg = (ushort)TypeOfConstants.OnOff.Off;
            ArrayFlg = (ushort)TypeOfConstants.OnOff.Off;
            ArraySize = 2;
            ArrayTypeCode = (ushort)TypeOfConstants.ArrayDataTypeCode.Bit;
            ArrayBlockFlg = (ushort)TypeOfConstants.OnOff.Off;
            ArrayBlockSize = (decimal)0;
            Order = 0;
            DeleteFlg = (ushort)TypeOfConstants.DeleteFlag.Valid;
        }

        /// <summary>
        /// IDを変更する
        /// 　デバイスタグIDを変更する
        /// </summary>
        /// <param name="changeIDinfo">変更前後のIDのリスト</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // デバイスタグIDを変更する
            DeviceTagsChangedIDInfo devTagChangedIDInfo = DeviceTagsChangedIDInfo.GetDeviceTagsChangedIDInfo(changeIDinfo);
            // A null result means the list holds no device tag entry, so the ID stays as it is.
            if (devTagChangedIDInfo != null)
            {
                // GetNewID reports whether the current TagId has a mapped new ID and, when it
                // does, leaves that ID in NewDeviceTagID; tags with no match keep their ID.
                if (devTagChangedIDInfo.GetNewID(this.TagId))
                {
                    this.TagId = devTagChangedIDInfo.NewDeviceTagID;
                }
            }
        }

        /// <summary>
        /// デバイスタグ「PLC書き込み禁止」をチェックする（配列変数と読み出し専用デバイスの相関ルール3.2）
        /// </summary>
        /// <returns>妥当な場合はTrue、そうでない場合はFalse</returns>
        public bool CheckReadOnlyFlg()
        {
            // Each check remembers the error count on entry and returns true only when it added no
            // error itself, so errors left in the shared m_errorInfo by earlier checks do not make
            // it fail.
            int beforErrorNum = m_errorInfo.Count();

            // 「PLC書き込み禁止」のチェック
            if (
                ((ushort)TypeOfConstants.SettingValue.VALID == ArrayFlg) &&
                ((ushort)TypeOfConstants.SettingValue.VALID == ReadOnlyFlg))
            {
                // An array tag may not also be marked read-only; the error is tied to the
                // RD_OLY_FG column.
                m_errorInfo.Add((int)ExceptionKind.ErrPrjDevTagsReadOnlyFlg, this, "RD_OLY_FG");
            }
            return m_errorInfo.Count() == beforErrorNum;
        }

        /// <summary>
        /// 配列データ種別コード「配列要素数」をチェックする
        /// </summary>
        /// <returns>妥当な場合はTrue、そうでない場合はFalse</returns>
        public bool CheckArraySize()
        {
            int beforErrorNum = m_errorInfo.Count();

            // チェックの必要なし
            if ((ushort)TypeOfConstants.OnOff.Off == ArrayFlg) { return true; }

            // ValidityCheck
            if (!AttributeHelper.Check("ARY_SZ", ArraySize))
            {
                // The size is only validated for array tags; the accepted values come from the
                // attribute definition for ARY_SZ, and a failure is recorded against that column.
                m_errorInfo.Add((int)ExceptionKind.ErrPrjDevTagsArraySizeTypeCode, this, "ARY_SZ");
            }
            return m_errorInfo.Count() == beforErrorNum;
        }

        /// <summary>
        /// 配列データ種別コード「配列データ種別コード」をチェックする
        /// </summary>
        /// <returns>妥当な場合はTrue、そうでない場合はFalse</returns>
        public bool CheckArrayTypeCode()
        {
            int beforErrorNum = m_errorInfo.Count();

            // チェックの必要なし
            if ((ushort)TypeOfConstants.OnOff.Off == ArrayFlg) { return true; }

            // ValidityCheck
            if (
                ((ushort)TypeOfConstants.ArrayDataTypeCode.U != ArrayTypeCode) &&
                ((ushort)TypeOfConstants.ArrayDataTypeCode.Bit != ArrayTypeCode))
            {
                // For an array tag only the U and Bit type codes are accepted; any other code
                // records an error against ARY_TYP_CD.
                m_errorInfo.Add((int)ExceptionKind.ErrPrjDevTagsArraySizeTypeCode, this, "ARY_TYP_CD");
            }
            return m_errorInfo.Count() == beforErrorNum;
        }

        /// <summary>
        /// 配列データ種別コード「配列ブロック転送デバイス数」をチェックする
        /// </summary>
        /// <returns>妥当な場合はTrue、そうでない場合はFalse</returns>
        public bool CheckArrayBlockSize()
        {
            int beforErrorNum = m_errorInfo.Count();

            // チェックの必要なし
            if ((ushort)TypeOfConstants.OnOff.Off == ArrayFlg) { return true; }
            // The block device count only matters when the tag is an array with block transfer
            // switched on; otherwise the check passes without looking at the count.
            if ((ushort)TypeOfConstants.OnOff.Off == ArrayBlockFlg) { return true; }

            // ValidityCheck
            if (!AttributeHelper.Check("ARY_BLK_SZ", ArrayBlockSize))
            {
                m_errorInfo.Add((int)ExceptionKind.ErrPrjDevTagsArraySizeTypeCode, this, "ARY_BLK_SZ");
            }
            return m_errorInfo.Count() == beforErrorNum;
        }

        /// <summary>
        /// 配列変数かどうか
        /// </summary>
        /// <returns>True=需要、False=不要</returns>
        public bool IsArrayDeviceTag()
        {
            // True only when the flag column holds the VALID setting value; any other stored value
            // counts as not an array.
            return ((ushort)TypeOfConstants.SettingValue.VALID == ArrayFlg);
        }

        /// <summary>
        /// 読み取り専用デバイスタグかどうか
        /// </summary>
        /// <returns>読み出し専用ならTrue</returns>
        public bool IsReadOnlyDeviceTag()
        {
            return ReadOnlyFlg == (ushort)TypeOfConstants.SettingValue.VALID;
        }

        /// <summary>
        /// デバイスタグカラムの整合性をチェックする
        /// </summary>
        /// <returns>True＝正常終了、False＝異常終了</returns>
        public override bool CheckValidity()
        {
            // The && chain stops at the first failing check, so at most one of these errors is
            // recorded per call; for example, an array tag marked read-only reports only the
            // read-only error, even if its size is also out of range.
            return CheckReadOnlyFlg()
            && CheckArraySize()
            && CheckArrayTypeCode()
            && CheckArrayBlockSize();
        }
        #endregion
    }
}
