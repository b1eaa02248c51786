/*
 * Exposes one server row of the SRV table as typed properties and adds server-specific rules on
 * top of the row wrapper base. Every property reads through the base DBNull-tolerant converters
 * and writes straight into that same row. Derived predicates such as IsDbServer,
 * IsDbServerUseProcedure and IsValidDBAccessTimeOut drive both the checks and the clean-up from
 * ServerTypeCode, DbTypeCode and AccessTypeCode. A single data selection, bound to the STT_
 * columns, is reported as Valid or Invalid depending on the error notice flag. That status governs
 * reference-ID collection, OptimaizeData and CheckStateClassCode. GetLists builds one wrapper per
 * table row, sharing the rows rather than copying them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// サーバー情報アクセスクラス
    /// </summary>
    class ServersColumnsData : ColumnsData
    {

        #region < フィールド >

        /// <summary>
        /// 動作状態のデータ設定
        /// </summary>
        private DataSelectControl m_stateDataSelect;
        #endregion

        #region <列情報>

        /// <summary>
        /// サーバIDを取得または設定します
        /// </summary>
        public ushort ServerId
        {
            // DBNull reads as 0; a stored value outside 0..65535 makes ToUInt16 throw
            // OverflowException.
            get { return ToUInt16(this.m_row["SRV_ID"]); }
            set { this.m_row["SRV_ID"] = value; }
        }

        /// <summary>
        /// サーバ名を取得または設定します
        /// </summary>
        public string ServerName
        {
            // DBNull or null reads as empty text, so an unset name and an empty name look the same
            // to UniqueName.
            get { return ToString(this.m_row["SRV_NM"]); }
            set { this.m_row["SRV_NM"] = value; }
        }

        /// <summary>
        /// コメントを取得または設定します
        /// </summary>
        public string Comment
        {
            get { return ToString(this.m_row["CMMNT"]); }
            set { this.m_row["CMMNT"] = value; }
        }

        /// <summary>
        /// サーバ種別コードを取得または設定します
        /// </summary>
        public ushort ServerTypeCode
        {
            get { return ToUInt16(this.m_row["SRV_TYP_CD"]); }
            set { this.m_row["SRV_TYP_CD"] = value; }
        }

        /// <summary>
        /// サーバアクセス種別コードを取得または設定します
        /// </summary>
        public ushort AccessTypeCode
        {
            get { return ToUInt16(this.m_row["ACS_TYP_CD"]); }
            set { this.m_row["ACS_TYP_CD"] = value; }
        }

        /// <summary>
        /// IPアドレスを取得または設定します
        /// </summary>
        public string IpAddress
        {
            get { return ToString(this.m_row["IP_ADDR"]); }
            set { this.m_row["IP_ADDR"] = value; }
        }

        /// <summary>
        /// ポート番号を取得または設定します
        /// </summary>
        public ushort PortMum
        {
            get { return ToUInt16(this.m_row["PRT_NO"]); }
            set { this.m_row["PRT_NO"] = value; }
        }

        /// <summary>
        /// アクセスタイムアウトの時間を秒で取得または設定します。
        /// </summary>
        public ushort Timeout
        {
            get { return ToUInt16(this.m_row["TMOUT"]); }
            set { this.m_row["TMOUT"] = value; }
        }

        /// <summary>
        /// データベースアクセスタイムアウトの時間を秒で取得または設定します。
        /// </summary>
        public ushort DBTimeout
        {
            get { return ToUInt16(this.m_row["DB_TMOUT"]); }
            set { this.m_row["DB_TMOUT"] = value; }
        }

        /// <summary>
        /// データソースを取得または設定します 
        /// </summary>
        public string DataSourceName
        {
            get { return ToString(this.m_row["DT_SRC_NM"]); }
            set { this.m_row["DT_SRC_NM"] = value; }
        }

        /// <summary>
        /// ユーザを取得または設定します
        /// </summary>
        public string UserName
        {
            get { return ToString(this.m_row["USR_NM"]); }
            set { this.m_row["USR_NM"] = value; }
        }

        /// <summary>
        /// パスワードを取得または設定します
        /// </summary>
        public string Password
        {
            get { return ToString(this.m_row["PSW"]); }
            set { this.m_row["PSW"] = value; }
        }

        /// <summary>
        /// DB種別コードを取得または設定します
        /// </summary>
        public decimal DbTypeCode
        {
            // Kept as decimal. The ushort DB type constants compared against it below are widened
            // to decimal in each comparison.
            get { return ToDecimal(this.m_row["DB_TYP_CD"]); }
            set { this.m_row["DB_TYP_CD"] = value; }
        }

        /// <summary>
        /// エラー通知フラグを取得または設定します
        /// </summary>
        public ushort ErrorNoticeFlg
        {
            // Only the value 1 counts as error notice on, in IsValidErrorNotice and in the data
            // selection filter.
            get { return ToUInt16(this.m_row["ERR_NTC_FG"]); }
            set { this.m_row["ERR_NTC_FG"] = value; }
        }

        /// <summary>
        /// 状態通知先の分類コードを取得または設定します 
        /// </summary>
        public ushort StateClassCode
        {
            get { return ToUInt16(this.m_row["STT_CLS_CD"]); }
            set { this.m_row["STT_CLS_CD"] = value; }
        }

        /// <summary>
        /// 状態タグIDを取得または設定します 
        /// </summary>
        public ushort StateDataTagId
        {
            get { return ToUInt16(this.m_row["STT_DT_TG_ID"]); }
            set { this.m_row["STT_DT_TG_ID"] = value; }
        }

        /// <summary>
        /// 状態データIDを取得または設定します 
        /// </summary>
        public ushort StateDataId
        {
            get { return ToUInt16(this.m_row["STT_DT_ID"]); }
            set { this.m_row["STT_DT_ID"] = value; }
        }

        /// <summary>
        /// 表示順序を取得または設定します。
        /// </summary>
        public ushort Order
        {
            get { return ToUInt16(this.m_row["ODR"]); }
            set { this.m_row["ODR"] = value; }
        }

        /// <summary>
        /// 削除フラグを取得または設定します。
        /// </summary>
        public ushort DeleteFlg
        {
            get { return ToUInt16(this.m_row["DLT_FG"]); }
            set { this.m_row["DLT_FG"] = value; }
        }

        public override string UniqueName
        {
            // Servers are kept unique by name, checked in column SRV_NM.
            get { return this.ServerName; }
        }

        public override string UniqueNameColumnsName
        {
            get { return "SRV_NM"; }
        }
        

        #endregion

        #region <コンストラクタ>
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServersColumnsData()
        {
            // Builds a fresh SRV table layout and a new detached row; the row is not added to
            // table.Rows. This constructor creates no data link helper and no state data
            // selection.
            DataTable table = new DataTable();
            TableDefinition.CreateDataTable(1, "SRV", out table);
            Row = table.NewRow();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">サーバ情報の1行</param>
        public ServersColumnsData(DataRow row, DataLinkHelper dataLinkHelper)
        {
            // The row is kept by reference, so property setters write straight into the caller's
            // table.
            this.Row = row;
            this.m_dataLinkHelper = dataLinkHelper;

            // The state data selection works on the STT_CLS_CD, STT_DT_TG_ID and STT_DT_ID columns
            // of this same row. It is the only control this class offers to the base aggregations.
            m_stateDataSelect
                = new DataSelectControl(
                                       m_row,
                                       "STT_CLS_CD", "STT_DT_TG_ID", "STT_DT_ID", string.Empty, string.Empty,
                                       "STT_CLS_CD");
        }
   
        /// <summary>
        /// 　データテーブルから一行一行列挙する。
        /// </summary>
        /// <param name="dt">　情報データテーブル　</param>
        public static List<ServersColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper = null)
        {
            List<ServersColumnsData> serverColumnsDatas = new List<ServersColumnsData>();

            foreach (DataRow row in dt.Rows)
            {
                // Each wrapper shares its DataRow with dt. dataLinkHelper may be null, and
                // analyzer-based checks then receive null.
                serverColumnsDatas.Add(new ServersColumnsData(row, dataLinkHelper));
            }

            return serverColumnsDatas;

        }

        #endregion

        #region <前提チェックメソッド群>

        /// <summary>
        /// データ最適化
        /// </summary>
        public override void OptimaizeData()
        {
            // Base clean-up runs first. With the error notice flag not 1, the state data selection
            // counts as Invalid and is reset.
            base.OptimaizeData();

            // A server that is not a DB server loses its data source and gets DB type 11100.
            if (!IsDbServer())
            {
                DataSourceName = string.Empty;
                DbTypeCode = 11100;
            }

            // IsValidAccessType is true only for DB servers, so every other server type is forced
            // to always-connect.
            if (!IsValidAccessType())
            {
                AccessTypeCode = (ushort)DataType.ServersConnectDiv.SERVER_CONNECT_ALWAYS;
            }

            // Returns false for non-DB servers and for always-connect access, so those get a
            // 30-second DB timeout. A DB server with another access type keeps its value. Because
            // this runs after the access-type reset, an application server ends with
            // always-connect and 30.
            if (!IsValidDBAccessTimeOut())
            {
                DBTimeout = 30;
            }
        }

        /// <summary>
        /// サーバーの初期値を設定を行います。
        /// </summary>
        /// <param name="serverID">サーバーID</param>
        public void InitializeData(ushort serverID)
        {
            // Sets every column of the row, so a detached row from the parameterless constructor
            // becomes fully populated. The defaults describe a DB server with error notice off.
            ServerId = serverID;
            ServerName = string.Empty;
            Comment = string.Empty;
            ServerTypeCode = (ushort)DataType.ServersSrvDiv.SERVER_DIV_DATABASE;
            AccessTypeCode = (ushort)DataType.ServersConnectDiv.SERVER_CONNECT_ALWAYS;
            IpAddress = DataType.IP_ADDRESS_EMPTY;
            PortMum = 5112;
            Timeout = 10;
            DBTimeout = 30;
            DataSourceName = string.Empty;
            UserName = string.Empty;
            Password = string.Empty;
            DbTypeCode = 11200;
            ErrorNoticeFlg = 0;
            StateClassCode = (ushort)DataType.DedinitionIdChnageKind.ConstDefinitionNonAccess;
            StateDataTagId = 0;
            StateDataId = 0;
            Order = 0;
            DeleteFlg = 0;
        }

        /// <summary>
        /// データバージョンを取得する。
        /// </summary>
        /// <returns>この項目のデータバージョン</returns>
        public override DataVersion GetDataVersion()
        {
            // Each test is independent, so one server can mark several functions. For example, a
            // DB type of 11800 with anytime access marks at least SatelliteBase and BulkCopyMode.
            DataVersion dataVersion = new DataVersion();

            if (DataType.DB_TYP_MYSQL_ADONET == DbTypeCode || DataType.DB_TYP_POSTGRESQL_NPGSQL == DbTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.FunctionServer);
            }

            if (DataType.DB_TYP_SQLSERVER_BULKCOPY == DbTypeCode
                || DataType.DB_TYP_ORACLE_MANAGED == DbTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.FunctionDirectDB);
            }

            if (DataType.DB_TYP_PROTHEUS == DbTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.FunctionProthes);
            }

            if ((ushort)DataType.ServersConnectDiv.SERVER_CONNECT_ANYTIME
                 == AccessTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.SatelliteBase);
            }

            if (11800 == DbTypeCode)
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.BulkCopyMode);
            }

            return dataVersion;
        }

        /// <summary>
        /// 採番時の項目ID変更
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            // Finds the server part of the renumbering list; null means no server IDs were
            // renumbered.
            ServersChangedIDInfo changedIDInfo = ServersChangedIDInfo.GetServersChangedIDInfo(changeIDinfo);
            if (changedIDInfo != null)
            {
                // When GetNewID returns true, NewServerID is taken as this server's replacement
                // ID.
                if (changedIDInfo.GetNewID(this.ServerId))
                {
                    this.ServerId = changedIDInfo.NewServerID;
                }
            }
            // The state data selection is renumbered from the full list whether or not the server
            // ID changed.
            this.m_stateDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// エラー通知有無を返します
        /// </summary>
        /// <returns>エラー通知有無</returns>
        public bool IsValidErrorNotice()
        {
            // Only 1 means on; 0 and every other value mean off.
            return 1 == this.ErrorNoticeFlg;
        }

        /// <summary>
        /// ユーザー名のチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckUserName()
        {
            int count = this.m_errorInfo.Count();
            return (count == this.m_errorInfo.Count());
        }

        /// <summary>
        /// DB種別の判定
        /// </summary>
        /// <returns></returns>
        public bool CheckDbTypeCode()
        {
            int count = this.m_errorInfo.Count();
            // A DB server with DB type 0 gets error 9474 on DB_TYP_CD; other server types pass
            // without this check.
            if (this.IsDbServer())
            {
                if (0 == this.DbTypeCode)
                {
                    this.m_errorInfo.Add(9474, this, "DB_TYP_CD");
                }
            }
            return (count == this.m_errorInfo.Count());
        }

        /// <summary>
        /// 状態通知先の定義番号の分類コードに応じて、
        /// 必要なデータ（データ収集項目）を、
        /// それぞれの定義番号に関連づいているデータ番号および
        /// データソース名一覧（データ取得先）が設定定義にあることを確認する。（⑭）
        /// </summary>
        /// <returns></returns>
        public bool CheckStateClassCode()
        {
            List<ushort> showDataClassCode = new List<ushort>()
                           {
                                (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberNetwork
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberComputerName
                           };
            List<ushort> exceptDataSourceClassCode = new List<ushort>()
                           {
                                (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberIpAddress
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberUserName
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberInterfaceVersion
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberServerOsVersion
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberMuVersion
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberCpuOperationStatus
                            ,   (ushort)DataType.DedinitionIdChnageKind.DefinitionNumberMemOperationStatus
                           };

            int count = this.m_errorInfo.Count();

            // Returns before any analyzer is created, so a missing data link helper does not
            // matter while the flag is 0.
            if (this.ErrorNoticeFlg == 0)
            {
                return true; // エラー通知を行わない場合は、OKとして処理を戻す。
            }


            DataSelectAnalyzer analyzer = new DataSelectAnalyzer(this.m_dataLinkHelper);
            // The analyzer checks the state selection against the two code lists, with no third
            // list and the Output attribute. On failure, its error entries are copied into this
            // object's store with this server as the source.
            if (!analyzer.CheckDataSelect(
                                                 this.m_stateDataSelect,
                                                 showDataClassCode,
                                                 exceptDataSourceClassCode,
                                                 null,
                                                 DataSelectAnalyzer.DataAttr.Output))
            {
                this.m_errorInfo.Add(analyzer.GetErrorInfo(), this);
            }

            return (count == this.m_errorInfo.Count());
        }

        #endregion

        /// <summary>
        /// アプリケーションサーバフラグを取得します
        /// </summary>
        /// <returns></returns>
        public bool IsAppServer()
        {
            return ((ushort)DataType.ServersSrvDiv.SERVER_DIV_APPLIC == this.ServerTypeCode);
        }

        /// <summary>
        /// DBサーバフラグを取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDbServer()
        {
            return ((ushort)DataType.ServersSrvDiv.SERVER_DIV_DATABASE == this.ServerTypeCode);
        }

        /// <summary>
        /// ストアドプロシージャを使用する
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerUseProcedure()
        {
            // A DB server whose type is in this list reports false. Any other DB type code,
            // including 0 or an unlisted code, reports true. Each ushort is widened to decimal for
            // the comparison.
            List<ushort> dbServers = new List<ushort>() { 
                                                          DataType.DB_TYP_ORACLE_ADONET                 //  31000
                                                        , DataType.DB_TYP_ORACLE_ODP                    //  31200
                                                        , DataType.DB_TYP_ORACLE_MANAGED                //  31600

                                                        , DataType.DB_TYP_MYSQL_ADONET                  //  40000
                                                        , DataType.DB_TYP_POSTGRESQL_NPGSQL             //  50000
                                                        };
            bool isServerUseProcedure = false;

            // Servers that are not DB servers report false whatever their type code.
            if (this.IsDbServer())
            {
                if (!dbServers.Exists(cd => cd == this.DbTypeCode))
                {
                    isServerUseProcedure = true;
                }
            }

            return isServerUseProcedure;
        }

        /// <summary>
        /// 格納突合機能でストアド・プロシージャを使用する方法（特定ではないが使用している）で
        /// 取り込んでいるDBか
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerUseStoredVal()
        {
            List<ushort> dbServers = new List<ushort>() { 
                                                          DataType.DB_TYP_SQLSERVER_ADONET              //  20802
                                                        , DataType.DB_TYP_SQLSERVER_BULKCOPY_ADONET     //  21200
                                                        , DataType.DB_TYP_SQLSERVER_BULKCOPY_ODBC       //  21400
                                                        , DataType.DB_TYP_SQLSERVER_BULKCOPY            //  21600
                                                        , DataType.DB_TYP_PROTHEUS                      //  21700
                                                        };
            bool isServerUseStoredVal = false;

            // True only for DB servers that pass IsDbServerUseProcedure and whose code is also in
            // this list. For example, 21600 gives true, while 31000 fails the first test and gives
            // false.
            if (this.IsDbServerUseProcedure())
            {
                if (dbServers.Exists(cd => cd == this.DbTypeCode))
                {
                    isServerUseStoredVal = true;
                }
            }

            return isServerUseStoredVal;
        }

        /// <summary>
        /// Oracleの情報を取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerAccess()
        {
            bool server = false;

            // True for the three DB_TYP_ORACLE_ codes; like the other type tests here,
            // ServerTypeCode is not consulted.
            if ((DataType.DB_TYP_ORACLE_ADONET == this.DbTypeCode) ||
                (DataType.DB_TYP_ORACLE_ODP == this.DbTypeCode) ||
                (DataType.DB_TYP_ORACLE_MANAGED == this.DbTypeCode))
            {
                 return true;
            }

            return server;
        }

        /// <summary>
        /// MySQLの情報を取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerMySQL()
        {
            bool server = false;

            if (DataType.DB_TYP_MYSQL_ADONET == this.DbTypeCode)
            {
                return true;
            }

            return server;
        }

        /// <summary>
        /// PostgreSQLの情報を取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerPostgreSQL()
        {
            bool server = false;

            if (DataType.DB_TYP_POSTGRESQL_NPGSQL == this.DbTypeCode)
            {
                return true;
            }

            return server;
        }

        /// <summary>
        /// SQLServerの情報を取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDbServerSQLServer()
        {
            bool server = false;

            // Five codes count: the four SQL Server constants and DB_TYP_PROTHEUS.
            if ((DataType.DB_TYP_SQLSERVER_ADONET == this.DbTypeCode) ||
                (DataType.DB_TYP_SQLSERVER_BULKCOPY_ADONET == this.DbTypeCode) ||
                 (DataType.DB_TYP_SQLSERVER_BULKCOPY_ODBC == this.DbTypeCode) ||
                (DataType.DB_TYP_SQLSERVER_BULKCOPY == this.DbTypeCode) ||
                (DataType.DB_TYP_PROTHEUS == this.DbTypeCode) )
            {
                return true;
            }

            return server;
        }
        #region <アクセス可能判定>

        /// <summary>
        /// 妥当性のチェック
        /// ○対象情報が正しく定義されていて、設定定義の中に存在していること
        /// ○対象情報に関連する設定定義が正しく定義されていて、
        ///   設定定義の中に存在していること 
        /// ○「以下、各要素設定値が妥当である」の「以下、各要素設定値」のいずれかの
        ///   要素値が妥当でない場合、エラー情報を返す
        /// </summary>
        /// <returns>チェック結果(true：正常、false：異常)</returns>
        public override bool CheckValidity()
        {
            // && stops at the first failing check. If the DB type check fails, the state class
            // check does not run and its errors are not collected in that pass.
            return (this.CheckUserName() && this.CheckDbTypeCode() && this.CheckStateClassCode());
        }

        /// <summary>
        /// データ設定を取得します。
        /// </summary>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {

            List<DataSelectControl> controls = new List<DataSelectControl>();
            bool IsValidDataSelectControl = true;

            // All includes the state selection unconditionally; Valid includes it only while error
            // notice is on, and Invalid only while it is off.
            if (mode != DataSelectMode.All)
            {
                // Worked cases: flag 1 with Valid gives true == true, so it is included. Flag 0
                // with Valid gives false == true, so it is excluded. Flag 0 with Invalid gives
                // false == false, so it is included.
                IsValidDataSelectControl
                    = 
                      this.IsValidErrorNotice()
                     == 
                      (mode == DataSelectMode.Valid);
            }

            if (IsValidDataSelectControl)
            {
                controls.Add(this.m_stateDataSelect);
            }
            return controls;
        }

        /// <summary>
        /// オプション変更時の入力ありのデータ設定を返します。
        /// ServersクラスはGetValidDataSelectControll(DataSeletMode.Valid)と同じ物を返す。
        /// </summary>
        /// <returns></returns>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            // Write-selection checks and reference-ID collection therefore see the state selection
            // only while error notice is on.
            return this.GetValidDataSelectControl(DataSelectMode.Valid);
        }

        /// <summary>
        /// アクセスタイプを取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsValidAccessType()
        {
            // Access type applies only to DB servers; OptimaizeData resets it for every other
            // server type.
            return this.IsDbServer();            
        }
        
        /// <summary>
        /// データベースタイムアウトを取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsValidDBAccessTimeOut()
        {
            bool returnBool = true;

            if (!IsDbServer())
            {
                return false;
            }

            // A DB timeout applies only to a DB server that does not use always-connect; both
            // other cases return false, and OptimaizeData then writes 30.
            if ((ushort)DataType.ServersConnectDiv.SERVER_CONNECT_ALWAYS == this.AccessTypeCode)
            {
                returnBool = false;
            }
            return returnBool;
        }

        #endregion

        /// <summary>
        /// プロジェクトのバージョンアップを行う。
        /// 旧バージョンのプロジェクトを現バージョンのプロジェクトにデータを変換する。
        /// </summary>
        /// <param name="major">プロジェクトのメジャーバージョン</param>
        /// <param name="minor">プロジェクトのマイナーバージョン</param>
        /// <returns>
        /// true : 正常終了
        /// false : 異常終了
        /// </returns>
        public override bool UpGradeProjectDataVersion(string major, string minor)
        {
            // When DataVersion.CompareTo for SatelliteBase against the project version is
            // negative, access type becomes always-connect and DB timeout 30, the same values
            // OptimaizeData applies. The method returns true either way.
            if (0 > DataVersion.CompareTo(DataVersion.FunctionNo.SatelliteBase, major, minor))
            {
                this.AccessTypeCode = (ushort)DataType.ServersConnectDiv.SERVER_CONNECT_ALWAYS;
                this.DBTimeout = (ushort)30;
            }

            return true;
        }
    }
}
