/*
 * Copies the project name and comment from the MUP PROJECT table into the project information row
 * held by the project data manager, through ProjectInfoHelper, and writes that table back. The
 * comment's line breaks are rewritten to the platform newline and the result is capped at 400
 * characters; a warning is recorded when it is cut. Afterwards the project's last updated date is
 * set.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// プロジェクト情報テーブル変換クラス
    /// </summary>
    internal class ProjectBasicConversion : Conversion
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ProjectBasicConversion() 
        { 

        }
        #endregion

        #region メソッド

        /// <summary>
        /// プロジェクト情報テーブルの変換
        /// </summary>
        /// <param name="mupProjectData">変換対象となるMUPのプロジェクト情報を含むデータセット</param>
        /// <returns>true：成功</returns>
        internal bool ConvertProjectInfo(DataSet mupProjectData)
        {
            // This value never changes, so the method returns true whenever it finishes; failures
            // surface as exceptions.
            bool isConverted = true;

            #region 引数チェック
            // m_Manager comes from the Conversion base class.
            ProjectInfoHelper helper = new ProjectInfoHelper(m_Manager);

            #endregion
            #region 前処理
            // A missing PROJECT table aborts the conversion with an Exception that carries no
            // message.
            if (!mupProjectData.Tables.Contains(ConstNameMup.TablePROJECT))
            {
                //プロジェクト情報テーブルがない
                throw new Exception();
            }
            DataTable MupProjectData;
            helper.GetProjectInfoData(out MupProjectData);

            // Only the first row of the target table is edited, so that table must hold at least
            // one row.
            ProjectInfoColumnsData projectInfo = ProjectInfoColumnsData.GetLists(MupProjectData)[0];
            
            #endregion
            #region プロジェクト情報テーブルへの変換処理

            // Every source row writes into the same target row, so a later row overwrites the name
            // and the comment.
            foreach (DataRow row in mupProjectData.Tables[ConstNameMup.TablePROJECT].Rows)
            {
                //プロジェクト名
                if (IsValidColumn(row, ConstNameMup.ColumnName))
                {
                    //（電子カスタム）プロジェクト名は変換ルールが定義されていない場合、半角で入力される前提で処理する。
                    projectInfo.ProjectName = row[ConstNameMup.ColumnName].ToString();

                }

                if (IsValidColumn(row, ConstNameMup.ColumnComment))
                {

                    // Splitting on line feed and joining with Environment.NewLine turns a\nb into
                    // a\r\nb on Windows. Each break therefore counts toward the 400-character cap
                    // at the newline's length.
                    string[] comment = row[ConstNameMup.ColumnComment].ToString().Split(new char[] { '\n' });
                    string tempCmmnt = String.Join(System.Environment.NewLine, comment);

                    if (400 < tempCmmnt.Length)
                    {
                        
                        tempCmmnt = tempCmmnt.Substring(0, 400);
                        // If the cut lands between a carriage return and its line feed, the
                        // dangling carriage return is dropped and 399 characters remain.
                        if (tempCmmnt.EndsWith("\r"))
                        {
                            tempCmmnt = tempCmmnt.Substring(0, 399);
                        }

                        // The truncated text replaces any comment already present, as in the else
                        // branch.
                        projectInfo.Comment = tempCmmnt;

                        // One warning is added for each source row whose comment was cut.
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000017, null));
                    }
                    else
                    {
                        // Replaces any comment already present.
                        projectInfo.Comment = tempCmmnt;
                    }
                }
            }
            // Writes the edited table back after all source rows have been applied.
            helper.SetProjectInfoData(MupProjectData);

            #endregion

            #region 後処理
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_Manager);
            // The date is stamped only after the data has been written back.
            projectDataHelper.SetLastUpdatedDate();
            
            #endregion
            
            return isConverted;
        }
        


        #endregion
    }
}
