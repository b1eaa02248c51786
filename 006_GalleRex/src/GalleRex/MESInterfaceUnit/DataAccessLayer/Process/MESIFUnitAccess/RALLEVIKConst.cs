using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// 機能拡張ドライバ定数を提供する
    /// </summary>
    internal class RALLEVIKConst
    {
        /// <summary>機能拡張ドライバ格納先サブフォルダ</summary>
        internal const string SUBFORDER = @"\sub";
        /// <summary>機能拡張ドライバ名</summary>
        internal const string OPDFILE = "driver.out";
        /// <summary>機能拡張ドライババージョン情報格納バージョン</summary>
        internal const string OPDVERFILE = "version.txt";
        /// <summary>機能拡張ドライバパス（ツールPC上）</summary>
        internal const string TOOL_OPDPATH = @"{0}\{1:000}\{2}";
        /// <summary>機能拡張ドライバパス（ユニット上）</summary>
        internal const string UNIT_OPDPATH = @"/SD/OPDTMP/{0:000}/{1}";
        /// <summary>機能拡張ドライバサブフォルダパス（ユニット上）</summary>
        internal const string UNIT_OPDSUBPATH = @"/SD/OPDTMP/{0:000}/Sub/{1}";
        /// <summary>ライセンスパス（ユニット上）</summary>
        internal const string UNIT_LICPATH = @"/SD/LICTMP/{0}";
        /// <summary>機能拡張ドライバライセンスファイル名</summary>
        internal const string UNIT_LICFILE = "lic.v2c";
        /// <summary>機能拡張ドライバ言語コード長</summary>
        internal const UInt16 LANG_CODE_LEN = 8;
    }
}
