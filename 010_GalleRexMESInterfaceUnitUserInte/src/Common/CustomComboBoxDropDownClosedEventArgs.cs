/*
 * Event arguments carrying one flag, TabKeyDowned, which is set at construction and is read-only
 * to consumers afterwards.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    internal class CustomComboBoxDropDownClosedEventArgs : EventArgs
    {
        public CustomComboBoxDropDownClosedEventArgs(bool tabKeyDowned)
        {
            TabKeyDowned = tabKeyDowned;
        }

        public bool TabKeyDowned { get; private set; }
    }
}
