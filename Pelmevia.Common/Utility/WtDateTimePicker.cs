/*
 * A DateTimePicker that can show an empty value. Setting Value to DateTime.MinValue hides the text
 * behind a one-space custom format, and the getter then returns MinValue even though the base
 * control still holds a date. Delete or Backspace empties the picker, most other keys refill an
 * empty picker with today's date, and entering an empty picker opens its drop-down by sending F4.
 * The class also replaces ValueChanged with a one-argument event and raises Load when the control
 * is created.
 */
using System;
using System.Windows.Forms;


namespace Pelmevia.Utility
{
    public class WtDateTimePicker : DateTimePicker
    {
        /// <summary>
        /// The format and custom format saved when the picker becomes empty, and restored when it
        /// gets a date again.
        /// </summary>
        DateTimePickerFormat oldFormat = DateTimePickerFormat.Long;
        private string oldCustomFormat;
        private bool bIsNull;
        /// <summary>
        /// Set while F4 is being sent from OnEnter, so that the focus change cannot start a second
        /// send.
        /// </summary>
        bool m_bInsideFocus = false;

        /// <summary>The handler of ValueChanged: the picker whose date changed.</summary>
        public delegate void ChangedHandler(object sender);

        /// <summary>
        /// Raised after DateTimePicker's own ValueChanged (an EventHandler, still reached through
        /// the base type) whenever the date changes.
        /// </summary>
        public new event ChangedHandler ValueChanged;

        /// <summary>Raised once, when the picker's window is created.</summary>
        public event EventHandler Load;

        public WtDateTimePicker()
            : base()
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (ValueChanged != null)
                ValueChanged(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null)
                Load(this, EventArgs.Empty);
        }

        public new DateTime Value
        {
            get
            {
                // While the picker is empty, base.Value still holds a placeholder date, so the
                // getter masks it.
                if (bIsNull == true)
                    return DateTime.MinValue;
                else
                    return (DateTime)base.Value;
            }
            set
            {
                if (value == DateTime.MinValue)
                {
                    // user wants to set it to null
                    // store old values
                    if (bIsNull == false)
                    {
                        oldFormat = this.Format;
                        oldCustomFormat = this.CustomFormat;
                        bIsNull = true;
                    }
                    // set it to something
                    base.Value = DateTime.Now;

                    // now hide the contents
                    this.Format = DateTimePickerFormat.Custom;
                    this.CustomFormat = " ";
                }
                else
                {
                    if (bIsNull == true)
                    {
                        // was null, remove null settings
                        this.Format = oldFormat;
                        this.CustomFormat = oldCustomFormat;
                        bIsNull = false;
                    }
                    base.Value = value;
                }

            }
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            // When the drop-down closes with no mouse button held and the picker is empty, the
            // saved format is restored, so the date in the base control shows again.
            if (MouseButtons == 0 && bIsNull == true)
            {
                this.Format = oldFormat;
                this.CustomFormat = oldCustomFormat;
                bIsNull = false;
            }
            base.OnCloseUp(eventargs);
        }


        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Runs only for an empty picker and not while a send is already in progress; F4 opens
            // the DateTimePicker drop-down.
            if (Value == DateTime.MinValue && m_bInsideFocus == false)
            {
                this.Focus();
                m_bInsideFocus = true;
                System.Console.WriteLine("Sending f4");
                SendKeys.SendWait("{F4}");
                m_bInsideFocus = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            System.Console.WriteLine("got key: " + e.KeyCode);
            base.OnKeyDown(e);
            // These navigation and modifier keys get only the base handling and leave an empty
            // picker empty.
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Escape || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Alt)
                return;

            if (e.KeyCode == Keys.Tab)
            {   // move to the next control
                SelectNextControl(this.Parent, true, true, false, false);
                return;
            }



            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {   // set to null!
                m_bInsideFocus = true;
                Value = DateTime.MinValue;
                m_bInsideFocus = false;
            }
            else
            {
                // Any other key fills an empty picker with today's date.
                if (Value == DateTime.MinValue)
                    Value = DateTime.Today;
            }
        }

        /// <summary>
        /// A zero date, as produced by new DateTime(), maps to MinValue, which the Value setter
        /// shows as empty; any other date is returned unchanged.
        /// </summary>
        public static DateTime DbDateToScreenDate(DateTime dt)
        {
            if (dt.CompareTo(new DateTime()) == 0)
            {
                return DateTime.MinValue;  // this dt is null
            }
            return dt;
        }



    }
}
