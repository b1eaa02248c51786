/*
 * Loads a MU1 startup project file into a DataSet after checking its embedded CRC, and reports
 * failures as CTErrInfo built from ConstErrorCode values. CheckCrc finds the first "<MC>" marker
 * with Search, computes CalcCRC over every byte before it and compares the result with the four
 * hex characters that follow the marker. Only when that check passes does ReadMupProjectFile parse
 * the file as XML, reject versions above 10, and split the conditions table into a trigger table
 * and an action table added to the same DataSet. MupProjectData hands out copies of that DataSet,
 * so the file must be read first.
 */
namespace GalleRex.MESInterfaceUnit.MUPtoMU2.DataAccessLayer
{
    using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;
    using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// MU1立上プロジェクトファイル入力クラス
    /// </summary>
    internal class ProjectFileInputMup
    {
        /// <summary>
        /// Filled by ReadMupProjectFile and reset at the start of each read; outside callers only
        /// see copies through MupProjectData.
        /// </summary>
        private DataSet m_MupProjectDs;
        /// <summary>
        /// The marker splits the file into the CRC-covered content before it and the four-character
        /// hex CRC after it.
        /// </summary>
        private readonly string MCTag = "<MC>";
        private readonly string QMESTOOL_VERSION = "10.0";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ProjectFileInputMup()
        {
            m_MupProjectDs = new DataSet();
        }

        /// <summary>
        /// MU1立上プロジェクトファイルの読込みを行います。
        /// </summary>
        /// <param name="mupFileName">入力ファイル名</param>
        /// <param name="readErr">エラー情報</param>
        /// <returns>結果</returns>
        internal bool ReadMupProjectFile(string mupFileName, ref CTErrInfo readErr)
        {
            // 最初に成功をセットしておく
            bool returnResult = true;
            string fileErr = null;
            // CheckCrc returns its error as the decimal code's string form, so the cases below
            // compare against those digit strings.
            if (CheckCrc(mupFileName, out fileErr) == false)
            {
                switch (fileErr)
                {
                    case "10000007":
                        // MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが破損しています。\n[ファイル名]
                        readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000007, Path.GetFileName(mupFileName));
                        returnResult = false;
                        break;
                    case "10000006":
                        // MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが不正です。\n[ファイル名]
                        readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000006, Path.GetFileName(mupFileName));
                        returnResult = false;
                        break;
                    case "10000005":
                        // ファイルにアクセスできません。\n[ファイルパス]
                        readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000005, Path.GetFullPath(mupFileName));
                        returnResult = false;
                        break;
                    default:
                        break;
                }
                return returnResult ;
            }

            // Clears the tables and relations left by any earlier read, so data from two files is
            // never mixed.
            m_MupProjectDs.Reset();
			try
			{
				using (XmlTextReader reader = new XmlTextReader(mupFileName))
				{
					reader.WhitespaceHandling = WhitespaceHandling.All;
					// DTDs are rejected and no external resources are resolved while reading.
					reader.DtdProcessing = DtdProcessing.Prohibit;
					reader.XmlResolver = null;
					m_MupProjectDs.ReadXml(reader);
				}

				// トリガ系と動作系を分けるためのデータテーブル
				DataTable triggerTble = new DataTable();
				DataTable where = new DataTable();

				//　バージョン確認
				double version = 0;
				// A missing PROJECT table, a table with no rows or a missing version column throws
				// and lands in the catch, so these cases are reported as a broken file, the same
				// as an unparsable version.
				if (double.TryParse(m_MupProjectDs.Tables[ConstNameMup.TablePROJECT].Rows[0][ConstNameMup.ColumnVersion].ToString(), out version))
				{
					// バージョン確認
					if (10d < version)
					{
						// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙがﾊﾞｰｼﾞｮﾝが異なります。ﾌｧｲﾙに対応した\n[ﾌｧｲﾙ名] : MUPtoMU2 Ver\n[MUPｿﾌﾄバージョン] \n[MUPﾃｰﾌﾞﾙﾊﾞｰｼﾞｮﾝ]
						readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000008, Path.GetFileName(mupFileName), QMESTOOL_VERSION);
						returnResult = false;
					}
					else
					{
						// 生成したトリガテーブルが存在する場合はトよりの一つとして追加する
						if (m_MupProjectDs.Tables.Contains(ConstNameMup.TableCONDITIONS))
						{
							// 泥縄だけど一応
							triggerTble = m_MupProjectDs.Tables[ConstNameMup.TableCONDITIONS].Clone();
							where = m_MupProjectDs.Tables[ConstNameMup.TableCONDITIONS].Clone();

							// Clone copies only the schema, so both tables start empty with the
							// same columns; the new names keep them apart from the original
							// conditions table, which stays in the DataSet unchanged.
							triggerTble.TableName = ConstNameMup.TableCONDITIONS_Triger;
							where.TableName = ConstNameMup.TableCONDITIONS_Where;

							foreach (DataRow dr in m_MupProjectDs.Tables[ConstNameMup.TableCONDITIONS].Rows)
							{
								// A row with a jobs ID goes to the trigger table even if it also
								// has an actions ID; a row with neither is copied to neither
								// table.
								if (dr.Table.Columns.Contains(ConstNameMup.ColumnJobsId) && dr[ConstNameMup.ColumnJobsId] != DBNull.Value)
								{
									triggerTble.Rows.Add(dr.ItemArray);
								}
								else if (dr.Table.Columns.Contains(ConstNameMup.ColumnActionsId) && dr[ConstNameMup.ColumnActionsId] != DBNull.Value)
								{
									where.Rows.Add(dr.ItemArray);
								}
							}
							// Empty tables are not added, so consumers must test for the split
							// tables before using them.
							if (0 < triggerTble.Rows.Count)
							{
								m_MupProjectDs.Tables.Add(triggerTble);
							}
							if (0 < where.Rows.Count)
							{
								m_MupProjectDs.Tables.Add(where);
							}
						}
					}
				}
				else
				{
					// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが破損しています。\n[ファイル名]
					readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000007, Path.GetFileName(mupFileName));
					returnResult = false;
				}
			}
			catch
			{
				// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが破損しています。\n[ファイル名]
				readErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000007, Path.GetFileName(mupFileName));
				returnResult = false;
			}
			return returnResult;
        }

        /// <summary>
        /// ファイルのCRCを確認します。
        /// </summary>
        /// <param name="mupFileName">ファイル名</param>
        /// <param name="fileErr">エラーコード</param>
        /// <returns>true:OK false:NG</returns>
        private bool CheckCrc(string mupFileName, out string fileErr)
        {
            // isOpen lets the catch tell an exception before File.Open succeeded, reported as no
            // access, from one after it, such as a failed read or bad CRC text, reported as
            // corruption.
            bool isOpen = false;
            bool result = true;
            // Crcを計算するためのタグ作成
            byte[] mcTag = ToByteArray(MCTag);
            fileErr = null;
            try
            {
                using (FileStream stream = File.Open(mupFileName, FileMode.Open, FileAccess.Read))
                {
                    isOpen = true;
                    // Search rewinds the stream to position 0, so the reads below start at the
                    // beginning of the file.
                    int beginPosition = Search(stream, 0, mcTag);
                    if (0 <= beginPosition)
                    {
                        // Example: in a 100-byte file whose marker starts at offset 90, bytes 0–89
                        // are checksummed; the stream then skips the four marker bytes and reads
                        // bytes 94–97 as the CRC text.
                        byte[] fileBuffer = new byte[beginPosition];
                        byte[] crcBuffer = new byte[4];
                        stream.Read(fileBuffer, 0, beginPosition);
                        stream.Seek(MCTag.Length, SeekOrigin.Current);
                        stream.Read(crcBuffer, 0, 4);
                        string readCrc = Encoding.Default.GetString(crcBuffer);

                        // イレギュラーな入力が入っている可能性があるため、try～catchしておく
                        ushort filecrc = Convert.ToUInt16(readCrc, 16);
                        ushort calccrc = CalcCRC(fileBuffer);

                        if (filecrc != calccrc)
                        {
                            fileErr = ConstErrorCode.ERR_CODE_10000007.ToString();// "10000007";
                            result = false;
                        }
                    }
                    else
                    {
                        // A file with no marker at all is not in the expected format.
                        fileErr = ConstErrorCode.ERR_CODE_10000006.ToString();// "10000006";
                        result = false;
                    }
                }
            }
            catch
            {
                // ファイルを開いた後のエラーは破損、開く前のエラーはアクセス不可
                if (isOpen)
                {
                    fileErr = ConstErrorCode.ERR_CODE_10000007.ToString();// "10000007";
                    result = false;
                }
                else
                {
                    fileErr = ConstErrorCode.ERR_CODE_10000005.ToString();// "10000005";
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// バイト配列からCRCを取得します。
        /// </summary>
        /// <param name="data">バイト配列</param>
        /// <returns>CRC</returns>
        private ushort CalcCRC(byte[] data)
        {
            // Computes a bitwise CRC over the bytes. It starts at 0xFFFF and XORs in each byte.
            // For each of eight steps it shifts right, then XORs 0x8408 whenever the bit shifted
            // out was 1. No final inversion is applied. Null or empty data returns 0xFFFF.
            ushort ulRemaind = 0xffff;

            if (data != null && 0 < data.Length)
            {
                byte ulBit;
                for (int i = 0; i < data.Length; i++)
                {
                    ulRemaind ^= data[i];
                    for (int j = 0; j < 8; j++)
                    {
                        ulBit = (byte)(ulRemaind & (byte)1);
                        ulRemaind = (ushort)(ulRemaind >> 1);
                        if (1 == ulBit)
                        {
                            ulRemaind ^= 0x8408;
                        }
                    }
                }
            }
            return ulRemaind;
        }

        /// <summary>
        /// 文字列をバイト配列に変換します。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>バイト配列</returns>
        private byte[] ToByteArray(string str)
        {
            return Encoding.Default.GetBytes(str);
        }

        /// <summary>
        /// ファイルストリームから、指定したバイト配列が存在する位置を検索し返します。
        /// </summary>
        /// <param name="stream">ファイルストリーム</param>
        /// <param name="beginPosition">開始位置</param>
        /// <param name="key">バイト配列</param>
        /// <returns>検索位置</returns>
        private int Search(Stream stream, int beginPosition, byte[] key)
        {
            int finedPostion = -1;
            // Returns -1 for a null stream, a start position at or past the end, a null key, or a
            // key longer than the stream.
            if (stream == null || stream.Length <= beginPosition)
            {
                return finedPostion;
            }

            if (key == null || stream.Length < key.Length)
            {
                return finedPostion;
            }

            // 01:ファイルの位置から指定バイト配列分先読みしても範囲なら、ループヲ続ける
            for (int i = beginPosition; i < stream.Length; i++)
            {
                // Stops once fewer than key.Length bytes remain from i; with a 4-byte key in a
                // 10-byte stream, the last position tried is 6.
                if (stream.Length < key.Length + i)
                {
                    break;
                }
                stream.Seek(i, SeekOrigin.Begin);
                // 02:指定位置から指定バイト分読み込んで、指定バイト配列と検索する
                int j = 0;
                for (; j < key.Length; j++)
                {
                    int st = stream.ReadByte();
                    // ReadByte returns -1 at the end of the stream, which never equals a byte
                    // value, so a short read ends the match.
                    if (st != key[j])
                    {
                        break;
                    }
                }
                // 　一文字目から指定バイト配列の最後と全て一致していたら、位置を記憶してみてるループを抜ける
                if (j == key.Length)
                {
                    finedPostion = i;
                    break;
                }
            }

            // ストリーム先頭に戻す
            stream.Seek(0, SeekOrigin.Begin);
            return finedPostion;
        }

        /// <summary>
        /// MU1立上げプロジェクトのデータセットを取得します。
        /// </summary>
        internal DataSet MupProjectData
        {
            // DataSet.Copy duplicates schema and data, so a caller's changes never reach the
            // loaded set, and each access pays for a full copy.
            get { return m_MupProjectDs.Copy(); }
        }

    }
}
