/*
 * Builds an in-memory catalogue of attribute definitions, one row per item key, and hands out a
 * single row of it on request. Init runs SetAttributeInfo, which gets an empty table with the
 * standard columns from AttributeDataIf.CreateDataTable and fills it from a hard-coded array
 * through SetDataTableNewRow. It then overlays rows from an optional addin_AttrInfoData.xml in the
 * assembly's folder, replacing rows whose key matches and appending the rest. The finished table
 * is stored in m_attrInfodtSet, and m_currentAttribute becomes an empty copy of its schema.
 * GetAttributeData filters the catalogue by key and copies the first hit into that copy, which
 * callers read through CurrentAttribute, so Init has to run before any lookup.
 */
namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
   using System;
   using System.Data;
   using System.IO;
   using System.Reflection;
   using System.Text.RegularExpressions;
   using System.Xml;

   using GalleRex.MESInterfaceUnit.CommonLayer.Common;
   using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

   /// <summary>
   /// AttributeData
   /// </summary>
   internal class AttributeData
   {
      #region Fields

      /// <summary>
      /// A collection of attribute information
      /// </summary>
      private DataSet m_attrInfodtSet;

      /// <summary>
      /// Attribute information that is currently held
      /// </summary>
      private DataTable m_currentAttribute;

      #endregion Fields

      #region Lifecycle

      /// <summary>
      /// Initializes a new instance of the <see cref="AttributeData"/> class.
      /// </summary>
      internal AttributeData()
      {
         // The set starts with no tables. The catalogue is added only at the very end of
         // SetAttributeInfo, so until Init has finished without an exception, a lookup of the
         // catalogue by table name in this set finds nothing.
         this.m_attrInfodtSet = new DataSet();
         // Placeholder with no columns and no rows. SetAttributeInfo later replaces this reference
         // with a schema clone of the catalogue. A reference taken from CurrentAttribute before
         // Init keeps pointing at this empty, column-less table and never sees the results of
         // later lookups.
         this.m_currentAttribute = new DataTable();
      }

      #endregion Lifecycle

      #region Properties

      /// <summary>
      /// Gets the current attribute.
      /// </summary>
      /// <value>The current attribute.</value>
      internal DataTable CurrentAttribute
      {
         get
         {
            // Returns the live table, not a copy. Every GetAttributeData call clears and refills
            // this same object, so a caller that keeps the reference sees its contents change with
            // each lookup, and sees zero rows after a lookup that found nothing.
            return this.m_currentAttribute;
         }
      }

      #endregion Properties

      #region Methods

      /// <summary>
      /// Gets the attribute data.
      /// </summary>
      /// <param name="itemKey">Item key</param>
      /// <returns>Extraction results</returns>
      internal bool GetAttributeData(string itemKey)
      {
         // Stays false unless a row with the requested key is found. Because the Clear below
         // always runs first, a false result also means CurrentAttribute holds no rows at all.
         bool result = false;

         // Builds a DataTable.Select filter that compares the key column with a quoted string
         // literal. Single quotes are doubled because the filter syntax ends a literal at a lone
         // quote: a key O'K becomes the literal 'O''K' and is matched as written. A null key is
         // turned into an empty string first, so Replace is never called on null; it then searches
         // for an empty key, which no built-in entry has.
         string currentString = CommonLayerConst.ItemKeyColumn + " = '" + (itemKey ?? string.Empty).Replace("'", "''") + "'";
         // Finds the catalogue through the table-name constant. Before Init has added the
         // catalogue to the set, the indexer yields null and Select throws NullReferenceException.
         // A key that matches nothing is not an error; it simply gives an empty array.
         DataRow[] currentFindRows = this.m_attrInfodtSet.Tables[CommonLayerConst.AttrInfoDataTableName].Select(currentString);

         // Cleared before the match test so that a miss never leaves the previous key's row
         // behind. After every call the table therefore holds either zero rows or exactly one.
         this.m_currentAttribute.Clear();

         // If several catalogue rows share the key, only the first row Select returns is used and
         // the others are ignored.
         if (currentFindRows.Length > 0)
         {
            // NewRow takes m_currentAttribute's columns, which after Init are the catalogue's
            // columns cloned at the end of SetAttributeInfo. That shared layout is what lets the
            // value array below be assigned position by position.
            DataRow currentNewRow = this.m_currentAttribute.NewRow();

            // Copies the values out of the catalogue row into a separate row. Editing the row in
            // CurrentAttribute therefore does not change the catalogue, and clearing it on the
            // next lookup does not remove anything from the catalogue. ItemArray assignment throws
            // ArgumentException when given more values than there are columns, which the cloned
            // schema rules out.
            currentNewRow.ItemArray = currentFindRows[0].ItemArray;

            // The row becomes visible to readers of CurrentAttribute only once it is added; after
            // NewRow alone it is still detached from the table.
            this.m_currentAttribute.Rows.Add(currentNewRow);

            // Set only after the row is in the table, so a true result always comes with exactly
            // one row in CurrentAttribute.
            result = true;
         }

         // True means one catalogue row was copied into CurrentAttribute; false means no row had
         // this key and CurrentAttribute is empty.
         return result;
      }

      /// <summary>
      /// Initialization
      /// </summary>
      internal void Init()
      {
         // Builds the whole catalogue each time it is called. A second call creates a fresh table
         // and adds it to the same DataSet beside the first one rather than replacing it;
         // DataTableCollection.Add refuses a table whose name is already present in the set.
         this.SetAttributeInfo();
      }

      /// <summary>
      /// Set attribute information
      /// </summary>
      private void SetAttributeInfo()
      {
         // Declared without a value because CreateDataTable supplies it through the out parameter.
         DataTable currentNewDataTable;
         // The same routine is called again below for the table that receives the XML import. Both
         // tables are therefore built by one routine, which keeps their columns in the same order,
         // so whole ItemArray values can be moved from an imported row into a catalogue row.
         AttributeDataIf.CreateDataTable(out currentNewDataTable);

         // Built-in definitions. Each entry pairs an item key with a numeric code, a pattern
         // string, four nullable integers, a string and a flag, and SetDataTableNewRow turns it
         // into one catalogue row. SetDataTableNewRow reads the code through Value, so every entry
         // must give a non-null code, and each one here does. The HH_MM_SS pattern is assembled
         // with Regex.Escape("*"), which yields \*, so each of its three colon-separated fields
         // accepts digits or a literal asterisk; 12:*:05 matches it.
         AttributeInfoData[] currentAttributeInfoDataArray = new AttributeInfoData[]
         {
            new AttributeInfoData("PRJ_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("PROJECT_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF\\r\\n]*$", new int?(0), new int?(400), null, null, string.Empty, true),
            new AttributeInfoData("JB_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("JB_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("JOB_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, true),
            new AttributeInfoData("JOB_COMPOSITION", new int?(3), string.Empty, null, null, null, null, "BASIC,EXTENTION", false),
            new AttributeInfoData("PRE-ROUTINE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("PRE-ROUTINE_NUMBER", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(10), string.Empty, false),
            new AttributeInfoData("POST-ROUTINE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("POST-ROUTINE_NUMBER", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(10), string.Empty, false),
            new AttributeInfoData("TOTAL-ROUTINE_NUMBER", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(10), string.Empty, false),
            new AttributeInfoData("TRIGGER_CONDITION_TYPE", new int?(3), string.Empty, null, null, null, null, "SINGLE_EVENT,MULTI_EVENT,CONDITION_JOIN,PRE_CONDITION", false),
            new AttributeInfoData("CONDITION_JOIN_TYPE", new int?(3), string.Empty, null, null, null, null, "AND,OR", false),
            new AttributeInfoData("TRIGGER_BUFFERING", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("MONITORING_TYPE", new int?(3), string.Empty, null, null, null, null, "ALL DEVICES,CONTROL CPU", false),
            new AttributeInfoData("SEQUENCE_SCAN_SYNC", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("MONITORING_INTERVAL_UNIT", new int?(3), string.Empty, null, null, null, null, "SCAN SYNC,SECOND,MILLISECOND", false),
            new AttributeInfoData("MONITORING_INTERVAL_SECOND", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(3600), string.Empty, false),
            new AttributeInfoData("MONITORING_INTERVAL_SECOND_CONTROLCPU", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(60), string.Empty, false),
            new AttributeInfoData("MONITORING_INTERVAL_MILLISECOND", new int?(2), "[1-9]", null, new int?(1), new int?(1), new int?(9), string.Empty, false),
            new AttributeInfoData("MONITORING_INTERVAL_SCALE", new int?(3), string.Empty, null, null, null, null, "x1,x10,x100", false),
            new AttributeInfoData("MONITORING_TARGET", new int?(3), string.Empty, null, null, null, null, "ONLY TRIGGER DATA,ALL JOB DATA", false),
            new AttributeInfoData("FAILED_PRE-ROUTINE_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "MAIN ROUTINE,POST ROUTINE,END JOB", false),
            new AttributeInfoData("FAILED_PRE-ROUTINE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("FAILED_MAIN-ROUTINE_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "POST ROUTINE,END JOB", false),
            new AttributeInfoData("FAILED_MAIN-ROUTINE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("ABORT_MAIN-ROUTINE_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "POST ROUTINE,END JOB", false),
            new AttributeInfoData("DB_BUFFERING", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE1,ENABLE2", false),
            new AttributeInfoData("OCCURED_DB_BUFFERING_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "POST ROUTINE,END JOB", false),
            new AttributeInfoData("OCCURED_DB_BUFFERING", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("FAILED_POST-ROUTINE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("INHIBIT_JOB_ACTIVATION", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("OUTPUT_EVENT_LOG", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("OUTPUT_DETAIL_LOG", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("INHIBIT_DEVICES_OUTPUT", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("INHIBIT_DB_OUTPUT", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("NOTICE_TYPE", new int?(3), string.Empty, null, null, null, null, "PRE,DBBUF,MAIN,POST", false),
            new AttributeInfoData("NTC_ID", new int?(2), "[1-2]", null, new int?(1), new int?(1), new int?(2), string.Empty, false),
            new AttributeInfoData("NOTICE_DESTINATION_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,SYSTEM VAR", false),
            new AttributeInfoData("NOTICE_DESTINATION_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("NOTICE_DESTINATION_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("NOTICE_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("NOTICE_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("NOTICE_VALUE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("NOTICE_VALUE_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("NOTICE_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("NOTICE_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,FAILED_ACTION_ID,DATE_STR", false),
            new AttributeInfoData("CND_ID", new int?(2), "^([1-8]+|PRECONDITION|EVENT)$", null, new int?(1), new int?(1), new int?(8), string.Empty, false),
            new AttributeInfoData("CONDITION_TYPE", new int?(3), string.Empty, null, null, null, null, "DATA MONITORING,ON TIME,PERIODIC,UNIT STATE,HANDSHAKE", false),
            new AttributeInfoData("DETAIL_CONDITION_TYPE", new int?(3), string.Empty, null, null, null, null, "TIME OF UNIT,TIME OF DAY,OWN-UNIT STATE,CONTROL-UNIT STATE", false),
            new AttributeInfoData("MONITORING_TARGET_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,SYSTEM VAR", false),
            new AttributeInfoData("MONITORING_TARGET_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("MONITORING_TARGET_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("COMPARING_TYPE", new int?(3), string.Empty, null, null, null, null, "EQUAL,NOT EQUAL,HIGHER THAN,LOWER THAN,NOT LOWER THAN,NOT HIGHER THAN", false),
            new AttributeInfoData("COMPARING_TARGET_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("COMPARING_TARGET_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("COMPARING_TARGET_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("COMPARING_TARGET_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("COMPARING_TARGET_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("COMPARING_TARGET_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "PREVIOUS_VALU,DATE_STR", false),
            new AttributeInfoData("START_REQUEST_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG", false),
            new AttributeInfoData("START_REQUEST_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("START_REQUEST_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("END_RESPONSE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG", false),
            new AttributeInfoData("END_RESPONSE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("END_RESPONSE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("START_REQUEST2_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG", false),
            new AttributeInfoData("START_REQUEST2_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("START_REQUEST2_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("END_RESPONSE2_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG", false),
            new AttributeInfoData("END_RESPONSE2_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("END_RESPONSE2_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("TIMER_TIME_INTERVAL", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(3600), string.Empty, false),
            new AttributeInfoData("CLOCK_TIME_INTERVAL", new int?(2), "[0-9]+", null, null, new int?(1), new int?(60), "1～6, 8, 10, 12, 15, 20, 24, 30, 60", false),
            new AttributeInfoData("CLOCK_TIME_INTERVAL_TYPE", new int?(3), string.Empty, null, null, null, null, "HOUR,MINUTE,SECOND", false),
            new AttributeInfoData("BS_HR", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(23), string.Empty, false),
            new AttributeInfoData("BS_MIN", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(59), string.Empty, false),
            new AttributeInfoData("BS_SEC", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(59), string.Empty, false),
            new AttributeInfoData("UP_HOUR", new int?(4), "^([0-9]+|EVERY)$", null, null, new int?(0), new int?(23), "EVERY,0～23", false),
            new AttributeInfoData("UP_MINUTE", new int?(4), "^([0-9]+|EVERY)$", null, null, new int?(0), new int?(59), "EVERY,0～59", false),
            new AttributeInfoData("UP_SECOND", new int?(4), "^[0-9]+$", null, null, new int?(0), new int?(59), "0～59", false),
            new AttributeInfoData("DOWN_HOUR", new int?(4), "^([0-9]+|EVERY)$", null, null, new int?(0), new int?(23), "EVERY,0～23", false),
            new AttributeInfoData("DOWN_MINUTE", new int?(4), "^([0-9]+|EVERY)$", null, null, new int?(0), new int?(59), "EVERY,0～59", false),
            new AttributeInfoData("DOWN_SECOND", new int?(4), "^[0-9]+$", null, null, new int?(0), new int?(59), "0～59", false),
            new AttributeInfoData("HH_MM_SS", new int?(4), "^([0-9]+|" + Regex.Escape("*") + "):([0-9]+|" + Regex.Escape("*") + "):([0-9]+|" + Regex.Escape("*") + ")$", null, null, new int?(0), new int?(59), "0～59", false),
            new AttributeInfoData("MNTH", new int?(4), "^([0-9]+|EVERY)$", new int?(1), null, new int?(1), new int?(12), "EVERY,1～12", false),
            new AttributeInfoData("DATE", new int?(4), "^([0-9]+|EVERY|LAST)$", new int?(1), null, new int?(1), new int?(31), "EVERY,1～31,LAST", false),
            new AttributeInfoData("WEEK", new int?(4), "^([1-4]|EVERY|LAST)$", new int?(1), null, new int?(1), new int?(4), "EVERY,1～4,LAST", false),
            new AttributeInfoData("DAY", new int?(2), "^[0|1]{1,7}$", null, new int?(3), new int?(0), new int?(1111111), string.Empty, false),
            new AttributeInfoData("OWN_UNIT_WAKEUP", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("OWN_UNIT_RESTART", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("CONTROL_CPU_STATE", new int?(3), string.Empty, null, null, null, null, "TO STOP,TO RUN,TO PAUSE", false),
            new AttributeInfoData("ROUTINE_TYPE", new int?(2), "[0-2]", null, new int?(1), new int?(0), new int?(2), string.Empty, false),
            new AttributeInfoData("ACT_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(20), string.Empty, false),
            new AttributeInfoData("ACTION_TYPE", new int?(3), string.Empty, null, null, null, null, "OPERATION,COMMUNICATE DB,COMMUNICATE OTHER", false),
            new AttributeInfoData("OP_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(20), string.Empty, false),
            new AttributeInfoData("ASSIGN_MEMBER_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR", false),
            new AttributeInfoData("ASSIGN_MEMBER_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("ASSIGN_MEMBER_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("FIRST_MEMBER_TYPE",new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("FIRST_MEMBER_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("FIRST_MEMBER_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("FIRST_MEMBER_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("FIRST_MEMBER_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("FIRST_MEMBER_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,DATE_STR", false),
            new AttributeInfoData("OPERATION_TYPE", new int?(3), string.Empty, null, null, null, null, "ASSIGN,+,-,*,/,%,CONCAT,LENGTH,RIGHT,LEFT,UPPER,LOWER,RTRIM,LTRIM,AND,OR,XOR,RSHIFT,LSHIFT,DATEADD,DATEELEM,DATEDIFF,STR2INT,STR2REAL,INT2STR,REAL2STR,DATE2STR,STR2DATE", false),
            new AttributeInfoData("SECOND_MEMBER_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("SECOND_MEMBER_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("SECOND_MEMBER_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("SECOND_MEMBER_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("SECOND_MEMBER_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("SECOND_MEMBER_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,DATE_STR", false),
            new AttributeInfoData("DB_COMMUNICATION_TYPE", new int?(3), string.Empty, null, null, null, null, "SELECT,INSERT,UPDATE,DELETE,M SELECT,PROCEDURE,M INSERT", false),
            new AttributeInfoData("SRV_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(16), string.Empty, false),
            new AttributeInfoData("ACCESS_TABLE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("SRV_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("ACCESS_TABLE_NAME", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("OVERFLOW_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("OVERFLOW_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "CONTINUE,CANCEL,BREAK", false),
            new AttributeInfoData("NO_TARGET_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("NO_TARGET_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "CONTINUE,CANCEL,BREAK", false),
            new AttributeInfoData("INSERT_WITH_FAILURE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("MAXIMUM_RECORD_NUMBER", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RECORD_NUMBER_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("DEFAULT_VALUE_SET", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("ZERO_VALUE_SET", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("FIRST_RECORD_SELECT", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RETURN_VALUE_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("MULTIPLE_TARGET_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("DB_NOTICE_TYPE", new int?(3), string.Empty, null, null, null, null, "TARGET_NUM,SELECT_NUM,MAX_RECODE_NUM,RETURN_VALUE,NO_TARGET,MULTIPLE_TARGET,OVERFLOW", false),
            new AttributeInfoData("DB_NOTICE_DESTINATION_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR", false),
            new AttributeInfoData("DB_NOTICE_DESTINATION_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DB_NOTICE_DESTINATION_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("DB_NOTICE_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("DB_NOTICE_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DB_NOTICE_VALUE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("DB_NOTICE_VALUE_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("DB_NOTICE_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("DB_NOTICE_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,SERVER_DATE,DATE_STR", false),
            new AttributeInfoData("ALLOC_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(1024), string.Empty, false),
            new AttributeInfoData("ACCESS_FIELD_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(1024), string.Empty, false),
            new AttributeInfoData("ACCESS_FIELD_NAME", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("ALLOCATE_DIRECTION", new int?(2), "[0-3]", null, null, new int?(0), new int?(3), "NONE,TO DB,FROM DB,TWO WAY", false),
            new AttributeInfoData("ALLOCATE_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("ALLOCATE_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("ALLOCATE_VALUE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("ALLOCATE_VALUE_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("ALLOCATE_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("ALLOCATE_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,SERVER_DATE,DATE_STR", false),
            new AttributeInfoData("WHR_ID", new int?(2), "[1-8]", null, new int?(1), new int?(1), new int?(8), string.Empty, false),
            new AttributeInfoData("JOIN_TYPE", new int?(2), "[0-2]", null, null, new int?(0), new int?(2), "NONE,AND,OR", false),
            new AttributeInfoData("FILTER_TYPE", new int?(3), string.Empty, null, null, null, null, "EQUAL,NOT EQUAL,HIGHER THAN,LOWER THAN,NOT LOWER THAN,NOT HIGHER THAN", false),
            new AttributeInfoData("FILTER_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("FILTER_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("FILTER_VALUE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("FILTER_VALUE_CONSTANT", new int?(1), string.Empty, new int?(0), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("FILTER_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("FILTER_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,SERVER_DATE,DATE_STR", false),
            new AttributeInfoData("ODR_BY_ID", new int?(2), "[1-8]", null, new int?(1), new int?(1), new int?(8), string.Empty, false),
            new AttributeInfoData("ORDER_TYPE", new int?(3), string.Empty, null, null, null, null, "ASC,DESC", false),
            new AttributeInfoData("SND_CMD", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]+$", new int?(1), new int?(127), null, null, string.Empty, false),
            new AttributeInfoData("WAIT_RETURN", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RETURN_VALUE_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RETURN_VALUE_CHECK", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RETURN_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR", false),
            new AttributeInfoData("RETURN_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("RETURN_VALUE__COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("BASELINE_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT", false),
            new AttributeInfoData("BASELINE_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("BASELINE_VALUE__COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("BASELINE_VALUE_CONSTANT", new int?(1), string.Empty, new int?(1), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("BASELINE_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("IRREGULAR_RETURN_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "CONTINUE,BREAK", false),
            new AttributeInfoData("IRREGULAR_RETURN_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("IRREGULAR_DESTINATION_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR", false),
            new AttributeInfoData("IRREGULAR_DESTINATION_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("IRREGULAR_DESTINATION_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("IRREGULAR_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,LOCAL VAR,SYSTEM VAR,CONSTANT,MACRO", false),
            new AttributeInfoData("IRREGULAR_VALUE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("IRREGULAR_VALUE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("IRREGULAR_VALUE_CONSTANT", new int?(1), string.Empty, new int?(1), new int?(255), null, null, string.Empty, false),
            new AttributeInfoData("IRREGULAR_VALUE_CONSTANT_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("IRREGULAR_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,DATE_STR", false),
            new AttributeInfoData("DEVICES_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DEVICES_ID_IN_COMPONENT", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DEVICES_NAME", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DEVICE_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, true),
            new AttributeInfoData("DEVICES_TYPE", new int?(3), string.Empty, null, null, null, null, "RCPU,QCPU,LCPU,FX5CPU,FXCPU", false),
            new AttributeInfoData("MULTIPLE_CPU_NUMBER", new int?(2), "[0-4]", null, new int?(1), new int?(0), new int?(4), string.Empty, false),
            new AttributeInfoData("SINGLE_NETWORK", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("SOURCE_UNIT_TYPE", new int?(3), string.Empty, null, null, null, null, "CCIECONT,CCIEFIELD,MELSECNET,CCLINK,ETHERNET,OWNPORT", false),
            new AttributeInfoData("SOURCE_VIA_ROUTING_SYSTEM", new int?(3), string.Empty, null, null, null, null, "ETHERNET_DIRECT,CPU_DIRECT,VIA_ETHERNET,VIA_CPU", false),
            new AttributeInfoData("SOURCE_IO_ADDRESS", new int?(6), "^[\\da-fA-F]*0$", new int?(1), new int?(3), new int?(0), new int?(4064), string.Empty, false),
            new AttributeInfoData("SOURCE_STATION_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(120), string.Empty, false),
            new AttributeInfoData("SOURCE_STATION_NUMBER_Q", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("ROUTING_SYSTEM_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", new int?(0), new int?(15), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("ROUTING_SYSTEM_STATION_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(120), string.Empty, false),
            new AttributeInfoData("ROUTING_SYSTEM_STATION_NUMBER_Q", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("ROUTING_SYSTEM_NETWORK_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(239), string.Empty, false),
            new AttributeInfoData("ROUTING_SYSTEM_UNIT_TYPE", new int?(3), string.Empty, null, null, null, null, "CCIECONT,CCIEFIELD,MELSECNET,ETHERNET,OWNPORT", false),
            new AttributeInfoData("DESTINATION_UNIT_TYPE", new int?(3), string.Empty, null, null, null, null, "BUILTINETHER,ETHERNET,ETHERNET_ADP,ETHERNET_L", false),
            new AttributeInfoData("DESTINATION_UNIT_TYPE_CCLINK", new int?(3), string.Empty, null, null, null, null, "CCLINK", false),
            new AttributeInfoData("DESTINATION_UNIT_TYPE_MES_UNIT_NO_ROUTE", new int?(3), string.Empty, null, null, null, null, "ETHERNET", false),
            new AttributeInfoData("DESTINATION_UNIT_TYPE_MES_CPU_NO_ROUTE", new int?(3), string.Empty, null, null, null, null, "BUILTINETHER", false),
            new AttributeInfoData("DESTINATION_UNIT_TYPE_OTHER", new int?(3), string.Empty, null, null, null, null, "CCIECONT,CCIEFIELD,MELSECNET,ETHERNET", false),
            new AttributeInfoData("DESTINATION_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", new int?(0), new int?(15), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("DESTINATION_NETWORK_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(239), string.Empty, false),
            new AttributeInfoData("DESTINATION_STATION_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(0), new int?(120), string.Empty, false),
            new AttributeInfoData("DESTINATION_STATION_NUMBER_CCLINK", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(63), string.Empty, false),
            new AttributeInfoData("DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(120), string.Empty, false),
            new AttributeInfoData("DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE_Q", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DESTINATION_STATION_NUMBER_OTHER", new int?(2), "[0-9]+", null, new int?(3), new int?(0), new int?(120), string.Empty, false),
            new AttributeInfoData("DIFFERENT_NETWORK", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("D-SOURCE_UNIT_TYPE", new int?(3), string.Empty, null, null, null, null, "CCIECONT,CCIEFIELD,MELSECNET,CCLINK,ETHERNET", false),
            new AttributeInfoData("D-SOURCE_UNIT_TYPE_CCLINK", new int?(3), string.Empty, null, null, null, null, "CCIECONT,CCIEFIELD,MELSECNET,ETHERNET", false),
            new AttributeInfoData("D-SOURCE_UNIT_TYPE_OTHER", new int?(3), string.Empty, null, null, null, null, "CCLINK", false),
            new AttributeInfoData("D-SOURCE_IO_ADDRESS", new int?(6), "^[\\da-fA-F]*0$", new int?(1), new int?(3), new int?(0), new int?(4064), string.Empty, false),
            new AttributeInfoData("D-DESTINATION_NETWORK_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(239), string.Empty, false),
            new AttributeInfoData("D-DESTINATION_STATION_NUMBER", new int?(2), "[0-9]+", null, new int?(3), new int?(0), new int?(120), string.Empty, false),
            new AttributeInfoData("D-DESTINATION_STATION_NUMBER_CCLINK", new int?(2), "[0-9]+", null, new int?(2), new int?(0), new int?(63), string.Empty, false),
            new AttributeInfoData("GLOBAL_LABEL_IMPORT_SOURCE", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(1), new int?(200), null, null, string.Empty, false),
            new AttributeInfoData("DEVICE_TAG_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("DEVICE_TAG_NAME", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DEVICETAG_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, true),
            new AttributeInfoData("READ_ONLY", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("DEVICE_TAG_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(1024), string.Empty, false),
            new AttributeInfoData("DEVICE_TAG_COMPONENT_NAME", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DEVICE_MEMORY_NAME", new int?(1), "^[\\da-zA-Z\\u005C\\u002E]+$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DEVICE_TAG_COMPONENT_DATA_TYPE", new int?(3), string.Empty, null, null, null, null, "BIT,WORD,UWORD,DWORD,UDWORD,SINGLE,DOUBLE,16BCD,32BCD,UNICODE,SJIS", false),
            new AttributeInfoData("GLOBAL_LABEL_NAME", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(400), null, null, string.Empty, false),
            new AttributeInfoData("USE_DEVICE_TAG_ARRAY", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("ARY_SZ", new int?(2), "[0-9]+", null, new int?(5), new int?(2), new int?(40960), string.Empty, false),
            new AttributeInfoData("BLOCK_SIZE", new int?(2), "[0-9]+", null, new int?(10), new int?(0), new int?(1073741824), string.Empty, false),
            new AttributeInfoData("ARRAY_TYPE", new int?(3), string.Empty, null, null, null, null, "SEQUENCE,BLOCK", false),
            new AttributeInfoData("USE_BLOCK_SIZE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("SERVER_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, false),
            new AttributeInfoData("SERVER_TYPE", new int?(3), string.Empty, null, null, null, null, "DB,APPLICATION", false),
            new AttributeInfoData("ACCESS_TYPE", new int?(3), string.Empty, null, null, null, null, "SERVICE,DIRECT", false),
            new AttributeInfoData("SERVER_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", new int?(0), new int?(15), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("SERVER_PORT_NUMBER", new int?(2), "[0-9]+", null, new int?(5), new int?(1024), new int?(65535), string.Empty, false),
            new AttributeInfoData("SERVER_TIMEOUT", new int?(2), "[0-9]+", null, new int?(3), new int?(1), new int?(180), string.Empty, false),
            new AttributeInfoData("DB_TIMEOUT", new int?(2), "[0-9]+", null, new int?(4), new int?(30), new int?(3600), string.Empty, false),
            new AttributeInfoData("DT_SRC_NM", new int?(1), "^[\\u0020-\\u007E]*$", new int?(0), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("USR_NM", new int?(1), "^[\\u0020-\\u007E]*$", new int?(0), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("PSW", new int?(1), "^[\\u0020-\\u007E]*$", new int?(0), new int?(32), null, null, string.Empty, true),
            new AttributeInfoData("DB_TYPE", new int?(3), string.Empty, null, null, null, null, "ORACLE11G,ORACLE12C,ORACLE18C,SQLSERVER2008R2,SQLSERVER2012,SQLSERVER2014,SQLSERVER2016,SQLSERVER2017,ACCESS2010,ACCESS2013,ACCESS2016", false),
            new AttributeInfoData("ACCESS_ERROR_NOTICE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("ACCESS_ERROR_NOTICE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", false),
            new AttributeInfoData("ACCESS_ERROR_NOTICE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, false),
            new AttributeInfoData("ACCESS_ERROR_NOTICE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("ACCESSTABLE_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, true),
            new AttributeInfoData("DB_TBL_NM", new int?(1), "^[a-zA-Z\\u005F\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DB_FLD_NM", new int?(1), "^[a-zA-Z\\u005F\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("ACCESS_FIELD_DATA_TYPE", new int?(3), string.Empty, null, null, null, null, "NUMERAL,REAL,STRING,DBDATE,DBDATE_TMZ,STRINGCHAR,REALFIXED", true),
            new AttributeInfoData("ACCESS_FIELD_DATA_TYPE_PROC", new int?(3), string.Empty, null, null, null, null, "NUMERAL,REAL,STRING,DBDATE,DBDATE_TMZ", false),
            new AttributeInfoData("ACCESS_FIELD_PRECISION", new int?(3), string.Empty, null, null, null, null, "LOW,HIGH", false),
            new AttributeInfoData("ACCESS_FIELD_DEFAULT", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("DEFAULT_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "CONSTANT,MACRO", false),
            new AttributeInfoData("ACCESS_FIELD_DEFAULT_VALUE", new int?(2), string.Empty, new int?(0), new int?(255), null, null, string.Empty, true),
            new AttributeInfoData("ACCESS_FIELD_DEFAULT_VALUE_TYPE", new int?(3), string.Empty, null, null, null, null, "INTEGER,REAL,STRING", false),
            new AttributeInfoData("DEFAULT_VALUE_MACRO_TYPE", new int?(3), string.Empty, null, null, null, null, "TRIGGER_DATE,JOB_START_DATE,DATE_STR", false),
            new AttributeInfoData("ACCESS_FIELD_DIRECTION", new int?(3), string.Empty, null, null, null, null, "IN,OUT,INOUT", false),
            new AttributeInfoData("CH1", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("CH1_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("CH1_SUBNET_MASK", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("CH1_DEFAULT_GATEWAY", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, true),
            new AttributeInfoData("CH1_SECONDARY_GATEWAY", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, true),
            new AttributeInfoData("CH2", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("CH2_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("CH2_SUBNET_MASK", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("CH2_DEFAULT_GATEWAY", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, true),
            new AttributeInfoData("CH2_SECONDARY_GATEWAY", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, true),
            new AttributeInfoData("HST_NM", new int?(1), "(^[a-zA-Z][\\da-zA-Z\\u002D]*[\\da-zA-Z]$)|(^[a-zA-Z]$)", new int?(1), new int?(24), null, null, string.Empty, false),
            new AttributeInfoData("LCL_VAR_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(1024), string.Empty, false),
            new AttributeInfoData("LCL_VAR_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("VARIABLE_COMMENT", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(100), null, null, string.Empty, true),
            new AttributeInfoData("LOCAL_VARIABLE_DATA_TYPE", new int?(3), string.Empty, null, null, null, null, "BIT,WORD,UWORD,DWORD,UDWORD,SINGLE,DOUBLE,UNICODE,DATE", false),
            new AttributeInfoData("STR_SZ", new int?(2), string.Empty, null, new int?(3), new int?(1), new int?(255), string.Empty, false),
            new AttributeInfoData("GLBL_VAR_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, false),
            new AttributeInfoData("GLBL_VAR_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("GLOBAL_VARIABLE_DATA_TYPE", new int?(3), string.Empty, null, null, null, null, "BIT,WORD,UWORD,DWORD,UDWORD,SINGLE,DOUBLE,UNICODE,DATE", false),
            new AttributeInfoData("DB_BUF_ID", new int?(2), "[1-2]", null, new int?(1), new int?(1), new int?(2), string.Empty, false),
            new AttributeInfoData("DB_BUFFER", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("DB_BUF_NM", new int?(1), "^[a-zA-Z\\u0080-\\uFFFF][\\da-zA-Z\\u005F\\u0080-\\uFFFF]*$", new int?(1), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("DB_BUF_SZ", new int?(2), "[0-9]+", null, new int?(4), new int?(64), new int?(1024), string.Empty, false),
            new AttributeInfoData("RESEND", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("RESEND_TIMING", new int?(3), string.Empty, null, null, null, null, "AT ONCE,PERIODIC", false),
            new AttributeInfoData("RSND_HR", new int?(1), "^([0-9]+|EVERY)$", null, null, new int?(0), new int?(23), "EVERY,0～23", false),
            new AttributeInfoData("RSND_MIN", new int?(1), "[0-9]+", null, null, new int?(0), new int?(59), "0～59", false),
            new AttributeInfoData("RECOVERY_BEHAVIOR", new int?(3), string.Empty, null, null, null, null, "BUFFERING,SEND", false),
            new AttributeInfoData("RESEND_REQUEST_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", true),
            new AttributeInfoData("RESEND_REQUEST_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("RESEND_REQUEST_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("CLEAR_REQUEST_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", true),
            new AttributeInfoData("CLEAR_REQUEST_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("CLEAR_REQUEST_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("CLEAR_REQUEST_COMPONENT", new int?(1), string.Empty, new int?(0), new int?(79), null, null, string.Empty, true),
            new AttributeInfoData("STATUS_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", true),
            new AttributeInfoData("STATUS_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("STATUS_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("BUFFERING_NUMBER_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", true),
            new AttributeInfoData("BUFFERING_NUMBER_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("BUFFERING_NUMBER_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("USAGE_RATE_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR,SYSTEM VAR", true),
            new AttributeInfoData("USAGE_RATE_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("USAGE_RATE_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("DB_BUFFER_FULL_TYPE", new int?(3), string.Empty, null, null, null, null, "DEVICE TAG,GLOBAL VAR", true),
            new AttributeInfoData("DB_BUFFER_FULL_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(64), string.Empty, true),
            new AttributeInfoData("DB_BUFFER_FULL_COMPONENT_ID", new int?(2), "[0-9]+", null, new int?(4), new int?(1), new int?(4096), string.Empty, true),
            new AttributeInfoData("USER_AUTHENTICATION", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("ACCOUNT_USER_ID", new int?(2), "[0-9]+", null, new int?(2), new int?(1), new int?(16), string.Empty, false),
            new AttributeInfoData("ACCOUNT_USER_NAME", new int?(1), "^[\\u0020-\\u007E]*$", new int?(6), new int?(32), null, null, string.Empty, false),
            new AttributeInfoData("ACCOUNT_PASSWORD", new int?(1), "^[\\u0020-\\u007E]*$", new int?(6), new int?(32), null, null, string.Empty, true),
            new AttributeInfoData("DEFAULT_DISPLAY_MODE", new int?(3), string.Empty, null, null, null, null, "USR,ENO,IP1,IP2,BUF1,BUF2", false),
            new AttributeInfoData("FORCE_SWITCHING", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("HIGHLIGHT_DISPLAY", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("REALNUMBER", new int?(2), "[-|+]?[0-9]+(\\.[0-9]+)?([e|E][-|+]?[0-9]+)?", new int?(0), new int?(22), null, null, string.Empty, false),
            new AttributeInfoData("CONST_INTEGER", new int?(1), "[-|+]?[0-9]+?", new int?(0), new int?(11), null, null, string.Empty, false),
            new AttributeInfoData("CONST_REAL", new int?(1), "[-|+]?[0-9]+(\\.[0-9]+)?([e|E][-|+]?[0-9]+)?", new int?(0), new int?(22), null, null, string.Empty, false),
            new AttributeInfoData("CONST_STRING", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(255), null, null, string.Empty, true),
            new AttributeInfoData("DATE_STRING", new int?(1), "^[\\u0020-\\u007E\\u0080-\\uFFFF]*$", new int?(0), new int?(64), null, null, string.Empty, true),
            new AttributeInfoData("DISABLE_ENABLE", new int?(3), string.Empty, null, null, null, null, "DISABLE,ENABLE", false),
            new AttributeInfoData("MUlTIPLE_CPU_TYPE", new int?(2), string.Empty, null, null, null, null, string.Empty, false),
            new AttributeInfoData("ACCESS_TABLE_TYPE", new int?(2), string.Empty, null, null, null, null, string.Empty, false),
            new AttributeInfoData("DEFAULT_GATEWAY_TYPE", new int?(2), string.Empty, null, null, null, null, string.Empty, false),
            new AttributeInfoData("DEFAULT_GATEWAY_IP_ADDRESS", new int?(5), "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}", null, new int?(3), new int?(0), new int?(255), string.Empty, false),
            new AttributeInfoData("FIRMWARE_UPDATE_PASSWORD", new int?(1), "^[\\u0020-\\u007E]*$", new int?(8), new int?(16), null, null, string.Empty, true),
         };

         // Adds the built-in rows in array order with no check for repeated keys. A key listed
         // twice gives two rows, and both GetAttributeData and the XML merge below act only on the
         // first of them that Select returns.
         foreach (AttributeInfoData currentItem in currentAttributeInfoDataArray)
         {
            // One row per array entry; the helper appends the row to currentNewDataTable itself,
            // so nothing else is needed here.
            this.SetDataTableNewRow(currentNewDataTable, currentItem);
         }

         // The assembly whose code is running, used only to locate the folder that holds the
         // optional overlay file.
         Assembly assembly = Assembly.GetExecutingAssembly();
         // Location is the full path of the loaded assembly file, including its file name.
         String executingDirectory = assembly.Location;
         // Keeping only the directory means the overlay file is looked for beside the assembly,
         // not in the process's current working directory, so starting the program from another
         // folder does not change which file is read.
         executingDirectory = Path.GetDirectoryName(executingDirectory);

         // The file name is appended with a literal backslash, so the path is built in Windows
         // form; an assembly in folder D gives D\addin_AttrInfoData.xml.
         String filePath = executingDirectory + "\\addin_AttrInfoData.xml";

         // A separate DataSet receives the import, so reading the file never writes into the
         // catalogue directly; its rows are merged into the catalogue one by one below.
         DataSet currentAttrInfoDataSet = new DataSet();

         DataTable currentAttrInfoDataTable;
         // Same schema routine as the catalogue, so imported rows have the same column count and
         // order as built-in rows.
         AttributeDataIf.CreateDataTable(out currentAttrInfoDataTable);

         // Renamed so that ReadXml maps XML elements named AttrInfoDataRow onto this table's
         // columns; records stored under another element name do not land in this table.
         currentAttrInfoDataTable.TableName = "AttrInfoDataRow";

         // The table has to be in the set before ReadXml, because the set's existing schema is
         // what ReadXml fills. Being the first table added, it is also Tables[0] in the merge loop
         // below.
         currentAttrInfoDataSet.Tables.Add(currentAttrInfoDataTable);

         // Only a missing file is tolerated. Any other failure, such as malformed XML or a value
         // that does not fit a column's type, escapes Init before the catalogue is added to
         // m_attrInfodtSet, leaving GetAttributeData with no table to search.
         try
         {
            // Settings are built before opening the file and passed to XmlReader.Create, which
            // applies them to the whole read.
            XmlReaderSettings currentReaderSettings = new XmlReaderSettings();
            // A DOCTYPE in the file is skipped instead of causing the XmlException that the
            // default Prohibit setting would raise.
            currentReaderSettings.DtdProcessing = DtdProcessing.Ignore;
            // With no resolver, no external entity or file reference named in the document is
            // fetched while reading.
            currentReaderSettings.XmlResolver = null;

            // FileMode.Open throws FileNotFoundException when the file does not exist, which the
            // catch below turns into using the built-in table unchanged. Both the stream and the
            // reader are disposed at the end of the block, even when ReadXml throws.
            using (FileStream currentStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (XmlReader currentReader = XmlReader.Create(currentStream, currentReaderSettings))
            {
               // Loads every AttrInfoDataRow element as a row of the import table; nothing is
               // merged into the catalogue until this read has finished.
               currentAttrInfoDataSet.ReadXml(currentReader);
            }

            // Tables[0] is the import table added before reading. Rows are merged in file order,
            // which matters when the file repeats a key.
            foreach (DataRow currentAttrDr in currentAttrInfoDataSet.Tables[0].Rows)
            {
               // Reads the imported row's key. Convert.ToString turns DBNull into an empty string,
               // so a row without a key searches for an empty key. Single quotes are doubled for
               // the filter syntax as in GetAttributeData.
               String currentString = CommonLayerConst.ItemKeyColumn + "='" + Convert.ToString(currentAttrDr[CommonLayerConst.ItemKeyColumn]).Replace("'", "''") + "'";
               // Searches the catalogue as it stands at this point, which already includes rows
               // appended earlier in this loop. A key that appears twice in the file is therefore
               // appended the first time and then overwritten by its second occurrence.
               DataRow[] currentFindRows = currentNewDataTable.Select(currentString);

               // A match means the file redefines an existing key; no match means the file adds a
               // new one.
               if (currentFindRows.Length > 0)
               {
                  // Overwrites every column of the first matching row, not only the columns
                  // present in the XML element. A column missing from the element arrives as
                  // DBNull and replaces the built-in value, so an element for JB_ID that carries
                  // only the key and a maximum length also clears that row's pattern and limits.
                  currentFindRows[0].ItemArray = currentAttrDr.ItemArray;
               }
               else
               {
                  // Unknown keys get a new row built on the catalogue's columns.
                  DataRow currentNewRow = currentNewDataTable.NewRow();
                  // Copies all imported values in column order, which works because both tables
                  // come from the same schema routine.
                  currentNewRow.ItemArray = currentAttrDr.ItemArray;

                  // Appended after the built-in rows, so GetAttributeData can find keys that exist
                  // only in the file.
                  currentNewDataTable.Rows.Add(currentNewRow);
               }
            }
         }
         catch (FileNotFoundException)
         {
            // Not processed.
         }

         // The catalogue becomes reachable for lookups only here, after the merge. An exception at
         // any earlier step leaves m_attrInfodtSet without it.
         this.m_attrInfodtSet.Tables.Add(currentNewDataTable);

         // Clone copies the columns and constraints but no rows, giving m_currentAttribute the
         // same column layout as the catalogue, which GetAttributeData's ItemArray copy depends
         // on. This replaces the column-less table set in the constructor, so references obtained
         // earlier go stale.
         this.m_currentAttribute = currentNewDataTable.Clone();
      }

      /// <summary>
      /// Processes a set of data table new row.
      /// </summary>
      /// <param name="dt">Data table</param>
      /// <param name="attrInfoData">The attribute info data</param>
      private void SetDataTableNewRow(DataTable dt, AttributeInfoData attrInfoData)
      {
         // NewRow gives a row with dt's columns; it stays detached until the Add at the end, so an
         // exception part way through leaves dt unchanged.
         DataRow currentNewRow = dt.NewRow();

         // The key is stored as given, with no check for uniqueness within dt.
         currentNewRow[CommonLayerConst.ItemKeyColumn] = attrInfoData.ItemKeyData;
         // Value throws InvalidOperationException when the code is null, so every entry passed
         // here must carry a code.
         currentNewRow[CommonLayerConst.DataTypeCodeColumn] = attrInfoData.DataTypeCodeData.Value;
         // Written even when the pattern string is empty, so such rows hold an empty string rather
         // than DBNull in this column.
         currentNewRow[CommonLayerConst.RegularExpressionStrColumn] = attrInfoData.RegularExpressionStrData;

         // The four length and limit cells are written only when their property has a value;
         // otherwise the cell keeps the column default, so a missing bound stays distinguishable
         // from a bound of 0.
         if (attrInfoData.MinLengthData.HasValue == true)
         {
            // Minimum length, written only for entries that define one.
            currentNewRow[CommonLayerConst.MinLengthColumn] = attrInfoData.MinLengthData.Value;
         }

         // Independent of the minimum: an entry can give a maximum length with no minimum, which
         // fills only this cell.
         if (attrInfoData.MaxLengthData.HasValue == true)
         {
            // Maximum length, written only for entries that define one.
            currentNewRow[CommonLayerConst.MaxLengthColumn] = attrInfoData.MaxLengthData.Value;
         }

         // Lower limit, set independently of the two length cells, so an entry with limits but no
         // lengths fills only the limit cells.
         if (attrInfoData.LowerLimitData.HasValue == true)
         {
            // Lower limit, written only when present.
            currentNewRow[CommonLayerConst.LowerLimitColumn] = attrInfoData.LowerLimitData.Value;
         }

         // Upper limit, again written only when present; a lower limit without an upper one leaves
         // this cell at its default.
         if (attrInfoData.UpperLimitData.HasValue == true)
         {
            // Upper limit, written only when present.
            currentNewRow[CommonLayerConst.UpperLimitColumn] = attrInfoData.UpperLimitData.Value;
         }

         // Written unconditionally; entries without a list store an empty string here rather than
         // DBNull.
         currentNewRow[CommonLayerConst.ConstantsColumn] = attrInfoData.ConstantsData;
         // The flag is always written, true or false, so this column is never left at its default.
         currentNewRow[CommonLayerConst.OptionColumn] = attrInfoData.OptionData;

         // The row is added last, so it enters dt fully populated. Because the caller adds entries
         // in array order, dt's row order follows the array.
         dt.Rows.Add(currentNewRow);
      }

      #endregion Methods
   }
}
