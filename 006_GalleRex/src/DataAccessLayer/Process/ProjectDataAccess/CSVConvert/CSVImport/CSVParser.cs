/*
 * Reads a delimited text file one record at a time and splits each record into a list of cell
 * strings. The constructor opens the file for reading and wraps it in a reader with the given
 * encoding. SetDelimiters should add at least one delimiter before ReadFields is called, or every
 * line comes back as a single cell. Callers loop on EndOfData and call ReadFields, which may
 * consume several physical lines when a quoted cell spans line breaks. LineNumber reports how far
 * the reader has got, and Dispose closes the reader and the stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

// CSV解析モジュール
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    // CSV解析クラス
    internal class CSVParser : IDisposable
    {
        #region メンバ

        /// <summary>
        /// デリミタのリスト
        /// </summary>
        List<string> m_delimiters;

        /// <summary>
        /// ファイルストリーム
        /// </summary>
        FileStream m_fileStream;

        /// <summary>
        /// ストリーム読み込みクラス
        /// </summary>
        StreamReader m_streamReader;

        /// <summary>
        /// 行番号
        /// </summary>
        long m_lineNumber;

        #endregion


        #region 定数

        /// <summary>
        /// 改行を表す文字
        /// </summary>
        static List<string> m_newLines = new List<string>(
                                                    new string[] { "\r", 
                                                                   "\n", 
                                                                   "\r\n" });
        #endregion

        #region インスタンス化／解放処理

        // コンストラクタ
        internal CSVParser(string path, Encoding encoding)
        {
            // Delimiters start empty; SetDelimiters appends to them.
            m_delimiters = new List<string>();
            // Starts at 1, and ReadFields adds one for each physical line it reads. After the
            // first line is consumed, LineNumber is 2, which is the number of the next line to
            // read.
            m_lineNumber = 1;

            try
            {
                // FileShare.ReadWrite lets the file be opened even while another process holds it
                // open for writing.
                m_fileStream = new FileStream(
                                    path,
                                    FileMode.Open,
                                    FileAccess.Read,
                                    FileShare.ReadWrite);
                m_streamReader = new StreamReader(m_fileStream, encoding);
            }
            catch (UnauthorizedAccessException)
            {
                // An access denial, or any IOException such as a missing file or directory,
                // becomes CSVImCannotOpenException; other exceptions from the constructors
                // propagate unchanged.
                throw new CSVImCannotOpenException();
            }
            catch (IOException)
            {
                throw new CSVImCannotOpenException();
            }
        }

        // オブジェクトを破棄します
        public void Dispose()
        {
            // Fields are set to null after closing, so calling Dispose again does nothing.
            if (m_streamReader != null)
            {
                m_streamReader.Close();
                m_streamReader = null;
            }

            if (m_fileStream != null)
            {
                m_fileStream.Close();
                m_fileStream = null;
            }
        }

        #endregion



        #region パブリックメソッド

        /// <summary>
        /// もうこれ以上読み込むデータがない場合はtrue
        /// </summary>
        internal bool EndOfData
        {
            // Mirrors the reader's EndOfStream, so it becomes true once every character has been
            // consumed.
            get { return m_streamReader.EndOfStream; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        internal long LineNumber
        {
            get { return m_lineNumber; }
        }

        /// <summary>
        /// デリミタを設定します
        /// </summary>
        /// <param name="delimiters">設定するデリミタ</param>
        internal void SetDelimiters(params string[] delimiters)
        {
            // Appends rather than replaces, so repeated calls accumulate. ReadFields compares each
            // entry against one text element at a time, so only a delimiter that is a single text
            // element can match.
            m_delimiters.AddRange(delimiters);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 一行分のセルを読み込む
        /// </summary>
        /// <returns>セルのリスト</returns>
        internal List<string> ReadFields()
        {
            // Holds the characters of the cell being built; it carries over across physical lines
            // while a quoted cell is open.
            StringBuilder stringBuilder = new StringBuilder();

            List<string> lstCell = new List<string>();

            // True while inside a quoted cell. Any double quote seen outside one opens a quoted
            // cell, even in the middle of unquoted text.
            bool isFoundQuote = false;
            // True when a quote has been seen inside a quoted cell and its meaning is still
            // pending. The next quote makes it an escaped quote, while a delimiter or the end of
            // the line makes it the closing quote. Example: "a""b",c gives the cells a"b and c.
            bool isSkipNextQuote = false;

            // Each pass reads one physical line. A line that ends inside an open quoted cell
            // appends CRLF to the cell and loops to continue it on the next line. If nothing is
            // left to read, the empty list is returned.
            while (m_streamReader.Peek() >= 0)
            {
                // 1行分ファイルから読み出す
                string input = m_streamReader.ReadLine();


                // 行数のカウントを行う
                m_lineNumber++;


                // 空行のとき、セルが0個行列を返す(見出し行の直後の場合でない)
                if (string.IsNullOrEmpty(input) && !isFoundQuote)
                {
                    // A blank line outside quotes yields a list with zero cells rather than one
                    // empty cell. A blank line inside a quoted cell only adds a line break to that
                    // cell.
                    return lstCell;
                }

                // 入力行を一文字列に分解
                TextElementEnumerator characterEnumerator =
                        StringInfo.GetTextElementEnumerator(input);
                // Walks text elements rather than chars, so a surrogate pair or a combining
                // sequence is compared as one unit.
                characterEnumerator.Reset();
                while (characterEnumerator.MoveNext())
                {
                    string data = characterEnumerator.GetTextElement();
                    // 引用符の場合
                    if (data.Equals("\""))
                    {
                        // セル解析中の場合
                        if (isFoundQuote)
                        {
                            // 引用符をスキップ中の場合
                            if (isSkipNextQuote)
                            {
                                // Second quote of a doubled pair: it emits one literal quote and
                                // clears the pending state.
                                stringBuilder.Append("\"");
                                isSkipNextQuote = false;
                            }
                            else
                            {
                                isSkipNextQuote = true;
                            }
                        }
                        else
                        {
                            // セル解析中開始
                            isFoundQuote = true;
                        }
                    }

                    // デリミタの場合
                    else if (m_delimiters.Contains(data))
                    {
                        if (isFoundQuote)
                        {
                            // 引用符をスキップ中の場合
                            if (isSkipNextQuote)
                            {
                                // セル解析終了
                                lstCell.Add(stringBuilder.ToString());
                                stringBuilder.Clear();
                                // The closing quote was pending, so the delimiter ends the quoted
                                // cell and both flags reset for the next cell.
                                isFoundQuote = isSkipNextQuote = false;
                            }
                            else
                            {
                                // A delimiter inside an open quoted cell is part of the cell text.
                                stringBuilder.Append(data);
                            }
                        }
                        else
                        {
                            // セル解析終了
                            lstCell.Add(stringBuilder.ToString());
                            // An unquoted cell ends at the delimiter, so two delimiters in a row
                            // add an empty string.
                            stringBuilder.Clear();
                            isFoundQuote = isSkipNextQuote = false;
                        }
                    }

                    // 改行の場合
                    else if (m_newLines.Contains(data))
                    {
                        if (isFoundQuote)
                        {
                            stringBuilder.Append(data);
                        }
                        else
                        {
                            // セル終了
                            lstCell.Add(stringBuilder.ToString());
                            stringBuilder.Clear();
                            break;
                        }
                    }

                    // その他記号の場合
                    else
                    {
                        stringBuilder.Append(data);
                    }
                }

                // ダブルコーテーションで囲まれない場合、
                // または、ダブルコーテーションで囲まれ、最後のセル分の
                // ダブルコーテーションが閉じられた場合
                if ((!isFoundQuote) ||
                    (isFoundQuote && isSkipNextQuote))
                {
                    // 囲われていないので、改行までが各値
                    lstCell.Add(stringBuilder.ToString());
                    // Adds the last cell of the record, so a line with n delimiters outside quotes
                    // gives n+1 cells; for example, a,,b gives a, an empty cell, and b. The break
                    // makes each call return exactly one record.
                    stringBuilder.Clear();
                    break;
                }

                // ダブルコーテーションで囲われた場合は改行を残す
                stringBuilder.Append("\r\n");
            }

            return lstCell;
        }


        #endregion
    }
}
