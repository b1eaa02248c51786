/*
 * Handles command-line mode. The constructor validates the arguments and, only if they pass, hands
 * the input path at index 1 and the output path at index 2 to
 * ConvertManager.Instance().ConvertRequest. Validate accepts only exactly three arguments: the run
 * flag first, an input file that exists, and an output name in a directory that exists. Any
 * failure returns quietly, and nothing is passed on.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MUPtoMU2.Properties;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;

using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
    /// <summary>
    /// コマンドモード時の処理を実行するクラス(MainCommand)
    /// </summary>
    public class MainCommand
    {
        /// <summary>
        /// コマンドの引数のindex
        /// </summary>
        public enum ArgType
        {
            runtype = 0,
            mupfile,    //入力MUPファイル
            mu2file,    //出力MU2ファイル
            /// <summary>
            /// max equals 3, one past mu2file, and doubles as the exact argument count that
            /// Validate demands.
            /// </summary>
            max
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="args">コマンドの引数</param>
        public MainCommand(string[] args)
        {
            if(Validate(args))
            {
                CTErrInfo errinfo = new CTErrInfo();
                // Arguments are indexed through ArgType, so index 1 is always the input file and
                // index 2 the output file.
                ConvertManager.Instance().ConvertRequest(args[((int)ArgType.mupfile)], args[((int)ArgType.mu2file)], ref errinfo); 
            } 
        }
  
        private bool Validate(string[] args)
        {
            // The run flag, the input file and the output file: all three are required.
            if ((null == args) || (((int)ArgType.max) != args.Length))
            {
                return false;
            }


            //簡易チェック
            char[] invalidPathChars = Path.GetInvalidPathChars();
            char[] invalidFileChars = Path.GetInvalidFileNameChars();
            string inputfilname = null;
            string inputpath = null;

            //実行する旨を意味するフラグチェック
            if (!args[((int)ArgType.runtype)].Equals(Resources.Run_Flg, StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }
            // This and the check of the output file below are always true here, because the length
            // check above asks for all three arguments.
            if(1 < args.Length)
            {
                if(String.IsNullOrEmpty(args[((int)ArgType.mupfile)]))
                {
                    return false;
                }
                try
                {
                    inputpath = Path.GetDirectoryName(args[((int)ArgType.mupfile)]);
                    inputfilname = Path.GetFileNameWithoutExtension(args[((int)ArgType.mupfile)]);

                    // Tests short-circuit left to right, so a missing file fails before the
                    // character tests. The length check uses the directory plus the name without
                    // its extension: C:\data\line.mup is checked as C:\data\line.
                    if ((!System.IO.File.Exists(args[((int)ArgType.mupfile)])) 
                          || (0 <= inputpath.IndexOfAny(invalidPathChars))
                          || (0 <= inputfilname.IndexOfAny(invalidFileChars))
                          || (!ConvertManager.Instance().CheckFullPathLength(inputpath + @"\" + inputfilname)))
                    {
                        return false;
                    }
                }
                catch
                {
                    // Any exception raised by the Path calls or the checks counts as invalid
                    // input.
                    return false;
                }
            }
            if(2 < args.Length)
            {
                if (String.IsNullOrEmpty(args[((int)ArgType.mu2file)]))
                {
                    return false;
                }
                try
                {
                    inputpath = Path.GetDirectoryName(args[((int)ArgType.mu2file)]);
                    inputfilname = Path.GetFileNameWithoutExtension(args[((int)ArgType.mu2file)]);

                    // Only the output directory must exist, not the file. A bare name such as
                    // out.mu2 has an empty directory part, so Directory.Exists returns false and
                    // it is rejected. A path ending in a separator is rejected too, because its
                    // name part is empty.
                    if ((!System.IO.Directory.Exists(inputpath))
                          || (0 <= inputfilname.IndexOfAny(invalidFileChars))
                          || (!ConvertManager.Instance().CheckFullPathLength(inputpath + @"\" + inputfilname))
                          || (String.IsNullOrEmpty(inputfilname)))
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
