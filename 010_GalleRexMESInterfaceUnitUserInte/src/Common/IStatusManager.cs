using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ステータスバー管理が実装するインタフェースです。
    /// </summary>
    public interface IStatusManager
    {
        /// <summary>
        /// ステータスバーの情報を設定する。
        /// </summary>
        /// <param name="statusBarKind">ステータスバーの種類。</param>
        /// <param name="groupInfoList">項目の情報(グループ情報)のリスト</param>
        /// <param name="supportVisibleChange">Visibleの変更にサポートするかどうか。</param>
        void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange);

        /// <summary>
        /// ステータスを設定する。
        /// </summary>
        /// <param name="infoArray">ステータス情報の配列。</param>
        void SetStatus(StatusInfo[] infoArray);

    }
}
