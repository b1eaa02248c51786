/*
 * Builds error reports as rows of an ERROR_INFO table inside a DataSet held by the caller,
 * creating the set, the table and any missing column on first use. The public overloads differ
 * mainly in what they put in the three note columns: note 1 is ExtCode.TOOL_ADDIN when a tool
 * add-in supplied a message or kind name, note 2 holds that message or name, and note 3 holds the
 * formatted sub code, a kind name or joined arguments. Kind names are looked up through the
 * AddinManager singleton. Every path ends in CreateErrorInfoSub, and passing the same DataSet
 * again appends further rows, so several errors can be collected in one set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
    internal static class AddinError
    {
        //エラーコード(AddInBasicLayer用)
        internal enum Code : ulong
        {
            //AddInInterface呼出エラー
            AMIF_UNK_ERR = 33024UL,
            AMIF_AM_ERR = 33025UL,
            AMIF_TA_ERR = 33026UL,
            AMIF_TA_EXC = 33027UL,
            //装置制御情報
            ACS_SETDATA_GET_ERR = 33041UL,
            //データ交換
            DAT_EXCSV_MKDIR_ERR = 33057UL,
            DAT_EXCSV_OUT_ERR = 33058UL,
            DAT_IMCSV_FILE_INFO_ERR = 33059UL,
            DAT_IMCSV_NO_ADDIN = 33060UL,
            DAT_GETBIN_ERR = 33061UL,
            DAT_CHKADDIN_NO_ADDIN = 33062UL,
            DAT_CHKADDIN_INV_VER = 33063UL,
            DAT_VALID_VALID_ERR = 33064UL,
            //ツールアドイン管理
            INF_ADD_OVERLIMIT = 33073UL,
            INF_ADD_COMP_ERR = 33074UL,
            INF_ADD_CONTEXT_ERR = 33075UL,
            INF_ADD_INSTALLED = 33076UL,
            INF_ADD_NO_REGISTRY = 33077UL,
            INF_ADD_COPY_ERR = 33078UL,
            INF_REMOVE_NO_TARGET = 33079UL,
            INF_REMOVE_NO_REGISTRY = 33080UL,
            INF_REMOVE_NO_FOLDER = 33081UL,
            INF_REMOVE_NO_INFO = 33082UL,
            INF_REMOVE_NO_AUTH = 33083UL,
            INF_ADD_VERSION_ERR = 33084UL,
            INF_ADD_BROKEN_DLL = 33085UL,
            INF_ADD_FILEIO_ERR = 33086UL,
            //ツールアドレス情報
            ADR_GETCONT_ERR = 33105UL,
            ADR_GETINFO_ERR = 33106UL,
            ADR_SETDATA_GET_ERR = 33107UL,
            ADR_GETNAME_ERR = 33108UL,
            ADR_REBUILD_ERR = 33109UL,
            ADR_CHKDUP_ERR = 33110UL,
            //対応ODI情報
            DIA_GETOPDID_ERR = 33121UL,
            //ODI情報
            ODI_GETPATH_ERR = 33153UL,
            ODI_ADD_COMP_ERR = 33154UL,
            ODI_ADD_CONTEXT_ERR = 33155UL,
            ODI_RALLEVIK_NO_FILE = 33156UL,
        }
        //エラーコードサブ(AddInBasicLayer用)
        internal enum SubCode : ulong
        {
            //装置制御情報管理
            ACS_GETCONT_ERR = 2165309697UL,
            ACS_GETCONT_EXC = 2165309698UL,
            ACS_GETCONT_NOADDIN = 2165309699UL,
            ACS_SETDATA_GET_ERR = 2165309953UL,
            ACS_SETDATA_SET_ERR = 2165309954UL,
            ACS_COPYDATA_ERR = 2165310209UL,
            ACS_REMOVEDATA_ERR = 2165310465UL,
            ACS_GETIMAGE_ERR = 2165310721UL,
            ACS_GETIMAGE_EXC = 2165310722UL,
            ACS_GETIMAGE_NOADDIN = 2165310723UL,
            ACS_GETICON_ERR = 2165310977UL,
            ACS_GETICON_EXC = 2165310978UL,
            ACS_GETICON_NOADDIN = 2165310979UL,
            ACS_COMRT_BIN_ERR = 2165311233UL,
            ACS_OPTIMIZE_ERR = 2165311489UL,
            //データ交換作成
            DAT_SETDATA_ERR = 2166358273UL,
            DAT_EXCSV_GETID_ERR = 2166358529UL,
            DAT_EXCSV_ACSMAP_ERR = 2166358530UL,
            DAT_EXCSV_ADRMAP_ERR = 2166358531UL,
            DAT_EXCSV_MKDIR_ERR = 2166358532UL,
            DAT_EXCSV_OUT_ERR = 2166358533UL,
            DAT_IMCSV_FILE_INFO_ERR = 2166358785UL,
            DAT_IMCSV_NO_ADDIN = 2166358786UL,
            DAT_IMCSV_EXC = 2166358787UL,
            DAT_IMCSV_ACS_INFO_ERR = 2166358788UL,
            DAT_IMCSV_DAD_INFO_ERR = 2166358789UL,
            DAT_IMCSV_VER_INFO_ERR = 2166358790UL,
            DAT_GETBIN_ACSMAP_ERR = 2166359041UL,
            DAT_GETBIN_ADRMAP_ERR = 2166359042UL,
            DAT_GETBIN_ERR = 2166359043UL,
            DAT_GETBIN_EXC = 2166359044UL,
            DAT_GETBIN_NOADDIN = 2166359045UL,
            DAT_GETBIN_VALID_ERR = 2166359046UL,
            DAT_GETBIN_VALID_EXC = 2166359047UL,
            DAT_GETBIN_VALID_NOADDIN = 2166359048UL,
            DAT_GETBINCOM_SEPBIN_ERR = 2166359297UL,
            DAT_GETBINCOM_ERR = 2166359298UL,
            DAT_GETBINCOM_EXC = 2166359299UL,
            DAT_GETBINCOM_NOADDIN = 2166359300UL,
            DAT_GETBINCOM_OPDID_ERR = 2166359301UL,
            DAT_GETBINCOM_DADDR_ERR = 2166359302UL,
            DAT_GETBINCOM_OVER_LEN = 2166359303UL,
            DAT_CHKADDIN_S_OPDID_ERR = 2166359553UL,
            DAT_CHKADDIN_A_OPDID_ERR = 2166359554UL,
            DAT_CHKADDIN_NO_ADDIN = 2166359555UL,
            DAT_CHKADDIN_S_VER_ERR = 2166359556UL,
            DAT_CHKADDIN_A_VER_ERR = 2166359557UL,
            DAT_CHKADDIN_INV_VER = 2166359558UL,
            DAT_CHKDUP_OPDID_ERR = 2166359809UL,
            DAT_CHKDUP_TAGID_ERR = 2166359810UL,
            DAT_VALID_ACSMAP_ERR = 2166360065UL,
            DAT_VALID_ADRMAP_ERR = 2166360066UL,
            DAT_VALID_VALID_ERR = 2166360067UL,
            DAT_VALID_VALID_EXC = 2166360068UL,
            DAT_VALID_VALID_NOADDIN = 2166360069UL,
            //アドイン管理情報作成
            INF_PREADD_OTHER_ERR = 2167406848UL,
            INF_PREADD_COMP_ERR = 2167406849UL,
            INF_PREADD_CONTEXT_ERR = 2167406850UL,
            INF_PREADD_VERSION_ERR = 2167406851UL,
            INF_PREADD_BROKEN_DLL = 2167406852UL,
            INF_PREADD_FILEIO_ERR = 2167406853UL,
            INF_ADD_OTHER_ERR = 2167407104UL,
            INF_ADD_OVERLIMIT = 2167407105UL,
            INF_ADD_COMP_ERR = 2167407106UL,
            INF_ADD_CONTEXT_ERR = 2167407107UL,
            INF_ADD_INSTALLED = 2167407108UL,
            INF_ADD_NO_REGISTRY = 2167407109UL,
            INF_ADD_COPY_ERR = 2167407110UL,
            INF_ADD_INFO_ERR = 2167407111UL,
            INF_ADD_VERSION_ERR = 2167407112UL,
            INF_ADD_BROKEN_DLL = 2167407113UL,
            INF_ADD_FILEIO_ERR = 2167407114UL,
            INF_PREREM_OTHER_ERR = 2167407360UL,
            INF_PREREM_NO_TARGET = 2167407361UL,
            INF_PREREM_NO_REGISTRY = 2167407362UL,
            INF_PREREM_NO_FOLDER = 2167407363UL,
            INF_REMOVE_OTHER_ERR = 2167407616UL,
            INF_REMOVE_NO_TARGET = 2167407617UL,
            INF_REMOVE_NO_REGISTRY = 2167407618UL,
            INF_REMOVE_NO_FOLDER = 2167407619UL,
            INF_REMOVE_NO_INFO = 2167407620UL,
            INF_REMOVE_NO_AUTH = 2167407621UL,
            //ツールアドレス情報作成
            ADR_GETCONT_ERR = 2169504001UL,
            ADR_GETCONT_EXC = 2169504002UL,
            ADR_GETCONT_NOADDIN = 2169504003UL,
            ADR_GETINFO_ERR = 2169504257UL,
            ADR_GETINFO_EXC = 2169504258UL,
            ADR_GETINFO_NOADDIN = 2169504259UL,
            ADR_SETDATA_GET_ERR = 2169504513UL,
            ADR_SETDATA_GET_EXC = 2169504514UL,
            ADR_SETDATA_GET_NOADDIN = 2169504515UL,
            ADR_SETDATA_SET_ERR = 2169504516UL,
            ADR_GETNAME_ERR = 2169504769UL,
            ADR_GETNAME_EXC = 2169504770UL,
            ADR_GETNAME_NOADDIN = 2169504771UL,
            ADR_REMOVE_ERR = 2169505025UL,
            ADR_REMOVETAG_ERR = 2169505281UL,
            ADR_COPY_ERR = 2169505537UL,
            ADR_OPTIMIZE_ERR = 2169505793UL,
            ADR_CHKDUP_OPDID_ERR = 2169506049UL,
            ADR_CHKDUP_ACSMAP_ERR = 2169506050UL,
            ADR_CHKDUP_DADMAP_ERR = 2169506051UL,
            ADR_CHKDUP_CHECK_ERR = 2169506052UL,
            ADR_CHKVAL_GET_ERR = 2169506305UL,
            ADR_CHKVAL_GET_EXC = 2169506306UL,
            ADR_CHKVAL_GET_NOADDIN = 2169506307UL,
            ADR_REBUILD_NO_COMPROW = 2169506561UL,
            ADR_REBUILD_GETBIN_ERR = 2169506562UL,
            ADR_REBUILD_GETBIN_EXC = 2169506563UL,
            ADR_REBUILD_GETBIN_NOADDIN = 2169506564UL,
            ADR_REBUILD_SETBIN_ERR = 2169506565UL,
            ADR_REBUILD_NO_DEVROW = 2169506566UL,
            ADR_REMDEV_ERR = 2169506817UL,
            //対応ODI情報作成
            DIA_SETDATA_ERR = 2170552577UL,
            DIA_GETOPDID_ERR = 2170552833UL,
            //IMPORT装置制御追加
            IMP_ADDACS_GETERR = 2171601153UL,
            IMP_ADDACS_SETERR = 2171601154UL,
            //IMPORTツールアドレス情報追加
            IMP_ADDADR_GETERR = 2171601409UL,
            IMP_ADDADR_SETERR = 2171601410UL,
            //IMPORTデータ補完
            IMP_SUPPLY_NO_COMPROW = 2171601665UL,
            IMP_SUPPLY_GETBIN_ERR = 2171601666UL,
            IMP_SUPPLY_SETBIN_ERR = 2171601667UL,
            //ODI情報作成
            ODI_GETPATH_ERR = 2172649729UL,
            ODI_ADD_OTHER_ERR = 2172649728UL,
            ODI_ADD_COMP_ERR = 2172649729UL,
            ODI_ADD_CONTEXT_ERR = 2172649730UL,
            ODI_RALLEVIK_NO_FILE = 2172649731UL,
        }
        //エラー追加情報(AddInBasicLayer用)
        internal enum ExtCode : ushort
        {
            /// <summary>
            /// Stored as note 1 to mark a row that carries tool add-in data; CreateErrorInfoSub
            /// passes it through Convert.ToUInt16 before writing it to the decimal column.
            /// </summary>
            TOOL_ADDIN = 0xffff,                             // 65535
        }

        /// <summary>
        /// The escape control character (U+001B), used to separate the parts packed into note 3:
        /// kind name and sub code text, or the arguments of CreateErrorInfoNoSup.
        /// </summary>
        private static readonly string s_delimiter = '\u001B'.ToString();

        //エラー情報生成
        public static void CreateErrorInfoB(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            List<TAError> errorListTA = null)
        {
            // Formatting with the invariant culture keeps the note text independent of the thread
            // culture; the same sub code is also written as a number to ERROR_CODE_SUB.
            string errorCodeSubStr = ((uint)errorCodeSub).ToString( AMValue.SubErrorCodeFormat, CultureInfo.InvariantCulture );

            // A null or empty list yields exactly one row with notes 1 and 2 left as DBNull;
            // otherwise one row is written per TAError, each repeating the same codes and note 3.
            if( ( errorListTA == null ) || ( errorListTA.Count == 0 ) )
            {
                CreateErrorInfoSub(
                    ref errorInfo,
                    (uint)errorCode,
                    (uint)errorCodeSub,
                    new object[] { null, null, errorCodeSubStr } );
            }
            else
            {
                foreach( TAError taError in errorListTA )
                {
                    CreateErrorInfoSub(
                        ref errorInfo,
                        (uint)errorCode,
                        (uint)errorCodeSub,
                        new object[] { AddinError.ExtCode.TOOL_ADDIN, taError.Message, errorCodeSubStr } );
                }
            }
        }
        /// <summary>
        /// This overload is the same as the one above, but note 3 is prefixed with the kind name of
        /// the tool add-in that rallevikID identifies.
        /// </summary>
        public static void CreateErrorInfoB(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            ushort rallevikID,
            List<TAError> errorListTA = null)
        {
            // The name comes from the tool add-in management info only; if the lookup returns
            // null, the concatenation below treats it as empty, so note 3 then starts with the
            // delimiter.
            string kindName = AddinInfo.AddinInfoAccessor.GetKindName(
                                  AddinManager.Instance().ToolAddinInfo,
                                  rallevikID );
            string errorCodeSubStr = ((uint)errorCodeSub).ToString( AMValue.SubErrorCodeFormat, CultureInfo.InvariantCulture );
            // For a kind name K and formatted code C, note 3 becomes K, then the escape character,
            // then C.
            string taErrorCodeSub = kindName + s_delimiter + errorCodeSubStr;

            if( ( errorListTA == null ) || ( errorListTA.Count == 0 ) )
            {
                CreateErrorInfoSub(
                    ref errorInfo,
                    (uint)errorCode,
                    (uint)errorCodeSub,
                    new object[] { null, null, taErrorCodeSub } );
            }
            else
            {
                foreach( TAError taError in errorListTA )
                {
                    CreateErrorInfoSub(
                        ref errorInfo,
                        (uint)errorCode,
                        (uint)errorCodeSub,
                        new object[] { AddinError.ExtCode.TOOL_ADDIN, taError.Message, taErrorCodeSub } );
                }
            }
        }

        //エラー情報生成
        public static void CreateErrorInfo(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            List<TAError> errorListTA = null)
        {
            // Unlike the B variants, no note 3 is written, so the sub code appears only as the
            // number in ERROR_CODE_SUB; with no TAError the params array is empty and all three
            // notes stay DBNull.
            if( ( errorListTA == null ) || ( errorListTA.Count == 0 ) )
            {
                CreateErrorInfoSub(
                    ref errorInfo,
                    (uint)errorCode,
                    (uint)errorCodeSub );
            }
            else
            {
                foreach( TAError taError in errorListTA )
                {
                    CreateErrorInfoSub(
                        ref errorInfo,
                        (uint)errorCode,
                        (uint)errorCodeSub,
                        new object[] { AddinError.ExtCode.TOOL_ADDIN, taError.Message } );
                }
            }
        }
        public static void CreateErrorInfo(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            ushort rallevikID,
            List<TAError> errorListTA = null)
        {
            // If no kind name is found, CreateErrorInfoSub skips the null third entry, so note 3
            // stays DBNull instead of holding text.
            string kindName = AddinInfo.AddinInfoAccessor.GetKindName(
                                  AddinManager.Instance().ToolAddinInfo,
                                  rallevikID );

            if( ( errorListTA == null ) || ( errorListTA.Count == 0 ) )
            {
                CreateErrorInfoSub(
                    ref errorInfo,
                    (uint)errorCode,
                    (uint)errorCodeSub,
                    new object[] { null, null, kindName } );
            }
            else
            {
                foreach( TAError taError in errorListTA )
                {
                    CreateErrorInfoSub(
                        ref errorInfo,
                        (uint)errorCode,
                        (uint)errorCodeSub,
                        new object[] { AddinError.ExtCode.TOOL_ADDIN, taError.Message, kindName } );
                }
            }
        }
        /// <summary>
        /// This writes one row per rallevikID whose kind name can be resolved. If none resolves, or the
        /// list is empty, it writes one bare row so the error is never lost.
        /// </summary>
        public static void CreateErrorInfo(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            List<ushort> rallevikIDList,
            TAUse taUse = TAUse.NORMAL )
        {
            // Despite its name this counts the rows written, that is, the IDs whose kind name was
            // found; only whether it is still zero matters below.
            ushort noKindCnt = 0;

            // Each ID is handled on its own, so a repeated ID produces a repeated row; a null list
            // makes the foreach throw NullReferenceException.
            foreach( ushort rallevikID in rallevikIDList )
            {
                // データ格納機能受渡し情報からツールアドイン種類名称取得（版固定のXMLファイル未反映の対策）
                string kindName = AddinData.VersionInfoAccessor.GetKindName(
                                      AddinManager.Instance().ToolAddinData( taUse ),
                                      rallevikID );

                // ツールアドイン管理情報からツールアドイン種類名称取得
                if( String.IsNullOrEmpty( kindName ) )
                {
                    // This is the fallback lookup, used only when the stored data set yields no
                    // name for this rallevikID.
                    kindName = AddinInfo.AddinInfoAccessor.GetKindName(
                                   AddinManager.Instance().ToolAddinInfo,
                                   rallevikID );
                }

                // 上記のいずれかで取得できた場合
                if( !String.IsNullOrEmpty( kindName ) )
                {
                    // In this overload the kind name goes into note 2, not note 3, alongside the
                    // TOOL_ADDIN marker in note 1, and no add-in message is written.
                    CreateErrorInfoSub(
                        ref errorInfo,
                        (uint)errorCode,
                        (uint)errorCodeSub,
                        new object[] { AddinError.ExtCode.TOOL_ADDIN, kindName } );
                    noKindCnt++;
                }
            }

            // 取得できなかった場合
            if( noKindCnt == 0 )
            {
                // For example, with IDs {3, 7} and neither name resolving, the loop writes
                // nothing, the counter stays 0, and this writes one row holding only the two
                // codes.
                CreateErrorInfoSub(
                    ref errorInfo,
                    (uint)errorCode,
                    (uint)errorCodeSub );
            }
        }

        //エラー情報生成(機能未対応)
        internal static void CreateErrorInfoNoSup(
            ref DataSet errorInfo,
            AddinError.Code errorCode,
            AddinError.SubCode errorCodeSub,
            params string[] errorArgs)
        {
            // Joins the arguments with the delimiter between them and none at the end: "A", "B"
            // gives A, escape, B; with no arguments the result is an empty string, which is not
            // null, so note 3 is still set to it.
            string errorSubArg = string.Empty;
            for( int i = 0; i < errorArgs.Length; i++ )
            {
                errorSubArg += errorArgs[i];
                if( i < ( errorArgs.Length - 1 ) )
                {
                    errorSubArg += s_delimiter;
                }
            }

            // The two null placeholders keep the joined text in the third position, which maps to
            // ERROR_NOTE3.
            CreateErrorInfoSub(
                ref errorInfo,
                (uint)errorCode,
                (uint)errorCodeSub,
                new object[] { null, null, errorSubArg } );
        }

        //エラー情報生成(ADD用)
        internal static void CreateErrorInfoSub(
            ref DataSet errorInfo,
            ulong errorCode,
            ulong errorCodeSub,
            params object[] errorNote)
        {
            // エラー情報テーブルの初期設定
            SetErrorInfoTable( ref errorInfo);

            // エラー情報の設定
            DataRow newRow = errorInfo.Tables["ERROR_INFO"].NewRow();
            // ERROR_CODE is written on every row, whatever the other arguments are.
            newRow["ERROR_CODE"] = errorCode;
            // A sub code of 0 counts as none and leaves ERROR_CODE_SUB as DBNull.
            if( 0u != errorCodeSub )
            {
                newRow["ERROR_CODE_SUB"] = errorCodeSub;
            }

            // エラー情報の設定（可変長分）
            if( 0 < errorNote.Length && errorNote[0] != null )
            {
                // Notes are matched to columns by index: a null entry skips its column but keeps
                // later entries in place, which is why callers pass null placeholders. A note 1
                // value outside 0 to 65535 makes Convert.ToUInt16 throw OverflowException.
                newRow["ERROR_NOTE1"] = Convert.ToUInt16( errorNote[0], CultureInfo.InvariantCulture );
            }
            if( 1 < errorNote.Length && errorNote[1] != null )
            {
                newRow["ERROR_NOTE2"] = Convert.ToString( errorNote[1], CultureInfo.InvariantCulture );
            }

            if( 2 < errorNote.Length && errorNote[2] != null )
            {
                newRow["ERROR_NOTE3"] = Convert.ToString( errorNote[2], CultureInfo.InvariantCulture );
            }

            // The row joins the table only after every field is set, so a failed conversion above
            // adds no row, though the table and columns created earlier stay.
            errorInfo.Tables["ERROR_INFO"].Rows.Add( newRow );
        }

        //エラー情報テーブルの初期設定
        private static void SetErrorInfoTable(ref DataSet errorInfo)
        {
            // The ref parameter lets a null argument be replaced by a new DataSet that the caller
            // then holds and can pass back for later rows.
            if( errorInfo == null )
            {
                errorInfo = new DataSet();
                errorInfo.Locale = CultureInfo.InvariantCulture;
            }
            // An existing table is reused and only missing columns are added, so a set with a
            // partial schema is completed; columns that already exist keep their types.
            if( !errorInfo.Tables.Contains( "ERROR_INFO" ) )
            {
                errorInfo.Tables.Add( "ERROR_INFO" );
            }
            DataTable errorInfoTable = errorInfo.Tables["ERROR_INFO"];
            if( !errorInfoTable.Columns.Contains( "ERROR_CODE" ) )
            {
                // A decimal column can hold any ulong value the code parameters may carry.
                errorInfoTable.Columns.Add( "ERROR_CODE", typeof( decimal ) );
            }
            if( !errorInfoTable.Columns.Contains( "ERROR_CODE_SUB" ) )
            {
                errorInfoTable.Columns.Add( "ERROR_CODE_SUB", typeof( decimal ) );
            }
            if( !errorInfoTable.Columns.Contains( "ERROR_NOTE1" ) )
            {
                errorInfoTable.Columns.Add( "ERROR_NOTE1", typeof( decimal ) );
            }
            if( !errorInfoTable.Columns.Contains( "ERROR_NOTE2" ) )
            {
                errorInfoTable.Columns.Add( "ERROR_NOTE2", typeof( string ) );
            }
            if( !errorInfoTable.Columns.Contains( "ERROR_NOTE3" ) )
            {
                errorInfoTable.Columns.Add( "ERROR_NOTE3", typeof( string ) );
            }
        }

        /// <summary>
        /// Concatenates the messages in list order with no separator; an empty list gives an empty
        /// string, and a null list makes the foreach throw NullReferenceException.
        /// </summary>
        public static string MakeMessageTAError(List<TAError> errorInfo)
        {
            StringBuilder strBld = new StringBuilder();

            foreach( TAError taError in errorInfo )
            {
                strBld.Append( taError.Message );
            }

            return strBld.ToString();
        }
    }
}
