/*
 * Supplies the rows of the device-tag sheet by reading the DEV_TAG table through the InfoBase
 * cursor. Device tags belong to the project root, so there is exactly one directory per InitInfo.
 * Its row count is taken from the table when GetDirectory calls ChangeDirectory. SetProperty then
 * copies the columns of the current row into the read-only properties, which the export code reads
 * until the next row is loaded.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ”デバイスタグ”シート情報集約クラス
    /// </summary>
    internal class InfoDeviceTag : InfoBase
    {
        internal string TagName
        {
            get;
            private set;
        }

        internal string Comment
        {
            get;
            private set;
        }

        internal UInt16 ReadOnlyFlg
        {
            get;
            private set;
        }

        internal UInt16 ArrayFlg
        {
            get;
            private set;
        }

        internal UInt16 ArraySize
        {
            get;
            private set;
        }

        internal UInt16 ArrayTypeCode
        {
            get;
            private set;
        }

        internal UInt16 ArrayBlockFlg
        {
            get;
            private set;
        }

        internal Decimal ArrayBlockSize
        {
            get;
            private set;
        }

        internal UInt16 Order
        {
            get;
            private set;
        }

        /// <summary>
        /// 【オーバーライド】情報取得メソッドを呼び出せるようにクラスを初期化する
        /// 情報取得メソッドを何回も呼び出す場合、そのたびに呼び出して初期化を行う
        /// 【デバイス】ルートフォルダには物理的にプロジェクトファイルしかない
        /// </summary>
        /// <param name="projectData"></param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            // Exactly one directory, so GetDirectory succeeds once and returns false after the
            // first NextDirectory.
            m_numOfDir = 1;
        }

        /// <summary>
        /// 【オーバーライド】ディレクトリを変更
        ///  デバイスタグシートはルートフォルダにくっついているため変更する意味がない
        /// </summary>
        /// <returns></returns>
        internal override string ChangeDirectory()
        {
            // The row count is captured here, not in InitInfo, so GetRow only works after
            // GetDirectory. Rows added to DEV_TAG afterwards are not visited.
            m_numOfRow = m_projectData.Tables["DEV_TAG"].Rows.Count;

            return MakeRelativePathRoot();
        }

        /// <summary>
        /// プロパティセット（１レコード毎に呼び出される）
        /// </summary>
        internal override void SetProperty()
        {
            // Rows are read by table position, so the output follows the table order, not ODR; ODR
            // is only copied into Order.
            DataRowCollection rowValue = m_projectData.Tables["DEV_TAG"].Rows;

            // ToString on a DBNull gives "", so an empty tag name or comment becomes an empty
            // string. The Field<UInt16> reads below throw on DBNull instead.
            this.TagName = rowValue[m_nowRowIndex]["TG_NM"].ToString();

            this.Comment = rowValue[m_nowRowIndex]["CMMNT"].ToString();

            this.ReadOnlyFlg = rowValue[m_nowRowIndex].Field<UInt16>("RD_OLY_FG");

            this.ArrayFlg = rowValue[m_nowRowIndex].Field<UInt16>("ARY_FG");

            this.ArraySize = rowValue[m_nowRowIndex].Field<UInt16>("ARY_SZ");

            this.ArrayTypeCode = rowValue[m_nowRowIndex].Field<UInt16>("ARY_TYP_CD");

            this.ArrayBlockFlg = rowValue[m_nowRowIndex].Field<UInt16>("ARY_BLK_FG");

            // The block size is read as Decimal, while the other numeric columns are UInt16, so
            // the column must hold a decimal value.
            this.ArrayBlockSize = rowValue[m_nowRowIndex].Field<Decimal>("ARY_BLK_SZ");

            this.Order = rowValue[m_nowRowIndex].Field<UInt16>("ODR");
        }
    }
}
