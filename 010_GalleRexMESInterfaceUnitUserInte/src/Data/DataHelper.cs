/*
 * Converts stored references (device tags with a component, local, global and system variables,
 * constants, macros and operators) into Data values and back. MakeData builds a Data from numeric
 * codes and looks up its display names. TryParse reads a prefixed text form and resolves names to
 * IDs, and GetDisplayDataType reports the type code to show. Names, IDs and types come from four
 * DataSets fetched lazily through BLInterface.DataLumpSelectFormIF. Each set is kept in a field
 * until Dispose and shared by the lookup, list and name-parsing methods. Parse failures return
 * false with an error DataSet built by MessageHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データセットに関するヘルパークラス
    /// </summary>
    public class DataHelper : IDisposable
    {
        #region インターフェース

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        public DataHelper()
        {
            // A null field means that DataSet has not been fetched yet. Each method that needs one
            // checks for null and loads it on first use, so constructing the helper touches no
            // data source.
            m_dataSetDeviceTag = null;
            m_dataSetVariableLocal = null;
            m_dataSetVariableGlobal = null;
            m_dataSetVariableSystem = null;
            m_deviceTagElementMap = null;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Passes true so the cached DataSets are released. Each field is reset to null, so a
            // later lookup on this instance fetches its set again instead of reading a disposed
            // one.
            Dispose(true);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソースの解放が必要か</param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is done, since only managed DataSets are held. Each set
            // is checked and nulled separately, so a set that was never fetched is skipped and a
            // second Dispose call does nothing.
            if (disposing)
            {
                // マネージリソースの解放

                // デバイスタグデータの解放
                if (m_dataSetDeviceTag != null)
                {
                    m_dataSetDeviceTag.Dispose();
                    m_dataSetDeviceTag = null;
                }

                // ローカル変数データの解放
                if (m_dataSetVariableLocal != null)
                {
                    m_dataSetVariableLocal.Dispose();
                    m_dataSetVariableLocal = null;
                }

                // グローバル変数データの解放
                if (m_dataSetVariableGlobal != null)
                {
                    m_dataSetVariableGlobal.Dispose();
                    m_dataSetVariableGlobal = null;
                }

                // システム変数データの解放
                if (m_dataSetVariableSystem != null)
                {
                    m_dataSetVariableSystem.Dispose();
                    m_dataSetVariableSystem = null;
                }
            }
        }

        /// <summary>
        /// データの作成
        /// </summary>
        /// <param name="category">カテゴリコード</param>
        /// <param name="tagID">タグコード(非0のときタグのコンポーネント)</param>
        /// <param name="id">識別コード</param>
        /// <param name="constDataType">定数のデータ型</param>
        /// <param name="value">定数、または演算子の値</param>
        /// <returns>作成したデータ</returns>
        public Data MakeData(ushort category, ushort tagID, ushort id, ushort constDataType, string value)
        {
            // Stays Data.Empty when no branch matches, so an unknown category code yields an empty
            // value rather than an exception. The fixed codes 1, 4, 2, 3 and 101 are settled
            // before either range test, IsMacro then IsOperation, is consulted.
            Data data = Data.Empty;

            // 各カテゴリに応じた処理
            if (1 == category)
            {
                // デバイスタグ
                data = MakeDeviceTag(tagID, id);
            }
            else if (4 == category)
            {
                // ローカル変数
                data = MakeVariableLocal(id);
            }
            else if (2 == category)
            {
                // グローバル変数
                data = MakeVariableGlobal(id);
            }
            else if (3 == category)
            {
                // システム変数
                data = MakeVariableSystem(id);
            }
            else if (101 == category)
            {
                // 定数
                data = MakeConst(constDataType, value);
            }
            else if (DataCategory.IsMacro(category))
            {
                // マクロ
                data = MakeMacro(category, constDataType, value);
            }
            else if (DataCategory.IsOperation(category))
            {
                // 演算子
                data = MakeOperation(category, id);
            }

            return data;
        }


        /// <summary>
        /// デバイスタグの作成
        /// </summary>
        /// <param name="tagID">タグコード</param>
        /// <param name="id">コンポーネントコード</param>
        /// <returns>作成したデータ</returns>
        private Data MakeDeviceTag(ushort tagID, ushort id)
        {
            // DBから名称の取得
            string name = GetDeviceTagName(tagID);
            // Both names come from the same device tag DataSet. If the tag, or the tag and
            // component pair, has no unique row, the name is an empty string and the Data is still
            // built with blank text.
            string elementName = GetDeviceTagElementName(tagID, id);

            // データの作成
            return new Data(1, tagID, id, string.Empty, 0, name, elementName);
        }


        /// <summary>
        /// デバイスタグの作成
        /// </summary>
        /// <param name="tag">デバイスタグ</param>
        /// <param name="element">コンポーネント</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeDeviceTag(DeviceTagItem tag, DeviceTagElementItem element)
        {
            // データの作成
            return new Data(1, tag.ID, element.ElementID, string.Empty, 0, tag.Name, element.Name);
        }


        /// <summary>
        /// ローカル変数の作成
        /// </summary>
        /// <param name="id">ローカル変数ID</param>
        /// <returns>作成したデータ</returns>
        private Data MakeVariableLocal(ushort id)
        {
            // DBから名称の取得
            string name = GetVariableNameLocal(id);

            // データの作成
            return new Data(4, 0, id, string.Empty, 0, name, string.Empty);
        }


        /// <summary>
        /// ローカル変数の作成
        /// </summary>
        /// <param name="variable">ローカル変数</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeVariableLocal(VariableItem variable)
        {
            // データの作成
            return new Data(4, 0, variable.ID, string.Empty, 0, variable.Name, string.Empty);
        }


        /// <summary>
        /// グローバル変数の作成
        /// </summary>
        /// <param name="id">グローバル変数ID</param>
        /// <returns>作成したデータ</returns>
        private Data MakeVariableGlobal(ushort id)
        {
            // DBから名称の取得
            string name = GetVariableNameGlobal(id);

            // データの作成
            return new Data(2, 0, id, string.Empty, 0, name, string.Empty);
        }


        /// <summary>
        /// グローバル変数の作成
        /// </summary>
        /// <param name="variable">グローバル変数</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeVariableGlobal(VariableItem variable)
        {
            // データの作成
            return new Data(2, 0, variable.ID, string.Empty, 0, variable.Name, string.Empty);
        }


        /// <summary>
        /// システム変数の作成
        /// </summary>
        /// <param name="id">システム変数ID</param>
        /// <returns>作成したデータ</returns>
        private Data MakeVariableSystem(ushort id)
        {
            // DBから名称の取得
            string name = GetVariableNameSystem(id);

            // データの作成
            return new Data(3, 0, id, string.Empty, 0, name, string.Empty);
        }


        /// <summary>
        /// システム変数の作成
        /// </summary>
        /// <param name="variable">システム変数</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeVariableSystem(VariableItem variable)
        {
            // データの作成
            return new Data(3, 0, variable.ID, string.Empty, 0, variable.Name, string.Empty);
        }


        /// <summary>
        /// 定数の作成
        /// </summary>
        /// <param name="constDataType">定数のデータ型</param>
        /// <param name="value">定数</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeConst(ushort constDataType, string value)
        {
            // データの作成
            return new Data(101, 0, 0, value, constDataType, string.Empty, string.Empty);
        }


        /// <summary>
        /// マクロの作成
        /// </summary>
        /// <param name="category">カテゴリコード</param>
        /// <param name="constDataType">定数のデータ型</param>
        /// <param name="value">定数</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeMacro(ushort category, ushort constDataType, string value)
        {
            // データの作成
            return new Data(category, 0, 0, value, constDataType, string.Empty, string.Empty);
        }


        /// <summary>
        /// 演算子の作成
        /// </summary>
        /// <param name="category">カテゴリコード</param>
        /// <param name="id">識別コード</param>
        /// <returns>作成したデータ</returns>
        public static Data MakeOperation(ushort category, ushort id)
        {
            // データの作成
            return new Data(category, 0, id, string.Empty, 0, string.Empty, string.Empty);
        }


        /// <summary>
        /// デバイスタグの名称を取得
        /// </summary>
        /// <param name="tagID">タグコード</param>
        /// <returns>デバイスタグの名称</returns>
        private string GetDeviceTagName(ushort tagID)
        {
            // Stays empty unless exactly one row matches, so both a missing tag and duplicate
            // TG_ID rows give an empty name. DLT_FG is not checked here, so a tag marked deleted
            // still returns its name.
            string name = string.Empty;

            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                // The BL call fills the field through its out parameter. From then on every tag
                // lookup, list and parse on this instance reuses the same set until Dispose.
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // デバイスタグテーブルから名称を検索
            DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_TAGS"];
            // This is a DataTable.Select expression evaluated in memory, with the ID written as a
            // quoted literal. For example, tagID 5 gives TG_ID='5'.
            string filter = string.Format("{0}='{1}'", "TG_ID", tagID);
            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                name = (string)row["TG_NM"];
            }

            return name;
        }


        /// <summary>
        /// デバイスタグのコンポーネントの名称を取得
        /// </summary>
        /// <param name="tagID">タグコード</param>
        /// <param name="elementID">コンポネントコード</param>
        /// <returns>デバイスタグのコンポーネントの名称</returns>
        private string GetDeviceTagElementName(ushort tagID, ushort elementID)
        {
            string name = string.Empty;

            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // コンポーネントテーブルから名称を検索
            DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_COMPONENTS"];
            // Components are keyed by the tag and component pair: tag 5 with component 2 gives
            // TG_ID='5' AND CMPNT_ID='2'. The same component ID under two tags therefore resolves
            // separately.
            string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                "TG_ID", tagID,
                "CMPNT_ID", elementID);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                name = (string)row["CMPNT_NM"];
            }

            return name;
        }


        /// <summary>
        /// ローカル変数の名称を取得
        /// </summary>
        /// <param name="id">ローカル変数ID</param>
        /// <returns>ローカル変数の名称</returns>
        private string GetVariableNameLocal(ushort id)
        {
            // Same single-row rule as the tag lookups: zero or several matches for the ID leave
            // the name empty, and DLT_FG is not checked.
            string name = string.Empty;

            // 未取得ならローカル変数データの取得
            if (null == m_dataSetVariableLocal)
            {
                BLInterface.DataLumpSelectFormIF.GetLocalVariableData(out m_dataSetVariableLocal);
            }

            // ローカル変数テーブルから名称を検索
            DataTable table = m_dataSetVariableLocal.Tables["DATA_SELECT_LOCAL"];
            string filter = string.Format("{0}='{1}'",
                "LCL_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                name = (string)row["LCL_VAR_NM"];
            }

            return name;
        }


        /// <summary>
        /// グローバル変数の名称を取得
        /// </summary>
        /// <param name="id">グローバル変数ID</param>
        /// <returns>グローバル変数の名称</returns>
        private string GetVariableNameGlobal(ushort id)
        {
            // Follows the local variable lookup exactly, against the global set and its GLBL_VAR_
            // columns. An ID with no unique row gives an empty name.
            string name = string.Empty;

            // 未取得ならグローバル変数データの取得
            if (null == m_dataSetVariableGlobal)
            {
                BLInterface.DataLumpSelectFormIF.GetGlobalVariableData(out m_dataSetVariableGlobal);
            }

            // グローバル変数テーブルから名称を検索
            DataTable table = m_dataSetVariableGlobal.Tables["DATA_SELECT_GLOBAL"];
            string filter = string.Format("{0}='{1}'",
                "GLBL_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                name = (string)row["GLBL_VAR_NM"];
            }

            return name;
        }


        /// <summary>
        /// システム変数の名称を取得
        /// </summary>
        /// <param name="id">システム変数ID</param>
        /// <returns>システム変数の名称</returns>
        private string GetVariableNameSystem(ushort id)
        {
            // Follows the local variable lookup exactly, against the system set and its SYS_VAR_
            // columns. It does not apply the ID threshold used by GetVariableSystemList, so any
            // system ID can be named.
            string name = string.Empty;

            // 未取得ならシステム変数データの取得
            if (null == m_dataSetVariableSystem)
            {
                BLInterface.DataLumpSelectFormIF.GetSystemVariableData(out m_dataSetVariableSystem);
            }

            // システム変数テーブルから名称を検索
            DataTable table = m_dataSetVariableSystem.Tables["DATA_SELECT_SYSTEM"];
            string filter = string.Format("{0}='{1}'",
                "SYS_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                name = (string)row["SYS_VAR_NM"];
            }

            return name;
        }


        /// <summary>
        /// 表示用のデータ型を取得する
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="targetDataType">演算子の対象のデータ型</param>
        /// <returns>データ型</returns>
        public ushort GetDisplayDataType(Data data, ushort targetDataType = 0)
        {
            // For categories 1 to 4 the type is read from the matching table and is 0 when no
            // unique row exists. Constants get 0 here by design. Every other category goes to
            // GetConstDataType, where the operator codes 301 and 302 match no branch and also give
            // 0.
            ushort dataType = 0;

            // 各カテゴリに応じた処理
            if (1 == data.Category)
            {
                // デバイスタグ
                dataType = GetDataTypeTag(data.Tag, data.ID);
            }
            else if (4 == data.Category)
            {
                // ローカル変数
                dataType = GetDataTypeLocal(data.ID);
            }
            else if (2 == data.Category)
            {
                // グローバル変数
                dataType = GetDataTypeGlobal(data.ID);
            }
            else if (3 == data.Category)
            {
                // システム変数
                dataType = GetDataTypeSystem(data.ID);
            }
            else if (101 == data.Category)
            {
                // 定数
                dataType = 0; // 演算子と共通メソッドを使用するため、ユーザー指定のデータ型は0として処理する
            }
            else
            {
                // 演算子、マクロ
                dataType = GetConstDataType(data, targetDataType);
            }

            return dataType;
        }


        /// <summary>
        /// 演算子、マクロの表示用のデータ型を取得する
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="targetDataType">演算子の対象のデータ型</param>
        /// <returns>データ型</returns>
        public static ushort GetConstDataType(Data data, ushort targetDataType = 0)
        {
            // Macro categories map to fixed type codes and ignore the ConstDataType stored in the
            // Data. For example, 206 yields 301, while 203, 204, 205 and 207 all yield 401.
            // Category 202 returns targetDataType, so with the default argument it yields 0. A
            // constant returns its stored type here, unlike in GetDisplayDataType.
            ushort dataType = 0;

            if (101 == data.Category)
            {
                // 定数であったら、定数のデータ型
                dataType = data.ConstDataType;
            }
            else if (201 == data.Category)
            {
                // マクロ＞実施手順番号
                dataType = 104;
            }
            else if (202 == data.Category)
            {
                // マクロ＞日付時刻
                dataType = targetDataType;
            }
            else if (203 == data.Category)
            {
                // マクロ＞トリガー日付時刻
                dataType = 401;
            }
            else if (204 == data.Category)
            {
                // マクロ＞作業日付時刻
                dataType = 401;
            }
            else if (205 == data.Category)
            {
                // マクロ＞サーバー日付時刻
                dataType = 401;
            }
            else if (206 == data.Category)
            {
                // マクロ＞時刻文字列
                dataType = 301;
            }
            else if (207 == data.Category)
            {
                // マクロ＞トリガー監視時間経過時刻
                dataType = 401;
            }

            return dataType;
        }


        /// <summary>
        /// デバイスタグのデータ型を取得
        /// </summary>
        /// <param name="tag">タグコード</param>
        /// <param name="id">コンポーネントコード</param>
        /// <returns>データ型</returns>
        private ushort GetDataTypeTag(ushort tag, ushort id)
        {
            // DT_TYP_CD is read from the component row rather than the tag row, so the type
            // belongs to the tag and component pair. The cast is an unboxing, so it only works
            // when the column holds UInt16 values.
            ushort dataType = 0;

            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // コンポーネントテーブルからデータ型を検索
            DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_COMPONENTS"];
            string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                "TG_ID", tag,
                "CMPNT_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                dataType = (ushort)row["DT_TYP_CD"];
            }

            return dataType;
        }


        /// <summary>
        /// ローカル変数のデータ型を取得
        /// </summary>
        /// <param name="id">ローカル変数ID</param>
        /// <returns>データ型</returns>
        private ushort GetDataTypeLocal(ushort id)
        {
            // Same pattern as the tag version, keyed by LCL_VAR_ID. A missing or duplicated ID
            // gives 0, which callers receive as the display type.
            ushort dataType = 0;

            // 未取得ならローカル変数データの取得
            if (null == m_dataSetVariableLocal)
            {
                BLInterface.DataLumpSelectFormIF.GetLocalVariableData(out m_dataSetVariableLocal);
            }

            // ローカル変数テーブルからデータ型を検索
            DataTable table = m_dataSetVariableLocal.Tables["DATA_SELECT_LOCAL"];
            string filter = string.Format("{0}='{1}'",
                "LCL_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                dataType = (ushort)row["DT_TYP_CD"];
            }

            return dataType;
        }


        /// <summary>
        /// グローバル変数のデータ型を取得
        /// </summary>
        /// <param name="id">グローバル変数ID</param>
        /// <returns>データ型</returns>
        private ushort GetDataTypeGlobal(ushort id)
        {
            // Same pattern keyed by GLBL_VAR_ID; zero or several matching rows give 0.
            ushort dataType = 0;

            // 未取得ならグローバル変数データの取得
            if (null == m_dataSetVariableGlobal)
            {
                BLInterface.DataLumpSelectFormIF.GetGlobalVariableData(out m_dataSetVariableGlobal);
            }

            // グローバル変数テーブルからデータ型を検索
            DataTable table = m_dataSetVariableGlobal.Tables["DATA_SELECT_GLOBAL"];
            string filter = string.Format("{0}='{1}'",
                "GLBL_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                dataType = (ushort)row["DT_TYP_CD"];
            }

            return dataType;
        }


        /// <summary>
        /// システム変数のデータ型を取得
        /// </summary>
        /// <param name="id">システム変数ID</param>
        /// <returns>データ型</returns>
        private ushort GetDataTypeSystem(ushort id)
        {
            // Same pattern keyed by SYS_VAR_ID; zero or several matching rows give 0.
            ushort dataType = 0;

            // 未取得ならシステム変数データの取得
            if (null == m_dataSetVariableSystem)
            {
                BLInterface.DataLumpSelectFormIF.GetSystemVariableData(out m_dataSetVariableSystem);
            }

            // システム変数テーブルからデータ型を検索
            DataTable table = m_dataSetVariableSystem.Tables["DATA_SELECT_SYSTEM"];
            string filter = string.Format("{0}='{1}'",
                "SYS_VAR_ID", id);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                dataType = (ushort)row["DT_TYP_CD"];
            }

            return dataType;
        }


        /// <summary>
        /// デバイスタグの取得
        /// </summary>
        /// <param name="tagID">タグコード</param>
        /// <returns>デバイスタグ</returns>
        public DeviceTagItem GetDeviceTag(ushort tagID)
        {
            // Returns null when no row has the ID. If several rows match, each iteration replaces
            // the item, so the last row in table order wins. DLT_FG is not filtered, so a deleted
            // tag is returned here, unlike in GetDeviceTagList.
            DeviceTagItem deviceTag = null;

            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // デバイスタグテーブルから検索
            DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_TAGS"];
            string filter = string.Format("{0}='{1}'", "TG_ID", tagID);
            DataRow[] rows = table.Select(filter);
            foreach (DataRow row in rows)
            {
                deviceTag = new DeviceTagItem();
                deviceTag.Order = (ushort)row["ODR"];
                deviceTag.ID = (ushort)row["TG_ID"];
                deviceTag.Name = (string)row["TG_NM"];
            }

            return deviceTag;
        }


        /// <summary>
        /// デバイスタグのリストを取得
        /// </summary>
        /// <returns>デバイスタグのリスト</returns>
        public IList<DeviceTagItem> GetDeviceTagList()
        {
            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // 表示順でソートするディクショナリ
            SortedList<ushort, DeviceTagItem> items = new SortedList<ushort, DeviceTagItem>();

            // デバイスタグテーブルのすべての行を取得
            DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_TAGS"];
            ushort deleteFlag;
            DeviceTagItem item;
            // Rows with a non-zero DLT_FG are left out. Items are keyed by ODR, so the result is
            // in ascending display order. A later row with the same ODR overwrites an earlier one:
            // two rows with ODR 3 leave only the second.
            foreach (DataRow row in table.Rows)
            {
                // 削除されていなかったらアイテムを作成
                deleteFlag = (ushort)row["DLT_FG"];
                if (0 == deleteFlag)
                {
                    item = new DeviceTagItem();
                    item.Order = (ushort)row["ODR"];
                    item.ID = (ushort)row["TG_ID"];
                    item.Name = (string)row["TG_NM"];

                    // 表示順をキーにしてディクショナリに追加
                    items[item.Order] = item;
                }
            }

            // ソート結果をリストにして返す
            return items.Values;
        }


        /// <summary>
        /// デバイスタグのコンポーネントのリストを取得
        /// </summary>
        /// <param name="tag">デバイスタグ</param>
        /// <returns>デバイスタグのコンポーネントのリスト</returns>
        public IList<DeviceTagElementItem> GetDeviceTagElementList(ushort tag)
        {
            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // マップが未取得なら作成
            if (null == m_deviceTagElementMap)
            {
                // The map is built only on the first call and reused on later ones. Every
                // non-deleted component row is grouped by TG_ID into a SortedList keyed by ODR.
                m_deviceTagElementMap = new Dictionary<ushort, SortedList<ushort, DeviceTagElementItem>>();

                // デバイスタグのコンポーネントテーブルのすべての行を取得
                DataTable table = m_dataSetDeviceTag.Tables["DATA_SELECT_COMPONENTS"];
                ushort deleteFlag;
                ushort tagID;
                DeviceTagElementItem item;
                SortedList<ushort, DeviceTagElementItem> items;
                foreach (DataRow row in table.Rows)
                {
                    // 削除されていなかったらアイテムを作成
                    deleteFlag = (ushort)row["DLT_FG"];
                    if (0 == deleteFlag)
                    {
                        // A group is created the first time a tag ID appears among non-deleted
                        // rows. A tag whose components are all deleted gets no entry and is
                        // answered with an empty list below.
                        tagID = row.Field<ushort>("TG_ID");
                        if (!m_deviceTagElementMap.ContainsKey(tagID))
                        {
                            m_deviceTagElementMap[tagID] = new SortedList<ushort, DeviceTagElementItem>();
                        }

                        item = new DeviceTagElementItem();
                        item.Order = (ushort)row["ODR"];
                        item.TagID = (ushort)row["TG_ID"];
                        item.ElementID = (ushort)row["CMPNT_ID"];
                        item.Name = (string)row["CMPNT_NM"];
                        
                        // 表示順をキーにしてディクショナリに追加
                        items = m_deviceTagElementMap[tagID];
                        // ODR only needs to be unique within one tag, because each tag has its own
                        // SortedList. A repeated ODR under the same tag overwrites the earlier
                        // component.
                        items[item.Order] = item;
                    }
                }
            }

            // ディクショナリから検索
            SortedList<ushort, DeviceTagElementItem> itemsSort = null;
            // An unknown tag gets a fresh empty list on each call, so lookups never add map
            // entries. For a known tag, the returned Values is a read-only view over the cached
            // SortedList, shared by every caller asking for that tag.
            if (m_deviceTagElementMap.ContainsKey(tag))
            {
                itemsSort = m_deviceTagElementMap[tag];
            }
            else
            {
                itemsSort = new SortedList<ushort, DeviceTagElementItem>();
            }

            // ソート結果をリストにして返す
            return itemsSort.Values;
        }


        /// <summary>
        /// ローカル変数のリストを取得
        /// </summary>
        /// <returns>ローカル変数のリスト</returns>
        public IList<VariableItem> GetVariableLocalList()
        {
            // 未取得ならローカル変数データの取得
            if (null == m_dataSetVariableLocal)
            {
                BLInterface.DataLumpSelectFormIF.GetLocalVariableData(out m_dataSetVariableLocal);
            }

            // 表示順でソートするディクショナリ
            SortedList<ushort, VariableItem> items = new SortedList<ushort, VariableItem>();

            // ローカル変数テーブルのすべての行を取得
            DataTable table = m_dataSetVariableLocal.Tables["DATA_SELECT_LOCAL"];
            ushort deleteFlag;
            VariableItem item;
            // Same filtering and ordering rules as GetDeviceTagList: deleted rows are skipped,
            // items are keyed by ODR, and a repeated ODR keeps only the last row.
            foreach (DataRow row in table.Rows)
            {
                // 削除されていなかったらアイテムを作成
                deleteFlag = (ushort)row["DLT_FG"];
                if (0 == deleteFlag)
                {
                    item = new VariableItem();
                    item.Order = (ushort)row["ODR"];
                    item.ID = (ushort)row["LCL_VAR_ID"];
                    item.Name = (string)row["LCL_VAR_NM"];

                    // 表示順をキーにしてディクショナリに追加
                    items[item.Order] = item;
                }
            }

            // ソート結果をリストにして返す
            return items.Values;
        }


        /// <summary>
        /// グローバル変数のリストを取得
        /// </summary>
        /// <returns>グローバル変数のリスト</returns>
        public IList<VariableItem> GetVariableGlobalList()
        {
            // 未取得ならグローバル変数データの取得
            if (null == m_dataSetVariableGlobal)
            {
                BLInterface.DataLumpSelectFormIF.GetGlobalVariableData(out m_dataSetVariableGlobal);
            }

            // 表示順でソートするディクショナリ
            SortedList<ushort, VariableItem> items = new SortedList<ushort, VariableItem>();

            // グローバル変数テーブルのすべての行を取得
            DataTable table = m_dataSetVariableGlobal.Tables["DATA_SELECT_GLOBAL"];
            ushort deleteFlag;
            VariableItem item;
            // Same rules as the local list, reading GLBL_VAR_ columns from the global set.
            foreach (DataRow row in table.Rows)
            {
                // 削除されていなかったらアイテムを作成
                deleteFlag = (ushort)row["DLT_FG"];
                if (0 == deleteFlag)
                {
                    item = new VariableItem();
                    item.Order = (ushort)row["ODR"];
                    item.ID = (ushort)row["GLBL_VAR_ID"];
                    item.Name = (string)row["GLBL_VAR_NM"];

                    // 表示順をキーにしてディクショナリに追加
                    items[item.Order] = item;
                }
            }

            // ソート結果をリストにして返す
            return items.Values;
        }


        /// <summary>
        /// システム変数のリストを取得
        /// </summary>
        /// <returns>システム変数のリスト</returns>
        public IList<VariableItem> GetVariableSystemList()
        {
            // 未取得ならシステム変数データの取得
            if (null == m_dataSetVariableSystem)
            {
                BLInterface.DataLumpSelectFormIF.GetSystemVariableData(out m_dataSetVariableSystem);
            }

            // 表示順でソートするディクショナリ
            SortedList<ushort, VariableItem> items = new SortedList<ushort, VariableItem>();

            // システム変数テーブルのすべての行を取得
            DataTable table = m_dataSetVariableSystem.Tables["DATA_SELECT_SYSTEM"];
            ushort variableID;
            VariableItem item;
            foreach (DataRow row in table.Rows)
            {
                // 表示対象のシステム変数IDであったらアイテムを作成
                variableID = (ushort)row["SYS_VAR_ID"];
                // System variables are filtered by ID instead of DLT_FG. Only rows with SYS_VAR_ID
                // at or above m_variableSystemIDHead are listed, so with 68 a row with ID 67 is
                // skipped and ID 68 is kept.
                if (m_variableSystemIDHead <= variableID)
                {
                    item = new VariableItem();
                    item.Order = (ushort)row["ODR"];
                    item.ID = variableID;
                    item.Name = (string)row["SYS_VAR_NM"];

                    // 表示順をキーにしてディクショナリに追加
                    items[item.Order] = item;
                }
            }

            // ソート結果をリストにして返す
            return items.Values;
        }


        /// <summary>
        /// 文字列の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        public bool TryParse(string s, out Data result, out DataSet es)
        {
            // The prefix checks run in order, and the first StartsWith that matches picks the
            // parser. That parser receives both the full text s, used for error messages, and the
            // body with the prefix cut off. If one prefix began with another, the earlier branch
            // would always take the input.
            bool isParsed = false;
            result = Data.Empty;
            // Outputs start as Data.Empty and null so every path leaves them assigned; es stays
            // null whenever parsing succeeds.
            es = null;

            // 空白文字だったら、空のデータ
            if (string.IsNullOrEmpty(s))
            {
                result = Data.Empty;
                // Null and empty input count as a successful parse to Data.Empty, so an empty
                // input is not reported as an error.
                isParsed = true;
            }
            // 各タイプごとの解析
            else if (s.StartsWith(DataCommon.PrefixDeviceTag))
            {
                // デバイスタグ
                isParsed = TryParseDeviceTag(s, s.Substring(DataCommon.PrefixDeviceTag.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixVariableLocal))
            {
                // ローカル変数
                isParsed = TryParseVariableLocal(s, s.Substring(DataCommon.PrefixVariableLocal.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixVariableGlobal))
            {
                // グローバル変数
                isParsed = TryParseVariableGlobal(s, s.Substring(DataCommon.PrefixVariableGlobal.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixVariableSystem))
            {
                // システム変数
                isParsed = TryParseVariableSystem(s, s.Substring(DataCommon.PrefixVariableSystem.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixConstInteger))
            {
                // 定数＞整数
                isParsed = TryParseConstInteger(s, s.Substring(DataCommon.PrefixConstInteger.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixConstReal))
            {
                // 定数＞実数
                isParsed = TryParseConstReal(s, s.Substring(DataCommon.PrefixConstReal.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixConstString))
            {
                // 定数＞文字列
                isParsed = TryParseConstString(s, s.Substring(DataCommon.PrefixConstString.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixMacro))
            {
                // マクロ
                isParsed = TryParseMacro(s, s.Substring(DataCommon.PrefixMacro.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixOperationDateTime))
            {
                // 演算子＞日付時刻要素
                isParsed = TryParseDateTime(s, s.Substring(DataCommon.PrefixOperationDateTime.Length), out result, out es);
            }
            else if (s.StartsWith(DataCommon.PrefixOperationPrecision))
            {
                // 演算子＞精度
                isParsed = TryParsePrecision(s, s.Substring(DataCommon.PrefixOperationPrecision.Length), out result, out es);
            }
            else
            {
                // どれでもなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }

            // Text with no known prefix falls to the final branch, which returns false with error
            // 21763 built from the full input.
            return isParsed;
        }


        /// <summary>
        /// デバイスタグの解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseDeviceTag(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 未取得ならデバイスタグデータの取得
            if (null == m_dataSetDeviceTag)
            {
                BLInterface.DataLumpSelectFormIF.GetDeviceTagData(out m_dataSetDeviceTag);
            }

            // 最初のピリオドを検索
            int index = body.IndexOf('.');
            // The body is split at the first period only, so A.B.C gives tag A and component B.C.
            // An index of 0 (body starting with a period) or -1 (no period) is rejected, so the
            // tag name must be non-empty. The component name may be empty and is then searched as
            // such.
            if (0 < index)
            {
                // タグ名、コンポーネント名を分解する
                string tagName = body.Substring(0, index);
                string elementName = body.Substring(index + 1);

                // SQLに渡すエスケープ処理
                string sureTagName = tagName.Replace("'", "''");

                // デバイスタグテーブルから名称を検索
                DataTable tableTag = m_dataSetDeviceTag.Tables["DATA_SELECT_TAGS"];
                // Single quotes are doubled so the name stays one literal in the Select
                // expression: a'b becomes TG_NM='a''b'. This filter also requires DLT_FG='0', so a
                // deleted tag cannot be parsed even though GetDeviceTagName still resolves its ID.
                string filterTagName = string.Format("{0}='{1}' AND {2}='{3}'",
                    "TG_NM", sureTagName, "DLT_FG", 0);
                DataRow[] rows = tableTag.Select(filterTagName);
                if (1 == rows.Length)
                {
                    // タグコードを検索
                    DataRow rowTag = rows[0];
                    // The ID comes from the matched row, so the result carries the stored TG_ID
                    // even though matching was by name.
                    ushort tagID = (ushort)rowTag["TG_ID"];

                    // SQLに渡すエスケープ処理
                    string sureElementName = elementName.Replace("'", "''");

                    // デバイスタグのコンポーネントテーブルから名称を検索
                    DataTable tableElement = m_dataSetDeviceTag.Tables["DATA_SELECT_COMPONENTS"];
                    // The component is searched only under the tag found above, by tag ID plus
                    // escaped name, excluding deleted rows. The Data built afterwards keeps the
                    // unescaped names taken from the input text.
                    string filterElementName = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                        "TG_ID", tagID, "CMPNT_NM", sureElementName,
                        "DLT_FG", 0);
                    rows = tableElement.Select(filterElementName);
                    if (1 == rows.Length)
                    {
                        // コンポーネントコードを検索
                        DataRow rowElement = rows[0];
                        ushort elementID = (ushort)rowElement["CMPNT_ID"];

                        result = new Data(1, tagID, elementID, string.Empty, 0, tagName, elementName);
                        isParsed = true;
                    }
                }
            }

            // Every failure path ends here with the same error 21763 and the full input s. This
            // covers a missing or leading period, a tag name without exactly one match, and a
            // component name without exactly one match.
            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// ローカル変数の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseVariableLocal(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 未取得ならローカル変数データの取得
            if (null == m_dataSetVariableLocal)
            {
                BLInterface.DataLumpSelectFormIF.GetLocalVariableData(out m_dataSetVariableLocal);
            }

            // SQLに渡すエスケープ処理
            string sureBody = body.Replace("'", "''");

            // ローカル変数テーブルから名称を検索
            DataTable table = m_dataSetVariableLocal.Tables["DATA_SELECT_LOCAL"];
            // The name is matched among non-deleted rows only, and exactly one match is required,
            // so a duplicated name fails to parse. The resulting Data keeps the unescaped body as
            // its name.
            string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                "LCL_VAR_NM", sureBody,
                "DLT_FG", 0);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                ushort id = (ushort)row["LCL_VAR_ID"];
                result = new Data(4, 0, id, string.Empty, 0, body, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// グローバル変数の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseVariableGlobal(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 未取得ならグローバル変数データの取得
            if (null == m_dataSetVariableGlobal)
            {
                BLInterface.DataLumpSelectFormIF.GetGlobalVariableData(out m_dataSetVariableGlobal);
            }

            // SQLに渡すエスケープ処理
            string sureBody = body.Replace("'", "''");

            // グローバル変数テーブルから名称を検索
            DataTable table = m_dataSetVariableGlobal.Tables["DATA_SELECT_GLOBAL"];
            // Same rules as the local parse: escaped name, non-deleted rows only, exactly one
            // match. Failure reports error 21763.
            string filter = string.Format("{0}='{1}' AND {2}='{3}'",
                "GLBL_VAR_NM", sureBody,
                "DLT_FG", 0);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                ushort id = (ushort)row["GLBL_VAR_ID"];
                result = new Data(2, 0, id, string.Empty, 0, body, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// システム変数の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseVariableSystem(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 未取得ならシステム変数データの取得
            if (null == m_dataSetVariableSystem)
            {
                BLInterface.DataLumpSelectFormIF.GetSystemVariableData(out m_dataSetVariableSystem);
            }

            // SQLに渡すエスケープ処理
            string sureBody = body.Replace("'", "''");

            // システム変数テーブルから名称を検索
            DataTable table = m_dataSetVariableSystem.Tables["DATA_SELECT_SYSTEM"];
            // Only the name is filtered, with no DLT_FG condition and no ID threshold. Any system
            // row with a unique name parses, including IDs that GetVariableSystemList leaves out.
            string filter = string.Format("{0}='{1}'",
                "SYS_VAR_NM", sureBody);

            DataRow[] rows = table.Select(filter);
            if (1 == rows.Length)
            {
                DataRow row = rows[0];
                ushort id = (ushort)row["SYS_VAR_ID"];
                result = new Data(3, 0, id, string.Empty, 0, body, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// 定数＞整数の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseConstInteger(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 整数が書式に沿った文字列かをチェック
            bool can = DataCommon.CheckConstInteger(body);
            // CheckConstInteger screens the format first. long.TryParse then rejects values
            // outside the 64-bit range even when the format check passed, and that case also ends
            // in error 21765.
            if (true == can)
            {
                // 文字列を64bit数値としてパース
                long value;
                bool parsed = long.TryParse(body, out value);

                if (true == parsed)
                {
                    // Negative values get type 103 and all others, zero included, get 105: -5
                    // gives 103, while 0 and 7 give 105. The stored value is the body text itself,
                    // not the parsed number, so it keeps its original spelling.
                    if (0 > value)
                    {
                        // 負の値であったら符号付き
                        result = new Data(101, 0, 0, body, 103, string.Empty, string.Empty);
                        isParsed = true;
                    }
                    else
                    {
                        // 正の値であったら符号なし
                        result = new Data(101, 0, 0, body, 105, string.Empty, string.Empty);
                        isParsed = true;
                    }
                }
                else
                {
                    // parseで解析失敗の場合
                    isParsed = false;
                }
            }

            // The constant parsers report error 21765, whereas the name and keyword parsers use
            // 21763.
            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21765ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// 定数＞実数の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseConstReal(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 実数が書式に沿った文字列かをチェック
            bool can = DataCommon.CheckConstReal(body);
            if (true == can)
            {
                // 仕様に合わせて小数点以下をパディング
                string value = DataCommon.NormalizeDouble(body);
                // The normalized text is stored with type 202 rather than the raw body. No numeric
                // parse happens here beyond what CheckConstReal checks.
                result = new Data(101, 0, 0, value, 202, string.Empty, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21765ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// 定数＞文字列の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseConstString(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 引用符が正しくあるかチェック
            if ((2 <= body.Length) && (body.StartsWith("\"")) && (body.EndsWith("\"")))
            {
                // 引用符を除く
                string text = body.Substring(1, body.Length - 2);

                // 文字列が使用できない文字を使わないかチェック
                bool can = DataCommon.CheckConstString(text);
                // The body must be at least two characters and must start and end with a double
                // quote. A lone quote therefore fails even though it both starts and ends with
                // one. Only the outer pair is stripped before CheckConstString: for example "abc"
                // stores abc.
                if (true == can)
                {
                    // データ作成
                    result = new Data(101, 0, 0, text, 301, string.Empty, string.Empty);
                    isParsed = true;
                }
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21765ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// マクロの解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseMacro(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // マクロの各要素か判定する
            if (body.StartsWith(Properties.Resources.CommonDefine_MacroType_FailActionNo))
            {
                // 実施手順番号
                result = new Data(201, 0, 0, string.Empty, 301, string.Empty, string.Empty);
                // Keywords are matched with StartsWith in this order, so any text after a keyword
                // is ignored, and an earlier keyword that began a later one would win. Every macro
                // is stored with constant type 301. GetConstDataType later derives the display
                // type from the category instead.
                isParsed = true;
            }
            else if (body.StartsWith(Properties.Resources.CommonDefine_MacroType_TriggerDateTime))
            {
                // トリガー日付時刻
                result = new Data(203, 0, 0, string.Empty, 301, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(Properties.Resources.CommonDefine_MacroType_JobDateTime))
            {
                // 作業日付時刻
                result = new Data(204, 0, 0, string.Empty, 301, string.Empty, string.Empty);
                isParsed = true;
            }
            else if(body.StartsWith(Properties.Resources.CommonDefine_MacroType_ServerDateTime))
            {
                // サーバー日付時刻
                result = new Data(205, 0, 0, string.Empty, 301, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(Properties.Resources.CommonDefine_MacroType_DateTimeString + "."))
            {
                // 時刻文字列
                // 最初の引用符から最後の引用符までを取り出し、時刻書式として設定する
                string text = body.Substring(Properties.Resources.CommonDefine_MacroType_DateTimeString.Length + 1);

                // 引用符が正しくあるかチェック
                if ((2 <= text.Length) && (text.StartsWith("\"")) && (text.EndsWith("\"")))
                {
                    // 引用符を除く
                    string format = text.Substring(1, text.Length - 2);
                    // This macro needs the keyword, a period, then a quoted format: keyword."yyyy"
                    // stores yyyy as the value. Unlike the other macros, any character after the
                    // closing quote, or a missing quote, makes the parse fail.
                    result = new Data(206, 0, 0, format, 301, string.Empty, string.Empty);
                    isParsed = true;
                }
            }
            else if (body.StartsWith(Properties.Resources.CommonDefine_MacroType_TriggerMonitoringTime))
            {
                // トリガー監視時間経過時刻
                result = new Data(207, 0, 0, string.Empty, 301, string.Empty, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// 演算子＞日付時刻要素の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParseDateTime(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            // 日付時刻要素か判定する
            if (body.StartsWith(DataCommon.DateTimeElemYear))
            {
                // The keywords map to category 301 with IDs 1 to 6 for year, month, day, hour,
                // minute and second. Matching is by prefix, so the first keyword that begins the
                // body decides, and trailing text is ignored.
                result = new Data(301, 0, 1, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.DateTimeElemMonth))
            {
                result = new Data(301, 0, 2, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.DateTimeElemDay))
            {
                result = new Data(301, 0, 3, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.DateTimeElemHour))
            {
                result = new Data(301, 0, 4, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.DateTimeElemMinute))
            {
                result = new Data(301, 0, 5, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.DateTimeElemSecond))
            {
                result = new Data(301, 0, 6, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        /// <summary>
        /// 演算子＞精度の解析を行う
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="body">プレフィクスを除いた本体</param>
        /// <param name="result">解析したデータ</param>
        /// <param name="es">エラー情報</param>
        /// <returns>解析に成功ならtrue</returns>
        private bool TryParsePrecision(string s, string body, out Data result, out DataSet es)
        {
            bool isParsed = false;
            result = Data.Empty;
            es = null;

            if (body.StartsWith(DataCommon.PrecisionLow))
            {
                // Low maps to ID 1 and High to ID 2 under category 302. Low is tested first, so it
                // wins if both could match the body.
                result = new Data(302, 0, 1, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }
            else if (body.StartsWith(DataCommon.PrecisionHigh))
            {
                result = new Data(302, 0, 2, string.Empty, 0, string.Empty, string.Empty);
                isParsed = true;
            }

            if (false == isParsed)
            {
                // 解析できなかったらエラー
                es = MessageHelper.MakeErrorSet(
                    21763ul,
                    0ul,
                    0, string.Empty, s);
            }
            return isParsed;
        }


        #endregion 

        #region デバイスタグ

        /// <summary>
        /// Holds one row of the tag table; Order carries ODR and is the sort key used by
        /// GetDeviceTagList.
        /// </summary>
        public class DeviceTagItem
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public DeviceTagItem()
            {
                Order = 0;
                ID = 0;
                Name = string.Empty;
            }

            /// <summary>
            /// 表示順
            /// </summary>
            public ushort Order { get; set; }

            /// <summary>
            /// デバイスタグID
            /// </summary>
            public ushort ID { get; set; }

            /// <summary>
            /// デバイスタグ名称
            /// </summary>
            public string Name { get; set; }
        }

        #endregion

        #region デバイスタグのコンポーネント

        /// <summary>
        /// One component row, identified by TagID and ElementID together. Order is the per-tag sort
        /// key used by GetDeviceTagElementList, and the static MakeDeviceTag copies ElementID into
        /// the Data's id.
        /// </summary>
        public class DeviceTagElementItem
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public DeviceTagElementItem()
            {
                Order = 0;
                TagID = 0;
                ElementID = 0;
                Name = string.Empty;
            }

            /// <summary>
            /// 表示順
            /// </summary>
            public ushort Order { get; set; }

            /// <summary>
            /// デバイスタグID
            /// </summary>
            public ushort TagID { get; set; }

            /// <summary>
            /// デバイスタグのコンポーネントID
            /// </summary>
            public ushort ElementID { get; set; }

            /// <summary>
            /// デバイスタグのコンポーネント名称
            /// </summary>
            public string Name { get; set; }
        }

        #endregion

        #region 変数

        /// <summary>
        /// Shared by the local, global and system lists. Which kind an item is depends only on the
        /// list method that produced it, so the caller must pass it to the matching static
        /// MakeVariable overload.
        /// </summary>
        public class VariableItem
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public VariableItem()
            {
                Order = 0;
                ID = 0;
                Name = string.Empty;
            }

            /// <summary>
            /// 表示順
            /// </summary>
            public ushort Order { get; set; }

            /// <summary>
            /// 変数ID
            /// </summary>
            public ushort ID { get; set; }

            /// <summary>
            /// 変数名称
            /// </summary>
            public string Name { get; set; }
        }

        #endregion

        /// <summary>
        /// Each DataSet is null until the first method needing it fetches it. It is then reused by
        /// the lookups, lists and name parses until Dispose nulls it.
        /// </summary>
        private DataSet m_dataSetDeviceTag;
        private DataSet m_dataSetVariableLocal;
        private DataSet m_dataSetVariableGlobal;
        private DataSet m_dataSetVariableSystem;
        /// <summary>
        /// Maps tag ID to its display-ordered, non-deleted components. It is built once on the
        /// first call to GetDeviceTagElementList.
        /// </summary>
        private Dictionary<ushort, SortedList<ushort, DeviceTagElementItem>> m_deviceTagElementMap;

        /// <summary>
        /// Lowest system variable ID listed by GetVariableSystemList. The field is static, so its
        /// value is shared by every DataHelper instance.
        /// </summary>
        private static ushort m_variableSystemIDHead = 68;
    }
}
