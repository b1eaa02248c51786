/*
 * Routes every project-data request (file existence, free-space check, file read and write, unit
 * read and write, CRC computation and byte-buffer conversion) through the DataAccessManager
 * singleton and returns Protocol.ERROR.COMPLETE or SEQ_ERROR. Each public method only forwards to
 * a private Proc method, which first marks the project access manager in use with
 * RequestProjectDataAccess. It then obtains a file or unit accessor plus a completion callback
 * from ProjectDataAccessManager. Work is staged in a fresh DataHelper that carries the project
 * DataSet, add-in data, file name and CRC between the steps. Once an accessor is granted, its
 * completion callback is invoked on both the failure and success paths, and the unit paths also
 * bracket their work with MESIFUnitAccessIf Prepare/Complete calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF
{
    /// <summary>
    /// プロジェクトデータ入出力インタフェースです
    /// </summary>
    public static class ProjectDataAccessIf
    {
        /// <summary>
        /// 指定したファイルの存在確認を行います
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="exist">存在確認結果</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort CheckFileExist(ushort fileType, string fileName, string dirPath, out ushort exist, ref DataSet errorInfo)
        {
            // Thin wrapper; the private Proc holds all logic, so callers and the Proc share the
            // same out/ref contract.
            ushort ret = CheckFileExistProc(fileType, fileName, dirPath, out exist, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// 指定したファイルの存在確認を行います
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="exist">存在確認結果</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort CheckFileExistProc(ushort fileType, string fileName, string dirPath, out ushort exist, ref DataSet errorInfo)
        {
            // The accessor and its callback come as a pair from RequestDataAccessToFile;
            // cbCompleteAccess is only assigned once that request succeeds, so it must not be
            // invoked on earlier exits.
            IDataAccessToFile ifc = null;
            CompleteDataAccessCallback cbCompleteAccess;
            ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

            // exist is preset to ERR so any early return leaves callers with a definite failure
            // value rather than an unset one.
            exist = (ushort)Protocol.ImportExist.ERR;

            // プロジェクト系アクセスマネージャを使用中にする
            ret = DataAccessManager.Instance.RequestProjectDataAccess();
            // Step one of the shared sequence: without the project manager marked in use, no
            // accessor is requested, and error info is recorded before returning.
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860070UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

			// fileType selects which file accessor is handed back; a failure here returns before
			// any callback exists to call.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToFile(
                fileType, out ifc, out cbCompleteAccess, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860072UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }


            // ディレクトリパスが指定されていない場合の補正
            string path = DataConverter.CheckDirPath(dirPath);

            // 指定したファイルの存在確認を行います
            exist = ifc.CheckFileExist(fileName, path, ref errorInfo);
            // A result of ERR is the only outcome treated as failure; any other exist value is
            // passed back to the caller and the method reports COMPLETE.
            if ((ushort)Protocol.ImportExist.ERR == exist)
            {
                // The callback is invoked before returning even on failure, so every path past the
                // accessor request completes it.
                cbCompleteAccess();

                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // The success path completes the access the same way the failure path does, before
            // reporting COMPLETE.
            cbCompleteAccess();

            return ((ushort)Protocol.ERROR.COMPLETE);
        }


        /// <summary>
        /// 指定したディレクトリの空きを確認します
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="empty">空き状態</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort CheckDirEmpty(ushort fileType, string dirPath, out ushort empty, ref DataSet errorInfo)
        {
            // Forwards unchanged to CheckDirEmptyProc, which follows the same
            // request-accessor-complete sequence as the file existence check.
            ushort ret = CheckDirEmptyProc(fileType, dirPath, out empty, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// 指定したディレクトリの空きを確認します
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="empty">空き状態</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort CheckDirEmptyProc(ushort fileType, string dirPath, out ushort empty, ref DataSet errorInfo)
        {
            // Mirrors CheckFileExistProc: the project manager is requested first, then a file
            // accessor for fileType, then the callback is invoked on both outcomes.
            IDataAccessToFile ifc = null;
            CompleteDataAccessCallback cbCompleteAccess;
            ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

            // Preset to EnoughCheckStatus.ERR so callers see a failure status on every early exit.
            empty = (ushort)Protocol.EnoughCheckStatus.ERR;

            // プロジェクト系アクセスマネージャを使用中にする
            ret = DataAccessManager.Instance.RequestProjectDataAccess();
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860170UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

			// Note that path correction happens only after the accessor is granted, so a bad
			// fileType fails before dirPath is looked at.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToFile(
                fileType, out ifc, out cbCompleteAccess, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860172UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // ディレクトリパスが指定されていない場合の補正
            string path = DataConverter.CheckDirPath(dirPath);

            // 指定したディレクトリの空きを確認します
            empty = ifc.CheckDirEmpty(path, ref errorInfo);

            // Only ERR counts as failure; every other free-space status is returned through empty
            // along with COMPLETE.
            if ((ushort)Protocol.EnoughCheckStatus.ERR == empty)
            {
                cbCompleteAccess();

                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            cbCompleteAccess();

            return ((ushort)Protocol.ERROR.COMPLETE);
        }

        /// <summary>
        /// プロジェクトデータファイルを読み込みます
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort ReadFile(ushort fileType, string fileName, string dirPath, ref DataSet projectData, ref DataSet errorInfo, ushort use = ((ushort)Protocol.TAUse.tuParam))
        {
            // use defaults to TAUse.tuParam, so callers that omit it read with the parameter-use
            // mapping.
            ushort ret = ReadFileProc(fileType, fileName, dirPath, ref projectData, ref errorInfo, use);
            return ret;
        }

        /// <summary>
        /// プロジェクトデータファイルを読み込みます
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort ReadFileProc(ushort fileType, string fileName, string dirPath, ref DataSet projectData, ref DataSet errorInfo, ushort use = ((ushort)Protocol.TAUse.tuParam))
        {
            // Unlike the check methods, the read stages its inputs in a DataHelper before the
            // accessor is requested.
            IDataAccessToFile ifc = null;
            CompleteDataAccessCallback cbCompleteAccess;
            ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

            // プロジェクト系アクセスマネージャを使用中にする
            ret = DataAccessManager.Instance.RequestProjectDataAccess();
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860270UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // The helper carries the file location, the caller's project DataSet and add-in data
            // into ReadFromFile, and carries the result back out afterwards.
            DataHelper dataHelper = new DataHelper();

            dataHelper.FileName = fileName;
            dataHelper.DirPath = dirPath;
            // The caller's projectData goes in first; the read fills the helper, and
            // GetProjectData later writes the result back through the same ref parameter.
            dataHelper.SetProjectData(projectData, ref errorInfo);

            DataSet addinData;
            // Reads start from an empty add-in DataSet, whereas the write and CRC paths request
            // add-in data for VersionCheckOnly.
            AMAddinDataIF.GetEmptyAddinData(out addinData);
            dataHelper.SetAddinData(addinData, ref errorInfo);
			// The numeric use value is mapped through the PD.Addin.taUse table to the ToolAddinUse
			// setting the accessor reads with.
			dataHelper.ToolAddinUse = PD.Addin.taUse[use];

			// The accessor is requested only after the helper is fully populated; a refusal
			// returns without touching projectData.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToFile(
                fileType, out ifc, out cbCompleteAccess, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860172UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // ReadFromFile works entirely on the helper; projectData is unchanged if it fails.
            ret = ifc.ReadFromFile(dataHelper, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                cbCompleteAccess();

                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Access is completed before the results are copied out, so the accessor is already
            // released when GetProjectData runs.
            cbCompleteAccess();

            // Copies the loaded data back into the caller's DataSet; this is the only point where
            // projectData is replaced on a successful read.
            dataHelper.GetProjectData(ref projectData, ref errorInfo);
            dataHelper = null;

            return ((ushort)Protocol.ERROR.COMPLETE);
        }

        /// <summary>
        /// プロジェクトデータファイルを書き込みます
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort WriteFile(ushort fileType, string fileName, string dirPath,
                                       DataSet projectData, ref DataSet errorInfo)
        {
            // Forwards to WriteFileProc; projectData is passed by value here because the write
            // never hands a DataSet back.
            ushort ret = WriteFileProc(fileType, fileName, dirPath, projectData, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// プロジェクトデータファイルを書き込みます
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(指定しないときはnullを出力して下さい)</param>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort WriteFileProc(ushort fileType, string fileName, string dirPath,
                                            DataSet projectData, ref DataSet errorInfo)
        {
            // cbCompleteAccess starts as null here and is only called after
            // RequestDataAccessToFile has assigned it.
            IDataAccessToFile ifc = null;
            CompleteDataAccessCallback cbCompleteAccess = null;
            ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

            // A null DataSet is rejected before the project manager is requested, so nothing needs
            // releasing on this exit.
            if (null == projectData)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860369UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // プロジェクト系アクセスマネージャを使用中にする
            ret = DataAccessManager.Instance.RequestProjectDataAccess();
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860370UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // The helper gets the target file name, directory and the data to serialise before the
            // accessor exists.
            DataHelper dataHelper = new DataHelper();

            dataHelper.FileName = fileName;
            dataHelper.DirPath = dirPath;
            dataHelper.SetProjectData(projectData, ref errorInfo);

            DataSet addinData;
            // Writes attach add-in data fetched for VersionCheckOnly, the same choice made for CRC
            // computation and unit writes.
            AMAddinDataIF.GetAddinData(out addinData, TAUse.VersionCheckOnly);
            dataHelper.SetAddinData(addinData, ref errorInfo);

            // Same accessor request as the read path; fileType decides the output format.
            ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToFile(
                fileType, out ifc, out cbCompleteAccess, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860373UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Two-phase write: CreateWriteData builds the output inside the helper, then
            // WriteToFile stores it; skipping the first leaves nothing to write.
            ret = ifc.CreateWriteData(dataHelper, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                cbCompleteAccess();
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Reached only when the write data was built; a failure here still completes the
            // access before returning.
            ret = ifc.WriteToFile(dataHelper, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                cbCompleteAccess();

                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Completion happens once on success, after the file has been written.
            cbCompleteAccess();


            dataHelper = null;

            return ((ushort)Protocol.ERROR.COMPLETE);
        }

        /// <summary>
        /// ユニットからの通常データを読み込みます
        /// </summary>
        /// <param name="fileType">ファイル種別</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort ReadUnitData(ushort fileType, ref DataSet projectData, ref DataSet errorInfo)
        {
            // An empty file name tells ReadUnitDataProc to look the file up in the list the unit
            // reports instead of using a given name.
            string fileName = string.Empty;

            // Any fileType is forwarded; only Unit, Multi and Diagnosis resolve to a file name,
            // others fail in the lookup.
            ushort ret = ReadUnitDataProc(fileType, fileName, ref projectData, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// Reads a named diagnosis file from the unit through the same path as ReadUnitData, with
        /// the file type fixed to Diagnosis.
        /// </summary>
        public static ushort ReadDiagnosisFile(string fileName, ref DataSet projectData, ref DataSet errorInfo)
        {
            // A null or empty name is refused up front, since an empty name would switch
            // ReadUnitDataProc to list lookup instead of reading this file.
            if ((null == fileName) || (string.Empty == fileName))
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860869UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Passing Diagnosis also makes ReadUnitDataProc set ToolAddinUse to ReadDiagnotes.
            ushort ret = ReadUnitDataProc((ushort)Protocol.DataAccessFileType.Diagnosis, fileName, ref projectData, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// ユニットからの通常データを書き込みます
        /// </summary>
        /// <param name="dataType">通常データ種別</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
        public static ushort WriteUnitData(ushort dataType, DataSet projectData, DataVersion dataVer, ref DataSet errorInfo)
        {
            // dataType must be Normal or OneShot; WriteUnitDataProc rejects anything else before
            // any access is requested.
            ushort ret = WriteUnitDataProc(dataType, projectData, dataVer, ref errorInfo);
            return ret;
        }


		/// <summary>
		/// ハンドラへのCRC計算要求
		/// </summary>
		/// <param name="projectData">プロジェクトデータ</param>
		/// <param name="CRC32">出力CRC値</param>
		/// <param name="errorInfo">エラー情報</param>
		/// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		public static ushort GetCRC32(DataSet projectData, out uint CRC32, ref DataSet errorInfo)
		{
		    // Forwards to GetCRC32Proc, which computes the CRC without writing anything.
		    ushort ret = GetCRC32Proc(projectData, out CRC32, ref errorInfo);
		    return ret;
		}

		/// <summary>
		/// Produces a CRC by building Multi-type write data in a DataHelper and reading CRCForBin
		/// back; nothing is written to a file or unit.
		/// </summary>
		private static ushort GetCRC32Proc(DataSet projectData, out uint crcForBin, ref DataSet errorInfo)
		{
			IDataAccessToFile ifc = null;
			CompleteDataAccessCallback cbCompleteAccess = null;
			ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

		    // 0xFFFFFFFF is the value callers get on every failure path, since the computed CRC is
		    // only copied out on success.
		    crcForBin = 0xFFFFFFFF;

			// A null DataSet fails before the manager is requested, leaving crcForBin at
			// 0xFFFFFFFF.
			if (null == projectData)
			{
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860669UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// プロジェクト系アクセスマネージャを使用中にする
			ret = DataAccessManager.Instance.RequestProjectDataAccess();
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860670UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			DataHelper dataHelper = new DataHelper();

			// No file name or directory is set because only the in-memory build step runs.
			dataHelper.SetProjectData(projectData, ref errorInfo);

			DataSet addinData;
			// Same add-in data choice as the writes, so the CRC is computed from the same inputs
			// as a Multi write.
			AMAddinDataIF.GetAddinData(out addinData, TAUse.VersionCheckOnly);
			dataHelper.SetAddinData(addinData, ref errorInfo);

			// The accessor type is fixed to Multi regardless of caller, matching the Multi file
			// written first in a Normal unit write.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToFile(
				(ushort)Protocol.DataAccessFileType.Multi, out ifc, out cbCompleteAccess, ref errorInfo);
			if (ret == (ushort)Protocol.ERROR.SEQ_ERROR)
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860672UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// CreateWriteData alone is enough: it builds the output and fills CRCForBin on the
			// helper; no WriteToFile call follows.
			ret = ifc.CreateWriteData(dataHelper, ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				cbCompleteAccess();
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// Access is completed before the CRC is read from the helper.
			cbCompleteAccess();

		    // On success the helper's CRC replaces the 0xFFFFFFFF preset.
		    crcForBin = dataHelper.CRCForBin;
			dataHelper = null;

			return ((ushort)Protocol.ERROR.COMPLETE);
		}

		#region protected

        /// <summary>
		/// ユニットからの通常データを読み込みます
		/// </summary>
		/// <param name="fileType">ファイル種別</param>
        /// <param name="fileName">ファイル名(ファイルリードの場合のみ有効。指定しない場合は空文字)</param>
		/// <param name="projectData">プロジェクトデータ</param>
		/// <param name="errorInfo">エラー情報</param>
		/// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort ReadUnitDataProc(ushort fileType, string fileName, ref DataSet projectData, 
                                               ref DataSet errorInfo)
		{
			// Unit reads combine two brackets: PrepareReadFile/CompleteReadFile on
			// MESIFUnitAccessIf and the accessor's completion callback.
			IDataAccessToUnit ifc = null;
			CompleteDataAccessCallback cbCompleteAccess;
			ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

			// プロジェクト系アクセスマネージャを使用中にする
			ret = DataAccessManager.Instance.RequestProjectDataAccess();
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860470UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// The helper receives the caller's projectData and an empty add-in set, as in the file
			// read.
			DataHelper dataHelper = new DataHelper();

			dataHelper.SetProjectData(projectData, ref errorInfo);

			DataSet addinData;
			// Empty add-in data is loaded here, and ToolAddinUse is chosen from the file type just
			// after.
			AMAddinDataIF.GetEmptyAddinData(out addinData);
			dataHelper.SetAddinData(addinData, ref errorInfo);
			// Diagnosis reads use TAUse.ReadDiagnotes; Unit, Multi and any other type read with
			// TAUse.Unit.
			if ((ushort)Protocol.DataAccessFileType.Diagnosis == fileType)
			{
				dataHelper.ToolAddinUse = TAUse.ReadDiagnotes;
			}
			else
			{
				dataHelper.ToolAddinUse = TAUse.Unit;
			}

			List<string> FileNameList;
			List<uint> DataTypeList;
			// Asks the unit for the upside-area file list as two parallel lists, names and types;
			// a failure here returns without calling CompleteReadFile.
			ret = MESIFUnitAccessIf.PrepareReadFile((byte)Protocol.File_DrawerArea.UpsideArea,
			                                        out FileNameList, out DataTypeList,
			                                        ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

            // An explicit name (only ReadDiagnosisFile supplies one) bypasses the list lookup
            // entirely.
            if (string.Empty != fileName)
            {
                dataHelper.FileName = fileName;
            }
            else
            {
                // Index stays -1 for file types not listed in the switch, so they fall into the
                // not-found error below.
                int index = -1;
                switch (fileType)
                {
                    case (ushort)Protocol.DataAccessFileType.Unit:
                        index = DataTypeList.IndexOf((uint)Protocol.UnitFileType.Data);
                        break;
                    case (ushort)Protocol.DataAccessFileType.Multi:
                    case (ushort)Protocol.DataAccessFileType.Diagnosis:
                        index = DataTypeList.IndexOf((uint)Protocol.UnitFileType.MultiData);
                        break;
                }
                // If the wanted type is absent from DataTypeList, the read session opened by
                // PrepareReadFile is closed before returning.
                if (0 > index)
                {
                    DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860471UL);
                    MESIFUnitAccessIf.CompleteReadFile(ref errorInfo);
                    return ((ushort)Protocol.ERROR.SEQ_ERROR);
                }
                // The name is taken at the same position as the type, relying on the two lists
                // being parallel: with DataTypeList [Data, MultiData], a Multi read picks
                // FileNameList[1].
                dataHelper.FileName = FileNameList[index];
            }
			
			// The unit accessor is requested only after the file name is known; on refusal the
			// read session is still closed.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToUnit(
				fileType, out ifc, out cbCompleteAccess, ref errorInfo);
			if(Protocol.ERROR.SEQ_ERROR == ret)
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860473UL);
				MESIFUnitAccessIf.CompleteReadFile(ref errorInfo);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// The read fills the helper; on failure both the read session and the accessor are
			// completed, in that order.
			ret = ifc.ReadFromUnit(dataHelper, ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				MESIFUnitAccessIf.CompleteReadFile(ref errorInfo);
				cbCompleteAccess();

				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}
			// Success closes the read session first and then completes the accessor, the same
			// order as the failure path.
			MESIFUnitAccessIf.CompleteReadFile(ref errorInfo);
			cbCompleteAccess();

			// Copies the unit data back into the caller's DataSet only after both brackets are
			// closed.
			dataHelper.GetProjectData(ref projectData, ref errorInfo);
			dataHelper = null;

			return ((ushort)Protocol.ERROR.COMPLETE);
		}

		/// <summary>
		/// ユニットからの通常データを書き込みます
		/// </summary>
		/// <param name="dataType">通常データ種別</param>
		/// <param name="projectData">プロジェクトデータ</param>
		/// <param name="errorInfo">エラー情報</param>
		/// <returns>戻り値(0：正常終了,0以外：異常終了)</returns>
		private static ushort WriteUnitDataProc(ushort dataType, DataSet projectData, DataVersion dataVer, ref DataSet errorInfo)
		{
			// Fixed target paths on the unit: the OneShot write uses the first, and a Normal write
			// sends its Multi part to the second.
			const String fileAdtNormal = "/SD/PROJECT_7/oneshot_config.bin";

			const String fileProgFwMid = "/SD/PROJECT_7/tool_config.mu2";

			ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

			// Because && binds tighter than ||, this rejects a dataType that is neither Normal nor
			// OneShot, or a null DataSet with any type.
			if (((ushort)Protocol.DataAccessFileType.Normal != dataType) &&
			    ((ushort)Protocol.DataAccessFileType.OneShot != dataType) ||
			    (null == projectData))
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860569UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// プロジェクト系アクセスマネージャを使用中にする
			ret = DataAccessManager.Instance.RequestProjectDataAccess();
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860570UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// CRC32 starts at 0 and is filled by the Multi write in the Normal case; a OneShot
			// write passes the 0 straight to its Unit write.
			uint CRC32 = 0;
            byte headUnitType;
            bool isConvOK = false;
            bool canWrite = false;
            List<DataVersion.FunctionNo> usedFuncs;

			// Opens the write session and reports the head unit type; every later exit calls
			// CompleteWriteFile with the same dataType.
			ret = MESIFUnitAccessIf.PrepareWriteFile(dataType, out headUnitType, ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

            byte major;
            // The major version must parse as a byte: "3" gives 3, while "3.1" or "256" fails and
            // ends the write with its own error code.
            isConvOK = byte.TryParse(dataVer.GetMajorVersion(), out major);
            if (!isConvOK)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 16911UL, 811860579UL);
                MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }
            // The write goes ahead only if the project's major version is accepted for the head
            // unit type reported by PrepareWriteFile. On refusal, the functions the project uses
            // are reported as unsupported, and the write session is closed with CompleteWriteFile.
            canWrite = VersionInfo.CanWriteBin(major, headUnitType);
            if (!canWrite)
            {
                usedFuncs = dataVer.GetUsedFunction();
                VersionInfo.SetUnsupportedFuncError(usedFuncs, headUnitType, ref errorInfo);
                MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// Only Normal or OneShot reach the switch, so default covers OneShot.
			switch (dataType)
			{
				// Normal writes two files in order: the Multi file first, whose CRC is captured in
				// CRC32, then the unit config file, which receives that CRC.
				case (ushort)Protocol.DataAccessFileType.Normal:
					ret = WriteProjectFileToUnit(dataType,
					                             (ushort)Protocol.DataAccessFileType.Multi,
					                             fileProgFwMid,
					                             projectData, ref CRC32, ref errorInfo,
					                             headUnitType);
					if ((ushort)Protocol.ERROR.SEQ_ERROR == ret)
					{
						MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
						return ((ushort)Protocol.ERROR.SEQ_ERROR);
					}

					// The unit config file name depends on the parsed major version, so different
					// majors target different files.
					string unitConfName = VersionInfo.GetUnitConfName(major);
					ret = WriteProjectFileToUnit(dataType,
					                             (ushort)Protocol.DataAccessFileType.Unit,
					                             unitConfName,
					                             projectData, ref CRC32, ref errorInfo,
					                             headUnitType);
					if ((ushort)Protocol.ERROR.SEQ_ERROR == ret)
					{
						MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
						return ((ushort)Protocol.ERROR.SEQ_ERROR);
					}
					break;

				// OneShot writes a single Unit-type file with CRC32 still 0.
				default:
					ret = WriteProjectFileToUnit(dataType,
					                             (ushort)Protocol.DataAccessFileType.Unit,
					                             fileAdtNormal,
					                             projectData, ref CRC32, ref errorInfo,
					                             headUnitType);
					if ((ushort)Protocol.ERROR.SEQ_ERROR == ret)
					{
						MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
						return ((ushort)Protocol.ERROR.SEQ_ERROR);
					}
					break;
			}

			MESIFUnitAccessIf.CompleteWriteFile(dataType, ref errorInfo);
			return ((ushort)Protocol.ERROR.COMPLETE);
		}

		/// <summary>
		/// Writes one file to the unit; despite its name, isOneshot carries the caller's dataType
		/// into the helper, and unitFWVer receives the head unit type.
		/// </summary>
		private static ushort WriteProjectFileToUnit(ushort isOneshot, ushort fileType, string fileName,
		                                             DataSet projectData, ref uint crcForBin,
                                                     ref DataSet errorInfo, byte unitFWVer = 0)
		{
			IDataAccessToUnit ifc = null;
			CompleteDataAccessCallback cbCompleteAccess = null;
			ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

			DataHelper dataHelper = new DataHelper();

			// DataType, file name and project data are set before the accessor request, as in the
			// other write paths.
			dataHelper.DataType = isOneshot;
			dataHelper.FileName = fileName;
			dataHelper.SetProjectData(projectData, ref errorInfo);

			DataSet addinData;
			AMAddinDataIF.GetAddinData(out addinData, TAUse.VersionCheckOnly);
			dataHelper.SetAddinData(addinData, ref errorInfo);

			// Only Unit writes consume the incoming CRC; for a Normal write this is the value the
			// preceding Multi write produced.
			if (fileType == (ushort)Protocol.DataAccessFileType.Unit)
            {
                dataHelper.CRCForBin = crcForBin;
            }

            // The head unit type is handed to the helper so the build step can see it.
            dataHelper.UnitFWVer = unitFWVer;

			// On refusal nothing was acquired for this file, so only error info is added; the
			// caller still closes the write session.
			ret = DataAccessManager.Instance.ProjectDataAccessManager.RequestDataAccessToUnit(
                fileType, out ifc, out cbCompleteAccess, ref errorInfo);
			if (ret == (ushort)Protocol.ERROR.SEQ_ERROR)
			{
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860771UL);
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// Same two-phase pattern as WriteFileProc: build the data, then transfer it,
			// completing the access on either failure.
			ret = ifc.CreateWriteData(dataHelper, ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				cbCompleteAccess();
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

			// WriteToUnit sends the data built in the helper to the unit under fileName.
			ret = ifc.WriteToUnit(dataHelper, ref errorInfo);
			if (Protocol.ERROR.SEQ_ERROR == ret)
			{
				cbCompleteAccess();
				return ((ushort)Protocol.ERROR.SEQ_ERROR);
			}

            cbCompleteAccess();

            // Only Multi writes export their CRC, so the Unit write that follows can embed it;
            // Unit writes leave crcForBin as passed in.
            if (fileType == (ushort)Protocol.DataAccessFileType.Multi)
            {
                crcForBin = dataHelper.CRCForBin;
            }

            dataHelper = null;

			return ((ushort)Protocol.ERROR.COMPLETE);
		}
		#endregion
        /// <summary>
        /// バイナリ配列からのプロジェクトデータ変換を行います
        /// </summary>
        /// <param name="buffer">バイナリ配列</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0:正常終了、1:異常終了)</returns>
        public static ushort ConvertToProjectData(byte[] buffer,
                            ref DataSet projectData, ref DataSet errorInfo)
        {
            // Forwards to ConvertToProjectDataProc, which decodes a byte buffer without asking the
            // manager for a file or unit accessor.
            ushort ret = ConvertToProjectDataProc(buffer, ref projectData, ref errorInfo);
            return ret;
        }

        /// <summary>
        /// バイナリ配列からのプロジェクトデータ変換を行います
        /// </summary>
        /// <param name="buffer">バイナリ配列</param>
        /// <param name="projectData">プロジェクトデータ</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <returns>戻り値(0:正常終了、1:異常終了)</returns>
        private static ushort ConvertToProjectDataProc(byte[] buffer,
                            ref DataSet projectData, ref DataSet errorInfo)
        {
            // The converter is created here with true rather than obtained from
            // ProjectDataAccessManager, so there is no completion callback on this path.
            ToolDataAccessor ifc = new ToolDataAccessor(true);

            ushort ret = (ushort)Protocol.ERROR.SEQ_ERROR;

            // プロジェクト系アクセスマネージャを使用中にする
            ret = DataAccessManager.Instance.RequestProjectDataAccess();
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                DataAccessError.CreateErrorInfo(ref errorInfo, 20479UL, 811860869UL);
                return ((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            DataHelper dataHelper = new DataHelper();

            // The caller's projectData is staged in the helper, and the decoded result is copied
            // back into it on success.
            dataHelper.SetProjectData(projectData, ref errorInfo);

            DataSet addinData;
            AMAddinDataIF.GetEmptyAddinData(out addinData);
            dataHelper.SetAddinData(addinData, ref errorInfo);
 
            // The buffer is decoded into the helper; on failure projectData is left as it was.
            ret = ifc.BytesToProjectFile(dataHelper, buffer, ref errorInfo);
            if (Protocol.ERROR.SEQ_ERROR == ret)
            {
                return((ushort)Protocol.ERROR.SEQ_ERROR);
            }

            // Only a successful conversion replaces the caller's DataSet, through the same
            // GetProjectData step the read paths use.
            dataHelper.GetProjectData(ref projectData, ref errorInfo);
            dataHelper = null;

            return ((ushort)Protocol.ERROR.COMPLETE);
        }

    }
}
