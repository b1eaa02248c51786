/*
 * Holds the CSV-import validators for device tags, device tag components, local variables and
 * global variables, with one static class per record kind. Each Check method takes a cell string
 * with its DataRow and CSVExDefine.CID and passes them to CheckNumber, CheckString or CheckList on
 * CheckCommon, together with a fixed key or one of the class's allowed-value lists. It returns
 * that UInt16 status unchanged. Only two methods, the device tag component's tag number and target
 * device number checks, add a second reference-existence check, and that check runs only when the
 * numeric check returns ErrorMessageDef.CHECK_ERROR.OK. The OrderedDictionary tables pair the same
 * strings as the lists with UInt16 codes from DATACLASSDef.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using CommonDefine;
using DataAccessLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using CLRWrapperMESIFLIB;
using GlobalMisc;
using ModelDef;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    // 装置タグ
    internal static class CSVImDeviceTag
    {
        /// <summary>
        /// Maps each array-type string to its DATACLASSDef.ARRAY_TYPE code. OrderedDictionary
        /// stores values as object, so each entry is a boxed UInt16 and must be unboxed as UInt16;
        /// unboxing it as int throws InvalidCastException. Its keys match listArrayType in content
        /// and order, so a new array type has to be added to both.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicArrayType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrCONTINUOUS,(UInt16)DATACLASSDef.ARRAY_TYPE.CONTINUOUS},
                {CSVExDefine.StrBLOCK,(UInt16)DATACLASSDef.ARRAY_TYPE.BLOCK},
            };
        /// <summary>
        /// Allowed values for the protect-data-writing column; CheckList gets this list, so only
        /// these two strings pass. The same disable/enable pair is repeated as separate list
        /// instances for the array-tag and block-size columns, so editing one list leaves the other
        /// columns' choices unchanged.
        /// </summary>
        static internal List<string> listProtectDataWriting = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };
        static internal List<string> listArrayTagSetting = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };
        /// <summary>
        /// Holds the same two strings, in the same order, as the keys of dicArrayType.
        /// CheckArrayType validates against this list, while the dictionary pairs each string with
        /// its code.
        /// </summary>
        static internal List<string> listArrayType = new List<string>()
        {
            CSVExDefine.StrCONTINUOUS,
            CSVExDefine.StrBLOCK,
        };
        static internal List<string> listSpecifyBlockSize = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };

        /// <summary>
        /// Numeric check under "DEVICE_TAG_ID". Unlike CSVImDeviceTagComponent.CheckTagNo, no
        /// reference-existence check follows, so the status from CheckNumber is final.
        /// </summary>
        static internal UInt16 CheckTagNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // 装置タグ番号
            return CheckCommon.CheckNumber("DEVICE_TAG_ID", str, row, cid);
        }
        static internal UInt16 CheckTagName(string str, DataRow row, CSVExDefine.CID cid)
        {
            // 装置タグ名
            return CheckCommon.CheckString("DEVICE_TAG_NAME", str, row, cid); 
        }
        static internal UInt16 CheckComment(string str, DataRow row, CSVExDefine.CID cid)
        {
            // コメント
            return CheckCommon.CheckString("DEVICETAG_COMMENT", str, row, cid); 
        }
        /// <summary>
        /// Membership check against listProtectDataWriting; the cell must be one of its two
        /// strings.
        /// </summary>
        static internal UInt16 CheckProtectDataWriting(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listProtectDataWriting, str, row, cid);
        }
        static internal UInt16 CheckArrayTagSetting(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listArrayTagSetting, str, row, cid);
        }
        /// <summary>
        /// Array size goes through the numeric check with key "ARY_SZ". This method itself does not
        /// read the row's array-tag or block settings before checking.
        /// </summary>
        static internal UInt16 CheckArraySize(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("ARY_SZ", str, row, cid);
        }
        static internal UInt16 CheckArrayType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listArrayType, str, row, cid);
        }
        /// <summary>
        /// Whether a block size is specified is a list check. The block size itself is checked
        /// separately by CheckArrayBlockSize, and neither method uses the other's result.
        /// </summary>
        static internal UInt16 CheckSpecifyBlockSize(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listSpecifyBlockSize, str, row, cid);
        }

        // ブロックサイズ
        static internal UInt16 CheckArrayBlockSize(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("BLOCK_SIZE", str, row, cid);
        }
    }
    // 装置タグ・コンポーネント
    internal static class CSVImDeviceTagComponent
    {
        /// <summary>
        /// Component data types mapped to boxed UInt16 DATACLASSDef.DataType codes. There are
        /// eleven entries, three more than the variable classes below (Str16BCD, Str32BCD and
        /// StrSJIS), so those three types pass only for components.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicDataType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrBIT,(UInt16)DATACLASSDef.DataType.Bit},
                {CSVExDefine.StrUWORD,(UInt16)DATACLASSDef.DataType.UWord},
                {CSVExDefine.StrUDWORD,(UInt16)DATACLASSDef.DataType.UDWord},
                {CSVExDefine.StrWORD,(UInt16)DATACLASSDef.DataType.Word},
                {CSVExDefine.StrDWORD,(UInt16)DATACLASSDef.DataType.DWord},
                {CSVExDefine.StrSINGLE,(UInt16)DATACLASSDef.DataType.Single},
                {CSVExDefine.StrDOUBLE,(UInt16)DATACLASSDef.DataType.Double},
                {CSVExDefine.Str16BCD,(UInt16)DATACLASSDef.DataType.BCD16},
                {CSVExDefine.Str32BCD,(UInt16)DATACLASSDef.DataType.BCD32},
                {CSVExDefine.StrUNICODE,(UInt16)DATACLASSDef.DataType.Unicode},
                {CSVExDefine.StrSJIS,(UInt16)DATACLASSDef.DataType.JisString},
            };

        /// <summary>
        /// Must hold exactly the keys of dicDataType in the same order. CheckDataType tests against
        /// this list, so a type added only to the dictionary is still rejected on import.
        /// </summary>
        static internal List<string> listDataType = new List<string>()
        {
            CSVExDefine.StrBIT,
            CSVExDefine.StrUWORD,
            CSVExDefine.StrUDWORD,
            CSVExDefine.StrWORD,
            CSVExDefine.StrDWORD,
            CSVExDefine.StrSINGLE,
            CSVExDefine.StrDOUBLE,
            CSVExDefine.Str16BCD,
            CSVExDefine.Str32BCD,
            CSVExDefine.StrUNICODE,
            CSVExDefine.StrSJIS,
        };
        /// <summary>
        /// Two-stage check. The cell must first pass the numeric check under "DEVICE_TAG_ID", and
        /// only then is CheckReferenceDeviceTag asked whether the referenced device tag exists.
        /// Running the numeric check first keeps a non-numeric string out of the reference lookup.
        /// </summary>
        static internal UInt16 CheckTagNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ①．装置タグ番号
            UInt16 intCheckRet = CheckCommon.CheckNumber("DEVICE_TAG_ID", str, row, cid);
            // On any status other than OK, that status is returned as is. For example, a cell of
            // "abc" returns whatever CheckNumber reported, and CheckReferenceDeviceTag is never
            // called.
            if (intCheckRet == (UInt16)ErrorMessageDef.CHECK_ERROR.OK)
            {
                // ⑨．参照する装置タグ番号の存在チェック
                intCheckRet = CheckCommon.CheckReferenceDeviceTag(str, row, cid);
            }
            // Holds the numeric error, or the reference-check result when the number passed.
            return intCheckRet;
        }
        /// <summary>
        /// Plain numeric check; this method does not look for duplicates or references.
        /// </summary>
        static internal UInt16 CheckComponentNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ②．装置タグ・コンポーネント番号
            return CheckCommon.CheckNumber("DEVICE_TAG_COMPONENT_ID", str, row, cid);
        }
        static internal UInt16 CheckComponentName(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ③．装置タグ・コンポーネント名称
            return CheckCommon.CheckString("DEVICE_TAG_COMPONENT_NAME", str, row, cid); ;
        }
        /// <summary>
        /// Same two-stage pattern as CheckTagNo. The numeric check uses "DEVICES_ID", the key
        /// CSVImTargetDevice.CheckTargetDeviceNo also uses, and then CheckReferenceDevice confirms
        /// that the referenced target device exists.
        /// </summary>
        static internal UInt16 CheckTargetDeviceNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ④．参照するターゲットデバイス番号
            UInt16 intCheckRet = CheckCommon.CheckNumber("DEVICES_ID", str, row, cid);
            // The reference check runs only on a valid number; otherwise the numeric status
            // stands.
            if (intCheckRet == (UInt16)ErrorMessageDef.CHECK_ERROR.OK)
            {
                // ⑪．参照するターゲットデバイス番号の存在チェック
                intCheckRet = CheckCommon.CheckReferenceDevice(str, row, cid);
            }
            return intCheckRet;
        }
        static internal UInt16 CheckDeviceMemory(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ⑥．転送先のデバイスメモリ名称
            return CheckCommon.CheckString("DEVICE_MEMORY_NAME", str, row, cid);
        }
        /// <summary>
        /// Validated against this class's eleven-entry listDataType, not the eight-entry variable
        /// lists.
        /// </summary>
        static internal UInt16 CheckDataType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listDataType, str, row, cid);
        }
        /// <summary>
        /// String size is a numeric check under "STR_SZ", the same key the local and global
        /// variable checks use. This method does not read the row's data type before checking.
        /// </summary>
        static internal UInt16 CheckLength(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ⑧．ストリングサイズ
            return CheckCommon.CheckNumber("STR_SZ", str, row, cid);
        }
        static internal UInt16 CheckGlobalLabel(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ⑨．グローバルラベル
            return CheckCommon.CheckString("GLOBAL_LABEL_NAME", str, row, cid);
        }
    }
    // ローカル変数
    internal static class CSVImLocalVariable
    {
        /// <summary>
        /// Eight data types for local variables, the same pairs as CSVImGlobalVariable.dicDataType.
        /// The Str16BCD, Str32BCD and StrSJIS entries of the component table are absent here, so
        /// such a value fails CheckDataType.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicDataType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrBIT,(UInt16)DATACLASSDef.DataType.Bit},
                {CSVExDefine.StrUWORD,(UInt16)DATACLASSDef.DataType.UWord},
                {CSVExDefine.StrUDWORD,(UInt16)DATACLASSDef.DataType.UDWord},
                {CSVExDefine.StrWORD,(UInt16)DATACLASSDef.DataType.Word},
                {CSVExDefine.StrDWORD,(UInt16)DATACLASSDef.DataType.DWord},
                {CSVExDefine.StrSINGLE,(UInt16)DATACLASSDef.DataType.Single},
                {CSVExDefine.StrDOUBLE,(UInt16)DATACLASSDef.DataType.Double},
                {CSVExDefine.StrUNICODE,(UInt16)DATACLASSDef.DataType.Unicode},
            };
        
        /// <summary>
        /// Keeps the same strings, in the same order, as dicDataType above.
        /// </summary>
        static internal List<string> listDataType = new List<string>()
        {
            CSVExDefine.StrBIT,
            CSVExDefine.StrUWORD,
            CSVExDefine.StrUDWORD,
            CSVExDefine.StrWORD,
            CSVExDefine.StrDWORD,
            CSVExDefine.StrSINGLE,
            CSVExDefine.StrDOUBLE,
            CSVExDefine.StrUNICODE,
        };
        /// <summary>
        /// Numeric check under "LCL_VAR_ID".
        /// </summary>
        static internal UInt16 CheckVariableNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ①．ローカル変数 番号
            return CheckCommon.CheckNumber("LCL_VAR_ID", str, row, cid);
        }
        static internal UInt16 CheckVariableName(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ②．ローカル変数名称
            return CheckCommon.CheckString("LCL_VAR_NM", str, row, cid);
        }
        /// <summary>
        /// Passes the key "VARIABLE_COMMENT", the same key CSVImGlobalVariable.CheckComment passes.
        /// </summary>
        static internal UInt16 CheckComment(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ③．コメント
            return CheckCommon.CheckString("VARIABLE_COMMENT", str, row, cid);
        }
        /// <summary>
        /// Only the eight strings in this class's listDataType pass.
        /// </summary>
        static internal UInt16 CheckDataType(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ④．データタイプ 値
            return CheckCommon.CheckList(listDataType, str, row, cid);
        }
        static internal UInt16 CheckLength(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ⑤．ストリングサイズ
            return CheckCommon.CheckNumber("STR_SZ", str, row, cid);
        }
    }
    // グローバル変数
    internal static class CSVImGlobalVariable
    {
        /// <summary>
        /// Same eight entries as CSVImLocalVariable.dicDataType. The two tables are separate
        /// objects, so a change to one does not reach the other.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicDataType
           = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrBIT,(UInt16)DATACLASSDef.DataType.Bit},
                {CSVExDefine.StrUWORD,(UInt16)DATACLASSDef.DataType.UWord},
                {CSVExDefine.StrUDWORD,(UInt16)DATACLASSDef.DataType.UDWord},
                {CSVExDefine.StrWORD,(UInt16)DATACLASSDef.DataType.Word},
                {CSVExDefine.StrDWORD,(UInt16)DATACLASSDef.DataType.DWord},
                {CSVExDefine.StrSINGLE,(UInt16)DATACLASSDef.DataType.Single},
                {CSVExDefine.StrDOUBLE,(UInt16)DATACLASSDef.DataType.Double},
                {CSVExDefine.StrUNICODE,(UInt16)DATACLASSDef.DataType.Unicode},
            };

        static internal List<string> listDataType = new List<string>()
        {
            CSVExDefine.StrBIT,
            CSVExDefine.StrUWORD,
            CSVExDefine.StrUDWORD,
            CSVExDefine.StrWORD,
            CSVExDefine.StrDWORD,
            CSVExDefine.StrSINGLE,
            CSVExDefine.StrDOUBLE,
            CSVExDefine.StrUNICODE,
         };
        /// <summary>
        /// Numeric check under "GLBL_VAR_ID".
        /// </summary>
        static internal UInt16 CheckVariableNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ①．グローバル変数 番号
            return CheckCommon.CheckNumber("GLBL_VAR_ID", str, row, cid);
        }
        static internal UInt16 CheckVariableName(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ②．グローバル変数名称
            return CheckCommon.CheckString("GLBL_VAR_NM", str, row, cid);
        }
        static internal UInt16 CheckComment(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ③．コメント
            return CheckCommon.CheckString("VARIABLE_COMMENT", str, row, cid);
        }
        /// <summary>
        /// Membership check against this class's eight-entry listDataType.
        /// </summary>
        static internal UInt16 CheckDataType(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ④．データタイプ 値
            return CheckCommon.CheckList(listDataType,str, row, cid);
        }
        /// <summary>
        /// Same "STR_SZ" numeric check as the local variable and component string sizes.
        /// </summary>
        static internal UInt16 CheckLength(string str, DataRow row, CSVExDefine.CID cid)
        {
            // ⑤．ストリングサイズ
            return CheckCommon.CheckNumber("STR_SZ", str, row, cid);
        }
    }

}
