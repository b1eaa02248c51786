/*
 * Manages the security category, which spans two tables, security settings and registered users,
 * each reached through its own accessor from ProjectDataManager. InitializeData without arguments
 * builds one default security row and one default user and replaces both tables, while the DataSet
 * overload replaces them from loaded data. ChangeID, OptimaizeData and the check methods all work
 * on the list from GetUsersValidData(0), and changed users are written back by replacing the whole
 * users table. Check errors collect in the inherited m_errorInfo, which CheckData and
 * CheckDuplicateName clear first.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// カテゴリ：「セキュリティー設定」のヘルパークラスです。
    /// </summary>
    class SecurityHelper : CategoryHelper
    {
        #region メンバー変数
        /// <summary>
        /// セキュリティーアクセサークラスを保持するメンバー変数
        /// </summary>
        private SecurityAccessor m_securityAccessor;

        /// <summary>
        /// ユーザーアクセサークラスを保持するメンバー変数
        /// </summary>
        private UsersAccessor m_usersAccessor;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDataManager">プロジェクトデータ管理クラス</param>
        public SecurityHelper(ProjectDataManager projectDataManager)
            :
            base(projectDataManager)
        {
            m_securityAccessor = projectDataManager.SecurityAccessor;
            m_usersAccessor = projectDataManager.UsersAccessor;
        }
        #endregion

        #region 基本クラスオーバーライドメソッド
        /// <summary>
        /// プロジェクトデータを初期化する
        /// </summary>
        public override void InitializeData()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(this.CreateInitializedSecurityData());
            // Both default tables go into one dataset, and each accessor's ReplaceAllData takes
            // its own table from it by name.
            ds.Tables.Add(this.CreateInitializedUserData());
            this.InitializeData(ds);
        }

        /// <summary>
        /// プロジェクトデータを初期化する
        /// </summary>
        /// <param name="ds">データセット</param>
        public override void InitializeData(DataSet ds)
        {
            // Each accessor uses only its own table; with the default flag, a table missing from
            // the dataset is deleted.
            m_securityAccessor.ReplaceAllData(ds);
            m_usersAccessor.ReplaceAllData(ds);
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// ユーザーカテゴリー情報を取得する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool GetSecurityData(out DataTable dt)
        {
            dt = m_securityAccessor.GetAllData();
            return true;
        }

        /// <summary>
        /// セキュリティーを設定する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool SetSecurityData(DataTable dt)
        {
            m_securityAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// ユーザー登録情報を取得する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool GetUserData(out DataTable dt)
        {
            // Reads users with key 0, the same value the check and ID methods pass to
            // GetUsersValidData.
            dt = m_usersAccessor.GetDataByKey(0);
            return true;
        }

        /// <summary>
        /// ユーザー登録情報を取得する
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool GetUserData(ushort userID, out DataTable dt)
        {
            dt = m_usersAccessor.GetDataByKey(userID);
            return true;
        }

        /// <summary>
        /// ユーザー登録を設定する
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        public bool SetUserData(DataTable dt)
        {
            m_usersAccessor.SetData(dt);
            return true;
        }

        /// <summary>
        /// ユーザー情報の追加する
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        /// <returns>処理結果（True=正常、False=異常）</returns>
        public bool AddNewData(out ushort userID)
        {
            // With no leading keys, GetNewID returns the lowest unused user ID starting from 1,
            // and the new user is then stored under that ID with a blank name and password.
            userID = m_usersAccessor.GetNewID(new ushort[] { })[0];
            AddNewUserData(userID);
            return true;
        }


        public override bool ChangeID(List<ChangedIDInfo> changedIDInfos)
        {
            // IDを変更する。
            List<UsersColumnsData> dt = GetUsersValidData(0);
            // The wrappers are shared by both lists, so the ID changes made through userDatas are
            // exactly what ReplaceAllDataFromColumnsData writes back.
            List<ColumnsData> userDatas = dt.ToList <ColumnsData>();
            ChangeIDOfColumnsData(changedIDInfos, userDatas);
            ReplaceAllDataFromColumnsData(m_usersAccessor, userDatas);

            return true;
        }

        public override bool OptimaizeData()
        {
            // ユーザー情報を最適化する
            List<UsersColumnsData> dt = GetUsersValidData(0);
            List<ColumnsData> userDatas = dt.ToList<ColumnsData>();
            // Each user is optimized first, then the users are renumbered 1, 2, 3 in list order;
            // the renumbered objects are the same ones held in userDatas, so the replacement
            // stores the new IDs.
            OptimizeOfColumnsData(userDatas);
            //ユーザーＩＤを最適化する
            ChangeuserID(dt);
            ReplaceAllDataFromColumnsData(m_usersAccessor, userDatas);
            return true;
        }

        /// <summary>
        /// ユーザー情報を削除出来るかどうかの可否をチェックする
        /// </summary>
        /// <param name="userID">ユーザーIDの配列</param>
        /// <returns>削除出来る＝TRUE、削除出来ない＝False</returns>
        public bool CheckDeleteingUserData(ushort[] userID)
        {
            List<UsersColumnsData> ud = GetUsersValidData(0);
            // Deleting must leave at least one user: with 3 valid users, removing 2 leaves 1 and
            // is allowed, while removing 3 leaves 0 and is refused.
            return ud.Count - userID.Length >= 1;
        }
        public override bool CheckData()
        {
            bool rt = true;
            // m_errorInfo is cleared first so the result reflects only this run.
            m_errorInfo.Initialize();

            // 全部Validion Checkをする
            rt &= CheckUser(userData => { return userData.CheckValidity(); });

            // The &= operator does not short-circuit, so the duplicate-name check still runs and
            // records its errors after a validity failure.
            List<UsersColumnsData> dt = GetUsersValidData(0);

            //ユニークネームのチェック。
            rt &= CheckDuplicateNameData(dt.ToList<ColumnsData>());

            return rt;
        }
        public bool CheckDuplicateName()
        {
            bool rt = true;
            m_errorInfo.Initialize();

             //ユニークネームのチェック。
            List<ColumnsData> userData = GetUsersValidData(0).ToList<ColumnsData>();
            // Only the duplicate-name rule runs here, after the earlier errors are cleared.
            if (!CheckDuplicateNameData(userData))
            {
                rt = false;
            }

            return rt;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データベースへの格納データを作成する
        /// </summary>
        /// <returns>データテーブル</returns>
        private DataTable CreateInitializedSecurityData()
        {
            DataTable dt;
            m_securityAccessor.GetTableStructure(out dt);
            DataRow dr = dt.NewRow();

            SecurityColumnsData sec = new SecurityColumnsData(dr);
            // The default security row has authentication switched on; its other columns are not
            // set here.
            sec.AuthenticationFlg = (ushort) TypeOfConstants.Security.On;

            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// データベースへの格納データを作成する
        /// </summary>
        /// <returns>データテーブル</returns>
        private DataTable CreateInitializedUserData()
        {
            DataTable dt;
            m_usersAccessor.GetTableStructure(out dt);
            DataRow dr = dt.NewRow();

            UsersColumnsData ud = new UsersColumnsData(dr);
            // The initial project holds one fixed default user with ID 1 and order 1, so the users
            // table starts with an entry.
            ud.UserId = 1;
            ud.UserName = "RD81MES96";
            ud.Password = "DEFAULT_PASSWORD";
            ud.Order = 1;
            ud.DeleteFlg = (ushort)TypeOfConstants.DeleteFlag.Valid;

            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// ユーザーのデータを新規登録する
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        private void AddNewUserData(ushort userID)
        {
            DataTable dt;
            m_usersAccessor.GetTableStructure(out dt);
            DataRow dr = dt.NewRow();

            UsersColumnsData ud = new UsersColumnsData(dr);
            // A new user starts with an empty name and password and order 0; SetData inserts it
            // because its ID was found unused.
            ud.UserId = userID;
            ud.UserName = string.Empty;
            ud.Password = string.Empty;
            ud.Order = 0;
            ud.DeleteFlg = (ushort)TypeOfConstants.DeleteFlag.Valid;

            dt.Rows.Add(dr);

            // 実データベースへ新規追加
            m_usersAccessor.SetData(dt);
        }

        private void ChangeuserID(List<UsersColumnsData> userDatas)
        {
            ushort i = 0;
            foreach (UsersColumnsData ud in userDatas)
            {
                // Pre-increment makes the first user 1, and the IDs follow list order with no
                // gaps.
                ud.UserId = ++i;
            }
        }
        /// <summary>
        /// 登録情報の全データをチェックする
        /// </summary>
        /// <param name="method">整合性チェック用メソッド</param>
        /// <param name="userID">チェックするユーザーID</param>
        /// <returns>処理結果（True=正常、False=異常）</returns>
        private bool CheckUser(CheckUserMethod method, ushort userID = 0)
        {
            List< UsersColumnsData> ud = GetUsersValidData(userID);

            bool rt = true;
            foreach (UsersColumnsData data in ud)
            {
                // Every user is checked; a failure sets the overall result to false and copies
                // that user's errors into the helper's list, and checking continues with the next
                // user.
                if (method(data) == false)
                {
                    rt = false;
                    m_errorInfo.Add(data.GetErrorInfo());
                }
            }
            return rt;
        }
        #endregion
        #region デリゲート
        /// <summary>
        /// 整合性チェック用メソッド型
        /// </summary>
        /// <param name="userData">ユーザー登録カテゴリー</param>
        /// <returns>True=正常終了、False=異常終了</returns>
        private delegate bool CheckUserMethod(UsersColumnsData userData);
      
        #endregion
    }
}
