/*
 * Manages the `SystemVariables` project data through the accessor taken from `ProjectDataManager`.
 * Initialization builds a fixed set of rows from eight base names, expanding some of them into
 * numbered elements. It then replaces the whole table with that set. Reads go through the
 * accessor's `GetDataByKey`. The string-size methods join the referenced IDs against the base
 * class's valid rows and add up the sizes of string-typed ones. `ChangeID` renumbers IDs in the
 * valid rows, then writes them all back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class SystemVariablesHelper : CategoryHelper
    {
        #region インスタンス変数

        SystemVariablesAccessor     m_systemVariablesAccessor;

        #endregion

        #region コンストラクタ

        public SystemVariablesHelper
            ( ProjectDataManager projectDataManager )
            : base( projectDataManager )
        {
            // The accessor is taken once here and reused by every method below.
            m_systemVariablesAccessor = projectDataManager.SystemVariableAccessor;
        }
        #endregion

        #region 初期化メソッド

        /// <summary>
        /// データ初期化
        /// </summary>
        public override void InitializeData()
        {
            DataSet ds = new DataSet();
            // 0x40 is 64, the same as the default device count, so this yields the same rows as
            // `InitializeData(64)`.
            ds.Tables.Add( CreateInitializedSystemVariableData( (ushort)0x40 ) );
            this.InitializeData( ds );
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="ds"></param>
        public override void InitializeData( DataSet ds )
        {
            // All three `InitializeData` overloads end here; the table's content is replaced by
            // the rows in `ds`.
            m_systemVariablesAccessor.ReplaceAllData( ds, true );
            return;
        }
        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="devCnt"></param>
        public void InitializeData( ushort devCnt )
        {
            DataSet ds = new DataSet();
            ds.Tables.Add( CreateInitializedSystemVariableData( devCnt ) );
            this.InitializeData( ds );
        }

        #endregion

        #region データ取得メソッド
        /// <summary>
        /// SystemVariablesデータテーブル取得
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool GetSystemVariableData( out DataTable dt )
        {
            // システム変数はID指定はなく取得する想定
            dt = m_systemVariablesAccessor.GetDataByKey( 0 );

            // The result is `true` on every path that gets this far; an empty result still returns
            // `true`.
            return true;
        }

        /// <summary>
        /// SystemVariablesデータテーブル取得
        /// </summary>
        /// <param name="systemVariableID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool GetSystemVariableData( ushort systemVariableID, out DataTable dt )
        {
            // Same as above but for one ID; the returned table may have no rows if the ID is
            // absent.
            dt = m_systemVariablesAccessor.GetDataByKey( systemVariableID );
            return true;
        }

        #endregion
        /// <summary>
        /// 初期化用SystemVariablesデータテーブル生成処理
        /// </summary>
        /// <returns></returns>
        private DataTable CreateInitializedSystemVariableData( ushort devCnt = 64 )
        {

            DataTable sysvarTable;
            // Starting from the accessor's own empty structure makes every new row match the
            // stored table's columns.
            m_systemVariablesAccessor.GetTableStructure( out sysvarTable );

            string[] valAry = {
                "S_CURRENT_DATETIME",
                "S_UNIT_STATUS",
                "S_UNIT_ERROR",
                "S_JOB_STATUS",
                "S_SERVER_STATUS",
                "S_DEVICE_STATUS",
                "S_MATRIXLED_DISP",
                "S_MATRIX_MODE"
            };

            // Counts and type codes are parallel to `valAry` by index. The total row count is 85 +
            // `devCnt`, which is 149 with the default 64.
            ushort[] cntAry = { 1, 1, 1, 64, 16, devCnt, 1, 1 };
            ushort[] typAry = { 401, 104, 104, 104, 104, 104, 301, 104 };

            // `order` runs across all names and serves as both ID and Order, so IDs are contiguous
            // from 1. With the default counts, `S_JOB_STATUS01` to `S_JOB_STATUS64` get IDs 4 to
            // 67.
            ushort order = 1;
            for ( int i = 0; i < valAry.Length; i++ )
            {
                for ( int j = 0; j < cntAry[i]; j++ )
                {
                    DataRow row = sysvarTable.NewRow();
                    SystemVariablesColumnsData data = new SystemVariablesColumnsData( row );

                    // 変数の要素数が1の場合と、2個以上の場合の変数名の相違
                    if ( cntAry[i] == 1 )
                    {
                        // 要素数1以下は番号なし
                        data.SystemVariableId = order;
                        data.SystemVariableName = valAry[i];
                    }
                    else
                    {
                        // 要素数複数(2以上)は連番づけ
                        data.SystemVariableId = order;
                        data.SystemVariableName = string.Format( "{0}{1,0:D2}",
                                valAry[i],
                                j + 1 );
                    }
                    // 変数用変数のため、0固定
                    data.BufferAddress = 0;
                    data.DataTypeCode = typAry[i];
                    // This matches only because `S_MATRIXLED_DISP` has a count of 1 and so keeps
                    // its bare name; that single row gets size 32, and every other row gets 0.
                    if ( data.SystemVariableName.Equals( "S_MATRIXLED_DISP" ) )
                    {
                        data.StringSize = 32;
                    }
                    else
                    {
                        data.StringSize = 0;
                    }
                    data.ArraySize = 0; // Default:0 (単体)
                    data.Comment = string.Empty;
                    data.Order = order;
                    data.DeleteFlg = 0;
                    // The row is added only after every column has been set.
                    sysvarTable.Rows.Add( row );
                    order++;
                }
            }
            return sysvarTable;
        }

        /// <summary>
        /// システム変数の文字列長取得
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public ushort GetSystemVariableStringSize( List<SystemVariablesReferenceIDInfo> infos )
        {
            // 0 requests all valid rows, which come from the base class.
            List<SystemVariablesColumnsData> sysList = this.GetSystemVariablesValidData( 0 );

            // The inner join yields one result per matching pair. An ID listed twice in `infos` is
            // counted twice, and IDs with no valid row are dropped. Only rows whose data type
            // `DataType.IsString` accepts are kept. For example, two referenced string variables
            // of sizes 32 and 10 give 42.
            IEnumerable<SystemVariablesColumnsData> sysStrInfos =
                sysList.Join( infos,
                            sys => sys.SystemVariableId, inf => inf.SystemVariableID,
                            ( sys, inf ) => new
                            {
                                sys,
                                inf
                            } ).Where( a => Common.DataType.IsString( a.sys.DataTypeCode ) ).
                                                       Select( a => a.sys );

            ushort strSize = (ushort)0;
            foreach ( SystemVariablesColumnsData colmData in sysStrInfos )
            {
                // Adding into a ushort wraps past 65535 in the default unchecked context;
                // `GetSystemVariablesStringSize` below does the same sum into an int.
                strSize += colmData.StringSize;
            }

            return strSize;
        }

        /// <summary>
        /// システム変数の文字列長取得
        /// </summary>
        public int GetSystemVariablesStringSize( List<SystemVariablesReferenceIDInfo> infos )
        {
            List<SystemVariablesColumnsData> sysList = this.GetSystemVariablesValidData( 0 );

            IEnumerable<SystemVariablesColumnsData> sysStrInfos =
                sysList.Join( infos,
                            sys => sys.SystemVariableId, inf => inf.SystemVariableID,
                            ( sys, inf ) => new
                            {
                                sys,
                                inf
                            } ).Where( a => Common.DataType.IsString( a.sys.DataTypeCode ) ).
                                                       Select( a => a.sys );

            // Same join and filter as above, but the total is kept in an int, so it does not wrap
            // at 65535.
            int strSize = (int)0;
            foreach ( SystemVariablesColumnsData colmData in sysStrInfos )
            {
                strSize += colmData.StringSize;
            }

            return strSize;
        }

        public override bool ChangeID( List<ChangedIDInfo> changedIDInfos )
        {
            // IDs are changed in these row wrappers first, and only then is the whole table
            // rewritten from them. Reversing the two calls would store the old IDs.
            List<ColumnsData> validData = GetSystemVariablesValidData( 0 ).ToList<ColumnsData>();
            this.ChangeIDOfColumnsData( changedIDInfos, validData );
            this.ReplaceAllDataFromColumnsData( m_systemVariablesAccessor, validData );

            // The result is `true` on every path that gets this far.
            return true;
        }
    }
}
