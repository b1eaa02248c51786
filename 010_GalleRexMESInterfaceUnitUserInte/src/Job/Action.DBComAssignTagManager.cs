/*
 * Keeps one device tag shared by a set of orders and checks allocation datasets against that rule.
 * SetData and SetMInsertData send Category 1 rows to their add methods and any other category to
 * DeleteData, so TagID and TagOrderSet together record the tag and the orders using it. An order
 * is accepted only while every order in the set has the same tag. The multi-insert path also reads
 * the tag's array size from DeviceTagFormIF and rejects sizes above 1000. The static checks scan
 * the ALLOC table's rows that IsDeviceTag accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 通信形式が「コンポーネント」　かつ　アドレス種別が「その他」のActionに対して管理するクラスです。
    /// </summary>
    public class ActionDBComAssignTagManager
    {
        /// <summary>
        /// 通信形式が「コンポーネント」　かつ　アドレス種別が「その他」のタグIDを取得します。
        /// </summary>
        public ushort TagID { get; private set; }

        /// <summary>
        /// 通信形式が「コンポーネント」　かつ　アドレス種別が「その他」のオーダーのHashSetを取得します。
        /// </summary>
        public HashSet<ushort> TagOrderSet { get; private set; }

        /// <summary>
        /// 通信形式が「コンポーネント」　かつ　アドレス種別が「その他」のActionに対して管理するクラス
        /// </summary>
        public ActionDBComAssignTagManager()
        {
            // A TagID of 0 goes with an empty order set, and DeleteData returns it to 0 when the
            // last order is removed.
            this.TagID = 0;
            this.TagOrderSet = new HashSet<ushort>();
        }

        /// <summary>
        /// クリアを行います。
        /// </summary>
        public void Clear()
        {
            this.TagID = 0;
            this.TagOrderSet.Clear();
        }

        /// <summary>
        /// データを設定します。
        /// </summary>
        /// <param name="data">
        /// 設定するオーダーのDataテーブルの行
        /// </param>
        /// <param name="order">
        /// 設定するオーダー
        /// </param>
        /// <returns>
        /// 正常に行えば真、正常に行えなければ偽
        /// </returns>
        public bool SetData(Data.Data data, ushort order)
        {
            bool ret = true;

            // A non-1 category releases this order, so changing an order away from Category 1
            // frees its hold on the tag; the delete path always reports success.
            if (1 == data.Category)
            {
                ret = AddData(data, order);
            }
            else
            {
                DeleteData(order);
            }

            return ret;
        }

        /// <summary>
        /// データを追加します。
        /// </summary>
        /// <param name="data">
        /// 設定するオーダーのDataテーブルの行
        /// </param>
        /// <param name="order">
        /// 設定するオーダー
        /// </param>
        /// <returns>
        /// 正常に行えば真、正常に行えなければ偽
        /// </returns>
        private bool AddData(Data.Data data, ushort order)
        {
            bool ret = true;

            int count = this.TagOrderSet.Count;

            // Worked cases: an empty set takes the new tag. If the only member is this same order,
            // its tag is replaced, so set {5} with tag 3 and order 5 with tag 7 gives TagID 7. A
            // differing tag in any other case is rejected with no state change. A matching tag
            // adds the order; the HashSet ignores a repeat.
            if (0 == count)
            {
                this.TagID = data.Tag;
                this.TagOrderSet.Add(order);
            }
            else if ((1 == count) && this.TagOrderSet.Contains(order))
            {
                this.TagID = data.Tag;
            }
            else if (data.Tag != this.TagID)
            {
                ret = false;
            }
            else
            {
                this.TagID = data.Tag;
                this.TagOrderSet.Add(order);
            }

            return ret;
        }

        /// <summary>
        /// データを削除します。
        /// </summary>
        /// <param name="order">
        /// 削除するオーダー
        /// </param>
        private void DeleteData(ushort order)
        {
            // Removing an order not in the set does nothing, and TagID is kept while other orders
            // remain.
            this.TagOrderSet.Remove(order);

            if (this.TagOrderSet.Count == 0)
            {
                this.TagID = 0;
            }

        }

        /// <summary>
        /// マルチ挿入アドレスのデータを設定します。
        /// </summary>
        /// <param name="data">
        /// 設定するオーダーのDataテーブルの行
        /// </param>
        /// <param name="order">
        /// 設定するオーダー
        /// </param>
        /// <param name="arraySize">
        /// 配列数
        /// </param>
        /// <returns>
        /// 正常に行えば真、正常に行えなければ偽
        /// </returns>
        public bool SetMInsertData(Data.Data data, ushort order, out decimal arraySize)
        {
            bool ret = true;
            // arysize stays 0 on the delete branch, so callers always receive 0 there.
            decimal arysize = 0;

            if (1 == data.Category)
            {
                ret = AddMInsertData(data, order, out arysize);
                arraySize = arysize;
            }
            else
            {
                this.DeleteData(order);
                arraySize = arysize;
            }

            return ret;
        }

        /// <summary>
        /// マルチ挿入アドレスのデータを追加します。
        /// </summary>
        /// <param name="data">
        /// 設定するオーダーのDataテーブルの行
        /// </param>
        /// <param name="order">
        /// 設定するオーダー
        /// </param>
        /// <param name="arysize">
        /// 配列数
        /// </param>
        /// <returns>
        /// 正常に行えば真、正常に行えなければ偽
        /// </returns>
        private bool AddMInsertData(Data.Data data, ushort order, out decimal arysize)
        {
            DataSet dataSet;
            // Reads the first DEVICE_TAGS_ARRAY row for the tag; Rows[0] throws if that table has
            // no rows, and the unboxing cast needs ARY_SZ to hold a ushort.
            BusinessLogicLayer.BLInterface.DeviceTagFormIF.GetData(data.Tag, out dataSet);
            DataTable dataTable = dataSet.Tables["DEVICE_TAGS_ARRAY"];
            DataRow blRow = dataTable.Rows[0];
            arysize = (ushort)blRow["ARY_SZ"];
            
            bool ret = false;

            decimal i = (decimal)1000;
            // Sizes up to 1000 go on to the same tag rules as AddData. A larger size returns false
            // with the set unchanged, but the size is still passed out, so 1200 gives false and an
            // arraySize of 1200.
            if (i >= arysize)
            {
                int count = this.TagOrderSet.Count;
                if (0 == count)
                {
                    this.TagID = data.Tag;
                    this.TagOrderSet.Add(order);
                    ret = true;
                }
                else if ((1 == count) && this.TagOrderSet.Contains(order))
                {
                    this.TagID = data.Tag;
                    ret = true;
                }
                else if (data.Tag != this.TagID)
                {
                    ret = false;
                }
                else
                {
                    this.TagID = data.Tag;
                    this.TagOrderSet.Add(order);
                    ret = true;
                }
            }
            
            return ret;
        }


        /// <summary>
        /// 割付で使用されているアドレスが一つであるかのチェック
        /// </summary>
        /// <param name="ds">
        /// チェック対象のDataset
        /// </param>
        /// <returns>
        /// 単一であれば真、単一でなければ偽
        /// </returns>
        internal static bool IsSingleTag(DataSet ds)
        {
            // A dataset without an ALLOC table is reported as not single, while an ALLOC table
            // with no device rows passes.
            if (false == (ds.Tables.Contains("ALLOC")))
            {
                return false;
            }

            bool ret = true;

            DataTable alloc = ds.Tables["ALLOC"];
            // The Empty tag marks "no device row seen yet"; the first device row's tag replaces
            // it, and any later device row with a different tag ends the scan with false.
            ushort tag = Data.Data.Empty.Tag;

            foreach (DataRow dr in alloc.Rows)
            {
                bool isDevice = IsDeviceTag(dr);

                if (true == isDevice)
                {
                    ushort tag2 = dr.Field<ushort>("ALLOC_DT_TG_ID");

                    if (Data.Data.Empty.Tag == tag)
                    {
                        tag = tag2;
                    }
                    else if (tag != tag2)
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// マルチ挿入アドレスの配列数と割付力数の一致チェック 
        /// </summary>
        /// <param name="ds">
        /// チェック対象のDataset
        /// </param>
        /// <returns>
        /// 一致すれば真、不一致であれば偽
        /// </returns>
        internal static bool IsMultiInsert_SizeTag(DataSet ds)
        {
            // A missing ALLOC table fails. Each device row queries its own tag's array data, so
            // rows that share a tag repeat the query.
            if (false == (ds.Tables.Contains("ALLOC")))
            {
                return false;
            }

            bool ret = true;

            foreach (DataRow dr in ds.Tables["ALLOC"].Rows)
            {
                if (false == IsDeviceTag(dr))
                {
                    continue;
                }

                DataSet dataset;
                // The query uses the device tag allocated in each ALLOC row.
                BusinessLogicLayer.BLInterface.DeviceTagFormIF.GetData(dr.Field<ushort>("ALLOC_DT_TG_ID"), out dataset);
                DataTable dataTable = dataset.Tables["DEVICE_TAGS_ARRAY"];

                // A tag with no array row is skipped and does not cause a failure.
                if (dataTable.Rows.Count != 0)
                {
                    DataRow blRow = dataTable.Rows[0];
                    decimal arySetting  = (ushort)blRow["ARY_SZ"];

                    decimal i = (decimal)1000;
                    // The first tag whose size is over 1000 returns false at once, which matches
                    // the limit in AddMInsertData.
                    if (i<arySetting)
                    {
                       ret = false;
                       return ret;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// アドレスが通常のアドレスであるか判定します。
        /// </summary>
        /// <param name="blRow">
        /// DataRow
        /// </param>
        /// <returns>
        /// 通常のアドレスであれば真、通常のアドレスでなければ偽
        /// </returns>
        private static bool IsDeviceTag(DataRow blRow)
        {
            bool ret = false;

            // A row counts as a device tag only when DLT_FG is 0 and ALLOC_CLS_CD is 1, and both
            // columns are read as ushort.
            ushort dltGetFlag = blRow.Field<ushort>("DLT_FG");

            if (0 == dltGetFlag)
            {
                ushort allocClsCode = blRow.Field<ushort>("ALLOC_CLS_CD");

                if (1 == allocClsCode)
                {
                    ret = true;
                }
            }

            return ret;
        }

    }
}
