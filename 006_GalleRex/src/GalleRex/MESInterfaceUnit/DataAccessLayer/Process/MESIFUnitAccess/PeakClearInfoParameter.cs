using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess

{
    /// <summary>
    ///ピーク値クリアパラメータ
    /// </summary>
    class PeakClearInfoParameter
    {
        #region プロパティ

        /// <summary>
        /// 00～4C：パレット台数の把握用データ、
        /// 51～57：パレット台数以外の把握用データ、
        /// CA～EB：パレット台数以外の把握用データ、
        /// FF：全データ
        /// 0x01:Factory Diagnosis
        /// </summary>
        internal byte Type { get; set; }

        /// <summary>
        /// Job処理の把握用データ 待ち時間把握用
        /// </summary>
        internal byte SubType { get; set; }

        /// <summary>
        /// クリア対象ID
        /// </summary>
        internal byte TargetID { get; set; }

        #endregion
    }
}
