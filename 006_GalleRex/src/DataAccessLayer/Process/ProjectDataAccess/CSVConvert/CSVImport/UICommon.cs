/*
 * Holds the code values that CSV import uses for routine types and for the default choices of the
 * device type and module type selectors.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVインポートで使用する画面共通の定義
    /// </summary>
    internal static class UICommon
    {
        /// <summary>処理区分(RTN_TYP_CD)</summary>
        internal enum RoutineType : ushort
        {
            /// <summary>
            /// RTN_TYP_CD takes the values 1 to 3; 0 is not a routine type here.
            /// </summary>
            PRE = 1,
            MAIN = 2,
            POST = 3,
        }

        /// <summary>
        /// デバイスタイプ：PLC_CPUは選択肢の先頭(既定値)の位置、
        /// ADDIN000はアドインのデバイスタイプコードの先頭
        /// </summary>
        internal enum DeviceType : ushort
        {
            PLC_CPU = 0,
            /// <summary>
            /// Add-in device type codes start at 50000, well apart from the selector position 0
            /// used for PLC_CPU.
            /// </summary>
            ADDIN000 = 50000,
        }

        /// <summary>転送元ユニット種別：既定値の選択肢の位置</summary>
        internal enum SourceModuleType : ushort
        {
            PLC_CPU = 0,
        }

        /// <summary>中継ユニット種別：既定値の選択肢の位置</summary>
        internal enum RoutedModuleType : ushort
        {
            PLC_CPU = 0,
        }

        /// <summary>目標ユニット種別：既定値の選択肢の位置</summary>
        internal enum TargetModuleType : ushort
        {
            PLC_CPU = 0,
        }

        /// <summary>異ネットワーク時中継ユニット種別：既定値の選択肢の位置</summary>
        internal enum RelayModuleType : ushort
        {
            PLC_CPU = 0,
        }
    }
}
