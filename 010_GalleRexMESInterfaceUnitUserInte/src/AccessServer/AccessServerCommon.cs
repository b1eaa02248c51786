/*
 * Fills WinForms combo boxes and grid combo columns with the fixed code lists used on
 * access-server settings screens, and classifies numeric DB-type codes. Each SetCombo method
 * builds an array of tuples and hands it to ResourceHelper.SetCombo. The first tuple element is
 * the stored value, and the third is a key string such as "CommonDefine_DBType_Oracle11g". The
 * IsOracle, IsSQLServer and IsAccess predicates test against the same codes that SetComboDBType
 * lists. Changing a code in one place means changing it in the other. No state is shared, so the
 * methods can be called in any order.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>
    /// アクセスサーバ設定 共通処理
    /// </summary>
    public static class AccessServerCommon
    {
        #region 定数
        /// <summary>
        /// アクセスサーバ最大件数
        /// </summary>
        public const int AccessServerMaxCount = 16;       
        #endregion

        /// <summary>
        /// アクセスサーバ種類コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboServerType(DataGridViewComboBoxColumn combo)
        {
            // The grid-column variant starts with a value-0 entry whose strings are empty, giving
            // grid cells a blank choice; the ComboBox overload below has no such entry, so its
            // only selectable values are 1 and 2.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_ServerType_DB"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_ServerType_App"),
            };

            ResourceHelper.SetCombo<DataGridViewComboBoxColumn, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセスサーバ種類コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboServerType(ComboBox combo)
        {
            // Same codes and keys as the grid version, minus the blank value 0; a plain ComboBox
            // built here can only hold 1 or 2.
            var itemList = new Tuple<ushort, string, string>[] {
               Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_ServerType_DB"),
               Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_ServerType_App"),
            };


            ResourceHelper.SetCombo<ComboBox, ushort>(combo, itemList);
        }

        /// <summary>
        /// アクセス種類コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboAccessType(ComboBox combo)
        {
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_AccessType_Service"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_AccessType_Direct"),
            };

            ResourceHelper.SetCombo<ComboBox, ushort>(combo, itemList);
        }

        /// <summary>
        /// DB種類コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBType(ComboBox combo)
        {
            // DB-type codes are decimals, so the value type passed to SetCombo is decimal rather
            // than ushort. The Oracle, SQL Server and Access codes listed here are exactly the
            // ones the Is* predicates below test. The codes 40000 and 50000 match none of those
            // predicates.
            var itemList = new Tuple<decimal, string, string>[] {
                Tuple.Create<decimal, string, string>(11100m, string.Empty, "CommonDefine_DBType_Oracle11g"),
                Tuple.Create<decimal, string, string>(11200m, string.Empty, "CommonDefine_DBType_Oracle12c"),
                Tuple.Create<decimal, string, string>(11800m, string.Empty, "CommonDefine_DBType_Oracle18c"),
                Tuple.Create<decimal, string, string>(20802m, string.Empty, "CommonDefine_DBType_SQLServer2008R2"),
                Tuple.Create<decimal, string, string>(21200m, string.Empty, "CommonDefine_DBType_SQLServer2012"),
                Tuple.Create<decimal, string, string>(21400m, string.Empty, "CommonDefine_DBType_SQLServer2014"),
                Tuple.Create<decimal, string, string>(21600m, string.Empty, "CommonDefine_DBType_SQLServer2016"),
                Tuple.Create<decimal, string, string>(21700m, string.Empty, "CommonDefine_DBType_SQLServer2017"),
                Tuple.Create<decimal, string, string>(31000m, string.Empty, "CommonDefine_DBType_Access2010"),
                Tuple.Create<decimal, string, string>(31200m, string.Empty, "CommonDefine_DBType_Access2013"),
                Tuple.Create<decimal, string, string>(31600m, string.Empty, "CommonDefine_DBType_Access2016"),
                Tuple.Create<decimal, string, string>(40000m, string.Empty, "CommonDefine_DBType_MySQL"),
                Tuple.Create<decimal, string, string>(50000m, string.Empty, "CommonDefine_DBType_PostgreSQL"),
            };

            ResourceHelper.SetCombo<ComboBox, decimal>(combo, itemList);
        }

        /// <summary>
        /// DB種類コンボボックス作成（プロシージャー用）
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDBType_ParentProcedure(ComboBox combo)
        {
            // A subset of SetComboDBType holding only the Oracle and SQL Server codes, so every
            // value offered here makes IsOracle or IsSQLServer return true.
            var itemList = new Tuple<decimal, string, string>[] {
                Tuple.Create<decimal, string, string>(11100m, string.Empty, "CommonDefine_DBType_Oracle11g"),
                Tuple.Create<decimal, string, string>(11200m, string.Empty, "CommonDefine_DBType_Oracle12c"),
                Tuple.Create<decimal, string, string>(11800m, string.Empty, "CommonDefine_DBType_Oracle18c"),
                Tuple.Create<decimal, string, string>(20802m, string.Empty, "CommonDefine_DBType_SQLServer2008R2"),
                Tuple.Create<decimal, string, string>(21200m, string.Empty, "CommonDefine_DBType_SQLServer2012"),
                Tuple.Create<decimal, string, string>(21400m, string.Empty, "CommonDefine_DBType_SQLServer2014"),
                Tuple.Create<decimal, string, string>(21600m, string.Empty, "CommonDefine_DBType_SQLServer2016"),
                Tuple.Create<decimal, string, string>(21700m, string.Empty, "CommonDefine_DBType_SQLServer2017"),
            };

            ResourceHelper.SetCombo<ComboBox, decimal>(combo, itemList);
        }

        /// <summary>
        /// アクセスデータ型コンボボックス作成
        /// </summary>
        /// <param name="combo">コンボボックス</param>
        public static void SetComboDataType(DataGridViewComboBoxColumn combo)
        {
            // A grid cell whose value is null or DBNull shows "_" instead of being left empty,
            // through the standard DataGridViewCellStyle.NullValue behaviour.
            combo.DefaultCellStyle.NullValue = "_";

            // The array is not in numeric order (104 and 105 come before 102 and 103), so the list
            // is built in the order written here rather than sorted by value; value 0 with empty
            // strings is the blank choice.
            var itemList = new Tuple<ushort, string, string>[] {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(101, string.Empty, "DataType_Bit"),
                Tuple.Create<ushort, string, string>(104, string.Empty, "DataType_UWord"),
                Tuple.Create<ushort, string, string>(105, string.Empty, "DataType_UDWord"),
                Tuple.Create<ushort, string, string>(102, string.Empty, "DataType_Word"),
                Tuple.Create<ushort, string, string>(103, string.Empty, "DataType_DWord"),
                Tuple.Create<ushort, string, string>(106, string.Empty, "DataType_BCD16"),
                Tuple.Create<ushort, string, string>(107, string.Empty, "DataType_BCD32"),
                Tuple.Create<ushort, string, string>(201, string.Empty, "DataType_Single"),
                Tuple.Create<ushort, string, string>(202, string.Empty, "DataType_Double"),
                Tuple.Create<ushort, string, string>(301, string.Empty, "DataType_StringUNICODE"),
                Tuple.Create<ushort, string, string>(303, string.Empty, "DataType_StringSJIS"),
                Tuple.Create<ushort, string, string>(401, string.Empty, "DataType_DateTime"),
            };

            ResourceHelper.SetCombo<DataGridViewComboBoxColumn, ushort>(combo, itemList);
        }

        #region 自動生成部
        /// <summary>
        /// 概要：DBの種別が「Oracle」かどうか判定する
        /// </summary>
        /// <param name="dbType">対象</param>
        /// <returns>「Oracle」だった場合true</returns>
        public static bool IsOracle(decimal dbType)
        {
            // Decimal equality ignores scale, so 11100.00m also matches; any other value,
            // including 0 or a SQL Server code such as 21200m, returns false.
            bool retValue = false;
            if (11100m == dbType || 11200m == dbType || 11800m == dbType)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// 概要：DBの種別が「SQLServer」かどうか判定する
        /// </summary>
        /// <param name="dbType">対象</param>
        /// <returns>「SQLServer」だった場合true</returns>
        public static bool IsSQLServer(decimal dbType)
        {
            bool retValue = false;
            // True only for the five SQL Server codes listed in SetComboDBType; for example 20802m
            // gives true here, while 11100m gives false here and true in IsOracle.
            if (20802m == dbType || 21200m == dbType || 21400m == dbType || 21600m == dbType || 21700m == dbType)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// 概要：DBの種別が「Access」かどうか判定する
        /// </summary>
        /// <param name="dbType">対象</param>
        /// <returns>「Access」だった場合true</returns>
        public static bool IsAccess(decimal dbType)
        {
            bool retValue = false;
            // True only for 31000m, 31200m and 31600m; these codes appear in SetComboDBType but
            // not in SetComboDBType_ParentProcedure, so a procedure-screen selection never
            // satisfies this check.
            if (31000m == dbType || 31200m == dbType || 31600m == dbType)
            {
                retValue = true;
            }
            return retValue;
        }
        #endregion
    }
}
