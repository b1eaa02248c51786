/*
 * Extends the numeric spinner so that a value change is reported to subscribers only when focus
 * leaves the control, and they may veto it. Entering the control records the current value as the
 * baseline. Validating compares the committed value with that baseline and raises ValueValidating
 * with both numbers. A handler that sets Cancel restores the old value and keeps the validation
 * cancelled.
 */
using System;
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomNumericUpDown : System.Windows.Forms.NumericUpDown
    {
        public CustomNumericUpDown()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.m_lastValue = 0m;
            this.m_changing = false;
        }

        /// <summary>
        /// Records the value at focus entry as the baseline that OnValidating compares against,
        /// then selects the whole displayed number so that typing replaces it.
        /// </summary>
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            this.m_lastValue = Value;
            Select(0, Value.ToString().Length);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // The text is rewritten from Value before the base validation runs, so the comparison
            // below uses the numeric Value and not partly typed text.
            Text = Value.ToString();
            base.OnValidating(e);
            // Re-entrancy guard: restoring Value below may start validation again, and a nested
            // call skips this block instead of raising the event a second time.
            if (!this.m_changing)
            {
                this.m_changing = true;
                // Example: focus enters at 5 and the user sets 7. PrevValue is 5 and NextValue is
                // 7; a veto puts 5 back, otherwise 7 becomes the new baseline.
                if (this.m_lastValue != Value)
                {
                    var customNumericUpDownValueValidatingEventArgs = new CustomNumericUpDownValueValidatingEventArgs();
                    customNumericUpDownValueValidatingEventArgs.PrevValue = this.m_lastValue;
                    customNumericUpDownValueValidatingEventArgs.NextValue = Value;
                    this.OnValueValidating(customNumericUpDownValueValidatingEventArgs);
                    if (customNumericUpDownValueValidatingEventArgs.Cancel)
                    {
                        Value = this.m_lastValue;
                        e.Cancel = true;
                        // The flag is static, so it is shared by every instance, and this class
                        // only ever sets it to true.
                        ValidatingCanceled = true;
                    }
                    else
                    {
                        this.m_lastValue = Value;
                    }
                }
                this.m_changing = false;
            }
        }

        private void OnValueValidating(CustomNumericUpDownValueValidatingEventArgs e)
        {
            if (this.ValueValidatingEvent != null)
            {
                ValueValidatingEvent(this, e);
            }
        }
        
        /// <summary>
        /// Each accessor builds the new delegate list from a snapshot and stores it with
        /// CompareExchange. It retries if another thread replaced the field in between, so no
        /// concurrent add or remove is lost.
        /// </summary>
        public event CustomNumericUpDown.ValueValidatingEventHandler ValueValidating
        {
            add
            {
                CustomNumericUpDown.ValueValidatingEventHandler c = this.ValueValidatingEvent;
                CustomNumericUpDown.ValueValidatingEventHandler b;
                do
                {
                    b = c;
                    CustomNumericUpDown.ValueValidatingEventHandler value2 = (CustomNumericUpDown.ValueValidatingEventHandler)(Delegate.Combine(b, value));
                    c = System.Threading.Interlocked.CompareExchange(ref this.ValueValidatingEvent, value2, b);
                }
                while (c != b);
            }
            remove
            {
                CustomNumericUpDown.ValueValidatingEventHandler c = this.ValueValidatingEvent;
                CustomNumericUpDown.ValueValidatingEventHandler b;
                do
                {
                    b = c;
                    CustomNumericUpDown.ValueValidatingEventHandler value2 = (CustomNumericUpDown.ValueValidatingEventHandler)(Delegate.Remove(b, value));
                    c = System.Threading.Interlocked.CompareExchange(ref this.ValueValidatingEvent, value2, b);
                }
                while (c != b);
            }
        }

        private decimal m_lastValue;

        private bool m_changing;

        public delegate void ValueValidatingEventHandler(object sender, CustomNumericUpDownValueValidatingEventArgs e);

        public static bool ValidatingCanceled { get; set; }

        private CustomNumericUpDown.ValueValidatingEventHandler ValueValidatingEvent;
    }
}
