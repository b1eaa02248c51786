/*
 * Holds static lookup tables that map project IDs to their output order, taken from the ODR column
 * of each table. Initialize must run with the project DataSet before any Get method is called;
 * until then the dictionaries are null and a lookup throws NullReferenceException. Each CreateDic
 * method reads one table, projects the key column(s) and ODR into anonymous objects, and drops
 * exact duplicates with Distinct. The results go into a dictionary. The getters return the stored
 * order or 0 for an unknown key. GetDataOrder chooses among three of the dictionaries by class
 * code. All callers share this state, and a later Initialize replaces every table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// IDと出力順の辞書情報を管理するクラス
    /// </summary>
    static class InfoID2Order
    {
        // ジョブID / 出力順
        private static System.Collections.Generic.Dictionary<ushort,ushort> dicJobID2Order;

        // ジョブID / ルーチン種別コード / アクションID / 出力順
        private static Dictionary<Tuple<ushort, ushort, ushort>, ushort> dicActionID2Order;

        // TagID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicTagID2Order;

        // TagID / TagCompID / 出力順
        private static System.Collections.Generic.Dictionary<Tuple<ushort, ushort>, ushort> dicTagCompID2Order;

        // GLOBAL_VAR_ID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicGVarID2Order;

        // LOCAL_VAR_ID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicLVarID2Order;

        // DEV_ID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicDeviceID2Order;

        // SRV_ID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicServerID2Order;

        // TBL_ID / 出力順
        private static System.Collections.Generic.Dictionary<ushort, ushort>dicTableID2Order;

        // TBL_ID / FLD_ID / 出力順
        private static System.Collections.Generic.Dictionary<Tuple<ushort, ushort>, ushort> dicFieldID2Order;

        
        /// <summary>
        /// Rebuilds all ten dictionaries in turn; each one reads only its own table, so the order
        /// of the calls does not matter. A missing table or column, or a DBNull ID or ODR value,
        /// makes the build throw part way. The dictionaries built before the failure are then new,
        /// and the later ones still hold the previous project's data.
        /// </summary>
        internal static void Initialize(DataSet projectData)
        {
            CreateDicJobID(projectData);
            CreateDicActionID(projectData);
            CreateDicTagID(projectData);
            CreateDicTagCompID(projectData);
            CreateDicGVarID(projectData);
            CreateDicLVarID(projectData);
            CreateDicDeviceID(projectData);
            CreateDicServerID(projectData);
            CreateDicTableID(projectData);
            CreateDicFieldID(projectData);
        }

        /// <summary>
        /// ジョブIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicJobID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicJobID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["JOB"].AsEnumerable()
                .Select(row => new { 
                    JobID = row.Field<ushort>("JB_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Distinct compares anonymous objects by all their members, so repeated rows with
                // the same JB_ID and ODR collapse to one entry. If the same JB_ID appears with two
                // different ODR values, both survive Distinct and Dictionary.Add throws
                // ArgumentException.
                dicJobID2Order.Add(info.JobID, info.Order);
            }
        }

        /// <summary>
        /// アクションIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicActionID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicActionID2Order = new Dictionary<Tuple<ushort, ushort, ushort>, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["ACT"].AsEnumerable()
                .Select(row => new { 
                    JobID = row.Field<ushort>("JB_ID"),
                    RoutineTypeCode = row.Field<ushort>("RTN_TYP_CD"), 
                    ActionID = row.Field<ushort>("ACT_ID"), 
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Tuple has value equality, so the key built in GetActionOrder from the same three
                // numbers finds this entry. The same ACT_ID under a different job or routine type
                // code is a separate entry.
                dicActionID2Order.Add(new Tuple<ushort, ushort ,ushort>(info.JobID, info.RoutineTypeCode, info.ActionID), info.Order);
            }
        }

        /// <summary>
        /// タグIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicTagID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicTagID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["DEV_TAG"].AsEnumerable()
                .Select(row => new { 
                    TagID = row.Field<ushort>("TG_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Tag orders come from DEV_TAG; a TG_ID listed twice with different ODR values
                // makes Add throw.
                dicTagID2Order.Add(info.TagID, info.Order);
            }
        }

        /// <summary>
        /// タグ構成IDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicTagCompID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicTagCompID2Order = new Dictionary<Tuple<ushort, ushort>, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["CMPNT"].AsEnumerable()
                .Select(row => new {
                    TagID = row.Field<ushort>("TG_ID"),
                    TagCompID = row.Field<ushort>("CMPNT_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // The key pairs the tag with its component, so component ID 1 under tag 5 and
                // component ID 1 under tag 6 are stored and looked up separately.
                dicTagCompID2Order.Add(new Tuple<ushort, ushort>(info.TagID, info.TagCompID), info.Order);
            }
        }

        /// <summary>
        /// グローバル変数IDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicGVarID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicGVarID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["GLBL_VAR"].AsEnumerable()
                .Select(row => new {
                    GVarID = row.Field<ushort>("GLBL_VAR_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Global variable orders are read by GetGlobalVarOrder, which GetDataOrder calls
                // for class code 2.
                dicGVarID2Order.Add(info.GVarID, info.Order);
            }
        }

        /// <summary>
        /// ローカル変数IDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicLVarID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicLVarID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["LCL_VAR"].AsEnumerable()
                .Select(row => new {
                    LVarID = row.Field<ushort>("LCL_VAR_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Local variable orders are read by GetLocalVarOrder, which GetDataOrder calls for
                // class code 4.
                dicLVarID2Order.Add(info.LVarID, info.Order);
            }
        }

        /// <summary>
        /// デバイスIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicDeviceID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicDeviceID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["DEV"].AsEnumerable()
                .Select(row => new {
                    DeviceID = row.Field<ushort>("DEV_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Device IDs are unique keys here; duplicate DEV_ID rows must carry the same ODR,
                // or Add throws.
                dicDeviceID2Order.Add(info.DeviceID, info.Order);
            }
        }

        /// <summary>
        /// サーバIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicServerID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicServerID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["SRV"].AsEnumerable()
                .Select(row => new {
                    ServerID = row.Field<ushort>("SRV_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Server orders are looked up by GetServerOrder, which returns 0 when SRV_ID is
                // absent.
                dicServerID2Order.Add(info.ServerID, info.Order);
            }
        }

        /// <summary>
        /// テーブルIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジェクトデータ</param>
        private static void CreateDicTableID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicTableID2Order = new Dictionary<ushort, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["ACS_TBL"].AsEnumerable()
                .Select(row => new {
                    TableID = row.Field<ushort>("TBL_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Table orders come from ACS_TBL; the same TBL_ID also forms the first half of the
                // field keys below.
                dicTableID2Order.Add(info.TableID, info.Order);
            }
        }

        /// <summary>
        /// フィールドIDの出力順用辞書生成
        /// </summary>
        /// <param name="projectData">プロジュエクトデータ</param>
        private static void CreateDicFieldID(DataSet projectData)
        {
            // ディクショナリ初期化
            dicFieldID2Order = new Dictionary<Tuple<ushort, ushort>, ushort>();

            // 重複行を消したデータ
            var data = projectData.Tables["FLD"].AsEnumerable()
                .Select(row => new {
                    TableID = row.Field<ushort>("TBL_ID"),
                    FieldID = row.Field<ushort>("FLD_ID"),
                    Order = row.Field<ushort>("ODR"), 
                }).Distinct();

            // データをディクショナリに格納する
            foreach (var info in data)
            {
                // Fields are keyed by (TBL_ID, FLD_ID), so field numbers are scoped to their
                // table.
                dicFieldID2Order.Add(new Tuple<ushort, ushort>(info.TableID, info.FieldID), info.Order);
            }
        }

        /// <summary>
        /// 出力順の取得(ジョブID)
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>出力順</returns>
        internal static ushort GetJobOrder(ushort jobID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicJobID2Order.ContainsKey(jobID) == true)
            {
                // A missing ID yields 0, the same value a stored ODR of 0 would give, so callers
                // cannot tell the two apart from the result.
                returnValue = dicJobID2Order[jobID];
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(アクションID)
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>出力順</returns>
        internal static ushort GetActionOrder(ushort jobID, ushort routineTypeCode, ushort actionID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            var key = new Tuple<ushort, ushort, ushort>(jobID, routineTypeCode, actionID);
            // A new Tuple with equal components matches the key stored in CreateDicActionID; for
            // example, (1, 2, 3) finds the entry added for job 1, routine type 2, action 3.
            if (dicActionID2Order.ContainsKey(key) == true)
            {
                returnValue = dicActionID2Order[key];
            }

            return returnValue;
        }
        
        /// <summary>
        /// 出力順の取得(タグID)
        /// </summary>
        /// <param name="tagID">タグID</param>
        /// <returns>出力順</returns>
        internal static ushort GetTagOrder(ushort tagID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicTagID2Order.ContainsKey(tagID) == true)
            {
                // Returns the DEV_TAG order for the tag, or 0 when the tag was not in the table at
                // Initialize time.
                returnValue = dicTagID2Order[tagID];
            }

            return returnValue;
        }
        
        /// <summary>
        /// 出力順の取得(データ)
        /// </summary>
        /// <param name="classCode">クラスコード</param>
        /// <param name="tagID">タグID</param>
        /// <param name="dataID">データID</param>
        /// <returns>出力順</returns>
        internal static ushort GetDataOrder(ushort classCode, ushort tagID, ushort dataID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // tagID is used only for class code 1, where a component is identified by its tag and
            // its own ID. For codes 2 and 4, dataID alone is the variable ID.
            switch (classCode)
            {
                // 1:	タグ構成
                case 1:     returnValue = GetTagCompOrder(tagID, dataID);
                            break;
                // 2:	グローバル変数
                case 2:     returnValue = GetGlobalVarOrder(dataID);
                            break;
                // 4:	ローカル変数
                case 4:     returnValue = GetLocalVarOrder(dataID);
                            break;
                // Any other class code returns dataID unchanged rather than 0; for example, class
                // code 3 with dataID 15 returns 15.
                default:    returnValue = dataID;
                            break;
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(タグ構成ID)
        /// </summary>
        /// <param name="tagID">タグID</param>
        /// <param name="tagCompID">タグ構成ID</param>
        /// <returns></returns>
        private static ushort GetTagCompOrder(ushort tagID, ushort tagCompID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            var key = new Tuple<ushort, ushort>(tagID, tagCompID);
            if (dicTagCompID2Order.ContainsKey(key) == true)
            {
                // Reached only through GetDataOrder with class code 1; an unknown (tag, component)
                // pair gives 0.
                returnValue = dicTagCompID2Order[key];
            }

            return returnValue;
        }
        
        /// <summary>
        /// 出力順の取得(グローバル変数)
        /// </summary>
        /// <param name="globalVarID">グローバル変数ID</param>
        /// <returns>出力順</returns>
        private static ushort GetGlobalVarOrder(ushort globalVarID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicGVarID2Order.ContainsKey(globalVarID) == true)
            {
                // Reached only through GetDataOrder with class code 2.
                returnValue = dicGVarID2Order[globalVarID];
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(ローカル変数)
        /// </summary>
        /// <param name="localVarID">ローカル変数ID</param>
        /// <returns>出力順</returns>
        private static ushort GetLocalVarOrder(ushort localVarID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicLVarID2Order.ContainsKey(localVarID) == true)
            {
                // Reached only through GetDataOrder with class code 4.
                returnValue = dicLVarID2Order[localVarID];
            }

            return returnValue;
        }
        
        /// <summary>
        /// 出力順の取得(デバイスID)
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <returns>出力順</returns>
        internal static ushort GetDeviceOrder(ushort deviceID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicDeviceID2Order.ContainsKey(deviceID) == true)
            {
                // Returns the DEV order for the device, or 0 if the device ID was not loaded.
                returnValue = dicDeviceID2Order[deviceID];
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(サーバID)
        /// </summary>
        /// <param name="serverID">サーバID</param>
        /// <returns>出力順</returns>
        internal static ushort GetServerOrder(ushort serverID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicServerID2Order.ContainsKey(serverID) == true)
            {
                // Returns the SRV order for the server, or 0 if the server ID was not loaded.
                returnValue = dicServerID2Order[serverID];
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(テーブルID)
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>出力順</returns>
        internal static ushort GetTableOrder(ushort tableID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            if (dicTableID2Order.ContainsKey(tableID) == true)
            {
                // Returns the ACS_TBL order for the table, or 0 if the table ID was not loaded.
                returnValue = dicTableID2Order[tableID];
            }

            return returnValue;
        }

        /// <summary>
        /// 出力順の取得(フィールドID)
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>出力順</returns>
        internal static ushort GetFieldOrder(ushort tableID, ushort fieldID)
        {
            // 変換できない場合は0
            ushort returnValue = 0;

            // 対象IDがディクショナリに存在していたら順序を返す
            var key = new Tuple<ushort, ushort>(tableID, fieldID);
            if (dicFieldID2Order.ContainsKey(key) == true)
            {
                // Both the table and field IDs must match a loaded pair; a known field number
                // under another table returns 0.
                returnValue = dicFieldID2Order[key];
            }

            return returnValue;
        }
    }
}
