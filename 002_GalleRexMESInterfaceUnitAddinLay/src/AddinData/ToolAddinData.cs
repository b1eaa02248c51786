/*
 * Keeps one tool add-in's data-storage hand-off data as a DataSet holding the Accessory,
 * DataAddress and VersionInfo tables built by TableDefinition, and lets callers read, replace,
 * reset or look up single tables of it. A stack of DataSet copies gives nested transactions:
 * TransactionStart saves a snapshot of the current set, commit drops that snapshot, and rollback
 * makes it the current set again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AddinData
{
    //ツールアドイン側が格納する情報
    internal class ToolAddinData
    {
        // データ格納機能受渡し情報
        private DataSet m_addinData;

        // トランザクション用データ申請ドキュメントスタック
        private Stack<DataSet> m_trAddinData;

        //クラス内変数の初期化
        internal ToolAddinData()
        {
        }
        /// <summary>
        /// Must run before any other instance method, because the constructor leaves both fields
        /// null; calling it again discards the stored data and every open snapshot.
        /// </summary>
        internal void Initialize()
        {
            // データ格納機能受渡し情報初期化
            InitAddinData( out m_addinData );

            // トランザクション用データ申請ドキュメントスタック初期化
            m_trAddinData = new Stack<DataSet>();
        }

        //データ格納機能受渡し情報を新規作成
        private static void InitAddinData(out DataSet addinData)
        {
            DataTable dt = null;

            addinData = new DataSet();
            addinData.Locale = CultureInfo.InvariantCulture;

            //Accessoryテーブルの作成
            TableDefinition.Accessory( out dt );
            addinData.Tables.Add( dt );

            //DataAddressテーブルの作成
            TableDefinition.DataAddress( out dt );
            addinData.Tables.Add( dt );

            //VersionInfoテーブルの作成
            TableDefinition.VersionInfo( out dt );
            addinData.Tables.Add( dt );
        }

        internal static void GetEmptyData(out DataSet addinData)
        {
            addinData = null;
            InitAddinData( out addinData );
        }

        /// <summary>
        /// The caller gets a DataSet.Copy, so edits to it never reach the stored data, whereas
        /// SetData keeps the caller's own instance.
        /// </summary>
        internal void GetData(out DataSet addinData)
        {
            addinData = m_addinData.Copy();
        }

        internal AMResult SetData(DataSet addinData)
        {
            AMResult returnCode = AMResult.OK;

            m_addinData = addinData;

            return returnCode;
        }

        internal void RemoveData()
        {
            InitAddinData( out m_addinData );
        }

        internal AMResult GetTable(string tableName, out DataTable table)
        {
            AMResult returnCode = AMResult.OK;

            if( m_addinData.Tables.Contains( tableName ) )
            {
                table = m_addinData.Tables[tableName];
            }
            else
            {
                returnCode = AMResult.NG;
                table = null;
            }
            return returnCode;
        }

        /// <summary>
        /// Commit and rollback pop the newest snapshot, so calls pair up like brackets; a commit or
        /// rollback without a matching start makes Stack.Pop throw InvalidOperationException.
        /// </summary>
        public void TransactionStart()
        {
            DataSet copyData = m_addinData.Copy();
            m_trAddinData.Push(copyData);
        }
        public void TransactionCommit()
        {
            m_trAddinData.Pop();
        }
        public void TransactionRollback()
        {
            DataSet copyData = m_trAddinData.Pop();
            m_addinData = copyData;
        }
    }
}
