/*
 * Wraps one row of the NET table and exposes its HST_NM column as the HostName string. Rows come
 * from an existing DataTable via GetLists, or from a new detached row of a NET table built by
 * TableDefinition for the MC generation.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 各列データクラス
    /// </summary>
    internal class NetworkColumnsData : ColumnsData
    {
        /// <summary>
        /// ホストネーム
        /// </summary>
        public string HostName
        {
            // Read through the inherited ToString conversion; the setter stores the string as
            // given.
            get { return ToString(m_row["HST_NM"]); }
            set { m_row["HST_NM"] = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkColumnsData()
        {
            DataTable dt = new DataTable();
            TableDefinition.CreateDataTable((ushort)ProgramDefine.SettingGenerationType.MC, "NET", out dt); ;
            Row = dt.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">各列データクラス</param>
        public NetworkColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// 各列数データクラスリスト取得
        /// </summary>
        /// <param name="dt">対象データテーブル</param>
        /// <returns>各列数データクラスリスト</returns>
        public static List<NetworkColumnsData> GetLists(DataTable dt)
        {
            List<NetworkColumnsData> list = new List<NetworkColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                // Wraps each row of dt in turn; an empty table gives an empty list.
                list.Add(new NetworkColumnsData(row));
            }
            return list;
        }
    }
}
