/*
 * Classifies one text operand from an imported CSV cell into numeric codes. The constructor tries
 * the private matchers in a fixed order and stops at the first one that returns true. That matcher
 * fills in ClassCode and whichever of DataTagId, DataId, Const and DataTypeCode apply to its
 * pattern. Fields a matcher does not touch keep their defaults. When nothing matches, ClassCode
 * stays 0 and Const stays empty. Numeric constants are passed through FormulationConstReal, which
 * rewrites the number text into one canonical spelling before it is stored in Const.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class CData
    {
        /// <summary>
        /// The order of tests decides the result because only the first match counts. For example,
        /// the exact names tested by the later macro matchers cannot reach them if an earlier
        /// pattern has already matched.
        /// </summary>
        internal CData(string dataStr)
        {
            // Const is set first, so it is never null, even for operands whose matcher never
            // assigns it or when no matcher succeeds.
            this.Const = string.Empty;
            if (IsMatchDeviceTag(dataStr))
            {
                ClassCode = 1;
                return;
            }
            if (IsMatchGlobalVar(dataStr))
            {
                ClassCode = 2;
                return;
            }
            if (IsMatchLocalVar(dataStr))
            {
                ClassCode = 4;
                return;
            }
            // System variables are tested after local variables but get ClassCode 3. The ClassCode
            // values follow the codes themselves, not the order of the tests.
            if (IsMatchSystemVar(dataStr))
            {
                ClassCode = 3;
                return;
            }
            if (IsMatchConst(dataStr))
            {
                ClassCode = 101;
                return;
            }
            // The DATESTRING prefix is tested after IsMatchConst. "[DATESTRING]..." does not begin
            // with "[STRING]", so it does not match there and arrives here.
            if (IsMatchMacroDateString(dataStr))
            {
                ClassCode = 206;
                return;
            }
            if (IsMatchMacroTriggerMonitorDateTime(dataStr))
            {
                ClassCode = 207;
                return;
            }
            if (IsMatchMacroTriggerOnDateTime(dataStr))
            {
                ClassCode = 203;
                return;
            }
            if (IsMatchMacroJobStartDateTime(dataStr))
            {
                ClassCode = 204;
                return;
            }
            if (IsMatchMacroServerDateTime(dataStr))
            {
                ClassCode = 205;
                return;
            }
            if (IsMatchMacroFailureAction(dataStr))
            {
                ClassCode = 201;
                return;
            }
            if (IsMatchPrecision(dataStr))
            {
                ClassCode = 302;
                return;
            }
        }


        /// <summary>
        /// Stays 0 when the constructor matched no pattern.
        /// </summary>
        internal ushort ClassCode { get; private set; }
        /// <summary>
        /// Only IsMatchDeviceTag sets this; every other operand leaves it 0.
        /// </summary>
        internal ushort DataTagId { get; private set; }
        internal ushort DataId { get; private set; }
        internal string Const { get; private set; }
        /// <summary>
        /// Set only by the constant, date-string, date-time macro and failure-action matchers.
        /// </summary>
        internal ushort DataTypeCode { get; private set; }

        private bool IsMatchDeviceTag(string dataStr)
        {
            // For example, "TAG3-120" gives DataTagId 3 and DataId 120. At most 2 and 4 digits are
            // accepted, so ushort.Parse cannot overflow.
            Regex re = new Regex(@"^TAG(?<tag>[0-9]{1,2})-(?<comp>[0-9]{1,4})$");
            Match match = re.Match(dataStr);
            if (match.Success)
            {
                DataTagId = ushort.Parse(match.Groups["tag"].Value);
                DataId = ushort.Parse(match.Groups["comp"].Value);
                return true;
            }
            return false;
        }
        private bool IsMatchGlobalVar(string dataStr)
        {
            // "GLOBAL12" gives DataId 12. Up to four digits are accepted, so the largest value is
            // 9999.
            Regex re = new Regex(@"^GLOBAL(?<var>[0-9]{1,4})$");
            Match match = re.Match(dataStr);
            if (match.Success)
            {
                DataId = ushort.Parse(match.Groups["var"].Value);
                return true;
            }
            return false;
        }
        private bool IsMatchLocalVar(string dataStr)
        {
            Regex re = new Regex(@"^LOCAL(?<var>[0-9]{1,4})$");
            Match match = re.Match(dataStr);
            if (match.Success)
            {
                DataId = ushort.Parse(match.Groups["var"].Value);
                return true;
            }
            return false;
        }
        private bool IsMatchSystemVar(string dataStr)
        {
            Regex re1 = new Regex(@"^S_JOB_STATUS(?<no>[0-9]{1,2})$");
            Regex re2 = new Regex(@"^S_SERVER_STATUS(?<no>[0-9]{1,2})$");
            Regex re3 = new Regex(@"^S_DEVICE_STATUS(?<no>[0-9]{1,2})$");
            // Three fixed names map to DataId 1 to 3. The numbered statuses follow them in
            // consecutive blocks.
            if (dataStr.Equals("S_CURRENT_DATETIME"))
            {
                DataId = 1;
                return true;
            }
            if (dataStr.Equals("S_UNIT_STATUS"))
            {
                DataId = 2;
                return true;
            }
            if (dataStr.Equals("S_UNIT_ERROR"))
            {
                DataId = 3;
                return true;
            }
            Match match = re1.Match(dataStr);
            if (match.Success)
            {
                // Job status n maps to 3 + n, so "S_JOB_STATUS1" gives 4 and "S_JOB_STATUS64"
                // gives 67.
                DataId = (ushort)(3 + 1 + (ushort.Parse(match.Groups["no"].Value) - 1));
                return true;
            }
            match = re2.Match(dataStr);
            if (match.Success)
            {
                // The server block starts 64 after the job block: "S_SERVER_STATUS1" gives 68.
                DataId = (ushort)(3 + 1 + 64 + (ushort.Parse(match.Groups["no"].Value) - 1));
                return true;
            }
            match = re3.Match(dataStr);
            if (match.Success)
            {
                // The device block starts 16 after the server block: "S_DEVICE_STATUS1" gives 84.
                DataId = (ushort)(3 + 1 + 64 + 16 + (ushort.Parse(match.Groups["no"].Value) - 1));
                return true;
            }
            if (dataStr.Equals("S_MATRIXLED_DISP"))
            {
                // The two matrix LED names come after a further block of 64 and get DataId 148 and
                // 149.
                DataId = (3 + 1 + 64 + 16 + 64);
                return true;
            }
            if (dataStr.Equals("S_MATRIXLED_MODE"))
            {
                DataId = (3 + 1 + 64 + 16 + 64 + 1);
                return true;
            }
            return false;
        }
        private bool IsMatchConst(string dataStr)
        {
            // re1 takes an optional plus and re2 a required minus, both on digits only. re3 and
            // re4 accept any text after their prefix, including nothing.
            Regex re1 = new Regex(@"^" + Regex.Escape("[INT]") + @"(?<const>" + Regex.Escape("+") + @"?[0-9]+)$");
            Regex re2 = new Regex(@"^" + Regex.Escape("[INT]") + @"(?<const>" + Regex.Escape("-") + @"[0-9]+)$");
            Regex re3 = new Regex(@"^" + Regex.Escape("[REAL]") + @"(?<const>.*)$");
            Regex re4 = new Regex(@"^" + Regex.Escape("[STRING]") + @"(?<const>.*)$");

            Match match = re1.Match(dataStr);
            if (match.Success)
            {
                // "[INT]+0042" stores "42" with DataTypeCode 105. The plus sign and the leading
                // zeros are dropped.
                Const = FormulationConstReal(match.Groups["const"].Value);
                DataTypeCode = 105;
                return true;
            }

            match = re2.Match(dataStr);
            if (match.Success)
            {
                // "[INT]-007" stores "-7" with DataTypeCode 103.
                Const = FormulationConstReal(match.Groups["const"].Value);
                DataTypeCode = 103;
                return true;
            }

            match = re3.Match(dataStr);
            if (match.Success)
            {
                // Any text after "[REAL]" returns true. If it is not a number FormulationConstReal
                // accepts, Const becomes empty but DataTypeCode 202 is still set.
                Const = FormulationConstReal(match.Groups["const"].Value);
                DataTypeCode = 202;
                return true;
            }

            match = re4.Match(dataStr);
            if (match.Success)
            {
                // String constants are kept exactly as written, and an empty one is allowed.
                Const = match.Groups["const"].Value;
                DataTypeCode = 301;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites a signed decimal or exponent number into one canonical text form. The steps
        /// are: keep the minus, trim redundant zeros, keep at least one digit on each side of a
        /// dot, and upper-case the exponent marker. Text the pattern rejects yields an empty
        /// string.
        /// </summary>
        private string FormulationConstReal(string str)
        {
            string dest = string.Empty;

            // There must be at least one digit after an optional dot, so "5." and "." fail while
            // ".5" passes. The exponent needs at least one digit.
            Regex re = new Regex(@"^((?<s_minus>-)|\+)?(?<s_num>[0-9]*\.?[0-9]+)((?<e_exponential>[eE])((?<e_minus>-)|\+)?(?<e_num>[0-9]+))?$", RegexOptions.IgnoreCase);
            Match match = re.Match(str);
            if (!match.Success)
            {
                return dest;
            }

            List<string> tokens = new List<string>();;
            string minus = match.Groups["s_minus"].Value;
            string num = match.Groups["s_num"].Value;
            string exponential = match.Groups["e_exponential"].Value;
            string eminus = match.Groups["e_minus"].Value;
            string expNum = match.Groups["e_num"].Value;

            // A leading plus sign is matched but never captured, so it is dropped; only a minus
            // survives.
            if (!string.IsNullOrEmpty(minus))
            {
                tokens.Add(minus);
            }


            // Without a dot, only leading zeros are trimmed: "007" becomes "7" and "100" stays
            // "100".
            if (!num.Contains("."))
            {
                num = num.TrimStart(new char[] { '0' });
            }
            else
            {
                // With a dot, zeros are trimmed from both ends: "007.500" becomes "7.5" and "10.0"
                // becomes "10.".
                num = num.Trim(new char[] { '0' });

                // ".5" becomes "0.5".
                if (num.IndexOf(".") == 0)
                {
                    num = "0" + num;
                }

                // "10." becomes "10.0".
                if ((num.Length - 1) == num.IndexOf("."))
                {
                    num = num + "0";
                }

                // "0.0" trims to ".", then becomes "0." and then "0.0", which is collapsed here to
                // "0".
                if (num.Equals("0.0"))
                {
                    num = "0";
                }
            }

            // An integer made only of zeros trims to nothing and becomes "0". The minus is kept,
            // so "-000" gives "-0".
            if (string.IsNullOrEmpty(num))
            {
                num = "0";
            }
            tokens.Add(num); 


            // If the exponent is all zeros, as in "1e+00", nothing is left and the whole exponent
            // part is omitted, giving "1".
            expNum = expNum.TrimStart(new char[] { '0' });

            if (!string.IsNullOrEmpty(expNum))
            {
                if (!string.IsNullOrEmpty(exponential))
                {
                    // The marker is written as "E". A plus sign in the exponent is dropped, like
                    // the leading one.
                    tokens.Add(exponential.ToUpper());
                }
                if (!string.IsNullOrEmpty(eminus))
                {
                    tokens.Add(eminus);
                }
                tokens.Add(expNum);
            }


            // For example, "+007.500e+03" becomes "7.5E3" and "-.50E-002" becomes "-0.5E-2".
            dest = String.Join("", tokens.ToArray());
            return dest;
        }
        private bool IsMatchMacroDateString(string dataStr)
        {
            Regex re = new Regex(@"^" + Regex.Escape( "[DATESTRING]") + @"(?<const>.*)$");
            Match match = re.Match(dataStr);
            if (match.Success)
            {
                Const = match.Groups["const"].Value;
                DataTypeCode = 301;
                return true;
            }
            return false;
        }
        private bool IsMatchMacroTriggerMonitorDateTime(string dataStr)
        {
            // The four date-time macros share DataTypeCode 401 and differ only by the ClassCode
            // the constructor assigns.
            if (dataStr.Equals("TRIGGER_MONITOR_DATETIME"))
            {
                DataTypeCode = 401;
                return true;
            }
            return false;
        }
        private bool IsMatchMacroTriggerOnDateTime(string dataStr)
        {
            if (dataStr.Equals("TRIGGER_ON_DATETIME"))
            {
                DataTypeCode = 401;
                return true;
            }
            return false;
        }
        private bool IsMatchMacroJobStartDateTime(string dataStr)
        {
            if (dataStr.Equals("JOB_START_DATETIME"))
            {
                DataTypeCode = 401;
                return true;
            }
            return false;
        }
        private bool IsMatchMacroServerDateTime(string dataStr)
        {
            if (dataStr.Equals("SERVER_DATETIME"))
            {
                DataTypeCode = 401;
                return true;
            }
            return false;
        }
        private bool IsMatchMacroFailureAction(string dataStr)
        {
            if (dataStr.Equals("FAILURE_ACTION"))
            {
                DataTypeCode = 104;
                return true;
            }
            return false;
        }
        private bool IsMatchPrecision(string dataStr)
        {
            // The match is exact and case-sensitive. Only DataId is set: 1 for LOW and 2 for HIGH,
            // with ClassCode 302.
            if (dataStr.Equals("[PRECISION]LOW"))
            {
                DataId = 1;
                return true;
            }
            if (dataStr.Equals("[PRECISION]HIGH"))
            {
                DataId = 2;
                return true;
            }
            return false;
        }

    }
}
