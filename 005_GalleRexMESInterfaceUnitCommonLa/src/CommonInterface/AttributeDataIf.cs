/*
 * Looks up the attribute record for an item key and returns it as a DataSet holding one table.
 * GetItemAttrInfoData builds the table schema with CreateDataTable and asks the AttributeData
 * object from CommonManager to load the key. On success, SetAttributeData copies the first row of
 * that object's CurrentAttribute into the table. The DataSet holds the table only when the load
 * succeeds; otherwise it comes back empty.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Process;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    // 2016-03-17 データバージョン対応
    /// <summary>
    /// 版数別属性に関するインターフェース
    /// </summary>
    public static class AttributeDataIf
    {
        #region アイテムキーに属性データを取得
        /// <summary>
        /// アイテムキーに属性データを取得します。
        /// </summary>
        public static bool GetItemAttrInfoData(string strItemKey, out DataSet dsData)
        {
            bool rtnresult = false;

            // DataSetのインスタンスを生成する
            dsData = new DataSet();
            // An empty key returns false with an empty DataSet. A null key is not caught by this
            // test and is passed on to GetAttributeData.
            if (String.Empty == strItemKey)
            {
                return false;
            }

            // DataTableを作成する。
            DataTable dtDataTable;
            CreateDataTable(out dtDataTable);

            // CommonManagerからAttributeDataを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            AttributeData dt = commonManager.GetAttributeDataObject();
            // The row is read from this object's CurrentAttribute right after this call, so the
            // load must come before SetAttributeData.
            rtnresult = dt.GetAttributeData(strItemKey);
            if (rtnresult)
            {
                // DataTableに設定
                SetAttributeData(dtDataTable, dt);
                // Even after a successful load, the added table can have zero rows, because
                // SetAttributeData adds a row only when CurrentAttribute has one.
                dsData.Tables.Add(dtDataTable);
            }

            return rtnresult;
        }
        #endregion
        #region DataTableスキーマ作成
        /// <summary>
        /// DataTableスキーマ作成
        /// </summary>
        /// <param name="dtDataTable">属性アイテムデータのDataTable</param>
        public static void CreateDataTable(out DataTable dtDataTable)
        {
            // The nine columns come in a fixed order. SetAttributeData copies a row by ItemArray
            // position, so this order and these types must match the columns of CurrentAttribute.
            dtDataTable = new DataTable(CommonLayerConst.AttrInfoDataTableName);

            dtDataTable.Columns.Add(CommonLayerConst.ItemKeyColumn, System.Type.GetType("System.String"));
            dtDataTable.Columns.Add(CommonLayerConst.DataTypeCodeColumn, System.Type.GetType("System.Decimal"));
            dtDataTable.Columns.Add(CommonLayerConst.RegularExpressionStrColumn, System.Type.GetType("System.String"));
            dtDataTable.Columns.Add(CommonLayerConst.MinLengthColumn, System.Type.GetType("System.Decimal"));
            dtDataTable.Columns.Add(CommonLayerConst.MaxLengthColumn, System.Type.GetType("System.Decimal"));
            dtDataTable.Columns.Add(CommonLayerConst.LowerLimitColumn, System.Type.GetType("System.Decimal"));
            dtDataTable.Columns.Add(CommonLayerConst.UpperLimitColumn, System.Type.GetType("System.Decimal"));
            dtDataTable.Columns.Add(CommonLayerConst.ConstantsColumn, System.Type.GetType("System.String"));
            dtDataTable.Columns.Add(CommonLayerConst.OptionColumn, System.Type.GetType("System.Boolean"));
        }
        #endregion

        #region DataTableへ属性データ設定
        /// <summary>
        /// DataTableへ属性データ設定します。
        /// </summary>
        private static void SetAttributeData(DataTable dtDataTable, AttributeData attributeData)
        {
            //属性アイテムデータ行取得
            DataRow rowData = dtDataTable.NewRow();
            // Only the first row is copied; any further rows in CurrentAttribute are ignored.
            if ( attributeData.CurrentAttribute.Rows.Count > 0 )
            {
                // データを設定
                rowData.ItemArray = attributeData.CurrentAttribute.Rows[0].ItemArray;

                // 属性テーブルにデータを追加する
                dtDataTable.Rows.Add(rowData);
            }
        }
        #endregion

    }
}
