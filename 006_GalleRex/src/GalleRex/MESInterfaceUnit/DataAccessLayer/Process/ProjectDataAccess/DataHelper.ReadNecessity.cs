/// @defgroup DataAccessLayer DataAccessLayer

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using CLRWrapperMESIFLIB;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// @ingroup DataAccessLayer
    /// MCPデータ識別番号取得クラス
    /// </summary> 
    public partial class DataHelper
    {
        #region メソッド
        /// <summary>
        /// 参照不要の判定
        /// データアクセス部内でのみ使用します。
        /// </summary>
        /// <param name="isOneshot">ワンショット判定</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ジョブ種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="checker">ReadNecessityChecker（ReadNecessityChecker）</param>
        /// <returns>パブリック関数の返却値</returns>
        private UInt16 CheckDBComReadNecessity( bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, ref ReadNecessityChecker checker )
        {
            #region データ項目テーブル

            // A. データ項目テーブルから対象レコード検索

            // 独立軸１アクション検索
            int jobID_Index = m_DBCommunications.Find( new object[] { jobID, routineTypeCode, actionID } );
            
            // 独立軸2,4条件検索
            System.Data.DataRowView[] whereConditionsK3 =
                m_whereConditionsK3.FindRows( new object[] { jobID, routineTypeCode, actionID } );


            // B. 参照する参照部品の判定
            // 独立軸2,4条件検索/該当レコード走査（繰返し１）
            foreach( DataRowView rowView in whereConditionsK3 )
            {
                // Each condition row found for the action is checked on its own. Only rows whose
                // comparison class code is 1 register a component; all other codes are passed over
                // without effect. Field<UInt16> needs the cell to hold a UInt16, so a DBNull cell
                // raises InvalidCastException rather than being skipped.
                UInt16 CMPRNG_CLS_CD = rowView.Row.Field<UInt16>( "CMPRNG_CLS_CD" );
                if( CMPRNG_CLS_CD == 1 )
                {
                    // The checker is given each stored tag type ID and data ID minus one: a stored
                    // tag ID of 3 becomes byte 2 and a data ID of 10 becomes 9. The subtraction
                    // runs in int, so a stored 0 gives -1, which the unchecked casts turn into 255
                    // for the byte and 65535 for the UInt16.
                    byte CMPRNG_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>( "CMPRNG_DT_TG_ID" ) - 1);
                    UInt16 CMPRNG_DT_ID = (UInt16)(rowView.Row.Field<UInt16>( "CMPRNG_DT_ID" ) - 1);
                    // Reads are registered together with the routine type code, whereas the
                    // UseTagComponent calls further down take only the tag type and the data ID.
                    checker.ReadTagComponent( CMPRNG_DT_TG_ID, CMPRNG_DT_ID, routineTypeCode );
                }
            }
            
            // 他サーバ通信通知内容定義テーブルから対象レコード検索
            // 通知内容定義（４ - 2 確立４）から取得順を持つ
            System.Data.DataRowView[] DBNoticeDataK4Get =
                m_DBNoticeDataK4.FindRows( new object[] { jobID, routineTypeCode, actionID, (UInt16)2 } );

            // 独立軸3,7要求不要条件１から順に調査
            if( DBNoticeDataK4Get.Count() > 0 )
            {
                // Only the first notice row matching the key whose fourth element is 2 is
                // inspected, and any further matching rows are ignored. An empty result skips both
                // the source and the destination checks. The two checks are independent, so one
                // row can add both a read and a use.
                if( DBNoticeDataK4Get[0].Row.Field<UInt16>( "SRC_CLS_CD" ) == 1 ) //通知内容定義（DB通信４）.「送信元対象部品種別」が参照部品
                {
                    byte srcTagCmpTp = (byte)(DBNoticeDataK4Get[0].Row.Field<UInt16>( "SRC_DT_TG_ID" ) - 1);
                    UInt16 srcDataID = (UInt16)(DBNoticeDataK4Get[0].Row.Field<UInt16>( "SRC_DT_ID" ) - 1);
                    checker.ReadTagComponent( srcTagCmpTp, srcDataID, routineTypeCode ); //通知内容定義（４）.「送信元部品配置番号」を参照部品として追加する。
                }

                // The destination side is registered through UseTagComponent, not
                // ReadTagComponent, even though it is selected by the same class code value 1 as
                // the source.
                if( DBNoticeDataK4Get[0].Row.Field<UInt16>( "DST_CLS_CD" ) == 1 ) //通知内容定義（DB通信４）.「送信先対象部品種別」が参照部品
                {
                    byte dstTagCmpTp = (byte)(DBNoticeDataK4Get[0].Row.Field<UInt16>( "DST_DT_TG_ID" ) - 1);
                    UInt16 dstDataID = (UInt16)(DBNoticeDataK4Get[0].Row.Field<UInt16>( "DST_DT_ID" ) - 1);
                    checker.UseTagComponent( dstTagCmpTp, dstDataID ); //通知内容定義（DB通信４）.「送信先部品配置番号」を使用部品として追加する。
                }
            }


            // 通知内容定義（４ - 1 確立４）から取得順を持つ
            bool isOverflow = false;
            bool isMulti = false;
            // FilterMultiRecordOrOverflow chooses the notice rows for this action instead of a
            // direct key lookup. As in the block above, only its first row feeds the checker, and
            // an empty array adds nothing.
            System.Data.DataRowView[] DBNoticeData =
                FilterMultiRecordOrOverflow( jobID, routineTypeCode, actionID, out isOverflow, out isMulti );

            // 独立軸3,7要求不要条件１から順に調査
            if( DBNoticeData.Count() > 0 )
            {
                // This applies the same source-read and destination-use split as the key-2 block
                // to the filtered rows. A component named in both sets is passed to the checker
                // twice.
                if( DBNoticeData[0].Row.Field<UInt16>( "SRC_CLS_CD" ) == 1 ) //通知内容定義（DB通信４）.「送信元対象部品種別」が参照部品
                {
                    byte srcTagCmpTp = (byte)(DBNoticeData[0].Row.Field<UInt16>( "SRC_DT_TG_ID" ) - 1);
                    UInt16 srcDataID = (UInt16)(DBNoticeData[0].Row.Field<UInt16>( "SRC_DT_ID" ) - 1);
                    checker.ReadTagComponent( srcTagCmpTp, srcDataID, routineTypeCode ); //通知内容定義（４）.「送信元部品配置番号」を参照部品として追加する。
                }
            
                if( DBNoticeData[0].Row.Field<UInt16>( "DST_CLS_CD" ) == 1) //通知内容定義（DB通信４）.「送信先対象部品種別」が参照部品
                {
                    byte dstTagCmpTp = (byte)(DBNoticeData[0].Row.Field<UInt16>("DST_DT_TG_ID") - 1);
                    UInt16 dstDataID = (UInt16)(DBNoticeData[0].Row.Field<UInt16>("DST_DT_ID") - 1);
                    checker.UseTagComponent(dstTagCmpTp, dstDataID); //通知内容定義（DB通信４）.「送信先部品配置番号」を使用部品として追加する。
                }
            }


            // 「他サーバ電文ID自動インクリメント」が「有効」の場合も、「配置された管理部品ID」を参照する。
            if( m_DBCommunications[jobID_Index].Row.Field<UInt16>( "MAX_REC_FG" ) == 1 )
            {
                // The action row found once by (jobID, routineTypeCode, actionID) is reused for
                // every flag check below. The max-record component is read only when both
                // MAX_REC_FG and MAX_REC_CLS_CD equal 1.
                if( m_DBCommunications[jobID_Index].Row.Field<UInt16>( "MAX_REC_CLS_CD" ) == 1 ) //他サーバ通信アクション.「itemに設定された最大値の格納部品種別」が参照部品
                {
                    byte itemMaxRecIdTp = (byte)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("MAX_REC_DT_TG_ID") - 1);
                    UInt16 itemMaxRecId = (UInt16)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("MAX_REC_DT_ID") - 1);
                    checker.ReadTagComponent( itemMaxRecIdTp, itemMaxRecId, routineTypeCode ); //他サーバ通信アクション.「itemに設定された最大値の格納部品」を参照部品として追加する。
                }
            }

            // 独立軸8要求不要条件１
            // 「選択テーブル自動選択」が「有効」かつ
            // 他サーバ通信アクション.「選択テーブル自動選択の参照部品種別」が参照部品の場合も、
            // 「配置された部品」を使用する。
            if( m_DBCommunications[jobID_Index].Row.Field<UInt16>("TRGT_NM_FG") == 1)
            {
                // This block and the next are both gated by TRGT_NM_FG. When that flag is 1,
                // SLCT_NM_CLS_CD and TRGT_NM_CLS_CD are tested separately, so the two blocks yield
                // zero, one or two use registrations.
                if( m_DBCommunications[jobID_Index].Row.Field<UInt16>("SLCT_NM_CLS_CD") == 1) //他サーバ通信アクション.「「選択テーブル自動選択の参照部品」種別」が参照部品
                {
                    byte slctnmTagCmpTp = (byte)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("SLCT_NM_DT_TG_ID") - 1);
                    UInt16 slctnmDataID = (UInt16)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("SLCT_NM_DT_ID") - 1);
                    checker.UseTagComponent( slctnmTagCmpTp, slctnmDataID ); //他サーバ通信アクション.「選択テーブル自動選択の参照部品」を使用部品として追加する。
                }
            }

            // 独立軸4要求不要条件３
            // 「参照テーブル自動選択」が「有効」かつ
            // 他サーバ通信アクション.「参照テーブル自動選択の参照部品種別」が参照部品の場合も、
            // 「配置された部品」を使用する。
            if( m_DBCommunications[jobID_Index].Row.Field<UInt16>("TRGT_NM_FG") == 1)
            {
                if( m_DBCommunications[jobID_Index].Row.Field<UInt16>("TRGT_NM_CLS_CD") == 1) //他サーバ通信アクション.「参照テーブル自動選択の参照部品」種別」が参照部品
                {
                    byte trgtnmTagCmpTp = (byte)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("TRGT_NM_DT_TG_ID") - 1);
                    UInt16 trgtnmDataID = (UInt16)(m_DBCommunications[jobID_Index].Row.Field<UInt16>("TRGT_NM_DT_ID") - 1);
                    checker.UseTagComponent( trgtnmTagCmpTp, trgtnmDataID ); //他サーバ通信アクション.「参照部品の参照部品」を使用部品として追加する。
                }
            }

            // 独立軸1条件抽出
            System.Data.DataRowView[] allocationsK3 =
                m_allocationsK3.FindRows( new object[] { jobID, routineTypeCode, actionID } );

            //独立軸1検索/該当レコード走査（繰返し４）
            foreach( System.Data.DataRowView rowView in allocationsK3 )
            {
                // Allocation rows with a class code other than 1 contribute nothing. For the rest,
                // the action's communication type decides whether the component is read or used,
                // and whether its block access is checked as well.
                UInt16 ALLOC_CLS_CD = rowView.Row.Field<UInt16>("ALLOC_CLS_CD");
                if( ALLOC_CLS_CD == 1)
                {
                    byte ALLOC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>("ALLOC_DT_TG_ID") - 1);
                    UInt16 ALLOC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>("ALLOC_DT_ID") - 1);

                    // 他サーバ通信アクション（独立軸１アクション検索結果）.「通信種別」
                    UInt16 COM_TYP_CD = m_DBCommunications[jobID_Index].Row.Field<UInt16>("COM_TYP_CD");
                    
                    // COM_TYP_CD comes from the single action row, so every allocation row of this
                    // action takes the same branch. Codes 2 and 3 read only, 7 reads and checks
                    // block access, 1 uses only, and 5 uses and checks block access.
                    switch (COM_TYP_CD)
                    {
                        //データ取得
                        //クエリ
                        case 2: //領域参照直接データ取得
                        case 3: //領域参照間接データ取得
                            checker.ReadTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID, routineTypeCode);
                            break;

                        // データベース種別
                        // ブロック参照直接データ取得
                        // データ更新
                        // ブロック参照直接
                        // データ更新
                        // ブロック参照間接
                        case 7:
                            checker.ReadTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID, routineTypeCode);
                            // The read is registered before CheckBlockAccessTagComponent runs, so
                            // the checker already holds the component when block access is
                            // examined.
                            CheckBlockAccessTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID, ref checker);
                            break;
                        //データ書込
                        //クエリ
                        case 1: //部品更新
                            checker.UseTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID);
                            break;

                        case 5: //データ更新
                            checker.UseTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID);
                            // As in case 7, the component is registered first, here as a use, and
                            // then its block access is checked.
                            CheckBlockAccessTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID, ref checker);
                            break;
                        // Communication types not listed above fall through without registering
                        // the allocated component.
                        default:
                            break;
                    }
                }
            }
            // This is the method's only return statement, so the returned code is the same
            // whatever was registered. What matters to callers is the state left in checker, which
            // is passed by ref.
            return UnitConst.FUNCRESULT_SUCCEED;
            #endregion
        }

        /// <summary>
        /// 参照不要の判定
        /// データアクセス部内でのみ使用します。
        /// </summary>
        /// <param name="isOneshot">ワンショット判定</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ジョブ種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="checker">ReadNecessityChecker（ReadNecessityChecker）</param>
        /// <returns>パブリック関数の返却値</returns>
        private UInt16 CheckStoredProcReadNecessity(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, ref ReadNecessityChecker checker)
        {
            #region ストアド

            // A. データ項目テーブルから対象レコード検索

            // 独立軸１アクション検索
            int jobID_Index = m_DBCommunications.Find(new object[] { jobID, routineTypeCode, actionID });
            
            // ストアドテーブルID
            UInt16 storedProcTblID =
                        m_DBCommunications[jobID_Index].Row.Field<UInt16>( "TBL_ID" );
            
            // 独立軸1条件抽出
            System.Data.DataRowView[] allocationsK3 =
                m_allocationsK3.FindRows( new object[] { jobID, routineTypeCode, actionID } );

            // B. 参照する参照部品の判定

            // 独立軸1検索/該当レコード走査（繰返し３）
            foreach( System.Data.DataRowView rowView in allocationsK3 )
            {
                // The table ID from the action row is paired with each allocation's FLD_ID to find
                // the field definition. That definition's direction code decides whether the
                // component is read or written. This first pass registers only inputs.
                UInt16 ALLOC_CLS_CD = rowView.Row.Field<UInt16>( "ALLOC_CLS_CD" );
                if( ALLOC_CLS_CD == 1 )
                {
                    byte ALLOC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>( "ALLOC_DT_TG_ID" ) - 1);
                    UInt16 ALLOC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>( "ALLOC_DT_ID" ) - 1);

                    UInt16 FLD_ID = rowView.Row.Field<UInt16>( "FLD_ID" ); //割り当て内容定義（確立３）の項目IDを取得
                    int field_index = m_fields.Find(new object[] { storedProcTblID, FLD_ID }); //フィールドテーブルから索引取得
                    UInt16 FLD_DIRC_CD = m_fields[field_index].Row.Field<UInt16>("FLD_DIRC_CD"); //データ項目.「項目-入出力方向コード」を取得
                    
                    // Direction codes 2 and 3 register a read. Code 1 is handled by the second
                    // pass below, and any other code registers nothing in either pass.
                    if( FLD_DIRC_CD == 2 || FLD_DIRC_CD == 3  ) //ストアドのデータ項目の「項目-入出力方向コード」が入力または入出力だった場合
                    {
                        checker.ReadTagComponent( ALLOC_DT_TG_ID, ALLOC_DT_ID, routineTypeCode ); //対象とする割り当て内容定義（確立３）のキーを参照部品として追加する。
                    }
                }
            }

            // 独立軸1検索/該当レコード走査（繰返し４）
            foreach( System.Data.DataRowView rowView in allocationsK3 )
            {
                // A second pass over the same allocation rows repeats the field lookup and
                // registers outputs, so every read for this action reaches the checker before any
                // write. A field with direction 3 is therefore registered as a read only, never as
                // a write.
                UInt16 ALLOC_CLS_CD = rowView.Row.Field<UInt16>( "ALLOC_CLS_CD" );
                if( ALLOC_CLS_CD == 1 )
                {
                    byte ALLOC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>( "ALLOC_DT_TG_ID" ) - 1);
                    UInt16 ALLOC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>( "ALLOC_DT_ID" ) - 1);

                    UInt16 FLD_ID = rowView.Row.Field<UInt16>( "FLD_ID" ); //割り当て内容定義（確立３）の項目IDを取得
                    int field_index = m_fields.Find( new object[] { storedProcTblID, FLD_ID } ); //フィールドテーブルから索引取得
                    UInt16 FLD_DIRC_CD = m_fields[field_index].Row.Field<UInt16>( "FLD_DIRC_CD" ); //データ項目.「項目-入出力方向コード」を取得
                    
                    if (FLD_DIRC_CD == 1) //「項目-入出力方向コード」が出力
                    {
                        checker.WriteTagComponent(ALLOC_DT_TG_ID, ALLOC_DT_ID, routineTypeCode); //対象とする割り当て内容定義（確立３）のキーを書込部品として追加する。
                    }
                }
            }

            // 独立軸1求不要条件１
            // 他サーバ通信アクション.「ストアド出力値部品」が使用部品であれば、
            // 以下の部品は書込部品に追加する。
            if( m_DBCommunications[jobID_Index].Row.Field<UInt16>( "STRD_VL_CLS_CD" ) == 1 ) //他サーバ通信アクション.「ストアド出力値があるテーブルの存在する部品のインデックス」が使用部品なら
            {
                // The stored output-value component is added as a write only when STRD_VL_CLS_CD
                // is 1. It is registered after all allocation reads and writes.
                byte stdValTagCmpTp = (byte)(m_DBCommunications[jobID_Index].Row.Field<UInt16>( "STRD_VL_DT_TG_ID" ) - 1);
                UInt16 stdValDataID = (UInt16)(m_DBCommunications[jobID_Index].Row.Field<UInt16>( "STRD_VL_DT_ID" ) - 1);
                checker.WriteTagComponent( stdValTagCmpTp, stdValDataID, routineTypeCode ); //他サーバ通信アクション.「ストアド出力値があるテーブルの存在する部品」を書込部品として追加する。
            }
            // This is the only return, so the code does not vary. The outcome is carried by
            // checker.
            return UnitConst.FUNCRESULT_SUCCEED;
            #endregion
        }

        /// <summary>
        /// 目的 : 参照不要の判定
        ///        データアクセス部内でのみ使用します。
        /// </summary>
        /// <param name="isOneshot">ワンショット判定</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ジョブ種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="checker">ReadNecessityChecker（ReadNecessityChecker）</param>
        /// <returns>パブリック関数の返却値</returns>
        private UInt16 CheckOperationReadNecessity(bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, ref ReadNecessityChecker checker )
        {
            #region ユニット演算

            // A. 参照する参照部品の判定
            // 独立軸1条件抽出
            System.Data.DataRowView[] dataRowView =
                m_operationsK3.FindRows( new object[] { jobID, routineTypeCode, actionID } );

            // 独立軸1検索/該当レコード走査（繰返し３）
            foreach( System.Data.DataRowView rowView in dataRowView )
            {
                // Each operation row can register up to three components: the two sources as reads
                // and the SUB component as a write. Every registered component is also passed to
                // CheckBlockAccessTagComponent, and the three class codes are tested independently
                // of one another.
                UInt16 SRC1_CLS_CD = rowView.Row.Field<UInt16>("SRC1_CLS_CD");
                if( SRC1_CLS_CD == 1)
                {
                    byte SRC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>("SRC1_DT_TG_ID") - 1);
                    UInt16 SRC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>("SRC1_DT_ID") - 1);
                    checker.ReadTagComponent( SRC_DT_TG_ID, SRC_DT_ID, routineTypeCode );
                    CheckBlockAccessTagComponent( SRC_DT_TG_ID, SRC_DT_ID, ref checker );
                }

                UInt16 SRC2_CLS_CD = rowView.Row.Field<UInt16>( "SRC2_CLS_CD" );
                if( SRC2_CLS_CD == 1 )
                {
                    byte SRC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>( "SRC2_DT_TG_ID" ) - 1);
                    UInt16 SRC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>( "SRC2_DT_ID" ) - 1);
                    checker.ReadTagComponent( SRC_DT_TG_ID, SRC_DT_ID, routineTypeCode );
                    CheckBlockAccessTagComponent( SRC_DT_TG_ID, SRC_DT_ID, ref checker );
                }

                UInt16 SUB_CLS_CD = rowView.Row.Field<UInt16>( "SUB_CLS_CD" );
                if( SUB_CLS_CD == 1)
                {
                    byte SRC_DT_TG_ID = (byte)(rowView.Row.Field<UInt16>( "SUB_DT_TG_ID" ) - 1);
                    UInt16 SRC_DT_ID = (UInt16)(rowView.Row.Field<UInt16>( "SUB_DT_ID" ) - 1);
                    // The SUB component reuses the SRC_ variable names but is registered with
                    // WriteTagComponent, not ReadTagComponent.
                    checker.WriteTagComponent( SRC_DT_TG_ID, SRC_DT_ID, routineTypeCode );
                    CheckBlockAccessTagComponent( SRC_DT_TG_ID, SRC_DT_ID, ref checker );
                }
            }

            // This is the only return, so the code does not vary. The outcome is carried by
            // checker.
            return UnitConst.FUNCRESULT_SUCCEED;
            #endregion
        }

        /// <summary>
        /// 目的 : 参照不要の判定
        ///        データアクセス部内でのみ使用します。
        /// </summary>
        /// <param name="isOneshot">ワンショット判定</param>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ジョブ種別コード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="checker">ReadNecessityChecker（ReadNecessityChecker）</param>
        /// <returns>パブリック関数の返却値</returns>
        private UInt16 CheckExternalComReadNecessity( bool isOneshot, byte jobID, byte routineTypeCode, byte actionID, ref ReadNecessityChecker checker )
        {
            #region 外部通信

            // A. データ項目テーブルから対象レコード検索
            // 外部装置通信アクション
            int externalCommunicationsActionsID =
                m_externalCommunications.Find( new object[] { jobID, routineTypeCode, actionID } );

            // B. 参照する参照部品の判定

            // 他OK判定結果取得の条件
            if( m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>( "RSLT_FG" ) == 1 )
            {
                // RSLT_FG and RSLT_CLS_CD must both be 1. The result component is then registered
                // as a write, unlike the other components on the external communication path.
                if( m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>( "RSLT_CLS_CD" ) == 1 ) // 取得内容1対象位置情報.参照部品の場合
                {
                    byte resultTagCmpTp = (byte)(m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("RSLT_DT_TG_ID") - 1);
                    UInt16 resultDataID = (UInt16)(m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("RSLT_DT_ID") - 1);
                    checker.WriteTagComponent( resultTagCmpTp, resultDataID, routineTypeCode ); //他OK判定結果取得.「配置された書込部品」を書込部品として追加する。
                }
            }

            // ベースラインを参照する」が「有効」の場合、
            // 「▽参照部品種別」が「参照部品」の場合、
            // 他外部装置通信アクション.「参照部品」を参照部品として追加する。
            if( m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>( "JDGMNT_FG" ) == 1 )
            {
                // The baseline component is read only when JDGMNT_FG and BSLN_CLS_CD are both 1.
                if( m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>( "BSLN_CLS_CD" ) == 1 ) //ベースライン定義.参照部品の場合
                {
                    byte refTagCmpTp = (byte)(m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("BSLN_DT_TG_ID") - 1);
                    UInt16 refDataID = (UInt16)(m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("BSLN_DT_ID") - 1);
                    checker.ReadTagComponent( refTagCmpTp, refDataID, routineTypeCode ); //他外部装置通信アクション.「参照部品」を参照部品として追加する。
                }
            }
            // 外部装置通信通知内容定義テーブルから対象レコード検索
            // 通知内容定義（４ - 1 確立４）から取得順を持つ
            System.Data.DataRowView[] DBNoticeData =
                m_externalNoticeDataK4.FindRows( new object[] { jobID, routineTypeCode, actionID, (UInt16)1 } );

            // The notice rows here come from a key whose fourth element is 1. When UNMTCH_NTC_FG
            // is not 1 or no row matches, neither the source nor the destination of the notice is
            // registered. Only the first matching row counts.
            if( ( m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("UNMTCH_NTC_FG") == 1 ) && (DBNoticeData.Count() > 0) ) //不整合設定通知情報.条件を満たし、通知内容定義にレコードあれば
            {
                if( DBNoticeData[0].Row.Field<UInt16>("SRC_CLS_CD") == 1 ) //外部装置通信通知内容定義（外部装置通信４）.「▽送信元対象部品種別」が参照部品
                {
                    byte srcTagCmpTp = (byte)(DBNoticeData[0].Row.Field<UInt16>("SRC_DT_TG_ID") - 1);
                    UInt16 srcDataID = (UInt16)(DBNoticeData[0].Row.Field<UInt16>("SRC_DT_ID") - 1);
                    checker.ReadTagComponent( srcTagCmpTp, srcDataID, routineTypeCode ); //外部装置通信通知内容定義（外部装置通信４）.▽送信元部品配置番号」を参照部品として追加する。
                }
            }

            // 「他不整合通知」の通知内容定義がある　かつ　送信先対象部品種別が使用部品の場合
            if( (m_externalCommunications[externalCommunicationsActionsID].Row.Field<UInt16>("UNMTCH_NTC_FG") == 1) && (DBNoticeData.Count() > 0) )
            {
                // 他不整合通知の通知内容定義
                if( DBNoticeData[0].Row.Field<UInt16>("DST_CLS_CD") == 1 ) //外部装置通信通知内容定義（外部装置通信４）.「送信先対象部品種別」が使用部品
                {
                    // The enclosing block repeats the condition of the block above, so the source
                    // read is always registered before the destination use for the same notice
                    // row.
                    byte dstTagCmpTp = (byte)(DBNoticeData[0].Row.Field<UInt16>("DST_DT_TG_ID") - 1);
                    UInt16 dstDataID = (UInt16)(DBNoticeData[0].Row.Field<UInt16>("DST_DT_ID") - 1);
                    checker.UseTagComponent( dstTagCmpTp, dstDataID ); //外部装置通信通知内容定義（外部装置通信４）.「送信先部品配置番号」を使用部品として追加する。
                }
            }
            // This is the only return, so the code does not vary. The outcome is carried by
            // checker.
            return UnitConst.FUNCRESULT_SUCCEED;
            #endregion
        }

        #endregion
            
        #region 追加メソッド(ユニット-アクション-パラメータ設定可変長データ設定情報)
        /// <summary>
        /// ユニット-アクション-パラメータ設定可変長データ設定情報取得
        /// </summary>
        /// <param name="isOneshot">ワンショット判定</param>
        /// 
        /// <param name="tableType" >テーブルクラスの型情報を取得する</param>
        /// <param name="unitTable" >引数で指定されたユニットIDに対応する情報テーブルの行情報リストを取得する</param>
        /// <param name="isVarLen"  >テーブルクラスが可変長である場合にtrue、固定長である場合にfalseを取得する</param>
        /// <param name="varData"   >テーブルクラスが可変長「isVarLen」である場合、シリアライズデータの可変長部を取得する ※isVarLenがfalseである場合は未定義</param>
        /// <param name="preType"   >データ型依存が発生している場合、伝送の前に必要な「データ型情報テーブル」のデータ型情報クラス型を取得する ※「データ型情報テーブル」( @see DataTypeInfo )</param>
        /// <param name="preData"   >データ型依存が発生している場合、伝送の前に必要な「データ型情報テーブル」の伝送データを取得する ※「データ型情報テーブル」( @see DataTypeInfo )</param>
        /// <param name="errorInfo" >エラー発生時に設定を行う ※エラー発生としない項目時はnullが設定される</param>
        internal UInt16 GetUnitActionParam( bool isOneshot, out System.Type tableType, out List<object> unitTable,
            out bool isVarLen, out List<UnitVariableData> varData, out System.Type preType, out object preData, ref DataSet errorInfo )
        {
            // The fixed-length outputs are assigned before the cache check, so the cached path and
            // the rebuild path both leave every out parameter set. tableType is UnitActParam,
            // isVarLen is false and varData is null.
            tableType = typeof( UnitActParam );
            isVarLen = false;
            varData = null;

            // preType and preData are null on every path, so no data-type table data goes back
            // with this table.
            preType = null;
            preData = null;

            // When m_unitActionParamTable is not null it is returned as is, without rebuilding
            // anything or touching m_actionParamValStream.
            if( null != m_unitActionParamTable ) {
                //作成済みの情報を返却
                unitTable = m_unitActionParamTable;
                return UnitConst.FUNCRESULT_SUCCEED;
            }
            // On a rebuild, a fresh list is filled by the Add* helpers, which receive it by ref.
            unitTable = new List<object>();

            // Each rebuild replaces m_actionParamValStream with a new empty MemoryStream before
            // any action is processed.
            m_actionParamValStream = new MemoryStream();

            //ジョブID
            UInt16 jbID = 0;

            //アクションID
            byte actID = 0;


            //パラメータ値不要の判定
            //対象ジョブかパラメータ種別が戻り値の場合は メモリデータを「内容確定」し、該当アクション埋め込み位置を増やます。
            bool resultParamNecessary = true;
           
            // Rows of m_actions are walked in order, and actID is derived from row adjacency: it
            // restarts at 1 whenever JB_ID differs from the previous row. Example: job 5 has rows
            // A and B (normal), then C and D (result), followed by job 6. A gets 1 and B gets 2. C
            // reaches 3 and is bumped to 4 as the first result row. D gets 5. Because the next row
            // belongs to job 6, actID goes to 6, and job 6 then resets it to 1.
            for( int i = 0; i < m_actions.Count; i++ )
            {
                //ジョブID
                UInt16 jobID = m_actions[i].Row.Field<UInt16>( "JB_ID" );

                //パラメータ種別コード
                UInt16 routineTypeCode = m_actions[i].Row.Field<UInt16>( "RTN_TYP_CD" );

                //アクションID
                UInt16 paramActID = m_actions[i].Row.Field<UInt16>( "ACT_ID" );

                // 対象ジョブのアクション最初のアクション判定
                if( jobID != jbID ) {
                    // Because jbID starts at 0, a first row with JB_ID 0 takes the else branch
                    // instead. actID still goes from 0 to 1, and resultParamNecessary is already
                    // true, so the outcome is the same.
                    actID = 1;
                    jbID = jobID;

                    // Resetting the flag per job gives each job at most one leading extra
                    // increment, applied at its first result-process row.
                    resultParamNecessary = true;
                } else {
                    // アクション加算
                    actID++;
                }

                // パラメータ不要判定
                if( resultParamNecessary == true && routineTypeCode == (ushort)UnitConst.RoutineTypeCode.ResultProc ) {
                    // アクション加算
                    actID++;

                    // Once the flag is cleared, later result rows of the same job get no further
                    // leading increment, even after a run of other routine types.
                    resultParamNecessary = false;
                }

                // アクション種別
                UInt16 act = m_actions[i].Row.Field<UInt16>( "ACT_TYP_CD" );

                {
                    // Every row consumes a position whatever its action type, and a row matching
                    // none of the three branches adds nothing to unitTable. The byte casts keep
                    // the low eight bits, so an actID of 256 is passed as 0.
                    if( (UInt16)UnitConst.ActType.DataBase == act ) {
                        // DB通信アクション
                        int indexDBCom = m_DBCommunications.Find( new object[] { jobID, routineTypeCode, paramActID } );

                        // 通信種別
                        UInt16 comTypeCode = m_DBCommunications[indexDBCom].Row.Field<UInt16>( "COM_TYP_CD" );

                        // DB通信種別がストアドの場合
                        if( (UInt16)UnitConst.DBComType.StoredProc == comTypeCode ) { //ストアド
                            //ストアドアクションパラメータ設定情報
                            AddUnitStoredProcParam( isOneshot, (byte)jobID, (byte)routineTypeCode, (byte)paramActID, (byte)actID, ref unitTable );
                        } else {
                            //他サーバ通信アクションパラメータ設定情報
                            AddUnitDBComParam( isOneshot, (byte)jobID, (byte)routineTypeCode, (byte)paramActID, (byte)actID, ref unitTable );
                        }
                    } else if( (UInt16)UnitConst.ActType.ExternalCom == act ) {
                        //外部通信アクションパラメータ設定情報
                        AddUnitExternalComParam( isOneshot, (byte)jobID, (byte)routineTypeCode, (byte)paramActID, (byte)actID, ref unitTable );
                    } else if( (UInt16)UnitConst.ActType.Operation == act ) {
                        //ユニット演算アクションパラメータ設定情報
                        AddUnitOperationParam( isOneshot, (byte)jobID, (byte)routineTypeCode, (byte)paramActID, (byte)actID, ref unitTable );
                    }

                }

                //パラメータ不要判定
                //対象ジョブかパラメータ種別が戻り値の場合は メモリデータを「内容確定」し、該当アクション埋め込み位置を増やます。

                bool isEndEnd = false;
                // A trailing increment follows the last row of a run of result-process rows. That
                // happens when the list ends, the next row belongs to another job, or the next row
                // has another routine type. It changes numbering only when the next row belongs to
                // the same job.
                if( (UInt16)UnitConst.RoutineTypeCode.ResultProc == routineTypeCode ) {

                    // This check comes first so that m_actions[i + 1] is never read past the end
                    // of the list.
                    if( i + 1 >= m_actions.Count ) {
                        isEndEnd = true;
                    } else {
                        //次行のジョブID
                        UInt16 jobID2 = m_actions[i + 1].Row.Field<UInt16>( "JB_ID" );

                        //次行のパラメータ種別コード
                        UInt16 routineTypeCode2 = m_actions[i + 1].Row.Field<UInt16>( "RTN_TYP_CD" );

                        //現行と次行の判定
                        if( jobID != jobID2 ) {
                            isEndEnd = true;
                        } else if( (UInt16)UnitConst.RoutineTypeCode.ResultProc != routineTypeCode2 ) {
                            isEndEnd = true;
                        }
                    }
                }

                //対象ジョブかパラメータ種別が戻り値
                if( isEndEnd == true ) {
                    // アクション加算
                    actID++;
                }
            }

            // Both return paths report success, and the built list is handed back through
            // unitTable.
            return UnitConst.FUNCRESULT_SUCCEED;
        }

        #endregion
    }
}
