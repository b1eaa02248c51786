using System;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Process;

namespace GalleRex.MESInterfaceUnit.CommonLayer.Common
{
    /// <summary>
    /// Manage the common layer.
    /// </summary>
    public sealed class CommonManager
    {
        /// <summary>
        /// Created eagerly once per process; every caller shares this one instance and its loaded
        /// data.
        /// </summary>
        private static CommonManager m_managerInstance = new CommonManager();
        private AttributeData m_attributeData = null;
        private SystemInfoData m_systemInfoData = null;
        private SQLTemplate m_sqlTemplateObj = null;

        /// <summary>
        /// The private constructor forces all access through Instance().
        /// </summary>
        private CommonManager() { }

        /// <summary>
        /// Get the instance of this object.
        /// </summary>
        /// <returns>The instance of this object.</returns>
        internal static CommonManager Instance()
        {
            return m_managerInstance;
        }

        /// <summary>
        /// Get the attribute data.
        /// </summary>
        /// <returns>Attribute data.</returns>
        internal AttributeData GetAttributeDataObject()
        {
            // Returns null until InitCommonLayerObjects has run.
            return m_attributeData;
        }

        /// <summary>
        /// Get the plant information.
        /// </summary>
        /// <returns>The plant information.</returns>
        internal SystemInfoData GetSystemInfoDataObject()
        {
            return m_systemInfoData;
        }

        /// <summary>
        /// Initialize Objects of common layer processing.
        /// </summary>
        internal Boolean InitCommonLayerObjects()
        {
            // Each call replaces all three objects, so references handed out earlier keep pointing
            // at the old data.
            m_attributeData = new AttributeData();
            m_systemInfoData = new SystemInfoData();
            m_sqlTemplateObj = new SQLTemplate();

            // The result of the attribute load is not checked; only the system-info load decides
            // the return value.
            m_attributeData.Init();
            Boolean ret = m_systemInfoData.Init();
            return ret;
        }

        /// <summary>
        /// Get the SqlTemplate object.
        /// </summary>
        internal SQLTemplate SqlTemplateObject
        {
            get { return m_sqlTemplateObj; }
        }
    }
}
