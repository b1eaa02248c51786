/*
 * Maps the protocol values of the project-data input/output interface onto CM and PD constants, so
 * the data access layer uses one set of names while CM and PD own the numbers. Every member is a
 * const, so its value is copied into the code that uses it at compile time, and a changed CM or PD
 * value takes effect only after recompiling.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// プロジェクトデータ入出力インタフェースの取り決め値
    /// </summary>
    internal static class Protocol
    {
        /// <summary>
        /// 処理結果(0:正常終了、1:異常終了)
        /// </summary>
        internal static class ERROR
        {
            /// <summary>
            /// COMPLETE and SEQ_ERROR carry CM.Result.OK and CM.Result.NG unchanged, so results
            /// here compare directly with CM results.
            /// </summary>
            public const UInt16 COMPLETE = CM.Result.OK;
            public const UInt16 SEQ_ERROR = CM.Result.NG;
        }

        /// <summary>
        /// ファイル存在確認の異常値
        /// </summary>
        internal static class ImportExist
        {
            public const UInt16 ERR = PD.FileExist.UNKNOWN;
        }

        /// <summary>
        /// フォルダ空き確認の異常値
        /// </summary>
        internal static class EnoughCheckStatus
        {
            public const UInt16 ERR = PD.DirEmpty.UNKNOWN;
        }

        /// <summary>
        /// ツールアドインの使用用途(PD.Addin.taUse のキー)
        /// </summary>
        internal static class TAUse
        {
            /// <summary>
            /// Unlike its neighbours, tuParam is the literal 0 rather than a PD name, so it does
            /// not follow changes in PD.
            /// </summary>
            public const UInt16 tuParam = 0;
        }

        /// <summary>
        /// ユニットとのデータアクセス種別
        /// </summary>
        internal static class DataAccessFileType
        {
            /// <summary>
            /// Normal and Unit are both PD.FileType.UNIT, so the two names select the same access
            /// type.
            /// </summary>
            public const UInt16 Normal = PD.FileType.UNIT;
            public const UInt16 OneShot = PD.FileType.UNIT_ONESHOT;
            public const UInt16 Unit = PD.FileType.UNIT;
            public const UInt16 Multi = PD.FileType.TOOL;
            public const UInt16 Diagnosis = PD.FileType.DIAGNOSIS;
        }

        /// <summary>
        /// ユニットの読込み対象領域
        /// </summary>
        internal static class File_DrawerArea
        {
            /// <summary>
            /// プロジェクトファイル(unit_config.bin、tool_config.mu2)の領域
            /// </summary>
            public const Byte UpsideArea = (Byte)CM.READ_FOLDER_TYPE.PROJECT_INFO_FOLDER;
        }

        /// <summary>
        /// ユニットのファイル一覧のファイル種別
        /// </summary>
        internal static class UnitFileType
        {
            public const UInt32 Data = PD.FileTypeForUnit.UNIT;
            public const UInt32 MultiData = PD.FileTypeForUnit.TOOL;
        }
    }
}
