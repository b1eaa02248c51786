/*
 * Parses "H:M:S" text with one or two digits per part. There is no range check, so "25:99:99" is
 * accepted as it stands; text that does not match leaves all three values 0.
 */
using System.Text.RegularExpressions;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class CTime
    {
        internal CTime(string dataStr)
        {
            Regex re = new Regex(@"^(?<hour>[0-9]{1,2}):(?<minute>[0-9]{1,2}):(?<second>[0-9]{1,2})$");
            Match match = re.Match(dataStr);
            if (match.Success)
            {
                Hour = ushort.Parse(match.Groups["hour"].Value);
                Minute = ushort.Parse(match.Groups["minute"].Value);
                Second = ushort.Parse(match.Groups["second"].Value);
            }
        }
        internal ushort Hour { get; private set; }
        internal ushort Minute { get; private set; }
        internal ushort Second { get; private set; }
    }
}
