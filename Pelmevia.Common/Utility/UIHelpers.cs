using System.Windows.Forms;

namespace Pelmevia.Utility
{
    /// <summary>Settings applied to every control of a form, its containers' controls included.</summary>
    public static class UIHelpers
    {
        public static void SetFlatStyleToSystem(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is ButtonBase)
                    ((ButtonBase)control).FlatStyle = FlatStyle.System;
                else if (control is GroupBox)
                    ((GroupBox)control).FlatStyle = FlatStyle.System;
                else if (control is Label)
                    ((Label)control).FlatStyle = FlatStyle.System;
                SetFlatStyleToSystem(control.Controls);
            }
        }

        public static void EnableButtons(Control.ControlCollection controls, bool bEnable)
        {
            foreach (Control control in controls)
            {
                if (control is Button)
                    control.Enabled = bEnable;
                EnableButtons(control.Controls, bEnable);
            }
        }

        /// <summary>
        /// Enter in a field that is not a button or a multi-line text box moves to the next field,
        /// as Tab does; keyData then reads Tab.
        /// </summary>
        public static void TabOrEnter(Control.ControlCollection controls, ref Keys keyData)
        {
            if (keyData != Keys.Enter || controls.Owner == null)
                return;
            ContainerControl container = controls.Owner as ContainerControl;
            Control active = container != null ? container.ActiveControl : null;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            if (active == null || active is ButtonBase || (active is TextBoxBase && ((TextBoxBase)active).Multiline))
                return;
            controls.Owner.SelectNextControl(active, true, true, true, true);
            keyData = Keys.Tab;
        }
    }

    /// <summary>
    /// Drops the key-up of Tab, so that a Tab that closed one window doesn't act on the window under it.
    /// </summary>
    public class TabUpMessageFilter : IMessageFilter
    {
        private const int WM_KEYUP = 0x0101;

        public bool PreFilterMessage(ref Message m)
        {
            return m.Msg == WM_KEYUP && (Keys)(int)m.WParam == Keys.Tab;
        }
    }
}
