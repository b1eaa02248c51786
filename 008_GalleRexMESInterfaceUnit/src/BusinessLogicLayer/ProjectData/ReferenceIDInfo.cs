/*
 * Base for references to project items identified by an array of ushort keys plus an optional
 * field name. Equality requires the same concrete type and the same keys in the same order, the
 * hash XORs the keys, and GetDataTable exports the reference as a one-row table holding the class
 * name, the field name and four key columns.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 参照IDの基本クラス
    /// </summary>
    abstract class ReferenceIDInfo : IEquatable<ReferenceIDInfo>
    {
        #region メンバー変数
        /// <summary>
        /// 参照IDを保持するメンバー変数
        /// </summary>
        protected ushort[] m_referenceIDInfo;

        /// <summary>
        /// フィールド名を保持するメンバー変数
        /// </summary>
        protected string m_fieldName;
        #endregion

        #region プロパティ
        /// <summary>
        /// フィールド名
        /// </summary>
        public string FieldName
        {
            get { return m_fieldName; }
            set { m_fieldName = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="referenceData">参照ID</param>
        public ReferenceIDInfo(ushort[] referenceData)
        {
            // The array is kept as given, not copied, so later changes the caller makes to it show
            // through.
            m_referenceIDInfo = referenceData;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="referenceData">参照ID</param>
        /// <param name="fieldName">フィールド名</param>
        public ReferenceIDInfo(ushort[] referenceData, string fieldName)
        {
            m_referenceIDInfo = referenceData;
            m_fieldName = fieldName;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 参照IDが等しいかどうかを判定する
        /// </summary>
        /// <param name="info">比較対象</param>
        /// <returns>等しい場合はTrue</returns>
        public bool Equals(ReferenceIDInfo info)
        {
            if (object.ReferenceEquals(this, info))
            {
                return true;
            }
            if (object.ReferenceEquals(this, null) || object.ReferenceEquals(info, null))
            {
                return false;
            }
            // References of different subclasses are never equal, even when their keys are
            // identical.
            if (this.GetType() != info.GetType())
            {
                return false;
            }
            if (m_referenceIDInfo.Length != info.m_referenceIDInfo.Length)
            {
                return false;
            }

            bool rt = true;
            // Keys are compared position by position, so {1, 2} and {2, 1} are not equal.
            for (int i = 0; i < m_referenceIDInfo.Length; i++)
            {
                if (m_referenceIDInfo[i] != info.m_referenceIDInfo[i])
                {
                    rt = false;
                    break;
                }
            }
            return rt;
        }

        /// <summary>
        /// ハッシュコードを返す
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            int hash = 0;
            if (object.ReferenceEquals(m_referenceIDInfo, null))
            {
                hash = 0;
            }
            else
            {
                // The hash XORs every key's hash, and a ushort hashes to its own value, so {1, 2}
                // hashes to 3; reordered keys hash alike, which stays consistent with Equals
                // because equal references share both order and values.
                hash = m_referenceIDInfo[0].GetHashCode();
                for (int i = 1; i < m_referenceIDInfo.Length; i++)
                {
                    hash ^= m_referenceIDInfo[i].GetHashCode();
                }
            }
            return hash;
        }

        /// <summary>
        /// 参照IDをデータテーブルにして返す
        /// </summary>
        /// <returns>データテーブル</returns>
        public DataTable GetDataTable()
        {
            // Exactly four key columns are written: missing keys are filled with 0 and keys past
            // the fourth are left out, so for keys {7} the row holds KEY1 = 7 and KEY2 to KEY4 =
            // 0.
            string[] keyColumns = new string[] { "KEY1", "KEY2", "KEY3", "KEY4" };

            DataTable dt = new DataTable();
            dt.Columns.Add("CLASS_NAME");
            dt.Columns.Add("FLD_NM");
            foreach (string keyColumn in keyColumns)
            {
                dt.Columns.Add(keyColumn);
            }

            DataRow dr = dt.NewRow();
            // The runtime subclass name is recorded, so a reader of the table can tell which kind
            // of reference the row holds.
            dr["CLASS_NAME"] = this.GetType().Name;
            dr["FLD_NM"] = m_fieldName;
            for (int i = 0; i < keyColumns.Length; i++)
            {
                dr[keyColumns[i]] = i < m_referenceIDInfo.Length ? m_referenceIDInfo[i] : 0;
            }
            dt.Rows.Add(dr);

            return dt;
        }
        #endregion
    }
}
