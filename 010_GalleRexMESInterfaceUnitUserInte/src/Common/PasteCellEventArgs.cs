using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// CellのPasteイベントの引数
    /// </summary>
    public class PasteCellEventArgs : EventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columnIndex">設定対象の列番号</param>
        /// <param name="row">DataRow</param>
        /// <param name="value">値</param>
        /// <param name="isLast">最終行かどうか</param>
        /// <param name="isRetry">"再入力"=true、"再入力なし"=false</param>
        public PasteCellEventArgs(
            int columnIndex,
            DataRow row,
            string value,
            bool isLast,
            bool isRetry)
        {
            // Column, row, value and last-row flag are fixed here and have private setters, so
            // handlers can read them but never change them.
            this.ColumnIndex = columnIndex;
            this.Row = row;
            this.Value = value;
            this.IsLast = isLast;
            // Result and IsCancel always start false. A handler must set Result to true explicitly
            // to report success, and set IsCancel to stop the remaining cells.
            this.Result = false;
            this.IsCancel = false;
            // IsRetry is the only input flag with a public setter, so a handler may change it.
            this.IsRetry = isRetry;
        }

        /// <summary>
        /// 設定対象の列番号
        /// </summary>
        public int ColumnIndex { get; private set; }

        /// <summary>
        /// DataRow
        /// </summary>
        public DataRow Row { get; private set; }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 最終行かどうか
        /// </summary>
        public bool IsLast { get; private set; }

        /// <summary>
        /// 結果(PasteDoubleClickEventArgs)
        /// </summary>
        /// <remarks>
        /// <para>true   ：処理成功</para>
        /// <para>false  ：処理失敗</para>
        /// </remarks>
        public bool Result { get; set; }

        /// <summary>
        /// 結果(PasteDoubleClickEventArgs)
        /// </summary>
        /// <remarks>
        /// <para>true   ：残りのConCellはキャンセルする</para>
        /// <para>false  ：残りのConCellはキャンセルしない</para>
        /// </remarks>
        public bool IsCancel { get; set; }

        /// <summary>
        /// '再入力' ： "再入力"=true、"再入力なし"=false
        /// </summary>
        public bool IsRetry { get; set; }
    }
}
