/*
 * Collects the data needed to count items for a set of calculation categories: four reference ID
 * lists and a running string length. The constructor that takes categories marks which of these
 * values the requested categories need, and those validity flags have no setters afterwards.
 * Callers fill the lists through the properties and then merge per-part results with Add, which
 * appends the lists and sums the string length. Add accumulates every list whatever the flags say,
 * so readers check the flags to know which totals are meaningful.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ数算出情報クラス
    /// </summary> 
    internal class DataCountCalcInfo
    {
        /// <summary>
        /// 参照ID情報リスト
        /// </summary>   
        List<ReferenceIDInfo> m_referenceIDInfos = new List<ReferenceIDInfo>();

        /// <summary>
        /// 高速アクセス対象コンポーネント参照ID情報リスト
        /// </summary>   
        List<ReferenceIDInfo> m_highSpeedAccessReferenceIDInfos = new List<ReferenceIDInfo>();

        /// <summary>
        /// 文字列長
        /// </summary>   
        int m_stringLength;

        /// <summary>
        /// DATE型データベースフィールド参照ID情報リスト
        /// </summary>
        List<FieldsReferenceIDInfo> m_dateDbFieldReferenceIDInfos = new List<FieldsReferenceIDInfo>();

        /// <summary>
        /// データベースフィールド参照ID情報リスト
        /// </summary>
        List<FieldsReferenceIDInfo> m_dbFieldReferenceIDInfos = new List<FieldsReferenceIDInfo>();

        /// <summary>
        /// 参照ID情報リスト有効フラグ
        /// </summary>  
        bool m_isValidReferenceIDInfos = false;

        /// <summary>
        /// 高速アクセス対象コンポーネント参照ID情報リスト有効フラグ
        /// </summary>   
        bool m_isValidHighSpeedAccessReferenceIDInfos = false;

        /// <summary>
        /// データベースフィールド参照ID情報リスト有効フラグ
        /// </summary>
        bool m_isValidDbFieldReferenceIDInfos = false;

        /// <summary>
        /// DATE型データベースフィールド参照ID情報リスト有効フラグ
        /// </summary>
        bool m_isValidDateDbFieldReferenceIDInfos = false;

        /// <summary>
        /// 文字列長有効フラグ
        /// </summary>   
        bool m_isValidStringLength = false;

        /// <summary>
        /// 参照ID情報リストプロパティ
        /// </summary>
        public List<ReferenceIDInfo> ReferenceIDInfos
        {
            set
            {
                // The given list object itself is stored, not a copy, so later Add calls on this
                // instance append into the caller's list, and a null value here makes later Add
                // calls throw.
                m_referenceIDInfos = value;
            }
            get
            {
                return m_referenceIDInfos;
            }
        }

        /// <summary>
        /// 高速アクセス対象コンポーネント参照ID情報リストプロパティ
        /// </summary>  
        public List<ReferenceIDInfo> HighSpeedAccessReferenceIDInfos
        {
            set
            {
                // Same sharing rule as ReferenceIDInfos: the assigned list becomes the target of
                // later AddRange calls in Add.
                m_highSpeedAccessReferenceIDInfos = value;
            }
            get
            {
                return m_highSpeedAccessReferenceIDInfos;
            }
        }

        /// <summary>
        /// 文字列長プロパティ
        /// </summary>   
        public int StringLength
        {
            set
            {
                // No range check is made, and Add sums this value across merged instances.
                m_stringLength = value;
            }
            get
            {
                return m_stringLength;
            }
        }

        /// <summary>
        /// DATE型データベースフィールド参照ID情報リストプロパティ
        /// </summary>
        public List<FieldsReferenceIDInfo> DateDbFieldReferenceIDInfos
        {
            set
            {
                // The assigned list is kept by reference and grows when Add merges other instances
                // into this one.
                m_dateDbFieldReferenceIDInfos = value;
            }
            get
            {
                return m_dateDbFieldReferenceIDInfos;
            }
        }

        /// <summary>
        /// データベースフィールド参照ID情報リストプロパティ
        /// </summary>
        public List<FieldsReferenceIDInfo> DbFieldReferenceIDInfos
        {
            set
            {
                // The assigned list is kept by reference and grows when Add merges other instances
                // into this one.
                m_dbFieldReferenceIDInfos = value;
            }
            get
            {
                return m_dbFieldReferenceIDInfos;
            }
        }

        /// <summary>
        /// 参照ID情報リスト有効フラグプロパティ
        /// </summary>  
        public bool IsValidReferenceIDInfos
        {
            get
            {
                return m_isValidReferenceIDInfos;
            }
        }

        /// <summary>
        /// 高速アクセス対象コンポーネント参照ID情報リスト有効フラグプロパティ
        /// </summary>   
        public bool IsValidHighSpeedAccessReferenceIDInfos
        {
            get
            {
                return m_isValidHighSpeedAccessReferenceIDInfos;
            }
        }

        /// <summary>
        /// 文字列長有効フラグプロパティ
        /// </summary>   
        public bool IsValidStringLength
        {
            get
            {
                return m_isValidStringLength;
            }
        }

        /// <summary>
        /// DATE型データベースフィールド参照ID情報リスト有効フラグプロパティ
        /// </summary>
        public bool IsValidDateDbFieldReferenceIDInfos
        {
            get
            {
                return m_isValidDateDbFieldReferenceIDInfos;
            }
        }

        /// <summary>
        /// データベースフィールド参照ID情報リスト有効フラグプロパティ
        /// </summary>
        public bool IsValidDbFieldReferenceIDInfos
        {
            get
            {
                return m_isValidDbFieldReferenceIDInfos;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="calcCategorys">データ数算出区分情報リスト</param>
        public DataCountCalcInfo(List<DataCounter.CalcCategory> calcCategorys)
        {
            //データ数算出区分情報をもとに有効フラグを設定
            this.SetIsValid(calcCategorys);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataCountCalcInfo()
        {
        }

        /// <summary>
        /// データ数算出情報追加処理
        /// </summary>
        /// <param name="info">データ数算出情報</param>
        public void Add(DataCountCalcInfo info)
        {
            // Lengths are summed: merging instances holding 10 and 25 leaves 35 here. The sum is
            // plain int addition with no overflow handling of its own. A null info throws a
            // NullReferenceException here, before any list is changed.
            this.m_stringLength = this.m_stringLength + info.m_stringLength;
            // Entries are appended in order with no duplicate removal, so merging the same info
            // twice lists its entries twice.
            this.m_referenceIDInfos.AddRange(info.m_referenceIDInfos);
            this.m_highSpeedAccessReferenceIDInfos.AddRange(info.m_highSpeedAccessReferenceIDInfos);
            this.m_dbFieldReferenceIDInfos.AddRange(info.m_dbFieldReferenceIDInfos);
            // The validity flags are not merged, so the target keeps the flags from its own
            // construction. An instance built with the parameterless constructor reports all flags
            // false even after merging.
            this.m_dateDbFieldReferenceIDInfos.AddRange(info.m_dateDbFieldReferenceIDInfos);
        }

        /// <summary>
        /// データ数算出情報追加処理
        /// </summary>
        /// <param name="infos">データ数算出情報リスト</param>
        public void Add(List<DataCountCalcInfo> infos)
        {
            // Instances are merged one by one in list order, and an empty list leaves this object
            // unchanged.
            foreach (DataCountCalcInfo info in infos)
            {
                // If an element is null, the exception is thrown partway through, so earlier
                // elements stay merged.
                this.Add(info);
            }
        }

        /// <summary>
        /// 有効フラグ設定処理
        /// </summary>
        /// <param name="calcCategorys">データ数算出区分情報リスト</param>
        private void SetIsValid(List<DataCounter.CalcCategory> calcCategorys)
        {
            //参照ID情報リスト用データ数算出区分が含まれていれば、有効フラグをtrueに設定
            if (calcCategorys.Exists(delegate(DataCounter.CalcCategory calcCategory) { return DataCounter.CalcCategory.JobsGlobalVariableSize == calcCategory || DataCounter.CalcCategory.JobsComponentNum == calcCategory || DataCounter.CalcCategory.JobsComponentScore == calcCategory || DataCounter.CalcCategory.ProjComponentScore == calcCategory || DataCounter.CalcCategory.JobsStringLength == calcCategory; }))
            {
                // JobsStringLength sets this flag and the string length flag together. For
                // example, categories {JobsStringLength} give IsValidReferenceIDInfos and
                // IsValidStringLength true and the other three flags false. An empty category list
                // leaves all five false, and repeated categories change nothing. The flags are
                // only ever set to true here and never reset.
                m_isValidReferenceIDInfos = true;
            }

            //高速アクセス対象コンポーネント参照ID情報リスト用データ数算出区分が含まれていれば、有効フラグをtrueに設定
            if (calcCategorys.Exists(delegate(DataCounter.CalcCategory calcCategory) { return DataCounter.CalcCategory.JobsHighSpeedComponentScore == calcCategory || DataCounter.CalcCategory.ProjHighSpeedComponentScore == calcCategory; }))
            {
                // Set only for JobsHighSpeedComponentScore or ProjHighSpeedComponentScore. These
                // categories do not turn on the plain reference ID flag, so they need the
                // high-speed list alone.
                m_isValidHighSpeedAccessReferenceIDInfos = true;
            }

            //データベースフィールド参照ID情報リスト用データ数算出区分が含まれていれば、有効フラグをtrueに設定
            if (calcCategorys.Exists(delegate(DataCounter.CalcCategory calcCategory) { return DataCounter.CalcCategory.JobsDbFieldNum == calcCategory || DataCounter.CalcCategory.ProjectDbFieldNum == calcCategory; }))
            {
                // Set by either the Jobs or the Project database field count category.
                m_isValidDbFieldReferenceIDInfos = true;
            }

            //DATE型データベースフィールド参照ID情報リスト用データ数算出区分が含まれていれば、有効フラグをtrueに設定
            if (calcCategorys.Exists(delegate(DataCounter.CalcCategory calcCategory) { return DataCounter.CalcCategory.JobsDateDbFieldNum == calcCategory; }))
            {
                // Only the Jobs variant exists for DATE-type fields, so no project-level category
                // turns this flag on.
                m_isValidDateDbFieldReferenceIDInfos = true;
            }

            //文字列長用データ数算出区分が含まれていれば、有効フラグをtrueに設定
            if (calcCategorys.Exists(delegate(DataCounter.CalcCategory calcCategory) { return DataCounter.CalcCategory.JobsStringLength == calcCategory; }))
            {
                // JobsStringLength is the only category that turns this on, and it also turned on
                // the reference ID flag above.
                m_isValidStringLength = true;
            }
        }
    }
}
