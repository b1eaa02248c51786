using System;

namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Tagged message: Type says which fields are set; a TYPE_NORMAL record leaves UnitStatus and
    /// StatusOption zero, a TYPE_UNIT_STATUS record leaves Data null.
    /// </summary>
    class DistributeData
    {

        public const int TYPE_NORMAL = 1;
        public const int TYPE_UNIT_STATUS = 2;
        public const int TYPE_CONN_LOST = 3;

        // The names the client's receiver and dispatcher threads use.
        public const int DSTRB_TYPE_DATA = TYPE_NORMAL;
        public const int DSTRB_TYPE_STATUS = TYPE_UNIT_STATUS;
        public const int DSTRB_TYPE_CONN_LOST = TYPE_CONN_LOST;

        public int              Type;
        public byte[]           Data;
        public ushort           UnitStatus;
        public int              StatusOption;

        public DistributeData(byte[] data)
        {
            this.Type = DistributeData.TYPE_NORMAL;
            // The array is kept by reference, not copied, so later changes by the caller show
            // through.
            this.Data = data;
        }

        public DistributeData(ushort unitStatus, int statusOption)
        {
            this.Type = DistributeData.TYPE_UNIT_STATUS;
            this.UnitStatus = unitStatus;
            this.StatusOption = statusOption;
        }

        /// <summary>
        /// A record of the given type with no data, such as DSTRB_TYPE_CONN_LOST. An int first
        /// argument binds here rather than to the unit-status constructor.
        /// </summary>
        public DistributeData(int type, int option)
        {
            this.Type = type;
            this.StatusOption = option;
        }
    }
}
