/*
 * Writes a list of CTErrInfo warnings to a UTF-8 text file, one line per entry, replacing any
 * existing file. Any exception while opening or writing gives a false return, with
 * ERR_CODE_10000019 placed in writeErr.
 */
using System.Collections;

using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

using CommonLayer;
using System.IO;



namespace GalleRex.MESInterfaceUnit.MUPtoMU2.DataAccessLayer
{
	class ConvertWarningFile
	{

		internal ConvertWarningFile()
		{
		}



		// 警告情報出力ファイルを出力する
		internal bool WriteConvertWarningFile(string fileName ,ArrayList warningList ,ref CTErrInfo writeErr)
		{
			int	i;
			CTErrInfo errInfo;
			string str;

			try 
			{
				// TextFile作成
				StreamWriter sw = new StreamWriter(fileName, false,System.Text.Encoding.UTF8);
				try
				{
					// Warning Write
					for(i=0;i<warningList.Count;i++)
					{
						// Warning取得
						errInfo = (CTErrInfo)warningList[i];
						
						// Warning Message
						str  = errInfo.MsgType;
						// MsgType is followed directly by the timestamp with no separator. Only
						// the error code and Occur are preceded by commas.
						str += errInfo.CTDate.ToString("yyyy/MM/dd HH:mm:ss");
						str += ",";
						str += errInfo.ErrCode;
						str += ",";
						str += errInfo.Occur;

						sw.WriteLine(str);
					}
				}
				catch
				{
					// Rethrows so that finally closes the writer and the outer catch then reports
					// the failure. A list entry that is not a CTErrInfo ends up there too.
					throw;
				}
				finally
				{

					// Close StreamWriter
					sw.Close();	
				}


				return true;
			}
			catch
			{
				// writeErr is replaced only on failure, and a file may be left partly written.
				writeErr = CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_10000019);

				return false;
			}
		}




	}
}
