/*
 * Converts device tags from a source project DataSet into the target project, working through the
 * ProjectData helpers. The first pass adds a device tag record for each source DEVICETAGS row and
 * copies its name, read-only flag and array settings. It then calls a second pass that reads back
 * every device tag and turns the matching source ELEMENTS rows into components with data types,
 * device IDs and addresses. Both passes stop early when ConvertManager reports a cancel. Problems
 * found while converting are recorded as warnings in the error collection and make the result
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using ConstErrorCode = GalleRex.MESInterfaceUnit.MUPtoMU2.Common.ConstErrorCode;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using ProjectData = GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// デバイスタグ変換クラス
    /// </summary>
    internal class DeviceTagConversion : Conversion
    {
        #region (列挙型)

        /// <summary>
        /// エレメントタイプ
        /// </summary>
        enum ELEMENTS_TYPE
        {
            /// <summary>
            /// Used as indexes into the element text after it is split at "." into the device name
            /// and the address.
            /// </summary>
            CPU = 0,
            DEVICE,
            cnt
        }
        #endregion


        #region (public 外部評価関数)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DeviceTagConversion()
        {
        }

        /// <summary>
        /// デバイスタグの内容を変換する。
        /// </summary>
        /// <param name="mupProjectData">MUプロジェクトデータ</param>
        /// <returns>変換処理の結果</returns>
        internal
        bool ConvertDeviceTag(
            DataSet mupProjectData)
        {
            // pnRtn stays true through the tag loop and is replaced by the element pass result at
            // the end.
            bool pnRtn = true;
            ushort mnWork = 0;
            decimal mdWork = 0;
            ProjectData.DeviceTagsHelper mclsDeviceTags = new ProjectData.DeviceTagsHelper(m_Manager);
            // A source without a DEVICETAGS table converts nothing and returns true, and the
            // element pass is not run either.
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableDEVICETAGS))
            {
                return pnRtn;
            }
            // The Id column is required because array rows are matched to tags through it.
            if (!mupProjectData.Tables[ConstNameMup.TableDEVICETAGS].Columns.Contains(ConstNameMup.ColumnId))
            {
                throw new Exception();
            }

            foreach (DataRow mrowDeviceTag in mupProjectData.Tables[ConstNameMup.TableDEVICETAGS].Rows)
            {
                //*********************************************************
                //変換中断フラグの確認
                //*********************************************************
                if (ConvertManager.Instance().ConverCancel)
                {
                    // Cancelling in the tag loop returns before the element pass, leaving the tags
                    // added so far in place.
                    return pnRtn;
                }

                //*********************************************************
                //DEVICETAGSのレコード追加
                //*********************************************************
                mclsDeviceTags.AddNewData(out mnWork);
                DataTable mtbDeviceTag = new DataTable();
                // mnWork now holds the ID of the tag just added, which is used here to read that
                // record back for editing.
                mclsDeviceTags.GetDeviceTagData(mnWork, out mtbDeviceTag);

                //*********************************************************
                //DEVICETAGSの各カラム設定
                //*********************************************************
                ProjectData.DeviceTagsColumnsData mclsDeviceTag = ProjectData.DeviceTagsColumnsData.GetLists(mtbDeviceTag)[0];

                //タグ名称
                if (IsValidColumn(mrowDeviceTag, ConstNameMup.ColumnName))
                {
                    mclsDeviceTag.TagName = mrowDeviceTag[ConstNameMup.ColumnName].ToString();
                }

                //読み取り専用フラグ
                if (IsValidColumn(mrowDeviceTag, ConstNameMup.ColumnWriTable)
                    && 0 == string.Compare(bool.FalseString, mrowDeviceTag[ConstNameMup.ColumnWriTable].ToString(), true))
                {
                    mclsDeviceTag.ReadOnlyFlg = 1;
                }

                //配列フラグとマルチブロック
                if (IsValidColumn(mrowDeviceTag, ConstNameMup.ColumnArray))
                {
                    // Finds the ARRAY rows whose DEVICETAGS_Id equals this tag's source Id,
                    // compared as a quoted string. This branch expects the ARRAY table to exist.
                    string mstrWhere = string.Format("{0} = '{1}'", ConstNameMup.ColumnDEVICETAGS_Id, mrowDeviceTag[ConstNameMup.ColumnId]);
                    DataRow[] mrowArray = mupProjectData.Tables[ConstNameMup.TableARRAY].Select(mstrWhere);
                    if (0 < mrowArray.Length)
                    {
                        mclsDeviceTag.ArrayFlg = 1;
                        // mnWork is reused for the size, so from here on it no longer holds the
                        // new tag ID. If parsing fails, ArraySize is not set.
                        if (IsValidColumn(mrowArray[0], ConstNameMup.ColumnSize)
                            && ushort.TryParse(mrowArray[0][ConstNameMup.ColumnSize].ToString(), out mnWork))
                        {
                            mclsDeviceTag.ArraySize = mnWork;
                        }
                        // Only the first matching ARRAY row is used. A type of exactly "BLK" makes
                        // the array multi-block, and only then are the block flag and block size
                        // read.
                        if (IsValidColumn(mrowArray[0], ConstNameMup.ColumnType)
                            && "BLK".Equals(mrowArray[0][ConstNameMup.ColumnType].ToString()))
                        {
                            mclsDeviceTag.ArrayTypeCode = (ushort)CodeCnv.ARRAY_TYPE_CODE.MULTI_BLOCK;
                            if (IsValidColumn(mrowArray[0], ConstNameMup.ColumnSpSize)
                                && 0 == string.Compare(bool.TrueString, mrowArray[0][ConstNameMup.ColumnSpSize].ToString(), true))
                            {
                                mclsDeviceTag.ArrayBlockFlg = 1;
                                if (IsValidColumn(mrowArray[0], ConstNameMup.ColumnBlkSize)
                                    && decimal.TryParse(mrowArray[0][ConstNameMup.ColumnBlkSize].ToString(), out mdWork))
                                {
                                    mclsDeviceTag.ArrayBlockSize = mdWork;
                                }
                            }
                        }
                    }
                }

                //表示順序
                mclsDeviceTag.Order = mclsDeviceTag.TagId;

                //デバイスタグ登録
                mclsDeviceTags.SetDeviceTagData(mtbDeviceTag);
            }

            //*********************************************************
            //デバイスタグ・エレメント部の変換
            //*********************************************************
            pnRtn = ConvertDeviceTagElement(mupProjectData);

            // At this point the result comes only from the element pass, since the tag loop never
            // sets pnRtn to false.
            return pnRtn;
        }

        /// <summary>
        /// デバイスタグ・エレメント部の内容を変換する。
        /// </summary>
        /// <param name="mupProjectData">MUプロジェクトデータ</param>
        /// <returns>変換処理の結果</returns>
        private
        bool ConvertDeviceTagElement(
            DataSet mupProjectData)
        {
            // mnComponentId numbers the components within each tag and is reset for every tag.
            bool pnRtn = true;
            ushort mnWork;
            ushort mnComponentId = 0;
            ProjectData.DeviceTagsHelper mclsDeviceTags = new ProjectData.DeviceTagsHelper(m_Manager);

            // Without an ELEMENTS table no components are made and the result is true.
            if (!mupProjectData.Tables.Contains(ConstNameMup.TableELEMENTS))
            {
                return pnRtn;
            }
            // The exception is thrown only when both the DEVICETAGS_Id and Id columns are missing.
            // Having either one is enough to continue.
            if (!mupProjectData.Tables[ConstNameMup.TableELEMENTS].Columns.Contains(ConstNameMup.ColumnDEVICETAGS_Id)
                && !mupProjectData.Tables[ConstNameMup.TableELEMENTS].Columns.Contains(ConstNameMup.ColumnId))
            {
                throw new Exception();
            }

            DataTable mtbDevice = new DataTable();
            ProjectData.DevicesHelper mclsDevices = new ProjectData.DevicesHelper(m_Manager);
            mclsDevices.GetDeviceData(out mtbDevice);
            // All devices are loaded once so that each element's device name can be matched in
            // memory.
            List<ProjectData.DevicesColumnsData> mclsDevice = ProjectData.DevicesColumnsData.GetLists(mtbDevice);

            DataTable mtbDeviceTag = new DataTable();
            mclsDeviceTags.GetDeviceTagData(out mtbDeviceTag);
            // Reads every device tag the helper returns, including the ones added by
            // ConvertDeviceTag.
            List<ProjectData.DeviceTagsColumnsData> mclsDeviceTag = ProjectData.DeviceTagsColumnsData.GetLists(mtbDeviceTag);

            foreach (ProjectData.DeviceTagsColumnsData mclsDevTag in mclsDeviceTag)
            {
                //*********************************************************
                //変換中断フラグの確認
                //*********************************************************
                if (ConvertManager.Instance().ConverCancel)
                {
                    // Cancelling here returns true even if warnings already set pnRtn to false.
                    return true;
                }

                //*********************************************************
                //デバイスタグIDを条件に抽出
                //*********************************************************
                string mstrWhere = string.Format("{0} = '{1}'", ConstNameMup.ColumnDEVICETAGS_Id, (mclsDevTag.TagId - 1));
                // Elements are matched on DEVICETAGS_Id equal to TagId minus 1. For example, tag 3
                // selects the element rows whose DEVICETAGS_Id is '2'.
                mnComponentId = 1;

                //コンポーネントDatatable
                DataTable mtbComponent = new DataTable();

                //*********************************************************
                //コンポーネント(TableADP_COMPONENTS)のクリア
                //*********************************************************
                mclsDeviceTags.GetCompornetData(out mtbComponent);
                // The component table is fetched only to get its schema. Its rows are cleared so
                // each registration below carries only the new row.
                mtbComponent.Clear();

                foreach (DataRow mrowElement in mupProjectData.Tables[ConstNameMup.TableELEMENTS].Select(mstrWhere))
                {
                    //*********************************************************
                    //エレメント(TableADP_ELEMENTS+COMPONENTS)のレコード追加
                    //*********************************************************
                    DataRow mrowComponent = mtbComponent.NewRow();
                    // The wrapper writes straight into the new row, which is added to the table
                    // after all columns are set.
                    ProjectData.CompornentsColumnsData mclsComponent = new ProjectData.CompornentsColumnsData(mrowComponent);

                    //*********************************************************
                    //コンポーネントの各カラム設定
                    //*********************************************************

                    //コンポーネント名称
                    if (IsValidColumn(mrowElement, ConstNameMup.ColumnName))
                    {
                        mclsComponent.ComponentName = mrowElement[ConstNameMup.ColumnName].ToString();
                    }

                    //データタイプ
                    if (IsValidColumn(mrowElement, ConstNameMup.ColumnDataType))
                    {
                        // When the source type has no mapping, DataTypeCode keeps the row's
                        // default.
                        if (m_CodeConversion.ConvertCodeToCode(CodeConversion.ConversionType.DATA_TYPE_CODE, mrowElement[ConstNameMup.ColumnDataType].ToString(), out mnWork))
                        {
                            mclsComponent.DataTypeCode = mnWork;
                        }

                        //文字列サイズ
                        mclsComponent.StringSize = 0;
                        // StringSize is reset to 0 and is set only when the source length parses
                        // as a ushort. Both steps happen only when a data type column is present.
                        if (IsValidColumn(mrowElement, ConstNameMup.ColumnStrLength)
                            && ushort.TryParse(mrowElement[ConstNameMup.ColumnStrLength].ToString(), out mnWork))
                        {
                            mclsComponent.StringSize = mnWork;
                        }
                    }

                    //予約領域
                    if (IsValidColumn(mrowElement, ConstNameMup.ColumnStatType))
                    {
                        //警告コード：20000005
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000005, mclsDevTag.TagName, mclsComponent.ComponentName));
                        // A reserved-area column is not converted. The warning names the tag and
                        // component, the result becomes false, and the component is still added.
                        pnRtn = false;
                    }

                    //デバイス&アドレス
                    if (IsValidColumn(mrowElement, ConstNameMup.ColumnELEMENTS_Text))
                    {
                        // Empty parts are removed when splitting. For example, "PLC1.D100" gives
                        // the device name "PLC1" and the address "D100", while text with any other
                        // number of parts sets neither.
                        string[] mstrElementsText = mrowElement[ConstNameMup.ColumnELEMENTS_Text].ToString().Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                        // デバイスIDが取得できない場合は、変換しない
                        if (2 == mstrElementsText.Length)
                        {
                            // Takes the first device whose name matches exactly. If no device has
                            // that name, DeviceId and TopAddress stay unset from this step.
                            ProjectData.DevicesColumnsData mclsDev = mclsDevice.Where(dev => dev.DeviceName == mstrElementsText[(int)ELEMENTS_TYPE.CPU]).FirstOrDefault();
                            if (null != mclsDev)
                            {
                                mclsComponent.DeviceId = mclsDev.DeviceId;
                                mclsComponent.TopAddress = mstrElementsText[(int)ELEMENTS_TYPE.DEVICE];
                            }
                        }

                        //コンポーネントのアドレス情報が変換対象か確認
                        string mstrAddress;
                        // This runs even when no device was found above. If the helper reports the
                        // address needs conversion, TopAddress is replaced and a warning records
                        // the new address.
                        if(mclsDeviceTags.IsCommponentAddressConvert(mrowComponent, out mstrAddress)){
                            mclsComponent.TopAddress = mstrAddress;
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000003
                                                                , mclsDevTag.TagName, mclsComponent.ComponentName, mclsComponent.TopAddress));
                        }
                    }

                    //デバイスタグID
                    mclsComponent.TagId = mclsDevTag.TagId;

                    //表示順序
                    mclsComponent.ComponentId = mnComponentId++;
                    // The display order equals the component ID, counting 1, 2, 3 for each tag's
                    // elements in selection order.
                    mclsComponent.Order = mclsComponent.ComponentId;
                    mclsComponent.DeleteFlg = 0;
                    mtbComponent.Rows.Add(mrowComponent);

                    //コンポーネント登録
                    mclsDeviceTags.SetCompornentData(mtbComponent);

                    // コンポーネント領域のチェック（重複有りはエラー）
                    if (!mclsDeviceTags.CheckOverlappedArea(mclsComponent.TagId))
                    {
                        // The overlap check runs after each element is registered, covering the
                        // tag's components so far. An overlap records warning 20000004 and makes
                        // the result false.
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_20000004, mclsDevTag.TagName));
                        pnRtn = false;
                    }

                    // Cleared again so the next element's registration holds only its own row.
                    mtbComponent.Clear();
                    
                }
            }

            // False if any element raised a reserved-area or overlap warning. Address-conversion
            // warnings alone do not change it.
            return pnRtn;
        }
        #endregion

    }
}
