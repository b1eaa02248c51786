/*
 * Answers field-definition queries from a cache of the project's field table, keyed by table ID
 * and field ID. CreateCache, called by the DataLinkCache base, loads every row of the fields table
 * into that dictionary. The public methods then either scan it with a predicate through
 * GetCacheData(Func) or fetch one entry through GetCacheData(key). Every stored value is a
 * FieldsColumnsData, which is why each lookup result is cast to it. Scans skip rows whose
 * DeleteFlg is not 0, while the single-key getters read whatever entry the key finds.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// フィールドのキャッシュデータを扱うためのクラス
    /// </summary>
    internal class FieldsDataLinkCache : DataLinkCache
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータマネージャー</param>
        public FieldsDataLinkCache(ProjectDataManager projectDataManager) : base(projectDataManager)
        {
        }

        /// <summary>
        /// テーブルIDから該当するフィールド情報リストを取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>フィールド情報リスト</returns>
        public List<FieldsReferenceIDInfo> GetFields(ushort tableID)
        {
            // Keeps only rows of the requested table whose DeleteFlg is 0; the cast holds because
            // CreateCache stores nothing but FieldsColumnsData.
            Func<ColumnsData, bool> searchFunc = (columnsData) =>
            {
                FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)columnsData;
                return (tableID == fieldsColumnsData.TableId)
                            && (0 == (fieldsColumnsData.DeleteFlg));
            };
            List<ColumnsData> cacheData = GetCacheData(searchFunc);

            List<FieldsReferenceIDInfo> result = new List<FieldsReferenceIDInfo>();
            foreach (FieldsColumnsData fieldsColumnsData in cacheData)
            {
                // Only the ID pair is kept, giving the caller keys it can pass back to the
                // per-field getters below.
                result.Add(new FieldsReferenceIDInfo(fieldsColumnsData.TableId, fieldsColumnsData.FieldId));
            }
            return result;
        }

        /// <summary>
        /// フィールドDBデータ型コードを取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>フィールドDBデータ型コード</returns>
        public ushort GetFieldDbDataTypeCode(ushort tableID, ushort fieldID)
        {
            // Exact-key lookup on the table/field pair; unlike GetFields it does not test
            // DeleteFlg, and the other single-field getters read their value the same way.
            FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return fieldsColumnsData.DbDataTypeCode;
        }

        /// <summary>
        /// フィールド出力方向を取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>フィールド出力方向</returns>
        public ushort GetFieldDirectionCode(ushort tableID, ushort fieldID)
        {
            FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return fieldsColumnsData.FieldDirectionCode;
        }

        /// <summary>
        /// 既定値データ型コードを取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>既定値データ型コード</returns>
        public ushort GetFieldDefaultDataTypeCode(ushort tableID, ushort fieldID)
        {
            FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return fieldsColumnsData.DefaultDataTypeCode;
        }

        /// <summary>
        /// 定数を取得する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>定数</returns>
        public string GetFieldDefaultConst(ushort tableID, ushort fieldID)
        {
            FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return fieldsColumnsData.DefaultConst;
        }

        /// <summary>
        /// プロシジャーの出力を使用するか判別する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>使用するか</returns>
        public bool IsUsedProcedureOutDirection(ushort tableID)
        {
            // Same live-row filter as GetFields with the output-direction test added, so one live
            // output field in the table is enough.
            Func<ColumnsData, bool> searchFunc = (columnsData) =>
            {
                FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)columnsData;
                return (tableID == fieldsColumnsData.TableId)
                            && (0 == (fieldsColumnsData.DeleteFlg))
                            && (fieldsColumnsData.IsOutputDirection());
            };
            List<ColumnsData> cacheData = GetCacheData(searchFunc);

            // True when the scan matched one or more rows; for example a table whose only output
            // field has DeleteFlg 1 yields an empty list and false.
            return 0 < (cacheData.Count()) ? true : false;
        }

        /// <summary>
        /// フィールドの既定値が有効か判別する
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="fieldID">フィールドID</param>
        /// <returns>フィールドの既定値が有効か</returns>
        public bool IsValidFieldDefault(ushort tableID, ushort fieldID)
        {
            // The decision is left to FieldsColumnsData.IsValidDefault on the entry found by the
            // exact key.
            FieldsColumnsData fieldsColumnsData = (FieldsColumnsData)GetCacheData(new FieldsReferenceIDInfo(tableID, fieldID));

            return fieldsColumnsData.IsValidDefault();
        }

        /// <summary>
        /// キャッシュを作成する
        /// </summary>
        /// <param name="cache">キャッシュ</param>
        protected override void CreateCache(Dictionary<ReferenceIDInfo, ColumnsData> cache)
        {
            // Reads the whole fields table through the project data manager and wraps each row,
            // passing null as the second GetLists argument.
            System.Data.DataTable dt = this.m_projectDatamanager.FieldsAccessor.GetTable();
            List<FieldsColumnsData> listData = FieldsColumnsData.GetLists(dt, null);
            foreach (var item in listData)
            {
                // Dictionary.Add throws on a key it already holds, so the table must not yield two
                // entries that the key type treats as equal.
                cache.Add(new FieldsReferenceIDInfo(item.TableId, item.FieldId), item);
            }
        }
    }
}
