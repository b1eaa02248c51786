using System;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface.LanguageInfoDataIf;
using IFCommon = GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using Microsoft.Win32;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    /// <summary>
    /// Addin管理I/F(診断ツール情報系)
    /// </summary>
    public static class AMDiagnosisIF
    {
        /// <summary>
        /// RALLEVIK_ID取得
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="errorInfo">エラーコード</param>
        /// <returns>結果</returns>
        public static bool GetRallevikID(UInt16 devID, out UInt16 rallevikID, ref DataSet errorInfo)
        {
            // All lookups here go through the DIAGNOSIS view of the tool add-in data, not the
            // NORMAL one.
            AMResult result = AMResult.OK;
            // rallevikID stays 0 on failure; 0 is not checked anywhere as a valid ID, so callers must
            // rely on the return value.
            rallevikID = 0;
            DataRow dataRow;
            // 中身の確認
            result = AddinData.AccessoryAccessor.GetRow(AddinManager.Instance().ToolAddinData(IFCommon.TAUse.DIAGNOSIS), devID, out dataRow);
            if (result == AMResult.OK)
            {
                // Field<UInt16> requires RALLEVIK_ID to be a non-null UInt16 column, or it throws.
                rallevikID = dataRow.Field<UInt16>(@"RALLEVIK_ID");
            }
            else
            {
                // Every failure maps to a single DIA_GETOPDID_ERR record, whatever the underlying
                // AMResult was.
                AddinError.CreateErrorInfo(
                    ref errorInfo,
                    AddinError.Code.DIA_GETOPDID_ERR,
                    AddinError.SubCode.DIA_SETDATA_ERR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// バージョン情報取得
        /// </summary>
        /// <param name="rallevikID">OPDID</param>
        /// <param name="versionInfo">バージョン情報(製品名、バージョンの2列から成るテーブル)</param>
        /// <returns>【true】正常終了 【false】エラー発生</returns>
        public static bool GetVersionInfo(UInt16 rallevikID, out DataRow versionInfo)
        {
            AMResult result = AMResult.OK;
            // On failure no error record is made; the caller only gets false and whatever
            // versionInfo the accessor returned.
            result = AddinData.VersionInfoAccessor.GetRow(AddinManager.Instance().ToolAddinData(IFCommon.TAUse.DIAGNOSIS), rallevikID, out versionInfo);
            if (result != AMResult.OK)
            {
                return false;
            }
            return true;
        }
    }
}
