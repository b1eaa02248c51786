/*
 * Copies CPU rows from an MUP project DataSet into device records through DevicesHelper. A row
 * whose ID column reads "0" only renames the existing device 1. Every other row adds a new device
 * and maps its name, multi-CPU code, network flags, CPU type, unit types, network and station
 * numbers and hex start I/O onto it, then writes the device table back. Problems are added to
 * m_CtErrWarningCollection as errors or advice, and conversion continues through the remaining
 * rows.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using System;
using System.Data;
using DevConst = GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer.ConstNameMup;
using ParseStyle = System.Globalization.NumberStyles;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// MES通信に関係するデータの変換を担うクラス
    /// </summary>
    internal class AccessDeviceConversion : Conversion
    {
        /// <summary>
        /// 新しいクラスの新しいインスタンスを初期化します。
        /// </summary>
        internal AccessDeviceConversion():base()
        {
        }

        /// <summary>
        /// Returns true without work when the CPU table is absent, and throws a plain Exception
        /// when that table lacks the ID column. Otherwise ret turns false on the first recorded
        /// error and stays false.
        /// </summary>
        internal bool ConvertAccessDeviceInfo(DataSet mupProjectData)
        {
            bool ret = true;
            ushort conV;
            // tmpU first receives the new device ID and is then reused for each ushort parse, so
            // GetDeviceData must use the ID before any parse overwrites it.
            ushort tmpU = 0;
            int tmpI = 0;
            bool isNewCpu = false;
            // Marks that an error was recorded for the current row; it suppresses the source unit
            // advice below and is cleared after each added device.
            bool isSetted = false;

            DevicesHelper dHelper = new DevicesHelper(m_Manager);

            //CPU基本情報または接続CPU情報が存在しない場合はチェックしない。
            if (!mupProjectData.Tables.Contains(DevConst.TableCPUS))
            {
                return ret;
            }
            
            if (!mupProjectData.Tables[DevConst.TableCPUS].Columns.Contains(DevConst.ColumnId))
            {
                throw new Exception();
            }

            if(!isNewCpu)
            {
                foreach (System.Data.DataRow dr in mupProjectData.Tables[DevConst.TableCPUS].Rows)
                {
                    //1件目の接続機器の場合は、マスタとの突合後の機器情報を変更する
                    if ("0".Equals(dr[DevConst.ColumnId].ToString()))
                    {
                        DataTable dtDevice;
                        // Only the name is copied onto device 1, and the name column is read
                        // without an IsValidColumn check; dtDevice is then stored back.
                        dHelper.GetDeviceData(1, out dtDevice);
                        DevicesColumnsData deviceColData = DevicesColumnsData.GetLists(dtDevice)[0];

                        deviceColData.DeviceName = dr[DevConst.ColumnName].ToString();
                       
                        dHelper.SetDeviceData(dtDevice);
                    }
                    else
                    {
                        // AddNewData creates the device and returns its ID in tmpU, which selects
                        // the table to edit.
                        dHelper.AddNewData(out tmpU);
                        DataTable dtDevice = new DataTable();
                        dHelper.GetDeviceData(tmpU, out dtDevice);
                        DevicesColumnsData deviceColData = DevicesColumnsData.GetLists(dtDevice)[0];

                        if (IsValidColumn(dr, DevConst.ColumnName))
                        {
                            deviceColData.DeviceName = dr[DevConst.ColumnName].ToString();
                        }

                        // A value that is missing or not a valid ushort leaves MultiCpuCode as
                        // initialized.
                        if (IsValidColumn(dr, DevConst.ColumnMulti) && ushort.TryParse(dr[DevConst.ColumnMulti].ToString(), out tmpU))
                        {
                            deviceColData.MultiCpuCode = tmpU;
                        }

                        if (IsValidColumn(dr, DevConst.ColumnOtherStation))
                        {
                            // Heteronet sets both the single and different network flags, Homonet
                            // sets only the single one, and any other text leaves both unchanged.
                            if ("Heteronet".Equals(dr[DevConst.ColumnOtherStation].ToString()))
                            {
                                deviceColData.SingleNetworkFlg = 1;
                                deviceColData.DiffNetworkFlg = 1;
                            }
                            else if ("Homonet".Equals(dr[DevConst.ColumnOtherStation].ToString()))
                            {
                                deviceColData.SingleNetworkFlg = 1;
                            }
                        }

                        if (IsValidColumn(dr, DevConst.ColumnCPUtype))
                        {
                            switch (dr[DevConst.ColumnCPUtype].ToString())
                            {
                                case "QCPU_QMode":
                                    // Depends on the flags set just above: QCPU_QMode maps to type
                                    // 1 without the single network flag and to 2 with it, and LCPU
                                    // maps to 3. Any other CPU type records 20000002 and leaves
                                    // DeviceTypeCode unchanged.
                                    if (deviceColData.SingleNetworkFlg == 0)
                                    {
                                        deviceColData.DeviceTypeCode = 1;
                                        break;
                                    }

                                    deviceColData.DeviceTypeCode = 2;
                                    break;
                                case "LCPU":
                                    deviceColData.DeviceTypeCode = 3;
                                    break;
                                default:
                                    m_CtErrWarningCollection.AddErrorInfo(
                                        CTErrWarningCollection.CreateErrorInfo(
                                        ConstErrorCode.ERR_CODE_20000002, deviceColData.DeviceName));
                                    ret = false;
                                    isSetted = true;
                                    break;
                            }
                        }

                        //単でユニットタイプが設定されている
                        if (1 == deviceColData.SingleNetworkFlg && IsValidColumn(dr, DevConst.ColumnNetwork))
                        {
                            // Runs only when the single network flag is 1. The unit name is mapped
                            // through the SRC_UNIT_TYPE code table, and the network number, start
                            // I/O and station number are read only when that mapping succeeds;
                            // otherwise 20000003 is recorded.
                            if (m_CodeConversion.ConvertCodeToCode(CodeConversion.ConversionType.SRC_UNIT_TYPE,
                                dr[DevConst.ColumnNetwork].ToString(), out conV))
                            {
                                deviceColData.SrcUnitType = conV;

                                if (IsValidColumn(dr, DevConst.ColumnNetworkno) &&  ushort.TryParse(dr[DevConst.ColumnNetworkno].ToString(), out tmpU))
                                {
                                    deviceColData.DstNetworkNum = tmpU;
                                }

                                if (IsValidColumn(dr, DevConst.ColumnStartio))
                                {
                                    // The start I/O must begin with 0x followed by hex digits, so
                                    // "0x3E0" gives 992; text without the prefix or with bad
                                    // digits is ignored.
                                    if (dr[DevConst.ColumnStartio].ToString().IndexOf("0x") == 0
                                        && int.TryParse(dr[DevConst.ColumnStartio].ToString().Substring(2),
                                        ParseStyle.HexNumber, null, out tmpI))
                                    {
                                        deviceColData.SrcIoAddress = (ushort)tmpI;
                                    }
                                }

                                if (IsValidColumn(dr, DevConst.ColumnStationno) && ushort.TryParse(dr[DevConst.ColumnStationno].ToString(), out tmpU))
                                {
                                    deviceColData.DstStationNum = tmpU;
                                }
                            }
                            else
                            {
                                m_CtErrWarningCollection.AddErrorInfo(
                                    CTErrWarningCollection.CreateErrorInfo(
                                    ConstErrorCode.ERR_CODE_20000003, deviceColData.DeviceName));
                                ret = false;
                                isSetted = true;
                            }
                        }

                        //異なるネットワークでユニットタイプが設定されている
                        if (1 == deviceColData.DiffNetworkFlg && IsValidColumn(dr, DevConst.ColumnNetwork2))
                        {
                            // Same handling for the different network, using the DIFF_UNIT_TYPE
                            // table and the second set of columns.
                            if (m_CodeConversion.ConvertCodeToCode(CodeConversion.ConversionType.DIFF_UNIT_TYPE,
                                dr[DevConst.ColumnNetwork2].ToString(), out conV))
                            {
                                deviceColData.DiffUnitType = conV;

                                if (IsValidColumn(dr, DevConst.ColumnNetworkno2) && ushort.TryParse(dr[DevConst.ColumnNetworkno2].ToString(), out tmpU))
                                {
                                    deviceColData.DiffDstNetworkNum = tmpU;
                                }

                                if (IsValidColumn(dr, DevConst.ColumnStartio2))
                                {
                                    if (dr[DevConst.ColumnStartio2].ToString().IndexOf("0x") == 0
                                        && int.TryParse(dr[DevConst.ColumnStartio2].ToString().Substring(2),
                                        ParseStyle.HexNumber, null, out tmpI))
                                    {
                                        deviceColData.DiffSrcIoAddress = (ushort)tmpI;
                                    }
                                }

                                if (IsValidColumn(dr, DevConst.ColumnStationno2) && ushort.TryParse(dr[DevConst.ColumnStationno2].ToString(), out tmpU))
                                {
                                    deviceColData.DiffDstStationNum = tmpU;
                                }
                            }
                            else
                            {
                                m_CtErrWarningCollection.AddErrorInfo(
                                    CTErrWarningCollection.CreateErrorInfo(
                                    ConstErrorCode.ERR_CODE_20000003, deviceColData.DeviceName));
                                ret = false;
                                isSetted = true;
                            }
                        }

                        //単または異なるネットワークに対応しない機器タイプだった場合、アドバイス表示
                        if ((isSetted == false && deviceColData.IsValidSrcUnitType() && 1 == deviceColData.SrcUnitType) ||
                            (deviceColData.IsValidDiffUnitType() && 1 == deviceColData.DiffUnitType))
                        {
                            m_CtErrWarningCollection.AddErrorInfo(
                                CTErrWarningCollection.CreateErrorInfo(
                                ConstErrorCode.ERR_CODE_40000010, deviceColData.DeviceName));
                        }

                        //デバイスIDをオーダーにセットする
                        deviceColData.Order = deviceColData.DeviceId;

                        // Stores the edited device table, whose Order was set to the device ID
                        // just before.
                        dHelper.SetDeviceData(dtDevice);
                        // Cleared so the next row starts without the error mark.
                        isSetted = false;
                    }
                }
            }
            // False if any row recorded an error; rows after an error are still converted.
            return ret;
        }
    }
}
