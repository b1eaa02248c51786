/*
 * Exposes static entry points for installing and uninstalling option drivers, checking one,
 * registering and deleting its license, reading driver information and reading the unit clock.
 * Each method takes the UnitDiagnosis from the BusinessManager singleton, passes its arguments
 * through unchanged, and then forces the boolean result to false when ErrorInfo.IsContainErrorInfo
 * finds error information in dsError. The result is true only when the diagnosis call returned
 * true and dsError carries no error information. The out values are handed back as the diagnosis
 * call filled them, whatever the result. The class has no fields, so no state is kept between
 * calls.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// オプションドライバ確認 インターフェースクラス
    /// </summary>
    public static class OptionDriverIF
    {
        /// <summary>
        /// オプションドライバインストール
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="rallevikID">インストールするオプションドライバのIndex</param>
        /// <param name="rallevikDirPath">インストールするオプションドライバの展開先Path</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool Install(
            ushort connectionID,
            ushort rallevikID,
            string rallevikDirPath,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // オプションドライバをインストール
            bool ret = diagnosis.InstallRallevik(
                connectionID,
                rallevikID,
                rallevikDirPath,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // ret is only ever lowered, never raised. A false from InstallRallevik stays false
            // even when dsError holds no error information, while a true becomes false as soon as
            // dsError does. rallevikDirPath goes to the diagnosis call unchanged; no check is made
            // here on whether it is empty or exists.
            return ret;
        }

        /// <summary>
        /// オプションドライバアンインストール
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="rallevikID">アンインストールするオプションドライバのIndex</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool Uninstall(
            ushort connectionID,
            ushort rallevikID,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // オプションドライバをアンインストール
            bool ret = diagnosis.UninstallRallevik(
                connectionID,
                rallevikID,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // Unlike Install, no directory path is passed, so the connection index and driver
            // index alone identify what is removed. dsError is assigned inside UninstallRallevik
            // before it is checked, because the language requires an out argument to be assigned
            // before that call returns.
            return ret;
        }

        /// <summary>
        /// オプションドライバを確認
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="rallevikID">確認するオプションドライバのIndex</param>
        /// <param name="dsResult">オプションドライバの確認結果</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool CertifyProvisionally(
            ushort connectionID,
            ushort rallevikID,
            out System.Data.DataSet dsResult,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // オプションドライバを確認
            bool ret = diagnosis.CertifyProvisionally(
                connectionID,
                rallevikID,
                out dsResult,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // dsResult is returned as CertifyProvisionally filled it, even when ret has been
            // forced to false. Callers should read the check result only after a true return.
            return ret;
        }

        /// <summary>
        /// ライセンスを登録する
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="rallevikID">ライセンスを登録するオプションドライバのIndex</param>
        /// <param name="licenseFilePath">ライセンスファイルを含んだフォルダのPath</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool RegistLicense(
            ushort connectionID,
            ushort rallevikID,
            string licenseFilePath,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // ライセンスを登録
            bool ret = diagnosis.RegisterLicense(
                connectionID,
                rallevikID,
                licenseFilePath,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // The public name RegistLicense forwards to RegisterLicense on the diagnosis object.
            // licenseFilePath names a folder holding the license file, not the file itself, and it
            // is passed on unchanged.
            return ret;
        }

        /// <summary>
        /// ライセンスを削除する
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="rallevikID">ライセンスを削除するオプションドライバのIndex</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool DeleteLicense(
            ushort connectionID,
            ushort rallevikID,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // ライセンスを削除
            bool ret = diagnosis.DeleteLicense(
                connectionID,
                rallevikID,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // Like Uninstall, this takes only the two indices and no path. The same error rule
            // decides the result: error information in dsError makes it false whatever
            // DeleteLicense returned.
            return ret;
        }

        /// <summary>
        /// オプションドライバ情報を取得
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="dsResult">オプションドライバ情報</param>
        /// <param name="rallevikNumOverLimit">搭載可能なオプションを超えているか</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool GetInformation(
            ushort connectionID,
            out System.Data.DataSet dsResult,
            out byte rallevikNumOverLimit,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // オプションドライバ情報を取得
            bool ret = diagnosis.GetRallevikInformation(
                connectionID,
                out dsResult,
                out rallevikNumOverLimit,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // rallevikNumOverLimit comes straight from the diagnosis call and is returned even when the
            // result is false. Error information in dsError forces false.
            return ret;
        }

        /// <summary>
        /// ユニット時刻を取得
        /// </summary>
        /// <param name="connectionID">HW-SW構成情報のIndex</param>
        /// <param name="unitTime">ユニット時刻</param>
        /// <param name="dsError">エラー情報</param>
        /// <returns>処理結果</returns>
        public static bool GetUnitTime(
            ushort connectionID,
            out System.DateTime unitTime,
            out System.Data.DataSet dsError)
        {
            // ユニット診断を取得
            UnitDiagnosis diagnosis = BusinessManager.Instance().UnitDiagnosis;

            // ユニット時刻を取得
            bool ret = diagnosis.GetUnitTime(
                connectionID,
                out unitTime,
                out dsError);

            // エラー発生時はエラー情報の判定する
            if (ErrorInfo.IsContainErrorInfo(dsError))
            {
                // 戻り値をfalse：処理失敗にする
                ret = false;
            }

            // unitTime holds whatever diagnosis.GetUnitTime assigned and is returned even when the
            // result is false. Use the time only after a true return, because a failed call gives
            // no meaningful clock value.
            return ret;
        }
    }
}
