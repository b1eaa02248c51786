// Code definitions that the CSV import of target devices and device tags converts the CSV
// strings to. The values are the codes of the project data (PD.Tool.Code in this layer), the
// same codes the CSV export turns back into strings.
namespace ModelDef
{
    /// <summary>
    /// ユニット（モジュール）の定義
    /// </summary>
    internal static class MODDEFWRAPPER_Module_Definition
    {
        /// <summary>ユニット種別</summary>
        internal enum ModuleType : ushort
        {
            CCIECONT = 1,
            CCIEFIELD = 2,
            MELSECNETH = 3,
            CCLINK = 4,
            ETHERNET = 5,
            MESIF = 6,
        }
    }

    /// <summary>
    /// 対象ユニットの適合定義
    /// </summary>
    internal static class ModuleAdaptabilityDef
    {
        /// <summary>対象ユニット種別の選択肢</summary>
        internal enum TYPE_MENU : byte
        {
            ADAPTABLE_ETHERNET = 8,
            ADAPTABLE_ETHERNET_L = 9,
        }
    }
}

namespace GlobalMisc
{
    /// <summary>
    /// データ区分の定義
    /// </summary>
    internal static class DATACLASSDef
    {
        /// <summary>デバイスタイプ</summary>
        internal enum DEVDEV_TYPE : ushort
        {
            DEVDEV_TYPE_RCPU = 1,
            DEVDEV_TYPE_QCPU = 2,
            DEVDEV_TYPE_LCPU = 3,
            DEVDEV_TYPE_FX5CPU = 4,
            DEVDEV_TYPE_FXCPU = 5,
            DEVDEV_TYPE_ADDIN = 50000,
        }

        /// <summary>マルチCPU指定</summary>
        internal enum MULTIPLE_CPU : ushort
        {
            NON_SETTING = 0,
            CPU_ONE = 1,
            CPU_TWO = 2,
            CPU_THREE = 3,
            CPU_FOUR = 4,
        }

        /// <summary>配列タイプ</summary>
        internal enum ARRAY_TYPE : ushort
        {
            CONTINUOUS = 1,
            BLOCK = 2,
        }

        /// <summary>データ型</summary>
        internal enum DataType : ushort
        {
            Bit = 101,
            Word = 102,
            DWord = 103,
            UWord = 104,
            UDWord = 105,
            BCD16 = 106,
            BCD32 = 107,
            Single = 201,
            Double = 202,
            Unicode = 301,
            JisString = 303,
        }
    }
}

namespace CommonDefine
{
    /// <summary>
    /// 通信経路の定義
    /// </summary>
    internal static class CommDefine
    {
        /// <summary>転送元の接続経路</summary>
        internal enum SourceRouting : ushort
        {
            DIRECT_ETHERNET = 1,
            DIRECT_CPU = 2,
            VIA_ETHERNET = 3,
            VIA_CPU = 4,
        }
    }

    /// <summary>
    /// エラーメッセージの定義
    /// </summary>
    internal static class ErrorMessageDef
    {
        /// <summary>値チェックの結果（0以外は失敗）</summary>
        internal enum CHECK_ERROR : ushort
        {
            OK = 0,
        }
    }
}
