/*
 * Converts the text fields of a target server entry into the values stored for import, one static
 * accessor per column. Each accessor casts the InfoBase it receives to InfoPjdServers, so it must
 * be given that type, or the cast yields null and the member access throws. Numeric text is parsed
 * as UInt16, with 0 as the fallback. Code-like text is mapped through CSVImTargetServer or
 * CSVImCommon lookups, each falling back to a fixed default entry. The notice destination values
 * are passed through without conversion.
 */
using System;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImPjdServers
    {
        internal static object GetServerId(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // Text that is not a UInt16 (empty, negative, or above 65535) leaves the value at 0.
            object value = 0;
            UInt16 value2;
            if (UInt16.TryParse(info.TargetServerNo, out value2))
            {
                value = value2;
            }
            return value;
        }

        internal static object GetServerName(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.TargetServerName;
        }

        internal static object GetComment(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.Comment;
        }
        internal static object GetServerTypeCode(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // An unknown server type falls back to the entry stored under key 0, so the import
            // never fails on this column.
            object value = CSVImTargetServer.dicServerType[0];
            if (CSVImTargetServer.dicServerType.Contains(info.ServerType))
            {
                value = CSVImTargetServer.dicServerType[info.ServerType];
            }
            return value;
        }

        internal static object GetAccessTypeCode(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // Unrecognised access type text falls back to the key-0 entry, the same way the server
            // type does.
            object value = CSVImTargetServer.dicAccessType[0];
            if (CSVImTargetServer.dicAccessType.Contains(info.AccessType))
            {
                value = CSVImTargetServer.dicAccessType[info.AccessType];
            }
            return value;
        }

        internal static object GetIpAddress(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.IpAddress;
        }

        /// <summary>
        /// Parses the port text with the same UInt16 rule, so "65536" or an empty string gives 0.
        /// </summary>
        internal static object GetPortMum(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = 0;
            UInt16 value2;
            if (UInt16.TryParse(info.PortNum, out value2))
            {
                value = value2;
            }
            return value;
        }

        /// <summary>
        /// The communication timeout text follows the same rule: a non-UInt16 value gives 0.
        /// </summary>
        internal static object GetTimeout(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = 0;
            UInt16 value2;
            if (UInt16.TryParse(info.CommunicationTimeout, out value2))
            {
                value = value2;
            }
            return value;
        }

        /// <summary>
        /// The database access timeout text follows the same rule: a non-UInt16 value gives 0.
        /// </summary>
        internal static object GetDbTimeout(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = 0;
            UInt16 value2;
            if (UInt16.TryParse(info.DbAccessTimeout, out value2))
            {
                value = value2;
            }
            return value;
        }

        internal static object GetDataSourceName(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.DataSourceName;
        }

        internal static object GetUserName(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.UserName;
        }

        internal static object GetPassword(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;
            return info.Password;
        }

        internal static object GetDbTypeCode(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // Unrecognised database type text falls back to the key-0 entry.
            object value = CSVImTargetServer.dicDatabaseType[0];
            if (CSVImTargetServer.dicDatabaseType.Contains(info.DatabaseType))
            {
                value = CSVImTargetServer.dicDatabaseType[info.DatabaseType];
            }
            return value;
        }

        internal static object GetErrorNoticeFlg(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // Unrecognised flag text defaults to the DISABLE entry, so only a known key can enable
            // error notification.
            object value = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.NotifyAccessError))
            {
                value = CSVImCommon.dicFlag[info.NotifyAccessError];
            }
            return value;
        }

        internal static object GetStateClassCode(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            // The notice destination's class code, data tag ID and data ID are passed through
            // unchanged from NoticeDst.
            object value = info.NoticeDst.ClassCode;
            return value;
        }

        internal static object GetStateDataTagId(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = info.NoticeDst.DataTagId;
            return value;
        }

        internal static object GetStateDataId(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = info.NoticeDst.DataId;
            return value;
        }

        /// <summary>
        /// The order comes from the server number text under the same parse rule, so server "5"
        /// gets order 5.
        /// </summary>
        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdServers info = infoBase as InfoPjdServers;

            object value = 0;
            UInt16 value2;
            if (UInt16.TryParse(info.TargetServerNo, out value2))
            {
                value = value2;
            }
            return value;
        }

        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // The delete flag is always 0 for imported servers.
            object value = 0;
            return value;
        }
    }
}
