namespace GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF
{
    using System.Data;
    using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;

    /// <summary>
    /// DataAccess受け口クラス
    /// </summary>
    public class DataAccessControlIf
    {
        /// <summary>
        /// MESIFUnitアクセス中断
        /// </summary>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <param name="isAbort">[IN] 中断指示(True:中断(初期値);False:中断解除)</param>
        /// <returns>関数処理結果</returns>
        public static ushort AbortMESIFUnitAccess(ref DataSet errorInfo, bool isAbort = true)
        {            
            // errorInfo is never written, and 0 is returned whatever the manager does.
            DataAccessManager.Instance.AbortMESIFUnitAccess(isAbort);
            return 0;
        }

        /// <summary>
        /// プロジェクトアクセス中断
        /// </summary>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <returns>関数処理結果</returns>
        public static ushort AbortProjectDataAccess(ref DataSet errorInfo)
        {            
            // Always returns 0; errorInfo is left unchanged.
            DataAccessManager.Instance.AbortProjectDataAccess();
            return 0;
        }

        /// <summary>
        /// サーバアクセス中断
        /// </summary>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <returns>関数処理結果</returns>
        public static ushort AbortServerAccess(ref DataSet errorInfo)
        {           
            // Always returns 0; errorInfo is left unchanged.
            DataAccessManager.Instance.AbortServerAccess();
            return 0;
        }
       
        /// <summary>
        /// MESIFUnitアクセス処理状況取得
        /// </summary>
        /// <param name="progressInfo">[OUT] 処理状況</param>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <returns>関数処理結果</returns>
        public static ushort GetProgressMESIFUnitAccess(ref DataSet progressInfo ,ref DataSet errorInfo)
        {
            // The result is the manager's code; progressInfo and errorInfo are left unchanged.
            ushort ret = DataAccessManager.Instance.GetProgressMESIFUnitAccess();
            return ret;
        }
        
        /// <summary>
        /// プロジェクトアクセス処理状況取得
        /// </summary>
        /// <param name="progressInfo">[OUT] 処理状況</param>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <returns>関数処理結果</returns>
        public static ushort GetProgressProjectDataAccess(ref DataSet progressInfo ,ref DataSet errorInfo)
        {
            // Only the manager's code is returned; the ref DataSets are not filled.
            ushort ret = DataAccessManager.Instance.GetProgressProjectDataAccess();
            return ret;
        }

        /// <summary>
        /// サーバアクセス処理状況取得
        /// </summary>
        /// <param name="progressInfo">[OUT] 処理状況</param>
        /// <param name="errorInfo">[OUT] エラー情報</param>
        /// <returns>関数処理結果</returns>
        public static ushort GetProgressServerAccess(ref DataSet progressInfo, ref DataSet errorInfo)
        {
            // Only the manager's code is returned; the ref DataSets are not filled.
            ushort ret = DataAccessManager.Instance.GetProgressServerAccess();
            return ret;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>関数処理結果</returns>
        public static ushort Initialize()
        {            
            // Always returns 0, so failures inside Initialize are only visible as exceptions.
            DataAccessManager.Instance.Initialize();
            return 0;
        }
    }
}
