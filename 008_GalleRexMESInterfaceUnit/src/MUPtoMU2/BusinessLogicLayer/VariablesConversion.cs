/*
 * Gives each row of the variables conversion table a target variable. The target is a new local
 * one, a replacement of or a reference to an existing variable found under the same name, or none
 * when no size budget fits. ConvertVariables runs pre-processing, then walks the rows in job,
 * action, row and data-class order, then runs post-processing and rebuilds the accessor's
 * dictionary table. For each row, GetConvertType searches local and then global candidates, and
 * SetPostVariableType checks the size budget and may fall back to global. The chosen branch then
 * writes the post name, type and size. The helpers share m_DtVariablesConversion, which
 * ConvertVariables fills before calling them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    class VariablesConversion : Conversion
    {
        private PreProcessVariablesConversion m_PreProcess;
        private PostProcessVariablesConversion m_PostProcess;
        /// <summary>
        /// Conversion table fetched from VariablesJudgeUtility once per ConvertVariables run; the
        /// size check and ReplaceVariable read it, and it is null before the first run.
        /// </summary>
        private DataTable m_DtVariablesConversion;

        internal VariablesConversion()
        {
            m_PreProcess = new PreProcessVariablesConversion();
            m_PostProcess = new PostProcessVariablesConversion();
        }

        /// <summary>
        /// Returns true on every path, including a missing ACTIONS table and a cancel, so the
        /// result does not tell a finished run from a skipped one.
        /// </summary>
        internal bool ConvertVariables(DataSet mupProjectData)
        {
            //アクションテーブルがなければ処理しない
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableACTIONS))
            {
                return true;
            }

            m_PreProcess.DoPreProcess(mupProjectData);

            m_DtVariablesConversion = VariablesJudgeUtility.GetVariablesConversionTable();

            // Rows earlier in this order claim variable space first, because
            // CheckVariablesTotalSize sums the post sizes already written into the table.
            var variables = m_DtVariablesConversion.AsEnumerable()
                .OrderBy(convert => (UInt16)convert[VariablesConversionAccessor.BindingPrevJobId])
                .ThenBy(convert => (UInt16)convert[VariablesConversionAccessor.BindingPrevActionNo])
                .ThenBy(convert => (UInt16)convert[VariablesConversionAccessor.BindingPrevRowNo])
                .ThenBy(convert => (UInt16)convert[VariablesConversionAccessor.BindingPrevDataClassCode]);

            UInt16 convertTypeCode;
            DataRow drReplaceTarget;
            foreach (DataRow drTarget in variables)
            {
                //キャンセルされたら処理を巻き戻す
                if (ConvertManager.Instance().ConverCancel) { return true; }

                //変換処理タイプの取得
                convertTypeCode = this.GetConvertType(drTarget, out drReplaceTarget);

                //変更先の変数の書き込み・サイズチェック
                SetPostVariableType(drTarget, drReplaceTarget, ref convertTypeCode);

                if (VariablesJudgeUtility.CONVERT_TYPE_NEW == convertTypeCode)
                {
                    SetPostVariablesConversionInfo(drTarget);
                }
                else if (VariablesJudgeUtility.CONVERT_TYPE_REPLACE == convertTypeCode)
                {
                    //置換先の変数を置き換え変数に変換する変数名、文字列長さの書き込み
                    SetPostVariablesConversionInfo(drTarget);
                    this.ReplaceVariable(drReplaceTarget, drTarget, convertTypeCode);
                }
                else if (VariablesJudgeUtility.CONVERT_TYPE_REFERENCE == convertTypeCode)
                {
                    // The target copies the existing variable's post values and gets no name of
                    // its own.
                    this.ReplaceVariable(drTarget, drReplaceTarget, convertTypeCode);
                }
                else
                {
                    // Any other code clears the post name, type and size to 0.
                    drTarget[VariablesConversionAccessor.ColumnPostVariableName] = 0;
                    drTarget[VariablesConversionAccessor.ColumnPostDataTypeCode] = 0;
                    drTarget[VariablesConversionAccessor.ColumnPostDataSize] = 0;
                }
            }

            m_PostProcess.DoPostProcess(mupProjectData);

            // Runs only after every row and the post-processing, so the dictionary reflects the
            // final post values.
            VariablesConversionAccessor.Instance().CreateDictionaryTable();

            return true;
        }

        /// <summary>
        /// Local candidates are tried first and global ones only when no local candidate matches. A
        /// null row always comes with NEW. For example, a name with both a matching local and a
        /// matching global row resolves to the local one.
        /// </summary>
        private UInt16 GetConvertType(DataRow drTarget, out DataRow drReplaceTarget)
        {
            UInt16 convertTypeCode = VariablesJudgeUtility.CONVERT_TYPE_NEW;
            drReplaceTarget = null;

            drReplaceTarget = this.GetReplaceTargetRowByLocal(drTarget, out convertTypeCode);
            if (VariablesJudgeUtility.CONVERT_TYPE_NEW == convertTypeCode)
            {
                drReplaceTarget = this.GetReplaceTargetRowByGlobal(drTarget, out convertTypeCode);
            }

            if (VariablesJudgeUtility.CONVERT_TYPE_NEW == convertTypeCode)
            {
                //新規の場合、変更先の変数へはローカルをセット
                drTarget[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_LOCAL;
            }

            return convertTypeCode;
        }

        /// <summary>
        /// 置き換え対象の変数行 ローカルをチェック
        /// </summary>
        /// <param name="drTarget">(IN)確認対象の行</param>
        /// <param name="convertTypeCode">(IN/OUT)変更タイプ 0(IN):確認対象が見つかった(追加)場合は0をセット(OUT):update時はupdate対象</param>
        /// <returns>変更タイプ別の適用行DataRow</returns>
        private DataRow GetReplaceTargetRowByLocal(DataRow drTarget, out UInt16 convertTypeCode)
        {
            convertTypeCode = VariablesJudgeUtility.CONVERT_TYPE_NEW;
            // Candidates are keyed by the BindingPrdalvoVelbleName value; a name with no
            // dictionary entry gives an empty list, so the result is NEW with a null row.
            string postVariableName = drTarget[VariablesConversionAccessor.BindingPrdalvoVelbleName].ToString();

            List<DataRow> sameNameVariables = new List<DataRow>();
            Dictionary<string, List<DataRow>> dicVariableNames = VariablesJudgeUtility.GetSameNameVariableLists();
            if (dicVariableNames.ContainsKey(postVariableName))
            {
                sameNameVariables = dicVariableNames[postVariableName];
            }

            var variables = sameNameVariables
                .Where(variable => VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == (UInt16)variable[VariablesConversionAccessor.BindingPostVariableTypeCode]);

            return this.GetReplaceTargetRow(drTarget, variables.ToList(), out convertTypeCode);
        }

        /// <summary>
        ///  置き換え対象の変数行 グローバルをチェック
        /// </summary>
        /// <param name="drTarget">(IN)確認対象の行</param>
        /// <param name="convertTypeCode">(IN/OUT)変更タイプ 0(IN):確認対象が見つかった(追加)場合は0をセット(OUT):update時はupdate対象</param>
        /// <returns>変更タイプ別の適用行DataRow</returns>
        private DataRow GetReplaceTargetRowByGlobal(DataRow drTarget, out UInt16 convertTypeCode)
        {
            convertTypeCode = VariablesJudgeUtility.CONVERT_TYPE_NEW;
            string postVariableName = drTarget[VariablesConversionAccessor.BindingPrdalvoVelbleName].ToString();
            // Global candidates must also share the target's previous job ID; local candidates
            // have no job filter.
            UInt16 jobId = (UInt16)drTarget[VariablesConversionAccessor.BindingPrevJobId];

            List<DataRow> sameNameVariables = new List<DataRow>();
            Dictionary<string, List<DataRow>> dicVariableNames = VariablesJudgeUtility.GetSameNameVariableLists();
            if (dicVariableNames.ContainsKey(postVariableName))
            {
                sameNameVariables = dicVariableNames[postVariableName];
            }

            var variables = sameNameVariables
                .Where(variable =>
                    VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == (UInt16)variable[VariablesConversionAccessor.BindingPostVariableTypeCode]
                    && jobId == (UInt16)variable[VariablesConversionAccessor.BindingPrevJobId]);

            return this.GetReplaceTargetRow(drTarget, variables.ToList(), out convertTypeCode);
        }

        /// <summary>
        /// 置き換え対象の変数行を取得
        /// </summary>
        /// <param name="drTarget">(IN)確認対象の行</param>
        /// <param name="drCandidateList">(IN)置き換えの変数候補</param>
        /// <param name="convertTypeCode">(IN/OUT)変更タイプ 0(IN):確認対象が見つかった(追加)場合は0をセット(OUT):update時はupdate対象</param>
        /// <returns>変更タイプ別の適用行DataRow</returns>
        public DataRow GetReplaceTargetRow(DataRow drTarget, List<DataRow> drCandidateList, out UInt16 convertTypeCode)
        {
            convertTypeCode = VariablesJudgeUtility.CONVERT_TYPE_NEW;

            // The first candidate for which GetConversionType gives anything but NEW wins, so list
            // order settles ties, and the target's post type is set to local. With no candidates,
            // or only NEW results, the result is null and NEW.
            foreach (DataRow dr in drCandidateList)
            {
                convertTypeCode = VariablesJudgeUtility.GetConversionType(drTarget, dr);

                if (VariablesJudgeUtility.CONVERT_TYPE_NEW != convertTypeCode)
                {
                    drTarget[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_LOCAL;
                    return dr;
                }
            }

            return null;
        }

        /// <summary>
        /// 変更先の変数の書き込み・サイズチェック
        /// </summary>
        /// <param name="drTarget">(IN)チェック対象行</param>
        /// <param name="drReplaceTarget">(IN)置き換え対象の定義情報行</param>
        /// <param name="convertTypeCode">(IN/OUT)変更タイプ</param>
        private void SetPostVariableType(DataRow drTarget, DataRow drReplaceTarget, ref UInt16 convertTypeCode)
        {
            // Read after GetConvertType has written it, so new and matched rows are local here.
            UInt16 postVariableType = (UInt16)drTarget[VariablesConversionAccessor.BindingPostVariableTypeCode];
            bool existsData = CheckVariablesTotalSize(drTarget, drReplaceTarget, convertTypeCode);

            //ローカル変数のサイズNG時はグローバルへの置き換えを行う
            if (existsData == false && VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == postVariableType)
            {
                // Keeps the local result so that a global search finding nothing does not discard
                // the earlier match.
                DataRow drReplaceTargetTmp = drReplaceTarget;
                UInt16 convertTypeCodeTmp = convertTypeCode;
                drReplaceTarget = this.GetReplaceTargetRowByGlobal(drTarget, out convertTypeCode);
                if (VariablesJudgeUtility.CONVERT_TYPE_NEW == convertTypeCode)
                {
                    drReplaceTarget = drReplaceTargetTmp;
                    convertTypeCode = convertTypeCodeTmp;
                }
                // The post type becomes global whether or not a global match was found, so the
                // re-check measures the global pool.
                drTarget[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL;
                existsData = CheckVariablesTotalSize(drTarget, drReplaceTarget, convertTypeCode);
            }
            // Reached when even the global pool is full, or when the row was not local to begin
            // with; the row gets VARIABLE_TYPE_NONE and code 0.
            if (existsData == false)
            {
                drTarget[VariablesConversionAccessor.ColumnPostVariableTypeCode] = VariablesJudgeUtility.VARIABLE_TYPE_NONE;
                convertTypeCode = 0;
            }
        }

        /// <summary>
        /// 合計サイズのチェック
        /// </summary>
        /// <param name="drTarget">(IN)探している行</param>
        /// <param name="drReplaceTarget">(IN)サイズを割り当てたい行</param>
        /// <param name="convertTypeCode">(IN)変更タイプ</param>
        /// <returns>true:サイズ内 false:サイズ超過</returns>
        private bool CheckVariablesTotalSize(DataRow drTarget, DataRow drReplaceTarget, UInt16 convertTypeCode)
        {
            //Referenceはそもそもみなのサイズはかわらないはず
            if (VariablesJudgeUtility.CONVERT_TYPE_REFERENCE == convertTypeCode) { return true; }

            // Pool to measure, taken from the target's current post variable type.
            UInt16 variableType = (UInt16)drTarget[VariablesConversionAccessor.BindingPostVariableTypeCode];

            // Distinct works on name and size pairs, so rows sharing one post variable count once.
            // For example, three rows bound to name X with size 8 add 8, not 24.
            var variables = m_DtVariablesConversion.AsEnumerable()
                .Where(variable => variableType == (UInt16)variable[VariablesConversionAccessor.BindingPostVariableTypeCode])
                .Select(variable => new
                {
                    PostVariableName = variable[VariablesConversionAccessor.BindingPostVariableName].ToString(),
                    PostDataSize = (UInt16)variable[VariablesConversionAccessor.BindingPostDataSize]
                });

            var varList = variables.Distinct();

            // The arithmetic is UInt16; in the default unchecked context a total above 65535 wraps
            // around.
            UInt16 totalSize = 0;
            foreach (var v in varList)
            {
                totalSize += v.PostDataSize;
            }

            UInt16 prevDataTypeCode = (UInt16)drTarget[VariablesConversionAccessor.BindingPrevDataTypeCode];
            UInt16 prevStrSize = (UInt16)drTarget[VariablesConversionAccessor.BindingPrevStringSize];
            // The incoming size uses the previous type and string length with false, whereas
            // SetPostVariablesConversionInfo sizes with the post type and true.
            UInt16 dataSize = VariablesJudgeUtility.GetVariableSize(prevDataTypeCode, prevStrSize, false);

            totalSize += dataSize;

            // Example: a pool holding 10 and 20 with an incoming 4 totals 34. Replacing the
            // size-10 variable of the same pool brings it to 24. A replaced variable from the
            // other pool is not subtracted.
            if (VariablesJudgeUtility.CONVERT_TYPE_REPLACE == convertTypeCode)
            {
                UInt16 replaceSize = (UInt16)drReplaceTarget[VariablesConversionAccessor.BindingPostDataSize];
                if (variableType == (UInt16)drReplaceTarget[VariablesConversionAccessor.BindingPostVariableTypeCode])
                {
                    totalSize -= replaceSize;
                }
            }

            // A pool other than local or global keeps a maximum of 0, so any positive total fails.
            UInt16 maxSize = 0;
            if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == variableType) { maxSize = VariablesJudgeUtility.LOCAL_VARIABLES_SIZE_MAX; }
            else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == variableType) { maxSize = VariablesJudgeUtility.GLOBAL_VARIABLES_SIZE_MAX; }

            if (maxSize < totalSize)
            {
                return false;
            }

            return true;
        }

        private void SetPostVariablesConversionInfo(DataRow drTarget)
        {
            UInt16 postDataTypeCode = 0;

            // The post name and data type come from VariablesJudgeUtility; the size comes from
            // that post type and the previous string length.
            string postVariableName = VariablesJudgeUtility.GetPostVariableName(drTarget, out postDataTypeCode);

            drTarget[VariablesConversionAccessor.ColumnPostVariableName] = postVariableName;
            drTarget[VariablesConversionAccessor.ColumnPostDataTypeCode] = postDataTypeCode;

            UInt16 prevStrSize = (UInt16)drTarget[VariablesConversionAccessor.BindingPrevStringSize];

            drTarget[VariablesConversionAccessor.ColumnPostDataSize] = VariablesJudgeUtility.GetVariableSize(postDataTypeCode, prevStrSize, true);
        }

        private void ReplaceVariable(DataRow drOld, DataRow drNew, UInt16 convertTypeCode)
        {
            List<DataRow> rows = new List<DataRow>();

            // Replace redirects every row currently bound to drOld's post name, not only drOld
            // itself; reference changes drOld alone.
            if (VariablesJudgeUtility.CONVERT_TYPE_REPLACE == convertTypeCode)
            {
                string oldVariableName = drOld[VariablesConversionAccessor.BindingPostVariableName].ToString();
                var variables = m_DtVariablesConversion.AsEnumerable()
                    .Where(variable => oldVariableName.Equals(variable[VariablesConversionAccessor.BindingPostVariableName].ToString()));
                rows = variables.ToList();
            }
            else
            {
                rows.Add(drOld);
            }

            foreach (var row in rows)
            {
                //置換先が文字列でない場合
                if (ConstNameMup.String != (UInt16)drNew[VariablesConversionAccessor.BindingPrevDataTypeCode])
                {
                    row[VariablesConversionAccessor.ColumnPostVariableTypeCode] = (UInt16)drNew[VariablesConversionAccessor.BindingPostVariableTypeCode];
                    row[VariablesConversionAccessor.ColumnPostVariableName] = drNew[VariablesConversionAccessor.BindingPostVariableName].ToString();
                    row[VariablesConversionAccessor.ColumnPostDataTypeCode] = (UInt16)drNew[VariablesConversionAccessor.BindingPostDataTypeCode];
                    row[VariablesConversionAccessor.ColumnPostDataSize] = (UInt16)drNew[VariablesConversionAccessor.BindingPostDataSize];
                }
                //もしくは置換元が文字列
                else if (ConstNameMup.String == (UInt16)row[VariablesConversionAccessor.BindingPrevDataTypeCode])
                {
                    row[VariablesConversionAccessor.ColumnPostVariableTypeCode] = (UInt16)drNew[VariablesConversionAccessor.BindingPostVariableTypeCode];
                    row[VariablesConversionAccessor.ColumnPostVariableName] = drNew[VariablesConversionAccessor.BindingPostVariableName].ToString();
                    row[VariablesConversionAccessor.ColumnPostDataTypeCode] = (UInt16)drNew[VariablesConversionAccessor.BindingPostDataTypeCode];
                    row[VariablesConversionAccessor.ColumnPostDataSize] = (UInt16)drNew[VariablesConversionAccessor.BindingPostDataSize];
                }
            }
        }
    }
}
