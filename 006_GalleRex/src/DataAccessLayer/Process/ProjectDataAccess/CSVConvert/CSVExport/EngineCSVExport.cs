/*
 * Writes the project data set out as a tree of CSV files plus a closing export_info.txt. Start
 * first runs PreProcessCSVExport on the root folder, then primes InfoID2Order from the project
 * data. For each file ID, it walks the matching info object directory by directory and row by row,
 * filling a CSVStrData through the per-column converter delegates. It then renders the table as
 * escaped CSV text and writes it as UTF-8 under the root. Any non-OK code from preprocessing,
 * folder creation or writing stops the export at once.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    internal class EngineCSVExport
    {
        /// <summary>
        /// Project data set handed to InfoID2Order and to every info object's InitInfo; it is only
        /// read, and only set in the constructor.
        /// </summary>
        private DataSet m_projectData;

        internal EngineCSVExport(DataSet projectData)
        {
            m_projectData = projectData;
        }

        internal CSVErrorDefine.EXCODE Start(string rootDirPath)
        {
            CSVErrorDefine.EXCODE retVal = CSVErrorDefine.EXCODE.OK;

            string dirPath;
            string csvText;
            string path;

            // Preprocessing runs before anything is read or written, so a non-OK result leaves no
            // CSV output from this run.
            PreProcessCSVExport preProcess = new PreProcessCSVExport(rootDirPath);
            retVal = preProcess.DoProcess();
            if (retVal != CSVErrorDefine.EXCODE.OK)
            {
                return retVal;
            }

            // Order lookups are initialised from the same data set before any info object is
            // walked, because the converter delegates may rely on them.
            InfoID2Order.Initialize(m_projectData);

            foreach (CSVExDefine.FID fileID in CSVExDefine.FLIST)
            {
                string fileName = CSVExDefine.FID2NAME[fileID];
                // The info object comes from a shared lookup table, so InitInfo must re-arm it on
                // every export before directories and rows are walked.
                InfoBase infoBase = CSVExDefine.FID2INFO[fileID];
                infoBase.InitInfo(m_projectData);

                // Each directory yields one CSV file of the same name; GetDirectory returning
                // false ends this file ID, and NextDirectory advances to the next one.
                while (infoBase.GetDirectory(out dirPath))
                {
                    CSVStrData strData = new CSVStrData();
                    // A fresh table per directory gets the header first; SetColTitle locks it,
                    // which AddData requires or it would return -1.
                    SetColTitle(strData, fileID);
                    while (infoBase.GetRow())
                    {
                        int rowIndex = strData.AddData();
                        foreach (CSVExDefine.CID colID in CSVExDefine.FID2CLIST[fileID])
                        {
                            // The cell is addressed by column title, and its text comes from that
                            // column's converter delegate reading the info object's current row.
                            strData[rowIndex, CSVExDefine.CID2NAME[colID]] = CSVExDefine.CID2EXPROC[colID](infoBase);
                        }
                        infoBase.NextRow();
                    }
                    csvText = CreateCSVText(strData);
                    path = Path.Combine(rootDirPath, dirPath);
                    // The first failed write returns its code immediately; files already written
                    // in earlier directories stay on disk.
                    retVal = WriteFile(csvText, path, fileName);
                    if (retVal != CSVErrorDefine.EXCODE.OK)
                    {
                        return retVal;
                    }
                    infoBase.NextDirectory();
                }
            }

            // The export info file is written last, into the relative folder reported by
            // InfoExportInfo.
            csvText = CreateExportInfo(out dirPath);
            path = Path.Combine(rootDirPath, dirPath);
            retVal = WriteFile(csvText, path, "export_info.txt");
            if (retVal != CSVErrorDefine.EXCODE.OK)
            {
                return retVal;
            }

            return retVal;
        }

        private void SetColTitle(CSVStrData strData, CSVExDefine.FID fileID)
        {
            foreach (CSVExDefine.CID colID in CSVExDefine.FID2CLIST[fileID])
            {
                strData.AddColTitle(CSVExDefine.CID2NAME[colID]);
            }
            // Locking fixes the column set: later AddColTitle calls are ignored and data rows
            // become allowed.
            strData.LockColTitle();
        }

        private CSVErrorDefine.EXCODE WriteFile(string outputText, string dirPath, string fileName)
        {
            CSVErrorDefine.EXCODE retVal = CSVErrorDefine.EXCODE.OK;

            string filePath = Path.Combine(dirPath, fileName);

            // The target folder is created on demand; its failure code is passed through unchanged
            // and nothing is written.
            retVal = CreateNewDir(dirPath);
            if (retVal != CSVErrorDefine.EXCODE.OK)
            {
                return retVal;
            }

            // 出力文字コードはUTF-8(BOM付き)
            Encoding enc = new UTF8Encoding(true);

            try
            {
                // Passing false overwrites any existing file of the same name instead of appending
                // to it.
                using (StreamWriter outputFile = new StreamWriter(filePath, false, enc))
                {
                    outputFile.Write(outputText);
                }
            }
            catch (UnauthorizedAccessException)
            {
                return CSVErrorDefine.EXCODE.NO_AUTH_FAILED;
            }
            catch (IOException)
            {
                // Any IOException that is not an access denial is reported as DRIVE_EXHAUSTED.
                return CSVErrorDefine.EXCODE.DRIVE_EXHAUSTED;
            }
            catch (Exception)
            {
                return CSVErrorDefine.EXCODE.UNKNOWN_FAILED;
            }

            return retVal;
        }

        private CSVErrorDefine.EXCODE CreateNewDir(string dirPath)
        {
            if (Directory.Exists(dirPath))
            {
                return CSVErrorDefine.EXCODE.OK;
            }

            try
            {
                Directory.CreateDirectory(dirPath);
            }
            catch (UnauthorizedAccessException)
            {
                return CSVErrorDefine.EXCODE.NO_AUTH_FAILED;
            }
            catch (Exception)
            {
                return CSVErrorDefine.EXCODE.UNKNOWN_FAILED;
            }

            return CSVErrorDefine.EXCODE.OK;
        }

        private string CreateCSVText(CSVStrData strData)
        {
            string delimiter = ",";
            StringBuilder outputTextBuilder = new StringBuilder();
            StringBuilder tempTextBuilder = new StringBuilder();
            // CSVStrData enumerates the header row first and then the data rows; each row ends
            // with CRLF, and its fields are joined by commas.
            foreach (string[] rowData in strData)
            {
                for (int i = 0; i < rowData.Length; ++i)
                {
                    tempTextBuilder.Clear();
                    // Cells that were never assigned hold null, and appending null adds nothing,
                    // so they become empty fields.
                    tempTextBuilder.Append(rowData[i]);
                    EscapeText(tempTextBuilder, delimiter);
                    outputTextBuilder.Append(tempTextBuilder.ToString());
                    if (i != rowData.Length - 1)
                    {
                        outputTextBuilder.Append(delimiter);
                    }
                    else
                    {
                        outputTextBuilder.Append("\r\n");
                    }
                }
            }
            return outputTextBuilder.ToString();
        }

        private void EscapeText(StringBuilder value, string delimiter)
        {
            // Quotes are doubled first, so for example a"b becomes a""b; because that text
            // contains a quote, it is then wrapped as "a""b".
            value.Replace("\"", "\"\"");
            if (value.ToString().IndexOf(delimiter) >= 0
             || value.ToString().IndexOf('"') >= 0
             || value.ToString().IndexOf("\r\n") >= 0)
            {
                value.Insert(0, '"');
                value.Append('"');
            }
        }

        private string CreateExportInfo(out string relativePath)
        {
            StringBuilder outputTextBuilder = new StringBuilder();
            InfoExportInfo infoExportInfo = new InfoExportInfo();
            infoExportInfo.InitInfo(m_projectData);

            // Export info has a single row, so one GetDirectory and one GetRow position it; their
            // return values are not checked.
            infoExportInfo.GetDirectory(out relativePath);
            infoExportInfo.GetRow();

            foreach (Tuple<CSVExDefine.DelegateExportFlag, string, CSVExDefine.DelegateExportProc> i in CSVExDefine.exportInfoProcList)
            {
                // Each tuple holds a flag test, a title and a value producer, and only entries
                // whose flag holds emit their title line followed by their value line.
                if (i.Item1(infoExportInfo))
                {
                    outputTextBuilder.AppendLine(i.Item2);
                    outputTextBuilder.AppendLine(i.Item3(infoExportInfo));
                }
            }
            return outputTextBuilder.ToString();
        }
    }
}
