/*
 * Works out data types for variables being converted and decides how each one is carried over.
 * Type codes come from parameter type names, field definition rows, tag values and element type
 * names; several codes can be merged into one, and GetConversionType compares a prior type with a
 * post type to choose a new, replaced or referenced variable. Prior codes run 0 to 4 (Reserve,
 * Bit, Dword, Double, String), while post codes are 101, 103, 202 and 301, which
 * GetPostVariableName assigns and GetVariableSize and GetDataTypeName read. During merging,
 * strings are carried as 4000 plus their size so the size survives comparison, and they are
 * unpacked before returning. The static table m_DtVariablesConversion is grouped by prior variable
 * name into m_sameNameVariable, so CreateVariableNameList has to run before
 * GetSameNameVariableLists returns current groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    public class VariablesJudgeUtility : VariablesConversionAccessor
    {
        #region 定数
        /// <summary>
        /// Tag class codes compared against tagType in GetDataTypeByTagValue; 0 means the value is
        /// an element DataRow rather than a literal.
        /// </summary>
        public static readonly ushort TAG_CLASS_ELEMENT = 0;        //要素（固定値）

        public static readonly ushort TAG_CLASS_CODE_DATE = 1;      //日時値
        public static readonly ushort TAG_CLASS_CODE_DATE_STR = 2;  //日時文字列
        public static readonly ushort TAG_CLASS_CODE_NUMBER = 3;    //数値
        public static readonly ushort TAG_CLASS_CODE_STRING = 4;    //文字値
        public static readonly ushort TAG_CLASS_CODE_VARIABLE = 5;  //変数

        /// <summary>
        /// Prior data type codes. The numeric ones are ordered Bit &lt; Dword &lt; Double, so
        /// Math.Max in GetDataTypeByCombination picks the wider type.
        /// </summary>
        public static readonly ushort DATA_TYPE_CODE_RESERVE = 0;      //リザーブ
        public static readonly ushort DATA_TYPE_CODE_BIT = 1;          //Bit
        public static readonly ushort DATA_TYPE_CODE_DWORD = 2;        //Dword
        public static readonly ushort DATA_TYPE_CODE_DOUBLE = 3;       //Double
        public static readonly ushort DATA_TYPE_CODE_STRING = 4;       //String

        //返却値用データ型
        public static readonly double DWORD_VALUE_MIN = -2147483648;
        /// <summary>
        /// Together with DWORD_VALUE_MIN these bounds match the Int32 range; GetDataTypeByTagValue
        /// treats integer literals outside it as Double.
        /// </summary>
        public static readonly double DWORD_VALUE_MAX = 2147483647;
        public static readonly ushort STRING_SIZE_MAX = 32;

        /// <summary>
        /// Strings are packed as 4000 plus their size so the size survives comparison and merging;
        /// a 12-character string becomes 4012, and value % 4000 recovers 12.
        /// </summary>
        public static readonly ushort DATA_TYPE_CODE_STRING_0 = 4000; //文字列(0Byte)

        /// <summary>
        /// Results returned by GetConversionType.
        /// </summary>
        public static readonly ushort CONVERT_TYPE_NEW = 1;           //新規変数として変換
        public static readonly ushort CONVERT_TYPE_REPLACE = 2;       //置き換えて変換
        public static readonly ushort CONVERT_TYPE_REFERENCE = 3;     //参照形で変換

        /// <summary>
        /// Compared with the post variable type column in GetPostVariableName; only GLOBAL changes
        /// the generated name.
        /// </summary>
        public static readonly ushort VARIABLE_TYPE_NONE = 0;    //変数なし
        public static readonly ushort VARIABLE_TYPE_LOCAL = 1;   //ローカル変数
        public static readonly ushort VARIABLE_TYPE_GLOBAL = 2;  //グローバル変数

        /// <summary>
        /// Data class codes; 8 and 9 (the MOD operands) force CONVERT_TYPE_NEW in
        /// GetConversionType.
        /// </summary>
        public static readonly ushort DATA_CLASS_CODE_CONDITION = 1;       //Ⅰ）条件式
        public static readonly ushort DATA_CLASS_CODE_ALLOCATION = 2;      //Ⅱ）割当式
        public static readonly ushort DATA_CLASS_CODE_RETURN = 3;          //Ⅲ-1.戻り値
        public static readonly ushort DATA_CLASS_CODE_PARAM = 4;           //Ⅲ-2.入出力パラメータ
        public static readonly ushort DATA_CLASS_CODE_ASSIGN_TAG = 5;      //Ⅳ）タグ割当式1,Ⅵ_1) タグ割当式2
        public static readonly ushort DATA_CLASS_CODE_OPERATION_L_TAG = 6; //Ⅴ_1) 演算先左辺
        public static readonly ushort DATA_CLASS_CODE_OPERATION_R_TAG = 7; //Ⅴ_2) 演算先右辺
        public static readonly ushort DATA_CLASS_CODE_OPERATION_L_TAG_MOD = 8; //Ⅴ_1) 演算先左辺(MOD)
        public static readonly ushort DATA_CLASS_CODE_OPERATION_R_TAG_MOD = 9; //Ⅴ_2) 演算先右辺(MOD)
        public static readonly ushort DATA_CLASS_CODE_ASSIGN_TAG_SIZE_OVER = 10; //Ⅳ）タグ割当式1,Ⅵ_1) タグ割当式2 

        public static readonly ushort OPERATOR_CODE_NONE = 0;     //OPERATOR_CODE_NONE
        public static readonly ushort OPERATOR_CODE_ADD = 1;      //＋
        public static readonly ushort OPERATOR_CODE_SUB = 2;      //－
        public static readonly ushort OPERATOR_CODE_MULTI = 3;    //＊
        public static readonly ushort OPERATOR_CODE_DIVIDE = 4;   //／
        public static readonly ushort OPERATOR_CODE_MOD = 5;      //％

        /// <summary>
        /// IsActionTypeDb returns false only for these two codes.
        /// </summary>
        public static readonly ushort ACTION_TYPE_CODE_OPERATION = 3;  //演算実行
        public static readonly ushort ACTION_TYPE_CODE_PROCEDURE = 6;  //プロシージャ起動

        public static readonly ushort LOCAL_VARIABLES_SIZE_MAX = 2048;
        public static readonly ushort GLOBAL_VARIABLES_SIZE_MAX = 8192;
        #endregion

        #region 項目名定数

        /// <summary>
        /// テーブル名
        /// IN/OUT
        /// </summary>
        public static readonly string ColumnAccessFieldTableName = "ACS_TBL_NM";

        /// <summary>
        /// アクセス対象字段名
        /// IN/OUT/IN_OUT
        /// </summary>
        public static readonly string ColumnAccessFieldName = "ACS_FIELD_NM";

        /// <summary>
        /// ACTION NO
        /// PROCEDURE_DEFINE
        /// </summary>
        public static readonly string ColumnActionNo = "ACT_NO";

        /// <summary>
        /// データ型コード
        /// PROCEDURE_DEFINE
        /// </summary>
        public static readonly string ColumnDataTypeCode = "DT_TP_CD";

        /// <summary>
        /// 文字列サイズ
        /// PROCEDURE_DEFINE
        /// </summary>
        public static readonly string ColumnStringSize = "STR_SZ";

        /// <summary>
        /// サーバーID
        /// </summary>
        public static readonly string ColumnServerId = "SVR_ID";

        #endregion


        #region 取得メソッド

        /// <summary>
        /// パラメータ型よりデータ型を取得
        /// </summary>
        /// <param name="paramType">パラメータ型</param>
        /// <param name="stringSize">文字列サイズ</param>
        /// <returns>データ型コード</returns>
        public static ushort GetParamDataType(string paramType, out ushort stringSize)
        {
            // Any paramType not listed, including null, falls to default and yields Reserve with
            // size 0.
            ushort dataType = DATA_TYPE_CODE_RESERVE;
            stringSize = 0;


            switch (paramType)
            {
                case "RETURN":
                    dataType = DATA_TYPE_CODE_DWORD;
                    break;
                case "ININTEGER":
                case "OUTINTEGER":
                case "INOUTINTEGER":
                    dataType = DATA_TYPE_CODE_DWORD;
                    break;
                case "INDECIMAL":
                case "OUTDECIMAL":
                case "INOUTDECIMAL":
                    dataType = DATA_TYPE_CODE_DOUBLE;
                    break;
                case "INSTRING":
                case "OUTSTRING":
                case "INOUTSTRING":
                    dataType = DATA_TYPE_CODE_STRING;
                    // String parameters report a size of 1, not a real length.
                    stringSize = 1;
                    break;
                default:
                    dataType = DATA_TYPE_CODE_RESERVE;
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// メソッドの利用項目名取得（データ型の判定）
        /// </summary>
        /// <param name="drFieldTypes">利用項目名テーブル行</param>
        /// <returns>データ型</returns>
        public static ushort GetFieldType(DataRow[] drFieldTypes, out ushort stringSize)
        {
            // Each row must hold boxed ushort values in DT_TP_CD and STR_SZ; the unboxing casts
            // below throw InvalidCastException for any other stored type.
            ushort dataType = DATA_TYPE_CODE_RESERVE;
            stringSize = 0;
            List<ushort> dataTypeList = new List<ushort>();

            foreach (DataRow column in drFieldTypes)
            {
                dataType = (ushort)column[ColumnDataTypeCode];
                if (DATA_TYPE_CODE_STRING == dataType)
                {
                    // String rows are packed as 4000 + STR_SZ so the combination logic can compare
                    // sizes; STR_SZ 20 gives 4020.
                    dataType = (ushort)(DATA_TYPE_CODE_STRING_0 + (ushort)column[ColumnStringSize]);
                }
                dataTypeList.Add(dataType);
            }

            // A single row is used as is. Zero rows or several rows go through
            // GetDataTypeByCombination, which returns Reserve for an empty list.
            if (1 == dataTypeList.Count)
            {
                dataType = dataTypeList[0];
            }
            else
            {
                dataType = GetDataTypeByCombination(dataTypeList, out stringSize);
            }

            // Unpacks a packed string code: 4020 gives size 20 and code String. A zero-size string
            // packs to exactly 4000, fails the strict comparison, and is returned as 4000 with
            // size 0. On the several-row path the combination has already unpacked, so its String
            // (4) passes through.
            if (DATA_TYPE_CODE_STRING_0 < dataType)
            {
                stringSize = (ushort)(dataType % DATA_TYPE_CODE_STRING_0);
                dataType = DATA_TYPE_CODE_STRING;
            }

            return dataType;
        }

        /// <summary>
        /// タグ処理項目よりタグ情報を元にデータ型を取得
        /// </summary>
        /// <param name="tagType">タグの種類を示すコード</param>
        /// <param name="value">値</param>
        /// <returns>データ型</returns>
        public static ushort GetDataTypeByTagValue(ushort tagType, object value, out ushort stringSize)
        {
            ushort dataType = DATA_TYPE_CODE_RESERVE;
            stringSize = 0;

            if (TAG_CLASS_CODE_NUMBER == tagType)
            {
                // For number tags, only an optional sign followed by digits is an integer
                // candidate. "+123" matches; "1.5" or "1e3" do not and become Double. value must
                // not be null here.
                bool getStringFlg = Regex.IsMatch(value.ToString(), @"^[+-]?\d+$");
                if (getStringFlg)
                {
                    // Integer text outside the Int32 range, such as "2147483648", is demoted to
                    // Double.
                    if ((DWORD_VALUE_MIN > double.Parse(value.ToString()))
                        || (DWORD_VALUE_MAX < double.Parse(value.ToString())))
                    {
                        getStringFlg = false;
                    }
                }
                if (getStringFlg)
                {
                    dataType = DATA_TYPE_CODE_DWORD;
                }
                else
                {
                    dataType = DATA_TYPE_CODE_DOUBLE;
                }
            }
            else if ((TAG_CLASS_CODE_STRING == tagType) || (TAG_CLASS_CODE_DATE_STR == tagType))
            {
                dataType = DATA_TYPE_CODE_STRING;
                // String and date-string tags use the text length as the size. A length over 65535
                // wraps in the ushort cast.
                stringSize = (ushort)value.ToString().Length;
            }
            else if (TAG_CLASS_CODE_DATE == tagType)//20140119 データ型定義仕様修正
            {
                dataType = DATA_TYPE_CODE_RESERVE;
            }
            else if (TAG_CLASS_ELEMENT == tagType)
            {
                // For element tags, value must be a DataRow. Its type name is mapped by
                // GetDataTypeCodeByElement, and for String its length column is read with
                // ushort.Parse, which throws on empty or non-numeric text.
                DataRow element = (DataRow)value;
                string dateType = element[ConstNameMup.ColumnDataType].ToString();
                dataType = GetDataTypeCodeByElement(dateType);
                if (DATA_TYPE_CODE_STRING == dataType)
                {
                    stringSize = ushort.Parse(element[ConstNameMup.ColumnStrLength].ToString());
                }
            }

            return dataType;
        }

        /// <summary>
        /// 要素データ型名よりデータ型コードを取得する
        /// </summary>
        /// <param name="dataTypeName">データ型名</param>
        /// <returns>データ型コード</returns>
        public static ushort GetDataTypeCodeByElement(string dataTypeName)
        {
            // Matches are exact and case-sensitive. SingleWord, DoubleWord and both BCD widths all
            // map to Dword; any other name gives Reserve.
            if ("Bit" == dataTypeName)
            {
                return DATA_TYPE_CODE_BIT;
            }
            else if (("SingleWord" == dataTypeName) || ("DoubleWord" == dataTypeName)
                || ("16BitBcd" == dataTypeName) || ("32BitBcd" == dataTypeName))
            {
                return DATA_TYPE_CODE_DWORD;
            }
            else if ("RealNumber" == dataTypeName)
            {
                return DATA_TYPE_CODE_DOUBLE;
            }
            else if ("String" == dataTypeName)
            {
                return DATA_TYPE_CODE_STRING;
            }
            return DATA_TYPE_CODE_RESERVE;
        }

        /// <summary>
        /// 利用項目名データ型取得（2つ以上の利用項目名情報から取得）
        /// </summary>
        /// <param name="dataTypeList">利用項目名リスト</param>
        /// <param name="stringSize">文字列サイズ</param>
        /// <returns>データ型</returns>
        public static ushort GetDataTypeByCombination(List<ushort> dataTypeList, out ushort stringSize)
        {
            // Folds the list left to right into one code held in tmpDataType. Reserve there means
            // there is no result yet, so the next element simply becomes the result.
            ushort tmpDataType = DATA_TYPE_CODE_RESERVE;

            stringSize = 0;
            bool breakFlg;

            foreach (ushort dataType in dataTypeList)
            {
                breakFlg = false;

                // ①置換後変数＝リザーブの場合にまわす
                if (DATA_TYPE_CODE_RESERVE == tmpDataType)
                {
                    tmpDataType = dataType;
                    continue;
                }

                // ②置換後変数＜＞リザーブ かつ 置換前変数＞文字列の場合
                if (tmpDataType >= DATA_TYPE_CODE_BIT && tmpDataType <= DATA_TYPE_CODE_DOUBLE)
                {
                    //置換前変数＞数値列
                    if (dataType >= DATA_TYPE_CODE_BIT && dataType <= DATA_TYPE_CODE_DOUBLE)
                    {
                        tmpDataType = Math.Max(dataType, tmpDataType);
                    }
                    //置換後変数＞文字列の場合、　置換後変数＝リザーブ
                    else if (DATA_TYPE_CODE_STRING_0 < dataType)
                    {
                        tmpDataType = DATA_TYPE_CODE_RESERVE;
                        breakFlg = true;
                    }
                    //置換後変数＝リザーブの場合はskip
                    else if (DATA_TYPE_CODE_RESERVE == dataType)
                    {
                        continue;
                    }
                    else
                    {
                        // Any other element, such as a plain 4 or an exact 4000, resets the result
                        // to Reserve without stopping, so the following element starts a fresh
                        // result.
                        tmpDataType = DATA_TYPE_CODE_RESERVE;
                    }

                }

                // ②置換後変数＜＞リザーブ かつ 置換前変数＜文字列の場合
                if (DATA_TYPE_CODE_STRING_0 < tmpDataType)
                {
                    if (dataType >= DATA_TYPE_CODE_BIT && dataType <= DATA_TYPE_CODE_DOUBLE)
                    {
                        tmpDataType = DATA_TYPE_CODE_RESERVE;
                        breakFlg = true;
                    }
                    else if (DATA_TYPE_CODE_STRING_0 < dataType)
                    {
                        tmpDataType = Math.Max(dataType, tmpDataType);
                    }
                    //置換後変数＝リザーブの場合はskip
                    else if (DATA_TYPE_CODE_RESERVE == dataType)
                    {
                        continue;
                    }
                    else
                    {
                        tmpDataType = DATA_TYPE_CODE_RESERVE;
                    }
                }

                // Stops the loop once numeric and string types have met, so a later element cannot
                // revive the result.
                if (breakFlg)
                {
                    break;
                }
            }
            // Unpacks the final string, so 4010 becomes String with size 10. Numeric and Reserve
            // results leave stringSize at 0.
            if (DATA_TYPE_CODE_STRING_0 < tmpDataType)
            {
                stringSize = (ushort)(tmpDataType % DATA_TYPE_CODE_STRING_0);
                tmpDataType = DATA_TYPE_CODE_STRING;
            }

            return tmpDataType;
        }

        /// <summary>
        /// 変数判定を取得
        /// </summary>
        /// <param name="drTarget">メイン処理</param>
        /// <param name="drReplaceTarget">利用項目名</param>
        /// <returns>変数判定コード</returns>
        public static ushort GetConversionType(DataRow drTarget, DataRow drReplaceTarget)
        {
            // 20140121 不具合修正
            if (DATA_CLASS_CODE_OPERATION_L_TAG_MOD == (ushort)drReplaceTarget[VariablesConversionAccessor.BindingPrevDataClassCode] || DATA_CLASS_CODE_OPERATION_R_TAG_MOD == (ushort)drReplaceTarget[VariablesConversionAccessor.BindingPrevDataClassCode])
            {
                // A MOD operand class on the replace row yields a new variable before any type is
                // compared.
                return CONVERT_TYPE_NEW;
            }

            // All four columns must hold boxed ushort values. The prior type (codes 1 to 4) is
            // compared against the replace row's post code (101/103/202/301, as produced by
            // GetPostVariableName).
            ushort preDataTypeCode = (ushort)drTarget[VariablesConversionAccessor.BindingPrevDataTypeCode];
            ushort preStringSize = (ushort)drTarget[VariablesConversionAccessor.BindingPrevStringSize];
            ushort postDataTypeCode = (ushort)drReplaceTarget[VariablesConversionAccessor.BindingPostDataTypeCode];
            ushort postStringSize = (ushort)drReplaceTarget[VariablesConversionAccessor.BindingPrevStringSize];

            // For a Bit prior, any post code from 101 to 202 inclusive, which covers the Bit,
            // Dword and Double post codes, is a reference.
            if (DATA_TYPE_CODE_BIT == preDataTypeCode)
            {
                if ((101 <= postDataTypeCode) && (202 >= postDataTypeCode))
                {
                    return CONVERT_TYPE_REFERENCE;
                }
            }
            else if (DATA_TYPE_CODE_DWORD == preDataTypeCode)
            {
                // For a Dword prior, post 101 is replaced and post 103 referenced. Post 202 is
                // referenced unless the target row itself is a MOD operand, which gets a new
                // variable.
                if (101 == postDataTypeCode)
                {
                    return CONVERT_TYPE_REPLACE;
                }
                else if (103 == postDataTypeCode)
                {
                    return CONVERT_TYPE_REFERENCE;
                }
                else if (202 == postDataTypeCode)
                {
                    if (DATA_CLASS_CODE_OPERATION_L_TAG_MOD == (ushort)drTarget[VariablesConversionAccessor.BindingPrevDataClassCode] || DATA_CLASS_CODE_OPERATION_R_TAG_MOD == (ushort)drTarget[VariablesConversionAccessor.BindingPrevDataClassCode])
                    {
                        return CONVERT_TYPE_NEW;
                    }
                    return CONVERT_TYPE_REFERENCE;
                }
            }
            else if (DATA_TYPE_CODE_DOUBLE == preDataTypeCode)
            {
                // For a Double prior, post 101 or 103 is replaced and post 202 referenced.
                if ((101 == postDataTypeCode) || (103 == postDataTypeCode))
                {
                    return CONVERT_TYPE_REPLACE;
                }
                else if (202 == postDataTypeCode)
                {
                    return CONVERT_TYPE_REFERENCE;
                }
            }
            else if (DATA_TYPE_CODE_STRING == preDataTypeCode)
            {
                if (301 == postDataTypeCode)
                {
                    // For a String prior against post 301, a longer prior size is replaced (20
                    // against 10). An equal or shorter size is referenced (10 against 20).
                    if (preStringSize > postStringSize)
                    {
                        return CONVERT_TYPE_REPLACE;
                    }
                    else
                    {
                        return CONVERT_TYPE_REFERENCE;
                    }
                }
            }

            // Every other pairing, such as a Reserve prior or a numeric prior against post 301,
            // gets a new variable.
            return CONVERT_TYPE_NEW;
        }

        /// <summary>
        /// 変数名取得
        /// </summary>
        /// <param name="drVariable">変数情報</param>
        /// <param name="postDataType">データ型</param>
        /// <returns>変数名</returns>
        public static string GetPostVariableName(DataRow drVariable, out ushort postDataType)
        {
            // Starts empty with Reserve, so a prior type outside Bit to String returns an empty
            // base name and Reserve.
            string postVariableName = string.Empty;
            postDataType = DATA_TYPE_CODE_RESERVE;

            string preVariableName = drVariable[VariablesConversionAccessor.BindingPrdalvoVelbleName].ToString();
            ushort preDataType = (ushort)drVariable[VariablesConversionAccessor.BindingPrevDataTypeCode];

            // データ型コード名設定、サフィックス設定
            if (DATA_TYPE_CODE_BIT == preDataType)
            {
                // Each prior type gets a suffix and its post code; "CNT" with Dword becomes
                // "CNT_DWORD" with 103.
                postVariableName = preVariableName + "_BIT";
                postDataType = 101;
            }
            else if (DATA_TYPE_CODE_DWORD == preDataType)
            {
                postVariableName = preVariableName + "_DWORD";
                postDataType = 103;
            }
            else if (DATA_TYPE_CODE_DOUBLE == preDataType)
            {
                postVariableName = preVariableName + "_DOUBLE";
                postDataType = 202;
            }
            else if (DATA_TYPE_CODE_STRING == preDataType)
            {
                // D2 pads the string size to at least two digits: size 5 gives "_STRING05", while
                // size 123 gives "_STRING123".
                postVariableName =
                    preVariableName + "_STRING" + ((ushort)drVariable[VariablesConversionAccessor.BindingPrevStringSize]).ToString("D2");
                postDataType = 301;
            }
            // Global variables get a one-based job prefix, so job id 0 gives "JOB01_CNT_DWORD".
            // The prefix is added even when the base name is empty.
            if (VARIABLE_TYPE_GLOBAL == (ushort)drVariable[VariablesConversionAccessor.BindingPostVariableTypeCode])
            {
                postVariableName = "JOB" + (((ushort)drVariable[VariablesConversionAccessor.BindingPrevJobId] + 1)).ToString("D2") + "_" + postVariableName;
            }

            return postVariableName;
        }

        /// <summary>
        /// 変数サイズを取得する
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <param name="stringSize">文字列サイズ</param>
        /// <param name="convFlg">変換後フラグ</param>
        /// <returns>変数サイズ</returns>
        public static ushort GetVariableSize(ushort dataType, ushort stringSize, bool convFlg)
        {
            // Returns a byte size, or 0 for any code outside the selected set.
            ushort wkStringSize = 0;

            // convFlg chooses which code set dataType belongs to: the post codes 101/103/202/301
            // when true, the prior codes 1 to 4 when false. Both sets give Bit 2, Dword 4 and
            // Double 8 bytes.
            if (convFlg)
            {
                if (101 == dataType)
                {
                    wkStringSize = 2;
                }
                else if (103 == dataType)
                {
                    wkStringSize = 4;
                }
                else if (202 == dataType)
                {
                    wkStringSize = 8;
                }
                else if (301 == dataType)
                {
                    // Strings take two bytes per character, so size 10 gives 20. Sizes above 32767
                    // wrap in the ushort cast.
                    wkStringSize = (ushort)(stringSize * 2);
                }
            }
            else
            {
                if (DATA_TYPE_CODE_BIT == dataType)
                {
                    wkStringSize = 2;
                }
                else if (DATA_TYPE_CODE_DWORD == dataType)
                {
                    wkStringSize = 4;
                }
                else if (DATA_TYPE_CODE_DOUBLE == dataType)
                {
                    wkStringSize = 8;
                }
                else if (DATA_TYPE_CODE_STRING == dataType)
                {
                    wkStringSize = (ushort)(stringSize * 2);
                }
            }

            return wkStringSize;
        }

        /// <summary>
        /// データ型名を取得する
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>データ型名</returns>
        public static string GetDataTypeName(ushort dataType)
        {
            // Maps only post codes to display names from the project resources; prior codes and
            // any other value give an empty string.
            string ret = string.Empty;
            switch (dataType)
            {
                //1.Bit
                case 101:
                    ret = global::MUPtoMU2.Properties.Resources.DataType_Bit;
                    break;

                //2.Dword
                case 103:
                    ret = global::MUPtoMU2.Properties.Resources.DataType_Dword;
                    break;

                //3.Double
                case 202:
                    ret = global::MUPtoMU2.Properties.Resources.DataType_Double;
                    break;

                //4.String
                case 301:
                    ret = global::MUPtoMU2.Properties.Resources.DataType_String;
                    break;

                default:
                    break;
            }
            return ret;
        }
        #endregion

        #region 比較用メソッド

        /// <summary>
        /// 変数変換テーブルを返却
        /// </summary>
        /// <returns>変数変換テーブル</returns>
        public static DataTable GetVariablesConversionTable()
        {
            // Returns the shared static table itself, so a caller that edits it changes the rows
            // that CreateVariableNameList reads.
            return m_DtVariablesConversion;
        }

        /// <summary>
        /// アクション種類コードが演算実行（DB外部演算）、プロシージャ起動
        /// 以外の場合、trueを返す。
        /// </summary>
        /// <param name="actionType">アクション種類コード</param>
        /// <returns>アクション種類コードが演算実行（DB外部演算）、プロシージャ起動以外</returns>
        public static bool IsActionTypeDb(ushort actionType)
        {
            bool isActionTypeDb = false;
            // True for every action code except operation (3) and procedure start (6), including 0
            // and unknown codes.
            if ((ACTION_TYPE_CODE_OPERATION != actionType) && (ACTION_TYPE_CODE_PROCEDURE != actionType))
            {
                isActionTypeDb = true;
            }
            return isActionTypeDb;
        }

        /// <summary>
        /// 変換前の変数名をキーにした、変開辞書を作成。
        /// </summary>
        public static void CreateVariableNameList()
        {
            // 辞書の初期化
            m_sameNameVariable = new Dictionary<string, List<DataRow>>();

            // Sorts the whole conversion table by job, action, row and data class, then pairs each
            // row with its prior variable name. The casts require these four columns to hold
            // ushort values. The dictionary above is replaced on each call, so rows added later
            // appear only after another call.
            var conversionData = from variable in GetVariablesConversionTable().AsEnumerable() 
                                    orderby (ushort)variable[VariablesConversionAccessor.BindingPrevJobId] ascending,
                                            (ushort)variable[VariablesConversionAccessor.BindingPrevActionNo] ascending,
                                            (ushort)variable[VariablesConversionAccessor.BindingPrevRowNo] ascending,
                                            (ushort)variable[VariablesConversionAccessor.BindingPrevDataClassCode] ascending
                                    select new KeyDataPair<string, DataRow>(variable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString(), variable);
            // Grouping keeps the sorted order inside each group, so each list holds one name's
            // rows in job, action, row and class order. Group keys are distinct, so the Add below
            // never meets a duplicate key.
            var group = from tbl in conversionData
                        group tbl by tbl.keyName into groupVariableName
                        select groupVariableName;
            string key;
            List<DataRow> drs;

            foreach (var data in group)
            {
                key = data.Key;

                drs = new List<DataRow>();
                foreach (var variable in data)
                {
                    drs.Add(variable.data);
                }

                // Adds one entry per distinct prior variable name.
                m_sameNameVariable.Add(key, drs);
            }
        }

        /// <summary>
        /// 変換前変数名が同じだけの変換テーブルDataRowを集めた辞書を返却する
        /// </summary>
        /// <returns>変換前変数名が同じだけの変換テーブルDataRowを集めた辞書</returns>
        public static Dictionary<string, List<DataRow>> GetSameNameVariableLists()
        {
            // Returns the dictionary built by the most recent CreateVariableNameList call; before
            // the first call it is whatever m_sameNameVariable already held.
            return m_sameNameVariable;
        }
        #endregion

    }
}
