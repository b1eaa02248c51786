using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// DB情報取得時に表示対象にならない場合の区分を提供する
    /// </summary>
    internal class DBInfoNotDisplayFactor
    {
        /// <summary>DBの最大レコード数</summary> 
        internal const Byte IS_OVER_RECORD_NUM = 1;
        /// <summary>既存のフィールドタイプに未対応</summary>
        internal const Byte IS_UNSUPPORT_DATA_TYPE = 1;
    }
}
