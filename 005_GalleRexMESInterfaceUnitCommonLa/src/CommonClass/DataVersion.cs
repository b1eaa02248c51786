/*
 * Records which data-format features a data set uses and turns them into the version code that
 * data needs. Each instance keeps one flag per FunctionNo slot. SetUsedFuncion marks a feature,
 * and Integrate ORs several instances into a new one. GetCodeName reduces the marked features to
 * the highest CodeName found through m_functionNoTable, and m_codeNameTable turns that CodeName
 * into major and minor strings. The static overloads answer the same question for a single
 * feature, and the static CompareTo checks a caller's major and minor pair against what that
 * feature needs.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonClass
{
    // 2016-05-09 データバージョン対応
    /// <summary>
    /// データバージョンに関するメソッド・プロパティを提供します。
    /// </summary>
    public class DataVersion : IComparable<DataVersion> 
    {
        #region フィールド
        /// <summary>使用機能No</summary>
        private bool[] m_isUsedFunctions;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// DataVersion クラスのインスタンスを初期化します。
        /// </summary>
        public DataVersion() 
        {
            // m_isUsedFunctionsの初期化
            m_isUsedFunctions = new bool[Enum.GetValues(typeof(FunctionNo)).Length];
            // The array has one slot per FunctionNo name and is indexed by the enum's integer
            // value, so FunctionNo members must stay numbered 0..n-1 with no gaps. Aliases add
            // slots past the last value that are never set.
            for (int i = 0; i < m_isUsedFunctions.Length; i++)
            {
                // 機能は使用していないに設定
                m_isUsedFunctions[i] = false;
            }
        }
        #endregion

        #region 静的メソッド
        #region 機能からバージョンを比較
        /// <summary>
        /// 機能からバージョンを比較します。
        /// </summary>
        /// <param name="functionNo">機能No</param>
        /// <param name="major">メジャーバージョン</param>
        /// <param name="minor">マイナーバージョン</param>
        public static int CompareTo(FunctionNo functionNo, string major, string minor) 
        {
            // major比較
            string majorVersion = GetMajorVersion(functionNo);
            // minor比較
            string minorVersion = GetMinorVersion(functionNo);

            // Lengths of the joined major and minor strings are compared first, so a longer string
            // counts as newer whatever its digits. For example, "7" and "0" checked against
            // TargetDevice_64 (Version_2nd_1, "100" and "0") gives "70" with length 2 against
            // "1000" with length 4, so the result is negative.
            int compareNumber = (major + minor).Length.CompareTo((majorVersion + minorVersion).Length);
            // Only joined strings of equal length go on to a text comparison; for example "60"
            // against "70" comes out negative.
            if (compareNumber == 0)
            {   
                // Callers should test only the sign, because String.Compare may return any
                // negative or positive number, not just -1 or 1.
                return String.Compare(major + minor, majorVersion + minorVersion);
            }
            // A negative result means the given major and minor are older than what the feature
            // needs, zero means equal, and positive means newer.
            return compareNumber;
        }
        #endregion
        #endregion

        #region publicメソッド
        #region バージョンを比較
        /// <summary>
        /// バージョンを比較します。
        /// </summary>
        /// <param name="dataVersion">DataVersionのインスタンス</param>
        public int CompareTo(DataVersion dataVersion) 
        {
            // Each side is reduced to its newest CodeName through GetCodeName. Enum comparison
            // goes by the underlying numbers (1 to 7, then 100 and 102), so any instance using a
            // Version_2nd_1 feature sorts after one whose newest is Version_2nd_0. Two instances
            // that use no features both yield Version_1st and compare equal.
            return (GetCodeName()).CompareTo(dataVersion.GetCodeName());
        }
        #endregion

        #region 機能を使用していることを設定
        /// <summary>
        /// 機能を使用していることを設定します。
        /// </summary>
        /// <param name="functionNo">機能No</param>
        public void SetUsedFuncion(FunctionNo functionNo) 
        {
            // The enum's integer value is the slot index. The named functions hold 0 to 22, and
            // aliases share those values, so only those slots are ever set. Marking a function
            // that is already marked changes nothing. An integer cast to FunctionNo that lies at
            // or past the array length throws IndexOutOfRangeException.
            m_isUsedFunctions[(int)functionNo] = true;
        }
        #endregion

        #region 使用されている機能を ＦunctionNo の一覧で取得
        /// <summary>
        /// 使用されている機能を ＦunctionNo の一覧で取得します。
        /// </summary>
        public List<FunctionNo> GetUsedFunction() 
        {
            // A new list is built on every call, so the caller can change it without touching this
            // instance's flags.
            List<FunctionNo> usedFunctions = new List<FunctionNo>();
            // Slots are walked in index order, so the list comes back in ascending FunctionNo
            // value with no repeats. An instance with nothing marked gives an empty list.
            for (int i = 0; i < m_isUsedFunctions.Length; i++)
            {
                // 機能を使用している場合
                if (m_isUsedFunctions[i]) 
                {
                    // FunctionNoに設定
                    usedFunctions.Add((FunctionNo)i);
                }
            }

            return usedFunctions;
        }
        #endregion

        #region 機能を使用しているかどうか
        /// <summary>
        /// 機能を使用しているかどうか
        /// </summary>
        /// <param name="functionNo">機能No</param>
        public bool IsUsedFunction(FunctionNo functionNo) 
        {
            // Reads the slot that SetUsedFuncion writes; an alias such as f0 reads the slot of the
            // function it stands for.
            return m_isUsedFunctions[(int)functionNo];
        }
        #endregion

        #region メジャーバージョンを取得
        /// <summary>
        /// メジャーバージョンを取得します。
        /// </summary>
        /// <param name="functionNo">機能No</param>
        public static string GetMajorVersion(FunctionNo functionNo) 
        {
            // The value comes from two lookups: the feature's CodeName from m_functionNoTable,
            // then that CodeName's pair from m_codeNameTable at majorVersionIndex 0. For example,
            // TargetDevice_64 maps to Version_2nd_1 and so to "100". A FunctionNo with no entry in
            // m_functionNoTable, or a CodeName with no entry in m_codeNameTable, throws
            // KeyNotFoundException, so each new feature needs entries in both tables.
            return m_codeNameTable [m_functionNoTable [functionNo]] [majorVersionIndex];
        }
        #endregion

        #region マイナーバージョンを取得
        /// <summary>
        /// マイナーバージョンを取得します。
        /// </summary>
        /// <param name="functionNo">機能No</param>
        public static string GetMinorVersion(FunctionNo functionNo) 
        {
            // Follows the same path as the major lookup but takes element minorVersionIndex 1;
            // every pair in m_codeNameTable has minor "0".
            return m_codeNameTable [m_functionNoTable[functionNo]] [minorVersionIndex];
        }
        #endregion

        #region メジャーバージョンを取得
        /// <summary>
        /// メジャーバージョンを取得します。
        /// </summary>
        public string GetMajorVersion() 
        {
            // Uses the newest CodeName among this instance's marked features, so an instance with
            // none marked returns "1", the major of Version_1st.
            return m_codeNameTable [GetCodeName ()] [majorVersionIndex];
        }
        #endregion

        #region マイナーバージョンを取得
        /// <summary>
        /// マイナーバージョンを取得します。
        /// </summary>
        public string GetMinorVersion() 
        {
            // Gives the minor of the instance's newest CodeName, which in the current table is "0"
            // for every CodeName.
            return m_codeNameTable [GetCodeName ()] [minorVersionIndex];
        }
        #endregion

        #region 固有でのみ使える関数のバージョンを固有情報から取得
        /// <summary>
        /// 固有でのみ使える関数のバージョンを固有情報から取得します。
        /// </summary>
        public ushort GetUniqueFncVersion() 
        {
            // The value comes from UniqueFncVerInfoDataIf and no instance state is read, so every
            // DataVersion instance returns the same result.
            string multiInsert = MESInterfaceUnit.CommonLayer.CommonInterface.UniqueFncVerInfoDataIf.GetMultiInsert();
            // Null and empty text both map to 0, so 0 stands for "no value available".
            if (String.Empty == multiInsert || null == multiInsert)
            {
                return 0;
            }
            // Any other text must parse as an unsigned 16-bit number: "1" gives 1, text that is
            // not a number throws FormatException, and values above 65535 throw OverflowException.
            return ushort.Parse(multiInsert);
        }
        #endregion

        #region 機能No使用状況を統合
        /// <summary>
        /// 機能No使用状況を統合します。
        /// </summary>
        public static DataVersion Integrate(List<DataVersion> dataVersions) 
        {
            // The result starts as a new instance with every slot false, so an empty list gives an
            // instance that uses no features and whose code name is Version_1st.
            DataVersion integratedVersion = new DataVersion();
            foreach(DataVersion version in dataVersions)
            {
                // The loop runs over the result's length; every instance is built by the same
                // constructor, so all arrays have the same length.
                for (int i = 0; i < integratedVersion.m_isUsedFunctions.Length; i++)
                {
                    // Bitwise OR keeps a feature marked if any input marked it. For example, one
                    // input using GlobalLabelSetting (Version_1st_8) and another using
                    // DBTypeCode_2016 (Version_1st_7) give a result using both, with code name
                    // Version_1st_8. The inputs themselves are left unchanged.
                    integratedVersion.m_isUsedFunctions[i] |= version.m_isUsedFunctions[i];
                }
            }
            return integratedVersion;
        }
        #endregion
        #endregion

        #region privateメソッド
        #region コードネームを取得
        /// <summary>
        /// 使用されている機能から最も新しいコードネームを取得します。
        /// </summary>
        private CodeName GetCodeName()
        {
            // Version_1st (value 1) is the floor. No feature maps to it, so it is returned only
            // when no feature is marked.
            CodeName codeName = CodeName.Version_1st;
            for (int i = 0; i < m_isUsedFunctions.Length; i++)
            {
                // 機能を使用している場合
                if (m_isUsedFunctions[i])
                {
                    // Every feature value from 0 to 22 has an entry in m_functionNoTable. Alias
                    // slots past those are never true, so they never reach this lookup.
                    CodeName functionCodeName = m_functionNoTable[(FunctionNo)i];
                    // The comparison uses the underlying numbers, not declaration order.
                    // DBTypeCode_Oracle18c is declared after the Version_2nd_1 features but maps
                    // to Version_2nd_0 (7), which is below their 100.
                    if (codeName < functionCodeName)
                    {
                        codeName = functionCodeName;
                    }
                }
            }
            // The result is the maximum CodeName over all marked features. For example,
            // DBTypeCode_Oracle18c (7) and Job_StringLength_90k (102) give Version_2nd_2, whose
            // major is "102".
            return codeName;
        }
        #endregion
        #endregion

        #region 内部クラス
        #region コードネーム
        /// <summary>
        /// コードネーム
        /// </summary>
        enum CodeName
        {
            /// <summary>
            /// 開発当初バージョン
            /// </summary>
            Version_1st = 1,
            /// <summary>
            /// V1.50S
            /// </summary>
            Version_1st_5 = Version_1st + 1,
            /// <summary>
            /// V1.60S
            /// </summary>
            Version_1st_6 = Version_1st + 2,
            /// <summary>
            /// V1.70S
            /// </summary>
            Version_1st_7 = Version_1st + 3,
            /// <summary>
            /// V1.80S
            /// </summary>
            Version_1st_8 = Version_1st + 4,
            /// <summary>
            /// V1.90S
            /// </summary>
            Version_1st_9 = Version_1st + 5,
            /// <summary>
            /// V1.0.0.0
            /// </summary>
            Version_2nd_0 = Version_1st + 6,
            /// <summary>
            /// V1.1.0.0
            /// </summary>
            Version_2nd_1 = 100,
            /// <summary>
            /// V1.2.0.0
            /// </summary>
            Version_2nd_2 = Version_2nd_1 + 2,
        }
        #endregion
        #endregion

        #region 定数
        /// <summary>メジャーバージョン: 0</summary>
        const int majorVersionIndex = 0;
        /// <summary>マイナーバージョン: 1</summary>
        const int minorVersionIndex = 1;
        #endregion

        #region 静的フィールド
        /// <summary>バージョンコード対応</summary>
        static Dictionary<CodeName, string[]> m_codeNameTable = new Dictionary<CodeName, string[]>() 
        {
             {CodeName.Version_1st, new string[]{"1","0"}}
            ,{CodeName.Version_1st_5, new string[]{"2","0"}}
            ,{CodeName.Version_1st_6, new string[]{"3","0"}}
            ,{CodeName.Version_1st_7, new string[]{"4","0"}}
            ,{CodeName.Version_1st_8, new string[]{"5","0"}}
            ,{CodeName.Version_1st_9, new string[]{"6","0"}}
            ,{CodeName.Version_2nd_0, new string[]{"7","0"}}
            ,{CodeName.Version_2nd_1, new string[]{"100","0"}}
            ,{CodeName.Version_2nd_2, new string[]{"102","0"}}
        };

        /// <summary>機能No対応</summary>
        static Dictionary<FunctionNo, CodeName> m_functionNoTable = new Dictionary<FunctionNo, CodeName>() 
        { 
             {FunctionNo.DeviceTypeCode_QCpuLCpu, CodeName.Version_1st_5}
            ,{FunctionNo.TriggerAccessTypeCode_HighSpeed, CodeName.Version_1st_5}
            ,{FunctionNo.TriggerValueChange_Add, CodeName.Version_1st_6}
            ,{FunctionNo.TriggerAppoint_SameTime, CodeName.Version_1st_6}
            ,{FunctionNo.DBTypeCode_OpenSorceDB, CodeName.Version_1st_6}
            ,{FunctionNo.Macro_TriggerMonitorDate, CodeName.Version_1st_6}
            ,{FunctionNo.DeviceUnitType_NET_H, CodeName.Version_1st_6}
            ,{FunctionNo.DBTypeCode_2016, CodeName.Version_1st_7}
            ,{FunctionNo.DBDataTypeCode_UnicodeCHAR, CodeName.Version_1st_7}
            ,{FunctionNo.GlobalLabelSetting, CodeName.Version_1st_8}
            ,{FunctionNo.DBTypeCode_SQLServer2017, CodeName.Version_1st_9}
            ,{FunctionNo.DeviceTypeCode_FX5CpuFXCpu, CodeName.Version_2nd_1}
            ,{FunctionNo.AccessTypeCode_Direct, CodeName.Version_2nd_1}
            ,{FunctionNo.TargetDevice_64, CodeName.Version_2nd_1}
            ,{FunctionNo.LongDevice_Add, CodeName.Version_2nd_1}
            ,{FunctionNo.DeviceTypeCode_OptionDriver, CodeName.Version_2nd_1}
            ,{FunctionNo.OperationArray_Add, CodeName.Version_2nd_1}
            ,{FunctionNo.MultipleHandshake_Add, CodeName.Version_2nd_1}
            ,{FunctionNo.DBDataTypeCode_RealFixed, CodeName.Version_2nd_1}
            ,{FunctionNo.DBTypeCode_Oracle18c, CodeName.Version_2nd_0}
            ,{FunctionNo.ComTypeCode_MultipleInsert_Add, CodeName.Version_2nd_2}
            ,{FunctionNo.HighspeedComponentScore_32k, CodeName.Version_2nd_2}
            ,{FunctionNo.Job_StringLength_90k, CodeName.Version_2nd_2}
        };
        #endregion 

        #region 機能No
        /// <summary>
        /// 機能No
        ///     各Enumはインデックスでもある。
        /// </summary>
        public enum FunctionNo 
        {
            #region コード拡張 V1.50
            /// <summary>
            /// デバイスタイプコード「QCPU,LCPU」
            /// </summary>
            DeviceTypeCode_QCpuLCpu ,

            /// <summary>
            /// トリガアクセス方式情報「高速(GOT通信経由)」
            /// </summary>
            TriggerAccessTypeCode_HighSpeed,
            #endregion

            #region コード拡張 V1.60
            /// <summary>
            /// トリガ値変化情報のパラメータを「トリガ値変化情報（固有情報）」に追加
            /// </summary>
            TriggerValueChange_Add,

            /// <summary>
            /// トリガ指定情報の「同一時」
            /// </summary>
            TriggerAppoint_SameTime,

            /// <summary>
            /// DBタイプコード「Open Source DB」
            /// </summary>
            DBTypeCode_OpenSorceDB,

            /// <summary>
            /// マクロ種別「トリガモニタリング実行日時」追加（共通情報）
            /// </summary>
            Macro_TriggerMonitorDate,

            /// <summary>
            /// デバイス単位種別「NET/H」
            /// </summary>
            DeviceUnitType_NET_H,
            #endregion

            #region コード拡張 V1.70
            /// <summary>
            /// コード変更「VARCHAR2」を「VARCHAR」「NVARCHAR2」を「NVARCHAR」
            /// </summary>
            DBTypeCode_2016,

            /// <summary>
            /// DBデータ種別の「UnicodeCHAR」
            /// </summary>
            DBDataTypeCode_UnicodeCHAR,
            #endregion

            #region コード拡張 V1.80
            /// <summary>
            /// 表示設定情報「グローバルラベル情報」
            /// </summary>
            GlobalLabelSetting,
            #endregion

            #region コード拡張 V1.90
            /// <summary>
            /// DBタイプコード「SQLServer2017」
            /// </summary>
            DBTypeCode_SQLServer2017,
            #endregion

            #region コード拡張 V2.10
            /// <summary>
            /// デバイスタイプコード「FX5CPU,FXCPU」
            /// </summary>
            DeviceTypeCode_FX5CpuFXCpu,

            /// <summary>
            /// アクセス方式情報「直接」
            /// </summary>
            AccessTypeCode_Direct,

            /// <summary>
            /// 対象デバイス情報「64bitデバイス」
            /// </summary>
            TargetDevice_64,

            /// <summary>
            /// 通常デバイス情報『デバイスサイズ65566以上』
            /// </summary>
            LongDevice_Add,

            /// <summary>
            /// デバイスタイプコード「OPTION DRIVER」
            /// </summary>
            DeviceTypeCode_OptionDriver,

            /// <summary>
            /// 演算情報「配列」
            /// </summary>
            OperationArray_Add,

            /// <summary>
            /// ハンドシェイク「複数トリガ単一ヘッダ形式」
            /// </summary>
            MultipleHandshake_Add,

            /// <summary>
            /// DB定義情報レコードのデータ型の「REALFIXED型」
            /// </summary>
            DBDataTypeCode_RealFixed,
            #endregion

            #region コード拡張 V2.00
            /// <summary>
            /// DBタイプコード「Oracle18c」追加
            /// </summary>
            DBTypeCode_Oracle18c,
            #endregion

            #region コード拡張 V2.12
            /// <summary>
            /// GOTフロントインタフェース変換の処理形式「多重トリガ単一ヘッダ形式」の識別ビット
            /// </summary>
            ComTypeCode_MultipleInsert_Add,

            /// <summary>
            /// 「高速部品スコア」追加
            /// </summary>
            HighspeedComponentScore_32k,

            /// <summary>
            /// ジョブ定義情報の文字列長の上限値を「60kB」から「90kB」に変更
            /// </summary>
            Job_StringLength_90k,
            #endregion

            #region 呼出し側の別名
            // Callers name the functions above under these other names. An alias has the value
            // of its function, so it shares that function's index and m_functionNoTable entry.

            /// <summary>DeviceTypeCode_QCpuLCpu の別名</summary>
            ff = DeviceTypeCode_QCpuLCpu,
            /// <summary>DeviceTypeCode_QCpuLCpu の別名</summary>
            Func00 = DeviceTypeCode_QCpuLCpu,

            /// <summary>TriggerAccessTypeCode_HighSpeed の別名</summary>
            f0 = TriggerAccessTypeCode_HighSpeed,
            /// <summary>TriggerAccessTypeCode_HighSpeed の別名</summary>
            HIGHSPEED_ACCESS_TYPE = TriggerAccessTypeCode_HighSpeed,

            /// <summary>TriggerValueChange_Add の別名</summary>
            f1 = TriggerValueChange_Add,
            /// <summary>TriggerValueChange_Add の別名</summary>
            TriggerValueChange = TriggerValueChange_Add,
            /// <summary>TriggerValueChange_Add の別名</summary>
            TGMONI = TriggerValueChange_Add,
            /// <summary>TriggerValueChange_Add の別名</summary>
            DA09 = TriggerValueChange_Add,

            /// <summary>TriggerAppoint_SameTime の別名</summary>
            f2 = TriggerAppoint_SameTime,
            /// <summary>TriggerAppoint_SameTime の別名</summary>
            UpOffSame = TriggerAppoint_SameTime,
            /// <summary>TriggerAppoint_SameTime の別名</summary>
            ProjectDataFormatVersionChangeableOffsetTime = TriggerAppoint_SameTime,

            /// <summary>DBTypeCode_OpenSorceDB の別名</summary>
            f4 = DBTypeCode_OpenSorceDB,
            /// <summary>DBTypeCode_OpenSorceDB の別名</summary>
            FunctionServer = DBTypeCode_OpenSorceDB,

            /// <summary>Macro_TriggerMonitorDate の別名</summary>
            f5 = Macro_TriggerMonitorDate,
            /// <summary>Macro_TriggerMonitorDate の別名</summary>
            PinpointMonitorTrg = Macro_TriggerMonitorDate,

            /// <summary>DeviceUnitType_NET_H の別名</summary>
            f6 = DeviceUnitType_NET_H,
            /// <summary>DeviceUnitType_NET_H の別名</summary>
            Func06 = DeviceUnitType_NET_H,

            /// <summary>DBTypeCode_2016 の別名</summary>
            f7 = DBTypeCode_2016,
            /// <summary>DBTypeCode_2016 の別名</summary>
            FunctionDirectDB = DBTypeCode_2016,

            /// <summary>DBDataTypeCode_UnicodeCHAR の別名</summary>
            f8 = DBDataTypeCode_UnicodeCHAR,
            /// <summary>DBDataTypeCode_UnicodeCHAR の別名</summary>
            C_F_CLOGIC_INT32_GOT = DBDataTypeCode_UnicodeCHAR,

            /// <summary>GlobalLabelSetting の別名</summary>
            Func09 = GlobalLabelSetting,
            /// <summary>GlobalLabelSetting の別名</summary>
            GLOBAL = GlobalLabelSetting,
            /// <summary>GlobalLabelSetting の別名</summary>
            SRAM_DR_BIT = GlobalLabelSetting,
            /// <summary>GlobalLabelSetting の別名</summary>
            Function0_96 = GlobalLabelSetting,

            /// <summary>DBTypeCode_SQLServer2017 の別名</summary>
            fA = DBTypeCode_SQLServer2017,
            /// <summary>DBTypeCode_SQLServer2017 の別名</summary>
            FunctionProthes = DBTypeCode_SQLServer2017,

            /// <summary>DeviceTypeCode_FX5CpuFXCpu の別名</summary>
            fB = DeviceTypeCode_FX5CpuFXCpu,
            /// <summary>DeviceTypeCode_FX5CpuFXCpu の別名</summary>
            Func11 = DeviceTypeCode_FX5CpuFXCpu,

            /// <summary>AccessTypeCode_Direct の別名</summary>
            fC = AccessTypeCode_Direct,
            /// <summary>AccessTypeCode_Direct の別名</summary>
            SatelliteBase = AccessTypeCode_Direct,
            /// <summary>AccessTypeCode_Direct の別名</summary>
            PMF = AccessTypeCode_Direct,

            /// <summary>TargetDevice_64 の別名</summary>
            fD = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            Func13 = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            Type13_1 = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            swResetRequestFunction = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            JoringMonitorData = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            SendLabel = TargetDevice_64,
            /// <summary>TargetDevice_64 の別名</summary>
            GlobalVariablesValidityCheck_GlobalB10 = TargetDevice_64,

            /// <summary>LongDevice_Add の別名</summary>
            fE = LongDevice_Add,
            /// <summary>LongDevice_Add の別名</summary>
            Symblic = LongDevice_Add,

            /// <summary>DeviceTypeCode_OptionDriver の別名</summary>
            fF = DeviceTypeCode_OptionDriver,
            /// <summary>DeviceTypeCode_OptionDriver の別名</summary>
            Func15 = DeviceTypeCode_OptionDriver,
            /// <summary>DeviceTypeCode_OptionDriver の別名</summary>
            ADDIN = DeviceTypeCode_OptionDriver,
            /// <summary>DeviceTypeCode_OptionDriver の別名</summary>
            CSV_FUNC_VERSION = DeviceTypeCode_OptionDriver,

            /// <summary>OperationArray_Add の別名</summary>
            f10 = OperationArray_Add,
            /// <summary>OperationArray_Add の別名</summary>
            ExtendedFunctionArry = OperationArray_Add,

            /// <summary>MultipleHandshake_Add の別名</summary>
            f11 = MultipleHandshake_Add,
            /// <summary>MultipleHandshake_Add の別名</summary>
            MULTI_TRIGGER = MultipleHandshake_Add,
            /// <summary>MultipleHandshake_Add の別名</summary>
            ChangeRelayDevice = MultipleHandshake_Add,
            /// <summary>MultipleHandshake_Add の別名</summary>
            ProjectDataFormatVersionTriggerHandoshake = MultipleHandshake_Add,

            /// <summary>DBDataTypeCode_RealFixed の別名</summary>
            f12 = DBDataTypeCode_RealFixed,
            /// <summary>DBDataTypeCode_RealFixed の別名</summary>
            C_F_CLOGIC_UINT32_GOT = DBDataTypeCode_RealFixed,

            /// <summary>DBTypeCode_Oracle18c の別名</summary>
            f13 = DBTypeCode_Oracle18c,
            /// <summary>DBTypeCode_Oracle18c の別名</summary>
            BulkCopyMode = DBTypeCode_Oracle18c,

            /// <summary>ComTypeCode_MultipleInsert_Add の別名</summary>
            f14 = ComTypeCode_MultipleInsert_Add,
            /// <summary>ComTypeCode_MultipleInsert_Add の別名</summary>
            Type20 = ComTypeCode_MultipleInsert_Add,

            /// <summary>HighspeedComponentScore_32k の別名</summary>
            f15 = HighspeedComponentScore_32k,
            /// <summary>HighspeedComponentScore_32k の別名</summary>
            No21 = HighspeedComponentScore_32k,
            /// <summary>HighspeedComponentScore_32k の別名</summary>
            JOB_CONTENTS_STRENGTHEN_2 = HighspeedComponentScore_32k,

            /// <summary>Job_StringLength_90k の別名</summary>
            f16 = Job_StringLength_90k,
            /// <summary>Job_StringLength_90k の別名</summary>
            No22 = Job_StringLength_90k,
            /// <summary>Job_StringLength_90k の別名</summary>
            JOB_NAME_STRING_NUM = Job_StringLength_90k,
            #endregion
        }
        #endregion
    }
}
