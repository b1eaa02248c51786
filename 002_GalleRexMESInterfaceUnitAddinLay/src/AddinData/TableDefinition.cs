/*
 * Creates the empty DataTable schemas for the add-in layer: accessory data per device, data
 * address entries, version records and add-in records. Each method adds its columns in order,
 * collects the key columns in keyList and sets them as the primary key at the end, so rows can be
 * looked up by key and a duplicate key is rejected when a row is added. Every table uses the
 * invariant culture, so string comparison and sorting inside it do not depend on the machine's
 * locale.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    /// <summary>
    /// Builds the empty DataTable schemas; column names must match the string keys used by the
    /// accessors, such as RALLEVIK_ID and DATA.
    /// </summary>
    internal static class TableDefinition
    {

        /// <summary>
        /// Accessoryテーブル生成
        /// </summary>
        /// <param name="table">生成したテーブル</param>
        internal static void Accessory( out DataTable table )
        {
            // The ACS table holds one DATA blob per device: DEV_ID alone is the key, so each
            // device has at most one accessory row, and RALLEVIK_ID records which add-in the blob
            // belongs to.
            DataColumn column = null;
            List<DataColumn> keyList = new List<DataColumn>();

            table = new DataTable( "ACS" );
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            column = table.Columns.Add( "DEV_ID", typeof( UInt16 ) );
            keyList.Add( column );
            column = table.Columns.Add( "RALLEVIK_ID", typeof( UInt16 ) );
            column = table.Columns.Add( "DATA", typeof( Byte[] ) );
            // Making DEV_ID the primary key also makes it unique and non-null.
            table.PrimaryKey = keyList.ToArray();
        }

        /// <summary>
        /// DataAddressテーブル生成
        /// </summary>
        /// <param name="table">生成したテーブル</param>
        internal static void DataAddress( out DataTable table )
        {
            DataColumn column = null;
            List<DataColumn> keyList = new List<DataColumn>();

            // DADDR is keyed by TAG_ID and COMP_ID together; DEV_ID is a plain column, so one
            // device can appear in many rows.
            table = new DataTable( "DADDR" );
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            column = table.Columns.Add( "TAG_ID", typeof( UInt16 ) );
            keyList.Add( column );
            column = table.Columns.Add( "COMP_ID", typeof( UInt16 ) );
            keyList.Add( column );
            column = table.Columns.Add( "DEV_ID", typeof( UInt16 ) );
            column = table.Columns.Add( "DATA", typeof( Byte[] ) );
            table.PrimaryKey = keyList.ToArray();
        }

        /// <summary>
        /// VersionInfoテーブル生成
        /// </summary>
        /// <param name="table">生成したテーブル</param>
        internal static void VersionInfo( out DataTable table )
        {
            var column = null as DataColumn;
            var keyList = new List<DataColumn>();

            // VER has one row per add-in, keyed by RALLEVIK_ID, and its columns are the first nine
            // columns of ADDIN.
            table = new DataTable( "VER" );
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            column = table.Columns.Add( "RALLEVIK_ID", typeof(UInt16) );
            keyList.Add( column );
            column = table.Columns.Add( "SW_VER", typeof(UInt16) );
            column = table.Columns.Add( "SB_VER", typeof(UInt16) );
            column = table.Columns.Add( "RO_VER", typeof(UInt16) );
            column = table.Columns.Add( "DEV_NM", typeof(String) );
            column = table.Columns.Add( "PD_NM_JP", typeof(String) );
            column = table.Columns.Add( "PD_NM_EN", typeof(String) );
            column = table.Columns.Add( "PUB", typeof(String) );
            column = table.Columns.Add( "MDL", typeof(String) );
            table.PrimaryKey = keyList.ToArray();
        }

        /// <summary>
        /// アドイン情報テーブル生成
        /// </summary>
        /// <param name="table">生成したテーブル</param>
        internal static void AddinInfo( out DataTable table )
        {
            var column = null as DataColumn;
            var keyList = new List<DataColumn>();

            // ADDIN repeats the VER columns and adds STT and CM_TST_ADR; AddItemsComboDeviceType
            // reads STT as UInt16 to hide disabled add-ins and takes DEV_NM as the combo box name.
            table = new DataTable( "ADDIN" );
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;

            column = table.Columns.Add( "RALLEVIK_ID", typeof( UInt16 ) );
            keyList.Add( column );
            column = table.Columns.Add( "SW_VER", typeof( UInt16 ) );
            column = table.Columns.Add( "SB_VER", typeof( UInt16 ) );
            column = table.Columns.Add( "RO_VER", typeof( UInt16 ) );
            column = table.Columns.Add( "DEV_NM", typeof( String ) );
            column = table.Columns.Add( "PD_NM_JP", typeof( String ) );
            column = table.Columns.Add( "PD_NM_EN", typeof( String ) );
            column = table.Columns.Add( "PUB", typeof( String ) );
            column = table.Columns.Add( "MDL", typeof( String ) );
            column = table.Columns.Add( "STT", typeof( UInt16 ) );
            column = table.Columns.Add( "CM_TST_ADR", typeof( string ) );
            table.PrimaryKey = keyList.ToArray();
        }
    }
}
