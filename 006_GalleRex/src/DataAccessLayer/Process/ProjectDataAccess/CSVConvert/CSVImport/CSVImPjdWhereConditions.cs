/*
 * Turns the CSV fields of one WHERE-condition entry, held in an InfoPjdWhereConditions, into boxed
 * project-data values during import. Numeric fields are parsed as UInt16 with 0 as the fallback.
 * The join type and comparison operator are looked up in the CSVImDbNarrowingDown tables, and the
 * comparison-target getters pass the members of ComparisonTarget through unchanged. The
 * narrowing-down number feeds three results: the where ID, the order, and whether a join type
 * applies at all.
 */
using System;
using System.Linq;
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// =================================================
    /// <summary>
    /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ作成
    /// </summary>
    /// =================================================
    internal static class CSVImPjdWhereConditions
    {
        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetJoinTypeCode(InfoBase infoBase)
        {
            // Every getter except GetDeleteFlg needs an InfoPjdWhereConditions; any other InfoBase
            // makes info null and the first member read throw NullReferenceException.
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            // The entry read with 0 is returned when the chosen key is not in dicCombination.
            object joinType = CSVImDbNarrowingDown.dicCombination[0];

            string odrBy = info.Combination;

            // JOIN NO = 1 の場合結合方法は無し
            if ("1" == info.NarrowingDownNo)
            {
                // For example, NarrowingDownNo 1 with Combination AND looks up NONE instead of
                // AND, so the first condition carries no join. The test is an exact string match,
                // so 01 or a padded 1 keep their combination.
                odrBy = "NONE";
            }

            if (CSVImDbNarrowingDown.dicCombination.Contains(odrBy))
            {
                joinType = CSVImDbNarrowingDown.dicCombination[odrBy];
            }
            return joinType;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            // Here and in the parse-based getters below, a failed parse returns a boxed int 0
            // while a success returns a boxed UInt16; empty text, letters, or values outside 0 to
            // 65535 all fail.
            object jobId = 0;
            UInt16 dJobId;
            if (UInt16.TryParse(info.JobId, out dJobId))
            {
                jobId = dJobId;
            }
            return jobId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetRoutineTypeCode(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object routineType = 0;
            UInt16 dtRoutineType;
            // RoutineTypeCode is parsed rather than looked up, so a non-numeric name gives 0.
            if (UInt16.TryParse(info.RoutineTypeCode, out dtRoutineType))
            {
                routineType = dtRoutineType;
            }
            return routineType;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetActionId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object actionId = 0;
            UInt16 dAcActionId;
            if (UInt16.TryParse(info.ActionId, out dAcActionId))
            {
                actionId = dAcActionId;
            }
            return actionId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetWhereId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object wherelId = 0;
            UInt16 dWhereId;
            // GetWhereId and GetOrder both parse NarrowingDownNo, so the where ID and the order
            // are always equal; for example, 3 gives 3 for both.
            if (UInt16.TryParse(info.NarrowingDownNo, out dWhereId))
            {
                wherelId = dWhereId;
            }
            return wherelId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetFieldId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object fieldId = 0;
            UInt16 dAccessFieldId;
            // AccessFieldNo is parsed the same way, with 0 for an unparsable field number.
            if (UInt16.TryParse(info.AccessFieldNo, out dAccessFieldId))
            {
                fieldId = dAccessFieldId;
            }
            return fieldId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingTypeCode(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            // Condition text missing from dicCondition falls back to the entry read with 0.
            object comparisonTypeCode = CSVImDbNarrowingDown.dicCondition[0];
            if (CSVImDbNarrowingDown.dicCondition.Contains(info.Condition))
            {
                comparisonTypeCode = CSVImDbNarrowingDown.dicCondition[info.Condition];
            }
            return comparisonTypeCode;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingClassCode(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            // The comparison-target getters return ComparisonTarget members as they are, with no
            // conversion or fallback; a null ComparisonTarget throws NullReferenceException.
            object compareerType = info.ComparisonTarget.ClassCode;
            return compareerType;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingDataTagId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object dataFolderId = info.ComparisonTarget.DataTagId;
            return dataFolderId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingDataId(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object dataId = info.ComparisonTarget.DataId;
            return dataId;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingConst(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object cmrConst = info.ComparisonTarget.Const;
            return cmrConst;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetCompairingDataTypeCode(InfoBase infoBase)
        {
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object cmpTypeCode = info.ComparisonTarget.DataTypeCode;
            return cmpTypeCode;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetOrder(InfoBase infoBase)
        {
            // Returns the same value as GetWhereId.
            InfoPjdWhereConditions info = infoBase as InfoPjdWhereConditions;

            object odrBy = 0;
            UInt16 dOdrBy;
            if (UInt16.TryParse(info.NarrowingDownNo, out dOdrBy))
            {
                odrBy = dOdrBy;
            }
            return odrBy;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // The argument is ignored and the result is always a boxed int 0.
            object deleteFlg = 0;
            return deleteFlg;
        }
    }
}
