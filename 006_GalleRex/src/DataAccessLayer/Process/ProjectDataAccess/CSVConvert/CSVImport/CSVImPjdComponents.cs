/*
 * Conversion rules for COMPONENTS.csv: each static method casts the current InfoBase to
 * InfoPjdComponents and returns one column value as an object. The as cast yields null for any
 * other InfoBase type, so the member access that follows throws. Numeric text is parsed with
 * ushort.TryParse and falls back to the int 0 when it is empty, non-numeric or outside 0 to 65535,
 * so the boxed type is ushort on success and int on fallback.
 */
using System;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    ///COMPONENTS.csv用の変換ルールクラス
    /// </summary>
    static class CSVImPjdComponents
    {
        static internal object GetTopAddress(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            // Upper-cases the address text; for example "ab1" becomes "AB1". A null DeviceMemory
            // throws.
            return infoPjd.DeviceMemory.ToUpper();
        }

        static internal object GetStringSize(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = 0;
            // A string size is produced only for the UNICODE and SJIS types: DataType "SJIS" with
            // Length "32" gives ushort 32, while any other type gives 0 whatever Length holds.
            if ("UNICODE" == infoPjd.DataType || "SJIS" == infoPjd.DataType)
            {
                ushort tmpVal;
                if (ushort.TryParse(infoPjd.Length, out tmpVal))
                {
                    returnVal = tmpVal;
                }
            }
            return returnVal;
        }
        static internal object GetDataSize(InfoBase info)
        {
            //DBNull.Valueを返すよ
            return DBNull.Value;
        }
        static internal object GetTagId(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = 0;
            ushort tmpVal;
            if (ushort.TryParse(infoPjd.TagNo, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetComponentId(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = 0;
            ushort tmpVal;
            if (ushort.TryParse(infoPjd.ComponentNo, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetComponentName(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = infoPjd.ComponentName;
            return returnVal;
        }
        static internal object GetDeviceId(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = 0;
            ushort tmpVal;
            if (ushort.TryParse(infoPjd.TargetDeviceNo, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetDataTypeCode(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            // Starts from the entry looked up with 0 and replaces it only when DataType is a key
            // of dicDataType, so an unknown type name maps to that default.
            object returnVal = CSVImDeviceTagComponent.dicDataType[0];
            if (CSVImDeviceTagComponent.dicDataType.Contains(infoPjd.DataType))
            {
                returnVal = CSVImDeviceTagComponent.dicDataType[infoPjd.DataType];
            }
            return returnVal;
        }
        static internal object GetOrder(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            object returnVal = 0;
            ushort tmpVal;
            // Uses ComponentNo, just as GetComponentId does, so the order always equals the
            // component number, or 0 when it does not parse.
            if (ushort.TryParse(infoPjd.ComponentNo, out tmpVal))
            {
                returnVal = tmpVal;
            }
            return returnVal;
        }
        static internal object GetDeleteFlg(InfoBase info)
        {
            // Every imported component is written with a delete flag of 0, independent of the
            // info.
            return 0;
        }
        static internal object GetGlobalLabel(InfoBase info)
        {
            InfoPjdComponents infoPjd = info as InfoPjdComponents;
            return infoPjd.GlobalLabel;
        }
    }
}
