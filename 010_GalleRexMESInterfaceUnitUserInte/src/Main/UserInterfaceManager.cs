/*
 * Keeps a single UserInterfaceManager, built by the static field initializer and reached through
 * Instance. The private constructor prevents other instances. The manager owns one
 * UserInterfaceParameter, and Initialize copies only InitialFile into it, so Parameter returns
 * that same object throughout.
 */
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// ユーザーインタフェースの管理
    /// </summary>
    public class UserInterfaceManager
    {
        /// <summary>
        /// UserInterfaceParameter
        /// </summary>
        private UserInterfaceParameter m_parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UserInterfaceManager() 
        {
            // The parameter object exists from construction, so Parameter is never null, even
            // before Initialize.
            m_parameter = new UserInterfaceParameter();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public void Initialize(UserInterfaceParameter parameter)
        {
            // Only InitialFile is copied, and the caller's object is not kept. A null parameter
            // throws here.
            m_parameter.InitialFile = parameter.InitialFile;
        }
       
        /// <summary>
        /// シングルトン
        /// </summary>
        public static UserInterfaceManager Instance
        {
            // The instance is created when the static field initializes, so every caller gets the
            // same object.
            get { return m_instance; }
        }

        /// <summary>
        /// パラメータ
        /// </summary>
        public UserInterfaceParameter Parameter
        {
            get { return m_parameter; }
        }       

        /// <summary>
        /// インスタンス
        /// </summary>
        private static UserInterfaceManager m_instance = new UserInterfaceManager();            
    }
}
