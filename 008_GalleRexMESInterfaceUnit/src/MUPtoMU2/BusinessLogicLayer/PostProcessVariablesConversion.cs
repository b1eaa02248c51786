/*
 * Builds the MU2 local and global variable registration tables from the variable type conversion
 * master, and logs at least one error or warning entry for every master row. DoPostProcess drives
 * the work. It loads the master and builds lookup dictionaries from it and from the MUP project
 * DataSet: post-name groups, action positions, job names, field names and divided variables. It
 * then walks the master rows in ascending pre-conversion name order, logging each row and adding a
 * local or global variable row for it. Afterwards it hands both tables back through their helpers
 * and drops unconverted rows from the master. The dictionaries are instance fields shared by the
 * logging and setting methods, so they must exist before the loop starts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;


namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
	/// <summary>
	/// MU2RetGV_設定クラス
	/// </summary>
	/// <remarks>
	/// MU2返り値GV_設定（出力用）データを生成する。
	/// </remarks>
	class PostProcessVariablesConversion : Conversion
	{
		#region メンバ変数
		
		/// <summary>
		/// ローカル変数テーブル
		/// </summary>
		private DataTable m_DtLocal;

		/// <summary>
		/// グローバル変数テーブル
		/// </summary>
		private DataTable m_DtGlobal;

		/// <summary>
		/// Action番号ディクショナリ
		/// </summary>
		private Dictionary<ushort, string> m_DicActionNo;

		/// <summary>
		/// 作業名ディクショナリ
		/// </summary>
		private Dictionary<ushort, string> m_DicJobName;

		/// <summary>
		/// データ種名ディクショナリ
		/// </summary>
		private Dictionary<string, string> m_DicFieldName;

		/// <summary>
		/// 変数分割ディクショナリ
		/// </summary>
		private Dictionary<string, List<string>> m_DicVarDivide;

		/// <summary>
		/// 同一変数名結合ディクショナリ
		/// </summary>
		private Dictionary<string, List<DataRow>> m_samePostNameVariable = new Dictionary<string, List<DataRow>>();

		/// <summary>
		/// 変数型変換マスタ　テーブル
		/// </summary>
		private DataTable m_DtVariablesConversion;		// 変数型変換マスタ　テーブル
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal PostProcessVariablesConversion()
		{
		}
		#endregion

		#region メソッド
		
		/// <summary>
		/// MU2RetGV_設定処理
		/// </summary>
		/// <remarks>
		///  MU2用ローカル変数登録用データ、グローバル変数登録用データ生成を行う。
		/// </remarks>
		/// <param name='mupProjectData'>MUPプロジェクトデータ</param>
		internal void DoPostProcess(DataSet mupProjectData)
        {
			// 変数型変換マスタ 取得
			m_DtVariablesConversion = VariablesJudgeUtility.GetVariablesConversionTable();
			// 同一変数名取得処理
			CreateSamePostNameDictionary();
			// ローカル変数IDカウンタ
			ushort localVarId = 1;
			// ローカル変数取得
			LocalVariablesHelper localVariablesHelper = new LocalVariablesHelper(this.m_Manager);
            // The helper hands its table back through the out parameter. The loop below appends
            // one row per new local variable name to it, and the filled table goes back through
            // the same helper after the loop.
            localVariablesHelper.GetLocalVariableData(out this.m_DtLocal);
            // グローバル変数IDカウンタ
            ushort globalVarId = 1;
            // グローバル変数取得
            GlobalVariablesHelper globalVariablesHelper = new GlobalVariablesHelper(this.m_Manager);
            // The global table is obtained the same way and is filled and returned in step with
            // the local one.
            globalVariablesHelper.GetGlobalVariableData(out this.m_DtGlobal);

            // ActionNoディクショナリ作成
            m_DicActionNo = CreateActionNoDictionary(mupProjectData);

            // 作業名ディクショナリ作成
            m_DicJobName = CreateJobNameDictionary(mupProjectData);

            // データ種名ディクショナリ
            m_DicFieldName = CreateFieldNameDictionary(mupProjectData);

			// 変数分割ディクショナリ
			m_DicVarDivide = CreateVarDivideDictionary();

			//前変数名ソート
			var sortVariable = from DataRow variable
							   in m_DtVariablesConversion.AsEnumerable()
							   orderby variable[VariablesConversionAccessor.ColumnPrdalvoVelbleName] ascending
							   select variable;

			//前変数名 ソート後リストに登録
			List<DataRow> rows = sortVariable.ToList();

            //変数変換マスタのうち、変換種別コードが未変換であるものを除くすべての行について、以下の処理を行う。
            foreach (DataRow varRow in rows)
            {
				// OP命令,RET.命令は、前データ種コードを基にコード値を変更
				ushort prevDataClass = (ushort)varRow[VariablesConversionAccessor.ColumnPrevDataClassCode];
				// Rows arrive sorted by pre-conversion variable name, so variable IDs are handed
				// out in that order. The two MOD data class codes are rewritten in the row to
				// their plain operation codes before the logging below reads the code.
				if (VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG_MOD == prevDataClass)
				{
					varRow[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_L_TAG;
				}
				else if (VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG_MOD == prevDataClass)
				{
					varRow[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_OPERATION_R_TAG;
				}

				// Every row is logged. Rows whose post variable type is not NONE go through the
				// conversion log. NONE rows get the unconverted-item warning, and they are deleted
				// from the master after the loop.
				if (VariablesJudgeUtility.VARIABLE_TYPE_NONE != (ushort)varRow[VariablesConversionAccessor.ColumnPostVariableTypeCode])
				{
					// 共通関数を使用して変換エラー一覧に出力
					OutputConvLog(varRow);
				}
				else
				{
					OutputNotConvLog(varRow);
				}

                // ローカル変数の場合
                if (VariablesJudgeUtility.VARIABLE_TYPE_LOCAL == (ushort)varRow[VariablesConversionAccessor.ColumnPostVariableTypeCode])
                {
                    // The setter returns false when the row already carries a post variable ID,
                    // which happens when an earlier row with the same post-conversion name created
                    // the variable. The counter starts at 1 and advances only on true, so IDs stay
                    // consecutive. Example: rows mapping to A, A, B give A the ID 1, skip the
                    // second A, and give B the ID 2.
                    if (SetLocalVariableData(varRow, localVarId))
                    {
                        localVarId++;
                    }
                }
                // グローバル変数の場合
                else if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == (ushort)varRow[VariablesConversionAccessor.ColumnPostVariableTypeCode])
                {
                    // Same rule as the local branch with its own counter, so local and global IDs
                    // each start at 1 independently.
                    if (SetGlobalVariableData(varRow, globalVarId))
                    {
                        globalVarId++;
                    }
                }
                else
                {
                    // 変換種別コードが定数の場合、処理を行わない
                }
            }
            // Both tables are handed back only after every master row has been processed.
            localVariablesHelper.SetLocalVariableData(m_DtLocal);
            globalVariablesHelper.SetGlobalVariableData(m_DtGlobal);

			// 変換種別コードが未変換である行を削除
			var notConversionVariable =
				from DataRow variable
				in m_DtVariablesConversion.AsEnumerable()
				where VariablesJudgeUtility.VARIABLE_TYPE_NONE == (ushort)variable[VariablesConversionAccessor.ColumnPostVariableTypeCode]
				select variable;
			// The query is materialized first because removing rows while enumerating the table's
			// row collection would change the collection under enumeration.
			var deleteRowList = notConversionVariable.ToList();

			foreach(DataRow row in deleteRowList)
			{
				m_DtVariablesConversion.Rows.Remove(row);
			}
        }


		#region ログ共通処理
		/// <summary>
		/// 変換エラー一覧登録処理
		/// </summary>
		/// <param name="drVariable">変数型変換マスタ行情報</param>
		private void OutputConvLog(DataRow drVariable)
		{
			// Logs a converted row in four steps: the main entry (for RET. or for other rows), a
			// note when the target is global, any divided-variable warning, and a size-over entry
			// for assign rows. The job and action lookups use Dictionary indexers, so an ID
			// missing from them throws KeyNotFoundException.
			decimal errNo = 0;
			string[] logInfo = { };
			string jobName = m_DicJobName[(ushort)drVariable[VariablesConversionAccessor.ColumnPrevJobId]];
			// The action text is the one-based position of the action within its job, or "0" when
			// CreateActionNoDictionary did not find it.
			string action = m_DicActionNo[(ushort)drVariable[VariablesConversionAccessor.ColumnPrevActionNo]];
			// The stored row number is zero-based and the log shows it one-based; for example,
			// stored 4 is reported as 5.
			string rowNumber = ((ushort)drVariable[VariablesConversionAccessor.ColumnPrevRowNo] + 1).ToString();
			
			// RET. rows omit the row number, while every other row includes it between the action
			// and the variable name.
			if (VariablesJudgeUtility.DATA_CLASS_CODE_RETURN ==
				(ushort)drVariable[VariablesConversionAccessor.ColumnPrevDataClassCode])
			{	// データ種名が「RET.」に対するログ
				errNo = ConstErrorCode.ERR_CODE_40000015;
				logInfo = new[] { jobName,
									action,
									drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString(),
									VariablesJudgeUtility.GetDataTypeName((ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode])};
			}
			else
			{	// データ種名が「RET.」に対するログ以外
				errNo = ConstErrorCode.ERR_CODE_40000009;
				logInfo = new[] { jobName,
									action,
									rowNumber,
									drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString(),
									VariablesJudgeUtility.GetDataTypeName((ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode])};
			}
			// The main entry is added first, before the optional follow-up entries below.
			CTErrWarningCollection.Instance().AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(errNo, logInfo));
			
			// グローバル変数の場合、ログ情報追加
			if (VariablesJudgeUtility.VARIABLE_TYPE_GLOBAL == (ushort)drVariable[VariablesConversionAccessor.ColumnPostVariableTypeCode])
			{
				// 出力ログ：グローバル変数へ変換したメッセージ
				logInfo = new[] { 
									jobName,
									drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString(),
									drVariable[VariablesConversionAccessor.ColumnPostVariableName].ToString()};
		
				// Only global targets get this extra entry, which names the job, the original
				// variable name and the new global name.
				CTErrWarningCollection.Instance().AddErrorInfo(
					CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000020, logInfo));
			}
			
			// 同一作業中の同一変数から生成された変換先変数が複数存在する個別変数の場合、ログ情報追加
			OutputVarDivideLog(drVariable);

			// 代入(T)命令でサイズオーバーする場合ログ
			if (VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG_SIZE_OVER ==
				(ushort)drVariable[VariablesConversionAccessor.ColumnPrevDataClassCode])
			{
				logInfo = new[] { jobName,
									action,
									rowNumber};
				// After logging, the row's data class is rewritten to the plain assign code, so
				// later readers of the master see an ordinary assign row.
				CTErrWarningCollection.Instance().AddErrorInfo(
					CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000014, logInfo));

				//ログ出力後、前データ種コードを代入(T)命令のデータ種コードに変更する。
				drVariable[VariablesConversionAccessor.ColumnPrevDataClassCode] = VariablesJudgeUtility.DATA_CLASS_CODE_ASSIGN_TAG;
			}
		}

		/// <summary>
		/// 変数分割エラー情報作成処理
		/// </summary>
		/// <param name="drVariable">変数型変換マスタ行情報</param>
		private void OutputVarDivideLog(DataRow drVariable)
		{
			// Warns when one variable in one job converts to several data types. The key rebuilds
			// the "jobId.name" format used by CreateVarDivideDictionary, and the value lists data
			// type names.
			decimal errNo = 0;
			string[] logInfo = { };
			string jobName = m_DicJobName[(ushort)drVariable[VariablesConversionAccessor.ColumnPrevJobId]];
			string varName = drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString();
			string postName = drVariable[VariablesConversionAccessor.ColumnPrevJobId].ToString() +
								"." +
								drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString();
			if (m_DicVarDivide.ContainsKey(postName))
			{
				//次データ種コード取得
				List<string> sameNameInfo = m_DicVarDivide[postName];
				//データ種コードがブランクの場合は、返還エラーの対象から外す
				sameNameInfo.RemoveAll(num => num == "");

				// RemoveAll works on the list stored in the dictionary, so blank names are removed
				// permanently. Only lists of exactly two or three names produce a warning. Any
				// other count leaves errNo at 0, logs nothing and keeps the key, so a later row
				// with the same key checks again.
				if (2 == sameNameInfo.Count)
				{
					errNo = ConstErrorCode.ERR_CODE_30000019;
					// 出力ログ：変数変換時、同名の個別変数が存在した場合のメッセージ
					string postNameInfo = m_samePostNameVariable.Keys.ToString();
					logInfo = new[] {
										jobName,
										varName,
										sameNameInfo[0],
										sameNameInfo[1]};
				}
				else if (3 == sameNameInfo.Count)
				{
					// Three types produce the multiple-name warning with all three type names.
					errNo = ConstErrorCode.ERR_CODE_30000030;
					// 出力ログ：1作業内で変数が複数名に変換される場合のメッセージ
					logInfo = new[] {
										jobName,
										varName,
										sameNameInfo[0],
										sameNameInfo[1],
										sameNameInfo[2]};
				}
				if (0 != errNo)
				{
					// Removing the key after logging means the warning for a job and variable
					// appears once, even though every row of that pair calls this method.
					CTErrWarningCollection.Instance().AddErrorInfo(
					CTErrWarningCollection.CreateErrorInfo(errNo, logInfo));

					//W30000019,W30000030出力後、対象キーは不要のため破棄する
					m_DicVarDivide.Remove(postName);
				}
			}

		}

		/// <summary>
		/// 未変換物件エラー情報作成処理
		/// </summary>
		/// <param name="drVariable">変数型変換マスタ行情報</param>
		private void OutputNotConvLog(DataRow drVariable)
		{
			// Every unconverted row produces exactly one 30000035 entry, carrying the job name,
			// the action position and the original variable name.
			decimal errNo = 0;
			string[] logInfo = { };
			string jobName = m_DicJobName[(ushort)drVariable[VariablesConversionAccessor.ColumnPrevJobId]];
			string action = m_DicActionNo[(ushort)drVariable[VariablesConversionAccessor.ColumnPrevActionNo]];

			ushort dataClass = (ushort)drVariable[VariablesConversionAccessor.ColumnPrevDataClassCode];

			// 出力ログ：個別変数をVARBLOCKの定数の型に変換したメッセージ
			
			errNo = ConstErrorCode.ERR_CODE_30000035;
			logInfo = new[] {	jobName,
								action,
								drVariable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString()};

			if (0 != errNo)
			{
				CTErrWarningCollection.Instance().AddErrorInfo(
				CTErrWarningCollection.CreateErrorInfo(errNo, logInfo));
			}
		}
		#endregion

		#region ローカル変数
		/// <summary>
		/// ローカル変数マスタ設定
		/// </summary>
		/// <remarks>
		/// 戻り値GVよりローカル変数登録用のデータを設定する
		/// </remarks>
		/// <param name='drVariable'>変数型変換マスタ行情報</param>
		/// <param name='localVarId'>ローカル変数ID</param>
		/// <returns>true:設定完了、false:設定スキップ</returns>
		private bool SetLocalVariableData(DataRow drVariable, ushort localVarId)
		{
			// 変数IDが設定済みの場合：処理を行わない
			if (drVariable[VariablesConversionAccessor.ColumnPostVariableId] != (object)System.DBNull.Value)
			{
				// A set ID means an earlier row with the same post-conversion name already created
				// the variable, so nothing is added.
				return false;
			}

			// 新規行情報の取得
			DataRow row = m_DtLocal.NewRow();

			//アクセサクラスインスタンスを生成
			LocalVariablesColumnsData localVariableData = new LocalVariablesColumnsData(row);

			// ローカル変数IDの設定
			localVariableData.LocalVariableId = localVarId;
			// ローカル変数名
			localVariableData.LocalVariableName = drVariable[VariablesConversionAccessor.ColumnPostVariableName].ToString();
			// データ型コード
			localVariableData.DataTypeCode = (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode];

			// 文字列サイズ
			localVariableData.StringSize = 0;
			if (301 == localVariableData.DataTypeCode)		// 文字列型
			{
				// For string type 301, the size is the text after the last "STRING" in the name.
				// Everything up to and including that marker is replaced with empty text, and the
				// rest is parsed. Example: for ABC_STRING32, LastIndexOf gives 4 and the
				// 10-character prefix ABC_STRING is removed, leaving 32. ushort.Parse throws
				// FormatException if the remainder is empty or not a number.
				int lastIndex = (ushort)localVariableData.LocalVariableName.LastIndexOf("STRING");
				string strSize = localVariableData.LocalVariableName.Replace(localVariableData.LocalVariableName.Substring(0, lastIndex + 6), string.Empty);
				localVariableData.StringSize = ushort.Parse(strSize);
			}

			// デフォルト値
			localVariableData.DefaultValue = string.Empty;
			// Codes 101, 103 and 202 get the default "0". Every other type, strings included,
			// keeps an empty default.
			if (101 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode] ||			// 整数型
				103 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode] ||		// リアル型
				202 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode])		// ダブルワード型
			{
				localVariableData.DefaultValue = "0";
			}

			// コメント
			localVariableData.Comment = string.Empty;
			// 削除フラグ
			localVariableData.DeleteFlg = 0;
			// 並び順
			localVariableData.Order = localVarId;

			// 編集後の行情報を追加する
			m_DtLocal.Rows.Add(row);

			// 変換前変数名（同名変換時）の代入
			List<DataRow> lstVariableDataRow = new List<DataRow>();

			// m_samePostNameVariable groups all master rows by post-conversion name, including the
			// current row. Stamping the new ID on the group therefore marks this row and every
			// later row with the same name, and the setter returns false for those rows. An absent
			// name leaves the list empty and stamps nothing.
			if (m_samePostNameVariable.ContainsKey(localVariableData.LocalVariableName))
			{
				lstVariableDataRow = m_samePostNameVariable[localVariableData.LocalVariableName];

			}
			foreach (DataRow dr in lstVariableDataRow)
			{
				dr[VariablesConversionAccessor.ColumnPostVariableId] = localVarId;
			}

			// True tells DoPostProcess to advance the local ID counter.
			return true;
		}
		#endregion

		#region グローバル変数
		/// <summary>
		/// グローバル変数設定
		/// </summary>
		/// <remarks>
		/// 戻り値GVよりグローバル変数登録用のデータを設定する
		/// </remarks>
		/// <param name='drVariable'>変数型変換マスタ行情報</param>
		/// <param name='globalVarId'>グローバル変数ID</param>
		/// <returns>true:設定完了、false:設定スキップ</returns>
		private bool SetGlobalVariableData(DataRow drVariable, ushort globalVarId)
		{
			// 変数IDが設定済みの場合：処理を行わない
			if (drVariable[VariablesConversionAccessor.ColumnPostVariableId] != (object)System.DBNull.Value)
			{
				// Mirrors SetLocalVariableData for the global table, with the same skip rule,
				// string size parsing, defaults and ID stamping.
				return false;
			}

			// 新規行情報の取得
			DataRow row = m_DtGlobal.NewRow();

			//アクセサクラスインスタンスを生成
			GlobalVariablesColumnsData globalVariableData = new GlobalVariablesColumnsData(row);

			// グローバル変数ID
			globalVariableData.GlobalVariableId = globalVarId;
			// グローバル変数名
			globalVariableData.GlobalVariableName = drVariable[VariablesConversionAccessor.ColumnPostVariableName].ToString();
			// データ型コード
			globalVariableData.DataTypeCode = (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode];

			// 文字列サイズ
			globalVariableData.StringSize = 0;
			if (301 == globalVariableData.DataTypeCode)		// 文字列型
			{
				// Same size parsing as the local case; for example, a name ending in STRING16
				// gives a size of 16.
				int lastIndex = (ushort)globalVariableData.GlobalVariableName.LastIndexOf("STRING");
				string strSize = globalVariableData.GlobalVariableName.Replace(globalVariableData.GlobalVariableName.Substring(0, lastIndex + 6), string.Empty);
				globalVariableData.StringSize = ushort.Parse(strSize);
			}

			// デフォルト値
			globalVariableData.DefaultValue = string.Empty;
            if (101 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode] ||			// 整数型
                103 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode] ||		// リアル型
                202 == (ushort)drVariable[VariablesConversionAccessor.ColumnPostDataTypeCode])		// ダブルワード型
			{
				globalVariableData.DefaultValue = "0";
			}

			// コメント
			globalVariableData.Comment = string.Empty;
			// 削除フラグ
			globalVariableData.DeleteFlg = 0;
			// 並び順
			globalVariableData.Order = globalVarId;

			// 編集後の行情報を追加する
			m_DtGlobal.Rows.Add(row);
			
			// 変換前変数名（同名変換時）の代入
			List<DataRow> lstVariableDataRow = new List<DataRow>();

			// The post-name groups do not separate local from global rows, so the stamp covers
			// every master row with this name.
			if (m_samePostNameVariable.ContainsKey(globalVariableData.GlobalVariableName))
			{
				lstVariableDataRow = m_samePostNameVariable[globalVariableData.GlobalVariableName];

			}
			foreach (DataRow dr in lstVariableDataRow)
			{
				dr[VariablesConversionAccessor.ColumnPostVariableId] = globalVarId;
			}

			// True tells DoPostProcess to advance the global ID counter.
			return true;
		}
		#endregion

		#region Dictionary作成関連
		/// <summary>
		/// Action番号Dictionary作成処理
		/// </summary>
		/// <param name="mupProjectData">MUPプロジェクトデータ</param>
		/// <returns>Action番号Dictionary</returns>
		private Dictionary<ushort, string> CreateActionNoDictionary(DataSet mupProjectData)
		{
			// Maps each action number used in the master to its one-based position among its job's
			// ACTIONS rows, stored as text. Distinct compares the anonymous (JobId, ActionNo)
			// pairs by value, so each pair is looked up once. The key is the action number alone,
			// so if the same number appears under two jobs, Add throws ArgumentException.
			Dictionary<ushort, string> dicRtn = new Dictionary<ushort, string>();
			// 同じジョブIDと同じActionNoを抽出する。
			var actionId = m_DtVariablesConversion.AsEnumerable().Select(variable => new { JobId = (ushort)variable[VariablesConversionAccessor.ColumnPrevJobId], ActionNo = (ushort)variable[VariablesConversionAccessor.ColumnPrevActionNo]}).Distinct();
			List<DataRow> drActionList;
			//抽出した行ごとに処理
			foreach (var action in actionId)
			{
				//抽出した行
				drActionList = mupProjectData.Tables[ConstNameMup.TableACTIONS].Select("JOBS_Id = '" + action.JobId.ToString() + "'").ToList();
				//for文用
				int i;
				//筆頭Action検索
				for( i = 0; i < drActionList.Count; i++)
				{
					// Scans the rows in the order Select returns them, and i stops at the first
					// row whose ACTIONS_ID matches. Example: rows with IDs 10, 11, 12 and ActionNo
					// 11 give i = 1, stored as "2".
					if ((ushort)drActionList[i].Field<int>("ACTIONS_ID") == action.ActionNo)
					{
						break;
					}
				}
				//見つからない時は-1
				if (drActionList.Count == i)
				{
					// When nothing matches, i is set to -1 so the stored value becomes "0".
					i = -1;
				}
				//辞書に入れる
				dicRtn.Add(action.ActionNo, (i + 1).ToString());
			}

			return dicRtn;
		}

		/// <summary>
		/// 作業名Dictionary作成処理
		/// </summary>
		/// <param name="mupProjectData">MUPプロジェクトデータ</param>
		/// <returns>作業名Dictionary</returns>
		private Dictionary<ushort, string> CreateJobNameDictionary(DataSet mupProjectData)
		{
			Dictionary<ushort, string> dicRtn = new Dictionary<ushort, string>();
			// Maps each JOBS row's parsed ID to its name. ushort.Parse throws on a non-numeric or
			// out-of-range ID, and Add throws on a repeated ID.
			var joblist = mupProjectData.Tables[ConstNameMup.TableJOBS].AsEnumerable().Select(job => new { Id = ushort.Parse(job[ConstNameMup.ColumnJobsId].ToString()), Name = job[ConstNameMup.ColumnName].ToString() });
			//辞書に入れる
			foreach (var joblistRow in joblist)
			{
				dicRtn.Add(joblistRow.Id, joblistRow.Name);
			}
			
			return dicRtn;		
		}

		/// <summary>
		/// データ種名Dictionary作成処理
		/// </summary>
		/// <param name="mupProjectData">MUPプロジェクトデータ</param>
		/// <returns>データ種名Dictionary</returns>
		private Dictionary<string, string> CreateFieldNameDictionary(DataSet mupProjectData)
		{
			//MU2に返還したとき、MU-PデータにテーブルがなかったらNull
			if (!mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS) && !mupProjectData.Tables.Contains(ConstNameMup.TableACONDITIONS))
			{
				// Returns null only when both FIELDS and ACONDITIONS are missing. When just one is
				// present, only that table is used.
				return null;
			}

			// The buffers start at 0, so a leading run with action number 0 begins at index 0
			// without a reset.
			ushort actionNoBuf = 0;
			ushort fieldNoBuf = 0;
			Dictionary<string, string> dicFieldNameTemp = new Dictionary<string, string>();
			var fields = (EnumerableRowCollection<fieldDataClass>)null;
			var filedRow = (EnumerableRowCollection<fieldDataClass>)null;

			//データ種名　の情報(Action、データ種名)
			if (mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS))
			{
				// The Select is lazy, so fieldDataClass objects are created only when FieldData is
				// enumerated below.
				fields = mupProjectData.Tables[ConstNameMup.TableFIELDS].AsEnumerable().
					Select(field => new fieldDataClass
					{
						Name = field[ConstNameMup.ColumnField].ToString(),
						ActionNo = ushort.Parse(field[ConstNameMup.ColumnActionsId].ToString())
					});	
			}
			if (mupProjectData.Tables.Contains(ConstNameMup.TableACONDITIONS))
			{
				filedRow =mupProjectData.Tables[ConstNameMup.TableACONDITIONS].AsEnumerable().Select(condition => new fieldDataClass
				{
					Name = condition[ConstNameMup.ColumnField].ToString(),
					ActionNo = ushort.Parse(condition[ConstNameMup.ColumnActionsId].ToString())
				});
			}
			IEnumerable<fieldDataClass> FieldData;
			//UNIONメソッドをつかうので、<よりActionの少ない　or 同じ　or　多い>に対して動作する
			if (fields != null)
			{
				if (filedRow != null)
				{
					// With both tables present, the union is sorted by action number. With only
					// one, its rows keep table order.
					FieldData = fields.Union(filedRow).OrderBy(data => data.ActionNo).Distinct();
				}
				else
				{
					FieldData = fields;
				}
			}
			else
			{
				FieldData = filedRow;
			}
			

			foreach (var fieldRow in FieldData)
			{
				// Keys have the form "action.index". The index counts entries within a run of
				// equal action numbers and restarts at 0 whenever the action number changes.
				// Example: 5, 5, 7 give 5.0, 5.1, 7.0. Entries of one action must therefore be
				// adjacent, or a repeated key makes Add throw.
				if (actionNoBuf != fieldRow.ActionNo)
				{
					fieldNoBuf = 0;
					actionNoBuf = fieldRow.ActionNo;
				}
				dicFieldNameTemp.Add(actionNoBuf + "." + fieldNoBuf, fieldRow.Name);
				fieldNoBuf++;
			}

			// The result is empty when the tables present have no rows.
			return dicFieldNameTemp;
		}

		/// <summary>
		/// 変数分割Dictionary作成処理。
		/// </summary>
		/// <remarks>
		/// (Job,前変数名)が同じ変数のうち、変換後データ型が複数になる組合せのみDictionaryに登録する。
		/// 数が１つ以下の時はDictionaryには登録しない。
		/// </remarks>
		private Dictionary<string, List<string>> CreateVarDivideDictionary()
		{
			Dictionary<string, List<string>> dicRtn = new Dictionary<string, List<string>>();

			// Projects each master row to its job, pre-conversion name and post data type, sorted
			// by job and then name. Distinct compares the anonymous values field by field, so a
			// type repeated within one pair counts once. The loop below depends on rows of one
			// pair being adjacent.
			var varDivide = m_DtVariablesConversion.AsEnumerable().OrderBy(variable => (ushort)variable[VariablesConversionAccessor.ColumnPrevJobId]).ThenBy(variable => variable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString()).
									Select(variable => new { JobId = (ushort)variable[VariablesConversionAccessor.ColumnPrevJobId], 
															   PrevName = variable[VariablesConversionAccessor.ColumnPrdalvoVelbleName].ToString(), 
															   PostDataType = (ushort)variable[VariablesConversionAccessor.ColumnPostDataTypeCode] }).Distinct();

			List<string> sameName = new List<string>();

			//(Job,前変数名)が同じで変換後データ型が同じものを1つにする
			ushort jobIdBuf = 0;
			string preVarbuf = string.Empty;
			uint count = 1;
			// The total is taken up front so the loop can recognise its last element, which has no
			// following group change to store it.
			uint maxcount = (uint)varDivide.Count();
			foreach (var omit in varDivide)
			{
				// A change of job or name closes the previous group. That group is stored under
				// "job.name" only when it collected two or more type names, and a new group starts
				// with the current type.
				if (jobIdBuf != omit.JobId || !preVarbuf.Equals(omit.PrevName))
				{
					if (1 < sameName.Count)
					{
						dicRtn.Add(jobIdBuf + "." + preVarbuf, sameName);
					}

					preVarbuf = omit.PrevName;
					jobIdBuf = omit.JobId;
					sameName = new List<string>();
					sameName.Add(VariablesJudgeUtility.GetDataTypeName(omit.PostDataType));
					
				}
				else
				{
					sameName.Add(VariablesJudgeUtility.GetDataTypeName(omit.PostDataType));
				}
				//最後の時の処理
				if ((count)++ == maxcount && 1 < sameName.Count)
				{
					// The last element stores its own group here, keyed by its own job and name.
					// Example: if the final rows are job 2, name X with types 101 and 301, the key
					// "2.X" holds both type names.
					dicRtn.Add(omit.JobId + "." + omit.PrevName, sameName);
				}
			}
			return dicRtn;
		}
		/// <summary>
		/// 同一変数名取得処理
		/// </summary>
		private void CreateSamePostNameDictionary()
		{
            // 初期化
            m_samePostNameVariable = new Dictionary<string, List<DataRow>>();
			// Groups every master row by its post-conversion name text, so each key lists all rows
			// that become the same variable. The dictionary is replaced on each call and must be
			// built after m_DtVariablesConversion is loaded.
			var samePostName = m_DtVariablesConversion.AsEnumerable().Select(variable =>
				new { keyName = variable[VariablesConversionAccessor.ColumnPostVariableName].ToString(), data = variable }).GroupBy(tbl => tbl.keyName);

			//値格納領域作成
            // 各変換後変数名の変数変換マスタ行を取得する。

			string bufKeyName;
			List<DataRow> bufVariableData;

			foreach (var variableData in samePostName)
			{
				bufKeyName = variableData.Key;
				bufVariableData = new List<DataRow>();

                foreach (var tbl in variableData)
                {
					bufVariableData.Add(tbl.data);

                }
				// GroupBy yields each key once, so Add never meets a duplicate here.
				m_samePostNameVariable.Add(bufKeyName, bufVariableData);
			}
        }
        #endregion
		#endregion
		/// <summary>
		/// field(データ種名)のクラス
		/// </summary>
		public class fieldDataClass
		{
			/// <summary>
			/// Holds one FIELDS or ACONDITIONS entry for CreateFieldNameDictionary: the field name
			/// here and its action number below.
			/// </summary>
			public string Name;
			public ushort ActionNo;
		}

	}
}
