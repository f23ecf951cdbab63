// Stand-in for DevComponents.DotNetBar, a commercial WinForms control library that no registry here
// serves. It holds only the members this program uses: the ribbons are plain menu strips, their
// buttons menu items, the Metro form a plain form and the grid a plain DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Default, Square, Rounded }

    public enum eItemAlignment { Near, Far }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eStyle { Office2010Silver, Metro }

    public enum eDotNetBarStyle { StyleManagerControlled, Metro }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
    }

    /// <summary>
    /// Texts of the ribbon's own menus and dialogs; the menu strip has none of them to show.
    /// </summary>
    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>
    /// A menu strip whose Items take the ButtonItems.
    /// </summary>
    public class RibbonControl : MenuStrip
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public Font KeyTipsFont { get; set; }
        public Font CaptionFont { get; set; }
        public Font TabStripFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool CanCustomize { get; set; }
        public bool UseCustomizeDialog { get; set; }
    }

    /// <summary>
    /// A clickable menu item; its SubItems open as a drop-down.
    /// </summary>
    public class BaseItem : ToolStripMenuItem
    {
        public ToolStripItemCollection SubItems => DropDownItems;
        public bool BeginGroup { get; set; }
        public bool AutoExpandOnClick { get; set; }

        public string Tooltip
        {
            get => ToolTipText;
            set => ToolTipText = value;
        }

        /// <summary>
        /// Far puts the item at the right end of the strip.
        /// </summary>
        public eItemAlignment ItemAlignment
        {
            get => Alignment == ToolStripItemAlignment.Right ? eItemAlignment.Far : eItemAlignment.Near;
            set => Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        /// <summary>
        /// A disabled item shows grey text, whatever colour the ribbon gives it.
        /// </summary>
        public override Color ForeColor
        {
            get => Enabled ? base.ForeColor : SystemColors.GrayText;
            set => base.ForeColor = value;
        }

        public void Refresh()
        {
            Invalidate();
        }
    }

    public class ButtonItem : BaseItem
    {
        private Icon icon;

        public Icon Icon
        {
            get => icon;
            set
            {
                icon = value;
                Image = value?.ToBitmap();
            }
        }

        public eButtonStyle ButtonStyle { get; set; }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Color ManagerColorTint { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
    }

    public class MetroShell : RibbonControl
    {
        public string HelpButtonText { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView, ISupportInitialize
    {
        private bool initializing;
        private DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;

        /// <summary>
        /// Held back while the designer adds the columns, since Mono's grid sizes a new column
        /// before the new row has a cell for it.
        /// </summary>
        public new DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => initializing ? autoSizeColumnsMode : base.AutoSizeColumnsMode;
            set
            {
                autoSizeColumnsMode = value;
                if (!initializing)
                    base.AutoSizeColumnsMode = value;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            base.AutoSizeColumnsMode = autoSizeColumnsMode;
        }

        /// <summary>
        /// Raises CellEndEdit for an edit that Escape cancels, as Windows' grid does; Mono's grid
        /// cancels it without the event.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool editing = IsCurrentCellInEditMode;
            bool processed = base.ProcessDataGridViewKey(e);
            if (editing && !IsCurrentCellInEditMode && e.KeyCode == Keys.Escape)
                OnCellEndEdit(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
            return processed;
        }

        /// <summary>
        /// Makes the first cell current when the grid is shown, so that a paste or an import has a
        /// selected cell to start from.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && CurrentCell == null && RowCount > 0 && ColumnCount > 0)
                CurrentCell = this[0, 0];
        }
    }
}
