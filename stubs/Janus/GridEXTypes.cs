// Stand-in for the Janus GridEX library: the enums, event arguments, delegates and small settings
// objects the suite's grids use (only the members it calls).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }
    public enum TriState { Empty, True, False }
    public enum VisualStyle { Office2003, VS2005, Office2007 }
    public enum SortOrder { Ascending, Descending }
    public enum RowType { Record, GroupHeader }
    public enum ColumnType { Text, ImageAndText }
    public enum EditType { NoEdit, TextBox, CalendarCombo, DropDownList }
    public enum TextAlignment { Near, Center, Far }
    public enum CellLayoutMode { Default, UseColumnSets }
    public enum FilterMode { None, Automatic }
    public enum ScrollBars { Both, None }
    public enum HideSelection { Highlight }
    public enum GroupTotals { Never, AllGroupsBottom }
    public enum EnterKeyBehavior { None, NextCell }
    public enum TabKeyBehavior { ControlNavigation, NextCell }
    public enum ButtonAppearance { Regular }

    public enum GridEXBuiltInText
    {
        AddNewRecord, AscendingSort, ColumnsChooser, DecorationFormatCaption, DeleteRecord, DescendingSort,
        Empty, Equals, FilterEditorCaption, Greater, GreaterOrEqual, GroupByBoxCaption, InvalidDate,
        InvalidFormatExpression, InvalidNumber, Like, Lesser, LesserOrEqual, NewRecordRow,
        NoneOfTheAboveOption, NotEqual, NotLike, RecordNavigator
    }

    /// <summary>The grid's texts by key; the record navigator's text is "label|of".</summary>
    public class GridEXBuiltInTexts
    {
        private readonly Dictionary<GridEXBuiltInText, string> m_Texts = new Dictionary<GridEXBuiltInText, string>();
        private readonly GridEX m_Owner;

        internal GridEXBuiltInTexts(GridEX owner)
        {
            m_Owner = owner;
            m_Texts[GridEXBuiltInText.RecordNavigator] = "Record:|of";
            m_Texts[GridEXBuiltInText.GroupByBoxCaption] = "Group by:";
        }

        public string this[GridEXBuiltInText key]
        {
            get { string s; return m_Texts.TryGetValue(key, out s) ? s : key.ToString(); }
            set { m_Texts[key] = value; m_Owner.UpdateBars(); }
        }
    }

    /// <summary>Colours, boldness and alignment for cells or headers.</summary>
    public class GridEXFormatStyle
    {
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private TriState m_FontBold = TriState.Empty;
        private TextAlignment m_Alignment = TextAlignment.Near;
        internal Action Changed;

        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; Notify(); } }
        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; Notify(); } }
        public TriState FontBold { get { return m_FontBold; } set { m_FontBold = value; Notify(); } }
        public TextAlignment TextAlignment { get { return m_Alignment; } set { m_Alignment = value; Notify(); } }

        private void Notify()
        {
            if (Changed != null)
                Changed();
        }
    }

    /// <summary>Looks of the cell editors (kept, not drawn).</summary>
    public class GridEXEditorsStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    /// <summary>A layout given in the designer (kept, not applied).</summary>
    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        private readonly GridEXRow m_Row;

        public RowLoadEventArgs(GridEXRow row)
        {
            m_Row = row;
        }

        public GridEXRow Row
        {
            get { return m_Row; }
        }
    }

    /// <summary>
    /// These arguments carry only Cancel in this stub, while the Janus classes also tell which
    /// column or column set the action concerns.
    /// </summary>
    public class SizingColumnEventArgs : CancelEventArgs { }
    public class SizingColumnSetEventArgs : CancelEventArgs { }
    public class ColumnActionCancelEventArgs : CancelEventArgs { }
    public class ColumnSetActionCancelEventArgs : CancelEventArgs { }
    public class MovingColumnEventArgs : CancelEventArgs { }

    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void SizingColumnEventHandler(object sender, SizingColumnEventArgs e);
    public delegate void SizingColumnSetEventHandler(object sender, SizingColumnSetEventArgs e);
    public delegate void ColumnActionCancelEventHandler(object sender, ColumnActionCancelEventArgs e);
    public delegate void ColumnSetActionCancelEventHandler(object sender, ColumnSetActionCancelEventArgs e);
    public delegate void MovingColumnEventHandler(object sender, MovingColumnEventArgs e);
}
