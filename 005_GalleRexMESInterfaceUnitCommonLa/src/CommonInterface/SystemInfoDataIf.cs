/*
 * Packages the common layer's system information into a DataSet holding one table with one row.
 * GetSystemInfoData builds the table schema first, then gets the system-information object from
 * the CommonManager singleton, copies six of its string properties into a new row, and adds the
 * table to a fresh DataSet. The column names come from CommonLayerConst, so the schema and the row
 * fill must use the same constants.
 */
namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    using System.Data;
    using GalleRex.MESInterfaceUnit.CommonLayer.Common;
    using GalleRex.MESInterfaceUnit.CommonLayer.Process;

    /// <summary>
    /// システム情報IFクラス
    /// </summary>
    public static class SystemInfoDataIf
    {
        /// <summary>
        /// システム情報取得
        /// </summary>
        /// <param name="dsData">システム情報データセット</param>
        public static void GetSystemInfoData(out DataSet dsData)
        {
            dsData = new DataSet();

            DataTable dtSysInfoData;
            // The columns must exist before SetSystemInfoData runs, because NewRow takes its
            // schema from the table and indexing a column name that was never added throws.
            CreateDataTable(out dtSysInfoData);

            CommonManager cmManager = CommonManager.Instance();
            SystemInfoData cSysInfo = cmManager.GetSystemInfoDataObject();
            SetSystemInfoData(dtSysInfoData, cSysInfo);
            dsData.Tables.Add(dtSysInfoData);
        }

        /// <summary>
        /// システム情報をデータテーブルに設定
        /// </summary>
        /// <param name="dtDataTable">ﾃﾞｰﾀﾃｰﾌﾞﾙ</param>
        /// <param name="systemInfoData">ｼｽﾃﾑ情報データ</param>
        private static void SetSystemInfoData(DataTable dtDataTable, SystemInfoData systemInfoData)
        {
            var drData = dtDataTable.NewRow();

            // VerInfo receives Comments, which holds the major.minor version text read from the
            // registry, whereas AssemblyVersion receives the version of the loaded executable.
            drData[CommonLayerConst.VerInfoColumn] = systemInfoData.Comments;
            drData[CommonLayerConst.AssemblyVersionColumn] = systemInfoData.ProductVersion;
            drData[CommonLayerConst.CopyrightColumn] = systemInfoData.LegalCopyright;
            drData[CommonLayerConst.FullNameColumn] = systemInfoData.FullName;
            drData[CommonLayerConst.CompanyNameColumn] = systemInfoData.CompanyName;
            drData[CommonLayerConst.ProductIDColumn] = systemInfoData.ProductID;

            // Exactly one row is added per call, so the returned table always has a single row.
            dtDataTable.Rows.Add(drData);
        }

        /// <summary>
        /// プロパティ情報ﾃﾞｰﾀﾃｰﾌﾞﾙ作成
        /// </summary>
        /// <param name="dtDataTable"></param>
        private static void CreateDataTable(out DataTable dtDataTable)
        {
            dtDataTable = new DataTable(CommonLayerConst.SysInfoDataTableName);
            dtDataTable.Columns.Add(CommonLayerConst.VerInfoColumn, typeof(string));
            dtDataTable.Columns.Add(CommonLayerConst.AssemblyVersionColumn, typeof(string));
            dtDataTable.Columns.Add(CommonLayerConst.CopyrightColumn, typeof(string));
            dtDataTable.Columns.Add(CommonLayerConst.FullNameColumn, typeof(string));
            dtDataTable.Columns.Add(CommonLayerConst.CompanyNameColumn, typeof(string));
            dtDataTable.Columns.Add(CommonLayerConst.ProductIDColumn, typeof(string));
        }
    }
}
