/*
 * Passes SQL template work through to the SqlTemplateObject of CommonManager.Instance().
 * getTemplate sets the unit version and builds the templates for a job, routine type and action.
 * The other getters then read lists, sizes and flags from that same object, so they reflect
 * whatever the last build left there. CreateChashData also works on that object, building a cache
 * from base data.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// SQLテンプレートデータのインターフェースクラス
    /// </summary>
    public static class SQLTemplateIf
    {
        #region SQLテンプレート作成
        /// <summary>
        /// SQLテンプレートの作成を行います。
        /// </summary>
        /// <param name="jobId">ジョブID</param>
        /// <param name="routineTypeCode">機能種別</param>
        /// <param name="actionId">動作回数</param>
        /// <param name="baseData">データベース元データ</param>
        public static bool getTemplate(ushort jobId, 
                                       ushort routineTypeCode,
                                       ushort actionId,
                                       DataSet baseData,
                                       out List<string> templateList,
                                       ushort unitVer = 0)
        {
            // templateList starts as an empty list, so callers get a non-null list even when the
            // build fails.
            templateList = new List<string>();

            #region CommonManagerからSQLテンプレートを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // UnitVersion must be set before CreateTemplate so the build uses it. The value stays
            // on the shared object, and the default 0 replaces any earlier setting.
            sqlTemplate.UnitVersion = unitVer;
            bool result = sqlTemplate.CreateTemplate(jobId, routineTypeCode, actionId, baseData);
            if (result == true)
            {
                // When the build fails, the empty list assigned at the start is what the caller
                // receives.
                templateList = sqlTemplate.TemplateList;
            }
            #endregion
            return result;
        }
        #endregion

        #region テンプレート要素取得
        /// <summary>
        /// テンプレート要素取得
        /// </summary>
        /// <param name="mainElmList">メイン要素リスト</param>
        /// <param name="whereElmList">条件要素リスト</param>
        /// <param name="elementSize">要素サイズ合計</param>
        public static void getElement(out List<string> mainElmList,
                                     out List<string> whereElmList,
                                     out decimal elementSize)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // These three outputs describe the last template build, so read them after getTemplate
            // has succeeded.
            elementSize = sqlTemplate.ElementSize;
            mainElmList = sqlTemplate.MainList;
            whereElmList = sqlTemplate.ElementList;
            #endregion
        }
        #endregion

        #region マルチインサート用テンプレート要素取得
       /// <summary>
       /// マルチインサート用テンプレート要素取得
       /// </summary>
       /// <param name="minsertElmList">マルチインサートの定義(インサートの前半部のSQL)</param>
        public static void getMultiInsertElement(out string minsertElmList)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // This is a plain read of a value already on the template object; nothing is built
            // here.
            minsertElmList = sqlTemplate.MultiInsertElmList;

            #endregion
        }
        #endregion

        #region SQL文の全体の長さを取得
        /// <summary>
        /// SQLテンプレートのSQL文字列の全体の長さを取得します。
        /// </summary>       
        /// <param name="SqlTotalLength">SQL文の全体の長さ</param>
        public static void getSqlTotalLength(out decimal SqlTotalLength)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // This method only reads a total that the template object already holds; it does no
            // measuring itself.
            SqlTotalLength = sqlTemplate.SqlTotalLength;
            #endregion
        }
        #endregion

        /// <summary>
        /// SQLベース部とwhere部の長さからSQLデータフィールドに格納可能なレコードの長さを算出する
        /// </summary>
        /// <param name="sqlFieldRecordDataSize">SQLデータフィールドのレコード格納可能サイズ</param>
        public static void getSqlDataFieldRecordSize(out decimal sqlFieldRecordDataSize)
        {
           #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // The record size is taken as the object holds it; this method does no calculation of
            // its own.
            sqlFieldRecordDataSize = sqlTemplate.DataFieldRecordSize;
            #endregion
        }
     
        #region Upsert用テンプレート要素取得
        /// <summary>
        /// 2012年6月ACTF検討会議 Upsert用のSQLテンプレートを取得
        /// </summary>
        /// <param name="templateList">lmt、gmtが含まれたSQLリスト</param>
        public static void getTemplateInsert(out List<string> templateList)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // UpsertList and UpsertElmList come from the same object but are read by separate
            // calls, so both should be read after the same build.
            templateList  = sqlTemplate.UpsertList;
            #endregion
        }
        #endregion

        #region Upsert用インサートファイル要素取得
        /// <summary>
        /// 2012年6月ACTF検討会議 Upsert用要素を取得
        /// </summary>
        /// <param name="elmentList"> Upsert用要素</param>
        public static void getUpSertElement(out  List<string> elmentList)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            elmentList = sqlTemplate.UpsertElmList;
            #endregion
        }
        #endregion

        /// <summary>
        /// キャッシュ作成
        /// </summary>
        public static void CreateChashData(DataSet baseData)
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // The cache stays on the shared template object and nothing is returned, so later
            // calls on that object are what use it.
            sqlTemplate.CreateChashData(baseData);
            #endregion
        }

        #region Upsert用ISNULLチェック
        /// <summary>
        /// 2012年6月ACTF検討会議 Upsert用ISNULLチェック用の情報を取得
        /// </summary>
        /// <returns> 存在していればtrue 存在しなればfalse</returns>
        public static bool IsExistISNULL()
        {
            #region CommonManagerからSQLファイルを取得して設定
            CommonManager commonManager = CommonManager.Instance();
            Process.SQLTemplate sqlTemplate = commonManager.SqlTemplateObject;
            // The flag is read from the object's current state and reflects the last build or
            // cache step.
            return sqlTemplate.IsExistISNULL;
            #endregion
        }
        #endregion
    }
}
