/*
 * Provides field-name strings for the tool's tables, one nested class per table. Each class has
 * the same identifier as its constant in Tool.Table, except BASELINE_DATAS, MEMBERS and
 * STRUCTURES, which have no Tool.Table entry. The strings are short upper-case codes, and the same
 * string recurs in many classes, such as "ODR", "DLT_FG", "CMMNT" and the "JB_ID", "RTN_TYP_CD",
 * "ACT_ID" trio. A reference to a value is usually a group of names ending in _CLS_CD, _DT_TG_ID
 * and _DT_ID, sometimes followed by _CNST and _DT_TYP_CD.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Tool
        {
            public static class Field
            {
                /// <summary>
                /// Eight names, ending with ODR and DLT_FG like most classes here. TBL_ID is also
                /// the first string of FIELDS and appears in DB_COMMUNICATIONS. The CSV file for
                /// access tables has six columns and neither ODR nor DLT_FG.
                /// </summary>
                public static class ACCESS_TABLES
                {
                    public const string TABLE_ID = "TBL_ID";
                    public const string TABLE_NAME = "TBL_NM";
                    public const string COMMENT = "CMMNT";
                    public const string SERVER_ID = "SRV_ID";
                    public const string DB_TABLE_NAME = "DB_TBL_NM";
                    public const string TABLE_TYPE_CODE = "TBL_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// JB_ID, RTN_TYP_CD and ACT_ID open this class and also open ALLOCATIONS,
                /// BASELINE_DATAS, DB_COMMUNICATIONS, DB_NOTICE_DATA, EXTERNAL_COMMUNICATIONS,
                /// EXTERNAL_NOTICE_DATA, OPERATIONS, ORDER_BY_CONDITIONS and WHERE_CONDITIONS.
                /// </summary>
                public static class ACTIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string ACTION_TYPE_CODE = "ACT_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// FLD_ID is the same string as FIELDS.FIELD_ID. The allocated value is a five-name
                /// ALLOC_ group: class code, tag id, data id, constant and data type code.
                /// </summary>
                public static class ALLOCATIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string ALLOCATE_ID = "ALLOC_ID";
                    public const string FIELD_ID = "FLD_ID";
                    public const string ALLOCATE_CLASS_CODE = "ALLOC_CLS_CD";
                    public const string ALLOCATE_DATA_TAG_ID = "ALLOC_DT_TG_ID";
                    public const string ALLOCATE_DATA_ID = "ALLOC_DT_ID";
                    public const string ALLOCATE_CONST = "ALLOC_CNST";
                    public const string ALLOCATE_DATA_TYPE_CODE = "ALLOC_DT_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// No Tool.Table constant carries this name. Five of its BSLN_ strings also appear
                /// in EXTERNAL_COMMUNICATIONS, BSLN_ID appears only here, and the class has no ODR
                /// or DLT_FG.
                /// </summary>
                public static class BASELINE_DATAS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string BASELINE_ID = "BSLN_ID";
                    public const string BASELINE_CLASS_CODE = "BSLN_CLS_CD";
                    public const string BASELINE_DATA_TAG_ID = "BSLN_DT_TG_ID";
                    public const string BASELINE_DATA_ID = "BSLN_DT_ID";
                    public const string BASELINE_CONST = "BSLN_CNST";
                    public const string BASELINE_DATA_TYPE_CODE = "BSLN_DT_TYP_CD";
                }

                /// <summary>
                /// TG_ID is the same string as DEVICE_TAGS.TAG_ID, and DEV_ID is the same as
                /// DEVICES.DEVICE_ID. GLB_LB is declared after DLT_FG, as the GLB_LB_ names are in
                /// DEVICES.
                /// </summary>
                public static class COMPONENTS
                {
                    public const string TAG_ID = "TG_ID";
                    public const string COMPONENT_ID = "CMPNT_ID";
                    public const string COMPONENT_NAME = "CMPNT_NM";
                    public const string DEVICE_ID = "DEV_ID";
                    public const string TOP_ADDRESS = "TP_ADDR";
                    public const string DATA_TYPE_CODE = "DT_TYP_CD";
                    public const string STRING_SIZE = "STR_SZ";
                    public const string DATA_SIZE = "DT_SZ";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                    public const string GLOBAL_LABEL = "GLB_LB";
                }

                /// <summary>
                /// USR_NM and PSW are the same strings as in SERVERS and USERS, AUTH_FG equals
                /// SECURITY.AUTHENTICATION_FLG, and IP_ADDR is shared with SERVERS and
                /// NETWORK_CHANNELS.
                /// </summary>
                public static class CONNECTIONS
                {
                    public const string CONNECTION_ID = "CNCT_ID";
                    public const string CONNECTION_NAME = "CNCT_NM";
                    public const string CONNECTION_TYPE_CODE = "CNCT_TYP_CD";
                    public const string IP_ADDRESS = "IP_ADDR";
                    public const string AUTHENTICATION_FLG = "AUTH_FG";
                    public const string USER_NAME = "USR_NM";
                    public const string PASSWORD = "PSW";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// No ODR or DLT_FG. DB_BUF_ID is also the first string of DB_BUFFERS_NOTICE and
                /// DB_BUFFERS_REQUEST, and "DAY" also appears in TRIGGER_APPOINT.
                /// </summary>
                public static class DB_BUFFERS
                {
                    public const string DB_BUFFER_ID = "DB_BUF_ID";
                    public const string DB_BUFFER_FLG = "DB_BUF_FG";
                    public const string DB_BUFFER_NAME = "DB_BUF_NM";
                    public const string DB_BUFFER_SIZE = "DB_BUF_SZ";
                    public const string RESEND_PLAN_FLG = "RSND_PLN_FG";
                    public const string AUTO_RESEND_TIMMING_CODE = "AT_RSND_TMMNG_CD";
                    public const string DAY = "DAY";
                    public const string RESEND_HOUR = "RSND_HR";
                    public const string RESEND_MINUTE = "RSND_MIN";
                    public const string RECOVERY_BEHAVIOR_CODE = "RCVRY_BHVR_CD";
                }

                /// <summary>
                /// Starts with DB_BUF_ID and DB_BUF_NTC_CD, which pairs by name with
                /// Tool.Code.DB_BUFFER_NOTICE. The notice target is a class code, tag id and data
                /// id with no constant.
                /// </summary>
                public static class DB_BUFFERS_NOTICE
                {
                    public const string DB_BUFFER_ID = "DB_BUF_ID";
                    public const string DB_BUFFER_NOTICE_CODE = "DB_BUF_NTC_CD";
                    public const string NOTICE_CLASS_CODE = "NTC_CLS_CD";
                    public const string NOTICE_DATA_TAG_ID = "NTC_DT_TG_ID";
                    public const string NOTICE_DATA_ID = "NTC_DT_ID";
                }

                /// <summary>
                /// Same shape as DB_BUFFERS_NOTICE with REQ_ in place of NTC_. REQ_CD pairs by name
                /// with Tool.Code.DB_BUFFER_REQUEST, where RESEND is 1 and CLEAR is 2.
                /// </summary>
                public static class DB_BUFFERS_REQUEST
                {
                    public const string DB_BUFFER_ID = "DB_BUF_ID";
                    public const string REQUEST_CODE = "REQ_CD";
                    public const string REQUEST_CLASS_CODE = "REQ_CLS_CD";
                    public const string REQUEST_DATA_TAG_ID = "REQ_DT_TG_ID";
                    public const string REQUEST_DATA_ID = "REQ_DT_ID";
                }

                /// <summary>
                /// 34 names, the widest class here, and one of the few without ODR or DLT_FG. After
                /// the action trio, COM_TYP_CD and TBL_ID come count, overflow, no-target, multi
                /// and max-record groups, then SLCT_FLD_DFLT_FG and the STRD_VL_ group.
                /// OVFLW_BHVR_CD, NO_TRGT_BHVR_CD and MLT_BHVR_CD pair by name with the Tool.Code
                /// groups OVERFLOW_BEHAVIOR, NO_TARGET_BEHAVIOR and MULTI_BEHAVIOR.
                /// </summary>
                public static class DB_COMMUNICATIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string COMMUNICATION_TYPE_CODE = "COM_TYP_CD";
                    public const string TABLE_ID = "TBL_ID";
                    public const string TARGET_NUM_FLG = "TRGT_NM_FG";
                    public const string TARGET_NUM_CLASS_CODE = "TRGT_NM_CLS_CD";
                    public const string TARGET_NUM_DATA_TAG_ID = "TRGT_NM_DT_TG_ID";
                    public const string TARGET_NUM_DATA_ID = "TRGT_NM_DT_ID";
                    public const string SELECT_NUM_CLASS_CODE = "SLCT_NM_CLS_CD";
                    public const string SELECT_NUM_DATA_TAG_ID = "SLCT_NM_DT_TG_ID";
                    public const string SELECT_NUM_DATA_ID = "SLCT_NM_DT_ID";
                    public const string OVERFLOW_NOTICE_FLG = "OVFLW_NTC_FG";
                    public const string OVERFLOW_BEHAVIOR_CODE = "OVFLW_BHVR_CD";
                    public const string OVERFLOW_SELECT_FLG = "OVFLW_SLCT_FG";
                    public const string NO_TARGET_NOTICE_FLG = "NO_TRGT_NTC_FG";
                    public const string NO_TARGET_BEHAVIOR_CODE = "NO_TRGT_BHVR_CD";
                    public const string NO_TARGET_CLEAR_FLG = "NO_TRGT_CLR_FG";
                    public const string NO_TARGET_INSERT_FLG = "NO_TRGT_INS_FG";
                    public const string MULTI_NOTICE_FLG = "MLT_NTC_FG";
                    public const string MULTI_BEHAVIOR_CODE = "MLT_BHVR_CD";
                    public const string MULTI_SELECT_FLG = "MLT_SLCT_FG";
                    public const string MAX_RECORD_FLG = "MAX_REC_FG";
                    public const string MAX_RECORD_CLASS_CODE = "MAX_REC_CLS_CD";
                    public const string MAX_RECORD_DATA_TAG_ID = "MAX_REC_DT_TG_ID";
                    public const string MAX_RECORD_DATA_ID = "MAX_REC_DT_ID";
                    public const string MAX_RECORD_CONST = "MAX_REC_CNST";
                    public const string MAX_RECORD_DATA_TYPE_CODE = "MAX_REC_DT_TYP_CD";
                    public const string MAX_RECORD_CLEAR_FLG = "MAX_REC_CLR_FG";
                    public const string SELECT_FIELD_DEFAULT_FLG = "SLCT_FLD_DFLT_FG";
                    public const string STORED_VAL_NOTICE_FLG = "STRD_VL_NTC_FG";
                    public const string STORED_VAL_CLASS_CODE = "STRD_VL_CLS_CD";
                    public const string STORED_VAL_DATA_TAG_ID = "STRD_VL_DT_TG_ID";
                    public const string STORED_VAL_DATA_ID = "STRD_VL_DT_ID";
                }

                /// <summary>
                /// Its NTC_ID, SRC_ and DST_ strings are the same as in EXTERNAL_NOTICE_DATA and
                /// JOBS_NOTICE_DATA; the three classes differ in what comes before NTC_ID, here
                /// DB_NTC_CD. The source group has SRC_CNST and SRC_DT_TYP_CD, and the destination
                /// group has no constant.
                /// </summary>
                public static class DB_NOTICE_DATA
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string DB_NOTICE_CODE = "DB_NTC_CD";
                    public const string NOTICE_ID = "NTC_ID";
                    public const string SRC_CLASS_CODE = "SRC_CLS_CD";
                    public const string SRC_DATA_TAG_ID = "SRC_DT_TG_ID";
                    public const string SRC_DATA_ID = "SRC_DT_ID";
                    public const string SRC_CONST = "SRC_CNST";
                    public const string SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";
                    public const string DST_CLASS_CODE = "DST_CLS_CD";
                    public const string DST_DATA_TAG_ID = "DST_DT_TG_ID";
                    public const string DST_DATA_ID = "DST_DT_ID";
                }

                /// <summary>
                /// 27 names. SNGL_NET_FG and DF_NET_FG each open a group of routing names, matching
                /// the SINGLE_NETWORK and DIFFERENT_NETWORK columns of the CSV device file by
                /// position of their groups. GLB_LB_FG and GLB_LB_PH are declared after DLT_FG.
                /// </summary>
                public static class DEVICES
                {
                    public const string DEVICE_ID = "DEV_ID";
                    public const string DEVICE_NAME = "DEV_NM";
                    public const string COMMENT = "CMMNT";
                    public const string DEVICE_TYPE_CODE = "DEV_TYP_CD";
                    public const string MULTI_CPU_CODE = "MLT_CPU_CD";
                    public const string SINGLE_NETWORK_FLG = "SNGL_NET_FG";
                    public const string SRC_UNIT_TYPE = "SRC_UNT_TYP";
                    public const string SRC_ROUTE_CODE = "SRC_RT_CD";
                    public const string SRC_IO_ADDRESS = "SRC_IO_ADDR";
                    public const string SRC_STATION_NUM = "SRC_STTN_NM";
                    public const string ROUTE_NETWORK_NUM = "RT_NET_NO";
                    public const string ROUTE_UNIT_TYPE = "RT_UNT_TYP";
                    public const string ROUTE_IP_ADDRESS = "RT_IP_ADDR";
                    public const string ROUTE_STATION_NUM = "RT_STTN_NO";
                    public const string DST_UNIT_TYPE = "DST_UNT_TYP";
                    public const string DST_IP_ADDRESS = "DST_IP_ADDR";
                    public const string DST_NETWORK_NUM = "DST_NET_NO";
                    public const string DST_STATION_NUM = "DST_STTN_NO";
                    public const string DIFF_NETWORK_FLG = "DF_NET_FG";
                    public const string DIFF_UNIT_TYPE = "DF_UNT_TYP";
                    public const string DIFF_SRC_IO_ADDRESS = "DF_SRC_IP_ADDR";
                    public const string DIFF_DST_NETWORK_NUM = "DF_DST_NET_NO";
                    public const string DIFF_DST_STATION_NUM = "DF_DST_STTN_NO";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                    public const string GLOBAL_LABEL_FLG = "GLB_LB_FG";
                    public const string GLOBAL_LABEL_PATH = "GLB_LB_PH";
                }

                /// <summary>
                /// RD_OLY_FG is the field that the comments of Tool.Flag.READ_ONLY_FLAG and
                /// Unit.Flag.WRITE_PERMISSION name. Those two classes give 0 and 1 opposite
                /// meanings, so the side that reads this field decides how a stored 0 is
                /// understood.
                /// </summary>
                public static class DEVICE_TAGS
                {
                    public const string TAG_ID = "TG_ID";
                    public const string TAG_NAME = "TG_NM";
                    public const string COMMENT = "CMMNT";
                    public const string READ_ONLY_FLG = "RD_OLY_FG";
                    public const string ARRAY_FLG = "ARY_FG";
                    public const string ARRAY_SIZE = "ARY_SZ";
                    public const string ARRAY_TYPE_CODE = "ARY_TYP_CD";
                    public const string ARRAY_BLOCK_FLG = "ARY_BLK_FG";
                    public const string ARRAY_BLOCK_SIZE = "ARY_BLK_SZ";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// 20 names: server and command, the program-return flag, a result group, a
                /// judgement flag with the five BSLN_ names, and an unmatch behavior code and
                /// notice flag. PRG_RTN_FG pairs by name with Tool.Code.PROGRAM_RETURN, where WAIT
                /// is 1 and NO_WAIT is 0.
                /// </summary>
                public static class EXTERNAL_COMMUNICATIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string SERVER_ID = "SRV_ID";
                    public const string SEND_COMMAND = "SND_CMD";
                    public const string PROGRAM_RETUEN_FLG = "PRG_RTN_FG";
                    public const string RESULT_FLG = "RSLT_FG";
                    public const string RESULT_CLASS_CODE = "RSLT_CLS_CD";
                    public const string RESULT_DATA_TAG_ID = "RSLT_DT_TG_ID";
                    public const string RESULT_DATA_ID = "RSLT_DT_ID";
                    public const string JUDGEMENT_FLG = "JDGMNT_FG";
                    public const string BASELINE_CLASS_CODE = "BSLN_CLS_CD";
                    public const string BASELINE_DATA_TAG_ID = "BSLN_DT_TG_ID";
                    public const string BASELINE_DATA_ID = "BSLN_DT_ID";
                    public const string BASELINE_CONST = "BSLN_CNST";
                    public const string BASELINE_DATA_TYPE_CODE = "BSLN_DT_TYP_CD";
                    public const string UNMATCH_BEHAVOIR_CODE = "UNMTCH_BHVR_CD";
                    public const string UNMATCH_NOTICE_FLG = "UNMTCH_NTC_FG";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// The same strings as DB_NOTICE_DATA, with EXT_NTC_CD in place of DB_NTC_CD.
                /// </summary>
                public static class EXTERNAL_NOTICE_DATA
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string EXTERNAL_NOTICE_CODE = "EXT_NTC_CD";
                    public const string NOTICE_ID = "NTC_ID";
                    public const string SRC_CLASS_CODE = "SRC_CLS_CD";
                    public const string SRC_DATA_TAG_ID = "SRC_DT_TG_ID";
                    public const string SRC_DATA_ID = "SRC_DT_ID";
                    public const string SRC_CONST = "SRC_CNST";
                    public const string SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";
                    public const string DST_CLASS_CODE = "DST_CLS_CD";
                    public const string DST_DATA_TAG_ID = "DST_DT_TG_ID";
                    public const string DST_DATA_ID = "DST_DT_ID";
                }

                /// <summary>
                /// Begins with TBL_ID and FLD_ID. FLD_ID is also used in ALLOCATIONS,
                /// ORDER_BY_CONDITIONS and WHERE_CONDITIONS, and DB_DT_TYP_CD pairs by name with
                /// Tool.Code.DB_DATA_TYPE.
                /// </summary>
                public static class FIELDS
                {
                    public const string TABLE_ID = "TBL_ID";
                    public const string FIELD_ID = "FLD_ID";
                    public const string FIELD_NAME = "FLD_NM";
                    public const string DB_FIELD_NAME = "DB_FLD_NM";
                    public const string DB_DATA_TYPE_CODE = "DB_DT_TYP_CD";
                    public const string ACCURACY_KEEP_FLG = "ACRCY_KP_FG";
                    public const string DEFAULT_VALUE_FLG = "DFLT_VL_FG";
                    public const string DEFAULT_CLASS_CODE = "DFLT_CLS_CD";
                    public const string DEFAULT_CONST = "DFLT_CNST";
                    public const string DEFAULT_DATA_TYPE_CODE = "DFLT_DT_TYP_CD";
                    public const string FIELD_DIRECTION_CODE = "FLD_DIRC_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// Shares DT_TYP_CD, STR_SZ, DFLT_VL, CMMNT, ODR and DLT_FG with LOCAL_VARIABLES;
                /// only the id and name strings differ, GLBL_VAR_ against LCL_VAR_. DFLT_VL has no
                /// column in the CSV variable files.
                /// </summary>
                public static class GLOBAL_VARIABLES
                {
                    public const string GLOBAL_VARIABLE_ID = "GLBL_VAR_ID";
                    public const string GLOBAL_VARIABLE_NAME = "GLBL_VAR_NM";
                    public const string DATA_TYPE_CODE = "DT_TYP_CD";
                    public const string STRING_SIZE = "STR_SZ";
                    public const string DEFAULT_VALUE = "DFLT_VL";
                    public const string COMMENT = "CMMNT";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// 33 names. The TRG_ strings pair by name with the Tool.Code groups
                /// TRIGGER_COMBINATION, TRIGGER_JOIN, TRIGGER_ACCESS_TYPE, TRIGGER_INTERVAL and
                /// TRIGGER_INTERVAL_UNIT. TRG_INTVL_TM and TRG_INTVL_TM_MSC are two separate
                /// fields.
                /// </summary>
                public static class JOBS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string JOB_NAME = "JB_NM";
                    public const string COMMENT = "CMMNT";
                    public const string COMPOSITION_CODE = "CMPSTN_CD";
                    public const string PRE_ROUTINE_FLG = "PR_RTN_FG";
                    public const string PRE_ROUTINE_NUM = "PR_RTN_NM";
                    public const string POST_ROUTINE_FLG = "PST_RTN_FG";
                    public const string POST_ROUTINE_NUM = "PST_RTN_NM";
                    public const string TRIGGER_COMBINATION_CODE = "TRG_CMBNTN_CD";
                    public const string TRIGGER_JOIN_CODE = "TRG_JN_CD";
                    public const string TRIGGER_BUFFERING_FLG = "TRG_BUF_FG";
                    public const string TRIGGER_ACCESS_TYPE_CODE = "TRG_ACS_TYP_CD";
                    public const string TRIGGER_INTERVAL_CODE = "TRG_INTVL_CD";
                    public const string TRIGGER_INTERVAL_TIME = "TRG_INTVL_TM";
                    public const string TRIGGER_INTERVAL_TIME_MSEC = "TRG_INTVL_TM_MSC";
                    public const string TRIGGER_INTERVAL_UNIT_CODE = "TRG_INTVL_UNT_CD";
                    public const string MONITORING_TARGET_CODE = "MNTRNG_TRGT_CD";
                    public const string FAILED_PRE_BEHOVIOR_CODE = "FLD_PR_BHVR_CD";
                    public const string FAILED_PRE_NOTICE_FLG = "FLD_PR_NTC_FG";
                    public const string FAILED_MAIN_BEHOVIOR_CODE = "FLD_MN_BHVR_CD";
                    public const string FAILED_MAIN_NOTICE_FLG = "FLD_MN_NTC_FG";
                    public const string CANCEL_MAIN_BEHOVIOR_CODE = "CNCL_MN_BHVR_CD";
                    public const string DB_BUFFERING_CODE = "DB_BUF_CD";
                    public const string DB_BUFFERING_BEHOVIOR_CODE = "DB_BUF_BHVR_CD";
                    public const string DB_BUFFERING_NOTICEFLG = "DB_BUF_NTC_FG";
                    public const string FAILED_POST_NOTICE_FLG = "FLD_PST_NTC_FG";
                    public const string INHIBIT_JOB_ACTIVATION_FLG = "INHBT_JB_ACTVTN_FG";
                    public const string PUT_EVENT_LOG_FLG = "PT_EVNT_LG_FG";
                    public const string PUT_DETAIL_LOG_FLG = "PT_DTL_LG_FG";
                    public const string INHIBIT_DEVICE_OUTPUT_FLG = "INHBT_DEV_OTPT_FG";
                    public const string INHIBIT_DB_OUTPUT_FLG = "INHBT_DB_OTPT_FG";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// Has no RTN_TYP_CD or ACT_ID. JB_NTC_CD pairs by name with Tool.Code.JOB_NOTICE,
                /// PRE_ROUTINE to DB_BUFFERING as 1 to 4.
                /// </summary>
                public static class JOBS_NOTICE_DATA
                {
                    public const string JOB_ID = "JB_ID";
                    public const string JOB_NOTICE_CODE = "JB_NTC_CD";
                    public const string NOTICE_ID = "NTC_ID";
                    public const string SRC_CLASS_CODE = "SRC_CLS_CD";
                    public const string SRC_DATA_TAG_ID = "SRC_DT_TG_ID";
                    public const string SRC_DATA_ID = "SRC_DT_ID";
                    public const string SRC_CONST = "SRC_CNST";
                    public const string SRC_DATA_TYPE_CODE = "SRC_DT_TYP_CD";
                    public const string DST_CLASS_CODE = "DST_CLS_CD";
                    public const string DST_DATA_TAG_ID = "DST_DT_TG_ID";
                    public const string DST_DATA_ID = "DST_DT_ID";
                }

                /// <summary>
                /// Holds the same six shared strings as GLOBAL_VARIABLES, plus its own LCL_VAR_ id
                /// and name.
                /// </summary>
                public static class LOCAL_VARIABLES
                {
                    public const string LOCAL_VARIABLE_ID = "LCL_VAR_ID";
                    public const string LOCAL_VARIABLE_NAME = "LCL_VAR_NM";
                    public const string DATA_TYPE_CODE = "DT_TYP_CD";
                    public const string STRING_SIZE = "STR_SZ";
                    public const string DEFAULT_VALUE = "DFLT_VL";
                    public const string COMMENT = "CMMNT";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// Three names and no id, ODR or DLT_FG. DFLT_DISP_CD pairs by name with
                /// Tool.Code.DEFAULT_DISPLAY.
                /// </summary>
                public static class MATRIX_LED
                {
                    public const string DEFAULT_DISPLAY_CODE = "DFLT_DISP_CD";
                    public const string FORCE_SWITCHING_FLG = "FRC_SWTCHNG_FG";
                    public const string HIGHLIGHT_DISPLAY_FLG = "HILGHT_DISP_FG";
                }

                /// <summary>
                /// No Tool.Table constant carries this name. STRCTR_ID is also the first string of
                /// STRUCTURES, and ARY_SZ appears here, in DEVICE_TAGS and in SYSTEM_VARIABLES.
                /// </summary>
                public static class MEMBERS
                {
                    public const string STRUCTURE_ID = "STRCTR_ID";
                    public const string MEMBER_ID = "MMBR_ID";
                    public const string MEMBER_NAME = "MMBR_NM";
                    public const string DATA_TYPE_CODE = "DT_TYP_CD";
                    public const string STRING_SIZE = "STR_SZ";
                    public const string ARRAY_SIZE = "ARY_SZ";
                    public const string COMMENT = "CMMNT";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// Holds only HST_NM. The per-channel names are in NETWORK_CHANNELS, which
                /// Tool.Table lists separately as "NET_CH".
                /// </summary>
                public static class NETWORK
                {
                    public const string HOST_NAME = "HST_NM";
                }

                /// <summary>
                /// CH_ID and CH_FG, then four address strings in the same order as a channel group
                /// of the CSV network file: address, subnet mask, default gateway, secondary
                /// gateway.
                /// </summary>
                public static class NETWORK_CHANNELS
                {
                    public const string CHANNEL_ID = "CH_ID";
                    public const string CHANNEL_FLG = "CH_FG";
                    public const string IP_ADDRESS = "IP_ADDR";
                    public const string SUBNET_MASK = "SBNT_MSK";
                    public const string DEFAULT_GATEWAY = "DFLT_GTWY";
                    public const string SECONDARY_GATEWAY = "SCNDRY_GTWY";
                }

                /// <summary>
                /// SUB_, SRC1_ and SRC2_ groups, with OP_TYP_CD between SRC1_ and SRC2_. SUB_ has
                /// no constant or data type code, while both SRC groups have them.
                /// </summary>
                public static class OPERATIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string OPERATION_ID = "OP_ID";
                    public const string SUB_CLASS_CODE = "SUB_CLS_CD";
                    public const string SUB_DATA_TAG_ID = "SUB_DT_TG_ID";
                    public const string SUB_DATA_ID = "SUB_DT_ID";
                    public const string SRC1_CLASS_CODE = "SRC1_CLS_CD";
                    public const string SRC1_DATA_TAG_ID = "SRC1_DT_TG_ID";
                    public const string SRC1_DATA_ID = "SRC1_DT_ID";
                    public const string SRC1_CONST = "SRC1_CNST";
                    public const string SRC1_DATA_TYPE_CODE = "SRC1_DT_TYP_CD";
                    public const string OPERATION_TYPE_CODE = "OP_TYP_CD";
                    public const string SRC2_CLASS_CODE = "SRC2_CLS_CD";
                    public const string SRC2_DATA_TAG_ID = "SRC2_DT_TG_ID";
                    public const string SRC2_DATA_ID = "SRC2_DT_ID";
                    public const string SRC2_CONST = "SRC2_CNST";
                    public const string SRC2_DATA_TYPE_CODE = "SRC2_DT_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// ODR_TYP_CD pairs by name with Tool.Code.ORDER_TYPE, where ASC is 1 and DESC is
                /// 2. ODR_BY_ID and ODR are different strings, but a prefix test on "ODR" matches
                /// both.
                /// </summary>
                public static class ORDER_BY_CONDITIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string ORDER_BY_ID = "ODR_BY_ID";
                    public const string FIELD_ID = "FLD_ID";
                    public const string ORDER_TYPE_CODE = "ODR_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// The only class with version strings, MJR_VER, MNR_VER and UNQ_FNC_VER, next to
                /// LST_UPDT_DT. It has no ODR or DLT_FG.
                /// </summary>
                public static class PROJECT_INFO
                {
                    public const string PROJECT_NAME = "PRJ_NM";
                    public const string COMMENT = "CMMNT";
                    public const string LAST_UPDATE_DATE = "LST_UPDT_DT";
                    public const string MAJOR_VERSION = "MJR_VER";
                    public const string MINOR_VERSION = "MNR_VER";
                    public const string UNIQUE_FUNCTION_VERSION = "UNQ_FNC_VER";
                }

                /// <summary>
                /// AUTH_FG is the same string as CONNECTIONS.AUTHENTICATION_FLG.
                /// </summary>
                public static class SECURITY
                {
                    public const string AUTHENTICATION_FLG = "AUTH_FG";
                }

                /// <summary>
                /// Has both TMOUT and DB_TMOUT, and an STT_ group for a state reference.
                /// ACS_TYP_CD, SRV_TYP_CD and DB_TYP_CD pair by name with the Tool.Code groups
                /// ACCESS_TYPE, SERVER_TYPE and DB_TYPE.
                /// </summary>
                public static class SERVERS
                {
                    public const string SERVER_ID = "SRV_ID";
                    public const string SERVER_NAME = "SRV_NM";
                    public const string COMMENT = "CMMNT";
                    public const string SERVER_TYPE_CODE = "SRV_TYP_CD";
                    public const string ACCESS_TYPE_CODE = "ACS_TYP_CD";
                    public const string IP_ADDRESS = "IP_ADDR";
                    public const string PORT_MUM = "PRT_NO";
                    public const string TIMEOUT = "TMOUT";
                    public const string DB_TIMEOUT = "DB_TMOUT";
                    public const string DATA_SOURCE_NAME = "DT_SRC_NM";
                    public const string USER_NAME = "USR_NM";
                    public const string PASSWORD = "PSW";
                    public const string DB_TYPE_CODE = "DB_TYP_CD";
                    public const string ERROR_NOTICE_FLG = "ERR_NTC_FG";
                    public const string STATE_CLASS_CODE = "STT_CLS_CD";
                    public const string STATE_DATA_TAG_ID = "STT_DT_TG_ID";
                    public const string STATE_DATA_ID = "STT_DT_ID";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// No Tool.Table constant carries this name; STRCTR_ID is the string it shares with
                /// MEMBERS.
                /// </summary>
                public static class STRUCTURES
                {
                    public const string STRUCTURE_ID = "STRCTR_ID";
                    public const string STRUCTURE_NAME = "STRCTR_NM";
                    public const string COMMENT = "CMMNT";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// BUF_ADDR appears in no other class.
                /// </summary>
                public static class SYSTEM_VARIABLES
                {
                    public const string SYSTEM_VARIABLE_ID = "SYS_VAR_ID";
                    public const string SYSTEM_VARIABLE_NAME = "SYS_VAR_NM";
                    public const string BUFFER_ADDRESS = "BUF_ADDR";
                    public const string DATA_TYPE_CODE = "DT_TYP_CD";
                    public const string STRING_SIZE = "STR_SZ";
                    public const string ARRAY_SIZE = "ARY_SZ";
                    public const string COMMENT = "CMMNT";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// Opens with JB_ID and CND_ID, as every TRIGGER_ class does. WEEK pairs by name
                /// with Tool.Code.WEEK, where EVERY is -1 and END is 9.
                /// </summary>
                public static class TRIGGER_APPOINT
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string APPOINT_TYPE_CODE = "APP_TYP_CD";
                    public const string UP_OFF_HOUR = "UP_OFF_HR";
                    public const string UP_OFF_MINUTE = "UP_OFF_MIN";
                    public const string UP_OFF_SECOND = "UP_OFF_SEC";
                    public const string DOWN_OFF_HOUR = "DWN_OFF_HR";
                    public const string DOWN_OFF_MINUTE = "DWN_OFF_MIN";
                    public const string DOWN_OFF_SECOND = "DWN_OFF_SEC";
                    public const string MONTH = "MNTH";
                    public const string DATE = "DATE";
                    public const string WEEK = "WEEK";
                    public const string DAY = "DAY";
                }

                /// <summary>
                /// The only TRIGGER_ class with ODR and DLT_FG. CND_TYP_CD pairs by name with
                /// Tool.Code.CONDITION_TYPE, whose values 1 to 6 share their names with
                /// TRIGGER_MONITOR, TRIGGER_APPOINT, TRIGGER_CYCLE, TRIGGER_UNIT, TRIGGER_HANDSHAKE
                /// and TRIGGER_VALUE_CHANGED.
                /// </summary>
                public static class TRIGGER_CONDITIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string CONDITION_TYPE_CODE = "CND_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// CYCL_TYP_CD pairs by name with Tool.Code.CYCLE_TYPE, and INTVL_TM_CD pairs with
                /// INTERVAL_TIME (SECOND 1, MINUTE 2, HOUR 3).
                /// </summary>
                public static class TRIGGER_CYCLE
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string CYCLE_TYPE_CODE = "CYCL_TYP_CD";
                    public const string CYCLE_TIME = "CYCL_TM";
                    public const string BASE_HOUR = "BS_HR";
                    public const string BASE_MINUTE = "BS_MIN";
                    public const string BASE_SECOND = "BS_SEC";
                    public const string INTERVAL_TIME = "INTVL_TM";
                    public const string INTERVAL_TIME_CODE = "INTVL_TM_CD";
                }

                /// <summary>
                /// Two request and response pairs; the second pair has a 2 inside the string, as in
                /// "STRT_REQ2_CLS_CD". Each reference is a class code, tag id and data id with no
                /// constant.
                /// </summary>
                public static class TRIGGER_HANDSHAKE
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string START_REQUIEST_CLASS_CODE = "STRT_REQ_CLS_CD";
                    public const string START_REQUIEST_DATA_TAG_ID = "STRT_REQ_DT_TG_ID";
                    public const string START_REQUIEST_DATA_ID = "STRT_REQ_DT_ID";
                    public const string END_RESPONSE_CLASS_CODE = "END_RES_CLS_CD";
                    public const string END_RESPONSE_DATA_TAG_ID = "END_RES_DT_TG_ID";
                    public const string END_RESPONSE_DATA_ID = "END_RES_DT_ID";
                    public const string START_REQUIEST2_CLASS_CODE = "STRT_REQ2_CLS_CD";
                    public const string START_REQUIEST2_DATA_TAG_ID = "STRT_REQ2_DT_TG_ID";
                    public const string START_REQUIEST2_DATA_ID = "STRT_REQ2_DT_ID";
                    public const string END_RESPONSE2_CLASS_CODE = "END_RES2_CLS_CD";
                    public const string END_RESPONSE2_DATA_TAG_ID = "END_RES2_DT_TG_ID";
                    public const string END_RESPONSE2_DATA_ID = "END_RES2_DT_ID";
                }

                /// <summary>
                /// The six CMPRNG_ strings are the same ones WHERE_CONDITIONS uses, with
                /// CMPRNG_TYP_CD first. The TRGT_ group has no constant.
                /// </summary>
                public static class TRIGGER_MONITOR
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string TARGET_CLASS_CODE = "TRGT_CLS_CD";
                    public const string TARGET_DATA_TAG_ID = "TRGT_DT_TG_ID";
                    public const string TARGET_DATA_ID = "TRGT_DT_ID";
                    public const string COMPAIRING_TYPE_CODE = "CMPRNG_TYP_CD";
                    public const string COMPAIRING_CLASS_CODE = "CMPRNG_CLS_CD";
                    public const string COMPAIRING_DATA_TAG_ID = "CMPRNG_DT_TG_ID";
                    public const string COMPAIRING_DATA_ID = "CMPRNG_DT_ID";
                    public const string COMPAIRING_CONST = "CMPRNG_CNST";
                    public const string COMPAIRING_DATA_TYPE_CODE = "CMPRNG_DT_TYP_CD";
                }

                /// <summary>
                /// UNT_STT_CD pairs by name with Tool.Code.UNIT_STATE, and CHNG_STT_CD with
                /// CHANGE_STATE.
                /// </summary>
                public static class TRIGGER_UNIT
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string UNIT_STATE_CODE = "UNT_STT_CD";
                    public const string START_JOB_FLG = "STRT_JB_FG";
                    public const string RESTART_JOB_FLG = "RSTRT_JB_FG";
                    public const string CHANGE_STATE_CODE = "CHNG_STT_CD";
                }

                /// <summary>
                /// The same TRGT_ strings as TRIGGER_MONITOR, without the comparison names.
                /// </summary>
                public static class TRIGGER_VALUE_CHANGED
                {
                    public const string JOB_ID = "JB_ID";
                    public const string CONDITION_ID = "CND_ID";
                    public const string TARGET_CLASS_CODE = "TRGT_CLS_CD";
                    public const string TARGET_DATA_TAG_ID = "TRGT_DT_TG_ID";
                    public const string TARGET_DATA_ID = "TRGT_DT_ID";
                }

                /// <summary>
                /// USR_NM and PSW are the same strings as in SERVERS and CONNECTIONS, so the string
                /// alone does not say which table a field belongs to.
                /// </summary>
                public static class USERS
                {
                    public const string USER_ID = "USR_ID";
                    public const string USER_NAME = "USR_NM";
                    public const string PASSWORD = "PSW";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }

                /// <summary>
                /// JN_TYP_CD pairs by name with Tool.Code.JOIN_TYPE, where AND is 1 and OR is 2.
                /// </summary>
                public static class WHERE_CONDITIONS
                {
                    public const string JOB_ID = "JB_ID";
                    public const string ROUTINE_TYPE_CODE = "RTN_TYP_CD";
                    public const string ACTION_ID = "ACT_ID";
                    public const string WHERE_ID = "WHR_ID";
                    public const string JOIN_TYPE_CODE = "JN_TYP_CD";
                    public const string FIELD_ID = "FLD_ID";
                    public const string COMPAIRING_TYPE_CODE = "CMPRNG_TYP_CD";
                    public const string COMPAIRING_CLASS_CODE = "CMPRNG_CLS_CD";
                    public const string COMPAIRING_DATA_TAG_ID = "CMPRNG_DT_TG_ID";
                    public const string COMPAIRING_DATA_ID = "CMPRNG_DT_ID";
                    public const string COMPAIRING_CONST = "CMPRNG_CNST";
                    public const string COMPAIRING_DATA_TYPE_CODE = "CMPRNG_DT_TYP_CD";
                    public const string ORDER = "ODR";
                    public const string DELETE_FLG = "DLT_FG";
                }
            }
        }
    }
}
