/*
 * Timer whose tick handler copies the conversion progress from the ConvertManager instance into
 * MainForm's status-bar progress bar.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
    public class CTTimer : System.Timers.Timer
    {
        public readonly double INTERVAL_TIME = 100;

        public CTTimer()
            : base()
        {
        }

        internal void TimerTick(object sender, EventArgs e)
        {
            // SynchronizingObject must be a MainForm, because the cast below fails for any other
            // object.
            int value = ConvertManager.Instance().ConverProgress;
            ((MainForm)SynchronizingObject).m_CTStatusbar.m_CTProgressBar.SetProgressBarValue(value);
        }
    }
}
