/*
 * Forwards each configuration request from the interface layer to a device plug-in, which
 * AddinManager looks up afresh on every call, and folds the outcome into an AMResult. Accessory
 * requests go to the plug-in's AccessoryIF, data-address requests to DataAddressIF, and
 * whole-mapping operations to CommonIF. Data-address methods first turn each
 * DeviceTagComponentToken into a DataAddressSettingInfo through MakeDataAddressToken and the
 * AMConvert lookup tables. Every caught exception is routed through OutputExceptionLog. The class
 * keeps no state between calls, so callers need no particular call order, but not every method
 * judges success by the plug-in's return code.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalleRex.AdvancedInformationModule.AddinInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Process
{
    /// <summary>
    /// Thin wrappers over the device plug-in selected by rallevikID. Every public method follows one
    /// contract: NO_ADDIN when no plug-in is registered for the ID, ADDIN_EXCEPTION when the
    /// plug-in throws (the exception is logged first), ADDIN_ERROR when the plug-in reports a
    /// non-success code, otherwise OK. Out parameters are preset before the lookup, so a caller
    /// sees their initial values on every failure path except a plug-in error, where they hold
    /// whatever the plug-in wrote.
    /// </summary>
    internal static class AddinAdapter
    {
        /// <summary>
        /// Relative file name, so the log lands in the process's current working directory;
        /// OutputExceptionLog uses it for every method's exception.
        /// </summary>
        private const string s_exceptionLogName = "SWDND-RMSIF_AddinErr.log";

        /// <summary>
        /// Builds the plug-in's accessory editing controls from a previously stored separated
        /// binary; GetAccessoryBinary performs the reverse step from the same kind of control list.
        /// </summary>
        internal static AMResult GetAccessorySettingControl(
            ushort rallevikID, byte[] separatedBin, out List<UserControl> controlList, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            controlList = null;
            addinError = null;

            // The lookup happens on every call, so a plug-in registered or removed between calls
            // is picked up without any cached reference here.
            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.AccessoryIF.GetAccessoryControls(separatedBin, out controlList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Batch form that passes the whole list of separated binaries to the plug-in in one call
        /// and returns the summaries it builds for them.
        /// </summary>
        internal static AMResult GetAccessorySummaries(
            ushort rallevikID, List<byte[]> separatedBinList, out List<AccessorySummary> accessorySummaryList, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            accessorySummaryList = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.AccessoryIF.GetAccessorySummaries(separatedBinList, out accessorySummaryList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Serialises the state of the controls obtained from GetAccessorySettingControl back into
        /// one separated binary.
        /// </summary>
        internal static AMResult GetAccessoryBinary(
            ushort rallevikID, List<UserControl> controlList, out byte[] separatedBin, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            separatedBin = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.AccessoryIF.GetAccessoryBinary(controlList, out separatedBin, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Reads a plug-in property instead of calling a method with a return code, so only a
        /// thrown exception can make the result non-OK after the lookup; a null image still yields
        /// OK.
        /// </summary>
        internal static AMResult GetAccessoryImage(
            ushort rallevikID, out System.Drawing.Image image)
        {
            image = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                image = addin.AccessoryIF.AccessoryImage;
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Same pattern as GetAccessoryImage: any icon the property returns, including null, is
        /// reported as OK.
        /// </summary>
        internal static AMResult GetAccessoryIcon(
            ushort rallevikID, out System.Drawing.Icon icon)
        {
            icon = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                icon = addin.AccessoryIF.AccessoryIcon;
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Unlike the other wrappers, this one judges success by the returned controls rather than
        /// by the plug-in's return code.
        /// </summary>
        internal static AMResult GetDataAddressControl(
            ushort rallevikID, string dataAddressName, out List<UserControl> controlList)
        {
            controlList = null;
            List<TAError> addinError;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                // The plug-in's return code and its error list are both discarded here; the local
                // addinError never reaches the caller.
                addin.DataAddressIF.GetDataAddressSupportControls(dataAddressName, out controlList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            // A null list or an empty list (Count 0, so 1 > 0) both count as ADDIN_ERROR, even
            // when the plug-in itself reported success.
            if (controlList == null || 1 > controlList.Count)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Single-token convenience over the plug-in's batch call: the token is wrapped in a
        /// one-element list and only the first returned binary is handed back.
        /// </summary>
        internal static AMResult GetDataAddressBinary(
            ushort rallevikID, DeviceTagComponentToken tagCompToken, out byte[] separatedBin, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            separatedBin = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            // MakeDataAddressToken runs outside the try block, so a token whose ArrayType or
            // DataType is missing from the AMConvert tables throws straight to the caller instead
            // of becoming ADDIN_EXCEPTION.
            List<DataAddressSettingInfo> dataAddrTokenList = new List<DataAddressSettingInfo>();
            DataAddressSettingInfo dataAddrToken;
            MakeDataAddressToken(tagCompToken, out dataAddrToken);
            dataAddrTokenList.Add(dataAddrToken);

            List<byte[]> separatedBinList = new List<byte[]>();
            try
            {
                returnCode = addin.DataAddressIF.GetDataAddressBinaries(dataAddrTokenList, out separatedBinList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            // A success code with an empty result list still means no binary for the token, so it
            // is treated as a plug-in error.
            if (returnCode != TAEnum.Return.IL_TA_NOERROR ||
               separatedBinList.Count == 0)
            {
                return AMResult.ADDIN_ERROR;
            }

            // With one token sent, entry 0 is that token's binary; any further entries the plug-in
            // returned are ignored.
            separatedBin = separatedBinList[0];
            return AMResult.OK;
        }

        /// <summary>
        /// Converts every tag token into a setting info and sends them all in one plug-in call; on
        /// success separatedBinList is the plug-in's own list.
        /// </summary>
        internal static AMResult GetDataAddressBinaries(
            ushort rallevikID, List<DeviceTagComponentToken> tagCompTokenList, out List<byte[]> separatedBinList, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            separatedBinList = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            List<DataAddressSettingInfo> dataAddrTokenList = new List<DataAddressSettingInfo>();
            DataAddressSettingInfo dataAddrToken;

            // Input order is kept, so the plug-in receives setting info n for tag token n; an
            // empty input list produces an empty request.
            foreach (DeviceTagComponentToken tagCompToken in tagCompTokenList)
            {
                MakeDataAddressToken(tagCompToken, out dataAddrToken);
                dataAddrTokenList.Add(dataAddrToken);
            }

            try
            {
                returnCode = addin.DataAddressIF.GetDataAddressBinaries(dataAddrTokenList, out separatedBinList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            // An empty result is rejected even on a success code, so an empty tagCompTokenList can
            // only end in ADDIN_ERROR unless the plug-in returns entries anyway.
            if (returnCode != TAEnum.Return.IL_TA_NOERROR ||
                separatedBinList.Count == 0)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Reads back the data-address name that the user built in the plug-in's controls, the
        /// inverse of GetDataAddressControl.
        /// </summary>
        internal static AMResult GetDataAddressName(
            ushort rallevikID, List<UserControl> controlList, out string dataAddressName, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            // Preset to an empty string rather than null, so callers on the NO_ADDIN path get a
            // usable string.
            dataAddressName = string.Empty;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.DataAddressIF.GetDataAddressInformations(controlList, out dataAddressName, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Asks for the names of a single element: array settings are overridden before the
        /// request, whatever array shape the tag itself has.
        /// </summary>
        internal static AMResult GetDataAddressNames(
            ushort rallevikID, DeviceTagComponentToken tagCompToken, out DataAddressName dataAddrNames, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            dataAddrNames = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            // The array fields set below are written to the object returned by Clone, not to
            // tagCompToken itself.
            DeviceTagComponentToken settingTagCompToken = tagCompToken.Clone();
            settingTagCompToken.ArrayType = 0;
            settingTagCompToken.ArraySize = 1;
            settingTagCompToken.ArrayBlockSize = 0;
            DataAddressSettingInfo dataAddrToken;
            MakeDataAddressToken(settingTagCompToken, out dataAddrToken);

            try
            {
                // Element number 0 is requested, matching the single-element shape set up above
                // (ArraySize 1).
                returnCode = addin.DataAddressIF.GetDataAddressNames(dataAddrToken, 0, out dataAddrNames, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Array counterpart of GetDataAddressNames: the tag's own array settings are kept and the
        /// caller chooses which element's names the plug-in returns.
        /// </summary>
        internal static AMResult GetDataAddressNamesArray(
            ushort rallevikID, DeviceTagComponentToken tagCompToken, out DataAddressName dataAddrNames, out List<TAError> addinError, uint elementNumber)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            dataAddrNames = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            DataAddressSettingInfo dataAddrToken;
            MakeDataAddressToken(tagCompToken, out dataAddrToken);

            try
            {
                // elementNumber is passed through unchecked; any range check against the tag's
                // ArraySize is up to the plug-in.
                returnCode = addin.DataAddressIF.GetDataAddressNames(dataAddrToken, elementNumber, out dataAddrNames, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Both the plug-in's verdict and the data types it accepts are returned; OK means the
        /// question was answered, not that the type is usable.
        /// </summary>
        internal static AMResult IsUsableRallevikDataType(
            ushort rallevikID, DeviceTagComponentToken tagCompToken, out bool isUsable, out List<ushort> dataTypeList, out List<TAError> addinError)
        {
            isUsable = false;
            dataTypeList = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            DataAddressSettingInfo dataAddrToken;
            MakeDataAddressToken(tagCompToken, out dataAddrToken);

            try
            {
                List<DataAddressSettingInfo.RallevikDataType> rallevikDataTypeList;
                // This plug-in call has no return code, so only an exception from it, or from the
                // mapping loop below, turns the result into ADDIN_EXCEPTION.
                isUsable = addin.DataAddressIF.IsUsableRallevikDataType(dataAddrToken, out rallevikDataTypeList);

                dataTypeList = new List<ushort>();
                // Each plug-in data type can map to several local codes, and they are appended in
                // order: if two plug-in types map to [a] and [b, c], dataTypeList becomes [a, b,
                // c].
                foreach (DataAddressSettingInfo.RallevikDataType rallevikDataType in rallevikDataTypeList)
                {
                    List<ushort> dataTypes = new List<ushort>();
                    // When a plug-in type has no entry in the table, TryGetValue leaves dataTypes
                    // null, AddRange then throws, and the catch turns that into ADDIN_EXCEPTION.
                    Common.AMConvert.dicDataTypeFromRallevik.TryGetValue(rallevikDataType, out dataTypes);

                    dataTypeList.AddRange(dataTypes);
                }
             }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            // OK is returned whether isUsable is true or false.
            return AMResult.OK;
        }

        /// <summary>
        /// Passes the whole mapping list to the plug-in and returns the single integrated binary it
        /// builds from it.
        /// </summary>
        internal static AMResult GetRallevikSettingInfo(
            ushort rallevikID, MappingList mappingList, out byte[] integratedBin, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            integratedBin = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.GetIntegratedBinary(mappingList, out integratedBin, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Builds the integrated binary from one separated binary instead of a full mapping list,
        /// for the communication test.
        /// </summary>
        internal static AMResult GetRallevikSettingInfoForComTest(
            ushort rallevikID, byte[] separatedBin, out byte[] integratedBin, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            integratedBin = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.GetCommunicationTestBinary(separatedBin, out integratedBin, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Lets the plug-in check the whole mapping list and returns whatever index list it
        /// reports; the indices are passed back without any interpretation here.
        /// </summary>
        internal static AMResult CheckDataAddressDuplication(
            ushort rallevikID, MappingList mappingList, out List<uint> dataAddressIndexList, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            addinError = null;
            dataAddressIndexList = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.CheckDataAddressDuplication(mappingList, out dataAddressIndexList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Writes the mapping list as CSV into dirPath; the file layout and names are chosen by the
        /// plug-in.
        /// </summary>
        internal static AMResult ExportCSV(
            ushort rallevikID, MappingList mappingList, string dirPath, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.ExportCSV(mappingList, dirPath, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Inverse of ExportCSV; its error list uses TAImportError rather than TAError, unlike
        /// every other wrapper here.
        /// </summary>
        internal static AMResult ImportCSV(
            ushort rallevikID, string dirPath, out MappingList mappingList, out List<TAImportError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            mappingList = null;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.ImportCSV(dirPath, out mappingList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Only the error list comes back; callers must read addinError to learn which settings
        /// failed.
        /// </summary>
        internal static AMResult ValidateSettings(
            ushort rallevikID, MappingList mappingList, out List<TAError> addinError)
        {
            TAEnum.Return returnCode = TAEnum.Return.IL_TA_NOERROR;
            addinError = null;

            IToolAddin addin = AddinManager.Instance().Dll(rallevikID);
            if (addin == null)
            {
                return AMResult.NO_ADDIN;
            }

            try
            {
                returnCode = addin.CommonIF.ValidateSettings(mappingList, out addinError);
            }
            catch (System.Exception e)
            {
                OutputExceptionLog(e);
                return AMResult.ADDIN_EXCEPTION;
            }

            if (returnCode != TAEnum.Return.IL_TA_NOERROR)
            {
                return AMResult.ADDIN_ERROR;
            }

            return AMResult.OK;
        }

        /// <summary>
        /// Always returns OK, and every caller ignores the return value, so a failed conversion
        /// surfaces only as an exception.
        /// </summary>
        private static AMResult MakeDataAddressToken(
            DeviceTagComponentToken tagCompToken, out DataAddressSettingInfo dataAddrToken)
        {
            dataAddrToken = new DataAddressSettingInfo();

            dataAddrToken.ArraySize = (uint)tagCompToken.ArraySize;
            // Both the array type and the data type are translated with dictionary indexers, so an
            // unmapped value throws KeyNotFoundException here rather than producing a default.
            dataAddrToken.ArrayType = AMConvert.dicArrayType[tagCompToken.ArrayType];
            dataAddrToken.DataAddressNameStart = tagCompToken.DeviceMemoryStart;
            dataAddrToken.DataType = AMConvert.dicDataTypeToRallevik[tagCompToken.DataType];
            dataAddrToken.StringLength = tagCompToken.StringLength;

            return AMResult.OK;
        }

        /// <summary>
        /// Uses File.WriteAllText, which replaces the file each time, so the log holds only the
        /// most recent exception; if writing fails, that new exception escapes from inside the
        /// caller's catch block.
        /// </summary>
        private static void OutputExceptionLog(System.Exception e)
        {
            // The message and stack trace are separated by a CR LF pair.
            File.WriteAllText(s_exceptionLogName, e.Message + "\r\n" + e.StackTrace);
        }
    }
}
