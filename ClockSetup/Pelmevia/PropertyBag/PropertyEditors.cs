/*
 * Type converters and drop-down editors that a PropertyGrid uses for PropertyTable properties;
 * PropertySpec attaches them by type name. WtComboStyleConverter takes its fixed list from the
 * table's list loader for the property's name. WtIPEditor edits text in a drop-down box, checks it
 * through WtIPConverter and keeps the old value when the check fails. PelmeviaTimeEditor edits a
 * DateTime with a picker.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelmevia.PropertyBag.UI
{
	/// <summary>
	/// A text property chosen from a list: the list the PropertyTable's list loader gives for the
	/// property (each item shown by its ToString).
	/// </summary>
	public class WtComboStyleConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Being exclusive, the grid offers a drop-down list with no free typing.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			// When the instance is not a PropertyTable, the list stays empty.
			PropertyTable table = context == null ? null : context.Instance as PropertyTable;
			if (table != null && context.PropertyDescriptor != null)
			{
				// Items become strings because the property itself is a string.
				foreach (object item in table.GetList(context.PropertyDescriptor.Name))
					values.Add(item.ToString());
			}
			return new StandardValuesCollection(values);
		}
	}

	/// <summary>An IPv4 address in dotted form ("192.168.1.20"); other text is refused.</summary>
	public class WtIPConverter : StringConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string sValue = value as string;
			if (sValue == null)
				return base.ConvertFrom(context, culture, value);
			sValue = sValue.Trim();
			IPAddress address;
			if (sValue.Split('.').Length != 4 || !IPAddress.TryParse(sValue, out address))
				throw new ArgumentException("'" + sValue + "' is not an IP address (n.n.n.n).");
			return address.ToString();
		}
	}

	/// <summary>Edits an IP address in a drop-down text box; Enter closes it, an invalid address is not taken.</summary>
	public class WtIPEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null
				: (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// Without an editor service the value comes back unchanged.
			if (service == null)
				return value;
			TextBox box = new TextBox();
			box.Text = value as string;
			box.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) service.CloseDropDown(); };
			// This blocks until the drop-down closes, either by Enter or by the user clicking
			// away.
			service.DropDownControl(box);
			try
			{
				return new WtIPConverter().ConvertFrom(box.Text);
			}
			catch (ArgumentException)
			{
				// Invalid text is dropped and the previous value kept.
				return value;
			}
		}
	}

	/// <summary>Edits a clock's date and time in a drop-down date/time picker.</summary>
	public class PelmeviaTimeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null
				: (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			DateTimePicker picker = new DateTimePicker();
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			// Only a DateTime inside the picker's range is loaded, since setting Value outside
			// MinDate–MaxDate throws. Otherwise the picker keeps its starting value.
			if (value is DateTime && (DateTime)value >= picker.MinDate && (DateTime)value <= picker.MaxDate)
				picker.Value = (DateTime)value;
			service.DropDownControl(picker);
			// Whatever the picker shows on closing is returned, so a value that was not a DateTime
			// comes back as the picker's starting time.
			return picker.Value;
		}
	}
}
