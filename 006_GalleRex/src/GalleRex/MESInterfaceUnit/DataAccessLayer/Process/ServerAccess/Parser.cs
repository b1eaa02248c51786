/*
 * Maps the column type names reported by Oracle, SQL Server, Access, MySQL and PostgreSQL onto the
 * shared MesIfType codes. Each database class holds two static tables: str2num turns a type string
 * into that database's enum, and num2code turns the enum into a MesIfType. Parser.ConvertDataType
 * picks the database class, and that class's ConvertDataType does the lookup, with its own rules
 * for numeric, decimal, timestamp or character types that depend on scale, precision or charset.
 * initial must run before any conversion: it calls every GetXml, which can add extra entries from
 * XML files to the static tables. PutXml writes the tables out in the same format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    internal class Parser
    {
        //MESIF専用データ型
        internal enum MesIfType : ushort
        {
            /// <summary>
            /// Values run from 0 to 7 in declaration order. GetXml reads them back by name with
            /// Enum.Parse, so renaming a member makes stored XML files that use the old name fail
            /// to load.
            /// </summary>
            UNKNOWN = 0x0000
            ,
            INT
            ,
            REAL
            ,
            UNI
            ,
            DATE
            ,
            TIMEZONE
            ,
            UNI_CHAR
            ,
            REAL_FIXED
        }

        // XML出力・読込用タグ文字列
        private const string XMLTAG_ORCLE_STR2NUM = "DB_ORACLE_STR2NUM";
        /// <summary>
        /// Root element names that PutXml writes. GetXml walks only the root's child elements and
        /// never checks the root name.
        /// </summary>
        private const string XMLTAG_ORCLE_NUM2CODE = "DB_ORACLE_NUM2CODE";
        private const string XMLTAG_SQLSV_STR2NUM = "DB_SQLSQLSERVER_STR2NUM";
        private const string XMLTAG_SQLSV_NUM2CODE = "DB_SQLSERVER_NUM2CODE";
        private const string XMLTAG_ACCESS_STR2NUM = "DB_ACCESS_STR2NUM";
        private const string XMLTAG_ACCESS_NUM2CODE = "DB_ACCESS_NUM2CODE";
        private const string XMLTAG_MYSQL_STR2NUM = "DB_MYSQL_STR2NUM";
        private const string XMLTAG_MYSQL_NUM2CODE = "DB_MYSQL_NUM2CODE";
        private const string XMLTAG_POSGRE_STR2NUM = "DB_POSGRE_STR2NUM";
        private const string XMLTAG_POSGRE_NUM2CODE = "DB_POSGRE_NUM2CODE";

        // XMLファイル格納ファイル
        private const string FILENAME_ORCLE_STR2NUM = "DB_ORACLE_STR2NUM.xml";
        /// <summary>
        /// Each name is appended straight to the path argument with no separator added, so a
        /// directory path must end in a separator. With the empty path used by initial, the names
        /// resolve against the current working directory.
        /// </summary>
        private const string FILENAME_ORCLE_NUM2CODE = "DB_ORACLE_NUM2CODE.xml";
        private const string FILENAME_SQLSV_STR2NUM = "DB_SQLSERVER_STR2NUM.xml";
        private const string FILENAME_SQLSV_NUM2CODE = "DB_SQLSERVER_NUM2CODE.xml";
        private const string FILENAME_ACCESS_STR2NUM = "DB_ACCESS_STR2NUM.xml";
        private const string FILENAME_ACCESS_NUM2CODE = "DB_ACCESS_NUM2CODE.xml";
        private const string FILENAME_MYSQL_STR2NUM = "DB_MYSQL_STR2NUM.xml";
        private const string FILENAME_MYSQL_NUM2CODE = "DB_MYSQL_NUM2CODE.xml";
        private const string FILENAME_POSGRE_STR2NUM = "DB_POSGRE_STR2NUM.xml";
        private const string FILENAME_POSGRE_NUM2CODE = "DB_POSGRE_NUM2CODE.xml";

        /// <summary>
        /// 各DB固有データ型の変換処理
        /// </summary>
        public static void initial()
        {
            // An empty path makes every GetXml look for its files in the current working
            // directory. A missing file is skipped, and the built-in tables stay as they are.
            string path = "";
            // GetXml adds to the static tables instead of replacing them. Calling initial a second
            // time while the files are present would make Dictionary.Add meet keys it loaded the
            // first time and throw ArgumentException, so this must run once.
            Orcl.GetXml(path);
            Sqlsv.GetXml(path);
            Access.GetXml(path);
            Mysql.GetXml(path);
            Posgre.GetXml(path);

            // Reads the system info DataSet and takes VerInfo from the first row of
            // SysInfoDataTable. Rows[0] throws if that table has no rows, and the dotted version
            // string is then split on '.'.
            DataSet ds;
            CommonLayer.CommonInterface.SystemInfoDataIf.GetSystemInfoData(out ds);
            string version = ds.Tables["SysInfoDataTable"].Rows[0].Field<string>("VerInfo");//4.0.1.0
            string[] sa = version.Split('.');
            string.IsNullOrEmpty(sa[0]);
        }

        /// <summary>
        /// 発行先インスタンス種類別データタイプ文字列をMESIFデータタイプに変換
        /// </summary>
        /// <param name="dbType">変換対象データベースタイプ</param>
        /// <param name="type">変換対象データタイプ</param>
        /// <param name="scale">変換対象データタイプスケール</param>
        /// <param name="precision">変換対象データタイプ精度</param>
        /// <returns>変換結果</returns>
        internal static MesIfType ConvertDataType(MESIF_DB dbType, string type, int scale, int precision, string charset = "")
        {
            // Only some arguments reach each class. Oracle and PostgreSQL use precision, SQL
            // Server and Access use only scale, and only MySQL gets charset. An unmatched dbType
            // falls to the default and yields UNKNOWN.
            MesIfType ret = MesIfType.UNKNOWN;
            switch (dbType)
            {

                case MESIF_DB.ORACLE:
                    ret = Orcl.ConvertDataType(type, scale, precision);
                    break;
                case MESIF_DB.SQLSV:
                    ret = Sqlsv.ConvertDataType(type, scale);
                    break;

                case MESIF_DB.ACCESS:
                    ret = Access.ConvertDataType(type, scale);
                    break;

                case MESIF_DB.MYSQL:
                    // A charset of "utf8" turns MySQL char and varchar into UNI instead of
                    // UNI_CHAR. The other databases ignore charset entirely.
                    ret = Mysql.ConvertDataType(type, scale, charset);
                    break;
                case MESIF_DB.POSGRE:
                    ret = Posgre.ConvertDataType(type, scale, precision);
                    break;
                default:
                    ret = MesIfType.UNKNOWN;
                    break;
            }
            return ret;
        }

        // ************************************************************ //
        //    Oracle                                                    //
        // ************************************************************ //

        //Oracleデータベースデータタイプ
        internal class Orcl
        {
            /// <summary>
            /// Middle step between the type string and MesIfType. GetXml parses file values and
            /// keys into these members by name.
            /// </summary>
            internal enum OrclType
            {
                /// <summary>
                /// NUMBER has no num2code entry on purpose: ConvertDataType handles it before it
                /// reaches the table, using precision and scale.
                /// </summary>
                NUMBER = 0
                , BINARY_FLOAT
                , BINARY_DOUBLE
                , NCHAR
                , NVARCHAR2
                , CHAR
                , VARCHAR2
                , DATE
            }

            //種類別データタイプ(文字列)=>(Orcl)データタイプ
            internal static Dictionary<string, OrclType> str2num = new Dictionary<string, OrclType>
            {
                { "NUMBER", OrclType.NUMBER }
                , { "BINARY_FLOAT", OrclType.BINARY_FLOAT }
                , { "BINARY_DOUBLE", OrclType.BINARY_DOUBLE }
                , { "NCHAR", OrclType.NCHAR }
                , { "NVARCHAR2", OrclType.NVARCHAR2 }
                , { "CHAR", OrclType.CHAR }
                , { "VARCHAR2", OrclType.VARCHAR2 }
                , { "DATE", OrclType.DATE }
            };

            //MESIFデータタイプ(文字列)=>(Orcl)データタイプ
            internal static Dictionary<OrclType, MesIfType> num2code = new Dictionary<OrclType, MesIfType>
            {
                { OrclType.BINARY_FLOAT, MesIfType.REAL }
                , { OrclType.BINARY_DOUBLE, MesIfType.REAL }
                , { OrclType.NCHAR, MesIfType.UNI }
                , { OrclType.NVARCHAR2, MesIfType.UNI }
                , { OrclType.CHAR, MesIfType.UNI_CHAR }
                , { OrclType.VARCHAR2, MesIfType.UNI_CHAR }
                , { OrclType.DATE, MesIfType.DATE }
            };

            /// <summary>
            /// インスタンスのデータタイプをMESデータタイプに変換
            /// </summary>
            /// <param name="type">実型データタイプ</param>
            /// <param name="scale">実型データスケール</param>
            /// <param name="precision">実型データ精度</param>
            /// <returns>MESIFデータタイプ</returns>
            internal static MesIfType ConvertDataType(string type, int scale, int precision)
            {
                //データタイプ種別
                if (str2num.ContainsKey(type))
                {
                    // Lookups use the default case-sensitive comparer, so "number" does not match
                    // "NUMBER" and ends as UNKNOWN. A null type makes ContainsKey throw
                    // ArgumentNullException.
                    OrclType retType = str2num[type];
                    if (retType == OrclType.NUMBER)
                    {
                        // A precision of 0 is taken as NUMBER with no declared precision and
                        // treated as floating, even when scale is 0. NUMBER(10) has precision 10
                        // and scale 0, so it gives INT. NUMBER(10,2) has scale 2, so it gives
                        // REAL.
                        if (precision == 0)
                        {
                            return MesIfType.REAL;
                        }
                        if (scale == 0)
                        {
                            return MesIfType.INT;
                        }
                        return MesIfType.REAL;
                    }
                    else
                    {
                        // Every str2num value except NUMBER must also be a num2code key. An entry
                        // loaded from XML that maps to a type missing from num2code makes this
                        // indexer throw KeyNotFoundException.
                        return num2code[retType];
                    }
                }
                else
                {
                    //"TIMESTAMP(6)",
                    //"TIMESTAMP(6) WITH TIME ZONE",
                    //"TIMESTAMP(6) WITH LOCAL TIME ZONE",
                    if (type.Contains("TIMESTAMP"))
                    {
                        // Timestamp strings carry a precision, as in "TIMESTAMP(6)", so they
                        // cannot be exact str2num keys and are matched by substring instead.
                        // "TIMESTAMP(6) WITH LOCAL TIME ZONE" gives UNKNOWN, "TIMESTAMP(6) WITH
                        // TIME ZONE" gives TIMEZONE, and plain "TIMESTAMP(6)" gives DATE.
                        if (type.Contains("WITH LOCAL TIME ZONE"))
                        {
                            return MesIfType.UNKNOWN;
                        }
                        else if (type.Contains("WITH TIME ZONE"))
                        {
                            return MesIfType.TIMEZONE;
                        }
                        return MesIfType.DATE;
                    }
                }

                // Reached for any string that is neither a str2num key nor contains "TIMESTAMP",
                // for example "CLOB" or "number".
                return MesIfType.UNKNOWN;
            }

            /// <summary>
            /// 変換XMLファイル出力
            /// </summary>
            /// <param name="path"></param>
            internal static void PutXml(string path)
            {
                //種類別=>Dataタイプ
                XElement str2numElem = new XElement(XMLTAG_ORCLE_STR2NUM, str2num.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                // Each entry becomes a child element named by the key, with the enum member name
                // as its text. An example is an element named NUMBER with the text NUMBER. GetXml
                // reads this same shape back.
                str2numElem.Save(path + FILENAME_ORCLE_STR2NUM);

                //Dataタイプ=>MESIFデータタイプ
                XElement num2codeElem = new XElement(XMLTAG_ORCLE_NUM2CODE, num2code.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                num2codeElem.Save(path + FILENAME_ORCLE_NUM2CODE);

            }

            /// <summary>
            /// 変換XMLファイル読み込み
            /// </summary>
            /// <param name="path"></param>
            internal static void GetXml(string path)
            {
                string filepath1 = path + FILENAME_ORCLE_STR2NUM;
                if (File.Exists(filepath1))
                {
                    // XElement.Load throws on malformed XML, and Enum.Parse throws on a text value
                    // that is not an OrclType name or number. Either failure stops the load part
                    // way, so entries already added stay in the table.
                    XElement str2numElem = XElement.Load(filepath1);
                    foreach (XElement elem in str2numElem.Elements())
                    {
                        // Dictionary.Add throws ArgumentException on a key already present. A file
                        // can therefore only add new type strings; it cannot override a built-in
                        // entry such as "NUMBER".
                        str2num.Add(elem.Name.LocalName, (OrclType)Enum.Parse(typeof(OrclType), elem.Value));
                    }
                }

                string filepath2 = path + FILENAME_ORCLE_NUM2CODE;
                if (File.Exists(filepath2))
                {
                    XElement num2codeElem = XElement.Load(filepath2);
                    foreach (XElement elem in num2codeElem.Elements())
                    {
                        // The element name is parsed as the OrclType key and the text as the
                        // MesIfType value. The same duplicate-key rule applies: an OrclType
                        // already mapped, such as DATE, cannot be remapped from the file.
                        num2code.Add((Orcl.OrclType)Enum.Parse(typeof(Orcl.OrclType), elem.Name.LocalName),
                            (MesIfType)Enum.Parse(typeof(MesIfType), elem.Value));
                    }
                }
            }

        }

        // ************************************************************ //
        //    SQLServer                                                 //
        // ************************************************************ //

        //SQLServerデータタイプ
        internal class Sqlsv
        {
            /// <summary>
            /// DECIMAL and NUMERIC have no num2code entry. ConvertDataType resolves them from scale
            /// alone.
            /// </summary>
            internal enum SqlSvType
            {
                BIT = 0,
                TINYINT,
                SMALLINT,
                INT,
                BIGINT,
                DECIMAL,
                NUMERIC,
                REAL,
                FLOAT,
                NCHAR, // SQLSERVERでは、NCHAR、NVARCHARが存在する
                NVARCHAR,
                CHAR,
                VARCHAR,
                SMALLDATETIME,
                DATETIME,
                DATETIME2,
                DATETIMEOFFSET
            }

            //種類別データタイプ(文字列)=>(Sqlsv)データタイプ
            internal static Dictionary<string, SqlSvType> str2num = new Dictionary<string, SqlSvType>
            {
                { "bit", SqlSvType.BIT }
                , { "tinyint", SqlSvType.TINYINT }
                , { "smallint", SqlSvType.SMALLINT }
                , { "int", SqlSvType.INT }
                , { "bigint", SqlSvType.BIGINT }
                , { "decimal", SqlSvType.DECIMAL }
                , { "numeric", SqlSvType.NUMERIC }
                , { "real", SqlSvType.REAL }
                , { "float", SqlSvType.FLOAT }
                , { "nchar", SqlSvType.NCHAR }
                , { "nvarchar", SqlSvType.NVARCHAR }
                , { "char", SqlSvType.CHAR }
                , { "varchar", SqlSvType.VARCHAR }
                , { "smalldatetime", SqlSvType.SMALLDATETIME }
                , { "datetime", SqlSvType.DATETIME }
                , { "datetime2", SqlSvType.DATETIME2 }
                , { "datetimeoffset", SqlSvType.DATETIMEOFFSET }
            };

            //MESIFデータタイプ(文字列)=>(Sqlsv)データタイプ
            internal static Dictionary<SqlSvType, MesIfType> num2code = new Dictionary<SqlSvType, MesIfType>
            {
                { SqlSvType.BIT, MesIfType.INT }
                , { SqlSvType.TINYINT, MesIfType.INT }
                , { SqlSvType.SMALLINT, MesIfType.INT }
                , { SqlSvType.INT, MesIfType.INT }
                , { SqlSvType.BIGINT, MesIfType.INT }
                , { SqlSvType.REAL, MesIfType.REAL }
                , { SqlSvType.FLOAT, MesIfType.REAL }
                , { SqlSvType.NCHAR, MesIfType.UNI }
                , { SqlSvType.NVARCHAR, MesIfType.UNI }
                , { SqlSvType.CHAR, MesIfType.UNI_CHAR }
                , { SqlSvType.VARCHAR, MesIfType.UNI_CHAR }
                , { SqlSvType.SMALLDATETIME, MesIfType.DATE }
                , { SqlSvType.DATETIME, MesIfType.DATE }
                , { SqlSvType.DATETIME2, MesIfType.DATE }
                , { SqlSvType.DATETIMEOFFSET, MesIfType.TIMEZONE }
            };

            /// <summary>
            /// インスタンスのデータタイプをMESデータタイプに変換
            /// </summary>
            /// <param name="type">実型データタイプ</param>
            /// <param name="scale">実型データスケール</param>
            /// <returns>MESIFデータタイプ</returns>
            internal static MesIfType ConvertDataType(string type, int scale)
            {
                //データタイプ種別
                if (str2num.ContainsKey(type))
                {
                    // Keys are lower case, matching names such as "nvarchar" without length. A
                    // name like "nvarchar(50)" or "INT" does not match and gives UNKNOWN.
                    SqlSvType retType = str2num[type];
                    if (retType == SqlSvType.DECIMAL || retType == SqlSvType.NUMERIC)
                    {
                        // decimal(18,0) has scale 0 and becomes INT. decimal(18,4) becomes
                        // REAL_FIXED. Precision is not passed in, so it plays no part here.
                        if (scale == 0)
                        {
                            return MesIfType.INT;
                        }
                        return MesIfType.REAL_FIXED;
                    }
                    else
                    {
                        // Covers the integer, float, character and date types. datetimeoffset is
                        // the only one that maps to TIMEZONE.
                        return num2code[retType];
                    }
                }
                return MesIfType.UNKNOWN;
            }

            /// <summary>
            /// 変換XMLファイル出力
            /// </summary>
            /// <param name="path"></param>
            internal static void PutXml(string path)
            {
                //種類別=>Dataタイプ
                XElement str2numElem = new XElement(XMLTAG_SQLSV_STR2NUM, str2num.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                // Same element layout as Oracle's PutXml. The SQL Server keys contain no spaces,
                // so Key.ToString() is a valid XML element name.
                str2numElem.Save(path + FILENAME_SQLSV_STR2NUM);

                //Dataタイプ=>MESIFデータタイプ
                XElement num2codeElem = new XElement(XMLTAG_SQLSV_NUM2CODE, num2code.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                num2codeElem.Save(path + FILENAME_SQLSV_NUM2CODE);
            }

            /// <summary>
            /// 変換XMLファイル読み込み
            /// </summary>
            /// <param name="path"></param>
            internal static void GetXml(string path)
            {
                string filepath1 = path + FILENAME_SQLSV_STR2NUM;
                if (File.Exists(filepath1))
                {
                    XElement str2numElem = XElement.Load(filepath1);
                    foreach (XElement elem in str2numElem.Elements())
                    {
                        // Adds to the built-in table, so a key such as "int" that is already
                        // present makes Add throw ArgumentException.
                        str2num.Add(elem.Name.LocalName, (SqlSvType)Enum.Parse(typeof(SqlSvType), elem.Value));
                    }
                }

                string filepath2 = path + FILENAME_SQLSV_NUM2CODE;
                if (File.Exists(filepath2))
                {
                    XElement num2codeElem = XElement.Load(filepath2);
                    foreach (XElement elem in num2codeElem.Elements())
                    {
                        num2code.Add((SqlSvType)Enum.Parse(typeof(SqlSvType), elem.Name.LocalName),
                            (MesIfType)Enum.Parse(typeof(MesIfType), elem.Value));
                    }
                }
            }
        }

        // ************************************************************ //
        //    Microsoft Access                                          //
        // ************************************************************ //

        //Accessデータタイプ
        internal class Access
        {

            /// <summary>
            /// DECIMAL is the only member with no num2code entry, because ConvertDataType maps it
            /// from scale.
            /// </summary>
            internal enum AcsType
            {
                BIT = 0,
                 BYTE,
                 SMALLINT,
                 INTEGER,
                 DECIMAL,
                 REAL,
                 DOUBLE,
                 VARCHAR,
                 DATETIME
            }


            //種類別データタイプ(文字列)=>(Access)データタイプ
            internal static Dictionary<string, AcsType> str2num = new Dictionary<string, AcsType>
            {
                { "BIT", AcsType.BIT }
                , { "BYTE", AcsType.BYTE }
                , { "SMALLINT", AcsType.SMALLINT }
                , { "INTEGER", AcsType.INTEGER }
                , { "DECIMAL", AcsType.DECIMAL }
                , { "REAL", AcsType.REAL }
                , { "DOUBLE", AcsType.DOUBLE }
                , { "VARCHAR", AcsType.VARCHAR }
                , { "DATETIME", AcsType.DATETIME }
            };

            //MESIFデータタイプ(文字列)=>(Access)データタイプ
            internal static Dictionary<AcsType, MesIfType> num2code = new Dictionary<AcsType, MesIfType>
            {
                { AcsType.BIT, MesIfType.INT }
                , { AcsType.BYTE, MesIfType.INT }
                , { AcsType.SMALLINT, MesIfType.INT }
                , { AcsType.INTEGER, MesIfType.INT }
                , { AcsType.REAL, MesIfType.REAL }
                , { AcsType.DOUBLE, MesIfType.REAL }
                , { AcsType.VARCHAR, MesIfType.UNI_CHAR }
                , { AcsType.DATETIME, MesIfType.DATE }
            };


            /// <summary>
            /// インスタンスのデータタイプをMESデータタイプに変換
            /// </summary>
            /// <param name="type">実型データタイプ</param>
            /// <param name="scale">実型データスケール</param>
            /// <returns>MESIFデータタイプ</returns>
            internal static MesIfType ConvertDataType(string type, int scale)
            {
                //データタイプ種別
                if (str2num.ContainsKey(type))
                {
                    AcsType retType = str2num[type];
                    // DECIMAL with scale 0 gives INT, and any other scale gives REAL. This differs
                    // from SQL Server, where a nonzero scale gives REAL_FIXED.
                    if (retType == AcsType.DECIMAL)
                    {
                        if (scale == 0)
                        {
                            return MesIfType.INT;
                        }

                        return MesIfType.REAL;
                    }
                    else
                    {
                        // VARCHAR is the only character type here, and it maps to UNI_CHAR.
                        return num2code[retType];
                    }
                }

                return MesIfType.UNKNOWN;
            }

            /// <summary>
            /// 変換XMLファイル出力
            /// </summary>
            /// <param name="path"></param>
            internal static void PutXml(string path)
            {
                //種類別=>Dataタイプ
                XElement str2numElem = new XElement(XMLTAG_ACCESS_NUM2CODE, str2num.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                // The str2num and num2code tables go to separate files. GetXml tells them apart
                // only by file name, not by root element.
                str2numElem.Save(path + FILENAME_ACCESS_STR2NUM);

                //Dataタイプ=>MESIFデータタイプ
                XElement num2codeElem = new XElement(XMLTAG_ACCESS_NUM2CODE, num2code.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                num2codeElem.Save(path + FILENAME_ACCESS_NUM2CODE);
            }

            /// <summary>
            /// 変換XMLファイル読み込み
            /// </summary>
            /// <param name="path"></param>
            public static void GetXml(string path)
            {
                string filepath1 = path + FILENAME_ACCESS_STR2NUM;
                if (File.Exists(filepath1))
                {
                    XElement str2numElem = XElement.Load(filepath1);
                    foreach (XElement elem in str2numElem.Elements())
                    {
                        // Keys are the upper-case Access type names, and a duplicate of a built-in
                        // key makes Add throw ArgumentException.
                        str2num.Add(elem.Name.LocalName, (AcsType)Enum.Parse(typeof(AcsType), elem.Value));
                    }
                }

                string filepath2 = path + FILENAME_ACCESS_NUM2CODE;
                if (File.Exists(filepath2))
                {
                    XElement num2codeElem = XElement.Load(filepath2);
                    foreach (XElement elem in num2codeElem.Elements())
                    {
                        num2code.Add((Access.AcsType)Enum.Parse(typeof(Access.AcsType), elem.Name.LocalName),
                            (MesIfType)Enum.Parse(typeof(MesIfType), elem.Value));
                    }
                }
            }

        }

        // ************************************************************ //
        //    MySQL                                                     //
        // ************************************************************ //

        //MySqlデータタイプ
        internal class Mysql
        {
            /// <summary>
            /// Option words that MySQL column types can carry after the base name, for example "int
            /// unsigned zerofill". ShapeTypeStr strips them.
            /// </summary>
            private const string OPTION_UNSIGNED = "unsigned"; //0 ～
            private const string OPTION_ZEROFILL = "zerofill"; //0fil
            /// <summary>
            /// Compared by exact, case-sensitive string equality, so "UTF8" or "utf8mb4" do not
            /// count as a match.
            /// </summary>
            private const string CHARSET_UTF8 = "utf8";

            /// <summary>
            /// Member names are used as they are in XML files through Enum.Parse. The string key
            /// "mediumint" maps to MIDIUMINT.
            /// </summary>
            internal enum MySQLType
            {
                TINYINT = 0,
                SMALLINT,
                INT,
                MIDIUMINT,
                BIGINT,
                DECIMAL,
                FLOAT,
                DOUBLE,
                CHAR,
                VARCHAR,
                DATETIME,
                TIMESTAMP
            }


            //種類別データタイプ(文字列)=>(MySQL)データタイプ
            internal static Dictionary<string, MySQLType> str2num = new Dictionary<string, MySQLType>
            {
                { "tinyint", MySQLType.TINYINT }
                , { "smallint", MySQLType.SMALLINT }
                , { "mediumint", MySQLType.MIDIUMINT }
                , { "int", MySQLType.INT }
                , { "bigint", MySQLType.BIGINT }
                , { "decimal", MySQLType.DECIMAL }
                , { "float", MySQLType.FLOAT }
                , { "double", MySQLType.DOUBLE }
                , { "char", MySQLType.CHAR }
                , { "varchar", MySQLType.VARCHAR }
                , { "datetime", MySQLType.DATETIME }
                , { "timestamp", MySQLType.TIMESTAMP }
            };

            //MESIFデータタイプ(文字列)=>(MySQL)データタイプ
            internal static Dictionary<MySQLType, MesIfType> num2code = new Dictionary<MySQLType, MesIfType>
            {
                { MySQLType.TINYINT, MesIfType.INT }
                 , { MySQLType.SMALLINT, MesIfType.INT }
                 , { MySQLType.MIDIUMINT, MesIfType.INT }
                 , { MySQLType.INT, MesIfType.INT }
                 , { MySQLType.BIGINT, MesIfType.INT }
                 , { MySQLType.DECIMAL, MesIfType.REAL }
                 , { MySQLType.FLOAT, MesIfType.REAL }
                 , { MySQLType.DOUBLE, MesIfType.REAL }
                 , { MySQLType.CHAR, MesIfType.UNI }
                 , { MySQLType.VARCHAR, MesIfType.UNI }
                 , { MySQLType.DATETIME, MesIfType.DATE }
                 , { MySQLType.TIMESTAMP, MesIfType.DATE }
            };

            /// <summary>
            /// インスタンスのデータタイプをMESデータタイプに変換
            /// </summary>
            /// <param name="typeStr">実型データタイプ</param>
            /// <param name="scale">実型データスケール</param>
            /// <param name="charset">documentに使われている文字コード</param>
            /// <returns>MESIFデータタイプ</returns>
            internal static MesIfType ConvertDataType(string typeStr, int scale, string charset = "")
            {
                string type;
                // Raw column types such as "int(11) unsigned" must be cut down to the bare name
                // before the lookup. A false result from ShapeTypeStr sends the type straight to
                // UNKNOWN.
                bool isShaped = ShapeTypeStr(typeStr, out type);

                //データタイプ種別
                if ((isShaped) && (str2num.ContainsKey(type)))
                {
                    // Both special cases below run before the num2code lookup. For decimal, char
                    // and varchar, these branches rather than the table decide the result.
                    MySQLType retType = str2num[type];

                    // The scale comes from the parameter, not from the type string. For
                    // "decimal(10,2)" the shaped name is "decimal", and a scale argument of 2
                    // gives REAL, while "decimal(10,0)" with a scale of 0 gives INT.
                    if (retType == MySQLType.DECIMAL)
                    {
                        if (scale == 0)
                        {
                            return MesIfType.INT;
                        }
                        else
                        {
                            return MesIfType.REAL;
                        }
                    }

                    // The default charset of "" falls through to UNI_CHAR. Only an exact "utf8"
                    // yields UNI.
                    if ((retType == MySQLType.CHAR) || (retType == MySQLType.VARCHAR))
                    {
                        // UTF-8 の場合は、データ長が3倍にならないため、UNIタイプとして扱う
                        if (CHARSET_UTF8.Equals(charset))
                        {
                            return MesIfType.UNI;
                        }

                        return MesIfType.UNI_CHAR;
                    }

                    // A shaped name that is in str2num but maps to a type missing from num2code
                    // makes this indexer throw KeyNotFoundException.
                    return num2code[retType];
                }

                // Reached when shaping fails or when the shaped name is not a key, for example
                // "text" or "FLOAT".
                return MesIfType.UNKNOWN;
            }

            /// <summary>
            /// データタイプ文字列の整形。
            /// "zerofill"、括弧、scale、unsigned 等のオプションを除去する
            /// </summary>
            /// <param name="typeStr">DBから取得したデータタイプ</param>
            /// <param name="shapeStr">整形したデータタイプ</param>
            /// <returns>整形が可能な場合は true</returns>
            private static bool ShapeTypeStr(string typeStr, out string shapeStr)
            {
                // shapeStr always receives a value, as an out parameter requires, even on the
                // false paths. The caller ignores it in those cases.
                shapeStr = typeStr;
                // Null or empty input returns false, so ConvertDataType gives UNKNOWN instead of
                // throwing on a null type.
                if (string.IsNullOrEmpty(typeStr))
                {
                    return false;
                }

                // An ordinal search for the first parenthesis. For "int(11) unsigned" the index is
                // 3.
                int parenIndex = typeStr.IndexOf("(", System.StringComparison.Ordinal);

                if (0 <= parenIndex)
                {
                    // A float or double that carries a size or digit count, such as "float(7,4)"
                    // or "double(10,2)", is rejected and becomes UNKNOWN. A bare "float" has no
                    // parenthesis and still maps to REAL.
                    if (typeStr.Contains("float") || typeStr.Contains("double"))
                    {
                        return false;
                    }

                    // Keeps only the text before the parenthesis. "int(11) unsigned zerofill"
                    // becomes "int", and the options after it are dropped along with the size.
                    shapeStr = typeStr.Substring(0, parenIndex);
                }
                else
                {
                    // オプションのみタイプ用
                    shapeStr = shapeStr.Replace(OPTION_ZEROFILL, "").TrimEnd();
                    // Handles options with no parenthesis. "int unsigned zerofill" loses
                    // "zerofill" and trailing spaces to become "int unsigned", then loses
                    // "unsigned" to become "int". Only trailing space is trimmed, so leading
                    // spaces would stay and fail the lookup.
                    shapeStr = shapeStr.Replace(OPTION_UNSIGNED, "").TrimEnd();
                }

                return true;
            }


            /// <summary>
            /// 変換XMLファイル出力
            /// </summary>
            /// <param name="path"></param>
            internal static void PutXml(string path)
            {
                //種類別=>Dataタイプ
                XElement str2numElem = new XElement(XMLTAG_MYSQL_NUM2CODE, str2num.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                // Writes the same key-element and value-text layout as the other classes. The
                // MySQL keys contain no spaces, so they are valid element names.
                str2numElem.Save(path + FILENAME_MYSQL_STR2NUM);

                //Dataタイプ=>MESIFデータタイプ
                XElement num2codeElem = new XElement(XMLTAG_MYSQL_NUM2CODE, num2code.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                num2codeElem.Save(path + FILENAME_MYSQL_NUM2CODE);
            }

            /// <summary>
            /// 変換XMLファイル読み込み
            /// </summary>
            /// <param name="path"></param>
            internal static void GetXml(string path)
            {
                string filepath1 = path + FILENAME_MYSQL_STR2NUM;
                if (File.Exists(filepath1))
                {
                    XElement str2numElem = XElement.Load(filepath1);
                    foreach (XElement elem in str2numElem.Elements())
                    {
                        // A file entry whose key is already in the table, such as "int", makes Add
                        // throw ArgumentException and stops the load.
                        str2num.Add(elem.Name.LocalName, (MySQLType)Enum.Parse(typeof(MySQLType), elem.Value));
                    }
                }

                string filepath2 = path + FILENAME_MYSQL_NUM2CODE;
                if (File.Exists(filepath2))
                {
                    XElement num2codeElem = XElement.Load(filepath2);
                    foreach (XElement elem in num2codeElem.Elements())
                    {
                        num2code.Add((MySQLType)Enum.Parse(typeof(MySQLType), elem.Name.LocalName),
                            (MesIfType)Enum.Parse(typeof(MesIfType), elem.Value));
                    }
                }
            }
        }

        // ************************************************************ //
        //    PostgreSQL                                                //
        // ************************************************************ //

        //PostgreSQLデータタイプ
        internal class Posgre
        {
            /// <summary>
            /// NUMERIC has a num2code entry, but ConvertDataType never reaches it because NUMERIC
            /// is resolved from precision and scale first.
            /// </summary>
            internal enum PosgreType
            {
                SMALLINT = 0,
                INTEGER,
                BIGINT,
                NUMERIC,
                REAL,
                DOUBLE,
                VARCHAR,
                CHAR,
                TIMESTAMP
            }

            //種類別データタイプ(文字列)=>(PostgreSQL)データタイプ
            internal static Dictionary<string, PosgreType> str2num = new Dictionary<string, PosgreType>
            {
                { "smallint", PosgreType.SMALLINT }
                , { "integer", PosgreType.INTEGER }
                , { "bigint", PosgreType.BIGINT }
                , { "numeric", PosgreType.NUMERIC }
                , { "real", PosgreType.REAL }
                , { "double precision", PosgreType.DOUBLE }
                , { "character varying", PosgreType.VARCHAR }
                , { "character", PosgreType.CHAR }
                , { "timestamp without time zone", PosgreType.TIMESTAMP }
            };

            //MESIFデータタイプ(文字列)=>(PostgreSQL)データタイプ
            internal static Dictionary<PosgreType, MesIfType> num2code = new Dictionary<PosgreType, MesIfType>
            {
                { PosgreType.SMALLINT, MesIfType.INT }
                , { PosgreType.INTEGER, MesIfType.INT }
                , { PosgreType.BIGINT, MesIfType.INT }
                , { PosgreType.NUMERIC, MesIfType.REAL }
                , { PosgreType.REAL, MesIfType.REAL }
                , { PosgreType.DOUBLE, MesIfType.REAL }
                , { PosgreType.VARCHAR, MesIfType.UNI_CHAR }
                , { PosgreType.CHAR, MesIfType.UNI_CHAR }
                , { PosgreType.TIMESTAMP, MesIfType.DATE }
            };

            /// <summary>
            /// インスタンスのデータタイプをMESデータタイプに変換
            /// </summary>
            /// <param name="type">実型データタイプ</param>
            /// <param name="scale">実型データスケール</param>
            /// <param name="precision">実型データ精度</param>
            /// <returns>MESIFデータタイプ</returns>
            internal static MesIfType ConvertDataType(string type, int scale, int precision)
            {
                // データタイプ種別
                if (str2num.ContainsKey(type))
                {
                    // Keys are PostgreSQL's full lower-case type names, some with spaces, such as
                    // "character varying". A short form like "varchar" does not match and gives
                    // UNKNOWN.
                    PosgreType retType = str2num[type];
                    if (retType == PosgreType.NUMERIC)
                    {
                        // Plain "numeric" reports a precision of 0 and becomes REAL. numeric(10,0)
                        // becomes INT, and numeric(10,2) becomes REAL.
                        if (precision == 0)
                        {
                            return MesIfType.REAL;
                        }
                        else if (scale == 0)
                        {
                            return MesIfType.INT;
                        }
                        else
                        {
                            return MesIfType.REAL;
                        }
                    }

                    else
                    {
                        // Both character types map to UNI_CHAR, and only "timestamp without time
                        // zone" is listed, so the with-time-zone form gives UNKNOWN.
                        return num2code[retType];
                    }
                }
                return MesIfType.UNKNOWN;
            }

            /// <summary>
            /// 変換XMLファイル出力
            /// </summary>
            /// <param name="path"></param>
            internal static void PutXml(string path)
            {
                //種類別=>Dataタイプ
                XElement str2numElem = new XElement(XMLTAG_POSGRE_NUM2CODE, str2num.Select(
                    keyValue => new XElement(XmlConvert.EncodeName(keyValue.Key), keyValue.Value.ToString())));
                // The keys go through XmlConvert.EncodeName because XML element names cannot
                // contain spaces. "double precision" is stored as "double_x0020_precision", and
                // GetXml decodes it back.
                str2numElem.Save(path + FILENAME_POSGRE_STR2NUM);

                //Dataタイプ=>MESIFデータタイプ
                XElement num2codeElem = new XElement(XMLTAG_POSGRE_NUM2CODE, num2code.Select(
                    keyValue => new XElement(keyValue.Key.ToString(), keyValue.Value.ToString())));
                num2codeElem.Save(path + FILENAME_POSGRE_NUM2CODE);
            }

            /// <summary>
            /// 変換XMLファイル読み込み
            /// </summary>
            /// <param name="path"></param>
            internal static void GetXml(string path)
            {
                string filepath1 = path + FILENAME_POSGRE_STR2NUM;
                if (File.Exists(filepath1))
                {
                    XElement str2numElem = XElement.Load(filepath1);
                    foreach (XElement elem in str2numElem.Elements())
                    {
                        // DecodeName reverses the encoding that PutXml applied, so the key returns
                        // with its spaces. Adding a key that is already present still makes Add
                        // throw ArgumentException.
                        str2num.Add(XmlConvert.DecodeName(elem.Name.LocalName), (PosgreType)Enum.Parse(typeof(PosgreType), elem.Value));
                    }
                }

                string filepath2 = path + FILENAME_POSGRE_NUM2CODE;
                if (File.Exists(filepath2))
                {
                    XElement num2codeElem = XElement.Load(filepath2);
                    foreach (XElement elem in num2codeElem.Elements())
                    {
                        num2code.Add((PosgreType)Enum.Parse(typeof(PosgreType), elem.Name.LocalName),
                            (MesIfType)Enum.Parse(typeof(MesIfType), elem.Value));
                    }
                }
            }

        }
    }
}
