/*
 * Wraps one row of the DEV_TAG table as a component: typed properties over its columns, identity
 * from tag id plus component name, validation, id remapping and data-version handling. Anything
 * that depends on the owning tag or device is asked of DeviceTagsData and DevicesData: the tag's
 * array size drives data scores and string lengths, and the device's global-label flag and path
 * decide whether GlobalLabel is kept or rejected. Every Check method follows one pattern: count
 * m_errorInfo, add an error code with this object and the column name on failure, and return
 * whether the count is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// コンポーネント情報の情報操作クラスです。
	/// </summary>
	class CompornentsColumnsData : ColumnsData
	{
		/// <summary>アクセス対象機器IDの列名</summary>
		public const string COLUMN_NAME_DEV_ID = "DEV_ID";
		/// <summary>先頭アドレスの列名</summary>
		public const string COLUMN_NAME_TP_ADDR = "TP_ADDR";

		/// <summary>
		/// コンポーネントの解析機能を保持します。
		/// </summary>
		private static CompornentsAnalyzer m_anlyzer = new CompornentsAnalyzer();

		/// <summary>
		/// デバイスタグのカラムデータ操作クラスを取得または設定します。
		/// </summary>
		private DeviceTagsColumnsData m_deviceTagsData;

		/// <summary>
		/// デバイスのカラムデータ操作クラスを取得または設定します。
		/// </summary>
		private DevicesColumnsData m_devicesData;

		/// <summary>
		/// デバイスタグのカラムデータ操作クラスを取得または設定します。
		/// </summary>
		public DeviceTagsColumnsData DeviceTagsData { get { return m_deviceTagsData; } set { m_deviceTagsData = value; } }

		/// <summary>
		/// デバイスのカラムデータ操作クラスを取得または設定します。
		/// </summary>
		public DevicesColumnsData DevicesData { get { return m_devicesData; } set { m_devicesData = value; } }

		#region DEV_TAG
		/// <summary>
		/// デバイスタグIDを取得または設定します。
		/// </summary>
		public UInt16 TagId { get { return ToUInt16(m_row["TG_ID"]); } set { m_row["TG_ID"] = value; } }
		/// <summary>
		/// コンポーネントIDを取得または設定します。
		/// </summary>
		public UInt16 ComponentId { get { return ToUInt16(m_row["CMPNT_ID"]); } set { m_row["CMPNT_ID"] = value; } }
		/// <summary>
		/// コンポーネント名を取得または設定します。
		/// </summary>
		public string ComponentName { get { return ToString(m_row["CMPNT_NM"]); } set { m_row["CMPNT_NM"] = value; } }
		/// <summary>
		/// デバイスIDを取得または設定します。
		/// </summary>
		public UInt16 DeviceId { get { return ToUInt16(m_row["DEV_ID"]); } set { m_row["DEV_ID"] = value; } }
		/// <summary>
		/// 先頭アドレスを取得または設定します。
		/// </summary>
		public string TopAddress { get { return ToString(m_row["TP_ADDR"]); } set { m_row["TP_ADDR"] = value; } }
		/// <summary>
		/// データ型コードを取得または設定します。
		/// </summary>
		public UInt16 DataTypeCode { get { return ToUInt16(m_row["DT_TYP_CD"]); } set { m_row["DT_TYP_CD"] = value; } }
		/// <summary>
		/// 文字列サイズを取得または設定します。
		/// </summary>
		public UInt16 StringSize { get { return ToUInt16(m_row["STR_SZ"]); } set { m_row["STR_SZ"] = value; } }
		/// <summary>
		/// データサイズを取得または設定します。
		/// </summary>
		public UInt16 DataSize { get { return ToUInt16(m_row["DT_SZ"]); } set { m_row["DT_SZ"] = value; } }
		/// <summary>
		/// グローバルラベルを取得または設定します。
		/// </summary>
		public string GlobalLabel { get { return ToString(m_row["GLB_LB"]); } set { m_row["GLB_LB"] = value; } }	//V01.15 追加
		/// <summary>
		/// 順序を取得または設定します。
		/// </summary>
		public UInt16 Order { get { return ToUInt16(m_row["ODR"]); } set { m_row["ODR"] = value; } }
		/// <summary>
		/// データの削除サインを取得または設定します。
		/// </summary>
		public UInt16 DeleteFlg { get { return ToUInt16(m_row["DLT_FG"]); } set { m_row["DLT_FG"] = value; } }
		#endregion
		
		/// <summary>
		/// ユニークの名前のセットを取得します。
		/// </summary>
		public override string UniqueName
		{
			get
			{
				// Tag id and name are joined, e.g. tag 4 and "Temp" give "4:Temp", so equal names
				// under different tags stay distinct.
				return string.Format("{0}:{1}", TagId, ComponentName);
			}
		}
		
		/// <summary>
		/// ユニークの名前と対応しているカラムの名前を取得します。
		/// </summary>
		public override string UniqueNameColumnsName
		{
			get
			{
				// Only the name column is reported, although UniqueName also carries the tag id.
				return "CMPNT_NM";
			}
		}
		
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CompornentsColumnsData()
		{
			// A blank row is built from the DEV_TAG schema so the properties have columns to use,
			// and fresh tag and device helpers are created because several methods call into them.
			DataTable dt = new System.Data.DataTable();
			GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.TableDefinition.CreateDataTable(1, "DEV_TAG", out dt);
			Row = dt.NewRow();

			m_deviceTagsData = new DeviceTagsColumnsData();
			m_devicesData = new DevicesColumnsData();
		}
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="row">DateRowです。</param>
		public CompornentsColumnsData(DataRow row)
		{
			// The field is assigned directly and no tag or device helper is created, so
			// DeviceTagsData and DevicesData must be set before OptimaizeData, GetDataScore,
			// GetStringSize, CheckDataTypeCode, CheckGlobalLabel or CheckValidity run.
			m_row = row;
		}
		/// <summary>
		/// 引数にあるDataTableを本クラスに割り当てたリストを返します。
		/// </summary>
		/// <param name="dt">DataTableです。</param>
		/// <returns>本クラスに割り当てたリストを返します。</returns>
		public static List<CompornentsColumnsData> GetLists(DataTable dt)
		{
			List<CompornentsColumnsData> columnsDatas = new List<CompornentsColumnsData>();

			foreach (DataRow row in dt.Rows)
			{
				columnsDatas.Add(new CompornentsColumnsData(row));
			}
			return columnsDatas;
		}
		/// <summary>
		/// 引数にあるColumnsDataから本クラスのリストの割り当てを取り出します。
		/// </summary>
		/// <param name="columnsDatas">ColumnsDataの一覧です。</param>
		/// <returns>本クラスのリストを返します。</returns>
		public static List<CompornentsColumnsData> GetLists(List<ColumnsData> columnsDatas)
		{
			List<CompornentsColumnsData> result = new List<CompornentsColumnsData>();

			// Keeps only entries whose runtime type is this class, in their original order; other
			// kinds are skipped.
			foreach (var data in columnsDatas)
			{
				if (data is CompornentsColumnsData)
				{
					result.Add((CompornentsColumnsData)data);
				}
			}
			return result;
		}
		/// <summary>
		/// 保持するデータを加工する必要がある場合、加工する処理を実装します。
		/// </summary>
		public override void OptimaizeData()
		{
			//グローバルラベル文字列長制限対応
			if (400 < GlobalLabel.Length)
			{
				// Labels over 400 characters keep their first 400, e.g. 450 becomes 400; shorter
				// ones are left as they are.
				GlobalLabel = GlobalLabel.Substring(0, 400);
			}

			// After the cut, the label is cleared entirely when the device lacks either a valid
			// global label path or flag.
			if (!m_devicesData.IsValidGlobalLabelPath() ||
				!	m_devicesData.IsValidGlobalLabelFlg())
			{
				GlobalLabel = string.Empty;
			}
		}
		/// <summary>
		/// データスコアのMMR数とMMR数の配列を取得します。
		/// </summary>
		/// <returns>データスコアの配列を返します。</returns>
		public int[] GetDataScore()
		{
			// Slot 0 receives the score for a non-array tag and slot 1 for an array tag; the other
			// slot stays 0.
			int[] scores = new int[2];

			var analyzer = new CompornentsAnalyzer();

			if (!m_deviceTagsData.IsArrayDeviceTag())
			{
				// A non-array tag is scored with an array size of 0.
				scores[0] = (int)analyzer.GetDeviceMemoryScore(DataTypeCode, 0, StringSize);
			}
			else
			{
				scores[1] = (int)analyzer.GetDeviceMemoryScore(DataTypeCode, m_deviceTagsData.ArraySize, StringSize);
			}

			return scores;
		}
		/// <summary>
		/// 文字列データの場合、文字列長を返します。
		/// </summary>
		/// <returns>データ型が文字列の場合、文字列の長さを返します。文字列以外の場合は0を返します。</returns>
		public int GetStringSize()
		{
			int result = 0;

			// Non-string types give 0; a string gives StringSize, multiplied by the tag's array
			// size for an array tag, e.g. size 10 across 5 elements gives 50.
			if (Common.DataType.IsString(DataTypeCode))
			{
				if (!m_deviceTagsData.IsArrayDeviceTag())
				{
					result = StringSize * 1;
				}
				else
				{
					result = StringSize * m_deviceTagsData.ArraySize;
				}
			}
			return result;
		}
		/// <summary>
		/// 参照している情報を返します。
		/// </summary>
		/// <returns>参照情報の一覧を返します。</returns>
		public override List<ReferenceIDInfo> GetReferenceIDInfo()
		{
			// The only reference is the device id, reported against DEV_ID.
			return new List<ReferenceIDInfo>
			{
				new DevicesReferenceIDInfo(DeviceId, "DEV_ID"),
			};
		}
		/// <summary>
		/// 参照先のデータを初期化します。
		/// </summary>
		/// <param name="infos">初期化対象の参照情報の一覧です。</param>
		public override void InitializeReferenceData(List<ReferenceIDInfo> infos)
		{
			// DeviceId is reset to 0 only when the list holds an entry equal to this component's
			// own device reference; other entries leave it unchanged.
			if (infos.Exists(info => info.Equals(new DevicesReferenceIDInfo(DeviceId, "DEV_ID"))))
			{
				DeviceId = 0;
			}
		}
		/// <summary>
		/// グローバルラベルを初期化します。
		/// </summary>
		public void InitializeGlobalLabel()
		{
			GlobalLabel = string.Empty;
		}
		/// <summary>
		/// 新しいIDに更新します。
		/// </summary>
		/// <param name="changeIDinfo">新旧のIDが入った情報です。</param>
		public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
		{
			// Three remaps run in turn (component id, then tag id, then device id), each skipped
			// when no entry of its kind exists or GetNewID returns false.
			CompornentsChangedIDInfo compornentsInfo = CompornentsChangedIDInfo.GetCompornentChangedIDInfo(changeIDinfo);
			if (null != compornentsInfo)
			{
				// The component lookup uses the old TagId, because the tag remap below has not run
				// yet; moving it after the tag remap would look up the new tag id.
				if (compornentsInfo.GetNewID(TagId, ComponentId))
				{
					ComponentId = compornentsInfo.NewCompornentID;
				}
			}

			DeviceTagsChangedIDInfo deviceTagsInfo = DeviceTagsChangedIDInfo.GetDeviceTagsChangedIDInfo(changeIDinfo);
			if (null != deviceTagsInfo)
			{
				if (deviceTagsInfo.GetNewID(TagId))
				{
					TagId = deviceTagsInfo.NewDeviceTagID;
				}
			}

			DevicesChangedIDInfo devicesInfo = DevicesChangedIDInfo.GetDevicesChangedIDInfo(changeIDinfo);
			if (null != devicesInfo)
			{
				if (devicesInfo.GetNewID(DeviceId))
				{
					DeviceId = devicesInfo.NewDeviceID;
				}
			}
		}
		/// <summary>
		/// 制御CPUであるかを判断します。
		/// </summary>
		/// <returns>制御CPUであるか？</returns>
		public bool IsControlCpu()
		{
			bool result = false;

			// Device id 1 alone counts as the control CPU.
			if (1 == DeviceId)
			{
				result = true;
			}

			return result;
		}

		//V01.05 Duplicate CMPNT_NM CHG START
		/// <summary>
		/// コンポーネントの入力チェックを行います。
		/// </summary>
		/// <returns></returns>
		public bool CheckComponentName()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (string.IsNullOrEmpty(ComponentName))
			{
				// Null or empty names add error 9474 on CMPNT_NM; a name made only of spaces
				// passes.
				m_errorInfo.Add(9474, this, "CMPNT_NM");
			}

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}
		/// <summary>
		/// デバイスIDの入力チェックを行います。
		/// </summary>
		/// <returns></returns>
		public bool CheckDeviceID()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (!Common.AttributeHelper.Check("DEVICES_ID_IN_COMPONENT", DeviceId))
			{
				// The device id must satisfy the attribute rule DEVICES_ID_IN_COMPONENT, otherwise
				// 9474 is added on DEV_ID.
				m_errorInfo.Add(9474, this, "DEV_ID");
			}

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}

		/// <summary>
		/// 先頭アドレス
		/// </summary>
		/// <returns></returns>
		//V01.05 Duplicate CMPNT_NM CHG END
		public bool CheckTopAddress()
		{
			// Both checks always run because &= does not short-circuit, so an empty address can
			// also record the analyzer's error; CheckValidity instead chains its checks with &&,
			// stops at the first failure and leaves out the device address check.
			bool result = true;

			result &= CheckTopAddressValue();
			result &= CheckValidityAddress();

			return result;
		}
		/// <summary>
		/// データ型コードの入力チェックを行います。
		/// </summary>
		/// <returns></returns>
		public bool CheckDataTypeCode()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (!Common.AttributeHelper.Check("DEVICE_TAG_COMPONENT_DATA_TYPE", DataTypeCode))
			{
				// Types outside the attribute rule DEVICE_TAG_COMPONENT_DATA_TYPE add 9473.
				m_errorInfo.Add(9473, this, "DT_TYP_CD");
			}

            //シンボリック機能追加対応 V4.18 start
            //RCPUとオプションドライバ以外が選択されていたら止める
            if (301 == DataTypeCode)
            {
                // Type 301 is accepted only for an RCPU or option-driver device; otherwise 9601 is
                // added, on top of any 9473 above, so one call can record two errors.
                if (!m_devicesData.IsRcpu() && !m_devicesData.IsOptionDriver())
                {
                    m_errorInfo.Add(9601, this, "DT_TYP_CD");
                }
            }
            //シンボリック機能追加対応 V4.18 end

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}
		/// <summary>
		/// 文字列サイズの入力チェックを行います。
		/// </summary>
		/// <returns></returns>
		public bool CheckStringSize()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(DataTypeCode))
			{
				//文字列ならチェックする
				if (0 == StringSize)
				{
					// A zero size is rejected only for string types; other types may keep 0.
					m_errorInfo.Add(9474, this, "STR_SZ");
				}
			}

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}

		//V4.18 UT不具合報告No.189対策 start

		/// <summary>
		/// 全てのカラムの有効性のチェックを行います。
		/// </summary>
		/// <returns>有効性のチェック結果を返します。</returns>
		public override bool CheckValidity()
		{
            //機能追加対応 M2(1)
            return (CheckComponentName() &&
                    CheckDeviceID() &&
                    CheckTopAddressValue() &&
                    CheckDataTypeCode() &&
                    CheckStringSize() &&
                    CheckGlobalLabel());
		}

		//V4.18 UT不具合報告No.189対策 end

		/// <summary>
		/// 先頭アドレスの入力チェックを行います。
		/// 入力値の検査を行います。
		/// </summary>
		/// <returns>先頭アドレスの有効性を返します。</returns>
		private bool CheckTopAddressValue()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (string.IsNullOrEmpty(TopAddress))
			{
				// A null or empty address adds 9474 on TP_ADDR.
				m_errorInfo.Add(9474, this, "TP_ADDR");
			}
			int now = m_errorInfo.Count();
			return (before == now);
		}
		/// <summary>
		/// 先頭アドレスの入力チェックを行います。
		/// 実機との有効性の検査を行います。
		/// </summary>
		/// <returns></returns>
		private bool CheckValidityAddress()
		{
			int before = m_errorInfo.Count();

			//先頭アドレスの整合性チェック
			CompornentsAnalyzer analyzer = new CompornentsAnalyzer();
			// The analyzer checks this component's address against its device; on failure the
			// analyzer's error info is copied into this object's list.
			if (!analyzer.CheckDeviceAddressValidity(this))
			{
				m_errorInfo.Add(analyzer.GetErrorInfo());
			}

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}
		/// <summary>
		/// グローバルラベルの入力チェックを行います。
		/// </summary>
		/// <returns></returns>
		public bool CheckGlobalLabel()
		{
			int before = m_errorInfo.Count();

			//有効性チェック
			if (!m_devicesData.IsValidGlobalLabelFlg() || !m_devicesData.IsValidGlobalLabelPath())
			{
				//コンポーネントにグローバルラベル格納力が無い場合でグローバルラベルに入力あり(例：QCPUでコンポーネント内にグローバルラベルあり)
				if(!string.IsNullOrEmpty(GlobalLabel))
				{
					// Error 8962 is raised only when the device cannot hold global labels and a
					// label is present; an empty label always passes.
					m_errorInfo.Add(8962, this, "GLB_LB");
				}
			}

			//正常終了処理
			int now = m_errorInfo.Count();
			return (before == now);
		}
		/// <summary>
		/// プロジェクトデータのバージョンアップを行います。
		/// </summary>
		/// <param name="major">プロジェクトデータのメジャーバージョンです。</param>
		/// <param name="minor">プロジェクトデータのマイナーバージョンです。</param>
		/// <returns></returns>
		public override bool UpGradeProjectDataVersion(string major, string minor)
		{
			// GlobalLabel is cleared when CompareTo gives a negative result for Function0_96
			// against the given major and minor; the method returns true in every case.
			if (0 > CommonLayer.CommonClass.DataVersion.CompareTo(CommonLayer.CommonClass.DataVersion.FunctionNo.Function0_96, major, minor))
			{
				//ひとつ前のバージョンの場合のみ、文字列を全て消します。
				GlobalLabel = string.Empty;
			}
			return true;
		}

		#region パフォーマンス改善対応_V01.05 #20 [Step 5]
		/// <summary>
		/// ロングデバイス名チェック
		/// </summary>
		/// <returns>ロングデバイス名の場合 True</returns>
		public bool IsLongDeviceName()
		{
			bool returnValue = false;

			//デバイス文字チェック
			List<string> deviceChars = new List<string>(new string[] { "LT", "LST", "LC", "LZ", "RD", });
			IEnumerable<string> deviceNames = deviceChars.AsEnumerable()
				.Where(r => TopAddress.IndexOf(r) == 0);

			//ロングデバイス名あり
			if (0 < deviceNames.Count())
			{
				returnValue = true;
			}

			return returnValue;
		}

		#endregion

        //プロジェクトデータバージョンアップ対応
        /// <summary>
        /// データバージョンを取得します。
        /// </summary>
        /// <returns>データバージョン</returns>
        public override CommonLayer.CommonClass.DataVersion GetDataVersion()
        {
            CommonLayer.CommonClass.DataVersion dataVersion = new CommonLayer.CommonClass.DataVersion();

            // The returned version is marked as using the Symblic function only for long device
            // names; otherwise it is returned as constructed.
            if (this.IsLongDeviceName())
            {
                dataVersion.SetUsedFuncion(CommonLayer.CommonClass.DataVersion.FunctionNo.Symblic);
            }

            return dataVersion;
        }

	}
}
