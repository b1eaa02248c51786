/*
 * Builds the export CSV columns for a job definition, one static method per column, each casting
 * the InfoBase argument to InfoJob. Several columns depend on others. Routine numbers, pre-failure
 * and abort behaviour are written only for EXTEND jobs. Interval value and unit are blank for a
 * high-speed, every-scan job. Buffering behaviour is written only when buffering is enabled. A
 * column that does not apply is written as "" or "0". Coded values become keywords through the
 * static dictionaries, and a code missing from its dictionary throws KeyNotFoundException.
 */
using System.Collections.Generic;
using CommonLayer;
using CommonLayer.DataMappingInfo;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ジョブCSV作成クラス[ジョブ情報]
    /// </summary>
    /// <remarks>各情報コードからエクスポート設定ファイルの諸元に変換する</remarks>
    internal static class CSVExJob
    {
        #region メソッド

        /// <summary>
        /// 開始前の処理ジョブの好循環フラグがOFFの場合は、処理ジョブ番号以外"0"を返却する。
        /// それ以外の場合は、各状態、定義体をわたして諸元値に変換したものを返却する。
        /// </summary>
        /// <returns>諸元値</returns>
        internal static string GetPreActionNum(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // The value stays 0 unless the job is EXTEND and its pre-routine flag equals
            // FlagValue.F. For example, a MAIN job with PreRoutineNum 5 still exports "0", while
            // an EXTEND job with the flag set exports "5".
            ushort preActionNum = 0;
            {
                //ジョブ構成が独立型かつ好循環フラグがONの場合
                if (info.CompositionCode == (ushort)JugProject.JobConfiguration.EXTEND
                    && info.PreRoutineFlg == (ushort)CSVExCommon.FlagValue.F)
                {
                    preActionNum = info.PreRoutineNum;
                }
            }
            // ushort.ToString gives plain decimal text, so an unused slot exports the literal "0"
            // rather than blank, unlike most conditional columns in this class.
            return preActionNum.ToString();
        }

        /// <summary>
        /// 終了後の処理ジョブの好循環フラグがOFFの場合は、処理ジョブ番号以外"0"を返却する。
        /// それ以外の場合は、各状態、定義体をわたして諸元値に変換したものを返却する。
        /// </summary>
        /// <returns>諸元値</returns>
        internal static string GetPostActionNum(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Same rule as GetPreActionNum, but using the post-routine flag and number, so the two
            // columns can differ for one job.
            ushort postActionNum = 0;
            {
                //ジョブ構成が独立型かつ好循環フラグがONの場合
                if (info.CompositionCode == (ushort)JugProject.JobConfiguration.EXTEND && info.PostRoutineFlg == (ushort)CSVExCommon.FlagValue.F)
                {
                    postActionNum = info.PostRoutineNum;
                }
            }
            return postActionNum.ToString();
        }

        /// <summary>
        /// アクセス種別取得
        /// </summary>
        /// <returns>アクセス種別　エクスポート諸元</returns>
        internal static string GetAccessType(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Empty is kept for any access type other than GENERAL and HISPEED. It is also kept
            // for a HISPEED job whose interval code is none of INTERVAL, HIGH_SPEED or EVERY_SCAN.
            string accessType = string.Empty;
            {
                //アクセス方式が定周期型の場合
                if (info.TriggerAccessTypeCode == (ushort)JugProject.TriggerAccessType.GENERAL)
                {
                    accessType = "GENERAL";
                }
                //アクセス方式がなるはや型の場合
                else if (info.TriggerAccessTypeCode == (ushort)JugProject.TriggerAccessType.HISPEED)
                {
                    //なるはや方式が時間指定、高速指定の場合
                    if (info.TriggerIntervalCode == (ushort)JugProject.ScanIntervalMode.INTERVAL
                        || info.TriggerIntervalCode == (ushort)JugProject.ScanIntervalMode.HIGH_SPEED)
                    {
                        // The timed and the high-speed interval modes share one keyword, and the
                        // interval value and unit columns tell them apart.
                        accessType = "HISPEED_INTERVAL";
                    }
                    //なるはや方式がスキャン毎の場合
                    else if (info.TriggerIntervalCode == (ushort)JugProject.ScanIntervalMode.EVERY_SCAN)
                    {
                        // EVERY_SCAN gets its own keyword, and GetAccessInterval and
                        // GetAccessIntervalUnit leave their columns blank for this case.
                        accessType = "HISPEED_EACH_SCAN";
                    }
                }
            }
            return accessType;
        }

        /// <summary>
        /// アクセス周期の取得
        /// </summary>
        /// <returns>アクセス話周期　エクスポート諸元</returns>
        internal static string GetAccessInterval(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // The outer test is the negation of "HISPEED and EVERY_SCAN", so every other job,
            // including a GENERAL one, reaches the interval-code checks. The interval code alone
            // then decides which field is written, and any code besides INTERVAL and HIGH_SPEED
            // leaves the column blank.
            string accessInterval = string.Empty;
            {
                //アクセス方式がなるはや方式、周期方式がスキャン毎以外の場合
                if ((info.TriggerAccessTypeCode != (ushort)JugProject.TriggerAccessType.HISPEED)
                    || (info.TriggerIntervalCode != (ushort)JugProject.ScanIntervalMode.EVERY_SCAN))
                {
                    //アクセス方式が"定周期型"、"時間指定"の場合
                    if (info.TriggerIntervalCode == (ushort)JugProject.ScanIntervalMode.INTERVAL)
                    {
                        // Seconds are written as stored, with no conversion.
                        accessInterval = info.TriggerIntervalTimeSec.ToString();
                    }
                    //周期方式が高速指定の場合
                    else if (info.TriggerIntervalCode == (ushort)JugProject.ScanIntervalMode.HIGH_SPEED)

                    {
                        //保持させている単位からミリ秒の乗算値を取得して格納する
                        ushort scantimeDigit = dicTriggerIntervalRate[info.TriggerIntervalUnitCode];
                        //保持させているミリ秒に単位の乗算値をかけて算出する
                        ushort scantime = (ushort)(info.TriggerIntervalTimeMsec * scantimeDigit);

                        // The unit code selects a multiplier from dicTriggerIntervalRate: codes 0
                        // and 1 give 1, 2 gives 10 and 3 gives 100. The product is cast back to
                        // ushort. For example, TriggerIntervalTimeMsec 25 with unit code 2 gives
                        // 250 and exports "250". A unit code above 3 throws KeyNotFoundException.
                        accessInterval = scantime.ToString();

                    }
                }
            }
            // Returns "" for high-speed every-scan jobs and for interval codes other than INTERVAL
            // and HIGH_SPEED.
            return accessInterval;
        }

        /// <summary>
        /// アクセス周期単位の取得
        /// </summary>
        /// <returns>アクセス話周期単位　エクスポート諸元</returns>
        /// <remarks>
        /// アクセス方式が"なるはや型"、周期方式が"スキャン毎"の場合は、""を返却する。
        /// それ以外の場合は、周期方式に応じた単位を返却する。
        /// </remarks>
        internal static string GetAccessIntervalUnit(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Uses the same outer test as GetAccessInterval, so value and unit are blank together
            // for a high-speed, every-scan job.
            string accessIntervalUnit = string.Empty;
            {
                //アクセス方式がなるはや方式、周期方式がスキャン毎以外の場合
                if ((info.TriggerAccessTypeCode != (ushort)JugProject.TriggerAccessType.HISPEED)
                    || (info.TriggerIntervalCode != (ushort)JugProject.ScanIntervalMode.EVERY_SCAN))
                {
                    // dicAccessIntervalUnit gives SECOND for INTERVAL and MILLISECOND for
                    // HIGH_SPEED, and "" for EVERY_SCAN and for code 0. A GENERAL job with
                    // EVERY_SCAN still passes the outer test and so gets "". Other codes throw
                    // KeyNotFoundException.
                    accessIntervalUnit = dicAccessIntervalUnit[info.TriggerIntervalCode];
                }
            }
            return accessIntervalUnit;
        }

        /// <summary>
        /// 異常時動作（処理前）の取得
        /// </summary>
        /// <returns>異常時動作(処理前)　エクスポート諸元</returns>
        internal static string GetPreFailOperation(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Filled only under the same condition as GetPreActionNum. FailedPreBehaviorCode MAIN,
            // POST or END is mapped to MAIN_PROCESSING, POST_PROCESSING or END_JOB.
            string preFailOperation = string.Empty;
            {
                //ジョブ構成が独立型、処理前ルーチンがONの場合
                if (info.CompositionCode == (ushort)JugProject.JobConfiguration.EXTEND
                    && info.PreRoutineFlg == (ushort)CSVExCommon.FlagValue.F)
                {
                    //L3定数と一致するkeyと値を取得する
                    preFailOperation = dicPreFailOperation[info.FailedPreBehaviorCode];

                }
            }
            return preFailOperation;
        }

        /// <summary>
        /// 異常時動作（処理中）の取得
        /// </summary>
        /// <returns>異常時動作(処理中)　エクスポート諸元</returns>
        internal static string GetMainFailOperation(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            //L3定数と一致するkeyと値を取得する
            string mainFailOperation = dicMainFailOperation[info.FailedMainBehaviorCode];

            // Unlike the pre-failure column, this one is written for every job configuration.
            // dicMainFailOperation has only POST and END, so any other FailedMainBehaviorCode
            // makes the lookup throw.
            return mainFailOperation;
        }

        /// <summary>
        /// 中断動作の取得
        /// </summary>
        /// <returns>中断動作　エクスポート諸元</returns>
        internal static string GetMainAbortOperation(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;
            // Written only for EXTEND jobs, so a MAIN job exports blank whatever
            // CancelMainBehaviorCode holds.
            string mainAbortOperation = string.Empty;
            {
                //ジョブ構成が独立型の場合
                if (info.CompositionCode == (ushort)JugProject.JobConfiguration.EXTEND)
                {
                    //L3定数と一致するkeyと値を取得する
                    mainAbortOperation = dicMainAbortOperation[info.CancelMainBehaviorCode];
                }
            }
            return mainAbortOperation;
        }

        /// <summary>
        /// DBバッファリング動作の取得
        /// </summary>
        /// <returns>DBバッファリング動作　エクスポート諸元</returns>
        internal static string GetDbBufferingOperation(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Blank when the buffering mode is NONE, so DbBufferingBehaviorCode is ignored in that
            // case. Otherwise it is looked up in dicDbBufferingOperation, which has keys for POST
            // and MAIN only.
            string dbBufferingOperation = string.Empty;
            {
                //DBバッファリング設定が使用しない以外の場合
                if (info.DbBufferingCode != (ushort)JugProject.DbBufferingMode.NONE)
                {
                    //L3定数と一致するkeyと値を取得する
                    dbBufferingOperation = dicDbBufferingOperation[info.DbBufferingBehaviorCode];
                }
            }
            return dbBufferingOperation;
        }

        /// <summary>
        /// トリガ構成
        /// </summary>
        /// <returns>トリガ構成　エクスポート諸元</returns>
        internal static string GetTriggerConfiguration(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // A combination code equal to TRIGGER_MULTIPLE_HANDSHAKE (6) is exported with the
            // SINGLE keyword instead of being looked up. For that code, CSVExTriggerCondition
            // writes MULTIPLE_HANDSHAKE and the second request/response pair in the condition
            // rows. Any other code must be SINGLE, MULTIPLE, COMBINATION or PRE_TRIGGER, and the
            // last is written as PRECONDITION.
            string triggerConfiguration = string.Empty;
            {
                //トリガ構成が複数ハンドシェイクの場合
                if (TRIGGER_MULTIPLE_HANDSHAKE == info.TriggerCombinationCode)
                {
                    //エクスポートCSV上では単発トリガとして扱う
                    triggerConfiguration = dicTriggerConfiguration[(ushort)JugProject.TriggerCombinationMode.SINGLE];

                }
                //それ以外の場合
                else
                {
                    //L3定数と一致するkeyと値を取得する
                    triggerConfiguration = dicTriggerConfiguration[info.TriggerCombinationCode];
                }
            }
            return triggerConfiguration;
        }

        /// <summary>
        /// ジョブ情報のNO
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>ジョブ情報NO　エクスポート諸元</returns>
        internal static string GetJobNo(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Order is written as decimal text in the job number column.
            return info.Order.ToString();
        }

        /// <summary>
        /// ジョブ情報の名称
        /// </summary>
        /// <returns>ジョブ情報名　エクスポート諸元</returns>
        internal static string GetJobName(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            return info.JobName;
        }

        /// <summary>
        /// ジョブ情報のコメント
        /// </summary>
        /// <returns>ジョブ情報のコメント　エクスポート諸元</returns>
        internal static string GetComment(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            return info.Comment;
        }

        /// <summary>
        /// ジョブ構成
        /// </summary>
        /// <returns>ジョブ構成　エクスポート諸元</returns>
        internal static string GetJobConfiguration(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            //L3定数と一致するkeyと値を取得する
            string jobConfiguration = dicJobConfiguration[info.CompositionCode];

            // dicJobConfiguration knows only MAIN and EXTEND, the same codes the conditional
            // columns above test against.
            return jobConfiguration;
        }

        /// <summary>
        /// トリガ合成
        /// </summary>
        /// <returns>トリガ合成　エクスポート諸元</returns>
        internal static string GetTriggerCombination(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            //L3定数と一致するkeyと値を取得する
            string triggerCombination = dicTriggerCombination[info.TriggerJoinCode];

            // TriggerJoinCode, not TriggerCombinationCode, drives this column: ALL maps to AND and
            // ANY maps to OR.
            return triggerCombination;
        }

        /// <summary>
        /// トリガ合成時の準備時間
        /// </summary>
        /// <returns>トリガ合成時の準備時間　エクスポート諸元</returns>
        internal static string GetTriggerBuffering(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // The flag's raw value is the key into the shared CSVExCommon.dicFlag table, as for
            // the logging and inhibit columns below.
            string triggerBuffering = CSVExCommon.dicFlag[info.TriggerBufferingFlg];

            return triggerBuffering;
        }

        /// <summary>
        /// 読み込み対象
        /// </summary>
        /// <returns>読み込み対象　エクスポート諸元</returns>
        internal static string GetReadingTarget(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            //L3定数と一致するkeyと値を取得する
            string readingTarget = dicReadingTarget[info.MonitoringTargetCode];

            // ONLY_TRIGER exports TRIGGER_DATA, and ALL_DATA exports ALL_DATA.
            return readingTarget;
        }

        /// <summary>
        /// DBバッファリング設定
        /// </summary>
        /// <returns>DBバッファリング設定　エクスポート諸元</returns>
        internal static string GetDbBufferingSetting(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            //L3定数と一致するkeyと値を取得する
            string dbBufferingSetting = dicDbBufferingSetting[info.DbBufferingCode];

            // Unlike GetDbBufferingOperation, this column is always written, and NONE becomes
            // DISABLE.
            return dbBufferingSetting;
        }

        /// <summary>
        /// 作動履歴
        /// </summary>
        /// <param name="infoBase">定義体</param>
        /// <returns>作動履歴　エクスポート諸元</returns>
        internal static string GetWorkingHistory(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // PutEventLogFlg drives the working-history column, and PutDetailLogFlg drives the
            // detailed-log column below.
            string workingHistory = CSVExCommon.dicFlag[info.PutEventLogFlg];

            return workingHistory;
        }

        /// <summary>
        /// 詳細ログ（出力先チェック）
        /// </summary>
        /// <returns>詳細ログ　エクスポート諸元</returns>
        internal static string GetDetailedLog(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            string detailedLog = CSVExCommon.dicFlag[info.PutDetailLogFlg];

            return detailedLog;
        }

        /// <summary>
        /// 装置への出力を禁止
        /// </summary>
        /// <returns>装置への出力を禁止　エクスポート諸元</returns>
        internal static string GetInhibitOutputDevice(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // InhibitDeviceOutputFlg feeds this column, and InhibitDbOutputFlg feeds the server
            // column below.
            string inhibitOutputDevice = CSVExCommon.dicFlag[info.InhibitDeviceOutputFlg];

            return inhibitOutputDevice;
        }

        /// <summary>
        /// サーバーへの出力を禁止
        /// </summary>
        /// <returns>サーバーへの出力を禁止　エクスポート諸元</returns>
        internal static string GetInhibitOutputServer(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            string inhibitOutputServer = CSVExCommon.dicFlag[info.InhibitDbOutputFlg];

            return inhibitOutputServer;
        }

        /// <summary>
        /// ジョブ実行を禁止
        /// </summary>
        /// <returns>ジョブ実行を禁止　エクスポート諸元</returns>
        internal static string GetInhibitJobExecution(InfoBase infoBase)
        {
            //キャスト
            InfoJob info = (InfoJob)infoBase;

            // Like the other flag columns, the value is looked up rather than printed, so a flag
            // value absent from CSVExCommon.dicFlag throws KeyNotFoundException.
            string inhibitJobExecution = CSVExCommon.dicFlag[info.InhibitJobActivationFlg];

            return inhibitJobExecution;
        }

        #endregion

        #region 定数

        /// <summary>
        /// トリガ構成：複数ハンドシェイク
        /// </summary>
        private const ushort TRIGGER_MULTIPLE_HANDSHAKE = 6;

        /// <summary>
        /// プログラム種別
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicJobConfiguration = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.JobConfiguration.MAIN, "MAIN"},
            {(ushort)JugProject.JobConfiguration.EXTEND, "EXTEND"}
        };

        /// <summary>
        /// トリガ構成
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicTriggerConfiguration = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.TriggerCombinationMode.SINGLE, "SINGLE"},
            {(ushort)JugProject.TriggerCombinationMode.MULTIPLE, "MULTIPLE"},
            {(ushort)JugProject.TriggerCombinationMode.COMBINATION, "COMBINATION"},
            {(ushort)JugProject.TriggerCombinationMode.PRE_TRIGGER, "PRECONDITION"}
        };

        /// <summary>
        /// トリガ合成
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicTriggerCombination = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.MergeMode.ALL, "AND"},
            {(ushort)JugProject.MergeMode.ANY, "OR"}
        };

        /// <summary>
        /// 読み込み対象
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicReadingTarget = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.MonitoringTargetMode.ONLY_TRIGER, "TRIGGER_DATA"},
            {(ushort)JugProject.MonitoringTargetMode.ALL_DATA, "ALL_DATA"},
        };

        /// <summary>
        /// 異常時動作(処理前)
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicPreFailOperation = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.RoutineMode.MAIN, "MAIN_PROCESSING"},
            {(ushort)JugProject.RoutineMode.POST, "POST_PROCESSING"},
            {(ushort)JugProject.RoutineMode.END, "END_JOB"},
        };

        /// <summary>
        /// 異常時動作(処理中)
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicMainFailOperation = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.RoutineMode.POST, "POST_PROCESSING"},
            {(ushort)JugProject.RoutineMode.END, "END_JOB"},
        };

        /// <summary>
        /// 中断動作
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicMainAbortOperation = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.RoutineMode.POST, "POST_PROCESSING"},
            {(ushort)JugProject.RoutineMode.END, "END_JOB"},
        };

        /// <summary>
        /// DBバッファリング設定
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicDbBufferingSetting = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.DbBufferingMode.NONE, "DISABLE"},
            {(ushort)JugProject.DbBufferingMode.BUFFER1, "BUFFER1"},
            {(ushort)JugProject.DbBufferingMode.BUFFER2, "BUFFER2"},
        };

        /// <summary>
        /// DBバッファリング動作
        /// 値：記入値
        /// </summary>
        internal static Dictionary<ushort, string> dicDbBufferingOperation = new Dictionary<ushort, string>
        {
            {(ushort)JugProject.RoutineMode.POST, "POST_PROCESSING"},
            {(ushort)JugProject.RoutineMode.MAIN, "END_JOB"},
        };

        /// <summary>
        /// 動作周期(バッファ格納あり)
        /// キー：動作周期単位コード
        /// 値  ：単位の乗数
        /// </summary>
        private static Dictionary<ushort, ushort> dicTriggerIntervalRate = new Dictionary<ushort, ushort>
        {
            {0, 1},
            {1, 1},
            {2, 10},
            {3, 100},
        };

        /// <summary>
        /// 時間単位(周期、バッファ格納)
        /// キー：周期方式コード
        /// 値  ：字詰文字列
        /// </summary>
        private static Dictionary<ushort, string> dicAccessIntervalUnit = new Dictionary<ushort, string>
        {
            {0, ""},
            {(ushort)JugProject.ScanIntervalMode.INTERVAL, "SECOND"},
            {(ushort)JugProject.ScanIntervalMode.HIGH_SPEED, "MILLISECOND"},
            {(ushort)JugProject.ScanIntervalMode.EVERY_SCAN, ""}
        };
        #endregion
    }
}
