/*
 * Describes a project's CSV export as a set of static lookup tables keyed by two enums: FID picks
 * a file and CID picks a column. For a file, FID2NAME gives its CSV name, FID2DIRID its output
 * directory, FID2RMIN and FID2RMAX its record limits, FID2INFO an InfoBase instance and FID2CLIST
 * its ordered column list. For a column, CID2NAME gives the header text and CID2EXPROC a getter
 * that turns an InfoBase into the cell string. FLIST fixes an order over the files, which the
 * dictionaries do not promise when enumerated. Every table is built once by the static
 * initializer, top to bottom, and then shared by all callers, while exportInfoProcList separately
 * pairs a flag check, a bracketed label and a getter for four export information items.
 */
using System;
using System.Collections.Generic;


namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{   //==============================================================================
    //  定数定義クラス
    //==============================================================================
    internal static class CSVExDefine
    {   //------------------------------ 定数
        /// <summary>
        /// This is the only file name here that is lower case and ends in .txt; the CSV names in
        /// FID2NAME are upper case. It has no FID, so NAME2FID holds no key for it:
        /// NAME2FID[exportInfoFileName] throws KeyNotFoundException, and TryGetValue returns false.
        /// </summary>
        internal const string exportInfoFileName = @"export_info.txt";

        //------------------------------ 設定値の文字列
        internal const string StrENABLE = "ENABLE";
        /// <summary>
        /// Counterpart of StrENABLE. Each setting-value string is const, so the compiler copies the
        /// literal into every place that uses it. All of them are upper case, so under the default
        /// ordinal, case-sensitive string comparison "Disable" does not equal StrDISABLE.
        /// </summary>
        internal const string StrDISABLE = "DISABLE";
        /// <summary>
        /// StrRCPU to StrFXCPU are five distinct CPU type strings. StrFX5CPU and StrFXCPU differ
        /// only by the digit 5, so a test on the leading "FX" alone matches both; only comparing
        /// the whole string tells them apart.
        /// </summary>
        internal const string StrRCPU = "RCPU";
        internal const string StrQCPU = "QCPU";
        internal const string StrLCPU = "LCPU";
        internal const string StrFX5CPU = "FX5CPU";
        internal const string StrFXCPU = "FXCPU";
        internal const string StrADDIN = "ADDIN";
        internal const string StrNO = "NO";
        /// <summary>
        /// StrCPU1 to StrCPU4 differ only in the final digit, 1 to 4. There is no string here for
        /// CPU0 or for a fifth value, so any value outside that range has no matching constant.
        /// </summary>
        internal const string StrCPU1 = "CPU1";
        internal const string StrCPU2 = "CPU2";
        internal const string StrCPU3 = "CPU3";
        internal const string StrCPU4 = "CPU4";
        /// <summary>
        /// StrCCIECONT to StrMESIF are six distinct values. StrCCIECONT and StrCCIEFIELD share the
        /// prefix "CCIE", so only a whole-string comparison separates them.
        /// </summary>
        internal const string StrCCIECONT = "CCIECONT";
        internal const string StrCCIEFIELD = "CCIEFIELD";
        internal const string StrMELSECNETH = "MELSECNETH";
        internal const string StrCCLINK = "CCLINK";
        /// <summary>
        /// "ETHERNET" is contained in StrDIRECT_ETHERNET, StrVIA_ETHERNET, StrETHERNET_ADP and
        /// StrETHERNET_L, and the last two begin with it. A Contains or StartsWith test on
        /// StrETHERNET would therefore match five constants, where an equality test matches one.
        /// </summary>
        internal const string StrETHERNET = "ETHERNET";
        internal const string StrMESIF = "MESIF";
        /// <summary>
        /// StrDIRECT_ETHERNET, StrDIRECT_CPU, StrVIA_ETHERNET and StrVIA_CPU combine the prefixes
        /// DIRECT_ and VIA_ with ETHERNET and CPU. The underscore is part of each stored value,
        /// unlike the space-separated column headers in CID2NAME.
        /// </summary>
        internal const string StrDIRECT_ETHERNET = "DIRECT_ETHERNET";
        internal const string StrDIRECT_CPU = "DIRECT_CPU";
        internal const string StrVIA_ETHERNET = "VIA_ETHERNET";
        internal const string StrVIA_CPU = "VIA_CPU";
        internal const string StrETHERNET_ADP = "ETHERNET_ADP";
        internal const string StrETHERNET_L = "ETHERNET_L";
        internal const string StrCONTINUOUS = "CONTINUOUS";
        internal const string StrBLOCK = "BLOCK";
        /// <summary>
        /// StrBIT to StrDOUBLE are seven data type strings. StrWORD and StrUWORD differ only by a
        /// leading U, as do StrDWORD and StrUDWORD. All four end with "WORD", so EndsWith("WORD")
        /// would match every one of them.
        /// </summary>
        internal const string StrBIT = "BIT";
        internal const string StrWORD = "WORD";
        internal const string StrDWORD = "DWORD";
        internal const string StrUWORD = "UWORD";
        internal const string StrUDWORD = "UDWORD";
        internal const string StrSINGLE = "SINGLE";
        internal const string StrDOUBLE = "DOUBLE";
        /// <summary>
        /// As with every constant in this group, the identifier is "Str" followed by the exact
        /// value, so Str16BCD holds "16BCD" and Str32BCD holds "32BCD". The prefix is what makes a
        /// value that starts with a digit usable as an identifier.
        /// </summary>
        internal const string Str16BCD = "16BCD";
        internal const string Str32BCD = "32BCD";
        internal const string StrUNICODE = "UNICODE";
        internal const string StrSJIS = "SJIS";

        //------------------------------ DB通信の通知種別(DB_NTC_CD)
        internal enum DB_NOTICE_CODE : ushort
        {
            /// <summary>
            /// The enum is stored as ushort and numbers its members from 1, so 0 has no name.
            /// default(DB_NOTICE_CODE), the value of an unset field, is 0 and matches none of the
            /// three. A cast such as (DB_NOTICE_CODE)4 compiles and runs without error, but
            /// Enum.IsDefined returns false for it.
            /// </summary>
            OVER_FLOW = 1,
            /// <summary>
            /// Each member carries an explicit value, so reordering these lines would not change
            /// any number: NO_TARGET stays 2 wherever it is placed.
            /// </summary>
            NO_TARGET = 2,
            /// <summary>
            /// MULTI, at 3, is the highest value; a member appended after it without an initializer
            /// would get 4.
            /// </summary>
            MULTI = 3,
        }

        //------------------------------ ユーザ接続種別(CNCT_TYP_CD)
        internal enum CONNECTION_TYPE_CODE : ushort
        {
            /// <summary>
            /// ETHERNET is the only member, and setting it to 1 leaves 0 unnamed, as in
            /// DB_NOTICE_CODE. A default-valued CONNECTION_TYPE_CODE is therefore 0, not ETHERNET.
            /// This numeric code has no link in this class to the text StrETHERNET, despite the
            /// shared name.
            /// </summary>
            ETHERNET = 1,
        }

        //------------------------------ ファイルID
        internal enum FID
        {
            /// <summary>
            /// FID starts explicitly at 0 and each later member adds 1, so the values run from 0 to
            /// 22 over 23 files. FLIST lists them in this same order, so FLIST[i] equals (FID)i. A
            /// new FID needs an entry in FLIST, FID2NAME, NAME2FID, FID2INFO, FID2DIRID, FID2RMAX,
            /// FID2RMIN and FID2CLIST, since a Dictionary indexer throws KeyNotFoundException for
            /// an absent key. PROJECT itself maps to PROJECT.CSV in ROOT, with exactly 1 record and
            /// 3 columns.
            /// </summary>
            PROJECT = 0,            //! テーブル「PROJECT」
            /// <summary>
            /// TARGET_DEVICE is 1: TARGET_DEVICE.CSV in ROOT, with 1 to 64 records by FID2RMIN and
            /// FID2RMAX and 25 columns in CLIST__TARGET_DEVICE. It is the only file whose minimum
            /// is above 0 yet below its maximum.
            /// </summary>
            TARGET_DEVICE,          //! テーブル「TARGET_DEVICE」
            /// <summary>
            /// DEVICE_TAG is 2: DEVICE_TAG.CSV in ROOT, with 0 to 64 records and 9 columns.
            /// </summary>
            DEVICE_TAG,             //! テーブル「DEVICE_TAG」
            /// <summary>
            /// DEVICE_TAG_COMPONENT is 3: ROOT, 0 to 65536 records, 8 columns. It shares the
            /// largest maximum in FID2RMAX with ACCESS_FIELD.
            /// </summary>
            DEVICE_TAG_COMPONENT,   //! テーブル「DEVICE_TAG_COMPONENT」
            /// <summary>
            /// LOCAL_VARIABLE is 4: ROOT, 0 to 1024 records, 5 columns. Their headers in CID2NAME
            /// match those of GLOBAL_VARIABLE one for one.
            /// </summary>
            LOCAL_VARIABLE,         //! テーブル「LOCAL_VARIABLE」
            /// <summary>
            /// GLOBAL_VARIABLE is 5: ROOT, 0 to 4096 records (four times the LOCAL_VARIABLE
            /// maximum), with the same five column headers.
            /// </summary>
            GLOBAL_VARIABLE,        //! テーブル「GLOBAL_VARIABLE」
            /// <summary>
            /// TARGET_SERVER is 6: ROOT, 0 to 16 records, 15 columns.
            /// </summary>
            TARGET_SERVER,          //! テーブル「TARGET_SERVER」
            /// <summary>
            /// ACCESS_TABLE is 7: ROOT, 0 to 64 records, 6 columns.
            /// </summary>
            ACCESS_TABLE,                   //! テーブル「ACCESS_TABLE」
            /// <summary>
            /// ACCESS_FIELD is 8: ROOT, 0 to 65536 records, 9 columns. Its first column shares the
            /// header "ACCESS TABLE NO" with ACCESS_TABLE's first column.
            /// </summary>
            ACCESS_FIELD,                   //! テーブル「ACCESS_FIELD」
            /// <summary>
            /// JOB is 9 and goes in ROOT. FID2DIRID maps FID.JOB to DIRID.ROOT even though DIRID
            /// also has a member named JOB. It has 0 to 64 records and 23 columns.
            /// </summary>
            JOB,                    //! テーブル「JOB」
            /// <summary>
            /// JOB_NOTICE is 10, the first file placed in DIRID.JOB. FID2RMIN and FID2RMAX both
            /// give 7, so its record count is fixed at exactly 7, the only fixed count above 2. It
            /// has 4 columns.
            /// </summary>
            JOB_NOTICE,             //! テーブル「JOB_NOTICE」
            /// <summary>
            /// TRIGGER_CONDITION is 11, also in DIRID.JOB, with 0 to 2 records and 23 columns.
            /// </summary>
            TRIGGER_CONDITION,      //! テーブル「TRIGGER_CONDITION」
            /// <summary>
            /// OPERATION is 12, the first of six consecutive files (12 to 17) placed in
            /// DIRID.ACTION. It has 0 to 20 records and 5 columns.
            /// </summary>
            OPERATION,              //! テーブル「OPERATION」
            /// <summary>
            /// DB_COMMUNICATION is 13: ACTION, exactly 1 record. At 26 columns it is the widest
            /// table.
            /// </summary>
            DB_COMMUNICATION,       //! テーブル「DB_COMMUNICATION」
            /// <summary>
            /// DB_ASSIGNMENT is 14: ACTION, 0 to 1024 records, 3 columns.
            /// </summary>
            DB_ASSIGNMENT,          //! テーブル「DB_ASSIGNMENT」
            /// <summary>
            /// DB_NARROWING_DOWN is 15: ACTION, 0 to 8 records, 5 columns.
            /// </summary>
            DB_NARROWING_DOWN,      //! テーブル「DB_NARROWING_DOWN」
            /// <summary>
            /// DB_SORTING_ORDER is 16: ACTION, 0 to 8 records, 3 columns.
            /// </summary>
            DB_SORTING_ORDER,       //! テーブル「DB_SORTING_ORDER」
            /// <summary>
            /// EXTERNAL_COMMUNICATION is 17, the last file in ACTION, with exactly 1 record and 11
            /// columns.
            /// </summary>
            EXTERNAL_COMMUNICATION, //! テーブル「EXTERNAL_COMMUNICATION」
            /// <summary>
            /// NETWORK is 18, where the directory mapping returns to ROOT after the ACTION run. It
            /// has exactly 1 record and 9 columns.
            /// </summary>
            NETWORK,                //! テーブル「NETWORK」
            /// <summary>
            /// DB_BUFFER is 19: ROOT, exactly 2 records by both limits, 12 columns.
            /// </summary>
            DB_BUFFER,              //! テーブル「DB_BUFFER」
            /// <summary>
            /// SECURITY is 20: ROOT, exactly 1 record, and a single column.
            /// </summary>
            SECURITY,               //! テーブル「SECURITY」
            /// <summary>
            /// USER is 21: ROOT, 0 to 16 records, 3 columns.
            /// </summary>
            USER,                   //! テーブル「USER」
            /// <summary>
            /// DOT_MATRIX_LED is 22, the last value, so FLIST.Count is 23; it is in ROOT with
            /// exactly 1 record and 3 columns. FID2INFO creates one Info instance per file during
            /// class initialization, so each lookup for a FID returns that same shared object. An
            /// exception in any of those constructors would surface as TypeInitializationException
            /// on first use of CSVExDefine.
            /// </summary>
            DOT_MATRIX_LED,         //! テーブル「DOT_MATRIX_LED」
        }

        //------------------------------ ファイルIDリスト
        internal static List<FID> FLIST = new List<FID>(){
            FID.PROJECT,FID.TARGET_DEVICE,FID.DEVICE_TAG,FID.DEVICE_TAG_COMPONENT,
            FID.LOCAL_VARIABLE,FID.GLOBAL_VARIABLE,FID.TARGET_SERVER,
            FID.ACCESS_TABLE,FID.ACCESS_FIELD,FID.JOB,FID.JOB_NOTICE,
            FID.TRIGGER_CONDITION,FID.OPERATION,
            FID.DB_COMMUNICATION,FID.DB_ASSIGNMENT,FID.DB_NARROWING_DOWN,
            FID.DB_SORTING_ORDER,FID.EXTERNAL_COMMUNICATION,FID.NETWORK,
            FID.DB_BUFFER,FID.SECURITY,FID.USER,FID.DOT_MATRIX_LED,
        };

        //------------------------------ ファイルID→ファイル名
        internal static Dictionary<FID, string> FID2NAME = new Dictionary<FID, string>(){
            {FID.PROJECT,               "PROJECT.CSV"},
            {FID.TARGET_DEVICE,         "TARGET_DEVICE.CSV"},
            {FID.DEVICE_TAG,            "DEVICE_TAG.CSV"},
            {FID.DEVICE_TAG_COMPONENT,  "DEVICE_TAG_COMPONENT.CSV"},
            {FID.LOCAL_VARIABLE,        "LOCAL_VARIABLE.CSV"},
            {FID.GLOBAL_VARIABLE,       "GLOBAL_VARIABLE.CSV"},
            {FID.TARGET_SERVER,         "TARGET_SERVER.CSV"},
            {FID.ACCESS_TABLE,          "ACCESS_TABLE.CSV"},
            {FID.ACCESS_FIELD,          "ACCESS_FIELD.CSV"},
            {FID.JOB,                   "JOB.CSV"},
            {FID.JOB_NOTICE,            "JOB_NOTICE.CSV"},
            {FID.TRIGGER_CONDITION,     "TRIGGER_CONDITION.CSV"},
            {FID.OPERATION,             "OPERATION.CSV"},
            {FID.DB_COMMUNICATION,      "DB_COMMUNICATION.CSV"},
            {FID.DB_ASSIGNMENT,         "DB_ASSIGNMENT.CSV"},
            {FID.DB_NARROWING_DOWN,     "DB_NARROWING_DOWN.CSV"},
            {FID.DB_SORTING_ORDER,      "DB_SORTING_ORDER.CSV"},
            {FID.EXTERNAL_COMMUNICATION,"EXTERNAL_COMMUNICATION.CSV"},
            {FID.NETWORK,               "NETWORK.CSV"},
            {FID.DB_BUFFER,             "DB_BUFFER.CSV"},
            {FID.SECURITY,              "SECURITY.CSV"},
            {FID.USER,                  "USER.CSV"},
            {FID.DOT_MATRIX_LED,        "DOT_MATRIX_LED.CSV"},
        };

        //------------------------------ ファイル名→ファイルID
        internal static Dictionary<string, FID> NAME2FID = new Dictionary<string, FID>(){
            {"PROJECT.CSV",                 FID.PROJECT},
            {"TARGET_DEVICE.CSV",           FID.TARGET_DEVICE},
            {"DEVICE_TAG.CSV",              FID.DEVICE_TAG},
            {"DEVICE_TAG_COMPONENT.CSV",    FID.DEVICE_TAG_COMPONENT},
            {"LOCAL_VARIABLE.CSV",          FID.LOCAL_VARIABLE},
            {"GLOBAL_VARIABLE.CSV",         FID.GLOBAL_VARIABLE},
            {"TARGET_SERVER.CSV",           FID.TARGET_SERVER},
            {"ACCESS_TABLE.CSV",            FID.ACCESS_TABLE},
            {"ACCESS_FIELD.CSV",            FID.ACCESS_FIELD},
            {"JOB.CSV",                     FID.JOB},
            {"JOB_NOTICE.CSV",              FID.JOB_NOTICE},
            {"TRIGGER_CONDITION.CSV",       FID.TRIGGER_CONDITION},
            {"OPERATION.CSV",               FID.OPERATION},
            {"DB_COMMUNICATION.CSV",        FID.DB_COMMUNICATION},
            {"DB_ASSIGNMENT.CSV",           FID.DB_ASSIGNMENT},
            {"DB_NARROWING_DOWN.CSV",       FID.DB_NARROWING_DOWN},
            {"DB_SORTING_ORDER.CSV",        FID.DB_SORTING_ORDER},
            {"EXTERNAL_COMMUNICATION.CSV",  FID.EXTERNAL_COMMUNICATION},
            {"NETWORK.CSV",                 FID.NETWORK},
            {"DB_BUFFER.CSV",               FID.DB_BUFFER},
            {"SECURITY.CSV",                FID.SECURITY},
            {"USER.CSV",                    FID.USER},
            {"DOT_MATRIX_LED.CSV",          FID.DOT_MATRIX_LED},
        };

        //------------------------------ ファイルID→テーブルマネージャ
        internal static Dictionary<FID, InfoBase> FID2INFO = new Dictionary<FID, InfoBase>(){
            {FID.PROJECT,                   new InfoProject() },
            {FID.TARGET_DEVICE,             new InfoTargetDevice() },
            {FID.DEVICE_TAG,                new InfoDeviceTag() },
            {FID.DEVICE_TAG_COMPONENT,      new InfoDeviceTagComponent() },
            {FID.LOCAL_VARIABLE,            new InfoLocalVariable() },
            {FID.GLOBAL_VARIABLE,           new InfoGlobalVariable() },
            {FID.TARGET_SERVER,             new InfoTargetServer() },
            {FID.ACCESS_TABLE,              new InfoAccessTable() },
            {FID.ACCESS_FIELD,              new InfoAccessField() },
            {FID.JOB,                       new InfoJob() },
            {FID.JOB_NOTICE,                new InfoJobNotice() },
            {FID.TRIGGER_CONDITION,         new InfoTriggerCondition() },
            {FID.OPERATION,                 new InfoOperation() },
            {FID.DB_COMMUNICATION,          new InfoDbCommunication() },
            {FID.DB_ASSIGNMENT,             new InfoDbAssignment() },
            {FID.DB_NARROWING_DOWN,         new InfoDbNarrowingDown() },
            {FID.DB_SORTING_ORDER,          new InfoDbSortingOrder() },
            {FID.EXTERNAL_COMMUNICATION,    new InfoExternalCommunication() },
            {FID.NETWORK,                   new InfoNetwork() },
            {FID.DB_BUFFER,                 new InfoDbBuffer() },
            {FID.SECURITY,                  new InfoSecurity() },
            {FID.USER,                      new InfoUser() },
            {FID.DOT_MATRIX_LED,            new InfoDotMatrixLed() },
        };

        //------------------------------ ファイルID→出力ディレクトリID
        internal enum DIRID
        {
            /// <summary>
            /// ROOT is 0, and ROOT_DIR and PRJ are declared equal to it, so the three names are one
            /// value. A switch with both case ROOT and case PRJ fails to compile as a duplicate
            /// label, and Enum.ToString on 0 may yield any of the three names. FID2DIRID uses only
            /// ROOT, JOB and ACTION.
            /// </summary>
            ROOT = 0,
            /// <summary>
            /// JOB is 1, with ACT_JOB as a second name. Only JOB_NOTICE and TRIGGER_CONDITION map
            /// here; FID.JOB itself maps to ROOT, so the shared name does not place the JOB file in
            /// this directory.
            /// </summary>
            JOB = 1,
            /// <summary>
            /// ACTION is 2, with ACT as a second name. It receives the six files OPERATION through
            /// EXTERNAL_COMMUNICATION.
            /// </summary>
            ACTION = 2,
            /// <summary>ROOTの別名</summary>
            ROOT_DIR = ROOT,
            /// <summary>ROOTの別名（プロジェクト直下）</summary>
            PRJ = ROOT,
            /// <summary>JOBの別名</summary>
            ACT_JOB = JOB,
            /// <summary>ACTIONの別名</summary>
            ACT = ACTION,
        }

        /// <summary>
        /// Gives every FID its output directory: 15 files go to ROOT, 2 to JOB and 6 to ACTION,
        /// totalling the 23 FIDs. For example, FID2DIRID[FID.OPERATION] returns DIRID.ACTION, whose
        /// value 2 equals DIRID.ACT. The FID2RMAX and FID2RMIN tables that follow give record
        /// limits per file. In each of the 23 pairs the minimum is not above the maximum, and eight
        /// files have minimum equal to maximum, such as JOB_NOTICE at 7 and 7. Changing one map
        /// without the other could leave a minimum above its maximum.
        /// </summary>
        internal static Dictionary<FID, DIRID> FID2DIRID = new Dictionary<FID, DIRID>(){
            {FID.PROJECT,                   DIRID.ROOT},
            {FID.TARGET_DEVICE,             DIRID.ROOT},
            {FID.DEVICE_TAG,                DIRID.ROOT},
            {FID.DEVICE_TAG_COMPONENT,      DIRID.ROOT},
            {FID.LOCAL_VARIABLE,            DIRID.ROOT},
            {FID.GLOBAL_VARIABLE,           DIRID.ROOT},
            {FID.TARGET_SERVER,             DIRID.ROOT},
            {FID.ACCESS_TABLE,              DIRID.ROOT},
            {FID.ACCESS_FIELD,              DIRID.ROOT},
            {FID.JOB,                       DIRID.ROOT},
            {FID.JOB_NOTICE,                DIRID.JOB},
            {FID.TRIGGER_CONDITION,         DIRID.JOB},
            {FID.OPERATION,                 DIRID.ACTION},
            {FID.DB_COMMUNICATION,          DIRID.ACTION},
            {FID.DB_ASSIGNMENT,             DIRID.ACTION},
            {FID.DB_NARROWING_DOWN,         DIRID.ACTION},
            {FID.DB_SORTING_ORDER,          DIRID.ACTION},
            {FID.EXTERNAL_COMMUNICATION,    DIRID.ACTION},
            {FID.NETWORK,                   DIRID.ROOT},
            {FID.DB_BUFFER,                 DIRID.ROOT},
            {FID.SECURITY,                  DIRID.ROOT},
            {FID.USER,                      DIRID.ROOT},
            {FID.DOT_MATRIX_LED,            DIRID.ROOT},
        };

        //------------------------------ ファイルID→レコード最大数
        internal static Dictionary<FID, int> FID2RMAX = new Dictionary<FID, int>(){
            {FID.PROJECT,                   1},
            {FID.TARGET_DEVICE,             64},
            {FID.DEVICE_TAG,                64},
            {FID.DEVICE_TAG_COMPONENT,      65536},
            {FID.LOCAL_VARIABLE,            1024},
            {FID.GLOBAL_VARIABLE,           4096},
            {FID.TARGET_SERVER,             16},
            {FID.ACCESS_TABLE,              64},
            {FID.ACCESS_FIELD,              65536},
            {FID.JOB,                       64},
            {FID.JOB_NOTICE,                7},
            {FID.TRIGGER_CONDITION,         2},
            {FID.OPERATION,                 20},
            {FID.DB_COMMUNICATION,          1},
            {FID.DB_ASSIGNMENT,             1024},
            {FID.DB_NARROWING_DOWN,         8},
            {FID.DB_SORTING_ORDER,          8},
            {FID.EXTERNAL_COMMUNICATION,    1},
            {FID.NETWORK,                   1},
            {FID.DB_BUFFER,                 2},
            {FID.SECURITY,                  1},
            {FID.USER,                      16},
            {FID.DOT_MATRIX_LED,            1},
        };

        //------------------------------ ファイルID→レコード最小数
        internal static Dictionary<FID, int> FID2RMIN = new Dictionary<FID, int>(){
            {FID.PROJECT,                   1},
            {FID.TARGET_DEVICE,             1},
            {FID.DEVICE_TAG,                0},
            {FID.DEVICE_TAG_COMPONENT,      0},
            {FID.LOCAL_VARIABLE,            0},
            {FID.GLOBAL_VARIABLE,           0},
            {FID.TARGET_SERVER,             0},
            {FID.ACCESS_TABLE,              0},
            {FID.ACCESS_FIELD,              0},
            {FID.JOB,                       0},
            {FID.JOB_NOTICE,                7},
            {FID.TRIGGER_CONDITION,         0},
            {FID.OPERATION,                 0},
            {FID.DB_COMMUNICATION,          1},
            {FID.DB_ASSIGNMENT,             0},
            {FID.DB_NARROWING_DOWN,         0},
            {FID.DB_SORTING_ORDER,          0},
            {FID.EXTERNAL_COMMUNICATION,    1},
            {FID.NETWORK,                   1},
            {FID.DB_BUFFER,                 2},
            {FID.SECURITY,                  1},
            {FID.USER,                      0},
            {FID.DOT_MATRIX_LED,            1},
        };



        //------------------------------ カラムID
        internal enum CID
        {
           // テーブル「PROJECT」
            PROJECT__PROJECT_NAME = 0,
            /// <summary>
            /// CID starts at 0 and counts on across all tables without restarting, so
            /// PROJECT__COMMENT is 1 and TARGET_DEVICE__TARGET_DEVICE_NO continues at 3. The last
            /// member, DOT_MATRIX_LED__HIGHLIGHT_DISPLAY, is 215, giving 216 columns in all.
            /// Inserting a member anywhere shifts every later number by one, so only the names stay
            /// stable across such a change.
            /// </summary>
            PROJECT__COMMENT,
            /// <summary>
            /// CSV_FORMAT_VERSION is 2, the last of PROJECT's three columns. Its header in CID2NAME
            /// is "CSV FORMAT VERSION", with each underscore turned into a space.
            /// </summary>
            PROJECT__CSV_FORMAT_VERSION,

            // テーブル「TARGET_DEVICE」
            TARGET_DEVICE__TARGET_DEVICE_NO,
            /// <summary>
            /// TARGET_DEVICE columns run from 3 to 27; TARGET_DEVICE_NAME is 4, one past
            /// TARGET_DEVICE_NO.
            /// </summary>
            TARGET_DEVICE__TARGET_DEVICE_NAME,
            /// <summary>
            /// Its header is the plain "COMMENT", the same text CID2NAME gives to PROJECT__COMMENT
            /// and to the comment columns of DEVICE_TAG, LOCAL_VARIABLE, GLOBAL_VARIABLE,
            /// TARGET_SERVER, ACCESS_TABLE and JOB. A header string therefore identifies a column
            /// only together with its table.
            /// </summary>
            TARGET_DEVICE__COMMENT,
            TARGET_DEVICE__DEVICE_TYPE,
            TARGET_DEVICE__MULTIPLE_CPU,
            TARGET_DEVICE__SINGLE_NETWORK,
            TARGET_DEVICE__SOURCE_MODULE_TYPE,
            TARGET_DEVICE__SOURCE_ROUTE,
            TARGET_DEVICE__SOURCE_START_IO_NUM,
            TARGET_DEVICE__SOURCE_STATION_NUM,
            TARGET_DEVICE__ROUTED_IP_ADDRESS,
            TARGET_DEVICE__ROUTED_MODULE_TYPE,
            TARGET_DEVICE__ROUTED_NETWORK_NUM,
            TARGET_DEVICE__ROUTED_STATION_NUM,
            TARGET_DEVICE__TARGET_MODULE_TYPE,
            TARGET_DEVICE__TARGET_IP_ADDRESS,
            TARGET_DEVICE__TARGET_NETWORK_NUM,
            TARGET_DEVICE__TARGET_STATION_NUM,
            TARGET_DEVICE__DIFFERENT_NETWORK,
            TARGET_DEVICE__RELAY_MODULE_TYPE,
            TARGET_DEVICE__RELAY_START_IO_NUM,
            /// <summary>
            /// CO_EX_NETWORK_NUM (24) has the header "CO-EX NETWORK NUM", with a hyphen where the
            /// name has an underscore. Headers therefore cannot be rebuilt from CID names by
            /// replacing every underscore with a space; MON-SUN, M-SELECT and M-RECORDS follow the
            /// same pattern.
            /// </summary>
            TARGET_DEVICE__CO_EX_NETWORK_NUM,
            TARGET_DEVICE__CO_EX_STATION_NUM,
            TARGET_DEVICE__GLOBAL_LABEL_SETTING,
            /// <summary>
            /// GLOBAL_LABEL_PATH_SETTING is 27, the last TARGET_DEVICE column, so the next member,
            /// DEVICE_TAG__TAG_NO, is 28.
            /// </summary>
            TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING,

            // テーブル「DEVICE_TAG」
            DEVICE_TAG__TAG_NO,
            /// <summary>
            /// DEVICE_TAG columns run from 28 to 36, with TAG_NAME at 29. The header "TAG NO" of
            /// the first column is also used by DEVICE_TAG_COMPONENT__TAG_NO.
            /// </summary>
            DEVICE_TAG__TAG_NAME,
            DEVICE_TAG__COMMENT,
            DEVICE_TAG__PROTECT_DATA_WRITING,
            DEVICE_TAG__ARRAY_TAG_SETTING,
            DEVICE_TAG__ARRAY_SIZE,
            DEVICE_TAG__ARRAY_TYPE,
            DEVICE_TAG__SPECIFY_BLOCK_SIZE,
            DEVICE_TAG__ARRAY_BLOCK_SIZE,

            // テーブル「DEVICE_TAG_COMPONENT」
            DEVICE_TAG_COMPONENT__TAG_NO,
            /// <summary>
            /// DEVICE_TAG_COMPONENT columns run from 37 to 44; COMPONENT_NO is 38, right after this
            /// table's own TAG_NO at 37.
            /// </summary>
            DEVICE_TAG_COMPONENT__COMPONENT_NO,
            DEVICE_TAG_COMPONENT__COMPONENT_NAME,
            /// <summary>
            /// TARGET_DEVICE_NO here is 40, a different member from TARGET_DEVICE__TARGET_DEVICE_NO
            /// at 3, though CID2NAME gives both the header "TARGET DEVICE NO".
            /// </summary>
            DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO,
            DEVICE_TAG_COMPONENT__DEVICE_MEMORY,
            /// <summary>
            /// DATA_TYPE (42) shares the header "DATA TYPE" with columns in LOCAL_VARIABLE,
            /// GLOBAL_VARIABLE and ACCESS_FIELD. LENGTH (43) likewise appears in both variable
            /// tables.
            /// </summary>
            DEVICE_TAG_COMPONENT__DATA_TYPE,
            DEVICE_TAG_COMPONENT__LENGTH,
            DEVICE_TAG_COMPONENT__GLOBAL_LABEL,

            // テーブル「LOCAL_VARIABLE」
            LOCAL_VARIABLE__VARIABLE_NO,
            /// <summary>
            /// LOCAL_VARIABLE columns run from 45 to 49, with VARIABLE_NAME at 46.
            /// </summary>
            LOCAL_VARIABLE__VARIABLE_NAME,
            LOCAL_VARIABLE__COMMENT,
            LOCAL_VARIABLE__DATA_TYPE,
            LOCAL_VARIABLE__LENGTH,

            // テーブル「GLOBAL_VARIABLE」
            GLOBAL_VARIABLE__VARIABLE_NO,
            /// <summary>
            /// GLOBAL_VARIABLE columns run from 50 to 54, each exactly 5 above its LOCAL_VARIABLE
            /// counterpart with identical header text: VARIABLE_NAME is 51 here and 46 there.
            /// </summary>
            GLOBAL_VARIABLE__VARIABLE_NAME,
            GLOBAL_VARIABLE__COMMENT,
            GLOBAL_VARIABLE__DATA_TYPE,
            GLOBAL_VARIABLE__LENGTH,

            // テーブル「TARGET_SERVER」
            TARGET_SERVER__TARGET_SERVER_NO,
            /// <summary>
            /// TARGET_SERVER columns run from 55 to 69, with TARGET_SERVER_NAME at 56.
            /// </summary>
            TARGET_SERVER__TARGET_SERVER_NAME,
            TARGET_SERVER__COMMENT,
            TARGET_SERVER__SERVER_TYPE,
            /// <summary>
            /// ACCESS_TYPE (59) has the header "ACCESS TYPE", which CID2NAME also gives to
            /// JOB__ACCESS_TYPE at 94.
            /// </summary>
            TARGET_SERVER__ACCESS_TYPE,
            TARGET_SERVER__IP_ADDRESS,
            TARGET_SERVER__PORT_NUM,
            TARGET_SERVER__COMMUNICATION_TIMEOUT,
            TARGET_SERVER__DB_ACCESS_TIMEOUT,
            TARGET_SERVER__DATA_SOURCE_NAME,
            /// <summary>
            /// USER_NAME (65) shares the header "USER NAME" with USER__USER_NAME at 211. CID2EXPROC
            /// binds the two to different methods, CSVExTargetServer.GetUserName and
            /// CSVExUser.GetUserName.
            /// </summary>
            TARGET_SERVER__USER_NAME,
            TARGET_SERVER__PASSWORD,
            TARGET_SERVER__DATABASE_TYPE,
            TARGET_SERVER__NOTIFY_ACCESS_ERROR,
            /// <summary>
            /// NOTICE_DST (69) ends TARGET_SERVER. The header "NOTICE DST" recurs in JOB_NOTICE and
            /// TRIGGER_CONDITION.
            /// </summary>
            TARGET_SERVER__NOTICE_DST,

            // テーブル「ACCESS_TABLE」
            ACCESS_TABLE__ACCESS_TABLE_NO,
            /// <summary>
            /// ACCESS_TABLE columns run from 70 to 75, with ACCESS_TABLE_NAME at 71.
            /// </summary>
            ACCESS_TABLE__ACCESS_TABLE_NAME,
            ACCESS_TABLE__COMMENT,
            /// <summary>
            /// TARGET_SERVER_NO (73) carries the header "TARGET SERVER NO", also used by
            /// TARGET_SERVER__TARGET_SERVER_NO and EXTERNAL_COMMUNICATION__TARGET_SERVER_NO.
            /// </summary>
            ACCESS_TABLE__TARGET_SERVER_NO,
            ACCESS_TABLE__TABLE_PROC_TYPE,
            ACCESS_TABLE__DB_TABLE_NAME,

            // テーブル「ACCESS_FIELD」
            ACCESS_FIELD__ACCESS_TABLE_NO,
            /// <summary>
            /// ACCESS_FIELD columns run from 76 to 84; ACCESS_FIELD_NO is 77, directly after
            /// ACCESS_TABLE_NO at 76.
            /// </summary>
            ACCESS_FIELD__ACCESS_FIELD_NO,
            ACCESS_FIELD__ACCESS_FIELD_NAME,
            ACCESS_FIELD__DB_FIELD_NAME,
            ACCESS_FIELD__DATA_TYPE,
            ACCESS_FIELD__PRECISION_HOLD,
            ACCESS_FIELD__DEFAULT_VALUE_SETTING,
            ACCESS_FIELD__DEFAULT_VALUE,
            ACCESS_FIELD__DIRECTION,

            // テーブル「JOB」
            JOB__JOB_NO,
            /// <summary>
            /// JOB columns run from 85 to 107, with JOB_NAME at 86. At 23 columns JOB ties with
            /// TRIGGER_CONDITION and is exceeded only by DB_COMMUNICATION and TARGET_DEVICE.
            /// </summary>
            JOB__JOB_NAME,
            JOB__COMMENT,
            JOB__JOB_CONFIGURATION,
            JOB__PRE_ACTION_NUM,
            JOB__POST_ACTION_NUM,
            JOB__TRIGGER_CONFIGURATION,
            JOB__TRIGGER_COMBINATION,
            JOB__TRIGGER_BUFFERING,
            JOB__ACCESS_TYPE,
            JOB__ACCESS_INTERVAL,
            JOB__ACCESS_INTERVAL_UNIT,
            JOB__READING_TARGET,
            JOB__PRE_FAIL_OPERATION,
            JOB__MAIN_FAIL_OPERATION,
            JOB__MAIN_ABORT_OPERATION,
            JOB__DB_BUFFERING_SETTING,
            JOB__DB_BUFFERING_OPERATION,
            JOB__WORKING_HISTORY,
            JOB__DETAILED_LOG,
            JOB__INHIBIT_OUTPUT_DEVICE,
            JOB__INHIBIT_OUTPUT_SERVER,
            /// <summary>
            /// INHIBIT_JOB_EXECUTION is 107, the last JOB column.
            /// </summary>
            JOB__INHIBIT_JOB_EXECUTION,

            // テーブル「JOB_NOTICE」
            JOB_NOTICE__NOTICE_TYPE,
            /// <summary>
            /// JOB_NOTICE columns run from 108 to 111, with NOTICE_SETTING at 109.
            /// </summary>
            JOB_NOTICE__NOTICE_SETTING,
            JOB_NOTICE__NOTICE_DST,
            JOB_NOTICE__NOTICE_DATA,

            // テーブル「TRIGGER_CONDITION」
            TRIGGER_CONDITION__TRIGGER_NO,
            /// <summary>
            /// TRIGGER_CONDITION columns run from 112 to 134, with EVENT_CONDITION_TYPE at 113.
            /// </summary>
            TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
            TRIGGER_CONDITION__DETAIL_TYPE,
            TRIGGER_CONDITION__MONITORING_TARGET,
            TRIGGER_CONDITION__CONDITION,
            TRIGGER_CONDITION__COMPARISON_TARGET,
            TRIGGER_CONDITION__MONTH,
            TRIGGER_CONDITION__DAY,
            TRIGGER_CONDITION__WEEK,
            /// <summary>
            /// MON_SUN (121) has the header "MON-SUN", hyphenated where the name has an underscore.
            /// </summary>
            TRIGGER_CONDITION__MON_SUN,
            TRIGGER_CONDITION__START_TIME,
            TRIGGER_CONDITION__END_TIME,
            TRIGGER_CONDITION__TIMER_INTERVAL,
            TRIGGER_CONDITION__TIME_INTERVAL,
            TRIGGER_CONDITION__TIME_INTERVAL_UNIT,
            TRIGGER_CONDITION__REFERENCE_TIME,
            TRIGGER_CONDITION__MESIF_MODULE_STARTUP,
            TRIGGER_CONDITION__MESIF_FUNC_RESTART,
            TRIGGER_CONDITION__CONTROL_CPU_STATUS,
            TRIGGER_CONDITION__REQUEST_SRC,
            TRIGGER_CONDITION__NOTICE_DST,
            /// <summary>
            /// REQUEST_SRC2 (133) and NOTICE_DST2 (134) are separate members from REQUEST_SRC (131)
            /// and NOTICE_DST (132). Their headers add only the digit 2.
            /// </summary>
            TRIGGER_CONDITION__REQUEST_SRC2,
            TRIGGER_CONDITION__NOTICE_DST2,

            // テーブル「OPERATION」
            OPERATION__OPERATION_NO,
            /// <summary>
            /// OPERATION columns run from 135 to 139, with SUBSTITUTION_ITEM at 136.
            /// </summary>
            OPERATION__SUBSTITUTION_ITEM,
            OPERATION__OPERATOR,
            OPERATION__FIRST_ITEM,
            OPERATION__SECOND_ITEM,

            // テーブル「DB_COMMUNICATION」
            DB_COMMUNICATION__DB_COMMUNICATION_TYPE,
            /// <summary>
            /// DB_COMMUNICATION columns run from 140 to 165, the widest table at 26.
            /// ACCESS_TABLE_NO here is 141, a distinct member from ACCESS_TABLE__ACCESS_TABLE_NO at
            /// 70 despite the shared header.
            /// </summary>
            DB_COMMUNICATION__ACCESS_TABLE_NO,
            DB_COMMUNICATION__RECORD_NUM_NOTICE,
            DB_COMMUNICATION__RECORD_NUM_DST,
            DB_COMMUNICATION__SELECTED_RECORD_NUM_DST,
            DB_COMMUNICATION__SET_MAX_RECORD_NUM,
            DB_COMMUNICATION__MAX_RECORD_NUM,
            /// <summary>
            /// M_SELECT_ZERO_CLEAR (147) gets the header "M-SELECT ZERO CLEAR": the first
            /// underscore becomes a hyphen and the others become spaces.
            /// </summary>
            DB_COMMUNICATION__M_SELECT_ZERO_CLEAR,
            DB_COMMUNICATION__SET_DEFAULT_VALUE,
            DB_COMMUNICATION__RETURN_VALUE_NOTICE,
            DB_COMMUNICATION__RETURN_VALUE_DST,
            DB_COMMUNICATION__NO_RECORD_OPERATION,
            DB_COMMUNICATION__NO_RECORD_NOTICE,
            DB_COMMUNICATION__NO_RECORD_NOTICE_DST,
            DB_COMMUNICATION__NO_RECORD_NOTICE_DATA,
            DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR,
            /// <summary>
            /// M_RECORDS_OPERATION to M_RECORDS_NOTICE_DATA (156 to 159) follow the same hyphenated
            /// "M-RECORDS" header form.
            /// </summary>
            DB_COMMUNICATION__M_RECORDS_OPERATION,
            DB_COMMUNICATION__M_RECORDS_NOTICE,
            DB_COMMUNICATION__M_RECORDS_NOTICE_DST,
            DB_COMMUNICATION__M_RECORDS_NOTICE_DATA,
            /// <summary>
            /// OVERFLOW_OPERATION to OVERFLOW_NOTICE_DATA (160 to 163) repeat the operation,
            /// notice, notice DST, notice data pattern of the NO_RECORD and M_RECORDS groups. The
            /// header spells "OVERFLOW" as one word, while DB_NOTICE_CODE writes OVER_FLOW.
            /// </summary>
            DB_COMMUNICATION__OVERFLOW_OPERATION,
            DB_COMMUNICATION__OVERFLOW_NOTICE,
            DB_COMMUNICATION__OVERFLOW_NOTICE_DST,
            DB_COMMUNICATION__OVERFLOW_NOTICE_DATA,
            DB_COMMUNICATION__SELECT_FROM_FIRST,
            /// <summary>
            /// INSERT_NEW_RECORD is 165, the last DB_COMMUNICATION column.
            /// </summary>
            DB_COMMUNICATION__INSERT_NEW_RECORD,

            // テーブル「DB_ASSIGNMENT」
            DB_ASSIGNMENT__ASSIGNMENT_NO,
            /// <summary>
            /// DB_ASSIGNMENT columns run from 166 to 168. ACCESS_FIELD_NO is 167 and shares the
            /// header "ACCESS FIELD NO" with ACCESS_FIELD, DB_NARROWING_DOWN and DB_SORTING_ORDER.
            /// </summary>
            DB_ASSIGNMENT__ACCESS_FIELD_NO,
            DB_ASSIGNMENT__ASSIGNMENT_DATA,

            // テーブル「DB_NARROWING_DOWN」
            DB_NARROWING_DOWN__NARROWING_DOWN_NO,
            /// <summary>
            /// DB_NARROWING_DOWN columns run from 169 to 173, with COMBINATION at 170. Its
            /// CONDITION and COMPARISON TARGET headers are the same texts as in TRIGGER_CONDITION.
            /// </summary>
            DB_NARROWING_DOWN__COMBINATION,
            DB_NARROWING_DOWN__ACCESS_FIELD_NO,
            DB_NARROWING_DOWN__CONDITION,
            DB_NARROWING_DOWN__COMPARISON_TARGET,

            // テーブル「DB_SORTING_ORDER」
            DB_SORTING_ORDER__SORTING_ORDER_NO,
            /// <summary>
            /// DB_SORTING_ORDER columns run from 174 to 176, with ACCESS_FIELD_NO at 175.
            /// </summary>
            DB_SORTING_ORDER__ACCESS_FIELD_NO,
            DB_SORTING_ORDER__ORDER,

            // テーブル「EXTERNAL_COMMUNICATION」
            EXTERNAL_COMMUNICATION__TARGET_SERVER_NO,
            /// <summary>
            /// EXTERNAL_COMMUNICATION columns run from 177 to 187, with EXECUTION_COMMAND at 178.
            /// </summary>
            EXTERNAL_COMMUNICATION__EXECUTION_COMMAND,
            EXTERNAL_COMMUNICATION__WAIT_COMPLETION,
            EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE,
            EXTERNAL_COMMUNICATION__RETURN_VALUE,
            EXTERNAL_COMMUNICATION__JUDGE_RESULT,
            EXTERNAL_COMMUNICATION__EXPECTED_VALUE,
            /// <summary>
            /// MISMATCH_OPERATION to MISMATCH_NOTICE_DATA (184 to 187) follow the same operation
            /// and notice pattern as the DB_COMMUNICATION groups.
            /// </summary>
            EXTERNAL_COMMUNICATION__MISMATCH_OPERATION,
            EXTERNAL_COMMUNICATION__MISMATCH_NOTICE,
            EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST,
            EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA,

            // テーブル「NETWORK」
            NETWORK__USE_CH1,
            /// <summary>
            /// NETWORK columns run from 188 to 196. The CH1 columns (188 to 190) and CH2 columns
            /// (191 to 193) sit exactly 3 apart: CH1_IP_ADDRESS is 189 and CH2_IP_ADDRESS is 192.
            /// </summary>
            NETWORK__CH1_IP_ADDRESS,
            NETWORK__CH1_SUBNET_MASK,
            NETWORK__USE_CH2,
            NETWORK__CH2_IP_ADDRESS,
            NETWORK__CH2_SUBNET_MASK,
            NETWORK__GATEWAY_SETTING,
            NETWORK__DEFAULT_GATEWAY,
            NETWORK__HOST_NAME,

            // テーブル「DB_BUFFER」
            DB_BUFFER__DB_BUFFER_NO,
            /// <summary>
            /// DB_BUFFER columns run from 197 to 208, with USE_DB_BUFFER at 198. By FID2RMIN and
            /// FID2RMAX the table has exactly two records.
            /// </summary>
            DB_BUFFER__USE_DB_BUFFER,
            DB_BUFFER__DB_BUFFER_NAME,
            DB_BUFFER__DB_BUFFER_SIZE,
            DB_BUFFER__RESEND_AUTO,
            DB_BUFFER__OPERATION_RECOVERY,
            DB_BUFFER__RESEND_REQUEST,
            DB_BUFFER__CLEAR_REQUEST,
            DB_BUFFER__STATUS_NOTICE_DST,
            DB_BUFFER__NUM_NOTICE_DST,
            DB_BUFFER__FULL_NOTICE_DST,
            /// <summary>
            /// USE_RATE_NOTICE_DST is 208, so the following SECURITY__USE_USER_AUTH, SECURITY's
            /// only column, is 209.
            /// </summary>
            DB_BUFFER__USE_RATE_NOTICE_DST,

            // テーブル「SECURITY」
            SECURITY__USE_USER_AUTH,

            // テーブル「USER」
            USER__ACCOUNT_NO,
            /// <summary>
            /// USER columns run from 210 to 212, with USER_NAME at 211.
            /// </summary>
            USER__USER_NAME,
            /// <summary>
            /// PASSWORD (212) shares its header with TARGET_SERVER__PASSWORD at 66.
            /// </summary>
            USER__PASSWORD,

            // テーブル「DOT_MATRIX_LED」
            DOT_MATRIX_LED__DEFAULT_MODE,
            /// <summary>
            /// DOT_MATRIX_LED columns run from 213 to 215, with SWITCH_FORCIBLY at 214.
            /// </summary>
            DOT_MATRIX_LED__SWITCH_FORCIBLY,
            /// <summary>
            /// HIGHLIGHT_DISPLAY is 215, the highest CID. The enum ends here, so a column appended
            /// after it gets 216 without shifting any existing value.
            /// </summary>
            DOT_MATRIX_LED__HIGHLIGHT_DISPLAY,
        }

        //------------------------------ カラム名
        internal static Dictionary<CID, string> CID2NAME = new Dictionary<CID, string>(){
            // テーブル「PROJECT」
            {CID.PROJECT__PROJECT_NAME,                 "PROJECT NAME"},
            {CID.PROJECT__COMMENT,                      "COMMENT"},
            {CID.PROJECT__CSV_FORMAT_VERSION,           "CSV FORMAT VERSION"},

            // テーブル「TARGET_DEVICE」
            {CID.TARGET_DEVICE__TARGET_DEVICE_NO,       "TARGET DEVICE NO"},
            {CID.TARGET_DEVICE__TARGET_DEVICE_NAME,     "TARGET DEVICE NAME"}, 
            {CID.TARGET_DEVICE__COMMENT,                "COMMENT"},
            {CID.TARGET_DEVICE__DEVICE_TYPE,            "DEVICE TYPE"},
            {CID.TARGET_DEVICE__MULTIPLE_CPU,           "MULTIPLE CPU"},
            {CID.TARGET_DEVICE__SINGLE_NETWORK,         "SINGLE NETWORK"},
            {CID.TARGET_DEVICE__SOURCE_MODULE_TYPE,     "SOURCE MODULE TYPE"},
            {CID.TARGET_DEVICE__SOURCE_ROUTE,           "SOURCE ROUTE"},
            {CID.TARGET_DEVICE__SOURCE_START_IO_NUM,    "SOURCE START IO NUM"},
            {CID.TARGET_DEVICE__SOURCE_STATION_NUM,     "SOURCE STATION NUM"},
            {CID.TARGET_DEVICE__ROUTED_IP_ADDRESS,      "ROUTED IP ADDRESS"},
            {CID.TARGET_DEVICE__ROUTED_MODULE_TYPE,     "ROUTED MODULE TYPE"},
            {CID.TARGET_DEVICE__ROUTED_NETWORK_NUM,     "ROUTED NETWORK NUM"},
            {CID.TARGET_DEVICE__ROUTED_STATION_NUM,     "ROUTED STATION NUM"},
            {CID.TARGET_DEVICE__TARGET_MODULE_TYPE,     "TARGET MODULE TYPE"},
            {CID.TARGET_DEVICE__TARGET_IP_ADDRESS,      "TARGET IP ADDRESS"},
            {CID.TARGET_DEVICE__TARGET_NETWORK_NUM,     "TARGET NETWORK NUM"},
            {CID.TARGET_DEVICE__TARGET_STATION_NUM,     "TARGET STATION NUM"},
            {CID.TARGET_DEVICE__DIFFERENT_NETWORK,      "DIFFERENT NETWORK"},
            {CID.TARGET_DEVICE__RELAY_MODULE_TYPE,      "RELAY MODULE TYPE"},
            {CID.TARGET_DEVICE__RELAY_START_IO_NUM,     "RELAY START IO NUM"},
            {CID.TARGET_DEVICE__CO_EX_NETWORK_NUM,      "CO-EX NETWORK NUM"},
            {CID.TARGET_DEVICE__CO_EX_STATION_NUM,      "CO-EX STATION NUM"},
            {CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING,   "GLOBAL LABEL SETTING"},
            {CID.TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING,  "GLOBAL LABEL PATH SETTING"},

            // テーブル「DEVICE_TAG」
            {CID.DEVICE_TAG__TAG_NO,                    "TAG NO"},
            {CID.DEVICE_TAG__TAG_NAME,                  "TAG NAME"},
            {CID.DEVICE_TAG__COMMENT,                   "COMMENT"},
            {CID.DEVICE_TAG__PROTECT_DATA_WRITING,      "PROTECT DATA WRITING"},
            {CID.DEVICE_TAG__ARRAY_TAG_SETTING,         "ARRAY TAG SETTING"},
            {CID.DEVICE_TAG__ARRAY_SIZE,                "ARRAY SIZE"},
            {CID.DEVICE_TAG__ARRAY_TYPE,                "ARRAY TYPE"},
            {CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE,        "SPECIFY BLOCK SIZE"},
            {CID.DEVICE_TAG__ARRAY_BLOCK_SIZE,          "ARRAY BLOCK SIZE"},

            // テーブル「DEVICE_TAG_COMPONENT」
            {CID.DEVICE_TAG_COMPONENT__TAG_NO,          "TAG NO"},
            {CID.DEVICE_TAG_COMPONENT__COMPONENT_NO,    "COMPONENT NO"},
            {CID.DEVICE_TAG_COMPONENT__COMPONENT_NAME,  "COMPONENT NAME"},
            {CID.DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO,"TARGET DEVICE NO"},
            {CID.DEVICE_TAG_COMPONENT__DEVICE_MEMORY,   "DEVICE MEMORY"},
            {CID.DEVICE_TAG_COMPONENT__DATA_TYPE,       "DATA TYPE"},
            {CID.DEVICE_TAG_COMPONENT__LENGTH,          "LENGTH"},
            {CID.DEVICE_TAG_COMPONENT__GLOBAL_LABEL,    "GLOBAL LABEL"},

            // テーブル「LOCAL_VARIABLE」
            {CID.LOCAL_VARIABLE__VARIABLE_NO,           "VARIABLE NO"},
            {CID.LOCAL_VARIABLE__VARIABLE_NAME,         "VARIABLE NAME"},
            {CID.LOCAL_VARIABLE__COMMENT,               "COMMENT"},
            {CID.LOCAL_VARIABLE__DATA_TYPE,             "DATA TYPE"},
            {CID.LOCAL_VARIABLE__LENGTH,                "LENGTH"},

            // テーブル「GLOBAL_VARIABLE」
            {CID.GLOBAL_VARIABLE__VARIABLE_NO,          "VARIABLE NO"},
            {CID.GLOBAL_VARIABLE__VARIABLE_NAME,        "VARIABLE NAME"},
            {CID.GLOBAL_VARIABLE__COMMENT,              "COMMENT"},
            {CID.GLOBAL_VARIABLE__DATA_TYPE,            "DATA TYPE"},
            {CID.GLOBAL_VARIABLE__LENGTH,               "LENGTH"},

            // テーブル「TARGET_SERVER」
            {CID.TARGET_SERVER__TARGET_SERVER_NO,       "TARGET SERVER NO"},
            {CID.TARGET_SERVER__TARGET_SERVER_NAME,     "TARGET SERVER NAME"},
            {CID.TARGET_SERVER__COMMENT,                "COMMENT"},
            {CID.TARGET_SERVER__SERVER_TYPE,            "SERVER TYPE"},
            {CID.TARGET_SERVER__ACCESS_TYPE,            "ACCESS TYPE"},
            {CID.TARGET_SERVER__IP_ADDRESS,             "IP ADDRESS"},
            {CID.TARGET_SERVER__PORT_NUM,               "PORT NUM"},
            {CID.TARGET_SERVER__COMMUNICATION_TIMEOUT,  "COMMUNICATION TIMEOUT"},
            {CID.TARGET_SERVER__DB_ACCESS_TIMEOUT,      "DB ACCESS TIMEOUT"},
            {CID.TARGET_SERVER__DATA_SOURCE_NAME,       "DATA SOURCE NAME"},
            {CID.TARGET_SERVER__USER_NAME,              "USER NAME"},
            {CID.TARGET_SERVER__PASSWORD,               "PASSWORD"},
            {CID.TARGET_SERVER__DATABASE_TYPE,          "DATABASE TYPE"},
            {CID.TARGET_SERVER__NOTIFY_ACCESS_ERROR,    "NOTIFY ACCESS ERROR"},
            {CID.TARGET_SERVER__NOTICE_DST,             "NOTICE DST"},

            // テーブル「ACCESS_TABLE」
            {CID.ACCESS_TABLE__ACCESS_TABLE_NO,         "ACCESS TABLE NO"},
            {CID.ACCESS_TABLE__ACCESS_TABLE_NAME,       "ACCESS TABLE NAME"},
            {CID.ACCESS_TABLE__COMMENT,                 "COMMENT"},
            {CID.ACCESS_TABLE__TARGET_SERVER_NO,        "TARGET SERVER NO"},
            {CID.ACCESS_TABLE__TABLE_PROC_TYPE,         "TABLE PROC TYPE"},
            {CID.ACCESS_TABLE__DB_TABLE_NAME,           "DB TABLE NAME"},

            // テーブル「ACCESS_FIELD」
            {CID.ACCESS_FIELD__ACCESS_TABLE_NO,         "ACCESS TABLE NO"},
            {CID.ACCESS_FIELD__ACCESS_FIELD_NO,         "ACCESS FIELD NO"},
            {CID.ACCESS_FIELD__ACCESS_FIELD_NAME,       "ACCESS FIELD NAME"},
            {CID.ACCESS_FIELD__DB_FIELD_NAME,           "DB FIELD NAME"},
            {CID.ACCESS_FIELD__DATA_TYPE,               "DATA TYPE"},
            {CID.ACCESS_FIELD__PRECISION_HOLD,          "PRECISION HOLD"},
            {CID.ACCESS_FIELD__DEFAULT_VALUE_SETTING,   "DEFAULT VALUE SETTING"},
            {CID.ACCESS_FIELD__DEFAULT_VALUE,           "DEFAULT VALUE"},
            {CID.ACCESS_FIELD__DIRECTION,               "DIRECTION"},

            // テーブル「JOB」
            {CID.JOB__JOB_NO,                           "JOB NO"},
            {CID.JOB__JOB_NAME,                         "JOB NAME"},
            {CID.JOB__COMMENT,                          "COMMENT"},
            {CID.JOB__JOB_CONFIGURATION,                "JOB CONFIGURATION"},
            {CID.JOB__PRE_ACTION_NUM,                   "PRE ACTION NUM"},
            {CID.JOB__POST_ACTION_NUM,                  "POST ACTION NUM"},
            {CID.JOB__TRIGGER_CONFIGURATION,            "TRIGGER CONFIGURATION"},
            {CID.JOB__TRIGGER_COMBINATION,              "TRIGGER COMBINATION"},
            {CID.JOB__TRIGGER_BUFFERING,                "TRIGGER BUFFERING"},
            {CID.JOB__ACCESS_TYPE,                      "ACCESS TYPE"},
            {CID.JOB__ACCESS_INTERVAL,                  "ACCESS INTERVAL"},
            {CID.JOB__ACCESS_INTERVAL_UNIT,             "ACCESS INTERVAL UNIT"},
            {CID.JOB__READING_TARGET,                   "READING TARGET"},
            {CID.JOB__PRE_FAIL_OPERATION,               "PRE FAIL OPERATION"},
            {CID.JOB__MAIN_FAIL_OPERATION,              "MAIN FAIL OPERATION"},
            {CID.JOB__MAIN_ABORT_OPERATION,             "MAIN ABORT OPERATION"},
            {CID.JOB__DB_BUFFERING_SETTING,             "DB BUFFERING SETTING"},
            {CID.JOB__DB_BUFFERING_OPERATION,           "DB BUFFERING OPERATION"},
            {CID.JOB__WORKING_HISTORY,                  "WORKING HISTORY"},
            {CID.JOB__DETAILED_LOG,                     "DETAILED LOG"},
            {CID.JOB__INHIBIT_OUTPUT_DEVICE,            "INHIBIT OUTPUT DEVICE"},
            {CID.JOB__INHIBIT_OUTPUT_SERVER,            "INHIBIT OUTPUT SERVER"},
            {CID.JOB__INHIBIT_JOB_EXECUTION,            "INHIBIT JOB EXECUTION"},

            // テーブル「JOB_NOTICE」
            {CID.JOB_NOTICE__NOTICE_TYPE,               "NOTICE TYPE"},
            {CID.JOB_NOTICE__NOTICE_SETTING,            "NOTICE SETTING"},
            {CID.JOB_NOTICE__NOTICE_DST,                "NOTICE DST"},
            {CID.JOB_NOTICE__NOTICE_DATA,               "NOTICE DATA"},

            // テーブル「TRIGGER_CONDITION」
            {CID.TRIGGER_CONDITION__TRIGGER_NO,         "TRIGGER NO"},
            {CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,   "EVENT CONDITION TYPE"},
            {CID.TRIGGER_CONDITION__DETAIL_TYPE,        "DETAIL TYPE"},
            {CID.TRIGGER_CONDITION__MONITORING_TARGET,  "MONITORING TARGET"},
            {CID.TRIGGER_CONDITION__CONDITION,          "CONDITION"},
            {CID.TRIGGER_CONDITION__COMPARISON_TARGET,  "COMPARISON TARGET"},
            {CID.TRIGGER_CONDITION__MONTH,              "MONTH"},
            {CID.TRIGGER_CONDITION__DAY,                "DAY"},
            {CID.TRIGGER_CONDITION__WEEK,               "WEEK"},
            {CID.TRIGGER_CONDITION__MON_SUN,            "MON-SUN"},
            {CID.TRIGGER_CONDITION__START_TIME,         "START TIME"},
            {CID.TRIGGER_CONDITION__END_TIME,           "END TIME"},
            {CID.TRIGGER_CONDITION__TIMER_INTERVAL,     "TIMER INTERVAL"},
            {CID.TRIGGER_CONDITION__TIME_INTERVAL,      "TIME INTERVAL"},
            {CID.TRIGGER_CONDITION__TIME_INTERVAL_UNIT, "TIME INTERVAL UNIT"},
            {CID.TRIGGER_CONDITION__REFERENCE_TIME,     "REFERENCE TIME"},
            {CID.TRIGGER_CONDITION__MESIF_MODULE_STARTUP,   "MESIF MODULE STARTUP"},
            {CID.TRIGGER_CONDITION__MESIF_FUNC_RESTART, "MESIF FUNC RESTART"},
            {CID.TRIGGER_CONDITION__CONTROL_CPU_STATUS, "CONTROL CPU STATUS"},
            {CID.TRIGGER_CONDITION__REQUEST_SRC,        "REQUEST SRC"},
            {CID.TRIGGER_CONDITION__NOTICE_DST,         "NOTICE DST"},
            {CID.TRIGGER_CONDITION__REQUEST_SRC2,       "REQUEST SRC2"},
            {CID.TRIGGER_CONDITION__NOTICE_DST2,        "NOTICE DST2"},

            // テーブル「OPERATION」
            {CID.OPERATION__OPERATION_NO,               "OPERATION NO"},
            {CID.OPERATION__SUBSTITUTION_ITEM,          "SUBSTITUTION ITEM"},
            {CID.OPERATION__OPERATOR,                   "OPERATOR"},
            {CID.OPERATION__FIRST_ITEM,                 "FIRST ITEM"},
            {CID.OPERATION__SECOND_ITEM,                "SECOND ITEM"},

            // テーブル「DB_COMMUNICATION」
            {CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE,   "DB COMMUNICATION TYPE"},
            {CID.DB_COMMUNICATION__ACCESS_TABLE_NO,     "ACCESS TABLE NO"},
            {CID.DB_COMMUNICATION__RECORD_NUM_NOTICE,   "RECORD NUM NOTICE"},
            {CID.DB_COMMUNICATION__RECORD_NUM_DST,      "RECORD NUM DST"},
            {CID.DB_COMMUNICATION__SELECTED_RECORD_NUM_DST, "SELECTED RECORD NUM DST"},
            {CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM,  "SET MAX RECORD NUM"},
            {CID.DB_COMMUNICATION__MAX_RECORD_NUM,      "MAX RECORD NUM"},
            {CID.DB_COMMUNICATION__M_SELECT_ZERO_CLEAR, "M-SELECT ZERO CLEAR"},
            {CID.DB_COMMUNICATION__SET_DEFAULT_VALUE,   "SET DEFAULT VALUE"},
            {CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE, "RETURN VALUE NOTICE"},
            {CID.DB_COMMUNICATION__RETURN_VALUE_DST,    "RETURN VALUE DST"},
            {CID.DB_COMMUNICATION__NO_RECORD_OPERATION, "NO RECORD OPERATION"},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE,    "NO RECORD NOTICE"},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DST,    "NO RECORD NOTICE DST"},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DATA,   "NO RECORD NOTICE DATA"},
            {CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR,    "NO RECORD ZERO CLEAR"},
            {CID.DB_COMMUNICATION__M_RECORDS_OPERATION, "M-RECORDS OPERATION"},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE,    "M-RECORDS NOTICE"},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DST,    "M-RECORDS NOTICE DST"},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DATA,   "M-RECORDS NOTICE DATA"},
            {CID.DB_COMMUNICATION__OVERFLOW_OPERATION,      "OVERFLOW OPERATION"},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE,     "OVERFLOW NOTICE"},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DST, "OVERFLOW NOTICE DST"},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DATA,"OVERFLOW NOTICE DATA"},
            {CID.DB_COMMUNICATION__SELECT_FROM_FIRST,   "SELECT FROM FIRST"},
            {CID.DB_COMMUNICATION__INSERT_NEW_RECORD,   "INSERT NEW RECORD"},

            // テーブル「DB_ASSIGNMENT」
            {CID.DB_ASSIGNMENT__ASSIGNMENT_NO,          "ASSIGNMENT NO"},
            {CID.DB_ASSIGNMENT__ACCESS_FIELD_NO,        "ACCESS FIELD NO"},
            {CID.DB_ASSIGNMENT__ASSIGNMENT_DATA,        "ASSIGNMENT DATA"},

            // テーブル「DB_NARROWING_DOWN」
            {CID.DB_NARROWING_DOWN__NARROWING_DOWN_NO,  "NARROWING DOWN NO"},
            {CID.DB_NARROWING_DOWN__COMBINATION,        "COMBINATION"},
            {CID.DB_NARROWING_DOWN__ACCESS_FIELD_NO,    "ACCESS FIELD NO"},
            {CID.DB_NARROWING_DOWN__CONDITION,          "CONDITION"},
            {CID.DB_NARROWING_DOWN__COMPARISON_TARGET,  "COMPARISON TARGET"},

            // テーブル「DB_SORTING_ORDER」
            {CID.DB_SORTING_ORDER__SORTING_ORDER_NO,    "SORTING ORDER NO"},
            {CID.DB_SORTING_ORDER__ACCESS_FIELD_NO,     "ACCESS FIELD NO"},
            {CID.DB_SORTING_ORDER__ORDER,               "ORDER"},

            // テーブル「EXTERNAL_COMMUNICATION」
            {CID.EXTERNAL_COMMUNICATION__TARGET_SERVER_NO,  "TARGET SERVER NO"},
            {CID.EXTERNAL_COMMUNICATION__EXECUTION_COMMAND, "EXECUTION COMMAND"},
            {CID.EXTERNAL_COMMUNICATION__WAIT_COMPLETION,   "WAIT COMPLETION"},
            {CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE, "NOTIFY RETURN VALUE"},
            {CID.EXTERNAL_COMMUNICATION__RETURN_VALUE,  "RETURN VALUE"},
            {CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT,  "JUDGE RESULT"},
            {CID.EXTERNAL_COMMUNICATION__EXPECTED_VALUE,    "EXPECTED VALUE"},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_OPERATION,"MISMATCH OPERATION"},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE,   "MISMATCH NOTICE"},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST,   "MISMATCH NOTICE DST"},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA,  "MISMATCH NOTICE DATA"},

            // テーブル「NETWORK」
            {CID.NETWORK__USE_CH1,                      "USE CH1"},
            {CID.NETWORK__CH1_IP_ADDRESS,               "CH1 IP ADDRESS"},
            {CID.NETWORK__CH1_SUBNET_MASK,              "CH1 SUBNET MASK"},
            {CID.NETWORK__USE_CH2,                      "USE CH2"},
            {CID.NETWORK__CH2_IP_ADDRESS,               "CH2 IP ADDRESS"},
            {CID.NETWORK__CH2_SUBNET_MASK,              "CH2 SUBNET MASK"},
            {CID.NETWORK__GATEWAY_SETTING,              "GATEWAY SETTING"},
            {CID.NETWORK__DEFAULT_GATEWAY,              "DEFAULT GATEWAY"},
            {CID.NETWORK__HOST_NAME,                    "HOST NAME"},

            // テーブル「DB_BUFFER」
            {CID.DB_BUFFER__DB_BUFFER_NO,               "DB BUFFER NO"},
            {CID.DB_BUFFER__USE_DB_BUFFER,              "USE DB BUFFER"},
            {CID.DB_BUFFER__DB_BUFFER_NAME,             "DB BUFFER NAME"},
            {CID.DB_BUFFER__DB_BUFFER_SIZE,             "DB BUFFER SIZE"},
            {CID.DB_BUFFER__RESEND_AUTO,                "RESEND AUTO"},
            {CID.DB_BUFFER__OPERATION_RECOVERY,         "OPERATION RECOVERY"},
            {CID.DB_BUFFER__RESEND_REQUEST,             "RESEND REQUEST"},
            {CID.DB_BUFFER__CLEAR_REQUEST,              "CLEAR REQUEST"},
            {CID.DB_BUFFER__STATUS_NOTICE_DST,          "STATUS NOTICE DST"},
            {CID.DB_BUFFER__NUM_NOTICE_DST,             "NUM NOTICE DST"},
            {CID.DB_BUFFER__FULL_NOTICE_DST,            "FULL NOTICE DST"},
            {CID.DB_BUFFER__USE_RATE_NOTICE_DST,        "USE RATE NOTICE DST"},

            // テーブル「SECURITY」
            {CID.SECURITY__USE_USER_AUTH,               "USE USER AUTH"},

            // テーブル「USER」
            {CID.USER__ACCOUNT_NO,                      "ACCOUNT NO"},
            {CID.USER__USER_NAME,                       "USER NAME"},
            {CID.USER__PASSWORD,                        "PASSWORD"},

            // テーブル「DOT_MATRIX_LED」
            {CID.DOT_MATRIX_LED__DEFAULT_MODE,          "DEFAULT MODE"},
            {CID.DOT_MATRIX_LED__SWITCH_FORCIBLY,       "SWITCH FORCIBLY"},
            {CID.DOT_MATRIX_LED__HIGHLIGHT_DISPLAY,     "HIGHLIGHT DISPLAY"},
        };

        //------------------------------ カラムIDリスト
        internal static List<CID> CLIST__PROJECT = new List<CID>(){
            // テーブル「PROJECT」
            CID.PROJECT__PROJECT_NAME,
            CID.PROJECT__COMMENT,
            CID.PROJECT__CSV_FORMAT_VERSION 
        };

        /// <summary>
        /// Column lists are plain List&lt;CID&gt; fields that FID2CLIST, further down, stores by
        /// reference. Both names reach the same list object, so adding to one shows in the other.
        /// Static field initializers run in the order they are written, so every CLIST field must
        /// stay above FID2CLIST; one moved below it would still be null when FID2CLIST is built.
        /// This list holds TARGET_DEVICE's 25 columns in enum order, so index i holds (CID)(3 + i);
        /// index 24, for example, is GLOBAL_LABEL_PATH_SETTING at 27.
        /// </summary>
        internal static List<CID> CLIST__TARGET_DEVICE = new List<CID>(){
            // テーブル「TARGET_DEVICE」
            CID.TARGET_DEVICE__TARGET_DEVICE_NO,
            CID.TARGET_DEVICE__TARGET_DEVICE_NAME,
            CID.TARGET_DEVICE__COMMENT,
            CID.TARGET_DEVICE__DEVICE_TYPE,
            CID.TARGET_DEVICE__MULTIPLE_CPU,
            CID.TARGET_DEVICE__SINGLE_NETWORK,
            CID.TARGET_DEVICE__SOURCE_MODULE_TYPE,
            CID.TARGET_DEVICE__SOURCE_ROUTE,
            CID.TARGET_DEVICE__SOURCE_START_IO_NUM,
            CID.TARGET_DEVICE__SOURCE_STATION_NUM,
            CID.TARGET_DEVICE__ROUTED_IP_ADDRESS,
            CID.TARGET_DEVICE__ROUTED_MODULE_TYPE,
            CID.TARGET_DEVICE__ROUTED_NETWORK_NUM,
            CID.TARGET_DEVICE__ROUTED_STATION_NUM,
            CID.TARGET_DEVICE__TARGET_MODULE_TYPE,
            CID.TARGET_DEVICE__TARGET_IP_ADDRESS,
            CID.TARGET_DEVICE__TARGET_NETWORK_NUM,
            CID.TARGET_DEVICE__TARGET_STATION_NUM,
            CID.TARGET_DEVICE__DIFFERENT_NETWORK,
            CID.TARGET_DEVICE__RELAY_MODULE_TYPE,
            CID.TARGET_DEVICE__RELAY_START_IO_NUM,
            CID.TARGET_DEVICE__CO_EX_NETWORK_NUM,
            CID.TARGET_DEVICE__CO_EX_STATION_NUM,
            CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING,
            CID.TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING,
        };

        /// <summary>
        /// Nine DEVICE_TAG columns in enum order, so index i holds (CID)(28 + i) and index 8 is
        /// ARRAY_BLOCK_SIZE at 36.
        /// </summary>
        internal static List<CID> CLIST__DEVICE_TAG = new List<CID>(){
            // テーブル「DEVICE_TAG」
            CID.DEVICE_TAG__TAG_NO,
            CID.DEVICE_TAG__TAG_NAME,
            CID.DEVICE_TAG__COMMENT,
            CID.DEVICE_TAG__PROTECT_DATA_WRITING,
            CID.DEVICE_TAG__ARRAY_TAG_SETTING,
            CID.DEVICE_TAG__ARRAY_SIZE,
            CID.DEVICE_TAG__ARRAY_TYPE,
            CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE,
            CID.DEVICE_TAG__ARRAY_BLOCK_SIZE,
        };

        /// <summary>
        /// Eight DEVICE_TAG_COMPONENT columns, with index i holding (CID)(37 + i). TAG_NO and
        /// COMPONENT_NO lead the list.
        /// </summary>
        internal static List<CID> CLIST__DEVICE_TAG_COMPONENT = new List<CID>(){
            // テーブル「DEVICE_TAG_COMPONENT」
            CID.DEVICE_TAG_COMPONENT__TAG_NO,
            CID.DEVICE_TAG_COMPONENT__COMPONENT_NO,
            CID.DEVICE_TAG_COMPONENT__COMPONENT_NAME,
            CID.DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO,
            CID.DEVICE_TAG_COMPONENT__DEVICE_MEMORY,
            CID.DEVICE_TAG_COMPONENT__DATA_TYPE,
            CID.DEVICE_TAG_COMPONENT__LENGTH,
            CID.DEVICE_TAG_COMPONENT__GLOBAL_LABEL,
        };

        /// <summary>
        /// Five LOCAL_VARIABLE columns, with index i holding (CID)(45 + i). The layout mirrors
        /// CLIST__GLOBAL_VARIABLE position for position, but the two lists hold different CID
        /// values.
        /// </summary>
        internal static List<CID> CLIST__LOCAL_VARIABLE = new List<CID>(){
            // テーブル「LOCAL_VARIABLE」
            CID.LOCAL_VARIABLE__VARIABLE_NO,
            CID.LOCAL_VARIABLE__VARIABLE_NAME,
            CID.LOCAL_VARIABLE__COMMENT,
            CID.LOCAL_VARIABLE__DATA_TYPE,
            CID.LOCAL_VARIABLE__LENGTH,
        };

        /// <summary>
        /// Five GLOBAL_VARIABLE columns, with index i holding (CID)(50 + i). Each entry is 5 above
        /// the same position in CLIST__LOCAL_VARIABLE.
        /// </summary>
        internal static List<CID> CLIST__GLOBAL_VARIABLE = new List<CID>(){
            // テーブル「GLOBAL_VARIABLE」
            CID.GLOBAL_VARIABLE__VARIABLE_NO,
            CID.GLOBAL_VARIABLE__VARIABLE_NAME,
            CID.GLOBAL_VARIABLE__COMMENT,
            CID.GLOBAL_VARIABLE__DATA_TYPE,
            CID.GLOBAL_VARIABLE__LENGTH,
        };

        /// <summary>
        /// Fifteen TARGET_SERVER columns, with index i holding (CID)(55 + i), so index 11 is
        /// PASSWORD at 66.
        /// </summary>
        internal static List<CID> CLIST__TARGET_SERVER = new List<CID>(){
            // テーブル「TARGET_SERVER」
            CID.TARGET_SERVER__TARGET_SERVER_NO,
            CID.TARGET_SERVER__TARGET_SERVER_NAME,
            CID.TARGET_SERVER__COMMENT,
            CID.TARGET_SERVER__SERVER_TYPE,
            CID.TARGET_SERVER__ACCESS_TYPE,
            CID.TARGET_SERVER__IP_ADDRESS,
            CID.TARGET_SERVER__PORT_NUM,
            CID.TARGET_SERVER__COMMUNICATION_TIMEOUT,
            CID.TARGET_SERVER__DB_ACCESS_TIMEOUT,
            CID.TARGET_SERVER__DATA_SOURCE_NAME,
            CID.TARGET_SERVER__USER_NAME,
            CID.TARGET_SERVER__PASSWORD,
            CID.TARGET_SERVER__DATABASE_TYPE,
            CID.TARGET_SERVER__NOTIFY_ACCESS_ERROR,
            CID.TARGET_SERVER__NOTICE_DST,
        };

        /// <summary>
        /// Six ACCESS_TABLE columns, with index i holding (CID)(70 + i).
        /// </summary>
        internal static List<CID> CLIST__ACCESS_TABLE = new List<CID>(){
            // テーブル「ACCESS_TABLE」
            CID.ACCESS_TABLE__ACCESS_TABLE_NO,
            CID.ACCESS_TABLE__ACCESS_TABLE_NAME,
            CID.ACCESS_TABLE__COMMENT,
            CID.ACCESS_TABLE__TARGET_SERVER_NO,
            CID.ACCESS_TABLE__TABLE_PROC_TYPE,
            CID.ACCESS_TABLE__DB_TABLE_NAME,
        };

        /// <summary>
        /// Nine ACCESS_FIELD columns, with index i holding (CID)(76 + i). ACCESS_TABLE_NO comes
        /// first, ahead of the table's own ACCESS_FIELD_NO.
        /// </summary>
        internal static List<CID> CLIST__ACCESS_FIELD = new List<CID>(){
            // テーブル「ACCESS_FIELD」
            CID.ACCESS_FIELD__ACCESS_TABLE_NO,
            CID.ACCESS_FIELD__ACCESS_FIELD_NO,
            CID.ACCESS_FIELD__ACCESS_FIELD_NAME,
            CID.ACCESS_FIELD__DB_FIELD_NAME,
            CID.ACCESS_FIELD__DATA_TYPE,
            CID.ACCESS_FIELD__PRECISION_HOLD,
            CID.ACCESS_FIELD__DEFAULT_VALUE_SETTING,
            CID.ACCESS_FIELD__DEFAULT_VALUE,
            CID.ACCESS_FIELD__DIRECTION,
        };

        /// <summary>
        /// Twenty-three JOB columns, with index i holding (CID)(85 + i). The last, index 22, is
        /// INHIBIT_JOB_EXECUTION at 107.
        /// </summary>
        internal static List<CID> CLIST__JOB = new List<CID>(){
            // テーブル「JOB」
            CID.JOB__JOB_NO,
            CID.JOB__JOB_NAME,
            CID.JOB__COMMENT,
            CID.JOB__JOB_CONFIGURATION,
            CID.JOB__PRE_ACTION_NUM,
            CID.JOB__POST_ACTION_NUM,
            CID.JOB__TRIGGER_CONFIGURATION,
            CID.JOB__TRIGGER_COMBINATION,
            CID.JOB__TRIGGER_BUFFERING,
            CID.JOB__ACCESS_TYPE,
            CID.JOB__ACCESS_INTERVAL,
            CID.JOB__ACCESS_INTERVAL_UNIT,
            CID.JOB__READING_TARGET,
            CID.JOB__PRE_FAIL_OPERATION,
            CID.JOB__MAIN_FAIL_OPERATION,
            CID.JOB__MAIN_ABORT_OPERATION,
            CID.JOB__DB_BUFFERING_SETTING,
            CID.JOB__DB_BUFFERING_OPERATION,
            CID.JOB__WORKING_HISTORY,
            CID.JOB__DETAILED_LOG,
            CID.JOB__INHIBIT_OUTPUT_DEVICE,
            CID.JOB__INHIBIT_OUTPUT_SERVER,
            CID.JOB__INHIBIT_JOB_EXECUTION,
        };

        /// <summary>
        /// Four JOB_NOTICE columns, with index i holding (CID)(108 + i), for a file whose record
        /// count is fixed at 7.
        /// </summary>
        internal static List<CID> CLIST__JOB_NOTICE = new List<CID>(){
            // テーブル「JOB_NOTICE」
            CID.JOB_NOTICE__NOTICE_TYPE,
            CID.JOB_NOTICE__NOTICE_SETTING,
            CID.JOB_NOTICE__NOTICE_DST,
            CID.JOB_NOTICE__NOTICE_DATA,
        };

        /// <summary>
        /// Twenty-three TRIGGER_CONDITION columns, with index i holding (CID)(112 + i), for a file
        /// of at most 2 records.
        /// </summary>
        internal static List<CID> CLIST__TRIGGER_CONDITION = new List<CID>(){
            // テーブル「TRIGGER_CONDITION」
            CID.TRIGGER_CONDITION__TRIGGER_NO,
            CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE,
            CID.TRIGGER_CONDITION__DETAIL_TYPE,
            CID.TRIGGER_CONDITION__MONITORING_TARGET,
            CID.TRIGGER_CONDITION__CONDITION,
            CID.TRIGGER_CONDITION__COMPARISON_TARGET,
            CID.TRIGGER_CONDITION__MONTH,
            CID.TRIGGER_CONDITION__DAY,
            CID.TRIGGER_CONDITION__WEEK,
            CID.TRIGGER_CONDITION__MON_SUN,
            CID.TRIGGER_CONDITION__START_TIME,
            CID.TRIGGER_CONDITION__END_TIME,
            CID.TRIGGER_CONDITION__TIMER_INTERVAL,
            CID.TRIGGER_CONDITION__TIME_INTERVAL,
            CID.TRIGGER_CONDITION__TIME_INTERVAL_UNIT,
            CID.TRIGGER_CONDITION__REFERENCE_TIME,
            CID.TRIGGER_CONDITION__MESIF_MODULE_STARTUP,
            CID.TRIGGER_CONDITION__MESIF_FUNC_RESTART,
            CID.TRIGGER_CONDITION__CONTROL_CPU_STATUS,
            CID.TRIGGER_CONDITION__REQUEST_SRC,
            CID.TRIGGER_CONDITION__NOTICE_DST,
            CID.TRIGGER_CONDITION__REQUEST_SRC2,
            CID.TRIGGER_CONDITION__NOTICE_DST2,
        };

        /// <summary>
        /// Five OPERATION columns, with index i holding (CID)(135 + i).
        /// </summary>
        internal static List<CID> CLIST__OPERATION = new List<CID>(){
            // テーブル「OPERATION」
            CID.OPERATION__OPERATION_NO,
            CID.OPERATION__SUBSTITUTION_ITEM,
            CID.OPERATION__OPERATOR,
            CID.OPERATION__FIRST_ITEM,
            CID.OPERATION__SECOND_ITEM,
        };

        /// <summary>
        /// Twenty-six DB_COMMUNICATION columns, the longest list, with index i holding (CID)(140 +
        /// i). Index 25 is INSERT_NEW_RECORD at 165.
        /// </summary>
        internal static List<CID> CLIST__DB_COMMUNICATION = new List<CID>(){
            // テーブル「DB_COMMUNICATION」
            CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE,
            CID.DB_COMMUNICATION__ACCESS_TABLE_NO,
            CID.DB_COMMUNICATION__RECORD_NUM_NOTICE,
            CID.DB_COMMUNICATION__RECORD_NUM_DST,
            CID.DB_COMMUNICATION__SELECTED_RECORD_NUM_DST,
            CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM,
            CID.DB_COMMUNICATION__MAX_RECORD_NUM,
            CID.DB_COMMUNICATION__M_SELECT_ZERO_CLEAR,
            CID.DB_COMMUNICATION__SET_DEFAULT_VALUE,
            CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE,
            CID.DB_COMMUNICATION__RETURN_VALUE_DST,
            CID.DB_COMMUNICATION__NO_RECORD_OPERATION,
            CID.DB_COMMUNICATION__NO_RECORD_NOTICE,
            CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DST,
            CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DATA,
            CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR,
            CID.DB_COMMUNICATION__M_RECORDS_OPERATION,
            CID.DB_COMMUNICATION__M_RECORDS_NOTICE,
            CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DST,
            CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DATA,
            CID.DB_COMMUNICATION__OVERFLOW_OPERATION,
            CID.DB_COMMUNICATION__OVERFLOW_NOTICE,
            CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DST,
            CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DATA,
            CID.DB_COMMUNICATION__SELECT_FROM_FIRST,
            CID.DB_COMMUNICATION__INSERT_NEW_RECORD,
        };

        /// <summary>
        /// Three DB_ASSIGNMENT columns, with index i holding (CID)(166 + i).
        /// </summary>
        internal static List<CID> CLIST__DB_ASSIGNMENT = new List<CID>(){
            // テーブル「DB_ASSIGNMENT」
            CID.DB_ASSIGNMENT__ASSIGNMENT_NO,
            CID.DB_ASSIGNMENT__ACCESS_FIELD_NO,
            CID.DB_ASSIGNMENT__ASSIGNMENT_DATA,
        };

        /// <summary>
        /// Five DB_NARROWING_DOWN columns, with index i holding (CID)(169 + i).
        /// </summary>
        internal static List<CID> CLIST__DB_NARROWING_DOWN = new List<CID>(){
            // テーブル「DB_NARROWING_DOWN」
            CID.DB_NARROWING_DOWN__NARROWING_DOWN_NO,
            CID.DB_NARROWING_DOWN__COMBINATION,
            CID.DB_NARROWING_DOWN__ACCESS_FIELD_NO,
            CID.DB_NARROWING_DOWN__CONDITION,
            CID.DB_NARROWING_DOWN__COMPARISON_TARGET,
        };

        /// <summary>
        /// Three DB_SORTING_ORDER columns, with index i holding (CID)(174 + i).
        /// </summary>
        internal static List<CID> CLIST__DB_SORTING_ORDER = new List<CID>(){
           // テーブル「DB_SORTING_ORDER」
            CID.DB_SORTING_ORDER__SORTING_ORDER_NO,
            CID.DB_SORTING_ORDER__ACCESS_FIELD_NO,
            CID.DB_SORTING_ORDER__ORDER,
        };

        /// <summary>
        /// Eleven EXTERNAL_COMMUNICATION columns, with index i holding (CID)(177 + i).
        /// </summary>
        internal static List<CID> CLIST__EXTERNAL_COMMUNICATION = new List<CID>(){
            // テーブル「EXTERNAL_COMMUNICATION」
            CID.EXTERNAL_COMMUNICATION__TARGET_SERVER_NO,
            CID.EXTERNAL_COMMUNICATION__EXECUTION_COMMAND,
            CID.EXTERNAL_COMMUNICATION__WAIT_COMPLETION,
            CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE,
            CID.EXTERNAL_COMMUNICATION__RETURN_VALUE,
            CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT,
            CID.EXTERNAL_COMMUNICATION__EXPECTED_VALUE,
            CID.EXTERNAL_COMMUNICATION__MISMATCH_OPERATION,
            CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE,
            CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST,
            CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA,
        };

        /// <summary>
        /// Nine NETWORK columns, with index i holding (CID)(188 + i).
        /// </summary>
        internal static List<CID> CLIST__NETWORK = new List<CID>(){
            // テーブル「NETWORK」
            CID.NETWORK__USE_CH1,
            CID.NETWORK__CH1_IP_ADDRESS,
            CID.NETWORK__CH1_SUBNET_MASK,
            CID.NETWORK__USE_CH2,
            CID.NETWORK__CH2_IP_ADDRESS,
            CID.NETWORK__CH2_SUBNET_MASK,
            CID.NETWORK__GATEWAY_SETTING,
            CID.NETWORK__DEFAULT_GATEWAY,
            CID.NETWORK__HOST_NAME,
        };

        /// <summary>
        /// Twelve DB_BUFFER columns, with index i holding (CID)(197 + i); index 0 is DB_BUFFER_NO.
        /// </summary>
        internal static List<CID> CLIST__DB_BUFFER = new List<CID>(){
            // テーブル「DB_BUFFER」
            CID.DB_BUFFER__DB_BUFFER_NO,
            CID.DB_BUFFER__USE_DB_BUFFER,
            CID.DB_BUFFER__DB_BUFFER_NAME,
            CID.DB_BUFFER__DB_BUFFER_SIZE,
            CID.DB_BUFFER__RESEND_AUTO,
            CID.DB_BUFFER__OPERATION_RECOVERY,
            CID.DB_BUFFER__RESEND_REQUEST,
            CID.DB_BUFFER__CLEAR_REQUEST,
            CID.DB_BUFFER__STATUS_NOTICE_DST,
            CID.DB_BUFFER__NUM_NOTICE_DST,
            CID.DB_BUFFER__FULL_NOTICE_DST,
            CID.DB_BUFFER__USE_RATE_NOTICE_DST,
        };

        /// <summary>
        /// SECURITY's list has a single entry, CID 209, so its Count is 1 and its only index is 0.
        /// </summary>
        internal static List<CID> CLIST__SECURITY = new List<CID>(){
            // テーブル「SECURITY」
            CID.SECURITY__USE_USER_AUTH,
        };

        /// <summary>
        /// Three USER columns, with index i holding (CID)(210 + i).
        /// </summary>
        internal static List<CID> CLIST__USER = new List<CID>(){
            // テーブル「USER」
            CID.USER__ACCOUNT_NO,
            CID.USER__USER_NAME,
            CID.USER__PASSWORD,
        };

        /// <summary>
        /// Three DOT_MATRIX_LED columns, 213 to 215. Across all the lists the counts sum to 216,
        /// the number of CID members, and each list holds only its own table's CIDs. This is the
        /// last column list, and FID2CLIST is written directly after it; any new list must be
        /// declared before that dictionary so it is already built when FID2CLIST reads it.
        /// </summary>
        internal static List<CID> CLIST__DOT_MATRIX_LED = new List<CID>(){
            // テーブル「DOT_MATRIX_LED」
            CID.DOT_MATRIX_LED__DEFAULT_MODE,
            CID.DOT_MATRIX_LED__SWITCH_FORCIBLY,
            CID.DOT_MATRIX_LED__HIGHLIGHT_DISPLAY,
        };

        //------------------------------ ファイルID→カラムIDリスト
        internal static Dictionary<FID, List<CID>> FID2CLIST = new Dictionary<FID, List<CID>>(){
            {FID.PROJECT,               CLIST__PROJECT},
            {FID.TARGET_DEVICE,         CLIST__TARGET_DEVICE},
            {FID.DEVICE_TAG,            CLIST__DEVICE_TAG},
            {FID.DEVICE_TAG_COMPONENT,  CLIST__DEVICE_TAG_COMPONENT},
            {FID.LOCAL_VARIABLE,        CLIST__LOCAL_VARIABLE},
            {FID.GLOBAL_VARIABLE,       CLIST__GLOBAL_VARIABLE},
            {FID.TARGET_SERVER,         CLIST__TARGET_SERVER},
            {FID.ACCESS_TABLE,          CLIST__ACCESS_TABLE},
            {FID.ACCESS_FIELD,          CLIST__ACCESS_FIELD},
            {FID.JOB,                   CLIST__JOB},
            {FID.JOB_NOTICE,            CLIST__JOB_NOTICE},
            {FID.TRIGGER_CONDITION,     CLIST__TRIGGER_CONDITION},
            {FID.OPERATION,             CLIST__OPERATION},
            {FID.DB_COMMUNICATION,      CLIST__DB_COMMUNICATION},
            {FID.DB_ASSIGNMENT,         CLIST__DB_ASSIGNMENT},
            {FID.DB_NARROWING_DOWN,     CLIST__DB_NARROWING_DOWN},
            {FID.DB_SORTING_ORDER,      CLIST__DB_SORTING_ORDER},
            {FID.EXTERNAL_COMMUNICATION,CLIST__EXTERNAL_COMMUNICATION},
            {FID.NETWORK,               CLIST__NETWORK},
            {FID.DB_BUFFER,             CLIST__DB_BUFFER},
            {FID.SECURITY,              CLIST__SECURITY},
            {FID.USER,                  CLIST__USER},
            {FID.DOT_MATRIX_LED,        CLIST__DOT_MATRIX_LED},
        };

        //------------------------------ カラムID→エクスポートするデータを取得するための処理
        internal delegate string DelegateExportProc(InfoBase infoBase);

        /// <summary>
        /// Binds each CID to the static getter of the CSVEx class for its table. Each method group
        /// becomes a DelegateExportProc when the class initializes, taking an InfoBase and
        /// returning the cell text. Same-named getters in different classes, such as GetComment,
        /// stay distinct because each entry names its class, and reading CID2EXPROC[cid] for a CID
        /// with no entry throws KeyNotFoundException. exportInfoProcList below reuses
        /// DelegateExportProc: each of its four tuples holds a DelegateExportFlag in Item1, a
        /// bracketed label in Item2 and a getter in Item3, ordered project name, export date, tool
        /// version, tool addins.
        /// </summary>
        internal static Dictionary<CID, DelegateExportProc> CID2EXPROC = new Dictionary<CID, DelegateExportProc>(){
            // テーブル「PROJECT」
            {CID.PROJECT__PROJECT_NAME, CSVExProject.GetProjectName},
            {CID.PROJECT__COMMENT, CSVExProject.GetComment},
            {CID.PROJECT__CSV_FORMAT_VERSION, CSVExProject.GetCsvFormatVersion},

            // テーブル「TARGET_DEVICE」
            {CID.TARGET_DEVICE__TARGET_DEVICE_NO, CSVExTargetDevice.GetTargetDeviceNo},
            {CID.TARGET_DEVICE__TARGET_DEVICE_NAME, CSVExTargetDevice.GetTargetDeviceName},
            {CID.TARGET_DEVICE__COMMENT, CSVExTargetDevice.GetComment},
            {CID.TARGET_DEVICE__DEVICE_TYPE, CSVExTargetDevice.GetDeviceType},
            {CID.TARGET_DEVICE__MULTIPLE_CPU, CSVExTargetDevice.GetMultipleCpu},
            {CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExTargetDevice.GetSingleNetwork},
            {CID.TARGET_DEVICE__SOURCE_MODULE_TYPE, CSVExTargetDevice.GetSourceModuleType},
            {CID.TARGET_DEVICE__SOURCE_ROUTE, CSVExTargetDevice.GetSourceRoute},
            {CID.TARGET_DEVICE__SOURCE_START_IO_NUM, CSVExTargetDevice.GetSourceStartIoNum},
            {CID.TARGET_DEVICE__SOURCE_STATION_NUM, CSVExTargetDevice.GetSourceStationNum},
            {CID.TARGET_DEVICE__ROUTED_IP_ADDRESS, CSVExTargetDevice.GetRoutedIpAddress},
            {CID.TARGET_DEVICE__ROUTED_MODULE_TYPE, CSVExTargetDevice.GetRoutedModuleType},
            {CID.TARGET_DEVICE__ROUTED_NETWORK_NUM, CSVExTargetDevice.GetRoutedNetworkNum},
            {CID.TARGET_DEVICE__ROUTED_STATION_NUM, CSVExTargetDevice.GetRoutedStationNum},
            {CID.TARGET_DEVICE__TARGET_MODULE_TYPE, CSVExTargetDevice.GetTargetModuleType},
            {CID.TARGET_DEVICE__TARGET_IP_ADDRESS, CSVExTargetDevice.GetTargetIpAddress},
            {CID.TARGET_DEVICE__TARGET_NETWORK_NUM, CSVExTargetDevice.GetTargetNetworkNum},
            {CID.TARGET_DEVICE__TARGET_STATION_NUM, CSVExTargetDevice.GetTargetStationNum},
            {CID.TARGET_DEVICE__DIFFERENT_NETWORK, CSVExTargetDevice.GetDifferentNetwork},
            {CID.TARGET_DEVICE__RELAY_MODULE_TYPE, CSVExTargetDevice.GetRelayModuleType},
            {CID.TARGET_DEVICE__RELAY_START_IO_NUM, CSVExTargetDevice.GetRelayStartIoNum},
            {CID.TARGET_DEVICE__CO_EX_NETWORK_NUM, CSVExTargetDevice.GetCoExNetworkNum},
            {CID.TARGET_DEVICE__CO_EX_STATION_NUM, CSVExTargetDevice.GetCoExStationNum},
            {CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING, CSVExTargetDevice.GetGlobalLabelSetting},
            {CID.TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING, CSVExTargetDevice.GetGlobalLabelPathSetting},

            // テーブル「DEVICE_TAG」
            {CID.DEVICE_TAG__TAG_NO, CSVExDeviceTag.GetTagNo},
            {CID.DEVICE_TAG__TAG_NAME, CSVExDeviceTag.GetTagName},
            {CID.DEVICE_TAG__COMMENT, CSVExDeviceTag.GetComment},
            {CID.DEVICE_TAG__PROTECT_DATA_WRITING, CSVExDeviceTag.GetProtectDataWriting},
            {CID.DEVICE_TAG__ARRAY_TAG_SETTING, CSVExDeviceTag.GetArrayTagSetting},
            {CID.DEVICE_TAG__ARRAY_SIZE, CSVExDeviceTag.GetArraySize},
            {CID.DEVICE_TAG__ARRAY_TYPE, CSVExDeviceTag.GetArrayType},
            {CID.DEVICE_TAG__SPECIFY_BLOCK_SIZE, CSVExDeviceTag.GetSpecifyBlockSize},
            {CID.DEVICE_TAG__ARRAY_BLOCK_SIZE, CSVExDeviceTag.GetArrayBlockSize},

            // テーブル「DEVICE_TAG_COMPONENT」
            {CID.DEVICE_TAG_COMPONENT__TAG_NO, CSVExDeviceTagComponent.GetTagNo},
            {CID.DEVICE_TAG_COMPONENT__COMPONENT_NO, CSVExDeviceTagComponent.GetComponentNo},
            {CID.DEVICE_TAG_COMPONENT__COMPONENT_NAME, CSVExDeviceTagComponent.GetComponentName},
            {CID.DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO, CSVExDeviceTagComponent.GetTargetDeviceNo},
            {CID.DEVICE_TAG_COMPONENT__DEVICE_MEMORY, CSVExDeviceTagComponent.GetDeviceMemory},
            {CID.DEVICE_TAG_COMPONENT__DATA_TYPE, CSVExDeviceTagComponent.GetDataType},
            {CID.DEVICE_TAG_COMPONENT__LENGTH, CSVExDeviceTagComponent.GetLength},
            {CID.DEVICE_TAG_COMPONENT__GLOBAL_LABEL, CSVExDeviceTagComponent.GetGlobalLabel},

            // テーブル「LOCAL_VARIABLE」
            {CID.LOCAL_VARIABLE__VARIABLE_NO, CSVExLocalVariable.GetVariableNo},
            {CID.LOCAL_VARIABLE__VARIABLE_NAME, CSVExLocalVariable.GetVariableName},
            {CID.LOCAL_VARIABLE__COMMENT, CSVExLocalVariable.GetComment},
            {CID.LOCAL_VARIABLE__DATA_TYPE, CSVExLocalVariable.GetDataType},
            {CID.LOCAL_VARIABLE__LENGTH, CSVExLocalVariable.GetLength},

            // テーブル「GLOBAL_VARIABLE」
            {CID.GLOBAL_VARIABLE__VARIABLE_NO, CSVExGlobalVariable.GetVariableNo},
            {CID.GLOBAL_VARIABLE__VARIABLE_NAME, CSVExGlobalVariable.GetVariableName},
            {CID.GLOBAL_VARIABLE__COMMENT, CSVExGlobalVariable.GetComment},
            {CID.GLOBAL_VARIABLE__DATA_TYPE, CSVExGlobalVariable.GetDataType},
            {CID.GLOBAL_VARIABLE__LENGTH, CSVExGlobalVariable.GetLength},

            // テーブル「TARGET_SERVER」
            {CID.TARGET_SERVER__TARGET_SERVER_NO, CSVExTargetServer.GetTargetServerNo},
            {CID.TARGET_SERVER__TARGET_SERVER_NAME, CSVExTargetServer.GetTargetServerName},
            {CID.TARGET_SERVER__COMMENT, CSVExTargetServer.GetComment},
            {CID.TARGET_SERVER__SERVER_TYPE, CSVExTargetServer.GetServerType},
            {CID.TARGET_SERVER__ACCESS_TYPE, CSVExTargetServer.GetAccessType},
            {CID.TARGET_SERVER__IP_ADDRESS, CSVExTargetServer.GetIpAddress},
            {CID.TARGET_SERVER__PORT_NUM, CSVExTargetServer.GetPortNum},
            {CID.TARGET_SERVER__COMMUNICATION_TIMEOUT, CSVExTargetServer.GetCommunicationTimeout},
            {CID.TARGET_SERVER__DB_ACCESS_TIMEOUT, CSVExTargetServer.GetDbAccessTimeout},
            {CID.TARGET_SERVER__DATA_SOURCE_NAME, CSVExTargetServer.GetDataSourceName},
            {CID.TARGET_SERVER__USER_NAME, CSVExTargetServer.GetUserName},
            {CID.TARGET_SERVER__PASSWORD, CSVExTargetServer.GetPassword},
            {CID.TARGET_SERVER__DATABASE_TYPE, CSVExTargetServer.GetDatabaseType},
            {CID.TARGET_SERVER__NOTIFY_ACCESS_ERROR, CSVExTargetServer.GetNotifyAccessError},
            {CID.TARGET_SERVER__NOTICE_DST, CSVExTargetServer.GetNoticeDst},

            // テーブル「ACCESS_TABLE」
            {CID.ACCESS_TABLE__ACCESS_TABLE_NO, CSVExAccessTable.GetAccessTableNo},
            {CID.ACCESS_TABLE__ACCESS_TABLE_NAME, CSVExAccessTable.GetAccessTableName},
            {CID.ACCESS_TABLE__COMMENT, CSVExAccessTable.GetComment},
            {CID.ACCESS_TABLE__TARGET_SERVER_NO, CSVExAccessTable.GetTargetServerNo},
            {CID.ACCESS_TABLE__TABLE_PROC_TYPE, CSVExAccessTable.GetTableProcType},
            {CID.ACCESS_TABLE__DB_TABLE_NAME, CSVExAccessTable.GetDbTableName},

            // テーブル「ACCESS_FIELD」
            {CID.ACCESS_FIELD__ACCESS_TABLE_NO, CSVExAccessField.GetAccessTableNo},
            {CID.ACCESS_FIELD__ACCESS_FIELD_NO, CSVExAccessField.GetAccessFieldNo},
            {CID.ACCESS_FIELD__ACCESS_FIELD_NAME, CSVExAccessField.GetAccessFieldName},
            {CID.ACCESS_FIELD__DB_FIELD_NAME, CSVExAccessField.GetDbFieldName},
            {CID.ACCESS_FIELD__DATA_TYPE, CSVExAccessField.GetDataType},
            {CID.ACCESS_FIELD__PRECISION_HOLD, CSVExAccessField.GetPrecisionHold},
            {CID.ACCESS_FIELD__DEFAULT_VALUE_SETTING, CSVExAccessField.GetDefaultValueSetting},
            {CID.ACCESS_FIELD__DEFAULT_VALUE, CSVExAccessField.GetDefaultValue},
            {CID.ACCESS_FIELD__DIRECTION, CSVExAccessField.GetDirection},

            // テーブル「JOB」
            {CID.JOB__JOB_NO, CSVExJob.GetJobNo},
            {CID.JOB__JOB_NAME, CSVExJob.GetJobName},
            {CID.JOB__COMMENT, CSVExJob.GetComment},
            {CID.JOB__JOB_CONFIGURATION, CSVExJob.GetJobConfiguration},
            {CID.JOB__PRE_ACTION_NUM, CSVExJob.GetPreActionNum},
            {CID.JOB__POST_ACTION_NUM, CSVExJob.GetPostActionNum},
            {CID.JOB__TRIGGER_CONFIGURATION, CSVExJob.GetTriggerConfiguration},
            {CID.JOB__TRIGGER_COMBINATION, CSVExJob.GetTriggerCombination},
            {CID.JOB__TRIGGER_BUFFERING, CSVExJob.GetTriggerBuffering},
            {CID.JOB__ACCESS_TYPE, CSVExJob.GetAccessType},
            {CID.JOB__ACCESS_INTERVAL, CSVExJob.GetAccessInterval},
            {CID.JOB__ACCESS_INTERVAL_UNIT, CSVExJob.GetAccessIntervalUnit},
            {CID.JOB__READING_TARGET, CSVExJob.GetReadingTarget},
            {CID.JOB__PRE_FAIL_OPERATION, CSVExJob.GetPreFailOperation},
            {CID.JOB__MAIN_FAIL_OPERATION, CSVExJob.GetMainFailOperation},
            {CID.JOB__MAIN_ABORT_OPERATION, CSVExJob.GetMainAbortOperation},
            {CID.JOB__DB_BUFFERING_SETTING, CSVExJob.GetDbBufferingSetting},
            {CID.JOB__DB_BUFFERING_OPERATION, CSVExJob.GetDbBufferingOperation},
            {CID.JOB__WORKING_HISTORY, CSVExJob.GetWorkingHistory},
            {CID.JOB__DETAILED_LOG, CSVExJob.GetDetailedLog},
            {CID.JOB__INHIBIT_OUTPUT_DEVICE, CSVExJob.GetInhibitOutputDevice},
            {CID.JOB__INHIBIT_OUTPUT_SERVER, CSVExJob.GetInhibitOutputServer},
            {CID.JOB__INHIBIT_JOB_EXECUTION, CSVExJob.GetInhibitJobExecution},

            // テーブル「JOB_NOTICE」
            {CID.JOB_NOTICE__NOTICE_TYPE, CSVExJobNotice.GetNoticeType},
            {CID.JOB_NOTICE__NOTICE_SETTING, CSVExJobNotice.GetNoticeSetting},
            {CID.JOB_NOTICE__NOTICE_DST, CSVExJobNotice.GetNoticeDst},
            {CID.JOB_NOTICE__NOTICE_DATA, CSVExJobNotice.GetNoticeData},

            // テーブル「TRIGGER_CONDITION」
            {CID.TRIGGER_CONDITION__TRIGGER_NO, CSVExTriggerCondition.GetTriggerNo},
            {CID.TRIGGER_CONDITION__EVENT_CONDITION_TYPE, CSVExTriggerCondition.GetEventConditionType},
            {CID.TRIGGER_CONDITION__DETAIL_TYPE, CSVExTriggerCondition.GetDetailType},
            {CID.TRIGGER_CONDITION__MONITORING_TARGET, CSVExTriggerCondition.GetMonitoringTarget},
            {CID.TRIGGER_CONDITION__CONDITION, CSVExTriggerCondition.GetCondition},
            {CID.TRIGGER_CONDITION__COMPARISON_TARGET, CSVExTriggerCondition.GetComparisonTarget},
            {CID.TRIGGER_CONDITION__MONTH, CSVExTriggerCondition.GetMonth},
            {CID.TRIGGER_CONDITION__DAY, CSVExTriggerCondition.GetDay},
            {CID.TRIGGER_CONDITION__WEEK, CSVExTriggerCondition.GetWeek},
            {CID.TRIGGER_CONDITION__MON_SUN, CSVExTriggerCondition.GetMonSun},
            {CID.TRIGGER_CONDITION__START_TIME, CSVExTriggerCondition.GetStartTime},
            {CID.TRIGGER_CONDITION__END_TIME, CSVExTriggerCondition.GetEndTime},
            {CID.TRIGGER_CONDITION__TIMER_INTERVAL, CSVExTriggerCondition.GetTimerInterval},
            {CID.TRIGGER_CONDITION__TIME_INTERVAL, CSVExTriggerCondition.GetTimeInterval},
            {CID.TRIGGER_CONDITION__TIME_INTERVAL_UNIT, CSVExTriggerCondition.GetTimeIntervalUnit},
            {CID.TRIGGER_CONDITION__REFERENCE_TIME, CSVExTriggerCondition.GetReferenceTime},
            {CID.TRIGGER_CONDITION__MESIF_MODULE_STARTUP, CSVExTriggerCondition.GetMesifModuleStartup},
            {CID.TRIGGER_CONDITION__MESIF_FUNC_RESTART, CSVExTriggerCondition.GetMesifFuncRestart},
            {CID.TRIGGER_CONDITION__CONTROL_CPU_STATUS, CSVExTriggerCondition.GetControlCpuStatus},
            {CID.TRIGGER_CONDITION__REQUEST_SRC, CSVExTriggerCondition.GetRequestSrc},
            {CID.TRIGGER_CONDITION__NOTICE_DST, CSVExTriggerCondition.GetNoticeDst},
            {CID.TRIGGER_CONDITION__REQUEST_SRC2, CSVExTriggerCondition.GetRequestSrc2},
            {CID.TRIGGER_CONDITION__NOTICE_DST2, CSVExTriggerCondition.GetNoticeDst2},

            // テーブル「OPERATION」
            {CID.OPERATION__OPERATION_NO, CSVExOperation.GetOperationNo},
            {CID.OPERATION__SUBSTITUTION_ITEM, CSVExOperation.GetSubstitutionItem},
            {CID.OPERATION__OPERATOR, CSVExOperation.GetOperator},
            {CID.OPERATION__FIRST_ITEM, CSVExOperation.GetFirstItem},
            {CID.OPERATION__SECOND_ITEM, CSVExOperation.GetSecondItem},

            // テーブル「DB_COMMUNICATION」
            {CID.DB_COMMUNICATION__DB_COMMUNICATION_TYPE, CSVExDbCommunication.GetDbCommunicationType},
            {CID.DB_COMMUNICATION__ACCESS_TABLE_NO, CSVExDbCommunication.GetAccessTableNo},
            {CID.DB_COMMUNICATION__RECORD_NUM_NOTICE, CSVExDbCommunication.GetRecordNumNotice},
            {CID.DB_COMMUNICATION__RECORD_NUM_DST, CSVExDbCommunication.GetRecordNumDst},
            {CID.DB_COMMUNICATION__SELECTED_RECORD_NUM_DST, CSVExDbCommunication.GetSelectedRecordNumDst}, 
            {CID.DB_COMMUNICATION__SET_MAX_RECORD_NUM, CSVExDbCommunication.GetSetMaxRecordNum},
            {CID.DB_COMMUNICATION__MAX_RECORD_NUM, CSVExDbCommunication.GetMaxRecordNum},
            {CID.DB_COMMUNICATION__M_SELECT_ZERO_CLEAR, CSVExDbCommunication.GetMSelectZeroClear},
            {CID.DB_COMMUNICATION__SET_DEFAULT_VALUE, CSVExDbCommunication.GetSetDefaultValue},
            {CID.DB_COMMUNICATION__RETURN_VALUE_NOTICE, CSVExDbCommunication.GetReturnValueNotice},
            {CID.DB_COMMUNICATION__RETURN_VALUE_DST, CSVExDbCommunication.GetReturnValueDst},
            {CID.DB_COMMUNICATION__NO_RECORD_OPERATION, CSVExDbCommunication.GetNoRecordOperation},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE, CSVExDbCommunication.GetNoRecordNotice},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DST, CSVExDbCommunication.GetNoRecordNoticeDst},
            {CID.DB_COMMUNICATION__NO_RECORD_NOTICE_DATA, CSVExDbCommunication.GetNoRecordNoticeData},
            {CID.DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR, CSVExDbCommunication.GetNoRecordZeroClear},
            {CID.DB_COMMUNICATION__M_RECORDS_OPERATION, CSVExDbCommunication.GetMRecordsOperation},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE, CSVExDbCommunication.GetMRecordsNotice},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DST, CSVExDbCommunication.GetMRecordsNoticeDst},
            {CID.DB_COMMUNICATION__M_RECORDS_NOTICE_DATA, CSVExDbCommunication.GetMRecordsNoticeData},
            {CID.DB_COMMUNICATION__OVERFLOW_OPERATION, CSVExDbCommunication.GetOverflowOperation},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE, CSVExDbCommunication.GetOverflowNotice},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DST, CSVExDbCommunication.GetOverflowNoticeDst},
            {CID.DB_COMMUNICATION__OVERFLOW_NOTICE_DATA, CSVExDbCommunication.GetOverflowNoticeData},
            {CID.DB_COMMUNICATION__SELECT_FROM_FIRST, CSVExDbCommunication.GetSelectFromFirst},
            {CID.DB_COMMUNICATION__INSERT_NEW_RECORD, CSVExDbCommunication.GetInsertNewRecord},

            // テーブル「DB_ASSIGNMENT」
            {CID.DB_ASSIGNMENT__ASSIGNMENT_NO, CSVExDbAssignment.GetAssignmentNo},
            {CID.DB_ASSIGNMENT__ACCESS_FIELD_NO, CSVExDbAssignment.GetAccessFieldNo},
            {CID.DB_ASSIGNMENT__ASSIGNMENT_DATA, CSVExDbAssignment.GetAssignmentData},

            // テーブル「DB_NARROWING_DOWN」
            {CID.DB_NARROWING_DOWN__NARROWING_DOWN_NO, CSVExDbNarrowingDown.GetNarrowingDownNo},
            {CID.DB_NARROWING_DOWN__COMBINATION, CSVExDbNarrowingDown.GetCombination},
            {CID.DB_NARROWING_DOWN__ACCESS_FIELD_NO, CSVExDbNarrowingDown.GetAccessFieldNo},
            {CID.DB_NARROWING_DOWN__CONDITION, CSVExDbNarrowingDown.GetCondition},
            {CID.DB_NARROWING_DOWN__COMPARISON_TARGET, CSVExDbNarrowingDown.GetComparisonTarget},

            // テーブル「DB_SORTING_ORDER」
            {CID.DB_SORTING_ORDER__SORTING_ORDER_NO, CSVExDbSortingOrder.GetSortingOrderNo},
            {CID.DB_SORTING_ORDER__ACCESS_FIELD_NO, CSVExDbSortingOrder.GetAccessFieldNo},
            {CID.DB_SORTING_ORDER__ORDER, CSVExDbSortingOrder.GetOrder},

            // テーブル「EXTERNAL_COMMUNICATION」
            {CID.EXTERNAL_COMMUNICATION__TARGET_SERVER_NO, CSVExExternalCommunication.GetTargetServerNo},
            {CID.EXTERNAL_COMMUNICATION__EXECUTION_COMMAND, CSVExExternalCommunication.GetExecutionCommand},
            {CID.EXTERNAL_COMMUNICATION__WAIT_COMPLETION, CSVExExternalCommunication.GetWaitCompletion},
            {CID.EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE, CSVExExternalCommunication.GetNotifyReturnValue},
            {CID.EXTERNAL_COMMUNICATION__RETURN_VALUE, CSVExExternalCommunication.GetReturnValue},
            {CID.EXTERNAL_COMMUNICATION__JUDGE_RESULT, CSVExExternalCommunication.GetJudgeResult},
            {CID.EXTERNAL_COMMUNICATION__EXPECTED_VALUE, CSVExExternalCommunication.GetExpectedValue},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_OPERATION, CSVExExternalCommunication.GetMismatchOperation},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE, CSVExExternalCommunication.GetMismatchNotice},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST, CSVExExternalCommunication.GetMismatchNoticeDst},
            {CID.EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA, CSVExExternalCommunication.GetMismatchNoticeData},

            // テーブル「NETWORK」
            {CID.NETWORK__USE_CH1, CSVExNetwork.GetUseCh1},
            {CID.NETWORK__CH1_IP_ADDRESS, CSVExNetwork.GetCh1IpAddress},
            {CID.NETWORK__CH1_SUBNET_MASK, CSVExNetwork.GetCh1SubnetMask},
            {CID.NETWORK__USE_CH2, CSVExNetwork.GetUseCh2},
            {CID.NETWORK__CH2_IP_ADDRESS, CSVExNetwork.GetCh2IpAddress},
            {CID.NETWORK__CH2_SUBNET_MASK, CSVExNetwork.GetCh2SubnetMask},
            {CID.NETWORK__GATEWAY_SETTING, CSVExNetwork.GetGatewaySetting},
            {CID.NETWORK__DEFAULT_GATEWAY, CSVExNetwork.GetDefaultGateway},
            {CID.NETWORK__HOST_NAME, CSVExNetwork.GetHostName},

            // テーブル「DB_BUFFER」
            {CID.DB_BUFFER__DB_BUFFER_NO, CSVExDbBuffer.GetDbBufferNo},
            {CID.DB_BUFFER__USE_DB_BUFFER, CSVExDbBuffer.GetUseDbBuffer},
            {CID.DB_BUFFER__DB_BUFFER_NAME, CSVExDbBuffer.GetDbBufferName},
            {CID.DB_BUFFER__DB_BUFFER_SIZE, CSVExDbBuffer.GetDbBufferSize},
            {CID.DB_BUFFER__RESEND_AUTO, CSVExDbBuffer.GetResendAuto},
            {CID.DB_BUFFER__OPERATION_RECOVERY, CSVExDbBuffer.GetOperationRecovery},
            {CID.DB_BUFFER__RESEND_REQUEST, CSVExDbBuffer.GetResendRequest},
            {CID.DB_BUFFER__CLEAR_REQUEST, CSVExDbBuffer.GetClearRequest},
            {CID.DB_BUFFER__STATUS_NOTICE_DST, CSVExDbBuffer.GetStatusNoticeDst},
            {CID.DB_BUFFER__NUM_NOTICE_DST, CSVExDbBuffer.GetNumNoticeDst},
            {CID.DB_BUFFER__FULL_NOTICE_DST, CSVExDbBuffer.GetFullNoticeDst},
            {CID.DB_BUFFER__USE_RATE_NOTICE_DST, CSVExDbBuffer.GetUseRateNoticeDst},

            // テーブル「SECURITY」
            {CID.SECURITY__USE_USER_AUTH, CSVExSecurity.GetUseUserAuth},

            // テーブル「USER」
            {CID.USER__ACCOUNT_NO, CSVExUser.GetAccountNo},
            {CID.USER__USER_NAME, CSVExUser.GetUserName},
            {CID.USER__PASSWORD, CSVExUser.GetPassword},

            // テーブル「DOT_MATRIX_LED」
            {CID.DOT_MATRIX_LED__DEFAULT_MODE, CSVExDotMatrixLed.GetDefaultMode},
            {CID.DOT_MATRIX_LED__SWITCH_FORCIBLY, CSVExDotMatrixLed.GetSwitchForcibly},
            {CID.DOT_MATRIX_LED__HIGHLIGHT_DISPLAY, CSVExDotMatrixLed.GetHighlightDisplay},
        };

        //------------------------------ カラムデータを出力するかのフラグチェック処理
        internal delegate bool DelegateExportFlag(InfoBase infoBase);

        //------------------------------ エクスポート情報用リスト定義
        internal static List<Tuple<DelegateExportFlag, string, DelegateExportProc>> exportInfoProcList = new List<Tuple<DelegateExportFlag, string, DelegateExportProc>>(){
            new Tuple<DelegateExportFlag, string, DelegateExportProc>(CSVExExportInfo.IsOutputProjectName,     "[PROJECT NAME]", CSVExExportInfo.GetProjectName),
            new Tuple<DelegateExportFlag, string, DelegateExportProc>(CSVExExportInfo.IsOutputExportDate,   "[EXPORT DATE]",  CSVExExportInfo.GetExportDate),
            new Tuple<DelegateExportFlag, string, DelegateExportProc>(CSVExExportInfo.IsOutputToolVersion,   "[TOOL VERSION]", CSVExExportInfo.GetToolVersion),
            new Tuple<DelegateExportFlag, string, DelegateExportProc>(CSVExExportInfo.IsOutputToolAddins,   "[TOOL ADDINS]",  CSVExExportInfo.GetToolAddins),
        };
    }
}
