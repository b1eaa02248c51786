using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
    /// <summary>
    /// セキュリティの定数を定義しています。
    /// </summary>
    public static class SecurityCommon
    {
        /// <summary> 登録するアカウントの最大数</summary>
        public const Int32 AccountMaxCount = 16;

        /// <summary> パスワードの最小桁数</summary>
        public const Int32 PasswordMinLength = 6;
        /// <summary> パスワードの最大桁数</summary>
        public const Int32 PasswordMaxLength = 32;

        /// <summary>半角英数記号の最小値</summary>
        public const char PasswordMinChar = ' ';
        /// <summary>半角英数記号の最大値</summary>
        public const char PasswordMaxChar = '~';
    }
}
