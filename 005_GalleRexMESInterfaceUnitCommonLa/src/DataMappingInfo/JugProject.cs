namespace CommonLayer.DataMappingInfo
{
    /// <summary>
    /// プロジェクトデータのコード判定定義
    ///     The values are the project data codes (ConstCode in the business logic layer), so a
    ///     code read from the project data compares directly with a member cast to ushort.
    /// </summary>
    public static class JugProject
    {
        /// <summary>テーブル値取得の設定状態</summary>
        public enum TableType : ushort
        {
            /// <summary>テーブル</summary>
            TABLE = 1,
            /// <summary>プロシージャ</summary>
            PROCEDURE = 2,
        }

        /// <summary>ジョブ構成種別</summary>
        public enum JobConfiguration : ushort
        {
            /// <summary>標準</summary>
            MAIN = 1,
            /// <summary>拡張</summary>
            EXTEND = 2,
        }

        /// <summary>トリガーアクセス種別</summary>
        public enum TriggerAccessType : ushort
        {
            /// <summary>汎用</summary>
            GENERAL = 1,
            /// <summary>高速(制御CPU)</summary>
            HISPEED = 2,
        }

        /// <summary>トリガー発生間隔種別</summary>
        public enum ScanIntervalMode : ushort
        {
            /// <summary>秒</summary>
            INTERVAL = 1,
            /// <summary>ミリ秒</summary>
            HIGH_SPEED = 2,
            /// <summary>シーケンススキャン</summary>
            EVERY_SCAN = 3,
        }

        /// <summary>DBバッファリング</summary>
        public enum DbBufferingMode : ushort
        {
            /// <summary>無し</summary>
            NONE = 0,
            /// <summary>バッファ1</summary>
            BUFFER1 = 1,
            /// <summary>バッファ2</summary>
            BUFFER2 = 2,
        }

        /// <summary>トリガー組み合わせ種別</summary>
        public enum TriggerCombinationMode : ushort
        {
            /// <summary>単体トリガー</summary>
            SINGLE = 1,
            /// <summary>複数トリガー</summary>
            MULTIPLE = 2,
            /// <summary>条件ジョイン</summary>
            COMBINATION = 3,
            /// <summary>条件先行付き複数トリガー</summary>
            PRE_TRIGGER = 4,
        }

        /// <summary>複数条件判定種別</summary>
        public enum MergeMode : ushort
        {
            /// <summary>and指定</summary>
            ALL = 1,
            /// <summary>or指定</summary>
            ANY = 2,
        }

        /// <summary>監視対象種別</summary>
        public enum MonitoringTargetMode : ushort
        {
            /// <summary>トリガー監視対象のみ</summary>
            ONLY_TRIGER = 1,
            /// <summary>ジョブの全データ</summary>
            ALL_DATA = 2,
        }

        /// <summary>異常時動作種別</summary>
        public enum RoutineMode : ushort
        {
            /// <summary>メイン処理開始</summary>
            MAIN = 1,
            /// <summary>ポスト処理開始</summary>
            POST = 2,
            /// <summary>ジョブ終了</summary>
            END = 3,
        }

        /// <summary>ジョブ通知種別</summary>
        public enum JobNoticeMode : ushort
        {
            /// <summary>プリ処理失敗</summary>
            FAILED_PRE = 1,
            /// <summary>メイン処理失敗</summary>
            FAILED_MAIN = 2,
            /// <summary>ポスト処理失敗</summary>
            FAILED_POST = 3,
            /// <summary>DBバッファリング</summary>
            DBBUFFERING = 4,
        }

        /// <summary>ジョブ通知番号(通知種別ごとに1から)</summary>
        public enum JobNoticeNo : ushort
        {
            /// <summary>プリ処理失敗 通知1</summary>
            FAILED_PRE_1 = 1,
            /// <summary>プリ処理失敗 通知2</summary>
            FAILED_PRE_2 = 2,
            /// <summary>メイン処理失敗 通知1</summary>
            FAILED_MAIN_1 = 1,
            /// <summary>メイン処理失敗 通知2</summary>
            FAILED_MAIN_2 = 2,
            /// <summary>DBバッファリング 通知</summary>
            FAILED_DB = 1,
            /// <summary>ポスト処理失敗 通知1</summary>
            FAILED_POST_1 = 1,
            /// <summary>ポスト処理失敗 通知2</summary>
            FAILED_POST_2 = 2,
        }

        /// <summary>トリガー条件種類</summary>
        public enum TriggerMode : ushort
        {
            /// <summary>数値指定</summary>
            VALUE_MONITORING = 1,
            /// <summary>定時間</summary>
            TIME_ALARM = 2,
            /// <summary>周期</summary>
            STEADY_CYCLE = 3,
            /// <summary>ユニット状態</summary>
            WATCHING_MODULE = 4,
            /// <summary>待合せ</summary>
            HAND_SHAKE = 5,
            /// <summary>値変化</summary>
            VALUE_CHANGE = 6,
        }

        /// <summary>周期種別</summary>
        public enum CycleMode : ushort
        {
            /// <summary>タイマー</summary>
            TIMER_CYCLE = 1,
            /// <summary>指定間隔</summary>
            INTERVAL_CYCLE = 2,
        }

        /// <summary>ユニット状態</summary>
        public enum UnitStateMode : ushort
        {
            /// <summary>MESインタフェースユニット</summary>
            MESIF_MODULE = 1,
            /// <summary>制御CPU</summary>
            CONTROL_CPU = 2,
        }

        /// <summary>比較指定</summary>
        public enum CompareMode : ushort
        {
            /// <summary>一致</summary>
            EQUAL = 1,
            /// <summary>不一致</summary>
            NOT_EQUAL = 2,
            /// <summary>大きい</summary>
            OVER_THAN = 3,
            /// <summary>小さい</summary>
            UNDER_THAN = 4,
            /// <summary>以上</summary>
            OVER_THAN_EQUAL = 5,
            /// <summary>以下</summary>
            UNDER_THAN_EQUAL = 6,
        }

        /// <summary>指定間隔単位</summary>
        public enum IntervalTimeMode : ushort
        {
            /// <summary>秒</summary>
            SECOND = 1,
            /// <summary>分</summary>
            MINUTE = 2,
            /// <summary>時間</summary>
            HOUR = 3,
        }

        /// <summary>MESインタフェースユニットの状態変化</summary>
        public enum MesifMode : ushort
        {
            /// <summary>運用停止</summary>
            STOP = 1,
            /// <summary>運用中</summary>
            RUN = 2,
            /// <summary>運用一時停止</summary>
            PAUSE = 3,
        }
    }
}
