/*
 * Builds request messages for the unit and unpacks its response messages, moving values between
 * byte arrays and this helper's DataTables and RallevikInfo object. Each request builder fills a
 * body struct from stored state and marshals it to bytes. It then builds a header from the mode
 * and the body's byte length and returns the header bytes followed by the body bytes. Each
 * response reader marshals fixed-size structs out of the received buffer from the body offset,
 * then appends table rows or writes fields onto RallevikInfo. The builders take their inputs from
 * TblFwupdateOperation and RallevikInfo, so those must be filled before a request is built.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Data;
    using System.Windows.Forms;

    using GalleRex.MESInterfaceUnit.AddinLayer.Common;
    using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

    internal partial class MESIFUnitAccessHelper
    {
        /// <summary>
        /// DBプロシージャパラメータ情報の取得
        /// </summary>
        /// <param name="receiveBytes">応答電文</param>
        /// <param name="startIndex">Body部の開始Index</param>
        /// <param name="numberOfProcParamInfo">プロシージャパラメータ情報数</param>
        internal void SetDBProcParamInfo(byte[] receiveBytes, int startIndex, int numberOfProcParamInfo)
        {
            // 応答電文からDBプロシージャパラメータ情報取得
            List<object> dbProcParamList = null;

            // The body is read as a packed run of entries, so its length is the count times one
            // entry's marshalled size; for example, three entries of size S give 3S bytes. A count
            // of zero gives an empty list and adds no rows.
            int bodyLength = numberOfProcParamInfo * Marshal.SizeOf(typeof(DBProcParamInfo));

            Marshaller.BytesToStructList(typeof(DBProcParamInfo), receiveBytes, startIndex, bodyLength, out dbProcParamList);

            foreach (DBProcParamInfo dbProcParamInfo in dbProcParamList)
            {
                DataRow dbProcParamRow = this.TblGetDBInfoDbProcParams.NewRow();

                // The position is taken before the row is added, so numbering is 1-based and
                // continues from any rows already in the table; with two existing rows, the next
                // entry gets 3.
                dbProcParamRow.SetField("POSITION_NO", this.TblGetDBInfoDbProcParams.Rows.Count + 1);
                // The name field is a fixed byte buffer in the struct and is turned into a string
                // by DataConverter.GetUnicode before it is stored.
                dbProcParamRow.SetField("PARAM_NAME", DataConverter.GetUnicode(dbProcParamInfo.name));
                dbProcParamRow.SetField("PARAM_TYPE", dbProcParamInfo.dataType);
                dbProcParamRow.SetField("PARAM_IO", dbProcParamInfo.ioType);

                this.TblGetDBInfoDbProcParams.Rows.Add(dbProcParamRow);
            }
        }

        /// <summary>
        /// 版数設定応答電文からコネクタソフトの情報を取得する。
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <param name="startIndex">Body部の開始Index</param>
        private void SetFWUpdateInfoRes(byte[] receiveBytes, int startIndex)
        {
            // Body部
            SetFwUpdateInfoResponse setFWUpdateInfoRes;
            object retBody;
            // Only one fixed-size response struct is read from the body offset; nothing after it
            // in the buffer is examined.
            Marshaller.BytesToStruct(typeof(SetFwUpdateInfoResponse), receiveBytes, startIndex, out retBody);

            setFWUpdateInfoRes = (SetFwUpdateInfoResponse)retBody;

            DataRow row = this.TblFwupdateInfo.NewRow();

            // Each response appends a new row rather than replacing an earlier one, so repeated
            // responses accumulate in TblFwupdateInfo.
            row["STATUS"] = setFWUpdateInfoRes.status;

            this.TblFwupdateInfo.Rows.Add(row);
        }

        /// <summary>
        /// 版数取得要求電文を取得する。
        /// </summary>
        /// <param name="mode">処理対象の基幹ソフトの情報</param>
        /// <returns>版数取得要求電文</returns>
        private byte[] GetFwUpdateReq(ProcessModeInfo mode)
        {
            // The password comes from the first row of TblFwupdateOperation, so that table must
            // hold at least one row or indexing throws.
            DataRow row = this.TblFwupdateOperation.Rows[0];

            // Body部
            byte[] bodyByte;

            GetFwUpdateRequest body = new GetFwUpdateRequest();

            string input = row["PASSWORD"].ToString();

            // The password string is encoded by DataConverter.Base64Utf16 straight into the
            // struct's password field, using the length argument 44.
            DataConverter.Base64Utf16(input, out body.password, 44);

            Marshaller.StructToBytes(body.GetType(), body, out bodyByte);

            // Header部
            byte[] headerByte;

            // The header is built after the body because it carries the body's byte length; the
            // same order is used by every request builder here.
            Request header = MakeRequestHeader(mode, (uint)(bodyByte.Length));

            Marshaller.StructToBytes(header.GetType(), header, out headerByte);

            // これまで取得したデータをすべて結合
            byte[] returnByte = headerByte.Concat(bodyByte).ToArray();

            return returnByte;
        }

        /// <summary>
        /// ODPID問い合わせ要求電文を取得する。
        /// </summary>
        /// <param name="mode">処理対象の基幹ソフトの情報</param>
        /// <returns>ODPID問い合わせ要求電文</returns>
        private byte[] GetOPDIDReq(ProcessModeInfo mode)
        {
            // Body部
            byte[] bodyByte;

            GetOPDIDRequest body = new GetOPDIDRequest();

            // The body carries only the ID already stored on RallevikInfo, so that ID must be set
            // before this request is built.
            body.id = this.RallevikInfo.RallevikID;

            Marshaller.StructToBytes(body.GetType(), body, out bodyByte);

            // Header部
            byte[] headerByte;

            Request header = this.MakeRequestHeader(mode, (uint)(bodyByte.Length));

            Marshaller.StructToBytes(header.GetType(), header, out headerByte);

            // これまで取得したデータをすべて結合
            byte[] returnByte = headerByte.Concat(bodyByte).ToArray();

            return returnByte;
        }

        /// <summary>
        /// ODP情報問い合わせ要求電文を取得する。
        /// </summary>
        /// <param name="mode">処理対象の基幹ソフトの情報</param>
        /// <returns>ODP情報問い合わせ要求電文</returns>
        private byte[] GetRALLEVIKInfoReq(ProcessModeInfo mode)
        {
            // Body部
            byte[] bodyByte;

            RallevikInfoRequest body = new RallevikInfoRequest();

            // The language code goes into a zeroed 8-byte buffer, so a shorter code is padded with
            // zero bytes and a code longer than 8 ASCII bytes makes CopyTo throw.
            body.langCode = new byte[8];

            byte[] codeBytes = Encoding.ASCII.GetBytes(this.RallevikInfo.LangCode);
            codeBytes.CopyTo(body.langCode, 0);

            Marshaller.StructToBytes(body.GetType(), body, out bodyByte);

            // Header部
            byte[] headerByte;

            Request header = this.MakeRequestHeader(mode, (uint)(bodyByte.Length));

            Marshaller.StructToBytes(header.GetType(), header, out headerByte);

            // これまで取得したデータをすべて結合
            byte[] returnByte = headerByte.Concat(bodyByte).ToArray();

            return returnByte;
        }

        /// <summary>
        /// コネクタインストール要求電文を取得する。
        /// </summary>
        /// <param name="mode">処理対象の基幹ソフトの情報</param>
        /// <returns>コネクタインストール要求電文</returns>
        private byte[] GetInstallRALLEVIKRequest(ProcessModeInfo mode)
        {
            // Body部
            byte[] bodyByte;

            GetInstallRALLEVIKRequest body = new GetInstallRALLEVIKRequest();

            // The same ID is sent in the body and also used to form the three-digit folder name in
            // the path below.
            body.id = this.RallevikInfo.RallevikID;

            string fileName = string.Format("/SD/OPDTMP/{0:000}/{1}",
                this.RallevikInfo.RallevikID, string.Empty);
            
            // The terminating NUL is part of the path and is counted in fileNameLength. With RallevikID
            // 7 the path is "/SD/OPDTMP/007/" plus "\0", which is 16 characters.
            fileName += "\0";

            body.fileNameLength = (ushort)fileName.Length;
            // The path goes into a zeroed 126-byte buffer; ASCII gives one byte per character, so
            // fileNameLength matches the byte count, and a longer path makes CopyTo throw.
            body.fileName = new byte[126];

            Encoding.ASCII.GetBytes(fileName).CopyTo(body.fileName, 0);

            Marshaller.StructToBytes(body.GetType(), body, out bodyByte);

            // Header部
            byte[] headerByte;

            Request header = this.MakeRequestHeader(mode, (uint)(bodyByte.Length));

            Marshaller.StructToBytes(header.GetType(), header, out headerByte);

            // これまで取得したデータをすべて結合
            byte[] returnByte = headerByte.Concat(bodyByte).ToArray();

            return returnByte;
        }

        /// <summary>
        /// コネクタ通信テスト要求電文を取得する。
        /// </summary>
        /// <param name="mode">処理対象の基幹ソフトの情報</param>
        /// <returns>コネクタ通信テスト要求電文</returns>
        private byte[] GetCommuTestRallevikRequest(ProcessModeInfo mode)
        {
            // Body部
            byte[] bodyByte;

            GetCommTestRallevikRequest body = new GetCommTestRallevikRequest();

            body.id = (byte)this.RallevikInfo.DevID;
            // The size field records the real length of SettingInfo, while the buffer below has
            // the fixed length AMValue.ComTestBinLen; unused trailing bytes stay zero.
            body.rallevikSettingInfoSize = (uint)this.RallevikInfo.SettingInfo.Length;

            body.rallevikSettingInfo = new byte[(int)AMValue.ComTestBinLen];
            // SettingInfo must not be longer than the fixed buffer, or CopyTo throws.
            this.RallevikInfo.SettingInfo.CopyTo(body.rallevikSettingInfo, 0);

            Marshaller.StructToBytes(body.GetType(), body, out bodyByte);

            // Header部
            byte[] headerByte;

            Request header = this.MakeRequestHeader(mode, (uint)(bodyByte.Length));

            Marshaller.StructToBytes(header.GetType(), header, out headerByte);

            // これまで取得したデータをすべて結合
            byte[] returnByte = headerByte.Concat(bodyByte).ToArray();

            return returnByte;
        }

        /// <summary>
        /// コネクタ情報設定取得応答電文.
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <param name="startIndex">Body部の開始Index</param>
        private void SetRALLEVIKInfoRes(byte[] receiveBytes, int startIndex)
        {
            int currentIndex = startIndex;

            ResRallevikInfo resRallevikInfo;
            int rallevikNumSize = Marshal.SizeOf(typeof(ResRallevikInfo));
            object retBody;
            // The response begins with a fixed part that holds the entry count and the over-limit
            // flag; the entries follow directly after it.
            Marshaller.BytesToStruct(typeof(ResRallevikInfo), receiveBytes, currentIndex, out retBody);
            resRallevikInfo = (ResRallevikInfo)retBody;
            // Moving past the fixed part makes currentIndex point at the first entry before the
            // loop below starts reading.
            currentIndex += rallevikNumSize;

            // オーバリミットフラグを設定
            this.RallevikInfo.NumOverLimit = resRallevikInfo.overLimitFlag;

            // OPD情報の展開
            for (ushort j = 0; j < resRallevikInfo.rallevikNum; j++)
            {
                // Each call reads one entry and advances currentIndex through the ref parameter,
                // so the entries are parsed back to back. When rallevikNum is 0, no rows are added.
                this.SetTblRallevikInfo(receiveBytes, ref currentIndex);
            }
        }

        /// <summary>
        /// OPD情報応答電文からコネクタ情報を取得する。
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <param name="dataOffset">OPD情報のOffset</param>
        private void SetTblRallevikInfo(byte[] receiveBytes, ref int dataOffset)
        {
            RallevikInfo resRallevikInfo;
            int rallevikInfoSize = Marshal.SizeOf(typeof(RallevikInfo));
            object retBody;
            // The entry is read at the caller's current offset, so the caller must pass the
            // position just past the previous entry or the count header.
            Marshaller.BytesToStruct(typeof(RallevikInfo), receiveBytes, dataOffset, out retBody);
            resRallevikInfo = (RallevikInfo)retBody;
            // Advancing the ref offset by the marshalled struct size leaves it at the start of the
            // next entry for the caller's following call.
            dataOffset += rallevikInfoSize;

            // 正式ライセンスへの変換日を設定
            DateTime limitTime = DataConverter.FromErrorTime(resRallevikInfo.tmpTime);

            // Each entry gets a new row appended to TblRallevikInfo; existing rows are not cleared
            // here.
            DataRow row = this.TblRallevikInfo.NewRow();

            row["RALLEVIK_ID"] = resRallevikInfo.id;
            row["SW_VER"] = resRallevikInfo.sWVersion;
            row["SUB_VER"] = resRallevikInfo.subVersion;
            row["RMESOPD_VER"] = resRallevikInfo.iFVersion;
            row["RUNNING_STATE"] = resRallevikInfo.status;
            row["LICENSE_STATE"] = resRallevikInfo.licenseStatus;
            // The expiration date is the tmpTime field converted by DataConverter.FromErrorTime.
            row["EXPIRATION_DATE"] = limitTime;
            row["TMPLIC_COUNT"] = resRallevikInfo.tmpTimeCount;
            // The name, publisher and type name fields are fixed-size byte buffers, so they are
            // decoded as UTF-8 and trailing NUL padding is trimmed off before the string is
            // stored.
            row["PRODUCT_NAME"] = Encoding.GetEncoding("utf-8").GetString(resRallevikInfo.name).TrimEnd('\x00');
            row["PUBLISHER"] = Encoding.GetEncoding("utf-8").GetString(resRallevikInfo.publisher).TrimEnd('\x00');
            row["TYPE_NAME"] = Encoding.GetEncoding("utf-8").GetString(resRallevikInfo.typeName).TrimEnd('\x00');

            this.TblRallevikInfo.Rows.Add(row);
        } 

        /// <summary>
        /// ErrTime解析情報応答電文からコネクタ情報を取得する。
        /// </summary>
        /// <param name="receiveBytes">受信データ</param>
        /// <param name="startIndex">Body部の開始Index</param>
        private void SetUnitTimeRes(byte[] receiveBytes, int startIndex)
        {
            int currentIndex = startIndex;

            ErrorTimeInfo errorTimeInfo;
            int errorTimeInfoSize = Marshal.SizeOf(typeof(ErrorTimeInfo));
            object retBody;
            // One fixed-size time struct is read from the body offset and converted with the same
            // DataConverter.FromErrorTime used for license expiration dates.
            Marshaller.BytesToStruct(typeof(ErrorTimeInfo), receiveBytes, currentIndex, out retBody);
            errorTimeInfo = (ErrorTimeInfo)retBody;
            currentIndex += errorTimeInfoSize;

            // The unit time is stored on RallevikInfo for later use rather than added to a table.
            this.RallevikInfo.unitTime = DataConverter.FromErrorTime(errorTimeInfo);
        }
    }
}
