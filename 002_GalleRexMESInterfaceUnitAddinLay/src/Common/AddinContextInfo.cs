using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
    /// <summary>
    /// Addinコンテキスト情報 (config.xml, read with XmlSerializer)
    /// </summary>
    /// <remarks>
    /// config.xml holds one AddinContextInfo element with one child element per field below.
    /// </remarks>
    public class AddinContextInfo
    {
        /// <summary>
        /// Elements every config.xml must hold.
        /// </summary>
        private static readonly string[] s_requiredElements =
        {
            "rallevikID", "swVer", "subVer", "rmesopdVer", "exVer",
            "kindNameJP", "kindNameEN", "publisher", "typeName", "comTestDataAddr",
        };

        /// <summary>RALLEVIK ID</summary>
        public ushort rallevikID;
        /// <summary>バージョン</summary>
        public ushort swVer;
        /// <summary>サブバージョン</summary>
        public ushort subVer;
        /// <summary>RmesOp 認証バージョン</summary>
        public ushort rmesopdVer;
        /// <summary>拡張認証バージョン</summary>
        public ushort exVer;
        /// <summary>名称(和名)</summary>
        public string kindNameJP;
        /// <summary>名称(英語名)</summary>
        public string kindNameEN;
        /// <summary>ベンダ(開発元)</summary>
        public string publisher;
        /// <summary>機種</summary>
        public string typeName;
        /// <summary>通信テスト用データアドレス</summary>
        public string comTestDataAddr;

        /// <summary>
        /// 必須要素の存在確認
        /// </summary>
        /// <param name="contextPath">config.xml のパス</param>
        /// <returns>OK: all present, NG: missing element or not XML, IO_ERROR: cannot be read</returns>
        internal static AMResult CheckRequiredElements(string contextPath)
        {
            XElement root;
            try
            {
                using (var stream = File.OpenRead(contextPath))
                {
                    root = XDocument.Load(stream).Root;
                }
            }
            catch (IOException)
            {
                return AMResult.IO_ERROR;
            }
            catch (UnauthorizedAccessException)
            {
                return AMResult.IO_ERROR;
            }
            catch (XmlException)
            {
                return AMResult.NG;
            }

            if (s_requiredElements.Any(name => root.Element(name) == null))
            {
                return AMResult.NG;
            }
            return AMResult.OK;
        }

        /// <summary>
        /// 内容の確認
        /// </summary>
        /// <returns>OK: the ID is in range and both product names are set</returns>
        internal AMResult CheckContextInfo()
        {
            if (rallevikID < AMValue.RallevikIdMin || AMValue.RallevikIdMax < rallevikID)
            {
                return AMResult.NG;
            }
            if (string.IsNullOrEmpty(kindNameJP) || string.IsNullOrEmpty(kindNameEN))
            {
                return AMResult.NG;
            }
            return AMResult.OK;
        }

        /// <summary>
        /// Addin-DLLの確認
        /// </summary>
        /// <param name="dllPath">config.dll のパス</param>
        /// <returns>OK: the DLL loads and exports IToolAddin, else DLL_BROKEN</returns>
        internal AMResult CheckDll(string dllPath)
        {
            string contractName = AttributedModelServices.GetContractName(typeof(IToolAddin));
            try
            {
                using (var catalog = new AssemblyCatalog(dllPath))
                {
                    if (catalog.Parts.Any(part => part.ExportDefinitions.Any(export => export.ContractName == contractName)))
                    {
                        return AMResult.OK;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (BadImageFormatException)
            {
            }
            catch (ReflectionTypeLoadException)
            {
            }
            catch (ArgumentException)
            {
            }
            return AMResult.DLL_BROKEN;
        }
    }
}
