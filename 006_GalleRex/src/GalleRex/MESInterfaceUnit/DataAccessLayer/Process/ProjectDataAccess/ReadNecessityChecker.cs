/*
 * Decides, for each tag and component pair used by one job, whether automatic execution must read
 * it back itself and whether it may stay in block access. Callers first report every access
 * through the notification methods. Each method records the pair as used and, unless the pair is
 * already fixed, files it in a per-phase read or write set. Afterwards IsRead and GetAccessType
 * are queried. The constructor turns the failure and end-response settings into a list of pattern
 * callbacks, and IsRead answers yes when any of them matches the pair's normalized pre, main and
 * post state. Pairs in the fixed read or no-read sets bypass the patterns and are no longer
 * recorded per phase.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>コンポーネントを読み込む必要があるかどうかを判定するクラス</summary>
    /// <remarks>コンポーネントを読み込むべきか、信号入信後応答無しデータを書き込んではいけないコンポーネントに
    /// 書き込みを行う場合は多重起動を抑止するための Self Read ，それ以外の為に Self Write をしなければならないが
    /// 業務パターン上、書き込む予定がないのであれば Self Read で済ませてしまえる。
    /// 読み込む必要があるかを判断して不要な SelfWrite を回避する。</remarks>
    internal class ReadNecessityChecker {
        /// <summary>無条件で読む、双方読む、双方書き無し等がタグコンポーネント指定</summary>
        HashSet<Tuple<byte, ushort>> m_readFixed;
        /// <summary>自己読込を行わなくても判定できるタグコンポーネント指定</summary>
        HashSet<Tuple<byte, ushort>> m_noReadFixed;

        /// <summary>主実行での読み込み指定タグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_readMain;
        /// <summary>事後実行での終了応答・結果先の読み込み指定タグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_readPost;

        /// <summary>事前実行での書込み指定タグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_writePre;
        /// <summary>主実行での書込み指定タグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_writeMain;
        /// <summary>事後実行での結果先の書込み指定タグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_writePost;

        /// <summary>業務上使用するタグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_used;

        /// <summary>判定方法のデリゲートリスト</summary>
        List<PatternCallback> m_patternCheck;

        /// <summary>ブロックアクセスで登録するタグコンポーネント</summary>
        HashSet<Tuple<byte, ushort>> m_blockAccess;
        /// <summary>ランダム・ブロックどちらで登録を行うか</summary>
        byte m_accessType;

        /// <summary>登録時のアクセス種別</summary>
        static class AccessType {
            /// <summary>ランダムアク</summary>
            public const byte RANDAM = 1;
            /// <summary>ブロックアク</summary>
            public const byte BLOCK = 2;
        }

        /// <summary>事前処理失敗時の動作</summary>
        static class MainFailedAndDBBuf {
            /// <summary>
            /// Derived once in the constructor from the main failure, main cancel and end-response
            /// settings; NOT_SET is only the starting value and is always replaced.
            /// </summary>
            public const byte NOT_SET = 0;                //!< 未設定
            public const byte EXEC_POST_ONLY = 1;         //!< 事後実行のみ
            public const byte END_JOB_ONLY = 2;           //!< 終了応答のみ
            public const byte EXEC_POST_AND_END_JOB = 3;  //!< 事後実行および終了応答
        };

        /// <summary>事前/主実行での読込・書込の有無</summary>
        static class State {
            /// <summary>
            /// The pre-phase state can only be NOT_APPEARED or WRITE_FIRST, because pre-phase reads
            /// go straight to the fixed read set.
            /// </summary>
            public const byte NOT_APPEARED = 0; //!< 事前/主実行で未使用
            public const byte READ_FIRST = 1;   //!< 事前/主実行で読込
            public const byte WRITE_FIRST = 2;  //!< 事前/主実行で書込
        };

        /// <summary>登録方法判定メソッドのデリゲート</summary>
        delegate bool PatternCallback(byte resultPre, byte resultMain, byte resultPost);

        /// <summary>読込・書込要求通知メソッドのデリゲート</summary>
        internal delegate ushort ReadOrWriteTagComponentCallback(byte tagID, ushort componentID, byte routineTypeCode);

        /// <summary>コンストラクタ</summary>
        /// <param name="preFlg">事前実行の使用有無</param>
        /// <param name="preFailedBehavior">事前実行失敗時の動作</param>
        /// <param name="mainFailedBehavior">主実行失敗時の動作</param>
        /// <param name="mainCancelBehavior">主実行キャンセル時の動作</param>
        /// <param name="DBBufCode">終了応答先スロットの使用有無</param>
        /// <param name="DBBufBehavior">終了応答先スロット実行時の動作</param>
        internal ReadNecessityChecker(ushort preFlg, ushort preFailedBehavior,
            ushort mainFailedBehavior, ushort mainCancelBehavior, ushort DBBufCode, ushort DBBufBehavior) {

            //!< コレクションの初期化
            InitCollection();

            //!< 主実行、終了応答実行の動作
            byte resultMainAndDBBuf = MainFailedAndDBBuf.NOT_SET;

            // With no end-response slot, the failure and cancel behaviors decide: both 2 gives
            // EXEC_POST_ONLY, both 3 gives END_JOB_ONLY, and any mix, such as 2 and 3, gives
            // EXEC_POST_AND_END_JOB.
            if ( 0 == DBBufCode ) {
                //!< 終了応答スロットの指示なし
                if ( 2 == mainFailedBehavior && 2 == mainCancelBehavior ) {
                    resultMainAndDBBuf = MainFailedAndDBBuf.EXEC_POST_ONLY;
                } else if ( 3 == mainFailedBehavior && 3 == mainCancelBehavior ) {
                    resultMainAndDBBuf = MainFailedAndDBBuf.END_JOB_ONLY;
                } else {
                    resultMainAndDBBuf = MainFailedAndDBBuf.EXEC_POST_AND_END_JOB;
                }
            } else {
                //!< 終了応答先スロットの指示あり
                if ( 2 == mainFailedBehavior && 2 == mainCancelBehavior
                    && 2 == DBBufBehavior ) {
                    // With a slot, the slot behavior must agree as well: failure 2, cancel 2 and
                    // slot 2 give EXEC_POST_ONLY, while failure 3, cancel 3 and slot 1 give
                    // END_JOB_ONLY.
                    resultMainAndDBBuf = MainFailedAndDBBuf.EXEC_POST_ONLY;
                } else if ( 3 == mainFailedBehavior && 3 == mainCancelBehavior
                    && 1 == DBBufBehavior ) {
                    resultMainAndDBBuf = MainFailedAndDBBuf.END_JOB_ONLY;
                } else {
                    resultMainAndDBBuf = MainFailedAndDBBuf.EXEC_POST_AND_END_JOB;
                }
            }

            //!< 使用されるパターンメソッドのデリゲートを生成
            m_patternCheck = new List<PatternCallback>();

            //!< 事前実行で失敗しない場合は、
            //!< 事前実行失敗時の動作を主実行失敗時と同じにセットする
            if ( 0 == preFlg ) {
                // When pre-execution is unused, the pre phase is handled like the end-response
                // case, which selects the third group of patterns below.
                preFailedBehavior = 3;
            }

            // Each pre-failure behavior and main result selects the pattern callbacks that apply;
            // a preFailedBehavior outside 1 to 3 adds none, and IsRead then answers 0 for every
            // pair that is not fixed.
            if ( 1 == preFailedBehavior ) {// 状態遷移を抑止する

                if ( MainFailedAndDBBuf.EXEC_POST_ONLY == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreF_MainS_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.END_JOB_ONLY == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF_MainF);
                    m_patternCheck.Add(this.Pattern_PreF_MainS_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.EXEC_POST_AND_END_JOB == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF_MainF);
                    m_patternCheck.Add(this.Pattern_PreF_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreF_MainS_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                }
            } else if ( 2 == preFailedBehavior ) {//!< 次機器RESPへ遷移する

                if ( MainFailedAndDBBuf.EXEC_POST_ONLY == resultMainAndDBBuf ) {
                    // A pre failure is checked here by Pattern_PreF_Post alone, which looks only
                    // at the post state.
                    m_patternCheck.Add(this.Pattern_PreF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.END_JOB_ONLY == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.EXEC_POST_AND_END_JOB == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                }
            } else if ( 3 == preFailedBehavior ) {//!< 終了応答へ遷移る

                if ( MainFailedAndDBBuf.EXEC_POST_ONLY == resultMainAndDBBuf ) {
                    // Pattern_PreF always answers false, so in this group only the pre-success
                    // patterns can request a read.
                    m_patternCheck.Add(this.Pattern_PreF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.END_JOB_ONLY == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                } else if ( MainFailedAndDBBuf.EXEC_POST_AND_END_JOB == resultMainAndDBBuf ) {
                    m_patternCheck.Add(this.Pattern_PreF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF);
                    m_patternCheck.Add(this.Pattern_PreS_MainF_Post);
                    m_patternCheck.Add(this.Pattern_PreS_MainS_Post);
                }
            }
        }

        /// <summary>コレクションの初期化</summary>
        private ushort InitCollection() {
            // Each set is created when still null, as it is in the constructor, and cleared
            // otherwise, so a repeated call resets all recorded notifications.
            if ( m_readFixed == null ) {
                m_readFixed = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_readFixed.Clear();
            }

            if ( m_noReadFixed == null ) {
                m_noReadFixed = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_noReadFixed.Clear();
            }

            if ( m_readMain == null ) {
                m_readMain = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_readMain.Clear();
            }

            if ( m_readPost == null ) {
                m_readPost = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_readPost.Clear();
            }

            if ( m_writePre == null ) {
                m_writePre = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_writePre.Clear();
            }

            if ( m_writeMain == null ) {
                m_writeMain = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_writeMain.Clear();
            }

            if ( m_writePost == null ) {
                m_writePost = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_writePost.Clear();
            }

            if ( m_used == null ) {
                m_used = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_used.Clear();
            }

            if ( m_blockAccess == null ) {
                m_blockAccess = new HashSet<Tuple<byte, ushort>>();
            } else {
                m_blockAccess.Clear();
            }

            return 0;    //!< 成功
        }

        /// <summary>業務上使用するタグコンポーネント指定に登録する</summary>
        /// <param name="tagComponent">使用するタグコンポーネント</param>
        private void SetUsedCollection(Tuple<byte,ushort> tagComponent) {

            // Tuple compares by its items, so a newly built key with the same tag and component
            // matches the earlier entry.
            if(!m_used.Contains(tagComponent)) {
                m_used.Add(tagComponent);
            }
        }

        /// <summary>タグコンポーネントが使用される事を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        internal ushort UseTagComponent(byte tagID, ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            // The pair is only marked as used, which is enough to stop IsRead from returning 255
            // for it.
            return 0;    //!< 成功
        }

        /// <summary>読込要求を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        /// <param name="routineTypeCode">登録する処理の区分</param>
        internal ushort ReadTagComponent(byte tagID,ushort componentID, byte routineTypeCode) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 特定識別済であれば何もしない
            if(m_readFixed.Contains(tagComponent) || m_noReadFixed.Contains(tagComponent)) {
                // A fixed pair keeps its decision; only the used mark above is still recorded.
                return 0;    //!< 成功
            }

            //!< 何れの処理に対するアクセスか
            if(1 == routineTypeCode) {

                //!< 1:事前実行での読み込み
                //!< 同ジョブの事前実行から書込みアクセスの場合は無視
                if(!m_writePre.Contains(tagComponent)) {
                    // A pre-phase read goes straight to the fixed read set, so IsRead answers 1
                    // for it whatever the patterns say; a read after a pre write is ignored, and
                    // the write stays the first access.
                    m_readFixed.Add(tagComponent);
                }

            } else if( 2 == routineTypeCode ) {

                //!< 2:主実行での読み込み
                //!< 同ジョブの主実行から書込みアクセスの場合は無視
                if(!m_writeMain.Contains(tagComponent)) {
                    // A main read is recorded only if no main write came before it; if both sets
                    // later hold the pair, IsRead sees the read first and treats the pair as
                    // READ_FIRST.
                    m_readMain.Add(tagComponent);
                }

            } else if( 3 == routineTypeCode ) {

                //!< 3:事後実行での読み込み
                //!< 同ジョブの事後実行から書込みアクセスの場合は無視
                if(!m_writePost.Contains(tagComponent)) {
                    // The post phase follows the same first-access rule as the main phase.
                    m_readPost.Add(tagComponent);
                }
            }

            // Routine codes other than 1, 2 or 3 only mark the pair as used.
            return 0;    //!< 成功
        }

        /// <summary>書込要求を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        /// <param name="routineTypeCode">登録する処理の区分</param>
        internal ushort WriteTagComponent(byte tagID,ushort componentID,byte routineTypeCode) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 特定識別済であれば何もしない
            if(m_readFixed.Contains(tagComponent) || m_noReadFixed.Contains(tagComponent)) {
                return 0;    //!< 成功
            }

            //!< 何れの処理に対するアクセスか
            if(1 == routineTypeCode) {

                //!< 1:事前実行での書込み
                m_writePre.Add(tagComponent);

            } else if( 2 == routineTypeCode ) {

                //!< 2:主実行での書込み
                m_writeMain.Add(tagComponent);

            } else if( 3 == routineTypeCode ) {

                //!< 3:事後実行での書込み
                m_writePost.Add(tagComponent);
            }

            // Writes are recorded even when the same phase already read the pair, and IsRead
            // checks the read sets first, so the order of calls alone decides READ_FIRST versus
            // WRITE_FIRST.
            return 0;    //!< 成功
        }

        /// <summary>ブロックアクセスでの登録要求を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        /// <remarks>信号定義情報に登録しない場合でもタグコンポーネント情報には必ず登録を行うので、
        /// タグコンポーネントの使用を通知する方法に加えブロックアクセスを通知する機能が必要である。
        /// UI処理では全ての信号の出力が信号定義情報に登録されない為、この手段を使わない様に
        /// 判断を行う必要がある。</remarks>
        internal ushort BlockAccessTagComponent(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //ユーザー登録、システム登録の混在は発生しない想定であるから
            //ランダムが先に来れば、それ以降すべてをランダムで登録する
            if( AccessType.RANDAM == m_accessType) {
                // m_accessType starts at 0, which is neither RANDAM nor BLOCK, so block
                // registrations are kept until SetAccessType chooses random access; after that
                // they only mark the pair as used.
                return 0;    //!< 成功
            }

            //!< ブロックアク一覧に登録済であれば何もしない
            if(m_blockAccess.Contains(tagComponent)) {
                return 0;    //!< 成功
            }

            //!< ブロックアク使用フラグを登録
            m_blockAccess.Add(tagComponent);

            return 0;    //!< 成功
        }

        /// <summary>業務NG通知先への出力を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        internal ushort FailedNoticeSrc(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 無条件で読む一覧にセットする
            m_readFixed.Add(tagComponent);

            // The pair is added even if it was already fixed as no-read, so it can sit in both
            // fixed sets; IsRead then answers 1, because it checks the read set first.
            return 0;    //!< 成功
        }

        /// <summary>事前NG通知先への出力を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        /// <remarks>読み込みを行わないが業務完了をチェックする為に存在し、両者に連携が無く、
        /// 書き込みも行わないことが確実な場合、判定に自己読み込みは必要とされない。</remarks>
        internal ushort PreFailedNoticeDst(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 特定識別済であれば何もしない
            if(m_readFixed.Contains(tagComponent) || m_noReadFixed.Contains(tagComponent)) {
                return 0;    //!< 成功
            }

            //!< 事前処理での使用がセットされていたら
            if(m_writePre.Contains(tagComponent)) {

                //!< 無条件で読まない指定一覧にセットする
                m_noReadFixed.Add(tagComponent);
            }

            // Only pairs written in the pre phase become fixed no-read; any other pair is left to
            // the patterns.
            return 0;    //!< 成功
        }

        /// <summary>トリガと完了応答先への出力を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        /// <remarks>トリガ・ブロックは同一、完了応答も存在し、
        /// 常に状態遷移する場合は、判定で来ないので無条件に読む方が正しい動作となり得る。</remarks>
        internal ushort TriggerCondition(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 無条件で読む一覧にセットする
            m_readFixed.Add(tagComponent);

            // As with the failure source, this forces a read regardless of any earlier per-phase
            // notes.
            return 0;    //!< 成功
        }

        /// <summary>主実行失敗時通知先への出力を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        internal ushort MainFailedNoticeDst(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 使用の登録以外は何もしない
            return 0;    //!< 成功
        }

        /// <summary>事後NG通知先への出力を通知</summary>
        /// <param name="tagID">登録するタグの識別ID</param>
        /// <param name="componentID">登録するコンポーネントの識別ID</param>
        internal ushort PostFailedNoticeDst(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 業務上使用するタグコンポーネント指定コレクションに登録
            SetUsedCollection(tagComponent);

            //!< 使用の登録以外は何もしない
            return 0;    //!< 成功
        }

        /// <summary>自動実行型(Input/Auto)業務実行制御処理にて自己読込を行うべきか判定する</summary>
        /// <param name="tagID">対象タグの識別ID</param>
        /// <param name="componentID">対象コンポーネントの識別ID</param>
        /// <returns>自動実行型(Input/Auto)業務実行制御処理にて自己読込を行うべきか</returns>
        internal byte IsRead(byte tagID,ushort componentID) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            //!< 使用されていないタグコンポーネントは読込み不要
            if(!m_used.Contains(tagComponent)) {
                // 255 marks a pair that was never notified, which keeps it distinct from the 0 and
                // 1 answers.
                return 255;    //!< 該当なし、失敗
            }

            //!< 無条件で読む指定があるものは読込み必要
            if(m_readFixed.Contains(tagComponent)) {
                return 1;      //!< 読込み必要
            }

            //!< 読込み不要指定があるジョブは読込み不要
            if(m_noReadFixed.Contains(tagComponent)) {
                return 0;      //!< 読込み不要
            }

            //!< 事前実行、主実行、事後実行での動作を状態に集約・正規化
            byte resultPre  = State.NOT_APPEARED;
            byte resultMain = State.NOT_APPEARED;
            byte resultPost = State.NOT_APPEARED;


            //!< 事前実行での動作
            if(m_writePre.Contains(tagComponent)) {
                // There is no pre read set, so a pre write is the only pre state that can be
                // recorded.
                resultPre = State.WRITE_FIRST;
            }

            //!< 主実行での動作
            if(m_readMain.Contains(tagComponent)) {
                // A recorded read takes priority over a write in the same phase, since a read is
                // only recorded when it came first.
                resultMain = State.READ_FIRST;
            } else if(m_writeMain.Contains(tagComponent)) {
                resultMain = State.WRITE_FIRST;
            }

            //!< 事後実行での動作
            if(m_readPost.Contains(tagComponent)) {
                resultPost = State.READ_FIRST;
            } else if(m_writePost.Contains(tagComponent)) {
                resultPost = State.WRITE_FIRST;
            }

            //!< そのタグコンポーネントに対する実行終了時の状態が読込みであるか
            bool result = false;
            foreach(PatternCallback patternCheck in m_patternCheck) {
                // The OR short-circuits, so no pattern after the first match is called. Example:
                // with a pre write, a main read, pre behavior 1 and the END_JOB_ONLY list,
                // Pattern_PreF_MainF sees main READ_FIRST and returns true, so the answer is 1.
                result = result || patternCheck(resultPre,resultMain,resultPost);
            }

            if(result) {//!< 自己読込が必要
                return 1;
            }

            //!< 自己読込は不要
            return 0;
        }

        /// <summary>コンポーネント登録方法を変更する必要があるか判定する。</summary>
        /// <param name="tagID">対象タグの識別ID</param>
        /// <param name="componentID">対象コンポーネントの識別ID</param>
        /// <param name="readNecessity">コンポーネントを読み込む必要があるか</param>
        /// <returns>変更後のブロック・ランダム</returns>
        internal byte GetAccessType(byte tagID,ushort componentID,byte readNecessity) {

            //!< タグコンポーネントを作成
            Tuple<byte,ushort> tagComponent = new Tuple<byte,ushort>(tagID,componentID);

            // Only pairs registered for block access are changed: 1 becomes 3, because a pair that
            // needs a self-read cannot stay in block access, and 0 becomes 2 for random access.
            // Any other value, such as 255 from IsRead, and every value for pairs outside the
            // block set are returned unchanged.
            if(m_blockAccess.Contains(tagComponent)) {

                if(1 == readNecessity) {
                    //!< 自己読込を行うため、ブロックアクでは登録できない
                    readNecessity = 3;

                } else if(0 == readNecessity) {

                    //!< 自己読込を行わないため、ランダムアクを使用する
                    readNecessity = 2;
                }

            }

            return readNecessity; //!< 変更後のブロック・ランダム
        }

        /// <summary>事前99，主99，事後おなしのパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        /// <remarks>資源が重複しないパターン</remarks>
        private bool Pattern_PreF(byte resultPre,byte resultMain,byte resultPost) {
            //!< REQ異常応答→無し
            return false;
        }

        /// <summary>事前99，主0，事後おなしのパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreF_MainF(byte resultPre,byte resultMain,byte resultPost) {
            // This pattern reads only when the main phase read first; the pre and post states are
            // ignored.
            if(resultMain == State.READ_FIRST) {
                return true;
            }

            return false;
        }

        /// <summary>事前99，主0，事後0，事後1のパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreF_MainF_Post(byte resultPre,byte resultMain,byte resultPost) {
            // A read-first in either main or post is enough; for example, main NOT_APPEARED with
            // post READ_FIRST gives true.
            if(resultMain == State.READ_FIRST
                || resultPost == State.READ_FIRST) {

                return true;

            }

            return false;
        }

        /// <summary>事前99，主1，事後0，事後1のパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreF_MainS_Post(byte resultPre,byte resultMain,byte resultPost) {
            if(resultMain == State.READ_FIRST) {
                return true;
            }

            // A post read counts only when main did not write first: main WRITE_FIRST with post
            // READ_FIRST gives false, while main NOT_APPEARED with post READ_FIRST gives true.
            if(resultMain != State.WRITE_FIRST
                && resultPost == State.READ_FIRST) {

                return true;

            }
            return false;
        }

        /// <summary>事前99，事後0，事後1のパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreF_Post(byte resultPre,byte resultMain,byte resultPost) {
            // Only the post state matters in this pattern.
            if(resultPost == State.READ_FIRST) {
                return true;
            }

            return false;
        }

        /// <summary>事前0，主99，事後おなしのパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreS_MainF(byte resultPre,byte resultMain,byte resultPost) {
            // A pre write blocks the answer even when main read first.
            if(resultPre != State.WRITE_FIRST && resultMain == State.READ_FIRST) {
                return true;
            }

            return false;
        }

        /// <summary>事前0，主99，事後0，事後1のパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreS_MainF_Post(byte resultPre,byte resultMain,byte resultPost) {
            // Any pre write yields false; otherwise a read-first in main or post yields true.
            if(resultPre != State.WRITE_FIRST) {

                if(resultMain == State.READ_FIRST || resultPost == State.READ_FIRST) {
                    return true;
                }

            }

            return false;
        }

        /// <summary>事前0，主0，事後0，事後1のパターンより自己読込の有無を調べる
        /// 判定メソッド。任意のビットを変える場合と、事後OK先の扱いの調停に再定義して使用する</summary>
        /// <param name="resultPre">事前実行での読み込みかの有無</param>
        /// <param name="resultMain">主実行での読み込みかの有無</param>
        /// <param name="resultPost">事後実行での読み込みかの有無</param>
        /// <returns>自己読込を行うべきか</returns>
        private bool Pattern_PreS_MainS_Post(byte resultPre,byte resultMain,byte resultPost) {
            // Both a pre write and a main write block the answer; pre NOT_APPEARED, main
            // NOT_APPEARED and post READ_FIRST give true.
            if(resultPre != State.WRITE_FIRST && resultMain != State.WRITE_FIRST) {

                if(resultMain == State.READ_FIRST || resultPost == State.READ_FIRST) {
                    return true;
                }

            }

            return false;
        }

        /// <summary>ランダム・ブロックどちらで登録を行うかを設定する</summary>
        /// <param name="isBlockAccess">ブロックアクセスで登録するか</param>
        internal ushort SetAccessType(bool isBlockAccess) {

            // Choosing random access makes later BlockAccessTagComponent calls skip the block set;
            // pairs already added stay in it and still affect GetAccessType.
            if(isBlockAccess) {
                m_accessType = AccessType.BLOCK;
            } else {
                m_accessType = AccessType.RANDAM;
            }

            return 0;    //!< 成功
        }
    }
}
