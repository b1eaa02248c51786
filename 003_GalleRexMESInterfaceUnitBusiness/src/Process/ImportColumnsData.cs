/*
 * Wraps one imported item row as typed properties. Each getter converts its column with
 * ColumnsData.ToUInt16 or ToString, and each setter writes the value back into m_row. GetLists
 * wraps every row of a table. IsDeviceNo1 and IsUpdateData classify a row from its type fields, so
 * callers can pick out device-number-one items and rows marked for insert or update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// 項目の列情報を管理するクラス
    /// </summary>
    class ImportColumnsData : ColumnsData
    {
        /// <summary>
        /// タイプID.
        /// </summary>
        public UInt16 TypeId
        {
            // Every property here works the same way: reads go through the shared converters and
            // writes store the ushort into m_row, so the wrapper keeps no separate copy of the
            // value.
            get { return ColumnsData.ToUInt16(this.m_row["TYPE_ID"]); }
            set { this.m_row["TYPE_ID"] = value; }
        }

        /// <summary>
        /// タイプ名.
        /// </summary>
        public string TypeName
        {
            get { return ColumnsData.ToString(this.m_row["TYPE_NAME"]); }
            set { this.m_row["TYPE_NAME"] = value; }
        }

        /// <summary>
        /// タイプコード.
        /// </summary>
        public UInt16 TypeCode
        {
            get { return ColumnsData.ToUInt16(this.m_row["TYPE_CODE"]); }
            set { this.m_row["TYPE_CODE"] = value; }
        }

        /// <summary>
        /// タイプ順.
        /// </summary>
        public UInt16 TypeOrder
        {
            get { return ColumnsData.ToUInt16(this.m_row["TYPE_ORDER"]); }
            set { this.m_row["TYPE_ORDER"] = value; }
        }

        /// <summary>
        /// 親タイプID.
        /// </summary>
        public UInt16 TypeParentId
        {
            get { return ColumnsData.ToUInt16(this.m_row["TYPE_PARENT_ID"]); }
            set { this.m_row["TYPE_PARENT_ID"] = value; }
        }

        /// <summary>
        /// 親タイプコード.
        /// </summary>
        public UInt16 TypeParentCode
        {
            get { return ColumnsData.ToUInt16(this.m_row["TYPE_PARENT_CODE"]); }
            set { this.m_row["TYPE_PARENT_CODE"] = value; }
        }

        /// <summary>
        /// アップデートタイプ.
        /// </summary>
        public UInt16 UpdateType
        {
            get { return ColumnsData.ToUInt16(this.m_row["UPDATE_TYPE"]); }
            set { this.m_row["UPDATE_TYPE"] = value; }
        }

        /// <summary>
        /// アップデートタイプID.
        /// </summary>
        public UInt16 UpdateTypeId
        {
            get { return ColumnsData.ToUInt16(this.m_row["UPDATE_TYPE_ID"]); }
            set { this.m_row["UPDATE_TYPE_ID"] = value; }
        }

        /// <summary>
        /// アップデートタイプ親ID.
        /// </summary>
        public UInt16 UpdateTypeParentId
        {
            get { return ColumnsData.ToUInt16(this.m_row["UPDATE_TYPE_PARENT_ID"]); }
            set { this.m_row["UPDATE_TYPE_PARENT_ID"] = value; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="row">当該テーブルに該当する行.</param>
        public ImportColumnsData(DataRow row)
        {
            // No column values are read at construction; every property works on whatever row the
            // Row setter stores.
            this.Row = row;
        }

        /// <summary>
        /// DataTableから本クラスのリストを作成.
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>List</returns>
        public static List<ImportColumnsData> GetLists(DataTable dt)
        {
            List<ImportColumnsData> list = new List<ImportColumnsData>();
            // One wrapper per row, in table order; an empty table yields an empty list.
            foreach (DataRow row in dt.Rows)
            {
                list.Add(new ImportColumnsData(row));
            }

            return list;
        }

        /// <summary>
        //　設備1か確認
        /// </summary>
        /// <returns>True:設備No1、False:設備No1以外</returns>
        public bool IsDeviceNo1()
        {
            //項目情報が「設備」で、かつ、設備No1か
            bool retBool = false;
            // Both conditions must hold: TypeCode is 3, and either TypeId or UpdateTypeId equals
            // DeviceType.DEVICE_TYPE_1. For example, TypeCode 3 with TypeId set to another device
            // but UpdateTypeId equal to DEVICE_TYPE_1 still gives true, while TypeCode 2 gives
            // false whatever the IDs.
            if ((TypeCode == 3) &&   //項目情報が「設備」
                (DeviceType.DEVICE_TYPE_1 == TypeId || DeviceType.DEVICE_TYPE_1 == UpdateTypeId))  //設備No1
            {
                retBool = true;                
            }

            return retBool;
        }

        /// <summary>
        ///　更新データか確認
        /// </summary>
        /// <returns>True:新規登録または変更、False:それ以外</returns>
        public bool IsUpdateData()
        {
            // Starts false and becomes true only when UPDATE_TYPE equals UpdateCode.INS or
            // UpdateCode.UPD; any other value leaves it false.
            bool retBool = false;
            // アップデートタイプコードが「1:.新規登録」、「2:変更」
            if (UpdateCode.INS == UpdateType || UpdateCode.UPD == UpdateType)
            {
                retBool = true;
            }
            return retBool;
        }

    }
}
