/*
 * Converts a source project DataSet into the project held by ProjectDataManager. The constructor
 * builds an ordered list of conversion steps. ConvertRequest resets the project data, then runs
 * the steps in order while honouring the cancel and pause flags on ConvertManager and adding to
 * its progress. ProjectCheckData and ProjectCheckStatus validate the result afterwards; the latter
 * turns data-count error codes into entries in CTErrWarningCollection.
 */
using System;
using System.Data;
using System.Collections.Generic;

using CommonLayer;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
	class ConvertLogic
	{
		//-----------------------------------
		// メンバ変数
		//-----------------------------------
		// Project
		private ProjectDataManager		m_projectDataManager;
		
		//-----------------------------------
		// コンストラクタ
		//-----------------------------------
		internal ConvertLogic(ProjectDataManager projectDataManager)
		{
            AccessDeviceConversion accessDeviceCnv = new AccessDeviceConversion();
            DeviceTagConversion deviceTgaCnv = new DeviceTagConversion();
            AccessServerConversion accessServerCnv = new AccessServerConversion();
            DBBufferConversion dbBufferCnv = new DBBufferConversion();
            JobConversion jobCnv = new JobConversion();
            ActionConversion actionCnv = new ActionConversion();
            AccessTableConversion accessTableCnv = new AccessTableConversion();
            VariablesConversion variableConv = new VariablesConversion();
            ProjectBasicConversion projectCnv = new ProjectBasicConversion();

			m_projectDataManager = projectDataManager;

            // List order is execution order. The main-routine step reads
            // accessTableCnv.GetChangeActionToField() when it runs, which is after
            // ConvertAccessTableProcdure has run on the same instance. jobCnv and actionCnv each
            // serve two steps.
            m_conversionInfoList = new List<ConversionInfo>
            {
                dataset => accessDeviceCnv.ConvertAccessDeviceInfo(dataset),
                dataset => deviceTgaCnv.ConvertDeviceTag(dataset),
                dataset => accessServerCnv.ConvertAccessServerInfo(dataset),
                dataset => dbBufferCnv.ConvertDBBufferInfo(dataset),
                dataset => jobCnv.ConvertJobBasicInfo(dataset),
                dataset => jobCnv.ConvertJobNoticeInfo(dataset),
                dataset => actionCnv.ConvertPrePostRoutine(dataset),
                dataset => accessTableCnv.ConvertAccessTableProcdure(dataset),
                dataset => variableConv.ConvertVariables(dataset),
                dataset => actionCnv.ConvertMainRoutine(dataset, accessTableCnv.GetChangeActionToField()),
                dataset => projectCnv.ConvertProjectInfo(dataset),
            };
		}
        /// <summary>
        /// A step returns false to stop the whole sequence.
        /// </summary>
        private delegate bool ConversionInfo(DataSet mupProjectData);
        private List<ConversionInfo> m_conversionInfoList;

		//--------------------------------
		// データ
		//--------------------------------
		// 変換依頼
		/// <summary>
		/// MELSEC-Qプロジェクトから対象となるデータを取得し、
		/// MELSEC-IIプロジェクトの変換用バッファに登録する。
		/// </summary>
		/// <param name="mupProjectData"></param>
		/// <returns></returns>
		internal bool ConvertRequest(DataSet mupProjectData)
		{
			bool ret = true;

			// Project data is reset before any step runs, so each request starts from initial
			// data.
			ProjectDataHelper helper = new ProjectDataHelper(m_projectDataManager);
			// データ初期化
			helper.InitializeData();

            // Integer division: 80 over the 11 steps gives 7 per step, 77 in total. The share is
            // added to ConverProgress, so the caller's starting value is kept.
            int Progress1 = 80 / m_conversionInfoList.Count;
            int Step = 0;

            foreach (var item in m_conversionInfoList)
            {
                // ret is set false only just before break, so a cancel always returns true and
                // skips the remaining steps.
                if (ConvertManager.Instance().ConverCancel) return ret;

                // Polls every 100 ms while paused and still leaves at once on cancel.
                while (ConvertManager.Instance().ConverPause)
                {
                    if (ConvertManager.Instance().ConverCancel) return ret;

                    System.Threading.Thread.Sleep(100);
                }

                // The first failing step ends the loop, and no progress is added for it.
                if (!item(mupProjectData))
                {
                    ret = false;
                    break;
                }

                ConvertManager.Instance().ConverProgress = ConvertManager.Instance().ConverProgress + Progress1;

                Step++;
            }

            return ret;
		}

		//--------------------------------
		// チェック
		//--------------------------------
		internal bool ProjectCheckData(out DataSet errDs)
		{
			// errDs is never null; it gets the error table only when the check fails.
			errDs = new DataSet();

			ProjectDataHelper	helper = new ProjectDataHelper(m_projectDataManager);
			bool ret = helper.CheckData();
			if( !ret )
			{
				errDs.Tables.Add(helper.ErrorInfo.GetErrorTable());
			}
			return ret;
		}

		// データ総数の確認
		internal bool ProjectCheckStatus(string mu2FileNameTmp)
		{
			// 今回使用するカテゴリ名を指定
			DataCounter dataCounter  = new DataCounter(m_projectDataManager);
			List<DataCounter.CalcCategory> categoryList = new List<DataCounter.CalcCategory>
			{
				DataCounter.CalcCategory.JobsComponentNum,
				DataCounter.CalcCategory.JobsComponentScore,
				DataCounter.CalcCategory.ProjComponentScore,
				DataCounter.CalcCategory.JobsDateDbFieldNum,
				DataCounter.CalcCategory.JobsStringLength,
				DataCounter.CalcCategory.DbFieldNemeLength,
				DataCounter.CalcCategory.JobsGlobalVariableSize,
				DataCounter.CalcCategory.LocalVariablesSize,
				DataCounter.CalcCategory.GlobalVariablesSize,
				DataCounter.CalcCategory.JobsDbFieldNum,
				DataCounter.CalcCategory.ProjectDbFieldNum,
				DataCounter.CalcCategory.ArrayTagsComponentScore
			};

			// 対応するエラーコードとエラーの変換テーブル
			Dictionary<int, decimal> ErrorCodeConvertTable = new Dictionary<int, decimal>
			{
				{   9556, ConstErrorCode.ERR_CODE_20000010 },
				{   9555, ConstErrorCode.ERR_CODE_20000011 },
				{   9745, ConstErrorCode.ERR_CODE_20000012 },
				{   9553, ConstErrorCode.ERR_CODE_20000013 },
				{   9554, ConstErrorCode.ERR_CODE_20000015 },
				{   9748, ConstErrorCode.ERR_CODE_20000016 },
				{   9559, ConstErrorCode.ERR_CODE_20000017 },
			};

			// パラメータと同一MU2込みの総数をエラーと判定したいパラメータのリスト
			List<decimal> jobsMatchCheckList = new List<decimal>
			{
				ConstErrorCode.ERR_CODE_20000010,
				ConstErrorCode.ERR_CODE_20000011,
				ConstErrorCode.ERR_CODE_20000013,
				ConstErrorCode.ERR_CODE_20000015,
				ConstErrorCode.ERR_CODE_20000017
			};

			// チェックをするカテゴリを設定
			dataCounter.CalcCategorys = categoryList;

			//  カテゴリ毎のデータ総数を計算
			bool isResult = dataCounter.CheckDataCount();
            
			// Count errors are reported only when CheckDataCount fails.
			if (!isResult)
			{
				// エラーの存在チェック
				CTErrWarningCollection ctErrWarn = CTErrWarningCollection.Instance();

                DataTable errDataTable = dataCounter.ErrorInfo.GetErrorTable();
				foreach (DataRow row in errDataTable.Rows)
				{
					decimal errorCode = 0;
					string[] errorArgument = null;

					// ERROR_CODE is stored as decimal and cast to int for the table lookup.
					int orgErrorCode = (int)row.Field<decimal>("ERROR_CODE");
					// Codes missing from the table are skipped, so they reach neither the
					// collection nor the caller, although the method still returns false.
					if (ErrorCodeConvertTable.ContainsKey(orgErrorCode))
					{
						// 変換テーブルに定義がある場合
						errorCode = ErrorCodeConvertTable[orgErrorCode];
						ushort ReferenceID = 0;

						//ジョブ番号設定
						if( jobsMatchCheckList.Contains(errorCode) )
						{
							// For job-level codes, ERROR_NOTE3 holds the job ID. If it does not
							// parse as a ushort, errorArgument stays null and the error is added
							// without arguments.
							if( ushort.TryParse( row.Field<string>("ERROR_NOTE3") , out ReferenceID) )
							{
								JobsHelper jobDataHelper = new JobsHelper(m_projectDataManager);
								DataTable dtJob;
								jobDataHelper.GetJobData(ReferenceID, out dtJob);
								// [0] takes the first row returned for that job ID; an empty
								// result throws.
								JobsColumnsData jobData = JobsColumnsData.GetLists(dtJob,new DataLinkHelper(m_projectDataManager))[0];
                                errorArgument = new string[]
                                {
                                    jobData.JobName,
                                    mu2FileNameTmp
                                };
							}
						}
						else
						{
							// All other mapped codes get only the target file name as argument.
							errorArgument = new string[] { mu2FileNameTmp };
						}
						ctErrWarn.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(errorCode, errorArgument));
					}
				}
			}

			// The result comes from the count check alone, however many errors were added above.
			return isResult;
		}
	}
}
