// Stand-in for DevExpress.XtraEditors.Repository: RepositoryItem, RepositoryItemTextEdit,
// RepositoryItemButtonEdit, RepositoryItemImageComboBox, RepositoryItemCheckEdit. A repository item
// describes a column's editor; the grid paints cells from it and copies it for each editor it opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>Raised (sender: the editor) when an editor of this item closes.</summary>
        public event EventHandler Leave;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>A copy for one editor; it shares the event handlers of this item.</summary>
        internal virtual RepositoryItem CreateCopy()
        {
            return (RepositoryItem)MemberwiseClone();
        }

        internal virtual BaseEdit CreateEditor()
        {
            return new BaseEdit(this, false);
        }

        internal virtual BaseEditViewInfo CreateViewInfo()
        {
            return new BaseEditViewInfo(this);
        }

        internal virtual string GetDisplayText(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>A left click on the editor at point (editor coordinates).</summary>
        internal virtual void OnEditorMouseDown(BaseEdit editor, Point point)
        {
        }

        internal virtual void RaiseEditValueChanged(BaseEdit editor)
        {
        }

        internal void RaiseLeave(BaseEdit editor)
        {
            Leave?.Invoke(editor, EventArgs.Empty);
        }
    }

    /// <summary>Text edited in place in a TextBox.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool ValidateOnEnterKey { get; set; }
        public ContextMenu ContextMenu { get; set; }

        internal override BaseEdit CreateEditor()
        {
            return new BaseEdit(this, true);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private EditorButtonCollection mButtons = new EditorButtonCollection();

        public EditorButtonCollection Buttons
        {
            get { return mButtons; }
        }

        public TextEditStyles TextEditStyle { get; set; }

        /// <summary>Raised (sender: the editor) when an enabled button is clicked.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal override RepositoryItem CreateCopy()
        {
            var copy = (RepositoryItemButtonEdit)base.CreateCopy();
            copy.mButtons = new EditorButtonCollection();
            foreach (EditorButton button in mButtons)
            {
                copy.mButtons.Add(button.Copy());
            }
            return copy;
        }

        internal override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }

        internal override BaseEditViewInfo CreateViewInfo()
        {
            return new ButtonEditViewInfo(this);
        }

        internal override void OnEditorMouseDown(BaseEdit editor, Point point)
        {
            var viewInfo = new ButtonEditViewInfo(this) { Bounds = editor.ClientRectangle };
            viewInfo.CalcViewInfo(null);
            foreach (EditorButtonObjectInfoArgs button in viewInfo.RightButtons)
            {
                if (button.Bounds.Contains(point) && button.Button.Enabled)
                {
                    ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button.Button));
                    return;
                }
            }
        }
    }

    /// <summary>A choice among items; a cell shows the Description of the item whose Value it holds.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public object SmallImages { get; set; }

        /// <summary>Raised (sender: the editor) when the editor's value changes to another item.</summary>
        public event EventHandler SelectedIndexChanged;

        internal override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = Items.Find(candidate => ValueHelper.AreEqual(candidate.Value, value));
            return (item != null) ? item.Description : Convert.ToString(value);
        }

        /// <summary>Drops the item list down below the editor; choosing an item sets EditValue.</summary>
        internal override void OnEditorMouseDown(BaseEdit editor, Point point)
        {
            var menu = new ContextMenuStrip { Font = editor.Font };
            editor.Disposed += (sender, e) => menu.Dispose();
            foreach (ImageComboBoxItem item in Items)
            {
                var menuItem = new ToolStripMenuItem(item.Description) { Checked = ValueHelper.AreEqual(item.Value, editor.EditValue) };
                menuItem.Click += (sender, e) => editor.EditValue = item.Value;
                menu.Items.Add(menuItem);
            }
            menu.Show(editor, new Point(0, editor.Height));
        }

        internal override void RaiseEditValueChanged(BaseEdit editor)
        {
            SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        }
    }

    /// <summary>A check box; a click toggles a bool value.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        /// <summary>Raised (sender: the editor) when the editor's value is toggled.</summary>
        public event EventHandler CheckedChanged;

        internal override BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo(this);
        }

        internal override void OnEditorMouseDown(BaseEdit editor, Point point)
        {
            editor.EditValue = !(editor.EditValue is bool && (bool)editor.EditValue);
        }

        internal override void RaiseEditValueChanged(BaseEdit editor)
        {
            CheckedChanged?.Invoke(editor, EventArgs.Empty);
        }
    }
}
