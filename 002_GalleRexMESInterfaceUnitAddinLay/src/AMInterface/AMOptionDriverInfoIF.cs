/*
 * Prepares the install of an add-in from a folder on disk. GetInstallFilePath collects the files
 * to install under that folder. PrepareInstallRallevik runs the add-in manager's preparation step,
 * checks that the folder holds the required files, and returns the add-in's ID and its kind name
 * in the current UI language. Failures are written to the error DataSet and reported as false.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.Process;
using System.Data;
using System.IO;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.AMInterface
{
    public static class AMOptionDriverInfoIF
    {
        /// <summary>
        /// fileNameList is passed by value, so the files found by the lookup are copied into the
        /// caller's list.
        /// </summary>
        public static bool GetInstallFilePath( string rallevikDirPath,
                                               List<string> fileNameList,
                                               ref DataSet errorInfo )
        {
            List<string> foundFileList;
            // The lookup fills its own list; nothing is appended to fileNameList when it fails,
            // and on success the found names go after any entries the caller already had.
            var ret = AddinManager.GetInstallFilesFromRootPath( rallevikDirPath, out foundFileList );
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfo( ref errorInfo,
                                            AddinError.Code.ODI_GETPATH_ERR, AddinError.SubCode.ODI_GETPATH_ERR );
                return false;
            }

            fileNameList.AddRange( foundFileList );
            return true;
        }

        /// <summary>
        /// アドイン事前準備
        /// </summary>
        public static bool PrepareInstallRallevik( string rallevikDirPath,
                                              out string rallevikKindName,
                                              out string rallevikId,
                                              ref DataSet errorInfo )
        {
            var ret = AMResult.OK;
            // Both outputs start empty so every false return leaves defined values, though
            // rallevikId may already hold the found ID when a later file check fails.
            rallevikKindName = String.Empty;
            rallevikId = String.Empty;

            // 前処理実行
            var contextInfo = null as AddinContextInfo;
            ret = AddinManager.PrepareAddAddin( rallevikDirPath, out contextInfo );
            if( ret != AMResult.OK )
            {
                // ADD_COMPONENT_ERROR and ADD_CONTEXT_ERROR get their own codes; every other
                // failure falls into one generic add-in manager error.
                switch( ret )
                {
                    case AMResult.ADD_COMPONENT_ERROR :
                        AddinError.CreateErrorInfo( ref errorInfo,
                                                    AddinError.Code.ODI_ADD_COMP_ERR, AddinError.SubCode.ODI_GETPATH_ERR );
                        break;
                    case AMResult.ADD_CONTEXT_ERROR   :
                        AddinError.CreateErrorInfo( ref errorInfo,
                                                    AddinError.Code.ODI_ADD_CONTEXT_ERR, AddinError.SubCode.ODI_ADD_CONTEXT_ERR );
                        break;
                    default                           :
                        AddinError.CreateErrorInfoB( ref errorInfo,
                                                     AddinError.Code.AMIF_AM_ERR, AddinError.SubCode.ODI_ADD_OTHER_ERR );
                        break;
                }
                return false;
            }

            // RALLEVIK フォルダに必要なファイルが存在するかチェック
            ret = CheckRallevikFileExist( rallevikDirPath, out rallevikId );
            // The file check runs only after the preparation step succeeded, so contextInfo is set
            // by the time the kind name is read below.
            if( ret != AMResult.OK )
            {
                AddinError.CreateErrorInfo( ref errorInfo,
                                            AddinError.Code.ODI_RALLEVIK_NO_FILE, AddinError.SubCode.ODI_RALLEVIK_NO_FILE );
                return false;
            }

            var culture = LanguageInfoDataIf.GetCultureName();
            // Only the exact culture name ja-JP selects the Japanese kind name; any other name,
            // such as ja with no region, gets the English one.
            if( culture.Equals( "ja-JP" ) )
            {
                rallevikKindName = contextInfo.kindNameJP;
            }
            else
            {
                rallevikKindName = contextInfo.kindNameEN;
            }

            return true;
        }

        /// <summary>
        /// Expects rallevikDirPath to hold a subfolder named by the add-in ID, which must contain
        /// both the output file and the version file, and returns that ID. Every failed step is
        /// reduced to NG, so the caller cannot tell which check failed.
        /// </summary>
        private static AMResult CheckRallevikFileExist( string rallevikDirPath,
                                                   out string rallevikId )
        {
            var ret = AMResult.OK;

            // OPDフォルダチェック
            ret = AddinManager.GetRallevikNameFromRootPath( rallevikDirPath, out rallevikId );
            if( ret != AMResult.OK )
            {
                return AMResult.NG;
            }

            // 出力ファイルチェック
            var outFilePath = Path.Combine( rallevikDirPath, rallevikId, AMValue.OutFileName );
            if( !File.Exists( outFilePath ) )
            {
                return AMResult.NG;
            }

            // バージョンファイルチェック
            var verFilePath = Path.Combine( rallevikDirPath, rallevikId, AMValue.VersionFileName );
            if( !File.Exists( verFilePath ) )
            {
                return AMResult.NG;
            }

            return AMResult.OK;
        }

    }
}
