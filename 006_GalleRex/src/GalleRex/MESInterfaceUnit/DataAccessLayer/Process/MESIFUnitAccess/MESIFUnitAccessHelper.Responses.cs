/*
 * Decodes binary response payloads from a unit into marshaled structs and stores the results in
 * parameter objects, properties on Unit, and rows of the helper's DataTables. Each response method
 * starts at startIndex and keeps a running dataOffset that moves forward by Marshal.SizeOf of each
 * struct it reads, so nested helpers that take the offset by ref must be called in payload order.
 * Variable-length arrays are bounded by both their declared count and the bytes actually received.
 * When the sub-version reported by GetSubVersionFromTool is 4 or higher, several methods read an
 * extended layout. The event-log helpers share an EventLogParameter whose DetailLogIndex maps
 * (execTime, jobID) to a detail-log ID: SetTblDetailLog adds entries and SetTblEventLog removes
 * them, so an event row links to a detail ID only if the matching detail entry was parsed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    internal partial class MESIFUnitAccessHelper
    {
        /// <summary>
        /// ファイル読込の前処理の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetReadFileRes(byte[] receiveBytes, int startIndex)
        {
            // Running read position. It starts at the response body and moves forward past each
            // struct as that struct is decoded.
            int dataOffset = startIndex;

            //構造体ReadFileStartResponse
            ReadFileStartResponse readFileStartRes;
            object obj;
            // The fixed-size start header comes first. It supplies the version fields and the
            // number of file-name entries that follow it.
            Marshaller.BytesToStruct(typeof(ReadFileStartResponse), receiveBytes, startIndex, out obj);
            readFileStartRes = (ReadFileStartResponse)obj;
            // The FileNameInfo array begins directly after the header, so the offset must move
            // past it before the list is read.
            dataOffset += Marshal.SizeOf(typeof(ReadFileStartResponse));

            //システム情報取得ならメジャーバージョン、マイナーバージョンを設定。
            if (ReadFileParameter.ReadFileType == 16 ||
                ReadFileParameter.ReadFileType == 17)
            {
                // For any other read type, Major and Minor keep whatever values they already held.
                ReadFileParameter.Major = readFileStartRes.majorVer;
                ReadFileParameter.Minor = readFileStartRes.minorVer;
            }

            List<uint> tmpFileTypes = new List<uint>();
            List<string> tmpFileName = new List<string>();

            //構造体FileNameInfo
            List<object> tmpFileNames = new List<object>();
            // The declared numberOfName is clamped to the number of whole FileNameInfo structs
            // left in the buffer. For example, with a count of 5, a struct size of 40 and 100
            // bytes remaining, only 2 entries (80 bytes) are read.
            int length = GetBoundedListLength(receiveBytes, dataOffset, readFileStartRes.numberOfName, typeof(FileNameInfo));
            Marshaller.BytesToStructList(typeof(FileNameInfo), receiveBytes, dataOffset, length, out tmpFileNames);

            // Each boxed element from BytesToStructList is unboxed back to FileNameInfo.
            foreach (FileNameInfo item in tmpFileNames)
            {
                tmpFileTypes.Add(item.type);
                // The name is decoded only up to sizeOfName, clamped to the length of the name
                // array. A size larger than the array cannot read past it, and a negative size
                // yields 0 bytes.
                tmpFileName.Add(DataConverter.GetASCII(item.name, 0, GetBoundedSize(item.name, item.sizeOfName)));
            }
            // Both lists are rebuilt on every call and replace the previous ones. Index i of
            // FileTypeList belongs to index i of FileNameList.
            ReadFileParameter.FileTypeList = tmpFileTypes;
            ReadFileParameter.FileNameList = tmpFileName;
        }

        /// <summary>
        /// 要素数と受信データ長から読込むバイト数を求める
        /// </summary>
        private static int GetBoundedListLength(byte[] receiveBytes, int dataOffset, long count, Type type)
        {
            // Returns a byte count, not an element count, that BytesToStructList can use directly
            // as its length argument.
            int size = Marshal.SizeOf(type);
            // Remaining bytes are floored at 0 when dataOffset is already past the end. Integer
            // division drops any trailing partial struct.
            long available = Math.Max(0, receiveBytes.Length - dataOffset) / size;
            // Takes the smaller of the declared count and the available count, with a negative
            // count becoming 0, then converts back to bytes. Because the result can never exceed
            // receiveBytes.Length, the int cast cannot overflow.
            return (int)(Math.Max(0, Math.Min(count, available)) * size);
        }

        /// <summary>
        /// 文字列長を配列長の範囲に収める
        /// </summary>
        private static int GetBoundedSize(byte[] source, long size)
        {
            // Clamps a length field to the range 0 through source.Length. For example, a size of
            // 300 against a 256-byte array gives 256, and a size of -1 gives 0.
            return (int)Math.Max(0, Math.Min(size, source.Length));
        }

        /// <summary>
        /// プロジェクト情報検証結果の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetVerificationInfoRes(byte[] receiveBytes, int startIndex)
        {
            // The VerificationResonseInfo header is skipped without being decoded; only its size
            // is used, to find where the first VerificationInfo starts.
            int dataOffset = startIndex;

            //構造体VerificationResonseInfo
            dataOffset += Marshal.SizeOf(typeof(VerificationResonseInfo));

            //構造体VerificationInfo unit
            int length = Marshal.SizeOf(typeof(VerificationInfo));
            VerificationInfo unitInfo;
            object obj;
            // Two VerificationInfo structs sit back to back, the unit's first and the SD card's
            // second.
            Marshaller.BytesToStruct(typeof(VerificationInfo), receiveBytes, dataOffset, out obj);
            unitInfo = (VerificationInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(VerificationInfo));

            //構造体VerificationInfo sd
            length = Marshal.SizeOf(typeof(VerificationInfo));
            VerificationInfo sdInfo;
            // The SD struct is read at the offset already advanced past the unit struct.
            Marshaller.BytesToStruct(typeof(VerificationInfo), receiveBytes, dataOffset, out obj);
            sdInfo = (VerificationInfo)obj;

            // A tool time of 0 leaves the default DateTime in place. Its ToBinary value is 0, so
            // "no time" is stored as 0 instead of being run through FromToolTime.
            DateTime unitTime = new DateTime();
            DateTime sdTime = new DateTime();
            if (unitInfo.toolTime.datetime != 0)
            {
                unitTime = DataConverter.FromToolTime(unitInfo.toolTime);
            }
            if (sdInfo.toolTime.datetime != 0)
            {
                sdTime = DataConverter.FromToolTime(sdInfo.toolTime);
            }

            // The whole unit struct is kept on Unit. From the SD struct, only its CRC and time are
            // kept.
            Unit.VerificationInfo = unitInfo;
            //プロジェクト情報検証のパラメータをセット。
            VerificationInfoParameter.UnitProjCrc32 = unitInfo.crc32;
            VerificationInfoParameter.SDProjCrc32 = sdInfo.crc32;
            // Times are stored as DateTime.ToBinary longs, which also preserve the DateTime's
            // Kind.
            VerificationInfoParameter.UnitProjUpdateTilme = unitTime.ToBinary();
            VerificationInfoParameter.SDProjUpdateTilme = sdTime.ToBinary();
        }

        /// <summary>
        /// ユニット診断情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetUnitDiagnosisRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;


            //構造体GetErrorResponse
            GetErrorResponse getErrorResponse;
            int length = Marshal.SizeOf(typeof(GetErrorResponse));
            object obj;
            // The GetErrorResponse header holds the error count and the status values that the
            // helpers below need.
            Marshaller.BytesToStruct(typeof(GetErrorResponse), receiveBytes, dataOffset, out obj);
            getErrorResponse = (GetErrorResponse)obj;
            dataOffset += length;

            // These three helpers share dataOffset by ref, and each starts where the previous one
            // stopped. Their order must match the payload: error slots, then LED/status info, then
            // product info.
            SetTblUnitErrorInfo(receiveBytes, ref dataOffset, getErrorResponse);
            SetTblUnitDiagnosis(receiveBytes, ref dataOffset, getErrorResponse);
            SetTblUnitProductInfo(receiveBytes, ref dataOffset);
        }

        /// <summary>
        /// プロジェクト差分確認情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetUnitUpdateStatusRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体UnitUpdateStatusInfo
            int length = Marshal.SizeOf(typeof(UnitUpdateStatusInfo));
            UnitUpdateStatusInfo statusinfo;
            object obj;
            // Only the first UnitUpdateStatusInfo at startIndex is decoded. The computed length is
            // not needed because nothing follows it.
            Marshaller.BytesToStruct(typeof(UnitUpdateStatusInfo), receiveBytes, dataOffset, out obj);
            statusinfo = (UnitUpdateStatusInfo)obj;

            // A new UnitUpdateParameter replaces the previous one on every call, rather than
            // having its fields updated.
            this.UnitUpdateParameter = new UnitUpdateParameter()
            {
                IsSameProject = statusinfo.IsSameProject,
                UnitStatus = statusinfo.UnitStatus,
                IsChangeNetwork = statusinfo.IsChangeNetwork
            };
        }

        /// <summary>
        /// ユニット診断情報のタイミングチャートエラー情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private void SetTblUnitErrorInfo(byte[] receiveBytes, ref int dataOffset, GetErrorResponse unit)
        {
            //構造体UnitErrorInfo
            List<object> elogs=null;

            // The error count is capped at 16 and also at the number of whole entries present in
            // the buffer, so a large numberOfError cannot over-read.
            int length = GetBoundedListLength(receiveBytes, dataOffset, Math.Min((int)unit.numberOfError, 16), typeof(UnitErrorInfo));
            Marshaller.BytesToStructList(typeof(UnitErrorInfo), receiveBytes, dataOffset, length, out elogs);
            // The offset always advances by 16 full entries, whatever numberOfError says. The
            // error area is therefore a fixed 16-slot block, and the next struct (LEDInfo) is read
            // after it.
            dataOffset += 16 * Marshal.SizeOf(typeof(UnitErrorInfo));

            // One EventLogParameter instance is shared by every entry in this response, so any
            // counters it carries continue from one entry to the next.
            var param = new EventLogParameter();
            // Each decoded entry is unboxed and handed to the three-argument overload together
            // with the shared parameter.
            foreach (UnitErrorInfo item in elogs)
            {
                //日付からログIDを引き当てれないので、未設定にする。
                SetTblUnitErrorInfo(item, ref param, 0);
            }
        }

        /// <summary>
        /// ユニット診断情報のユニットエラー情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <returns></returns>
        private UnitErrorInfo GetUnitErrorInfo(byte[] receiveBytes, ref int dataOffset)
        {
            // Reads a single UnitErrorInfo at dataOffset and moves dataOffset past it, for callers
            // that step through entries one at a time.
            UnitErrorInfo unitErrorInfo;
            object obj;
            Marshaller.BytesToStruct(typeof(UnitErrorInfo), receiveBytes, dataOffset, out obj);
            unitErrorInfo = (UnitErrorInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(UnitErrorInfo));
            return unitErrorInfo;
        }

        /// <summary>
        /// ユニット診断情報のSID情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <param name="unit"></param>
        private void SetTblUnitDiagnosis(byte[] receiveBytes, ref int dataOffset, GetErrorResponse unit)
        {
            //構造体LEDInfo
            int size = Marshal.SizeOf(typeof(LEDInfo));
            LEDInfo sidInfo;
            object obj;
            // LEDInfo follows the 16 fixed error slots that SetTblUnitErrorInfo skipped.
            Marshaller.BytesToStruct(typeof(LEDInfo), receiveBytes, dataOffset, out obj);
            sidInfo = (LEDInfo)obj;
            dataOffset += size;

            // Exactly one diagnosis row is added per call. The status columns come from the
            // GetErrorResponse header passed in, and the LED columns come from the struct just
            // read.
            DataRow row = TblUnitDiagnosis.NewRow();
            row["UNIT_STATUS"] = unit.unitStatus;
            row["SDCARD_STATUS"] = unit.sdCardStatus;
            row["ERROR_STATUS"] = unit.unitErrorStatus;

            row["LED_CARD_ACS"] = sidInfo.CARDACS;
            row["LED_CARD_RDY"] = sidInfo.CARDRDY;
            row["LED_DB_BUF"] = sidInfo.DBBUF;
            row["LED_DB_COM"] = sidInfo.DBCOM;
            row["LED_ERR"] = sidInfo.ERR;
            row["LED_RUN"] = sidInfo.RUN;
            // DISPINFO has no accompanying size field, so the whole array is decoded as ASCII.
            string dispInfo = DataConverter.GetASCII(sidInfo.DISPINFO);
            row["LED_MATRIX"] = dispInfo;
            TblUnitDiagnosis.Rows.Add(row);
        }

        /// <summary>
        /// ユニット診断情報のプロダクト情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        private void SetTblUnitProductInfo(byte[] receiveBytes, ref int dataOffset)
        {
            //構造体ProductInfo
            int length = Marshal.SizeOf(typeof(ProductInfo));
            ProductInfo productInfo;
            object obj;
            // ProductInfo follows the LEDInfo block and carries length fields for each of its text
            // arrays.
            Marshaller.BytesToStruct(typeof(ProductInfo), receiveBytes, dataOffset, out obj);
            productInfo = (ProductInfo)obj;
            dataOffset += length;

            // Each text field is cut to its own size field, clamped to its array length. The
            // project name is decoded as Unicode, while the other two fields are ASCII.
            string serial = DataConverter.GetASCII(productInfo.serialCode, 0, GetBoundedSize(productInfo.serialCode, productInfo.sizeOfSerial));
            string firmver = DataConverter.GetASCII(productInfo.firmwareVersion, 0, GetBoundedSize(productInfo.firmwareVersion, productInfo.sizeOfFirmVer));
            string projName = DataConverter.GetUnicode(productInfo.projectName, 0, GetBoundedSize(productInfo.projectName, productInfo.sizeOfProjName));
            // As elsewhere, a zero tool time keeps the default DateTime, so PROJECT_TIME_SEC
            // becomes 0.
            DateTime updateTime = new DateTime();
            if (productInfo.toolTime.datetime != 0)
            {
                updateTime = DataConverter.FromToolTime(productInfo.toolTime);
            }

            // A fixed type name is used when the sub-version is below 4 and no type struct is
            // present.
            string toolType = "RD81MES96";
            // From sub-version 4 onward, a ProductInfo_SubVer4 struct follows ProductInfo. Its
            // typeName overrides the default, and the offset moves past it.
            if(4 <= GetSubVersionFromTool(HeaderProcessMode.fromTool))            {
                length = Marshal.SizeOf(typeof(ProductInfo_SubVer4));
                ProductInfo_SubVer4 productTypeInfo;
                Marshaller.BytesToStruct(typeof(ProductInfo_SubVer4), receiveBytes, dataOffset, out obj);
                productTypeInfo = (ProductInfo_SubVer4)obj;
                dataOffset += length;
                
                toolType = DataConverter.GetASCII(productTypeInfo.typeName, 0, GetBoundedSize(productTypeInfo.typeName, productTypeInfo.sizeOfType));
                
            }

            DataRow dr = TblUnitProductInfo.NewRow();
            dr["SERIAL"] = serial;
            dr["FW_VERSION"] = firmver;
            dr["PRJ_NM"] = projName;
            // The ToBinary long is cast to UInt64 for storage. A value with its sign bit set would
            // wrap instead of throwing, unless the code runs in a checked context.
            dr["PROJECT_TIME_SEC"] = (UInt64)updateTime.ToBinary();
            //TYPE_NMは、Toolになくなったので、機種名から引用する。
            dr["TYPE_NM"] = toolType;
            TblUnitProductInfo.Rows.Add(dr);
        }
        /// <summary>
        /// アクセス時間情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetServerAccessTimeInfoRes(byte[] receiveBytes, int startIndex)
        {
            var type = typeof(GetServerPerformanceResponse);
            GetServerPerformanceResponse serverResponse;
            object obj;
            // The whole response is one fixed struct holding the byJob and byItem arrays, so no
            // offset tracking is needed.
            Marshaller.BytesToStruct(type, receiveBytes, startIndex, out obj);
            serverResponse = (GetServerPerformanceResponse)obj;

            // The number of rows added equals the marshaled array lengths, not any count field.
            var resByJob = serverResponse.byJob.ToList(); 
            var resByItem = serverResponse.byItem.ToList();

            // IDs are 1-based and restart at 1 for the second table. This method fills only the
            // "1" tables, while the device variant also fills the "2" tables.
            int i = 1;
            foreach (var item in resByJob)
            {
                DataRow row = TblPerformByJob1.NewRow();
                row["ID"] = i;
                row["CURRENT_TIME"] = item.currentTime;
                row["MAX_TIME"] = item.peakTime;
                i++;
                TblPerformByJob1.Rows.Add(row);
            }

            i = 1;
            foreach (var item in resByItem)
            {
                DataRow row = TblPerformByItem1.NewRow();
                row["ID"] = i;
                row["CURRENT_TIME"] = item.currentTime;
                row["MAX_TIME"] = item.peakTime;
                i++;
                TblPerformByItem1.Rows.Add(row);
            }
        }
        /// <summary>
        /// アクセス時間情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetDeviceAccessTimeInfoRes(byte[] receiveBytes, int startIndex)
        {
            //構造体GetDevicePerformanceResponse
            GetDevicePerformanceResponse deviceResponse;
            object obj;
            Marshaller.BytesToStruct(typeof(GetDevicePerformanceResponse), receiveBytes, startIndex, out obj);
            deviceResponse = (GetDevicePerformanceResponse)obj;
            // Each DevicePerformanceInfo element carries two timing pairs, TriggerData and
            // JobData.
            var resByJob = deviceResponse.byJob.ToList();
            var resByItem = deviceResponse.byItem.ToList();

            // Pairs each list with two target tables. TriggerData goes to the first table and
            // JobData to the second, both under the same ID. For example, the third byItem element
            // gives row ID 3 in both TblPerformByItem1 and TblPerformByItem2.
            var queue = new List<Tuple<List<DevicePerformanceInfo>, DataTable, DataTable>>()
            {
                Tuple.Create(resByJob, TblPerformByJob1, TblPerformByJob2),
                Tuple.Create(resByItem, TblPerformByItem1, TblPerformByItem2),
            };
            foreach (var outer in queue)
            {
                // The ID counter restarts at 1 for each list, so the job and item tables both
                // number from 1.
                int i = 1;
                foreach (var inner in outer.Item1)
                {
                    var current = inner;
                    var row1 = outer.Item2.NewRow();
                    var row2 = outer.Item3.NewRow();

                    row1["ID"] = i;
                    row1["CURRENT_TIME"] = current.TriggerData.currentTime;
                    row1["MAX_TIME"] = current.TriggerData.peakTime;

                    row2["ID"] = i;
                    row2["CURRENT_TIME"] = current.JobData.currentTime;
                    row2["MAX_TIME"] = current.JobData.peakTime;

                    i++;
                    outer.Item2.Rows.Add(row1);
                    outer.Item3.Rows.Add(row2);
                }
            }
        }
        /// <summary>
        /// 試験情報『トリガ番号情報一覧』の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetTRGBufferInfoRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体GetTRGBufferDiagnosisResponse
            int length = Marshal.SizeOf(typeof(GetTRGBufferDiagnosisResponse));
            GetTRGBufferDiagnosisResponse tempInfo;
            object obj;
            // A single fixed-size struct is read. The offset advance afterwards has no later
            // reader in this method.
            Marshaller.BytesToStruct(typeof(GetTRGBufferDiagnosisResponse), receiveBytes, dataOffset, out obj);
            tempInfo = (GetTRGBufferDiagnosisResponse)obj;
            dataOffset += length;
            var trgBufferDiagnosis = tempInfo;

            DataRow r = TblTRGBufferInfo.NewRow();
            // Only one row is written per call, always with ID 0.
            r["ID"] = 0;
            r["CURRENT_NUM"] = trgBufferDiagnosis.currentNum;
            r["MAX_NUM"] = trgBufferDiagnosis.peakNum;
            r["CURRENT_RATE"] = trgBufferDiagnosis.currentRate;
            r["MAX_RATE"] = trgBufferDiagnosis.peakRate;
            TblTRGBufferInfo.Rows.Add(r);
        }
        /// <summary>
        /// テスト設定値情報一覧設定Tbl
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetTestSettingRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体ChangeTestSettingInfo
            List<object> lstTest;
            // Reads a fixed block of 64 ChangeTestSettingInfo entries. The length is not derived
            // from a count field in the response.
            int length = 64 * Marshal.SizeOf(typeof(ChangeTestSettingInfo));
            Marshaller.BytesToStructList(typeof(ChangeTestSettingInfo), receiveBytes, dataOffset, length, out lstTest);

            // JB_ID numbers rows from 1 in decoded order, so position in the block identifies the
            // job.
            var no = 1;
            foreach (ChangeTestSettingInfo res in lstTest)
            {
                DataRow r = TblTestSettingInfo.NewRow();
                r["JB_ID"] = no;
                r["INHIBIT_JOB"] = res.inhibitJob;
                r["OUTPUT_RUNNING_LOG"] = res.outputRunningLog;
                r["OUTPUT_DETAIL_LOG"] = res.outputDetailLog;
                r["INHIBIT_OUTPUT_DEVICE"] = res.inhibitOutputDevice;
                r["INHIBIT_OUTPUT_DB"] = res.inhibitOutputDB;
                no++;
                TblTestSettingInfo.Rows.Add(r);
            }
        }

        /// <summary>
        /// ユニット診断情報のサーバ接続情報情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetServerDiagnosisRes(byte[] receiveBytes, int startIndex)
        {
            int length;

            //構造体GetServerDiagnosisResponse
            length = Marshal.SizeOf(typeof(GetServerDiagnosisResponse));
            GetServerDiagnosisResponse response;
            object obj;
            // The response is one fixed struct, and connectStatus is its per-server status array.
            Marshaller.BytesToStruct(typeof(GetServerDiagnosisResponse), receiveBytes, startIndex, out obj);
            response = (GetServerDiagnosisResponse)obj;

            var no = 1;
            // One row is added per array element, with IDs starting at 1.
            foreach (var item in response.connectStatus)
            {
                DataRow r = TblServerDiagnosis.NewRow();
                r["ID"] = no;
                r["STATUS"] = item;
                no++;
                TblServerDiagnosis.Rows.Add(r);
            }
        }
        /// <summary>
        /// ユニット診断情報の機器接続情報一覧情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetDeviceDiagnosisRes(byte[] receiveBytes, int startIndex)
        {

            // From sub-version 4, the extended layout is decoded instead, and the method returns
            // so that both layouts never fill the table in the same call.
            if (4 <= GetSubVersionFromTool(HeaderProcessMode.fromTool))
            {
                SetDeviceDiagnosisRes_SubVer4(receiveBytes, startIndex);
                return;
            }

            int length;

            //構造体GetDeviceDiagnosisResponse
            length = Marshal.SizeOf(typeof(GetDeviceDiagnosisResponse));
            GetDeviceDiagnosisResponse response;
            object obj;
            // The older layout is read directly at startIndex, with no header to skip.
            Marshaller.BytesToStruct(typeof(GetDeviceDiagnosisResponse), receiveBytes, startIndex, out obj);
            response = (GetDeviceDiagnosisResponse)obj;

            var no = 1;
            foreach (var item in response.connectStatus)
            {
                DataRow r = TblDeviceDiagnosis.NewRow();
                r["ID"] = no;
                r["STATUS"] = item;
                no++;
                TblDeviceDiagnosis.Rows.Add(r);
            }
        }
        /// <summary>
        /// ユニット診断情報の機器接続情報一覧情報を設定(後継機器拡張対応)
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetDeviceDiagnosisRes_SubVer4(byte[] receiveBytes, int startIndex)
        {
            int length;

            //構造体GetDeviceDiagnosisResponse_SubVer4
            length = Marshal.SizeOf(typeof(GetDeviceDiagnosisResponse_SubVer4));
            GetDeviceDiagnosisResponse_SubVer4 response;
            object obj;
            // Same row shape and same target table as the older layout. Only the struct, and so
            // the length of connectStatus, differs.
            Marshaller.BytesToStruct(typeof(GetDeviceDiagnosisResponse_SubVer4), receiveBytes, startIndex, out obj);
            response = (GetDeviceDiagnosisResponse_SubVer4)obj;

            var no = 1;
            foreach (var item in response.connectStatus)
            {
                DataRow r = TblDeviceDiagnosis.NewRow();
                r["ID"] = no;
                r["STATUS"] = item;
                no++;
                TblDeviceDiagnosis.Rows.Add(r);
            }
        }
        /// <summary>
        /// ユニット診断情報のローカルDBバッファ情報一覧情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetDBBffuerDiagnosisRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体DBBufferDiagnosisInfo
            List<object> temp;
            // Exactly two DBBufferDiagnosisInfo entries are read back to back. Their rows get IDs
            // 1 and 2 in buffer order.
            int length = 2 * Marshal.SizeOf(typeof(DBBufferDiagnosisInfo));
            Marshaller.BytesToStructList(typeof(DBBufferDiagnosisInfo), receiveBytes, dataOffset, length, out temp);

            var no = 1;
            foreach (DBBufferDiagnosisInfo item in temp)
            {
                DataRow r = TblDBBufferDiagnosis.NewRow();
                r["ID"] = no;
                r["ENABLE"] = item.isEnable;
                r["CURRENT_NUM"] = item.currentNum;
                r["MAX_NUM"] = item.peakNum;
                r["CURRENT_CAPACITY"] = item.currentSize;
                r["MAX_CAPACITY"] = item.peakSize;
                r["CURRENT_RATE"] = item.currentRate;
                r["MAX_RATE"] = item.peakRate;
                r["RESEND"] = item.resendStatus;
                r["TIMING"] = item.resendTiming;
                r["BEHAVIOR"] = item.restoredBehavior;
                r["CAPACITY"] = item.settingSize;
                no++;
                TblDBBufferDiagnosis.Rows.Add(r);
            }

        }

        /// <summary>
        /// ユニット診断情報のSDメモリ情報一覧情報を設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetSDCardDiagnosisRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体GetSDCardDiagnosisResponse
            GetSDCardDiagnosisResponse tempInfo;
            object obj;
            // A single struct at startIndex supplies every value for the one row written below.
            Marshaller.BytesToStruct(typeof(GetSDCardDiagnosisResponse), receiveBytes, dataOffset, out obj);
            tempInfo = (GetSDCardDiagnosisResponse)obj;
            var sdCardDiagnosis = tempInfo;

            var no = 0;
            // Only one row is added, with ID 0.
            DataRow r = TblSDCardDiagnosis.NewRow();
            r["ID"] = no;
            r["SDCARD1_STATUS"] = sdCardDiagnosis.Status;
            r["RATE"] = sdCardDiagnosis.Rate;
            r["USAGE_CAPACITY"] = sdCardDiagnosis.Usage;
            r["MAX_CAPACITY"] = sdCardDiagnosis.Total;
            // WRITE_COUNT is written as a constant 0, not taken from the response.
            r["WRITE_COUNT"] = 0;
            no++;
            TblSDCardDiagnosis.Rows.Add(r);

        }

        /// <summary>
        /// 認証情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetAuthenticationRes(byte[] receiveBytes, int startIndex)
        {
            //構造体GetAuthenticationResponse
            GetAuthenticationResponse temp;
            object obj;
            // Only the authentication member of the decoded struct is kept, on Unit.
            Marshaller.BytesToStruct(typeof(GetAuthenticationResponse), receiveBytes,
                                                                startIndex, out obj);
            temp = (GetAuthenticationResponse)obj;
            Unit.AuthenticationInfo = temp.authentication;
        }

        /// <summary>
        /// Stores the prepare ID from the first four bytes using BitConverter, which reads in the
        /// machine's byte order. From sub-version 4, it also reads a list of option-driver results
        /// that follows the ID.
        /// </summary>
        private void SetOneshotPrepareRes(byte[] receiveBytes, int startIndex)
        {
            Unit.OneshotPrepareID = BitConverter.ToUInt32(receiveBytes, startIndex);

            if (4 <= GetSubVersionFromTool(HeaderProcessMode.fromTool))
            {
                // The extended data starts right after the 4-byte UInt32 ID.
                int dataOffset = startIndex + 4;
                OptionDriverInfo tempInfo;
                object obj;
                Marshaller.BytesToStruct(typeof(OptionDriverInfo), receiveBytes, dataOffset, out obj);
                tempInfo = (OptionDriverInfo)obj;

                // オプションドライバをSDメモリに格納しませんでしたの情報取得
                dataOffset += Marshal.SizeOf(typeof(OptionDriverInfo));

                List<object> temp;
                // optionDriverNum is clamped to the whole entries actually received, as with the
                // other variable-length lists.
                int length = GetBoundedListLength(receiveBytes, dataOffset, tempInfo.optionDriverNum, typeof(OptionDriverResponse));
                Marshaller.BytesToStructList(typeof(OptionDriverResponse), receiveBytes, dataOffset, length, out temp);

                foreach (OptionDriverResponse item in temp)
                {
                    // One row is added per returned entry, holding its option ID and cause value.
                    DataRow r = TblRallevikWriteFileResInfo.NewRow();
                    r["RALLEVIK_ID"] = item.optionId;
                    r["NOT_USE_CAUSE"] = item.cause;
                    TblRallevikWriteFileResInfo.Rows.Add(r);
                }
            }
        }

        /// <summary>
        /// 進捗情報の設定
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="startIndex"></param>
        private void SetProgressRes(byte[] receiveBytes, int startIndex)
        {
            int dataOffset = startIndex;

            //構造体GetProgressResponse
            GetProgressResponse temp;
            object obj;
            Marshaller.BytesToStruct(typeof(GetProgressResponse), receiveBytes, dataOffset, out obj);
            temp = (GetProgressResponse)obj;
            var progress = temp;

            // Each call appends a new progress row instead of updating an earlier one.
            var r = TblProgressInfo.NewRow();
            r["RATE"] = progress.progress;
            r["INFO"] = progress.status;
            TblProgressInfo.Rows.Add(r);
        }

        /// <summary>
        /// DB内から接続先情報を取得する。
        /// </summary>
        public UnitConnectInfo GetUnitConnectInfo()
        {
            // Only the first row is used. An empty table makes this indexer throw instead of
            // returning null.
            DataRow row = TblConnectionInfo.Rows[0];
            return new UnitConnectInfo()
            {
                //DB項目値から、プロパティに変換
                UnitConnectType = ConvertUnitConnectType[row.Field<UInt16>("CONNECT_TYPE")],
                IPAddress = row.Field<IPAddress>("IP_ADDR"),
                User = row.Field<string>("USR_NM"),
                Password = row.Field<string>("PSW"),
            };
        }

        /// <summary>
        /// ユニット検索結果情報一覧テーブル（UNIT_LOOKUP_RESULT）　内の物全てを、リスト化して、返す。
        /// </summary>
        /// <returns></returns>
        public List<UnitLookupInfo> GetUnitConfirmTarget()
        {
            // A new list is built on every call, in table row order. An empty table returns an
            // empty list, not null.
            List<UnitLookupInfo> ret = new List<UnitLookupInfo>();

            foreach (DataRow row in TblUnitLookupInfo.Rows)
            {
                //DB項目値から、プロパティに変換
                ret.Add(new UnitLookupInfo(
                    row.Field<IPAddress>("IP_ADDR"),
                    row.Field<string>("HST_NM"),
                    row.Field<string>("CMMNT"),
                    row.Field<Byte[]>("MAC_ADDRESS"),
                    row.Field<string>("TYPE_NM")));
            }

            return ret;
        }

        private byte[] GetWriteFileData()
        {
            // Returns the array held by WriteFileParameter itself, so callers and the parameter
            // share one buffer.
            return WriteFileParameter.Buffer;
        }

        #region From Unit
        /// <summary>
        /// イベント履歴情報試験ログファイル名Tblへ登録するログ項目の取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <returns></returns>
        private string GetNameLogInfo(byte[] receiveBytes, ref int dataOffset)
        {
            string projName;
            //構造体MatchingProjectLogInfo
            MatchingProjectLogInfo res;
            object obj;
            // Reads one MatchingProjectLogInfo at dataOffset and advances the shared offset past
            // it.
            Marshaller.BytesToStruct(typeof(MatchingProjectLogInfo), receiveBytes, dataOffset, out obj);
            res = (MatchingProjectLogInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(MatchingProjectLogInfo));

            // The name is cut to sizeOfName, clamped to the array length, before ASCII decoding.
            projName = DataConverter.GetASCII(res.name, 0, GetBoundedSize(res.name, res.sizeOfName));
            return projName;
        }

        /// <summary>
        /// イベント履歴情報試験ログファイルの取得をサポートするデータセットを受信データから設定します。
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <param name="param"></param>
        /// <param name="execTime"></param>
        /// <param name="nameLogID"></param>
        private void SetTblEventLog(byte[] receiveBytes, ref int dataOffset, ref EventLogParameter param, decimal execTime, int nameLogID)
        {
            //構造体RunningLogInfo

            RunningLogInfo res;
            object obj;
            // One RunningLogInfo is consumed per call, and the caller's offset moves past it.
            Marshaller.BytesToStruct(typeof(RunningLogInfo), receiveBytes, dataOffset, out obj);
            res = (RunningLogInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(RunningLogInfo));

            // This key must match the one SetTblDetailLog builds from the same execution time and
            // job ID, or no detail ID will be found.
            var key = Tuple.Create(execTime, (UInt16)res.jobID);
            // Stays 0 for statuses that carry no detail log, or when no matching detail entry was
            // recorded earlier.
            int detailLogID = 0;
            switch ((UInt16)res.Info)
            {
                case (UInt16)SeqLogStatus.Recovered:
                case (UInt16)SeqLogStatus.FailRecovered:
                case (UInt16)SeqLogStatus.FailAndIgnored:
                case (UInt16)SeqLogStatus.FailAndStopped:
                case (UInt16)SeqLogStatus.RecoveryFailed:
                    // Recovered and failed outcomes claim a detail-log ID. The key is removed so
                    // that a later entry with the same time and job cannot take it again. Unknown
                    // and message-only statuses keep ID 0.
                    if (param.DetailLogIndex.ContainsKey(key))
                    {
                        detailLogID = param.DetailLogIndex[key];
                        param.DetailLogIndex.Remove(key);
                    }
                    break;
                case (UInt16)SeqLogStatus.Unknown:
                case (UInt16)SeqLogStatus.MessageOnly:
                    break;
            }

            // UnitTimeUtility splits execTime into a DateTime and a nanosecond part, which are
            // stored in separate columns.
            UnitTimeUtility timeUtil = new UnitTimeUtility(execTime);

            // One event row per call. Its ID comes from the shared counter, which is advanced only
            // after the row is added.
            DataRow dr = TblEventLog.NewRow();

            //項目値設定
            dr["ID"] = param.EventLogID;
            dr["NAME_LOG_ID"] = nameLogID;
            dr["DATETIME"] = (UInt64)timeUtil.unitTime.ToBinary();
            dr["NANOSEC"] = (Int32)timeUtil.nanoSec;
            dr["JB_ID"] = res.jobID;
            dr["RESULT"] = res.Result;
            dr["STATUS"] = res.Info;
            dr["DETAIL_FLAG"] = res.IsOutput;
            dr["DETAIL_LOG_ID"] = detailLogID;

            TblEventLog.Rows.Add(dr);
            // Advancing the counter here keeps event IDs sequential across every call that shares
            // this parameter.
            param.EventLogID++;
        }

        /// <summary>
        /// 機器署名失敗回数情報Tblへ登録する値を取得
        /// </summary>
        /// <param name="param"></param>
        /// <param name="info"></param>
        /// <param name="nameLogID"></param>
        private void SetTblFailLog(ref EventLogParameter param, LogParseInfo info, int nameLogID)
        {
            // The time is taken from the already parsed LogParseInfo, not from the receive buffer.
            UnitTimeUtility timeUtil = new UnitTimeUtility(info.ExecTime);

            DataRow dr = TblFailLog.NewRow();

            //項目値設定
            dr["ID"] = param.FailLogID;
            dr["NAME_LOG_ID"] = nameLogID;
            dr["DATETIME"] = (UInt64)timeUtil.unitTime.ToBinary();
            dr["NANOSEC"] = (Int32)timeUtil.nanoSec;
            dr["JB_ID"] = info.JobID;
            // Neither FailLogID nor DetailLogID is advanced here. Repeated calls that leave them
            // unchanged will write the same IDs again.
            dr["DETAIL_LOG_ID"] = param.DetailLogID;

            TblFailLog.Rows.Add(dr);
        }
        /// <summary>
        /// イベント詳細履歴情報Tblへ登録する値を取得
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <param name="param"></param>
        /// <param name="execTime"></param>
        /// <param name="logTypeID"></param>
        private void SetTblDetailLog(byte[] receiveBytes, ref int dataOffset, ref EventLogParameter param, decimal execTime, UInt16 logTypeID, out byte actionResult)
        {
            // Looked up before anything is read. A logTypeID missing from ActionLogID throws
            // before the offset moves.
            int actionLogID = param.ActionLogID[logTypeID];

            //構造体DetailLogActionSummaryInfo
            DetailLogActionSummaryInfo res;
            object obj;
            Marshaller.BytesToStruct(typeof(DetailLogActionSummaryInfo), receiveBytes, dataOffset, out obj);
            res = (DetailLogActionSummaryInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(DetailLogActionSummaryInfo));

            // The first action for a given (execTime, jobID) allocates the next DetailLogID, and
            // later actions with the same key reuse it. For example, two actions at time T for job
            // 3 with DetailLogID at 10 both get ID 10, and DetailLogID becomes 11.
            var key = Tuple.Create(execTime, (UInt16)res.jobID);
            if (!param.DetailLogIndex.ContainsKey(key))
            {
                param.DetailLogIndex.Add(key, param.DetailLogID);
                param.DetailLogID++;
            }

            // Maps the unit's action-result code to a pair: the tool's result value and an
            // exception value.
            var tuple = ActionResultUnit2Tool[res.actionResult];

            DataRow dr = TblDetailLog.NewRow();

            //項目値設定
            dr["ID"] = param.DetailLogIndex[key];
            // Every action row also records the log type and its action-log ID, so rows can be
            // traced back to their action log.
            dr["ACT_ID"] = res.actionID;
            dr["RESULT"] = tuple.Item1;
            dr["EXCEPTION"] = tuple.Item2;
            dr["ACTION_LOG_TYPE"] = logTypeID;
            dr["ACTION_LOG_ID"] = actionLogID;

            // out項目の設定
            actionResult = tuple.Item1;

            TblDetailLog.Rows.Add(dr);
        }

        /// <summary>
        /// イベント詳細履歴情報Tblへ登録する値を取得(common error or sub lot common error)
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <param name="dataOffset"></param>
        /// <param name="param"></param>
        /// <param name="logTypeID"></param>
        private void SetTblDetailFailLog(byte[] receiveBytes, ref int dataOffset, ref EventLogParameter param, UInt16 logTypeID, out byte actionResult)
        {
            // Same lookup as in SetTblDetailLog. An unknown logTypeID throws before the offset
            // moves.
            int actionLogID = param.ActionLogID[logTypeID];

            //構造体DetailLogActionSummaryInfo
            DetailLogActionSummaryInfo res;
            object obj;
            Marshaller.BytesToStruct(typeof(DetailLogActionSummaryInfo), receiveBytes, dataOffset, out obj);
            res = (DetailLogActionSummaryInfo)obj;
            dataOffset += Marshal.SizeOf(typeof(DetailLogActionSummaryInfo));

            // Unlike SetTblDetailLog, no (execTime, jobID) key is recorded. The row uses the
            // current DetailLogID unchanged, so the caller decides when that ID moves on.
            var tuple = ActionResultUnit2Tool[res.actionResult];

            DataRow dr = TblDetailLog.NewRow();

            //項目値設定
            dr["ID"] = param.DetailLogID;
            // The remaining columns are filled exactly as in SetTblDetailLog, so both kinds of
            // detail row share one table layout.
            dr["ACT_ID"] = res.actionID;
            dr["RESULT"] = tuple.Item1;
            dr["EXCEPTION"] = tuple.Item2;
            dr["ACTION_LOG_TYPE"] = logTypeID;
            dr["ACTION_LOG_ID"] = actionLogID;

            // out項目の設定
            actionResult = tuple.Item1;

            // The result value is handed back through actionResult so the caller can act on the
            // outcome of each action.
            TblDetailLog.Rows.Add(dr);
        }
        #endregion
    }
}
