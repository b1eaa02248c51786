/*
 * Holds five text values for one target device entry as plain get/set string properties: number,
 * firmware version, project name, update time and type name. Each setter stores the given value as
 * is, with no check or conversion, and each getter returns it unchanged.
 */
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ﾀｰｹﾞｯﾄ機器情報表示ﾌｫｰﾑのﾀｰｹﾞｯﾄ機器情報のﾃﾞｰﾀ管理を担当します。
    /// </summary>
    public class DiagnoseInformation
    {
        /// <summary>No.</summary>
        private string    m_textNumber;
        /// <summary>
        /// Ver.
        /// </summary>
        private string    m_textFirmwareVersion;
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄ名
        /// </summary>
        private string    m_textProjectName;
        /// <summary>
        /// Like the other fields, this has no meaning of its own beyond the text that a caller
        /// stores through its property.
        /// </summary>
        private string    m_textUpdateTime;
        private string    m_textTypeName;


        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public DiagnoseInformation()
        {
            // Every field starts as an empty string, so a new instance reads as blank values and
            // not null. A property can still return null later if a caller sets it to null.
            this.m_textNumber = String.Empty;
            this.m_textFirmwareVersion = String.Empty;
            this.m_textProjectName = String.Empty;
            this.m_textUpdateTime = String.Empty;
            this.m_textTypeName = String.Empty;
        }

        /// <summary>Noﾌﾟﾛﾊﾟﾃｨ</summary>
        public string Number
        {
            get
            {
                  return this.m_textNumber;
            }
            set
            {
                this.m_textNumber = value;
            }
        }

        /// <summary>Verﾌﾟﾛﾊﾟﾃｨ</summary>
        public string FirmwareVersion
        {
            get
            {
                return this.m_textFirmwareVersion;
            }
            set
            {
                this.m_textFirmwareVersion = value;
            }
        }

        /// <summary>ﾌﾟﾛｼﾞｪｸﾄ名ﾌﾟﾛﾊﾟﾃｨ</summary>
        public string ProjectName
        {
            get
            {
                return this.m_textProjectName;
            }
            set
            {
                this.m_textProjectName = value;
            }
        }

        /// <summary>
        /// The value is kept as free text, so no date format is enforced or parsed here.
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return this.m_textUpdateTime;
            }
            set
            {
                this.m_textUpdateTime = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern as the other properties.
        /// </summary>
        public string TypeName
        {
            get
            {
                return this.m_textTypeName;
            }
            set
            {
                this.m_textTypeName = value;
            }
        }
    }
}
