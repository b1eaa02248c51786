// Stand-in for the engineering tool's COM automation library (GXW3CallLib). The real library
// drives the installed engineering tool, which cannot be had here. This plain replacement holds
// only the members that CommonLayer's GXW3CallLibManager calls. Its "project" is a label XML file
// in the PLCopen TC6 form (http://www.plcopen.org/xml/tc6_0201) that the user names in place of a
// project file; exporting the project writes that label XML to the export path, which is what
// the label import reads.
using System;
using System.IO;
using System.Xml;

namespace GXW3CallLib
{
    /// <summary>
    /// Project access of the engineering tool.
    /// </summary>
    public class GXW3CallProject
    {
        /// <summary>Namespace of the label XML that an export writes.</summary>
        private const string LabelXmlNamespace = "http://www.plcopen.org/xml/tc6_0201";

        /// <summary>Path of the open project, null while none is open.</summary>
        private string m_projectPath;

        /// <summary>
        /// Prepares the library for use; a project that was open is closed.
        /// </summary>
        /// <param name="server">Server to run on (null: this machine)</param>
        /// <param name="profile">Profile name</param>
        public void InitializeEX(string server, string profile)
        {
            m_projectPath = null;
        }

        /// <summary>
        /// Opens a project.
        /// </summary>
        /// <param name="projectPath">Project path: here a label XML file</param>
        /// <param name="fncVersion">Function interface version the caller uses</param>
        /// <param name="sync">Access target</param>
        /// <param name="pBypass">Bypass buffer</param>
        /// <param name="pVersion">Version of the project</param>
        /// <param name="pVerNo">Function interface version that served the call</param>
        public void OpenProject(string projectPath, ushort fncVersion, int sync, byte[] pBypass, ref int pVersion, out int pVerNo)
        {
            if (!File.Exists(projectPath))
            {
                throw new FileNotFoundException("The project file does not exist.", projectPath);
            }

            m_projectPath = projectPath;
            pVerNo = fncVersion;
        }

        /// <summary>
        /// Exports the open project as label XML.
        /// </summary>
        /// <param name="pBypass">Bypass buffer</param>
        /// <param name="xmlPath">Path of the XML file to write</param>
        /// <param name="addModule">Export target</param>
        /// <param name="result">Export result (0: exported)</param>
        /// <param name="pVerNo">Function interface version that served the call</param>
        public void ExportProjectXml(byte[] pBypass, string xmlPath, int addModule, out int result, out int pVerNo)
        {
            if (null == m_projectPath)
            {
                throw new InvalidOperationException("No project is open.");
            }

            // The project must be label XML; anything else fails as the real export fails on a
            // file that is not a project.
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(m_projectPath);
            if ("project" != document.DocumentElement.LocalName
                || LabelXmlNamespace != document.DocumentElement.NamespaceURI)
            {
                throw new InvalidDataException("The project is not label XML.");
            }

            File.Copy(m_projectPath, xmlPath, true);
            result = 0;
            pVerNo = 0;
        }

        /// <summary>
        /// Closes the open project.
        /// </summary>
        /// <param name="pBypass">Bypass buffer</param>
        /// <param name="closeMode">Close mode</param>
        /// <param name="pVerNo">Function interface version that served the call</param>
        public void CloseProject(byte[] pBypass, int closeMode, out int pVerNo)
        {
            m_projectPath = null;
            pVerNo = 0;
        }
    }
}
