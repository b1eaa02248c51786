/*
 * Carries a column index, a data row and a last-item flag to an event handler, and takes back the
 * handler's answer in the settable Result and IsCancel flags, which both start as false.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class ClearCellEventArgs : EventArgs
    {
        public ClearCellEventArgs(int columnIndex,DataRow row,bool isLast)
        {
            ColumnIndex = columnIndex;
            Row = row;
            IsLast = isLast;
            Result = false;
            IsCancel = false;
        }
        public int ColumnIndex { get; private set; }
        public DataRow Row { get; private set; }
        public bool IsLast { get; private set; }
        public bool Result { get; set; }
        public bool IsCancel { get; set; }
    }
}
