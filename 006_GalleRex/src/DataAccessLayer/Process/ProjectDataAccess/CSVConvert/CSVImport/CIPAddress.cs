/*
 * Normalizes IP address text that has four groups of one to three digits by parsing each group as
 * a number, which drops leading zeros; text that does not match the pattern is kept exactly as
 * given.
 */
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// IPアドレスを表すクラスであり、数値以外は破棄した文字列を保持する。
    /// </summary>
    class CIPAddress
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        internal string IpAddress { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataStr">分析する文字列</param>
        internal CIPAddress(string dataStr)
        {
            // The raw text is stored first, so it remains the result when the match fails; a null
            // dataStr makes Regex.Match throw.
            this.IpAddress = dataStr;

            //追加：数値以外は破棄する処理を追加したため実装。
            Regex regex = new Regex(@"^(?<text1>[0-9]{1,3}).(?<text2>[0-9]{1,3}).(?<text3>[0-9]{1,3}).(?<text4>[0-9]{1,3})$");
            Match match = regex.Match(dataStr);
            
            if(match.Success)
            {
                this.IpAddress = UInt16.Parse(match.Groups["text1"].Value).ToString();
                this.IpAddress = this.IpAddress + "." + UInt16.Parse(match.Groups["text2"].Value).ToString();
                this.IpAddress = this.IpAddress + "." + UInt16.Parse(match.Groups["text3"].Value).ToString();
                this.IpAddress = this.IpAddress + "." + UInt16.Parse(match.Groups["text4"].Value).ToString();
            }            
        }
    }
}
