/*
 * Lists the numeric codes used on the tool side, grouped by setting, with NOT_SET = 0 in most
 * groups. Many groups have a counterpart in Unit.Code under the same or a similar name, but with
 * different numbers, types or order. For example, DB_TYPE ORACLE_11G is 11100 here and 100 there,
 * and ACTION_TYPE DB_COM is 1 here and 2 there. A value crossing between the two sides must
 * therefore be mapped name by name, not copied as a number. Several groups put a category in the
 * hundreds digit: DATA_CLASS, DATA_TYPE and OPERATION_TYPE.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Tool
        {
            public static class Code
            {
                /// <summary>
                /// SERVICE 1 and DIRECT 2 equal Unit.Code.ACCESS_TYPE, which has no NOT_SET.
                /// </summary>
                public static class ACCESS_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SERVICE = 1;
                    public const UInt16 DIRECT = 2;
                }

                /// <summary>
                /// DB_COM and EXTERNAL_COM are 1 and 2 here but 2 and 1 in Unit.Code.ACTION_TYPE,
                /// where NOT_SET is 255 instead of 0. OPERATION is 3 in both.
                /// </summary>
                public static class ACTION_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 DB_COM = 1;
                    public const UInt16 EXTERNAL_COM = 2;
                    public const UInt16 OPERATION = 3;
                }

                /// <summary>
                /// OUT 1 and IN 2 are swapped relative to Unit.Code.INOUT_TYPE (IN 1, OUT 2); INOUT
                /// is 3 in both.
                /// </summary>
                public static class ALLOCATE_DIRECTION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 OUT = 1;
                    public const UInt16 IN = 2;
                    public const UInt16 INOUT = 3;
                }

                public static class APPOINT_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SET_TIME = 1;
                    public const UInt16 ALL_TIME_ON = 2;
                }

                /// <summary>
                /// Values 0 to 2 match Unit.Code.ARRAY_TYPE, which adds SEQUENTIAL_HIGHSPEED 3 with
                /// no code on this side.
                /// </summary>
                public static class ARRAY_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SEQUENTIAL = 1;
                    public const UInt16 BLOCK = 2;
                }

                /// <summary>
                /// AT_ONCE 1 and APPOINT 2. Unit.Code.DB_BUFFER_RESEND_TRIGGER instead numbers
                /// MANUAL 0, APPOINT 1 and IMMIDIATE 2.
                /// </summary>
                public static class AUTO_RESEND_TIMMING
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 AT_ONCE = 1;
                    public const UInt16 APPOINT = 2;
                }

                /// <summary>
                /// Same names and numbers as FAILED_BEHAVIOR: EXEC_MAIN_ROUTINE 1,
                /// EXEC_POST_ROUTINE 2, END_JOB 3.
                /// </summary>
                public static class CANCEL_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EXEC_MAIN_ROUTINE = 1;
                    public const UInt16 EXEC_POST_ROUTINE = 2;
                    public const UInt16 END_JOB = 3;
                }

                /// <summary>
                /// Values 1 to 3 line up with Unit.Code.CHANGE_STATE STOP, RUN and PAUSE; only the
                /// TO_ prefix differs.
                /// </summary>
                public static class CHANGE_STATE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 TO_STOP = 1;
                    public const UInt16 TO_RUN = 2;
                    public const UInt16 TO_PAUSE = 3;
                }

                /// <summary>
                /// 1-based, with INSERT 2 before UPDATE 3. Unit.Code.COMMUNICATION_TYPE is 0-based
                /// in a different order: SELECT 1 becomes 0, UPDATE 3 becomes 1, MULTI_SELECT 5
                /// becomes 3, PROCEDURE 6 becomes STORED_PROCEDURE 5 and MULTI_INSERT 7 becomes 6.
                /// INSERT 2 and DELETE 4 keep their numbers.
                /// </summary>
                public static class COMMUNICATION_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SELECT = 1;
                    public const UInt16 INSERT = 2;
                    public const UInt16 UPDATE = 3;
                    public const UInt16 DELETE = 4;
                    public const UInt16 MULTI_SELECT = 5;
                    public const UInt16 PROCEDURE = 6;
                    public const UInt16 MULTI_INSERT = 7;
                }

                /// <summary>
                /// EQUAL 1 and NOT_EQUAL 2 match Unit.Code.COMPARING_TYPE, but the codes from 3 to
                /// 6 are arranged differently there.
                /// </summary>
                public static class COMPARING_CONDITION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EQUAL = 1;
                    public const UInt16 NOT_EQUAL = 2;
                    public const UInt16 GRATER_THAN = 3;
                    public const UInt16 LESS_THAN = 4;
                    public const UInt16 NOT_LESS_THAN = 5;
                    public const UInt16 NOT_GRATER_THAN = 6;
                }

                public static class COMPOSITION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 BASIC = 1;
                    public const UInt16 EXTENSION = 2;
                    public const UInt16 SUB = 3;
                }

                /// <summary>
                /// Values 1 to 4 match Unit.Code.TRIGGER_CONDITION_TYPE, where UNIT_STATE is called
                /// UNIT. HANDSHAKE 5 and VALUE_CHANGED 6 have no entry there;
                /// Unit.Code.MONITORING_TYPE carries those names as 2 and 3.
                /// </summary>
                public static class CONDITION_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 MONITOR = 1;
                    public const UInt16 APPOINT = 2;
                    public const UInt16 CYCLE = 3;
                    public const UInt16 UNIT_STATE = 4;
                    public const UInt16 HANDSHAKE = 5;
                    public const UInt16 VALUE_CHANGED = 6;
                }

                public static class CONNECTION_METHOD
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 IP_ADDR = 1;
                    public const UInt16 DIRECT = 2;
                }

                /// <summary>
                /// 1-based here and 0-based in Unit.Code.CYCLE_TYPE, so TIME_OF_DAY 2 becomes 1.
                /// This group has NOT_SET 0, and the unit group has none.
                /// </summary>
                public static class CYCLE_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 TIME_OF_UNIT = 1;
                    public const UInt16 TIME_OF_DAY = 2;
                }

                /// <summary>
                /// The hundreds digit groups the codes: 1 to 4 (DEVICE_TAG to LOCAL_VAR), 101
                /// (CONST), 201 to 207 (FAILED_ACTION to TRIGGER_MONITORING_TIME) and 301, 302 (the
                /// OPERATION_ codes). Unit.Code.DATA_CLASS numbers from 0 to 10 in a different
                /// order; for example, GLOBAL_VAR is 2 here and 4 there, and CONST is 101 here and
                /// 2 there.
                /// </summary>
                public static class DATA_CLASS
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 DEVICE_TAG = 1;
                    public const UInt16 GLOBAL_VAR = 2;
                    public const UInt16 SYSTEM_VAR = 3;
                    public const UInt16 LOCAL_VAR = 4;
                    public const UInt16 CONST = 101;
                    public const UInt16 FAILED_ACTION = 201;
                    public const UInt16 LAST_VALUE = 202;
                    public const UInt16 TRIGGER_SATISFIED_TIME = 203;
                    public const UInt16 JOB_START_TIME = 204;
                    public const UInt16 SERVER_TIME = 205;
                    public const UInt16 DATE_STRING = 206;
                    public const UInt16 TRIGGER_MONITORING_TIME = 207;
                    public const UInt16 OPERATION_DATEELM = 301;
                    public const UInt16 OPERATION_ESTR = 302;
                }

                /// <summary>
                /// The hundreds digit groups integer and BCD types (101 to 107), floating types
                /// (201, 202), strings (301, 303), dates (401, 402) and STRUCT (901).
                /// Unit.Code.DATA_TYPE numbers from 0 to 12 and puts UWORD 3 before DWORD 4, while
                /// here DWORD 103 comes before UWORD 104. It has no DATE or STRUCT entry.
                /// </summary>
                public static class DATA_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 BIT = 101;
                    public const UInt16 WORD = 102;
                    public const UInt16 DWORD = 103;
                    public const UInt16 UWORD = 104;
                    public const UInt16 UDWORD = 105;
                    public const UInt16 BCD16 = 106;
                    public const UInt16 BCD32 = 107;
                    public const UInt16 SINGLE = 201;
                    public const UInt16 DOUBLE = 202;
                    public const UInt16 UNICODE = 301;
                    public const UInt16 SJIS = 303;
                    public const UInt16 DATE = 401;
                    public const UInt16 DATE_TZ = 402;
                    public const UInt16 STRUCT = 901;
                }

                /// <summary>
                /// DISABLE 0, ENABLE_1 1 and ENABLE_2 2. Unit.Code.DB_BUFFERING uses 255 for
                /// DISABLE and 0, 1 for the two enable modes, so 0 here becomes 255 there and each
                /// enabled value drops by one.
                /// </summary>
                public static class DB_BUFFERING
                {
                    public const UInt16 DISABLE = 0;
                    public const UInt16 ENABLE_1 = 1;
                    public const UInt16 ENABLE_2 = 2;
                }

                /// <summary>
                /// END_JOB 1 and EXEC_POST_ROUTINE 2. Unit.Code.DB_BUFFERING_BEHAVIOR has
                /// EXEC_POST_ROUTINE 2 and END_JOB 3, so only EXEC_POST_ROUTINE keeps its number.
                /// </summary>
                public static class DB_BUFFERING_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 END_JOB = 1;
                    public const UInt16 EXEC_POST_ROUTINE = 2;
                }

                public static class DB_BUFFER_NOTICE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 STATUS = 1;
                    public const UInt16 NUMBER = 2;
                    public const UInt16 FULL = 3;
                    public const UInt16 USAGE_RATE = 4;
                }

                public static class DB_BUFFER_REQUEST
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 RESEND = 1;
                    public const UInt16 CLEAR = 2;
                }

                /// <summary>
                /// Values 0 to 7 carry the same numbers as Unit.Code.FIELD_DATA_TYPE; position 3 is
                /// named STRING here and UNICODE there.
                /// </summary>
                public static class DB_DATA_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 INTEGER = 1;
                    public const UInt16 REAL = 2;
                    public const UInt16 STRING = 3;
                    public const UInt16 DATE = 4;
                    public const UInt16 DATE_TZ = 5;
                    public const UInt16 STRING_CHAR = 6;
                    public const UInt16 REAL_FIXED = 7;
                }

                public static class DB_NOTICE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 OVERFLOW = 1;
                    public const UInt16 NO_TARGET = 2;
                    public const UInt16 MULTI_RECORD = 3;
                }

                /// <summary>
                /// UInt32 values whose leading digit gives the family: 1 ORACLE, 2 SQLSERVER, 3
                /// ACCESS, 4 MYSQL, 5 POSTGRESQL. This matches the hundreds digit of
                /// Unit.Code.DB_TYPE; for example, SQLSERVER_2014 is 21400 here and 202 there. The
                /// declaration order is not numeric, since ACCESS_2016, SQLSERVER_2016 and
                /// SQLSERVER_2017 come after POSTGRESQL, so any ordered list must sort by value.
                /// </summary>
                public static class DB_TYPE
                {
                    public const UInt32 NOT_SET = 0;
                    public const UInt32 ORACLE_11G = 11100;
                    public const UInt32 ORACLE_12C = 11200;
                    public const UInt32 ORACLE_18C = 11800;
                    public const UInt32 SQLSERVER_2008 = 20802;
                    public const UInt32 SQLSERVER_2012 = 21200;
                    public const UInt32 SQLSERVER_2014 = 21400;
                    public const UInt32 ACCESS_2010 = 31000;
                    public const UInt32 ACCESS_2013 = 31200;
                    public const UInt32 MYSQL = 40000;
                    public const UInt32 POSTGRESQL = 50000;
                    public const UInt32 ACCESS_2016 = 31600;
                    public const UInt32 SQLSERVER_2016 = 21600;
                    public const UInt32 SQLSERVER_2017 = 21700;
                }

                /// <summary>
                /// USR to BUF2 are 1 to 6. Unit.Code.DEFAULT_DISPLAY starts at 0, so each unit
                /// value is one lower by position, and it names the third and fourth entries IP1
                /// and IP2 where this group has CH1 and CH2.
                /// </summary>
                public static class DEFAULT_DISPLAY
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 USR = 1;
                    public const UInt16 ENO = 2;
                    public const UInt16 CH1 = 3;
                    public const UInt16 CH2 = 4;
                    public const UInt16 BUF1 = 5;
                    public const UInt16 BUF2 = 6;
                }

                /// <summary>
                /// Values 1 to 5 match Unit.Code.DEVICE_TYPE. RALLEVIK to RALLEVIK_MAX is an
                /// inclusive range of 1000 codes, 50000 to 50999, which lies below 65535, the
                /// UInt16 maximum.
                /// </summary>
                public static class DEVICE_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 RCPU = 1;
                    public const UInt16 QCPU = 2;
                    public const UInt16 LCPU = 3;
                    public const UInt16 FX5CPU = 4;
                    public const UInt16 FXCPU = 5;
                    public const UInt16 RALLEVIK = 50000;
                    public const UInt16 RALLEVIK_MAX = 50999;
                }

                public static class EXTERNAL_NOTICE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 RETURN_VALUE_UNMATCH = 1;
                }

                /// <summary>
                /// Values 0 to 3 are equal to Unit.Code.FAILED_BEHAVIOR.
                /// </summary>
                public static class FAILED_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EXEC_MAIN_ROUTINE = 1;
                    public const UInt16 EXEC_POST_ROUTINE = 2;
                    public const UInt16 END_JOB = 3;
                }

                /// <summary>
                /// Same numbers as Unit.Code.INTERVAL_UNIT: SECOND 1, MINUTE 2, HOUR 3.
                /// </summary>
                public static class INTERVAL_TIME
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SECOND = 1;
                    public const UInt16 MINUTE = 2;
                    public const UInt16 HOUR = 3;
                }

                public static class IP_VERSION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 V4 = 1;
                    public const UInt16 V6 = 2;
                }

                /// <summary>
                /// Values 1 to 4 equal Unit.Code.FAILED_NOTICE PRE, MAIN, POST and DB_BUFFERING.
                /// </summary>
                public static class JOB_NOTICE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 PRE_ROUTINE = 1;
                    public const UInt16 MAIN_ROUTINE = 2;
                    public const UInt16 POST_ROUTINE = 3;
                    public const UInt16 DB_BUFFERING = 4;
                }

                /// <summary>
                /// The same numbers as TRIGGER_JOIN: AND 1 and OR 2.
                /// </summary>
                public static class JOIN_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 AND = 1;
                    public const UInt16 OR = 2;
                }

                /// <summary>
                /// Values 1 and 2 here, 0 and 1 in Unit.Code.MONITORING_TARGET, where NOT_SET
                /// shares 0 with ONLY_TRIGGER_DATA.
                /// </summary>
                public static class MONITORING_TARGET
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 ONLY_TRIGGER_DATA = 1;
                    public const UInt16 ALL_JOB_DATA = 2;
                }

                /// <summary>
                /// MULTI_BEHAVIOR, NO_TARGET_BEHAVIOR and OVERFLOW_BEHAVIOR give the same three
                /// names the values 1 to 3. The unit groups for no target and overflow use 0 to 2
                /// instead.
                /// </summary>
                public static class MULTI_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EXEC_NEXT_ACTION = 1;
                    public const UInt16 EXEC_FAILED_MAIN_BEHAVIOR = 2;
                    public const UInt16 END_JOB = 3;
                }

                /// <summary>
                /// Same values as Unit.Code.MULTI_CPU, CPU1 to CPU4 as 1 to 4.
                /// </summary>
                public static class MULTI_CPU
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 CPU1 = 1;
                    public const UInt16 CPU2 = 2;
                    public const UInt16 CPU3 = 3;
                    public const UInt16 CPU4 = 4;
                }

                public static class NO_TARGET_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EXEC_NEXT_ACTION = 1;
                    public const UInt16 EXEC_FAILED_MAIN_BEHAVIOR = 2;
                    public const UInt16 END_JOB = 3;
                }

                /// <summary>
                /// The hundreds digit is the category and the remainder is the index within it.
                /// Unit.Code.OPERATION_TYPE holds category = value / 100 + 1 in its upper 16 bits
                /// and index = value % 100 in its lower 16 bits. For example, CONCAT 101 becomes
                /// 0x00020001 and STRDATE 406 becomes 0x00050006. By the same rule ASSIGN 501 maps
                /// to 0x00060001, which is ASSIGN_NUM; the unit side adds three more ASSIGN_ codes.
                /// </summary>
                public static class OPERATION_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 ADD = 1;
                    public const UInt16 SUB = 2;
                    public const UInt16 MUL = 3;
                    public const UInt16 DIV = 4;
                    public const UInt16 MOD = 5;
                    public const UInt16 CONCAT = 101;
                    public const UInt16 LEN = 102;
                    public const UInt16 RIGHT = 103;
                    public const UInt16 LEFT = 104;
                    public const UInt16 UPPER = 105;
                    public const UInt16 LOWER = 106;
                    public const UInt16 RTRIM = 107;
                    public const UInt16 LTRIM = 108;
                    public const UInt16 AND = 201;
                    public const UInt16 OR = 202;
                    public const UInt16 XOR = 203;
                    public const UInt16 RSHIFT = 204;
                    public const UInt16 LSHIFT = 205;
                    public const UInt16 DATEPLUS = 301;
                    public const UInt16 DATEELM = 302;
                    public const UInt16 INTERVAL = 303;
                    public const UInt16 VAL = 401;
                    public const UInt16 EVAL = 402;
                    public const UInt16 STR = 403;
                    public const UInt16 ESTR = 404;
                    public const UInt16 DATESTR = 405;
                    public const UInt16 STRDATE = 406;
                    public const UInt16 ASSIGN = 501;
                }

                public static class ORDER_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 ASC = 1;
                    public const UInt16 DESC = 2;
                }

                public static class OVERFLOW_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 EXEC_NEXT_ACTION = 1;
                    public const UInt16 EXEC_FAILED_MAIN_BEHAVIOR = 2;
                    public const UInt16 END_JOB = 3;
                }

                /// <summary>
                /// WAIT is 1 and NO_WAIT is 0, even though WAIT is declared first; there is no
                /// NOT_SET.
                /// </summary>
                public static class PROGRAM_RETURN
                {
                    public const UInt16 WAIT = 1;
                    public const UInt16 NO_WAIT = 0;
                }

                public static class RECOVERY_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 BUFFERED = 1;
                    public const UInt16 IMMIDIATELY = 2;
                }

                /// <summary>
                /// Same values as Unit.Code.ROUTINE_TYPE, PRE, MAIN and POST as 1 to 3.
                /// </summary>
                public static class ROUTINE_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 PRE = 1;
                    public const UInt16 MAIN = 2;
                    public const UInt16 POST = 3;
                }

                /// <summary>
                /// DB 1 and APPLICATION 2, the reverse of Unit.Code.SERVER_SERVICE_TYPE, where
                /// APPLICATION is 0x01 and DB is 0x02.
                /// </summary>
                public static class SERVER_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 DB = 1;
                    public const UInt16 APPLICATION = 2;
                }

                /// <summary>
                /// Three value sets reuse small numbers: the date elements 1 to 8, FORM1 to FORM5
                /// as 1 to 5, and PRECISION_LOW and PRECISION_HIGH as 1 and 2. A stored 2 can
                /// therefore be MONTH, FORM2 or PRECISION_HIGH. The date elements match
                /// Unit.Code.DATE_ELEMENT, and the precision codes match Unit.Code.REAL_PRECISION.
                /// </summary>
                public static class SRC2_DATA_ID
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 YEAR = 1;
                    public const UInt16 MONTH = 2;
                    public const UInt16 DAY = 3;
                    public const UInt16 HOUR = 4;
                    public const UInt16 MINUTE = 5;
                    public const UInt16 SECOND = 6;
                    public const UInt16 MILLI_SECOND = 7;
                    public const UInt16 TIME_ZONE = 8;
                    public const UInt16 FORM1 = 1;
                    public const UInt16 FORM2 = 2;
                    public const UInt16 FORM3 = 3;
                    public const UInt16 FORM4 = 4;
                    public const UInt16 FORM5 = 5;
                    public const UInt16 PRECISION_LOW = 1;
                    public const UInt16 PRECISION_HIGH = 2;
                }

                /// <summary>
                /// Values 1 to 4 carry the same numbers as Unit.Code.VIA_SETTING, which names these
                /// positions ETHERNET_UNIT_DIRECT, CPU_DIRECT, VIA_ETHERNET_UNIT and VIA_CPU.
                /// </summary>
                public static class SRC_ROUTE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 E71_DIRECT = 1;
                    public const UInt16 CPU_DIRECT = 2;
                    public const UInt16 E71_VIA = 3;
                    public const UInt16 CPU_VIA = 4;
                }

                /// <summary>
                /// Job, server and device status are ranges rather than single codes. 4 to 67 is 64
                /// codes, the same as Max.JOB_ID; 68 to 83 is 16, like Max.SERVER_ID; and 84 to 147
                /// is 64, like Max.DEVICE_ID. Unit.Code.SYSTEM_VAR_TYPE has one code for each kind.
                /// </summary>
                public static class SYSTEM_VAR_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 S_CURRENT_DATETIME = 1;
                    public const UInt16 S_UNIT_STATUS = 2;
                    public const UInt16 S_UNIT_ERROR = 3;
                    public const UInt16 S_JOB_STATUS_MIN = 4;
                    public const UInt16 S_JOB_STATUS_MAX = 67;
                    public const UInt16 S_SERVER_STATUS_MIN = 68;
                    public const UInt16 S_SERVER_STATUS_MAX = 83;
                    public const UInt16 S_DEVICES_STATUS_MIN = 84;
                    public const UInt16 S_DEVICES_STATUS_MAX = 147;
                    public const UInt16 S_DOTMATRIX_DISP = 148;
                    public const UInt16 S_DOTMATRIX_MODE = 149;
                    /// <summary>
                    /// With the _OLD values the device range is 84 to 99, 16 codes like
                    /// Max.DEVICE_ID_OLD, and the dot matrix codes are 100 and 101 instead of 148
                    /// and 149.
                    /// </summary>
                    public const UInt16 S_DEVICES_STATUS_MAX_OLD = 99;
                    public const UInt16 S_DOTMATRIX_DISP_OLD = 100;
                    public const UInt16 S_DOTMATRIX_MODE_OLD = 101;
                }

                public static class TABLE_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 TABLE = 1;
                    public const UInt16 PROCEDURE = 2;
                }

                /// <summary>
                /// Int16 so that EVERY can be -1. END is 99 here, while WEEK.END is 9 and
                /// Unit.Code.APPOINT_DATE.END is 0.
                /// </summary>
                public static class TIME
                {
                    public const Int16 EVERY = -1;
                    public const Int16 END = 99;
                }

                public static class TRANSACTION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 JOB_UNIT = 1;
                    public const UInt16 ACTION_UNIT = 2;
                }

                /// <summary>
                /// Values 1 and 2 here, 0 and 1 in Unit.Code.TRIGGER_ACCESS_TYPE, whose NOT_SET
                /// shares 0 with ALL_DEVICES.
                /// </summary>
                public static class TRIGGER_ACCESS_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 ALL_DEVICES = 1;
                    public const UInt16 CONTROL_CPU = 2;
                }

                /// <summary>
                /// Unit.Code.TRIGGER_CONBINATION starts at 0 and splits JOIN and PRECONDITION into
                /// separate OR and AND codes. This group keeps a single JOIN_EVENT and leaves AND
                /// or OR to TRIGGER_JOIN. MULTIPLE_HANDSHAKE 6 here and MULTI_HANDSHAKE 6 there
                /// share the number.
                /// </summary>
                public static class TRIGGER_COMBINATION
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SINGLE_EVENT = 1;
                    public const UInt16 MULTI_EVENT = 2;
                    public const UInt16 JOIN_EVENT = 3;
                    public const UInt16 PRECONDITION_AND_MULTI_EVENT = 4;
                    public const UInt16 SINGLE_HANDSHAKE = 5;
                    public const UInt16 MULTIPLE_HANDSHAKE = 6;
                }

                /// <summary>
                /// SEQUENCE_SCAN is the third interval choice here, while Unit.Code.SEQUENCE_SCAN
                /// is a separate switch with DISABLE 0 and ENABLE 1.
                /// </summary>
                public static class TRIGGER_INTERVAL
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 SECOND = 1;
                    public const UInt16 MILLISECOND = 2;
                    public const UInt16 SEQUENCE_SCAN = 3;
                }

                /// <summary>
                /// X1, X10 and X100 are the codes 1 to 3, not the factors 1, 10 and 100, so code
                /// that scales an interval has to turn 3 into 100 rather than multiply by 3.
                /// </summary>
                public static class TRIGGER_INTERVAL_UNIT
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 X1 = 1;
                    public const UInt16 X10 = 2;
                    public const UInt16 X100 = 3;
                }

                public static class TRIGGER_JOIN
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 AND = 1;
                    public const UInt16 OR = 2;
                }

                /// <summary>
                /// Values 1 and 2 here, 0 and 1 in Unit.Code.UNIT_STATE, which has no NOT_SET.
                /// </summary>
                public static class UNIT_STATE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 OWN_UNIT = 1;
                    public const UInt16 CONTROL_UNIT = 2;
                }

                /// <summary>
                /// Only CCIE_CONT 1 and OWN_PORT 6 keep their number in Unit.Code.UNIT_TYPE.
                /// CCIE_FIELD 2 is 5 there, MELSECNET 3 is 4, CCLINK 4 is 2 and ETHERNET 5 is
                /// EHTERNET 3. EHTERNET_ADP 8 and EHTERNET_L 9 are 7 and 8 there, and
                /// BUILTIN_ETHERNET has no unit entry. The last two constants are Byte and widen
                /// implicitly wherever a UInt16 is expected.
                /// </summary>
                public static class UNIT_TYPE
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 CCIE_CONT = 1;
                    public const UInt16 CCIE_FIELD = 2;
                    public const UInt16 MELSECNET = 3;
                    public const UInt16 CCLINK = 4;
                    public const UInt16 ETHERNET = 5;
                    public const UInt16 OWN_PORT = 6;
                    public const UInt16 BUILTIN_ETHERNET = 7;
                    public const Byte EHTERNET_ADP = 8;
                    public const Byte EHTERNET_L = 9;
                }

                /// <summary>
                /// CONTINUE 1 and BREAK 2. Unit.Code.UNMATCH_BEHAVIOR is Int32, with
                /// EXEC_NEXT_ACTION 0 and ACTION_FAILED 1.
                /// </summary>
                public static class UNMATCH_BEHAVIOR
                {
                    public const UInt16 NOT_SET = 0;
                    public const UInt16 CONTINUE = 1;
                    public const UInt16 BREAK = 2;
                }

                /// <summary>
                /// Int16 so that EVERY can be -1. WEEK1 to WEEK5 are 1 to 5, and END is 9.
                /// </summary>
                public static class WEEK
                {
                    public const Int16 EVERY = -1;
                    public const Int16 NOT_SET = 0;
                    public const Int16 WEEK1 = 1;
                    public const Int16 WEEK2 = 2;
                    public const Int16 WEEK3 = 3;
                    public const Int16 WEEK4 = 4;
                    public const Int16 WEEK5 = 5;
                    public const Int16 END = 9;
                }
            }
        }
    }
}
