/*
 * Builds the default set of system variables and reads and writes them through the accessor taken
 * from the project data manager. The defaults expand eight base names into rows, with repeated
 * names numbered, and the whole set is handed to ReplaceAllData. The two size methods join the
 * valid rows with a list of references and add up the string sizes of string-typed rows. ChangeID
 * rewrites IDs on the valid rows and writes them back through the same accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// System変数情報取得ヘルパークラス
    /// </summary>
    internal class SystemVariablesHelper : CategoryHelper
    {
        #region メンバ変数

        /// <summary>
        /// System変数アクセサ
        /// </summary>
        private SystemVariablesAccessor m_systemVariablesAccessor = null;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">OPI-PJマネージャ</param>
        public SystemVariablesHelper(ProjectDataManager projectDataManager)
            : base(projectDataManager)
        {
            // The accessor is taken once from the manager, and every read and write in this class
            // goes through it.
            m_systemVariablesAccessor = projectDataManager.SystemVariableAccessor;
        }

        /// <summary>
        /// 初期化データ取得
        /// </summary>
        public override void InitializeData()
        {
            DataSet outData = new DataSet();
            // The parameterless form uses 64 devices, the same value as the default parameter of
            // CreateInitializedSystemVariableData.
            outData.Tables.Add(CreateInitializedSystemVariableData(64));
            InitializeData(outData);
        }

        /// <summary>
        /// 初期化データ登録
        /// </summary>
        /// <param name="ds">出力データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // Both other overloads end here, passing the whole data set to the accessor in one
            // call.
            m_systemVariablesAccessor.ReplaceAllData(ds, true);
        }

        /// <summary>
        /// 初期化データ登録
        /// </summary>
        /// <param name="devCnt">装置数</param>
        public void InitializeData(ushort devCnt)
        {
            DataSet outData = new DataSet();
            outData.Tables.Add(CreateInitializedSystemVariableData(devCnt));
            InitializeData(outData);
        }

        /// <summary>
        /// System変数情報取得
        /// </summary>
        /// <param name="dt">システム変数データを格納するデータ</param>
        /// <returns>取得結果 true:成功 false:失敗</returns>
        public bool GetSystemVariableData(out DataTable dt)
        {
            // Always returns true. Whether data was found shows only in dt.
            dt = m_systemVariablesAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// System変数情報取得
        /// </summary>
        /// <param name="systemVariableID">System変数ID</param>
        /// <param name="dt">システム変数データを格納するデータ</param>
        /// <returns>取得結果 true:成功 false:失敗</returns>
        public bool GetSystemVariableData(ushort systemVariableID, out DataTable dt)
        {
            dt = m_systemVariablesAccessor.GetDataByKey(systemVariableID);
            return true;
        }
        #endregion

        #region 非公開メソッド

        /// <summary>
        /// System変数情報(初期状態)作成
        /// </summary>
        /// <param name="devCnt">装置数</param>
        /// <returns>System変数情報(初期状態)データ</returns>
        private DataTable CreateInitializedSystemVariableData(ushort devCnt = 64)
        {
            DataTable dt;
            m_systemVariablesAccessor.GetTableStructure(out dt);

            // The three arrays are parallel: index n gives a base name, how many rows it expands
            // to, and its data type code, so they must stay the same length.
            string[] name = { 
                "S_CURRENT_DATETIME",
                "S_UNIT_STATUS", 
                "S_UNIT_ERROR",
                "S_JOB_STATUS", 
                "S_SERVER_STATUS",
                "S_DEVICE_STATUS",
                "S_MATRIXLED_DISP",
                "S_MATRIX_MODE"
            };
            ushort[] cnt = { 
                1, 
                1, 
                1, 
                64, 
                16, 
                devCnt ,
                1,
                1
            };
            ushort[] type =
            {
                (ushort)DataType.CODE.DATE_TIME ,
                (ushort)DataType.CODE.WORD ,
                (ushort)DataType.CODE.WORD ,
                (ushort)DataType.CODE.WORD ,
                (ushort)DataType.CODE.WORD ,
                (ushort)DataType.CODE.WORD ,
                (ushort)DataType.CODE.STRING ,
                (ushort)DataType.CODE.WORD
            };

            // IDs run from 1 across all groups without gaps, and Order copies the ID. With devCnt
            // 64, the groups take 1, 1, 1, 64, 16, 64, 1 and 1 rows, so IDs end at 149.
            ushort id = 1;
            for (int n = 0; n < name.Length; n++)
            {
                for (int i = 0; i < cnt[n]; i++)
                {
                    DataRow row = dt.NewRow();
                    SystemVariablesColumnsData rowData = new SystemVariablesColumnsData(row);

                    // A group of one row keeps its bare name. Larger groups append a two-digit
                    // index starting at 1, so S_JOB_STATUS gives S_JOB_STATUS01 through
                    // S_JOB_STATUS64.
                    if (1 == cnt[n])
                    {
                        rowData.SystemVariableId = id;
                        rowData.SystemVariableName = name[n];
                    }
                    else
                    {
                        rowData.SystemVariableId = id;
                        rowData.SystemVariableName = String.Format("{0}{1,0:D2}", name[n], i + 1);
                    }
                    rowData.BufferAddress = 0;
                    rowData.DataTypeCode = type[n];
                    // Only S_MATRIXLED_DISP, the one string-typed entry, gets a size of 32. The
                    // check uses the final name, so it matches only because that group has a
                    // single row.
                    if (rowData.SystemVariableName.Equals("S_MATRIXLED_DISP"))
                    {
                        rowData.StringSize = 32;
                    }
                    else
                    {
                        rowData.StringSize = 0;
                    }
                    rowData.ArraySize = 0;
                    rowData.Comment = string.Empty;
                    rowData.Order = id;
                    rowData.DeleteFlg = 0;

                    dt.Rows.Add(row);
                    id++;
                }
            }


            return dt;
        }

        /// <summary>
        /// システム変数(String型)のサイズ取得
        /// </summary>
        /// <returns>サイズ</returns>
        public ushort GetSystemVariableStringSize(List<SystemVariablesReferenceIDInfo> infos)
        {
            //System変数テーブルのデータリスト取得
            List<SystemVariablesColumnsData> validData = GetSystemVariablesValidData();

            //System変数テーブルのデータリストから、使用されているシステム変数を抽出する
            IEnumerable<SystemVariablesColumnsData> list =
                 from sys in validData
                 join inf in infos on sys.SystemVariableId equals inf.SystemVariableID
                 where DataType.IsString(sys.DataTypeCode)
                 select sys;

            //文字列サイズの取得
            ushort totalSize = 0;
            // The join yields a row once for each matching reference, so an ID listed twice is
            // counted twice. For example, two references to S_MATRIXLED_DISP give 64.
            foreach (SystemVariablesColumnsData item in list)
            {
                // Compound addition on a ushort casts back without a check in the default
                // unchecked context, so a total past 65535 wraps around.
                totalSize += item.StringSize;
            }

            return totalSize;
        }

        /// <summary>
        /// システム変数(String型)のサイズ取得
        /// </summary>
        /// <returns>サイズ</returns>
        public int GetSystemVariablesStringSize(List<SystemVariablesReferenceIDInfo> infos)
        {
            //システム変数テーブルのデータリスト取得
            List<SystemVariablesColumnsData> validData = GetSystemVariablesValidData();

            //システム変数テーブルのデータリストから、使用されているシステム変数を抽出する
            IEnumerable<SystemVariablesColumnsData> list =
                 from sys in validData
                 join inf in infos on sys.SystemVariableId equals inf.SystemVariableID
                 where DataType.IsString(sys.DataTypeCode)
                 select sys;

            //文字列サイズの取得
            int totalSize = 0;
            // Same selection as GetSystemVariableStringSize, but the sum is an int, so large
            // totals do not wrap.
            foreach (SystemVariablesColumnsData item in list)
            {
                totalSize = totalSize + item.StringSize;
            }

            return totalSize;
        }

        /// <summary>
        /// IDの変更
        /// </summary>
        /// <param name="changedIDInfos">変更ID情報</param>
        /// <returns>関数呼び出し結果</returns>
        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {

            // The valid rows are taken as the base ColumnsData type so that the shared
            // ChangeIDOfColumnsData and ReplaceAllDataFromColumnsData helpers can work on them.
            // The rewritten list is then written back through the accessor, and the method always
            // returns true.
            List<ColumnsData> target = GetSystemVariablesValidData().ToList<ColumnsData>();
            ChangeIDOfColumnsData(changedIDInfos, target);
            //データに対して行った変更を反映する
            //---------------------------------------------------------------
            ReplaceAllDataFromColumnsData(m_systemVariablesAccessor, target);
            //---------------------------------------------------------------
            return true;
        }
        #endregion
    }
}
