/*
 * Keeps one process-wide table of status bar visibility flags, keyed first by a screen kind and
 * then by a group kind. GetInstance returns the single instance built when the type initializes,
 * so every screen reads and writes the same flags. SetVisible creates entries on demand, and
 * GetVisible returns false for any pair never set, so callers need no registration step before
 * asking. The StatusBarKind constants name the screen kinds, but both methods accept any ushort.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// StatusBarを存在させる処理毎にinstanceを持たせるManager
    /// </summary>
    public sealed class StatusBarVisibleManager
    {
        /// <summary>
        /// StatusBarを存在させるScreen種別
        /// </summary>
        internal static class StatusBarKind
        {
            /// <summary>スクリーン種別：未設定</summary>
            internal const ushort NotSet = 0;
            /// <summary>スクリーン種別：ジョブ概要</summary>
            internal const ushort JobSummary = 1;
            /// <summary>スクリーン種別：ジョブ設定</summary>
            internal const ushort JobSetting = 2;
            /// <summary>スクリーン種別：デバイスタグ概要</summary>
            internal const ushort DeviceTagSummary = 3;
            /// <summary>スクリーン種別：デバイスタグ設定</summary>
            internal const ushort DeviceTagSetting = 4;
            /// <summary>スクリーン種別：アクセステーブル設定</summary>
            internal const ushort AccessTableSetting = 5;
            /// <summary>スクリーン種別：変数設定</summary>
            internal const ushort VariableSetting = 6;
            /// <summary>スクリーン種別：動作設定/DBリンク起動</summary>
            internal const ushort ActionDBCom = 7;
        }

        /// <summary>インスタンス生成処理。</summary>
        private static StatusBarVisibleManager m_instance = new StatusBarVisibleManager();

        /// <summary>見える/見えないの設定保有</summary>
        private Dictionary<ushort, Dictionary<ushort, bool>> m_visibleMapForStatusBarKind;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StatusBarVisibleManager()
        {
            // The outer map starts empty, and inner maps are created only by SetVisible, so
            // entries exist only for pairs that were set.
            m_visibleMapForStatusBarKind = new Dictionary<ushort, Dictionary<ushort, bool>>();
        }

        /// <summary>
        /// 自働インスタンスへの参照取得処理。<br />
        /// 
        /// ■機能概要　：　必要なインスタンスを手に入れる<br />
        /// ■アルゴリズム　：　<br />
        /// 　・内部で、static変数にインスタンスを作成しておく。<br />
        /// 　・コンストラクタは、外からインスタンスを作られることを防ぐため、privateにしておく。<br />
        /// </summary>
        /// <returns>唯一のインスタンス</returns>
        public static StatusBarVisibleManager GetInstance()
        {
            //// インスタンスへの参照取得
            return m_instance;
        }

        /// <summary>
        /// 見える/見えないを取得する
        /// </summary>
        /// <param name="statusBarKind">StatusBar種別</param>
        /// <param name="groupKind">グループ種別</param>
        /// <returns>見える/見えない</returns>
        public bool GetVisible(ushort statusBarKind, ushort groupKind)
        {
            // False is returned both for an explicit false and for an unknown screen or group
            // kind, so the two cases cannot be told apart here. Example: after SetVisible(1, 3,
            // true), GetVisible(1, 3) is true and GetVisible(1, 4) is false.
            bool ret = false;

            //// 該当StatusBar種別の登録があるか
            if (m_visibleMapForStatusBarKind.ContainsKey(statusBarKind))
            {
                Dictionary<ushort, bool> visibleMap = m_visibleMapForStatusBarKind[statusBarKind];

                //// 該当グループ種別の登録があるか
                if (visibleMap.ContainsKey(groupKind))
                {
                    //// Visibleを取得
                    ret = visibleMap[groupKind];
                }
            }

            return ret;
        }
        
        /// <summary>
        /// 見える/見えないを設定する
        /// </summary>
        /// <param name="statusBarKind">StatusBar種別</param>
        /// <param name="groupKind">グループ種別</param>
        /// <param name="visible">見える/見えない</param>
        public void SetVisible(ushort statusBarKind, ushort groupKind, bool visible)
        {
            //// 該当StatusBar種別が登録されていない場合
            if (!m_visibleMapForStatusBarKind.ContainsKey(statusBarKind))
            {
                //// 登録する
                m_visibleMapForStatusBarKind.Add(statusBarKind, new Dictionary<ushort, bool>());
            }
            // The inner map exists at this point because of the step above; setting a group that
            // is already present overwrites its flag, so the last call wins.
            Dictionary<ushort, bool> visibleMap = m_visibleMapForStatusBarKind[statusBarKind];

            //// 該当グループ種別が登録されていない場合
            if (!visibleMap.ContainsKey(groupKind))
            {
                //// 登録する
                visibleMap.Add(groupKind, visible);
            }
            else
            {
                //// Visibleを設定
                visibleMap[groupKind] = visible;
            }
        }
    }
}
