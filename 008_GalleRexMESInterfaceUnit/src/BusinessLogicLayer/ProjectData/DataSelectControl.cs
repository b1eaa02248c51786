/*
 * Wraps one DataRow together with the names of five of its columns plus a label, so that a single
 * parameter selection can be read and written as typed properties. The selection is made of a
 * class code, a device tag, a tag or variable ID, constant data and the constant's type code. The
 * class code decides how the other values are read: predicate methods test it against
 * CommonConstant codes, and the reference, ID-change and string-size methods branch on it to
 * handle device tags and local, global and system variables. Column names left null or empty make
 * the matching property read as 0 or an empty string and ignore writes. InitializeData writes the
 * unset state that IsValidData reports as invalid.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 値取得設定指定パラメータ制御クラス
    /// </summary>
    internal class DataSelectControl
    {
        /// <summary>
        /// The row is held by reference, so property setters change the caller's DataRow directly,
        /// and several controls can address different column groups of the same row.
        /// </summary>
        private DataRow m_row;

        /// <summary>
        /// These fields hold column names, not values, and each property uses its name as the
        /// indexer key into m_row.
        /// </summary>
        private string m_classCode;
        private string m_dataTagID;
        private string m_dataID;
        private string m_constData;
        private string m_constDataTypeCode;
        private string m_columnName;

        /// <summary>
        /// 指定クラスコード(⇒制御クラス種別)
        /// </summary>
        public ushort ClassCode
        {
            // Unlike the other properties, ClassCode has no empty-name guard, so every control
            // needs a valid class-code column name.
            get { return ColumnsData.ToUInt16(m_row[m_classCode]); }
            set { m_row[m_classCode] = value; }
        }

        /// <summary>
        /// 指定装置(⇒装置コンポーネント定義ID)
        /// </summary>
        public ushort DataTagId
        {
            get
            {
                // With no tag column name, the getter yields 0 and the setter below discards the
                // value, so the property behaves as permanently unset.
                if(!string.IsNullOrEmpty(m_dataTagID))
                return ColumnsData.ToUInt16(m_row[m_dataTagID]);
                else
                return (ushort)0;
            }
            set
            {
                if(!string.IsNullOrEmpty(m_dataTagID)) 
                m_row[m_dataTagID] = value;
            }
        }

        /// <summary>
        /// 指定タグ(⇒タグNo/変数No)
        /// </summary>
        public ushort DataId
        {
            get
            {
                if(!string.IsNullOrEmpty(m_dataID))
                return ColumnsData.ToUInt16(m_row[m_dataID]);
                else
                return (ushort)0;
            }
            set
            {
                if(!string.IsNullOrEmpty(m_dataID)) 
                m_row[m_dataID] = value;
            }
        }

        /// <summary>
        /// 指定定数(⇒定数データ)
        /// </summary>
        public string ConstData
        {
            get {
                // Without a constant-data column name the value is the empty string, which
                // IsValidData treats as unset.
                if(!string.IsNullOrEmpty(m_constData))
                return ColumnsData.ToString(m_row[m_constData]);
                else
                return string.Empty;
            }
            set
            {
                if(!string.IsNullOrEmpty(m_constData)) 
                m_row[m_constData] = value;
            }
        }

        /// <summary>
        /// 指定定数(⇒定数データタイプコード)
        /// </summary>
        public ushort ConstDataTypeCode
        {
            get {
                if(!string.IsNullOrEmpty(m_constDataTypeCode))
                return ColumnsData.ToUInt16(m_row[m_constDataTypeCode]);
                else
                return (ushort)0;
            }
            set {
                if(!string.IsNullOrEmpty(m_constDataTypeCode)) 
                m_row[m_constDataTypeCode] = value;
            }
        }

        /// <summary>
        /// カラム名
        /// </summary>
        public string ColumnName
        {
            // This name is never used to access m_row. It only labels the reference entries built
            // by GetRefarenceIDInfo, GetComponentReferenceIDInfo and GetStringNum.
            get { return m_columnName; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行（patameter行）</param>
        /// <param name="classCode">カラム名：指定クラスコード（初期化データ：なし）</param>
        /// <param name="dataTagID">カラム名：指定装置（初期化データ：なし）</param>
        /// <param name="dataID">カラム名：指定タグ（初期化データ：なし）</param>
        /// <param name="constData">カラム名：指定定数データ（初期化データ：""）</param>
        /// <param name="constDataTypeCode">カラム名：指定定数のデータタイプコード（初期化データ：なし）</param>
        /// <param name="columnName">カラム名：指定定数のカラム名</param>
        public DataSelectControl(DataRow row, string classCode, string dataTagID, string dataID, string constData, string constDataTypeCode, string columnName)
        {
            // Arguments are stored as given and no column name is checked here, so an unknown name
            // shows up only when a property reads or writes the row.
            m_row = row;
            m_classCode = classCode;
            m_dataTagID = dataTagID;
            m_dataID = dataID;
            m_constData = constData;
            m_constDataTypeCode = constDataTypeCode;
            m_columnName = columnName;
        }

        public bool IsNon()
        {
            if (ClassCode == CommonConstant.ClassCodeNon)
            {
                return true;
            }
            return false;
        }

        public bool IsDeviceTag()
        {
            if (ClassCode == CommonConstant.ClassCodeDeviceTag)
            {
                return true;
            }
            return false;
        }

        public bool IsSystemVariables()
        {
            if (ClassCode == CommonConstant.ClassCodeSystemVariablesTag)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// MatrixLED表示モード設定パラメータ
        /// </summary>
        /// <returns></returns>
        public bool IsMatrixLEDMode()
        {
            // Both values must match, so a system-variable class code with any other DataId
            // returns false.
            if (ClassCode == CommonConstant.ClassCodeSystemVariablesTag && DataId == (ushort)CommonConstant.SystemVariablesIdEnum.SystemVariablesMatrixLed表示モード設定)
            { 
                return true;
            }
            return false;
        }

        public bool IsLocalVariables()
        {
            if (ClassCode == CommonConstant.ClassCodeLocalVariablesTag)
            {
                return true;
            }
            return false;
        }

        public bool IsGlobalVariables()
        {
            if (ClassCode == CommonConstant.ClassCodeGlobalVariablesTag)
            {
                return true;
            }
            return false;
        }

        public bool IsConst()
        {
            if (ClassCode == CommonConstant.ClassCodeNumericalStructure)
            {
                return true;
            }
            return false;
        }

        public bool IsFealdActionNo()
        {
            // Trigger-value and operation-result codes are enum members cast to ushort, so these
            // tests rely on their numeric values matching the stored class code.
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.FealdActionNo)
            {
                return true;
            }
            return false;
        }

        public bool IsLastCount()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.LastCount)
            {
                return true;
            }
            return false;
        }

        public bool IsTriggerMonitorDate()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.TrigerMonitorDate)
            {
                return true;
            }
            return false;
        }

        public bool IsTriggerDate()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.TrigerDate)
            {
                return true;
            }
            return false;
        }

        public bool IsJobDate()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.JobDate)
            {
                return true;
            }
            return false;
        }

        public bool IsServerDate()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.ServerDate)
            {
                return true;
            }
            return false;
        }
        
        public bool IsDateString()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeTrigerValue.DateString)
            {
                return true;
            }
            return false;
        }

        public bool IsOperationDateELM()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeOperationResult.OperationDateELM)
            {
                return true;
            }
            return false;
        }

        public bool IsOperationEStr()
        {
            if (ClassCode == (ushort)CommonConstant.ClassCodeOperationResult.OperationEStr)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 装置コンポーネント、変数データの場合、tureを返します。
        /// </summary>
        /// <returns></returns>
        public bool IsComponentOrVariable()
        {
            // True for the four class codes that point at a device tag or a variable, which are
            // the codes GetRefarenceIDInfo and GetStringNum handle. Constants, trigger codes and
            // operation codes return false.
            return (this.IsDeviceTag() || this.IsGlobalVariables() || this.IsLocalVariables() || this.IsSystemVariables());
        }

        /// <summary>
        /// 有効な指定タグか調べます。
        /// </summary>
        /// <returns></returns>
        public bool IsValidData()
        {
            bool ret = true;
            // The selection is invalid only when all five values equal the unset state that
            // InitializeData writes. A single non-default value, for example a constant "0" with
            // every code unset, makes it valid.
            if(ClassCode == CommonConstant.ClassCodeNon 
                && DataTagId == 0
                && DataId == 0
                && string.IsNullOrEmpty(ConstData)
                && ConstDataTypeCode == 0
                )
            {
                ret = false;
            }
            return ret;
        }

        public bool IsEqualData(DataSelectControl control)
        {
            bool ret = true;
            // Compares the column names the two controls are bound to, not the stored values, so
            // two controls on different rows with the same names are equal here; m_columnName is
            // not compared.
            if (m_classCode != control.m_classCode ||
                m_dataTagID != control.m_dataTagID ||
                m_dataID != control.m_dataID ||
                m_constData != control.m_constData ||
                m_constDataTypeCode != control.m_constDataTypeCode)
            {
                ret = false;
            }
            return ret;
        }
        
        /// <summary>
        /// 格納している値が同一か調べる
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool IsEqualValue(DataSelectControl control)
        {
            bool ret = true;
            // Compares the values read through the properties, so a property with an empty column
            // name takes part as 0 or an empty string; ColumnName is not compared.
            if (ClassCode != control.ClassCode ||
                DataTagId != control.DataTagId ||
                DataId != control.DataId ||
                ConstData != control.ConstData ||
                ConstDataTypeCode != control.ConstDataTypeCode)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// パラメータの参照情報を取得します。
        /// </summary>
        /// <returns></returns>
        public List<ReferenceIDInfo> GetRefarenceIDInfo()
        {
            List<ReferenceIDInfo> referenceInfos = new List<ReferenceIDInfo>();
            switch (ClassCode)
            {
                case CommonConstant.ClassCodeDeviceTag:
                    // A device tag produces two entries: one for the component, keyed by DataTagId
                    // and DataId, and one for the device tag itself, keyed by DataTagId alone. For
                    // tag 5 and ID 12 the list holds (5, 12) and (5).
                    referenceInfos.Add(new CompornentsReferenceIDInfo(DataTagId, DataId, ColumnName));
                    referenceInfos.Add(new DeviceTagsReferenceIDInfo(DataTagId, ColumnName));
                    break;
                case CommonConstant.ClassCodeLocalVariablesTag:
                    // Variables need only DataId, so the local, global and system variable codes
                    // each add a single entry.
                    referenceInfos.Add(new LocalVariablesReferenceIDInfo(DataId, ColumnName));
                    break;
                case CommonConstant.ClassCodeGlobalVariablesTag:
                    referenceInfos.Add(new GlobalVariablesReferenceIDInfo(DataId, ColumnName));
                    break;
                case CommonConstant.ClassCodeSystemVariablesTag:
                    referenceInfos.Add(new SystemVariablesReferenceIDInfo(DataId, ColumnName));
                    break;
                // Constants, trigger and operation codes and the unset code refer to nothing and
                // yield an empty list.
                default:
                    break;
            }
            return referenceInfos;
        }

        /// <summary>
        /// パラメータのコンポーネント参照情報を取得します。
        /// </summary>
        /// <returns></returns>
        public List<CompornentsReferenceIDInfo> GetComponentReferenceIDInfo()
        {
            List<CompornentsReferenceIDInfo> referenceInfos = new List<CompornentsReferenceIDInfo>();
            // Only device tags carry a component reference, so the list has one entry or none.
            if (this.IsDeviceTag())
            {
                referenceInfos.Add(new CompornentsReferenceIDInfo(DataTagId, DataId, ColumnName));
            }
            return referenceInfos;
        }

        /// <summary>
        /// 指定の定義IDを持つパラメータを初期化。
        /// </summary>
        public void InitializeReferenceData(List<ReferenceIDInfo> initializeInfos)
        {
            // The reference list is built once before any reset, so the loops keep going over the
            // IDs the parameter had when the method was entered.
            List<ReferenceIDInfo> referenceInfos = this.GetRefarenceIDInfo();

            foreach (ReferenceIDInfo target in referenceInfos)
            {
                foreach (ReferenceIDInfo initializeInfo in initializeInfos)
                {
                    // One match is enough to reset the whole selection, and the break skips the
                    // remaining candidates for that entry. A device tag whose component and
                    // device-tag entries both match is reset twice, which leaves the same unset
                    // values.
                    if (initializeInfo.Equals(target))
                    {
                        this.InitializeData();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 設定情報を未設定状態に戻します。
        /// </summary>
        public void InitializeData()
        {
            // These five writes produce exactly the state that IsValidData reports as invalid, and
            // columns without a name are skipped by their setters.
            ClassCode = CommonConstant.ClassCodeNon;
            DataTagId = (ushort)0;
            DataId = (ushort)0;
            ConstData = string.Empty;
            ConstDataTypeCode = (ushort)0;
        }

        public decimal GetConstStringNum()
        {
            decimal ret = 0;
            
            // Only constants and date strings carry literal text, so every other class code
            // returns 0.
            if(this.IsConst() || this.IsDateString())
            {
                if ((ushort)CommonConstant.ConstDataTypeCodeEnum.Character == ConstDataTypeCode
                    || (ushort)CommonConstant.ConstDataTypeCodeEnum.String == ConstDataTypeCode)
                {
                    // The result is the character count of the stored text: a String-typed
                    // constant "ABC" gives 3, while any other type code gives 0 even when data is
                    // present.
                    ret = ConstData.Length;
                }
            }

            return ret;
        }


        /// <summary>
        /// Parameterに格納されたReferenceIDを変換します。
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {

            // Each helper picks the entry of its own kind from changeIDinfo. A null result means
            // there is no change of that kind, and the block is skipped.
            CompornentsChangedIDInfo compornentsChangedIDInfo = CompornentsChangedIDInfo.GetCompornentChangedIDInfo(changeIDinfo);
            if (compornentsChangedIDInfo != null)
            {
                if (this.IsDeviceTag())
                {
                    // The component lookup runs before the device-tag block, so it uses the
                    // DataTagId held before any tag change. When GetNewID returns true, only
                    // DataId is replaced.
                    if (compornentsChangedIDInfo.GetNewID(this.DataTagId, this.DataId))
                    {
                        this.DataId = compornentsChangedIDInfo.NewCompornentID;
                    }
                }
            }

            DeviceTagsChangedIDInfo deviceTagsChangedIDInfo = DeviceTagsChangedIDInfo.GetDeviceTagsChangedIDInfo(changeIDinfo);
            if (deviceTagsChangedIDInfo != null)
            {
                if (this.IsDeviceTag())
                {
                    if (deviceTagsChangedIDInfo.GetNewID(this.DataTagId))
                    {
                        // The tag ID is replaced last, after the component ID has already been
                        // remapped under the old tag.
                        this.DataTagId = deviceTagsChangedIDInfo.NewDeviceTagID;
                    }
                }
            }
           // Each of the three variable blocks remaps DataId only when the class code matches its
           // variable kind, so one call applies at most one of them.
           GlobalVariablesChangedIDInfo globalVariablesChangedIDInfo = GlobalVariablesChangedIDInfo.GetGlobalVariablesChangedIDInfo(changeIDinfo);
            if (globalVariablesChangedIDInfo != null)
            {
                if (this.IsGlobalVariables())
                {
                    if (globalVariablesChangedIDInfo.GetNewID(this.DataId))
                    {
                        this.DataId = globalVariablesChangedIDInfo.NewGlobalVariableID;
                    }
                }
            }

            LocalVariablesChangedIDInfo localVariablesChangedIDInfo = LocalVariablesChangedIDInfo.GetLocalVariablesChangedIDInfo(changeIDinfo);
            if (localVariablesChangedIDInfo != null)
            {
                if (this.IsLocalVariables())
                {
                    if (localVariablesChangedIDInfo.GetNewID(this.DataId))
                    {
                        this.DataId = localVariablesChangedIDInfo.NewLocalVariableID;
                    }
                }
            }

            SystemVariablesChangedIDInfo systemVariablesChangedIDInfo = SystemVariablesChangedIDInfo.GetSystemVariablesChangedIDInfo(changeIDinfo);
            if (systemVariablesChangedIDInfo != null)
            {
                if (this.IsSystemVariables())
                {
                    if (systemVariablesChangedIDInfo.GetNewID(this.DataId))
                    {
                        this.DataId = systemVariablesChangedIDInfo.NewSystemVariableID;
                    }
                }
            }
        }

        /// <summary>
        /// 装置が作成する文字列きーずを取得します。
        /// </summary>
        /// <returns></returns>
        public decimal GetStringNum()
        {
            // The project data manager comes from the BusinessManager singleton rather than from
            // the row, so the sizes reflect that manager's current data.
            ProjectDataManager control = BusinessManager.Instance().ProjectDataManager;
            decimal size = 0;

            // Each branch wraps the current IDs in a one-element reference list and asks the
            // helper for that kind to compute the string size.
            switch (ClassCode)
            {
                case CommonConstant.ClassCodeDeviceTag:
                    List<CompornentsReferenceIDInfo> compornentRef = new List<CompornentsReferenceIDInfo>();
                    compornentRef.Add(new CompornentsReferenceIDInfo(DataTagId, DataId, ColumnName));
                    // Device tags are sized through DeviceTagsHelper using both DataTagId and
                    // DataId.
                    size = new DeviceTagsHelper(control).GetComponentsStringSize(compornentRef);
                    break;
                case CommonConstant.ClassCodeLocalVariablesTag:
                    List<LocalVariablesReferenceIDInfo> localRef = new List<LocalVariablesReferenceIDInfo>();
                    localRef.Add(new LocalVariablesReferenceIDInfo(DataId, ColumnName));
                    size = new LocalVariablesHelper(control).GetLocalVariableStringSize(localRef);
                    break;
                case CommonConstant.ClassCodeGlobalVariablesTag:
                    List<GlobalVariablesReferenceIDInfo> globalRef = new List<GlobalVariablesReferenceIDInfo>();
                    globalRef.Add(new GlobalVariablesReferenceIDInfo(DataId, ColumnName));
                    size = new GlobalVariablesHelper(control).GetGlobalVariableStringSize(globalRef);
                    break;
                case CommonConstant.ClassCodeSystemVariablesTag:
                    List<SystemVariablesReferenceIDInfo> systemRef = new List<SystemVariablesReferenceIDInfo>();
                    systemRef.Add(new SystemVariablesReferenceIDInfo(DataId, ColumnName));
                    size = new SystemVariablesHelper(control).GetSystemVariableStringSize(systemRef);
                    break;
                // Constants and all other class codes fall through with a size of 0, and the text
                // length of a constant is reported separately by GetConstStringNum.
                default:
                    break;
            }

            return size;
        }
    }
}
