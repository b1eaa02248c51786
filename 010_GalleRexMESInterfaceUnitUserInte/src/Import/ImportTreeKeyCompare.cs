/*
 * Lets dictionaries and sets treat two ImportTreeKey values as the same key when their Category,
 * ID, ParentCategory and ParentID all match. Equals compares the four members pairwise, and
 * GetHashCode hashes a value built from those same four members.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// ツリーノード情報をキーとcategory,id,parentcategory,parentidを比較するための比較子です。
    /// </summary>
    public class ImportTreeKeyCompare : IEqualityComparer<ImportTreeKey>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportTreeKeyCompare()
        {
        }
        #region IEqualityComparer<ImportTreeKey> メンバー

        /// <summary>
        /// 指定したオブジェクトが等しいかどうかを判定します。
        /// </summary>
        /// <param name="x">比較対象のツリーノード情報のキー</param>
        /// <param name="y">比較対象のツリーノード情報のキー</param>
        /// <returns>指定したオブジェクトが等しい場合は true、等しくない場合は false</returns>
        public bool Equals(ImportTreeKey x, ImportTreeKey y)
        {
            // category,id,parentcategory,parentidの組が等しい場合に等とみなす
            bool ret = x.Category == y.Category
                && x.ID == y.ID
                && x.ParentCategory == y.ParentCategory
                && x.ParentID == y.ParentID;

            // Both keys must be non-null, because each member is read from x and y without a null
            // check.
            return ret;
        }
        /// <summary>
        /// 指定したオブジェクトのハッシュコードを返します。
        /// </summary>
        /// <param name="obj">ハッシュコードを返す対象の ImportTreeKey</param>
        /// <returns>指定したオブジェクトのハッシュコード</returns>
        public int GetHashCode(ImportTreeKey obj)
        {
            // The four members are joined with + and the result is hashed. Equal keys therefore
            // always give equal hashes, while different keys may still share a hash.
            return (obj.Category + obj.ID + obj.ParentCategory + obj.ParentID).GetHashCode();
        }


        #endregion


    }
}
