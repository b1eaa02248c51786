/*
 * Holds a content number and a check result, starting as an empty string and true, and can be
 * copied with Clone.
 */
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class StatusInfo : System.ICloneable
    {
        public string ContentNum
        {
            get;
            set;
        }
        public bool CheckResult
        {
            get;
            set;
        }
        public StatusInfo()
        {
            this.ContentNum = string.Empty;
            this.CheckResult = true;
        }
        #region ICloneable メンバ

        public object Clone()
        {
            // A shallow copy suffices because the only members are a string, which is immutable,
            // and a bool.
            StatusInfo statusInfo = (StatusInfo)this.MemberwiseClone();
            return statusInfo;
        }
        #endregion
    }
}
