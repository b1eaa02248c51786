/*
 * Expands the compact table definitions of four table kinds into one flat array of
 * FieldDefinitionStruct entries, one entry per column. GetFieldDefinitionStruct passes the
 * project, form, info and common DB definitions through AddTables in that order, and all four
 * calls share one dictionary. AddTables splits each definition into a table name and column
 * tokens. It resolves a "NAME = SOURCE" definition against that dictionary and emits the fields in
 * column order. Only kind 1 definitions fill the dictionary, so only a project table can be a
 * SOURCE, and the output always lists kind 1 tables first.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// フィールド定義情報（テーブル定義の一覧）
    /// </summary>
    /// <remarks>
    /// Each line defines one table: its name, then its columns as NAME:TYPE, where TYPE is the data
    /// type code of TableDefinition (1 decimal, 2 string, 3 DateTime, 4 bool, 5 ushort, 6 ulong,
    /// 7 uint, 8 int, 9 short, 10 IPAddress, 11 byte[]) and a trailing * marks a primary key column.
    /// A line of the form "NAME = SOURCE ..." takes columns of the project data table SOURCE with
    /// their types: the bare column names listed, or every column when none is listed. Tables built
    /// this way have no primary key.
    /// </remarks>
    internal partial class FieldDefinitionData
    {
        /// <summary>
        /// プロジェクトデータのテーブル（テーブル種別 1、PD.Tool.Table と PD.Tool.Field の列）
        /// </summary>
        /// <remarks>
        /// DB_COM.SRV_ID and ALLOC.ALLOC_DIRC_CD are not in PD.Tool.Field; the CSV import sets them
        /// (CSVImDefineTable), so the tables carry them too.
        /// </remarks>
        private static readonly string[] s_projectTables =
        {
            "DEV DEV_ID:5* DEV_NM:2 CMMNT:2 DEV_TYP_CD:5 MLT_CPU_CD:5 SNGL_NET_FG:5 SRC_UNT_TYP:5 SRC_RT_CD:5 SRC_IO_ADDR:5 SRC_STTN_NM:5 RT_NET_NO:5 RT_UNT_TYP:5 RT_IP_ADDR:2 RT_STTN_NO:5 DST_UNT_TYP:5 DST_IP_ADDR:2 DST_NET_NO:5 DST_STTN_NO:5 DF_NET_FG:5 DF_UNT_TYP:5 DF_SRC_IP_ADDR:5 DF_DST_NET_NO:5 DF_DST_STTN_NO:5 ODR:5 DLT_FG:5 GLB_LB_FG:5 GLB_LB_PH:2",
            "DEV_TAG TG_ID:5* TG_NM:2 CMMNT:2 RD_OLY_FG:5 ARY_FG:5 ARY_SZ:5 ARY_TYP_CD:5 ARY_BLK_FG:5 ARY_BLK_SZ:1 ODR:5 DLT_FG:5",
            "CMPNT TG_ID:5* CMPNT_ID:5* CMPNT_NM:2 DEV_ID:5 TP_ADDR:2 DT_TYP_CD:5 STR_SZ:5 DT_SZ:5 ODR:5 DLT_FG:5 GLB_LB:2",
            "SRV SRV_ID:5* SRV_NM:2 CMMNT:2 SRV_TYP_CD:5 ACS_TYP_CD:5 IP_ADDR:2 PRT_NO:5 TMOUT:5 DB_TMOUT:5 DT_SRC_NM:2 USR_NM:2 PSW:2 DB_TYP_CD:1 ERR_NTC_FG:5 STT_CLS_CD:5 STT_DT_TG_ID:5 STT_DT_ID:5 ODR:5 DLT_FG:5",
            "ACS_TBL TBL_ID:5* TBL_NM:2 CMMNT:2 SRV_ID:5 DB_TBL_NM:2 TBL_TYP_CD:5 ODR:5 DLT_FG:5",
            "FLD TBL_ID:5* FLD_ID:5* FLD_NM:2 DB_FLD_NM:2 DB_DT_TYP_CD:5 ACRCY_KP_FG:5 DFLT_VL_FG:5 DFLT_CLS_CD:5 DFLT_CNST:2 DFLT_DT_TYP_CD:5 FLD_DIRC_CD:5 ODR:5 DLT_FG:5",
            "JOB JB_ID:5* JB_NM:2 CMMNT:2 CMPSTN_CD:5 PR_RTN_FG:5 PR_RTN_NM:5 PST_RTN_FG:5 PST_RTN_NM:5 TRG_CMBNTN_CD:5 TRG_JN_CD:5 TRG_BUF_FG:5 TRG_ACS_TYP_CD:5 TRG_INTVL_CD:5 TRG_INTVL_TM:5 TRG_INTVL_TM_MSC:5 TRG_INTVL_UNT_CD:5 MNTRNG_TRGT_CD:5 FLD_PR_BHVR_CD:5 FLD_PR_NTC_FG:5 FLD_MN_BHVR_CD:5 FLD_MN_NTC_FG:5 CNCL_MN_BHVR_CD:5 DB_BUF_CD:5 DB_BUF_BHVR_CD:5 DB_BUF_NTC_FG:5 FLD_PST_NTC_FG:5 INHBT_JB_ACTVTN_FG:5 PT_EVNT_LG_FG:5 PT_DTL_LG_FG:5 INHBT_DEV_OTPT_FG:5 INHBT_DB_OTPT_FG:5 ODR:5 DLT_FG:5",
            "JOB_NTC JB_ID:5* JB_NTC_CD:5* NTC_ID:5* SRC_CLS_CD:5 SRC_DT_TG_ID:5 SRC_DT_ID:5 SRC_CNST:2 SRC_DT_TYP_CD:5 DST_CLS_CD:5 DST_DT_TG_ID:5 DST_DT_ID:5",
            "TRG_CND JB_ID:5* CND_ID:5* CND_TYP_CD:5 ODR:5 DLT_FG:5",
            "TRG_MNTR JB_ID:5* CND_ID:5* TRGT_CLS_CD:5 TRGT_DT_TG_ID:5 TRGT_DT_ID:5 CMPRNG_TYP_CD:5 CMPRNG_CLS_CD:5 CMPRNG_DT_TG_ID:5 CMPRNG_DT_ID:5 CMPRNG_CNST:2 CMPRNG_DT_TYP_CD:5",
            "TRG_VLCG JB_ID:5* CND_ID:5* TRGT_CLS_CD:5 TRGT_DT_TG_ID:5 TRGT_DT_ID:5",
            "TRG_HNDSHK JB_ID:5* CND_ID:5* STRT_REQ_CLS_CD:5 STRT_REQ_DT_TG_ID:5 STRT_REQ_DT_ID:5 END_RES_CLS_CD:5 END_RES_DT_TG_ID:5 END_RES_DT_ID:5 STRT_REQ2_CLS_CD:5 STRT_REQ2_DT_TG_ID:5 STRT_REQ2_DT_ID:5 END_RES2_CLS_CD:5 END_RES2_DT_TG_ID:5 END_RES2_DT_ID:5",
            "TRG_APPNT JB_ID:5* CND_ID:5* APP_TYP_CD:5 UP_OFF_HR:9 UP_OFF_MIN:9 UP_OFF_SEC:9 DWN_OFF_HR:9 DWN_OFF_MIN:9 DWN_OFF_SEC:9 MNTH:9 DATE:9 WEEK:9 DAY:5",
            "TRG_CYCL JB_ID:5* CND_ID:5* CYCL_TYP_CD:5 CYCL_TM:5 BS_HR:5 BS_MIN:5 BS_SEC:5 INTVL_TM:5 INTVL_TM_CD:5",
            "TRG_UNT JB_ID:5* CND_ID:5* UNT_STT_CD:5 STRT_JB_FG:5 RSTRT_JB_FG:5 CHNG_STT_CD:5",
            "ACT JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* ACT_TYP_CD:5 ODR:5 DLT_FG:5",
            "DB_COM JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* COM_TYP_CD:5 SRV_ID:5 TBL_ID:5 TRGT_NM_FG:5 TRGT_NM_CLS_CD:5 TRGT_NM_DT_TG_ID:5 TRGT_NM_DT_ID:5 SLCT_NM_CLS_CD:5 SLCT_NM_DT_TG_ID:5 SLCT_NM_DT_ID:5 OVFLW_NTC_FG:5 OVFLW_BHVR_CD:5 OVFLW_SLCT_FG:5 NO_TRGT_NTC_FG:5 NO_TRGT_BHVR_CD:5 NO_TRGT_CLR_FG:5 NO_TRGT_INS_FG:5 MLT_NTC_FG:5 MLT_BHVR_CD:5 MLT_SLCT_FG:5 MAX_REC_FG:5 MAX_REC_CLS_CD:5 MAX_REC_DT_TG_ID:5 MAX_REC_DT_ID:5 MAX_REC_CNST:2 MAX_REC_DT_TYP_CD:5 MAX_REC_CLR_FG:5 SLCT_FLD_DFLT_FG:5 STRD_VL_NTC_FG:5 STRD_VL_CLS_CD:5 STRD_VL_DT_TG_ID:5 STRD_VL_DT_ID:5",
            "ALLOC JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* ALLOC_ID:5* FLD_ID:5 ALLOC_DIRC_CD:5 ALLOC_CLS_CD:5 ALLOC_DT_TG_ID:5 ALLOC_DT_ID:5 ALLOC_CNST:2 ALLOC_DT_TYP_CD:5 ODR:5 DLT_FG:5",
            "WHR_CND JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* WHR_ID:5* JN_TYP_CD:5 FLD_ID:5 CMPRNG_TYP_CD:5 CMPRNG_CLS_CD:5 CMPRNG_DT_TG_ID:5 CMPRNG_DT_ID:5 CMPRNG_CNST:2 CMPRNG_DT_TYP_CD:5 ODR:5 DLT_FG:5",
            "ODR_BY_CND JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* ODR_BY_ID:5* FLD_ID:5 ODR_TYP_CD:5 ODR:5 DLT_FG:5",
            "DB_NTC_DAT JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* DB_NTC_CD:5* NTC_ID:5* SRC_CLS_CD:5 SRC_DT_TG_ID:5 SRC_DT_ID:5 SRC_CNST:2 SRC_DT_TYP_CD:5 DST_CLS_CD:5 DST_DT_TG_ID:5 DST_DT_ID:5",
            "OP JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* OP_ID:5* SUB_CLS_CD:5 SUB_DT_TG_ID:5 SUB_DT_ID:5 SRC1_CLS_CD:5 SRC1_DT_TG_ID:5 SRC1_DT_ID:5 SRC1_CNST:2 SRC1_DT_TYP_CD:5 OP_TYP_CD:5 SRC2_CLS_CD:5 SRC2_DT_TG_ID:5 SRC2_DT_ID:5 SRC2_CNST:2 SRC2_DT_TYP_CD:5 ODR:5 DLT_FG:5",
            "EXT_COM JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* SRV_ID:5 SND_CMD:2 PRG_RTN_FG:5 RSLT_FG:5 RSLT_CLS_CD:5 RSLT_DT_TG_ID:5 RSLT_DT_ID:5 JDGMNT_FG:5 BSLN_CLS_CD:5 BSLN_DT_TG_ID:5 BSLN_DT_ID:5 BSLN_CNST:2 BSLN_DT_TYP_CD:5 UNMTCH_BHVR_CD:5 UNMTCH_NTC_FG:5 ODR:5 DLT_FG:5",
            "EXT_NTC_DAT JB_ID:5* RTN_TYP_CD:5* ACT_ID:5* EXT_NTC_CD:5* NTC_ID:5* SRC_CLS_CD:5 SRC_DT_TG_ID:5 SRC_DT_ID:5 SRC_CNST:2 SRC_DT_TYP_CD:5 DST_CLS_CD:5 DST_DT_TG_ID:5 DST_DT_ID:5",
            "NET HST_NM:2",
            "NET_CH CH_ID:5* CH_FG:5 IP_ADDR:2 SBNT_MSK:2 DFLT_GTWY:2 SCNDRY_GTWY:2",
            "LCL_VAR LCL_VAR_ID:5* LCL_VAR_NM:2 DT_TYP_CD:5 STR_SZ:5 DFLT_VL:2 CMMNT:2 ODR:5 DLT_FG:5",
            "GLBL_VAR GLBL_VAR_ID:5* GLBL_VAR_NM:2 DT_TYP_CD:5 STR_SZ:5 DFLT_VL:2 CMMNT:2 ODR:5 DLT_FG:5",
            "SYS_VAR SYS_VAR_ID:5* SYS_VAR_NM:2 BUF_ADDR:5 DT_TYP_CD:5 STR_SZ:5 ARY_SZ:5 CMMNT:2 ODR:5 DLT_FG:5",
            "DB_BUF DB_BUF_ID:5* DB_BUF_FG:5 DB_BUF_NM:2 DB_BUF_SZ:5 RSND_PLN_FG:5 AT_RSND_TMMNG_CD:5 DAY:5 RSND_HR:9 RSND_MIN:9 RCVRY_BHVR_CD:5",
            "DB_BUF_REQ DB_BUF_ID:5* REQ_CD:5* REQ_CLS_CD:5 REQ_DT_TG_ID:5 REQ_DT_ID:5",
            "DB_BUF_NTC DB_BUF_ID:5* DB_BUF_NTC_CD:5* NTC_CLS_CD:5 NTC_DT_TG_ID:5 NTC_DT_ID:5",
            "SCRTY AUTH_FG:5",
            "USR USR_ID:5* USR_NM:2 PSW:2 ODR:5 DLT_FG:5",
            "CNCT CNCT_ID:5* CNCT_NM:2 CNCT_TYP_CD:5 IP_ADDR:2 AUTH_FG:5 USR_NM:2 PSW:2 ODR:5 DLT_FG:5",
            "MTRX_LED DFLT_DISP_CD:5 FRC_SWTCHNG_FG:5 HILGHT_DISP_FG:5",
            "PRJ_INFO PRJ_NM:2 CMMNT:2 LST_UPDT_DT:2 MJR_VER:2 MNR_VER:2 UNQ_FNC_VER:5",
        };

        /// <summary>
        /// 画面用・作業用のテーブル（テーブル種別 2）
        /// </summary>
        /// <remarks>
        /// A table that a form writes back next to others made from the same row (JOBS_INFO and
        /// JOBS_COMPOSITION, EXT_COM and EXTERNAL_RESULT, ...) holds the key and its own columns
        /// only, so that writing one does not undo the edits made through another.
        /// </remarks>
        private static readonly string[] s_formTables =
        {
            "ACCESSERROR = SRV SRV_ID ERR_NTC_FG STT_CLS_CD STT_DT_TG_ID STT_DT_ID",
            "ACCESS_DEVICES = DEV",
            "ACS_TBL = ACS_TBL",
            "ACT = ACT",
            "ACTIONS_KEY = ACT",
            "ALLOC = ALLOC",
            "ALLOCATIONS_LIST = ALLOC",
            "COMPONENTS_DEVICE_TAGS = DEV_TAG TG_ID TG_NM CMMNT RD_OLY_FG ARY_FG ODR DLT_FG",
            "COMPONENTS_DEVICE_TAGS_LIST = CMPNT",
            "CONNECTIONS_INFO = CNCT",
            "DATA_SELECT_COMPONENTS = CMPNT",
            "DATA_SELECT_GLOBAL = GLBL_VAR",
            "DATA_SELECT_LOCAL = LCL_VAR",
            "DATA_SELECT_SYSTEM = SYS_VAR",
            "DATA_SELECT_TAGS = DEV_TAG",
            "DB_COM = DB_COM JB_ID RTN_TYP_CD ACT_ID COM_TYP_CD TBL_ID",
            "DB_COMMUNICATIONS_LIST = DB_COM",
            "DB_MULTI_SELECT = DB_COM JB_ID RTN_TYP_CD ACT_ID MLT_NTC_FG MLT_BHVR_CD MLT_SLCT_FG",
            "DB_NO_TARGET = DB_COM JB_ID RTN_TYP_CD ACT_ID NO_TRGT_NTC_FG NO_TRGT_BHVR_CD NO_TRGT_CLR_FG NO_TRGT_INS_FG",
            "DB_NTC_DAT = DB_NTC_DAT",
            "DB_OVERFLOW = DB_COM JB_ID RTN_TYP_CD ACT_ID OVFLW_NTC_FG OVFLW_BHVR_CD OVFLW_SLCT_FG",
            "DEVICE_NAME_LIST = DEV",
            "DEVICE_TAGS_ARRAY = DEV_TAG TG_ID ARY_SZ ARY_TYP_CD ARY_BLK_FG ARY_BLK_SZ",
            "DEVICE_TAGS_LIST = DEV_TAG",
            "EDITTREE_ACCESS_TABLES = ACS_TBL TBL_ID TBL_NM TBL_TYP_CD ODR DLT_FG",
            "EDITTREE_DEVICES = DEV DEV_ID DEV_NM DEV_TYP_CD ODR DLT_FG",
            "EDITTREE_JOBS = JOB JB_ID JB_NM CMPSTN_CD ODR DLT_FG DEBUG_SETTING_CODE:5",
            "EDITTREE_SERVERS = SRV SRV_ID SRV_NM SRV_TYP_CD ODR DLT_FG",
            "EDITTREE_TAGS = DEV_TAG TG_ID TG_NM RD_OLY_FG ODR DLT_FG",
            "ERROR ERROR_CODE:1 ERROR_CODE_SUB:1 ERROR_NOTE1:1 ERROR_NOTE2:2 ERROR_NOTE3:2 ERROR_NOTE4:2 ERROR_NOTE5:2",
            "EXCEPTION_CONDITIONS = DB_COM JB_ID RTN_TYP_CD ACT_ID OVFLW_NTC_FG OVFLW_BHVR_CD OVFLW_SLCT_FG NO_TRGT_NTC_FG NO_TRGT_BHVR_CD NO_TRGT_CLR_FG NO_TRGT_INS_FG MLT_NTC_FG MLT_BHVR_CD MLT_SLCT_FG",
            "EXTERNAL_BASELINE = EXT_COM JB_ID RTN_TYP_CD ACT_ID JDGMNT_FG BSLN_CLS_CD BSLN_DT_TG_ID BSLN_DT_ID BSLN_CNST BSLN_DT_TYP_CD",
            "EXTERNAL_RESULT = EXT_COM JB_ID RTN_TYP_CD ACT_ID PRG_RTN_FG RSLT_FG RSLT_CLS_CD RSLT_DT_TG_ID RSLT_DT_ID",
            "EXTERNAL_UNMATCH = EXT_COM JB_ID RTN_TYP_CD ACT_ID UNMTCH_BHVR_CD UNMTCH_NTC_FG",
            "EXT_COM = EXT_COM JB_ID RTN_TYP_CD ACT_ID SRV_ID SND_CMD ODR DLT_FG",
            "EXT_NTC_DAT = EXT_NTC_DAT",
            "FIELD_NAME_LIST = FLD",
            "FLD = FLD",
            "GLOBAL_VARIABLES_LIST = GLBL_VAR",
            "IMPORT_POST_LIST TYPE_ID:5 TYPE_NAME:2 TYPE_CODE:5 TYPE_ORDER:5 TYPE_PARENT_ID:5 TYPE_PARENT_CODE:5 UPDATE_TYPE:5 UPDATE_TYPE_ID:5 UPDATE_TYPE_PARENT_ID:5",
            "IMPORT_PRE_LIST TYPE_ID:5 TYPE_NAME:2 TYPE_CODE:5 TYPE_ORDER:5 TYPE_PARENT_ID:5 TYPE_PARENT_CODE:5",
            "IMPORT_REFERENCE_LIST TYPE_ID:5 TYPE_CODE:5 TYPE_PARENT_ID:5 TYPE_PARENT_CODE:5 REFERENCE_ID:5 REFERENCE_TYPE_CODE:5 REFERENCE_TYPE_PARENT_ID:5 REFERENCE_TYPE_PARENT_CODE:5",
            "JOBS_COMPOSITION = JOB JB_ID CMPSTN_CD PR_RTN_FG PR_RTN_NM PST_RTN_FG PST_RTN_NM",
            "JOBS_CONDITION = JOB JB_ID TRG_CMBNTN_CD TRG_JN_CD TRG_BUF_FG",
            "JOBS_CONDITION_LIST = TRG_CND",
            "JOBS_DB_BUFFERING = JOB JB_ID DB_BUF_CD DB_BUF_BHVR_CD DB_BUF_NTC_FG DB_BUF_SZ:1",
            "JOBS_DEBUG = JOB JB_ID PT_EVNT_LG_FG PT_DTL_LG_FG INHBT_DEV_OTPT_FG INHBT_DB_OTPT_FG INHBT_JB_ACTVTN_FG",
            "JOBS_FAILED_MAIN = JOB JB_ID FLD_MN_BHVR_CD FLD_MN_NTC_FG CNCL_MN_BHVR_CD",
            "JOBS_FAILED_POST = JOB JB_ID FLD_PST_NTC_FG",
            "JOBS_FAILED_PRE = JOB JB_ID FLD_PR_BHVR_CD FLD_PR_NTC_FG",
            "JOBS_INFO = JOB JB_ID JB_NM CMMNT",
            "JOBS_LIST = JOB NO1_CONDITION_TYPE_CODE:5 NO2_CONDITION_TYPE_CODE:5 DB_BUF_SZ:1",
            "JOBS_ROUTINE = JOB JB_ID PR_RTN_NM PST_RTN_NM",
            "JOB_NAME_LIST = JOB",
            "JOB_NTC = JOB_NTC",
            "LABEL_IMPORT_DEVICES = DEV",
            "LOCAL_VARIABLES_LIST = LCL_VAR USE_JOB_NAME:2",
            "NET = NET",
            "NET_CH = NET_CH",
            "ODR_BY_CND = ODR_BY_CND",
            "OP = OP",
            "OPTION_CONDITIONS = DB_COM JB_ID RTN_TYP_CD ACT_ID TRGT_NM_FG TRGT_NM_CLS_CD TRGT_NM_DT_TG_ID TRGT_NM_DT_ID SLCT_NM_CLS_CD SLCT_NM_DT_TG_ID SLCT_NM_DT_ID MAX_REC_FG MAX_REC_CLS_CD MAX_REC_DT_TG_ID MAX_REC_DT_ID MAX_REC_CNST MAX_REC_DT_TYP_CD MAX_REC_CLR_FG SLCT_FLD_DFLT_FG STRD_VL_NTC_FG STRD_VL_CLS_CD STRD_VL_DT_TG_ID STRD_VL_DT_ID",
            "PROJECT = PRJ_INFO",
            "SCRTY = SCRTY",
            "SERVERS_LIST = SRV",
            "SERVER_NAME_LIST = SRV",
            "SRV = SRV",
            "STATUS_CONTENT STATUS_CODE:5 GET_CONTENT_NUM:1 CHECK_RESULT:4 ARY_FG:4",
            "TABLES_LIST = ACS_TBL",
            "TABLE_NAME_LIST = ACS_TBL",
            "TRG_APPNT = TRG_APPNT",
            "TRG_CND = TRG_CND",
            "TRG_CYCL = TRG_CYCL",
            "TRG_HNDSHK = TRG_HNDSHK",
            "TRG_MNTR = TRG_MNTR",
            "TRG_UNT = TRG_UNT",
            "TRG_VLCG = TRG_VLCG",
            "TRIGGER_JUDGEMENT = JOB JB_ID TRG_ACS_TYP_CD TRG_INTVL_CD TRG_INTVL_TM TRG_INTVL_TM_MSC TRG_INTVL_UNT_CD MNTRNG_TRGT_CD",
            "TRIGGER_MONITORING_TARGET = JOB JB_ID MNTRNG_TRGT_CD",
            "USERS_LIST = USR",
            "USR = USR",
            "WHR_CND = WHR_CND",
        };

        /// <summary>
        /// ファイル・ユニット・サーバーとやり取りする情報テーブル（テーブル種別 3）
        /// </summary>
        private static readonly string[] s_infoTables =
        {
            "ACCESS_TIME_DIAGNOSIS ID:5 CURRENT_TIME:7 MAX_TIME:7",
            "ACTION_DETAIL DETAIL_ID:8 ACT_ID:5 RESULT:5 EXCEPTION:5 UPSERT_FLG:5 REQUEST_RCD_NUM:2 TARGET_RCD_NUM:2 GET_RCD_NUM:2 SQLCODE:2 RETURN:2 COMPARE:2 COMMAND:2 EXPECTED_VALUE:2 DB_ERR_NO:2 DB_ERR_MSG:2",
            "ACTION_LIST DETAIL_ID:8 ACT_ID:5 RTN_TYP_CD:5 ACT_TYP_CD:5 ODR:5 COM_TYP_CD:5 TBL_NM:2 SRV_NM:2",
            "AP_ACTION_LOG ID:7 RETURN:2 COMPARE:2 COMMAND:2",
            "COMMUTESTRES ERROR_CODE:5 DETAIL_CODE:7 DEVTYPE:5 IPADDR:2 PORTNO:5",
            "DBBUF_DIAGNOSIS ID:5 ENABLE:5 CURRENT_NUM:6 MAX_NUM:6 CURRENT_CAPACITY:6 MAX_CAPACITY:6 CURRENT_RATE:5 MAX_RATE:5 RESEND:5 TIMING:5 BEHAVIOR:5 CAPACITY:6 DB_BUF_NM:2",
            "DB_ACTION_DETAIL DETAIL_ID:8 ACT_ID:5 ALLOC_ID:5 FLD_NM:2 FIELD_DATA_TYPE:5 ALLOCATE_DIRECTION:5 ALLOC_CLS_CD:5 VALUE:2 ALLOCATE_TAG_NAME:2 ALLOCATE_DATA_NAME:2 ALLOCATE_DATA_TYPE:5 ODR:5",
            "DB_ACTION_LOG ID:7 REQUEST_RCD_NUM:2 TARGET_RCD_NUM:2 GET_RCD_NUM:2 VALUE_NUM:5 WHERE_NUM:5 SQLCODE:2 DB_ERR_NO:2 DB_ERR_MSG:2",
            "DB_ERROR_INFO IS_OVER_RECORD_NUM:5 IS_OVER_STRING_LENGTH:5 IS_UNSUPPORT_FORMAT:5 IS_UNSUPPORT_DB_TYPE:5 IS_UNSUPPORT_DATA_TYPE:5",
            "DB_FIELD_INFO DB_FLD_NM:2 DB_FIELD_DATA_TYPE:5",
            "DB_PARAM_INFO POSITION_NO:5 PARAM_NAME:2 PARAM_TYPE:5 PARAM_IO:5",
            "DB_PROC_INFO DB_PROC_NAME:2",
            "DB_SERVER_INFO SERVER_TYPE:5 ACCESS_TYPE:5 IP_ADDR:10 PORT_NO:5 USR_NM:2 PSW:2 DB_TYPE:6 DATA_SOURCE:2 SERVER_TIMEOUT:6 DB_TIMEOUT:6",
            "DB_TABLE_INFO DB_TBL_NM:2",
            "DETAIL_LOG ID:8 ACT_ID:5 RESULT:5 EXCEPTION:5 ACTION_LOG_TYPE:5 ACTION_LOG_ID:7",
            "DETAIL_LOG_INFO DETAIL_ID:8 JB_NM:2 DATETIME:6 NANOSEC:8 RESULT:5",
            "DEVICE_DIAGNOSIS ID:5 STATUS:5 DEV_NM:2 DEV_TYP_CD:5 NETWORK_TYPE:5 ODR:5",
            "ERROR_INFO ERROR_CODE:1 ERROR_CODE_SUB:1 ERROR_NOTE1:1 ERROR_NOTE2:2 ERROR_NOTE3:2",
            "EVENT_LOG ID:8 NAME_LOG_ID:8 DATETIME:6 NANOSEC:8 JB_ID:5 RESULT:5 STATUS:5 DETAIL_FLAG:5 DETAIL_LOG_ID:8 JB_NM:2 CMMNT:2",
            "FAIL_LOG ID:8 NAME_LOG_ID:8 DATETIME:6 NANOSEC:8 JB_ID:5 DETAIL_LOG_ID:8 JB_NM:2 ACT_NO:5 DETAIL_TYPE:5 TBL_PRC_NM:2 SRV_NM:2",
            "FWU_INFO STATUS:5",
            "FWU_OPERATION KIND:5 PASSWORD:2",
            "NAME_LOG ID:8 FILE_NAME:2",
            "OP_ACTION_DETAIL DETAIL_ID:8 ACT_ID:5 OP_ID:5 SUB_CLS_CD:5 SUB_DATA_TAG_NAME:2 SUB_DATA_NAME:2 SUB_DATA_TYPE:5 SUB_VALUE:2 SRC1_CLS_CD:5 SRC1_DATA_TAG_NAME:2 SRC1_DATA_NAME:2 SRC1_DATA_TYPE:5 SRC1_VALUE:2 OP_TYP_CD:5 SRC2_CLS_CD:5 SRC2_DATA_TAG_NAME:2 SRC2_DATA_NAME:2 SRC2_DATA_TYPE:5 SRC2_VALUE:2 ARY_SZ:5 ODR:5",
            "OP_ACTION_LOG ID:7 OP_NUM:5",
            "PERFORMANCE_DEVICE_DEVICE DEV_NM:2 ODR:5 CURRENT_TIME:7 MAX_TIME:7 OTHER_CURRENT_TIME:7 OTHER_MAX_TIME:7",
            "PERFORMANCE_DEVICE_JOB JB_NM:2 ODR:5 CURRENT_TIME:7 MAX_TIME:7 OTHER_CURRENT_TIME:7 OTHER_MAX_TIME:7",
            "PERFORMANCE_SERVER_JOB JB_NM:2 ODR:5 CURRENT_TIME:7 MAX_TIME:7",
            "PERFORMANCE_SERVER_SERVER SRV_NM:2 ODR:5 CURRENT_TIME:7 MAX_TIME:7",
            "PROGRESS_INFO RATE:5 INFO:5",
            "RALLEVIK_COMMON_RESULT GETINFO_FG:5",
            "RALLEVIK_INFO RALLEVIK_ID:5 SW_VER:5 SUB_VER:5 RMESOPD_VER:5 RUNNING_STATE:5 LICENSE_STATE:5 EXPIRATION_DATE:3 TMPLIC_COUNT:5 PRODUCT_NAME:2 PUBLISHER:2 TYPE_NAME:2",
            "RALLEVIK_TMPREG_RESULT RESULT_CODE:6 EXPIRATION_DATE:3",
            "RALLEVIK_WRITE_FILE_INFO RALLEVIK_ID:5 NOT_USE_CAUSE:5",
            "SDCARD_DIAGNOSIS ID:5 SDCARD1_STATUS:5 USAGE_CAPACITY:6 MAX_CAPACITY:6 RATE:5 WRITE_COUNT:7",
            "SERVER_DIAGNOSIS ID:5 STATUS:5 SRV_NM:2 SRV_TYP_CD:5 DB_TYP_CD:1 ODR:5",
            "TEST_SETTING JB_ID:5 INHIBIT_JOB:5 OUTPUT_RUNNING_LOG:5 OUTPUT_DETAIL_LOG:5 INHIBIT_OUTPUT_DEVICE:5 INHIBIT_OUTPUT_DB:5 JB_NM:2",
            "TRGBUF_DIAGNOSIS ID:5 CURRENT_NUM:5 CURRENT_RATE:5 MAX_NUM:5 MAX_RATE:5",
            "UNIT_CONNECT_INFO CONNECT_TYPE:5 IP_ADDR:10 USR_NM:2 PSW:2 AUTH_FG:5",
            "UNIT_DIAGNOSIS UNIT_STATUS:5 SDCARD_STATUS:5 ERROR_STATUS:5 LED_RUN:5 LED_ERR:5 LED_DB_COM:5 LED_DB_BUF:5 LED_CARD_RDY:5 LED_CARD_ACS:5 LED_MATRIX_MODE:5 LED_MATRIX:2",
            "UNIT_ERROR_DETAIL_INFO DETAIL_INFO_ID:8 DISP_NO:5 CATEGORY:5 SUBCATEGORY:5 DATA:5",
            "UNIT_ERROR_INFO DATETIME:6 NANOSEC:8 ERROR_CODE:6 SUB_CODE:5 ERROR_STATUS:5 DETAIL_INFO_ID:8 NAME_LOG_ID:8 DETAIL1_TYPE:5 DETAIL2_TYPE:5 DETAIL3_TYPE:5 DETAIL1_INFO:5 DETAIL2_INFO:5 DETAIL3_INFO:5",
            "UNIT_LOOKUP_INFO IP_ADDR:10 HST_NM:2 CMMNT:2 MAC_ADDRESS:11 TYPE_NM:2",
            "UNIT_PRODUCT_INFO SERIAL:2 FW_VERSION:2 PRJ_NM:2 PROJECT_TIME_SEC:6 PROJECT_TIME_NANO:8 TYPE_NM:2",
            "VALUE_LOG ACTION_LOG_ID:7 VALUE_TYPE:5 VALUE_ID:5 VALUE:2",
        };

        /// <summary>
        /// 共通DBの表示用テーブル（テーブル種別 4）：ユニットエラー詳細の DATA を表示文字列で持つ
        /// </summary>
        private static readonly string[] s_commonDbTables =
        {
            "UNIT_ERROR_DETAIL_INFO DETAIL_INFO_ID:8 DISP_NO:5 CATEGORY:5 SUBCATEGORY:5 DATA:2",
        };

        /// <summary>
        /// フィールド定義情報の取得
        /// </summary>
        /// <param name="fieldDefinitionStruct">全テーブルのフィールド定義（テーブルごとに列順）</param>
        private void GetFieldDefinitionStruct(out FieldDefinitionStruct[] fieldDefinitionStruct)
        {
            // Holds every field of every table in one list, so the output keeps the tables in
            // array order and, within each table, its column order.
            List<FieldDefinitionStruct> fields = new List<FieldDefinitionStruct>();
            // Maps each project table name to its column tokens as written, with the '*' key marks
            // still on them. The kind 1 call fills it, and the later calls only read it.
            Dictionary<string, string[]> projectTables = new Dictionary<string, string[]>();

            // The project tables come first, so that the other kinds can take their columns.
            AddTables(fields, 1, s_projectTables, projectTables);
            // Most form tables take their columns from a project table. A SOURCE that is not in
            // s_projectTables throws KeyNotFoundException here instead of being skipped.
            AddTables(fields, 2, s_formTables, projectTables);
            // No info table uses '=', so this call reads nothing from projectTables and defines
            // every column inline.
            AddTables(fields, 3, s_infoTables, projectTables);
            // UNIT_ERROR_DETAIL_INFO is also an info table, where DATA has type 5. The two entries
            // differ only by table type 3 versus 4, because nothing here rejects a repeated table
            // name.
            AddTables(fields, 4, s_commonDbTables, projectTables);

            // The array length is the total number of columns kept; for example, the DEV
            // definition alone gives 27 fields.
            fieldDefinitionStruct = fields.ToArray();
        }

        /// <summary>
        /// テーブル定義の行をフィールド定義に展開する
        /// </summary>
        /// <param name="fields">フィールド定義の格納先</param>
        /// <param name="tableType">テーブル種別</param>
        /// <param name="tables">テーブル定義の行</param>
        /// <param name="projectTables">プロジェクトデータのテーブルの列（テーブル名ごと）</param>
        private static void AddTables(List<FieldDefinitionStruct> fields, ushort tableType, string[] tables,
            Dictionary<string, string[]> projectTables)
        {
            // Definitions are handled in array order, and each one adds all of its fields before
            // the next is read.
            foreach (string table in tables)
            {
                // RemoveEmptyEntries lets repeated spaces pass. An empty or blank definition
                // leaves no items, and items[0] then throws IndexOutOfRangeException.
                string[] items = table.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string tableName = items[0];
                // This is the index of the first token that can name a column. A derived
                // definition moves it past "= SOURCE" to 3.
                int first = 1;
                // Collects the column tokens in NAME:TYPE form. The key mark survives only on
                // inline columns.
                List<string> columns = new List<string>();

                // The length test guards items[2]. A definition such as "X =" is read as plain;
                // its "=" has no colon and is dropped, so that table gets no fields at all.
                if (2 < items.Length && "=" == items[1])
                {
                    // Only kind 1 definitions are stored in projectTables, so SOURCE must be a
                    // project table. Any other name throws KeyNotFoundException.
                    string[] source = projectTables[items[2]];
                    first = 3;

                    // Without a bare column name the table takes every column of its source.
                    bool isAll = true;
                    // isAll stays true when no token follows SOURCE, as in "SRV = SRV". It also
                    // stays true when every following token is a NAME:TYPE addition: "JOBS_LIST =
                    // JOB NO1_CONDITION_TYPE_CODE:5 ..." gets all JOB columns plus its three
                    // extras.
                    for (int i = first; i < items.Length; i++)
                    {
                        isAll &= items[i].Contains(":");
                    }

                    // Walking the source keeps the source's column order, whatever order the names
                    // are listed in. A listed name that the source lacks is ignored without error.
                    foreach (string column in source)
                    {
                        // The search starts at first, so only the tokens after SOURCE are compared
                        // with the bare name before ':'. A NAME:TYPE token never equals a bare
                        // name, so additions never select a source column.
                        if (isAll || 0 <= Array.IndexOf(items, column.Split(':')[0], first))
                        {
                            // Trimming '*' drops the key mark, so derived columns always get key
                            // flag 0. For example, TG_ID:5* of DEV_TAG becomes TG_ID:5 in
                            // DEVICE_TAGS_ARRAY, which ends with five non-key fields.
                            columns.Add(column.TrimEnd('*'));
                        }
                    }
                }

                // On a plain definition this loop reads every column. On a derived one it appends
                // the NAME:TYPE additions after the taken columns, so DEBUG_SETTING_CODE:5 comes
                // last in EDITTREE_JOBS.
                for (int i = first; i < items.Length; i++)
                {
                    // A token without a colon is either a bare name used above or, on a plain
                    // definition, silently ignored.
                    if (items[i].Contains(":"))
                    {
                        columns.Add(items[i]);
                    }
                }

                foreach (string column in columns)
                {
                    // The '*' is trimmed before splitting so it stays out of the type: "CND_ID:5*"
                    // gives CND_ID and 5. A token with nothing numeric after the colon makes
                    // ushort.Parse throw FormatException, and a type above 65535 throws
                    // OverflowException.
                    string[] parts = column.TrimEnd('*').Split(':');
                    // The key flag checks the untrimmed token, so it is 1 only for an inline
                    // column ending in '*', such as JB_ID and CND_ID of TRG_CND, and 0 for every
                    // other column.
                    fields.Add(new FieldDefinitionStruct(tableType, tableName, parts[0],
                        ushort.Parse(parts[1]), column.EndsWith("*") ? 1 : 0));
                }

                // Only project tables become sources. Form, info and common DB tables never do,
                // even where a form table has a project table's name, as ACS_TBL does.
                if (1 == tableType)
                {
                    // The columns are stored with their key marks, which the derivation above
                    // trims. The indexer overwrites, so if a project table name repeated, the
                    // later definition's columns would become the source.
                    projectTables[tableName] = columns.ToArray();
                }
            }
        }
    }
}
