/*
 * Adds two device-tag-component rules to the generic per-column CSV checks of SingleBase.
 * SetReferenceColumns registers DATA_TYPE as the column referred to by LENGTH, and
 * CheckReferenceSetting tests the current row's DATA_TYPE when the column being checked is LENGTH.
 * CheckUnique replaces the base check for COMPONENT_NO with a check on the TAG NO and COMPONENT NO
 * pair, passing m_keyInfoList by reference to the shared CheckUnique overload. InitSingleProcess
 * empties that set for each new processing unit.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// デバイスタグ構成要素情報.ＣＳＶ 管理クラス
    /// </summary>
    class SingleDeviceTagComponent : SingleBase
    {
        #region 定数

        #region キーの識別情報(JPNパッチ対応用)

        /// <summary>
        /// Texts compared with the DATA_TYPE cell; == on strings is exact and case-sensitive, so
        /// "unicode" does not match.
        /// </summary>
        private const string UNICODE = "UNICODE";
        private const string SJIS    = "SJIS";

        #endregion

        #endregion

        #region メンバ変数 

        /// <summary>
        /// キー情報リスト
        /// </summary>
        /// <remarks>
        /// タグ№と構成要素№を含む文字列
        /// </remarks>
        private HashSet<string> m_keyInfoList = new HashSet<string>();

        #endregion

        #region メソッド 



        /// <summary>
        /// 処理単位の初期化
        /// </summary>
        /// <param name="fid">処理対象ＦＩＤ</param>
        internal override void InitSingleProcess(CSVExDefine.FID fid)
        {
            base.InitSingleProcess(fid);
            // Clearing here keeps pairs seen in an earlier processing unit from counting as
            // duplicates in this one.
            m_keyInfoList.Clear();
        }

        /// <summary>
        /// 参照カラムの設定
        /// </summary>
        internal override void SetReferenceColumns()
        {
            base.SetReferenceColumns();

            // LENGTH gets a single referenced column, and CheckReferenceSetting reads only index 0
            // of this array.
            AddReferenceColumns(
                CSVExDefine.CID.DEVICE_TAG_COMPONENT__LENGTH,
                new CSVExDefine.CID[] { CSVExDefine.CID.DEVICE_TAG_COMPONENT__DATA_TYPE });
        }

        /// <summary>
        /// 参照カラムに対するチェック実装
        /// </summary>
        /// <returns>チェック結果(true:正常,false:異常)</returns>
        protected override bool CheckReferenceSetting()
        {
            bool baseRet = false;
            List<CSVExDefine.CID> referInfo;
            // A column with no registered reference columns returns false at once.
            baseRet = m_refColumns.TryGetValue(m_columnID, out referInfo);

            if (baseRet)
            {
                // For LENGTH the first referenced column is DATA_TYPE; a null cell gives null,
                // which matches neither constant.
                string referVal = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[referInfo[0]]);
                CSVExDefine.CID controlID = m_columnID;
                if (controlID == CSVExDefine.CID.DEVICE_TAG_COMPONENT__LENGTH)
                {
                    // 文字長があるのに、データ型が"UNICODE"or"SJIS"以外ならエラー扱い
                    if( (UNICODE == referVal) ||
                        (SJIS    == referVal))
                    {
                        // Trace for LENGTH: DATA_TYPE "UNICODE" or "SJIS" gives false; any other
                        // text, empty or null included, leaves true.
                        baseRet = false;
                    }
                }
                else
                {
                    // Any registered column other than LENGTH gives false.
                    baseRet = false;
                }
            }
            return baseRet;
        }

        /// <summary>
        /// 一意キーのチェック実装
        /// </summary>
        /// <returns>チェック結果(true:OK,false:NG)</returns>
        /// <remarks>
        /// タグ№に対する構成要素№の制約があるため、
        /// WF用の構成要素№時だけ特殊なチェックを行う
        /// </remarks>
        internal override bool CheckUnique()
        {
            bool ret = false;

            CSVExDefine.CID controlID = m_columnID;
            // チェックするキーの組み合わせをセットアップ
            if (controlID == CSVExDefine.CID.DEVICE_TAG_COMPONENT__COMPONENT_NO)
            {
                // タグ№と構成要素№の組み合わせをチェックする
                List<string> csvDataList = new List<string>() {
                        m_csvDataRow.Field<string>("TAG NO"),
                        m_csvDataRow.Field<string>("COMPONENT NO")};
                // Both values go into one key list, tag number first; m_keyInfoList is passed by
                // ref and keeps its contents across rows of the unit.
                ret = CheckUnique(csvDataList, ref m_keyInfoList);
            }
            else
            {
                ret = base.CheckUnique();
            }

            return ret;
        }

        #endregion
    }
}
