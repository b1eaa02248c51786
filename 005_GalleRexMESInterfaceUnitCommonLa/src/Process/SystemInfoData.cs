namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    using GalleRex.MESInterfaceUnit.CommonLayer.Common;
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// システム情報データ
    /// </summary>
    internal class SystemInfoData
    {
        /// <summary>コメント</summary>
        private string m_comments = string.Empty;
        /// <summary>会社名</summary>
        private string m_companyName = string.Empty;
        /// <summary>製品名</summary>
        private string m_fullName = string.Empty;
        /// <summary>著作権</summary>
        private string m_legalCopyright = "COPYRIGHT (C) 2015 EXAMPLE CORPORATION ALL RIGHTS RESERVED";
        /// <summary>製品ID</summary>
        private string m_productID = string.Empty;
        /// <summary>製品バージョン</summary>
        private string m_productVersion = string.Empty;

        /// <summary>コメント</summary>
        internal string Comments
        {
            get { return m_comments; }
        }

        /// <summary>会社名</summary>
        internal string CompanyName
        {
            get { return m_companyName; }
        }

        /// <summary>製品名</summary>
        internal string FullName
        {
            get { return m_fullName; }
        }

        /// <summary>著作権</summary>
        internal string LegalCopyright
        {
            get { return m_legalCopyright; }
        }

        /// <summary>製品ID</summary>
        internal string ProductID
        {
            get { return m_productID; }
        }

        /// <summary>製品バージョン</summary>
        internal string ProductVersion
        {
            get { return m_productVersion; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>成功/失敗</returns>
        internal bool Init()
        {
            bool ret = GetSystemInfo();
            return ret;
        }

        /// <summary>
        /// システム情報を取得
        /// </summary>
        /// <returns>成功/失敗</returns>
        private bool GetSystemInfo()
        {
            bool ret = false;
            // The executable is looked up next to this assembly, not in the current working
            // directory.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\RMIFConfigTool.exe";
            Assembly dll; AssemblyName dllName;
			try
			{
                dll = Assembly.LoadFile(exePath);
                dllName = dll.GetName();
                this.m_productVersion = dllName.Version.ToString();
			}
			catch (FileNotFoundException)
			{
				// A missing executable leaves the version empty instead of failing initialization.
				this.m_productVersion = string.Empty;
			}
            string regPath;
            if (Environment.Is64BitOperatingSystem)
            {
                // On a 64-bit OS the settings are read from the 32-bit registry view under
                // Wow6432Node.
                regPath = CommonLayerConst.RegKeyPath64;
            }
            else
            {
                regPath = CommonLayerConst.RegKeyPath;
            }
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath);
            if (regKey != null)
            {
                this.m_fullName = (string)regKey.GetValue(CommonLayerConst.RegName);
                this.m_companyName = (string)regKey.GetValue(CommonLayerConst.RegCompany);
                this.m_productID = (string)regKey.GetValue(CommonLayerConst.RegProductID);
                // Joins major and minor into one string, e.g. MajorVersion 1 and MinorVersion "05"
                // give "1.05"; the minor value is cast, so it must be stored as a string.
                this.m_comments = regKey.GetValue(CommonLayerConst.RegVersion1).ToString() + "." + (string)regKey.GetValue(CommonLayerConst.RegVersion2);
				regKey.Close();
                ret = true;
            }
            else
            {
                // A missing key is not treated as an error: the fields are reset to empty and the
                // method still reports success.
                this.m_fullName = string.Empty;
                this.m_companyName = string.Empty;
                this.m_productID = string.Empty;
                this.m_comments = String.Empty;
                ret = true;
            }
            return ret;
        }
    }
}
