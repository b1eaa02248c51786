/*
 * Keeps a row cursor for CSV-to-project-data row objects. InitInfo rewinds to the first row,
 * GetRow fills the current row's properties through the subclass's SetProperty, and NextRow
 * advances the cursor. GetRow never advances by itself, so a loop that does not call NextRow
 * re-reads the same row. Helpers split an action number into its parameter value and its routine
 * phase.
 */
using System;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>A.5.2.1.2.＜処理Ａ＞取得したCSV情報より、各プロジェクトデータの個別情報の設定値を成形する</summary>
    internal abstract class InfoBase
    {
        /// <summary>行Index</summary>
        protected int m_nowRowIndex;
        /// <summary>行数</summary>
        protected int m_numOfRow;

        /// <summary>１行毎の情報の値を定義する</summary>
        internal abstract void SetProperty();
        /// <summary>成形した結果を初期化する</summary>
        internal virtual void InitInfo()
        {
            this.m_nowRowIndex = 0;
        }
        /// <summary>行情報の設定</summary>
        /// <returns>成否</returns>
        internal bool GetRow()
        {
            // Subclasses set the row count; with zero rows, the first call already returns false.
            if (this.m_nowRowIndex >= this.m_numOfRow)
            {
                return false;
            }

            this.SetProperty();

            return true;
        }
        /// <summary>１行分次へ</summary>
        internal void NextRow()
        {
            this.m_nowRowIndex += 1;
        }

        /// <summary>アドレス等の読み込み、業務信号(WW)はActionNo%100の値をパラメータとして登録</summary>
        /// <param name="xxActionNo">アクション番号</param>
        /// <returns>アクション番号</returns>
        protected UInt16 GetActionNo(UInt16 xxActionNo)
        {
            //アドレス等の読み込み、業務信号(WW)はActionNo%100の値をパラメータとして登録
            return (UInt16)(xxActionNo % 100);
        }

        /// <summary>アクション番号から処理区分(事前・主・事後)を取得する</summary>
        /// <param name="xxActionNo">アクション番号</param>
        /// <returns>処理区分</returns>
        protected UInt16 GetRoutineType(UInt16 xxActionNo)
        {
            UInt16 ret = 0;
            // The hundreds digit selects the phase: 45 is PRE, 145 is MAIN and 245 is POST, while
            // 300 or more leaves 0.
            if (xxActionNo < 100)
            {
                ret = (ushort)UICommon.RoutineType.PRE;
            }
            else if (xxActionNo < 200)
            {
                ret = (ushort)UICommon.RoutineType.MAIN;
            }
            else if (xxActionNo < 300)
            {
                ret = (ushort)UICommon.RoutineType.POST;
            }
            return ret;
        }
    }
}
