/*
 * Exposes one row of the JOB table of a project DataSet as typed properties for CSV export. These
 * cover the job name and comment and its pre/post routine, trigger, monitoring, failure-handling,
 * DB buffering, inhibit and logging codes and flags. The expected order is InitInfo, then
 * ChangeDirectory, which stores the JOB row count in m_numOfRow and returns the root-relative
 * path, then SetProperty for each row index below that count. Every value is copied straight from
 * its column, unlike the device-tag info, whose tag and device IDs are mapped through
 * InfoID2Order.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
	/// <summary>
	/// ジョブ定義 情報クラス
	/// </summary>
	internal class InfoJob : InfoBase
	{
		#region アクセサ
		/// <summary>ジョブ名</summary>
		internal string JobName							{ get; private set; }
		/// <summary>コメント文</summary>
		internal string Comment							{ get; private set; }
		/// <summary>設定構成コード</summary>
		internal ushort CompositionCode					{ get; private set; }
	    /// <summary>プレ処理実行有無フラグ</summary>
		internal ushort PreRoutineFlg					{ get; private set; }
	    /// <summary>プレ処理ルーチンNo</summary>
		internal ushort PreRoutineNum					{ get; private set; }
	    /// <summary>ポスト処理実行許可フラグ</summary>
		internal ushort PostRoutineFlg					{ get; private set; }
	    /// <summary>ポスト処理ルーチンNo</summary>
		internal ushort PostRoutineNum					{ get; private set; }
	    /// <summary>トリガ組合せ条件コード</summary>
		internal ushort TriggerCombinationCode			{ get; private set; }
	    /// <summary>トリガ結合コード</summary>
		internal ushort TriggerJoinCode					{ get; private set; }
	    /// <summary>トリガ バッファリング可否フラグ</summary>
		internal ushort TriggerBufferingFlg				{ get; private set; }
	    /// <summary>トリガ アクセスタイプコード</summary>
		internal ushort TriggerAccessTypeCode			{ get; private set; }
	    /// <summary>トリガ 監視間隔指定コード</summary>
		internal ushort TriggerIntervalCode				{ get; private set; }
		/// <summary>トリガ 監視間隔 秒数</summary>
		internal ushort TriggerIntervalTimeSec			{ get; private set; }
		/// <summary>トリガ 監視間隔 ミリ秒数</summary>
		internal ushort TriggerIntervalTimeMsec			{ get; private set; }
	    /// <summary>トリガ 監視間隔単位コード</summary>
		internal ushort TriggerIntervalUnitCode			{ get; private set; }
	    /// <summary>監視処理 監視対象コード</summary>
		internal ushort MonitoringTargetCode			{ get; private set; }
	    /// <summary>失敗時行動 プレ処理 ルーチン実行継続コード</summary>
		internal ushort FailedPreBehaviorCode			{ get; private set; }
	    /// <summary>失敗時行動 プレ処理 異常通知送信許可フラグ</summary>
		internal ushort FailedPreNoticeFlg				{ get; private set; }
		/// <summary>失敗時行動 メイン処理 ルーチン実行継続コード</summary>
		internal ushort FailedMainBehaviorCode			{ get; private set; }
	    /// <summary>失敗時行動 メイン処理 異常通知送信許可フラグ</summary>
		internal ushort FailedMainNoticeFlg				{ get; private set; }
	    /// <summary>途中キャンセル時行動 メイン処理 ルーチン実行継続コード</summary>
		internal ushort CancelMainBehaviorCode			{ get; private set; }
	    /// <summary>DB登録失敗時行動 DBバッファ登録コード</summary>
		internal ushort DbBufferingCode					{ get; private set; }
	    /// <summary>DB登録失敗時行動 DB登録失敗時動作コード</summary>
		internal ushort DbBufferingBehaviorCode			{ get; private set; }
	    /// <summary>DB登録失敗時行動 DB登録失敗異常通知送信許可フラグ</summary>
		internal ushort DbBufferingNoticeFlg			{ get; private set; }
	    /// <summary>失敗時行動 ポスト処理 異常通知送信許可フラグ</summary>
		internal ushort FailedPostNoticeFlg				{ get; private set; }
	    /// <summary>ジョブ起動抑止フラグ</summary>
		internal ushort InhibitJobActivationFlg			{ get; private set; }
	    /// <summary>イベントログ格納フラグ</summary>
		internal ushort PutEventLogFlg					{ get; private set; }
	    /// <summary>詳細ログ格納フラグ</summary>
		internal ushort PutDetailLogFlg					{ get; private set; }
	    /// <summary>デバイスアクセス抑止フラグ</summary>
		internal ushort InhibitDeviceOutputFlg			{ get; private set; }
	    /// <summary>DBアクセス抑止フラグ</summary>
		internal ushort InhibitDbOutputFlg				{ get; private set; }
		/// <summary>順序</summary>
		internal ushort Order							{ get; private set; }

		#endregion

		//=============================================
		/// <summary>
		///	ジョブ定義　情報オブジェクトを初期化
		//=============================================
		internal override void InitInfo( DataSet projectData )
		{
			base.InitInfo( projectData );
			// One directory is set, as for the device-tag info; the JOB rows are counted later in
			// ChangeDirectory, not here.
			m_numOfDir = 1;
		}
		//=============================================
		/// <summary>
		///	ジョブ定義　情報オブジェクトを初期化
		//=============================================
		internal override string ChangeDirectory()
		{
			// m_numOfRow bounds the row indices SetProperty may use; with an empty JOB table it is
			// 0, and any SetProperty call would then throw IndexOutOfRangeException.
			m_numOfRow = m_projectData.Tables[ "JOB" ].Rows.Count;
			return MakeRelativePathRoot();
		}

		//=============================================
		/// <summary>
		///	ジョブ定義　情報オブジェクトを初期化
		//=============================================
		internal override void SetProperty()
		{
			// The row collection is fetched once and indexed per column. Each Field<ushort> read
			// throws InvalidCastException if its cell is DBNull or holds a type other than ushort,
			// so every numeric JOB column must be filled with ushort values.
			DataRowCollection rows = m_projectData.Tables[ "JOB" ].Rows;
			// Name and comment go through ToString, so a DBNull cell becomes an empty string
			// rather than an error.
			JobName = rows[ m_nowRowIndex ][ "JB_NM" ].ToString();
			Comment = rows[ m_nowRowIndex ][ "CMMNT" ].ToString();
			CompositionCode = rows[ m_nowRowIndex ].Field<ushort>( "CMPSTN_CD" );
			// Each flag and its routine number are read as separate columns; nothing here checks
			// that a number is set only when its flag is.
			PreRoutineFlg = rows[ m_nowRowIndex ].Field<ushort>( "PR_RTN_FG" );
			PreRoutineNum = rows[ m_nowRowIndex ].Field<ushort>( "PR_RTN_NM" );
			PostRoutineFlg = rows[ m_nowRowIndex ].Field<ushort>( "PST_RTN_FG" );
			PostRoutineNum = rows[ m_nowRowIndex ].Field<ushort>( "PST_RTN_NM" );
			TriggerCombinationCode = rows[ m_nowRowIndex ].Field<ushort>( "TRG_CMBNTN_CD" );
			TriggerJoinCode = rows[ m_nowRowIndex ].Field<ushort>( "TRG_JN_CD" );
			TriggerBufferingFlg = rows[ m_nowRowIndex ].Field<ushort>( "TRG_BUF_FG" );
			TriggerAccessTypeCode = rows[ m_nowRowIndex ].Field<ushort>( "TRG_ACS_TYP_CD" );
			TriggerIntervalCode = rows[ m_nowRowIndex ].Field<ushort>( "TRG_INTVL_CD" );
			// Seconds and milliseconds come from two columns and are kept as two properties; they
			// are never added together here.
			TriggerIntervalTimeSec = rows[ m_nowRowIndex ].Field<ushort>( "TRG_INTVL_TM" );
			TriggerIntervalTimeMsec = rows[ m_nowRowIndex ].Field<ushort>( "TRG_INTVL_TM_MSC" );
			TriggerIntervalUnitCode = rows[ m_nowRowIndex ].Field<ushort>( "TRG_INTVL_UNT_CD" );
			MonitoringTargetCode = rows[ m_nowRowIndex ].Field<ushort>( "MNTRNG_TRGT_CD" );
			FailedPreBehaviorCode = rows[ m_nowRowIndex ].Field<ushort>( "FLD_PR_BHVR_CD" );
			FailedPreNoticeFlg = rows[ m_nowRowIndex ].Field<ushort>( "FLD_PR_NTC_FG" );
			FailedMainBehaviorCode = rows[ m_nowRowIndex ].Field<ushort>( "FLD_MN_BHVR_CD" );
			FailedMainNoticeFlg = rows[ m_nowRowIndex ].Field<ushort>( "FLD_MN_NTC_FG" );
			CancelMainBehaviorCode = rows[ m_nowRowIndex ].Field<ushort>( "CNCL_MN_BHVR_CD" );
			// The three DB-buffering values are copied independently, with no check that the
			// behavior and notice settings fit the buffering code.
			DbBufferingCode = rows[ m_nowRowIndex ].Field<ushort>( "DB_BUF_CD" );
			DbBufferingBehaviorCode = rows[ m_nowRowIndex ].Field<ushort>( "DB_BUF_BHVR_CD" );
			DbBufferingNoticeFlg = rows[ m_nowRowIndex ].Field<ushort>( "DB_BUF_NTC_FG" );
			FailedPostNoticeFlg = rows[ m_nowRowIndex ].Field<ushort>( "FLD_PST_NTC_FG" );
			InhibitJobActivationFlg = rows[ m_nowRowIndex ].Field<ushort>( "INHBT_JB_ACTVTN_FG" );
			PutEventLogFlg = rows[ m_nowRowIndex ].Field<ushort>( "PT_EVNT_LG_FG" );
			PutDetailLogFlg = rows[ m_nowRowIndex ].Field<ushort>( "PT_DTL_LG_FG" );
			InhibitDeviceOutputFlg = rows[ m_nowRowIndex ].Field<ushort>( "INHBT_DEV_OTPT_FG" );
			InhibitDbOutputFlg = rows[ m_nowRowIndex ].Field<ushort>( "INHBT_DB_OTPT_FG" );
			// Order is taken from the ODR column like the other fields and is not recomputed from
			// the row position.
			Order = rows[ m_nowRowIndex ].Field<ushort>( "ODR" );
		}
	}
}
