// Stand-in for DevExpress.XtraGrid.Views.Grid: GridView, its option classes and DrawFocusRectStyle.
// A plain grid view: rows sorted by SortInfo, the first GroupCount sort columns group them, cells
// drawn with WinForms drawing (CustomDrawCell may change them), in-place editors, keyboard and
// mouse navigation. Data row handles are 0..DataRowCount-1 in display order; group row handles
// are -1, -2, ... in display order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class GridView : BaseView, ISupportInitialize
    {
        private const int GroupIndent = 16;
        private static readonly Color FocusedRowColor = Color.FromArgb(204, 228, 247);
        private static readonly Color EvenRowColor = Color.FromArgb(244, 244, 244);

        private readonly List<object> mRows = new List<object>();
        private readonly List<GroupRow> mGroups = new List<GroupRow>();
        private readonly List<int> mVisibleRows = new List<int>();
        private readonly HashSet<string> mExpandedGroups = new HashSet<string>();
        private GridControl mGridControl;
        private GridColumn mFocusedColumn;
        private int mFocusedRowHandle = GridControl.InvalidRowHandle;
        private int mSelectedRowHandle = GridControl.InvalidRowHandle;
        private int mGroupCount;
        private int mTopRowIndex;
        private int mLockCount;
        private bool mInitializing;
        private bool mDataChanged;
        private object mEditRow;
        private GridColumn mEditColumn;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }

        /// <summary>Kept for the callers; focus never follows a currency manager here.</summary>
        public bool DisableCurrencyManager { get; set; }

        public GridControl GridControl
        {
            get { return mGridControl; }
            set
            {
                mGridControl = value;
                if (value != null && value.MainView != this)
                {
                    value.MainView = this;
                }
                RefreshData();
            }
        }

        /// <summary>Number of leading SortInfo columns that group the rows.</summary>
        public int GroupCount
        {
            get { return mGroupCount; }
            set
            {
                mGroupCount = value;
                RefreshData();
            }
        }

        /// <summary>The open in-place editor, or null.</summary>
        public BaseEdit ActiveEditor { get; private set; }

        /// <summary>Visible rows, group rows included.</summary>
        public int RowCount
        {
            get { return mVisibleRows.Count; }
        }

        public int DataRowCount
        {
            get { return mRows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return mFocusedRowHandle; }
            set
            {
                if (value == mFocusedRowHandle || (value != GridControl.InvalidRowHandle && !IsDataRow(value) && !IsGroupRow(value)))
                {
                    return;
                }
                CloseEditor();
                for (int parent = GetParentRowHandle(value); IsGroupRow(parent); parent = GetParentRowHandle(parent))
                {
                    mExpandedGroups.Add(mGroups[-1 - parent].Key);
                }
                UpdateVisibleRows();
                ChangeFocusedRow(value, false);
                LayoutChanged();
            }
        }

        public GridColumn FocusedColumn
        {
            get { return mFocusedColumn; }
            set
            {
                if (value == mFocusedColumn)
                {
                    return;
                }
                CloseEditor();
                mFocusedColumn = value;
                Invalidate();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs());
            }
        }

        private int GroupLevels
        {
            get { return Math.Min(mGroupCount, SortInfo.Count); }
        }

        private int HeaderHeight
        {
            get { return mGridControl.Font.Height + 8; }
        }

        private int RowHeight
        {
            get { return Math.Max(mGridControl.Font.Height + 8, 22); }
        }

        private int PageRows
        {
            get { return Math.Max(1, (mGridControl.ClientSize.Height - HeaderHeight) / RowHeight); }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>Raised before an editor opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler ShowingEditor;

        public event EventHandler ShownEditor;

        /// <summary>Keys pressed in the grid, before the grid's own navigation (arrows).</summary>
        public event KeyEventHandler KeyDown;

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            RefreshData();
        }

        public void BeginUpdate()
        {
            mLockCount++;
        }

        public void EndUpdate()
        {
            if (mLockCount > 0 && --mLockCount == 0)
            {
                if (mDataChanged)
                {
                    RefreshData();
                }
                Invalidate();
            }
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -1 - rowHandle < mGroups.Count;
        }

        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return (rowVisibleIndex >= 0 && rowVisibleIndex < mVisibleRows.Count) ? mVisibleRows[rowVisibleIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>The row object; a group row yields its first data row.</summary>
        public object GetRow(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                return mRows[mGroups[-1 - rowHandle].Start];
            }
            return IsDataRow(rowHandle) ? mRows[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return (column != null) ? ValueHelper.GetValue(GetRow(rowHandle), column.FieldName) : null;
        }

        /// <summary>The group row holding the row, or InvalidRowHandle.</summary>
        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                return mGroups[-1 - rowHandle].Parent;
            }
            if (IsDataRow(rowHandle))
            {
                int index = mGroups.FindIndex(group => group.Level == GroupLevels - 1 && group.Start <= rowHandle && rowHandle < group.End);
                if (index >= 0)
                {
                    return -1 - index;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        public bool GetRowExpanded(int rowHandle)
        {
            return IsGroupRow(rowHandle) && mExpandedGroups.Contains(mGroups[-1 - rowHandle].Key);
        }

        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            if (!IsGroupRow(rowHandle))
            {
                return;
            }
            if (expanded)
            {
                mExpandedGroups.Add(mGroups[-1 - rowHandle].Key);
            }
            else
            {
                mExpandedGroups.Remove(mGroups[-1 - rowHandle].Key);
            }
            GroupsChanged();
        }

        public void ExpandGroupRow(int rowHandle)
        {
            SetRowExpanded(rowHandle, true);
        }

        public void CollapseGroupRow(int rowHandle)
        {
            SetRowExpanded(rowHandle, false);
        }

        public void CollapseAllGroups()
        {
            mExpandedGroups.Clear();
            GroupsChanged();
        }

        /// <summary>Marks the row selected (drawn highlighted) until the focus moves.</summary>
        public void SelectRow(int rowHandle)
        {
            mSelectedRowHandle = rowHandle;
            Invalidate();
        }

        /// <summary>Posts the open editor's value and redraws the rows.</summary>
        public void UpdateCurrentRow()
        {
            PostEditor();
            Invalidate();
        }

        /// <summary>Opens the editor of the focused cell unless ShowingEditor cancels it.</summary>
        public void ShowEditor()
        {
            GridColumn column = mFocusedColumn;
            int rowHandle = mFocusedRowHandle;
            if (ActiveEditor != null || mGridControl == null || column == null || column.ColumnEdit == null || !IsDataRow(rowHandle)
                || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
            {
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            Rectangle bounds = GetCellBounds(rowHandle, column);
            if (args.Cancel || bounds.IsEmpty)
            {
                return;
            }
            BaseEdit editor = column.ColumnEdit.CreateCopy().CreateEditor();
            editor.SetEditValue(GetRowCellValue(rowHandle, column));
            editor.Bounds = Rectangle.Inflate(bounds, -1, -1);
            editor.View = this;
            mEditRow = mRows[rowHandle];
            mEditColumn = column;
            ActiveEditor = editor;
            mGridControl.Controls.Add(editor);
            ShownEditor?.Invoke(this, EventArgs.Empty);
            editor.Invalidate();
            editor.FocusText();
        }

        /// <summary>Writes the open editor's value into the row object's property.</summary>
        public void PostEditor()
        {
            if (ActiveEditor != null)
            {
                ValueHelper.SetValue(mEditRow, mEditColumn.FieldName, ActiveEditor.EditValue);
                Invalidate();
            }
        }

        /// <summary>Posts the editor's value and closes the editor.</summary>
        public void CloseEditor()
        {
            PostEditor();
            HideEditor();
        }

        /// <summary>Closes the editor without posting; raises the item's Leave.</summary>
        internal void HideEditor()
        {
            BaseEdit editor = ActiveEditor;
            if (editor == null)
            {
                return;
            }
            ActiveEditor = null;
            editor.View = null;
            mEditRow = null;
            mEditColumn = null;
            mGridControl.Controls.Remove(editor);
            editor.Properties.RaiseLeave(editor);
            // Disposed later: the editor may be closing from one of its own event handlers.
            if (mGridControl.IsHandleCreated)
            {
                mGridControl.BeginInvoke(new MethodInvoker(editor.Dispose));
            }
            else
            {
                editor.Dispose();
            }
            Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hitInfo = new GridHitInfo();
            if (mGridControl == null || point.X < 0 || point.Y < 0 || point.X >= DataWidth)
            {
                return hitInfo;
            }
            GridColumn column = ColumnLayout().Where(c => c.X <= point.X && point.X < c.X + c.Width).Select(c => c.Column).FirstOrDefault();
            if (point.Y < HeaderHeight)
            {
                hitInfo.HitTest = GridHitTest.Column;
                hitInfo.Column = column;
                return hitInfo;
            }
            int visibleIndex = mTopRowIndex + (point.Y - HeaderHeight) / RowHeight;
            if (visibleIndex >= mVisibleRows.Count)
            {
                hitInfo.HitTest = GridHitTest.EmptyRow;
                return hitInfo;
            }
            hitInfo.RowHandle = mVisibleRows[visibleIndex];
            if (IsGroupRow(hitInfo.RowHandle))
            {
                int glyphX = mGroups[-1 - hitInfo.RowHandle].Level * GroupIndent;
                hitInfo.HitTest = (point.X >= glyphX && point.X < glyphX + GroupIndent) ? GridHitTest.RowGroupButton : GridHitTest.Row;
            }
            else
            {
                hitInfo.Column = column;
                hitInfo.HitTest = (column != null) ? GridHitTest.RowCell : GridHitTest.Row;
            }
            return hitInfo;
        }

        /// <summary>
        /// Stand-in helper (for tests): the cell's rectangle in GridControl client coordinates, or
        /// Rectangle.Empty if the cell is not on screen.
        /// </summary>
        public Rectangle GetCellBounds(int rowHandle, GridColumn column)
        {
            int visibleIndex = mVisibleRows.IndexOf(rowHandle);
            if (mGridControl == null || column == null || !IsDataRow(rowHandle) || visibleIndex < mTopRowIndex || visibleIndex >= mTopRowIndex + PageRows)
            {
                return Rectangle.Empty;
            }
            int y = HeaderHeight + (visibleIndex - mTopRowIndex) * RowHeight;
            return ColumnLayout().Where(c => c.Column == column).Select(c => new Rectangle(c.X, y, c.Width, RowHeight)).FirstOrDefault();
        }

        /// <summary>
        /// Reads the rows from the grid's data source again, keeping the focused row. As in the real
        /// grid, rows added or removed regroup a grouped view: its groups start collapsed and the
        /// focus goes to the first row (callers keep what they need across the change).
        /// </summary>
        internal void RefreshData()
        {
            if (mLockCount > 0 || mInitializing)
            {
                mDataChanged = true;
                return;
            }
            mDataChanged = false;
            int previous = mFocusedRowHandle;
            object focusedRow = GetRow(previous);
            string focusedGroup = IsGroupRow(previous) ? mGroups[-1 - previous].Key : null;
            var oldRows = new HashSet<object>(mRows);

            mRows.Clear();
            mGroups.Clear();
            if (mGridControl?.List != null)
            {
                mRows.AddRange(Sort(mGridControl.List.Cast<object>()));
            }
            if (GroupLevels > 0 && !oldRows.SetEquals(mRows))
            {
                mExpandedGroups.Clear();
                previous = GridControl.InvalidRowHandle;
                focusedRow = null;
                focusedGroup = null;
            }
            BuildGroups(0, 0, mRows.Count, GridControl.InvalidRowHandle, "");
            UpdateVisibleRows();

            if (ActiveEditor != null && !mRows.Contains(mEditRow))
            {
                HideEditor();
            }
            int handle = GridControl.InvalidRowHandle;
            if (focusedGroup != null && mGroups.Any(group => group.Key == focusedGroup))
            {
                handle = -1 - mGroups.FindIndex(group => group.Key == focusedGroup);
            }
            else if (focusedGroup == null && focusedRow != null && mRows.Contains(focusedRow))
            {
                handle = mRows.IndexOf(focusedRow);
            }
            else if (mVisibleRows.Count > 0)
            {
                handle = (previous >= 0) ? Math.Min(previous, mRows.Count - 1) : IsGroupRow(previous) ? previous : mVisibleRows[0];
            }
            ChangeFocusedRow(VisibleAncestor(handle), GetRow(VisibleAncestor(handle)) != focusedRow);
            LayoutChanged();
        }

        /// <summary>Scroll position, scroll bar and editor place after a change of size or rows.</summary>
        internal void LayoutChanged()
        {
            if (mGridControl == null)
            {
                return;
            }
            mTopRowIndex = Math.Max(0, Math.Min(mTopRowIndex, mVisibleRows.Count - PageRows));
            mGridControl.UpdateScrollBar(mVisibleRows.Count, PageRows, mTopRowIndex);
            if (ActiveEditor != null)
            {
                Rectangle bounds = GetCellBounds(mRows.IndexOf(mEditRow), mEditColumn);
                if (bounds.IsEmpty)
                {
                    CloseEditor();
                }
                else
                {
                    ActiveEditor.Bounds = Rectangle.Inflate(bounds, -1, -1);
                }
            }
            Invalidate();
        }

        internal void ScrollTo(int topRowIndex)
        {
            mTopRowIndex = topRowIndex;
            LayoutChanged();
        }

        internal void ScrollBy(int rows)
        {
            ScrollTo(mTopRowIndex + rows);
        }

        /// <summary>A click focuses the row and cell, toggles a group on its glyph, and opens and clicks the editor.</summary>
        internal void OnMouseDown(MouseEventArgs e)
        {
            GridHitInfo hitInfo = CalcHitInfo(e.Location);
            int rowHandle = hitInfo.RowHandle;
            if (rowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }
            if (IsGroupRow(rowHandle))
            {
                FocusedRowHandle = rowHandle;
                if (e.Button == MouseButtons.Left && (hitInfo.HitTest == GridHitTest.RowGroupButton || e.Clicks > 1))
                {
                    SetRowExpanded(rowHandle, !GetRowExpanded(rowHandle));
                }
                return;
            }
            bool wasFocused = rowHandle == mFocusedRowHandle && hitInfo.Column == mFocusedColumn;
            FocusedRowHandle = rowHandle;
            if (hitInfo.Column == null || !hitInfo.Column.OptionsColumn.AllowFocus)
            {
                return;
            }
            FocusedColumn = hitInfo.Column;
            EditorShowMode showMode = OptionsBehavior.EditorShowMode;
            if (e.Button != MouseButtons.Left || (showMode == EditorShowMode.Click && !wasFocused))
            {
                return;
            }
            ShowEditor();
            BaseEdit editor = ActiveEditor;
            editor?.Properties.OnEditorMouseDown(editor, new Point(e.X - editor.Left, e.Y - editor.Top));
        }

        internal void OnKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
            if (e.Handled)
            {
                return;
            }
            int index = mVisibleRows.IndexOf(mFocusedRowHandle);
            switch (e.KeyCode)
            {
                case Keys.Up:
                    FocusedRowHandle = GetVisibleRowHandle(Math.Max(0, index - 1));
                    break;
                case Keys.Down:
                    FocusedRowHandle = GetVisibleRowHandle(Math.Min(mVisibleRows.Count - 1, index + 1));
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (IsGroupRow(mFocusedRowHandle))
                    {
                        SetRowExpanded(mFocusedRowHandle, e.KeyCode == Keys.Right);
                    }
                    else
                    {
                        List<GridColumn> columns = ColumnLayout().Select(c => c.Column).Where(c => c.OptionsColumn.AllowFocus).ToList();
                        int column = columns.IndexOf(mFocusedColumn) + ((e.KeyCode == Keys.Right) ? 1 : -1);
                        if (column >= 0 && column < columns.Count)
                        {
                            FocusedColumn = columns[column];
                        }
                    }
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        internal void Draw(Graphics g)
        {
            Font font = mGridControl.Font;
            int width = DataWidth;
            g.Clear(SystemColors.Window);
            List<(GridColumn Column, int X, int Width)> layout = ColumnLayout();
            g.FillRectangle(SystemBrushes.Control, 0, 0, width, HeaderHeight);
            foreach ((GridColumn column, int x, int columnWidth) in layout)
            {
                var bounds = new Rectangle(x, 0, columnWidth, HeaderHeight);
                ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                HorzAlignment alignment = column.AppearanceHeader.TextOptions.HAlignment;
                TextFormatFlags flags = (alignment == HorzAlignment.Center) ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                string caption = column.OptionsColumn.ShowCaption ? (string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption) : "";
                TextRenderer.DrawText(g, caption, font, Rectangle.Inflate(bounds, -3, 0), SystemColors.ControlText, flags | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            for (int i = mTopRowIndex; i < mVisibleRows.Count && i < mTopRowIndex + PageRows + 1; i++)
            {
                int rowHandle = mVisibleRows[i];
                var rowBounds = new Rectangle(0, HeaderHeight + (i - mTopRowIndex) * RowHeight, width, RowHeight);
                bool highlighted = rowHandle == mFocusedRowHandle || rowHandle == mSelectedRowHandle;
                if (IsGroupRow(rowHandle))
                {
                    DrawGroupRow(g, font, rowHandle, rowBounds, highlighted);
                }
                else
                {
                    DrawDataRow(g, font, rowHandle, rowBounds, highlighted, layout);
                }
                g.DrawLine(SystemPens.ControlLight, rowBounds.Left, rowBounds.Bottom - 1, rowBounds.Right, rowBounds.Bottom - 1);
            }
        }

        private int DataWidth
        {
            get { return mGridControl.ClientSize.Width - mGridControl.ScrollBarWidth; }
        }

        private bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < mRows.Count;
        }

        private void Invalidate()
        {
            mGridControl?.Invalidate();
        }

        private void ChangeFocusedRow(int rowHandle, bool rowObjectChanged)
        {
            int previous = mFocusedRowHandle;
            mFocusedRowHandle = rowHandle;
            mSelectedRowHandle = rowHandle;
            int visibleIndex = mVisibleRows.IndexOf(rowHandle);
            if (visibleIndex >= 0 && mGridControl != null && (visibleIndex < mTopRowIndex || visibleIndex >= mTopRowIndex + PageRows))
            {
                ScrollTo((visibleIndex < mTopRowIndex) ? visibleIndex : visibleIndex - PageRows + 1);
            }
            Invalidate();
            if (previous != rowHandle || rowObjectChanged)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            }
        }

        private IEnumerable<object> Sort(IEnumerable<object> rows)
        {
            IOrderedEnumerable<object> sorted = null;
            IComparer<object> comparer = Comparer<object>.Create(ValueHelper.Compare);
            foreach (GridColumnSortInfo sortInfo in SortInfo.Where(info => info.Column != null && info.SortOrder != ColumnSortOrder.None))
            {
                Func<object, object> key = row => ValueHelper.GetValue(row, sortInfo.Column.FieldName);
                bool descending = sortInfo.SortOrder == ColumnSortOrder.Descending;
                if (sorted == null)
                {
                    sorted = descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer);
                }
                else
                {
                    sorted = descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer);
                }
            }
            return (IEnumerable<object>)sorted ?? rows;
        }

        // Groups the sorted rows start..end-1 by the sort column of this level; groups are listed
        // in display order, each before its subgroups.
        private void BuildGroups(int level, int start, int end, int parent, string parentKey)
        {
            if (level >= GroupLevels)
            {
                return;
            }
            string fieldName = SortInfo[level].Column.FieldName;
            for (int first = start; first < end;)
            {
                object value = ValueHelper.GetValue(mRows[first], fieldName);
                int next = first + 1;
                while (next < end && ValueHelper.Compare(ValueHelper.GetValue(mRows[next], fieldName), value) == 0)
                {
                    next++;
                }
                var group = new GroupRow { Level = level, Value = value, Start = first, End = next, Parent = parent, Key = parentKey + "\u001f" + value };
                mGroups.Add(group);
                BuildGroups(level + 1, first, next, -mGroups.Count, group.Key);
                first = next;
            }
        }

        private void UpdateVisibleRows()
        {
            mVisibleRows.Clear();
            AddVisibleRows(GridControl.InvalidRowHandle, 0, 0, mRows.Count);
        }

        private void AddVisibleRows(int parent, int level, int start, int end)
        {
            if (level >= GroupLevels)
            {
                mVisibleRows.AddRange(Enumerable.Range(start, end - start));
                return;
            }
            for (int i = 0; i < mGroups.Count; i++)
            {
                if (mGroups[i].Parent == parent)
                {
                    mVisibleRows.Add(-1 - i);
                    if (mExpandedGroups.Contains(mGroups[i].Key))
                    {
                        AddVisibleRows(-1 - i, level + 1, mGroups[i].Start, mGroups[i].End);
                    }
                }
            }
        }

        private void GroupsChanged()
        {
            UpdateVisibleRows();
            if (!mVisibleRows.Contains(mFocusedRowHandle))
            {
                CloseEditor();
                ChangeFocusedRow(VisibleAncestor(mFocusedRowHandle), false);
            }
            LayoutChanged();
        }

        private int VisibleAncestor(int rowHandle)
        {
            while (rowHandle != GridControl.InvalidRowHandle && !mVisibleRows.Contains(rowHandle))
            {
                rowHandle = GetParentRowHandle(rowHandle);
            }
            return rowHandle;
        }

        // The shown columns (VisibleIndex set, not grouped) with their x and width; with
        // ColumnAutoWidth the columns that are not FixedWidth share the remaining width.
        private List<(GridColumn Column, int X, int Width)> ColumnLayout()
        {
            List<GridColumn> columns = Columns
                .Where(column => column.VisibleIndex >= 0 && !SortInfo.Take(GroupLevels).Any(info => info.Column == column))
                .OrderBy(column => column.VisibleIndex)
                .ToList();
            int x = GroupLevels * GroupIndent;
            int fixedWidth = columns.Where(column => !Stretches(column)).Sum(column => column.Width);
            int stretchedWidth = columns.Where(Stretches).Sum(column => column.Width);
            int free = DataWidth - x - fixedWidth;
            var layout = new List<(GridColumn Column, int X, int Width)>();
            foreach (GridColumn column in columns)
            {
                int width = (Stretches(column) && stretchedWidth > 0) ? Math.Max(column.MinWidth, free * column.Width / stretchedWidth) : column.Width;
                layout.Add((column, x, width));
                x += width;
            }
            return layout;
        }

        private bool Stretches(GridColumn column)
        {
            return OptionsView.ColumnAutoWidth && !column.OptionsColumn.FixedWidth;
        }

        private bool ShowsButtons(GridColumn column, int rowHandle)
        {
            if (!column.OptionsColumn.AllowEdit)
            {
                return false;
            }
            ShowButtonModeEnum mode = (column.ShowButtonMode != ShowButtonModeEnum.Default) ? column.ShowButtonMode : OptionsView.ShowButtonMode;
            switch (mode)
            {
                case ShowButtonModeEnum.ShowAlways:
                    return true;
                case ShowButtonModeEnum.ShowOnlyInEditor:
                    return false;
                default:
                    return rowHandle == mFocusedRowHandle && column == mFocusedColumn;
            }
        }

        private void DrawGroupRow(Graphics g, Font font, int rowHandle, Rectangle bounds, bool highlighted)
        {
            GroupRow group = mGroups[-1 - rowHandle];
            using (var brush = new SolidBrush(highlighted ? FocusedRowColor : SystemColors.Control))
            {
                g.FillRectangle(brush, bounds);
            }
            var glyph = new Rectangle(group.Level * GroupIndent + 4, bounds.Y + (bounds.Height - 8) / 2, 8, 8);
            g.FillRectangle(SystemBrushes.Window, glyph);
            g.DrawRectangle(SystemPens.ControlDarkDark, glyph);
            g.DrawLine(SystemPens.ControlText, glyph.Left + 2, glyph.Top + 4, glyph.Right - 2, glyph.Top + 4);
            if (!GetRowExpanded(rowHandle))
            {
                g.DrawLine(SystemPens.ControlText, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
            }
            GridColumn column = SortInfo[group.Level].Column;
            string text = column.GetDisplayText(group.Value);
            if (!string.IsNullOrEmpty(column.Caption))
            {
                text = column.Caption + ": " + text;
            }
            int textX = (group.Level + 1) * GroupIndent + 2;
            TextRenderer.DrawText(g, text, font, new Rectangle(textX, bounds.Y, bounds.Width - textX, bounds.Height), SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void DrawDataRow(Graphics g, Font font, int rowHandle, Rectangle bounds, bool highlighted, List<(GridColumn Column, int X, int Width)> layout)
        {
            Color backColor = highlighted ? FocusedRowColor : (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 1) ? EvenRowColor : SystemColors.Window;
            int indent = GroupLevels * GroupIndent;
            using (var brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, indent, bounds.Y, bounds.Width - indent, bounds.Height);
            }
            object row = mRows[rowHandle];
            foreach ((GridColumn column, int x, int width) in layout)
            {
                var cellBounds = new Rectangle(x, bounds.Y, width, bounds.Height);
                object value = ValueHelper.GetValue(row, column.FieldName);
                BaseEditViewInfo viewInfo = (column.ColumnEdit != null) ? column.ColumnEdit.CreateViewInfo() : new BaseEditViewInfo(null);
                viewInfo.Bounds = Rectangle.Inflate(cellBounds, -1, -1);
                viewInfo.EditValue = value;
                viewInfo.DisplayText = column.GetDisplayText(value);
                viewInfo.ShowButtons = ShowsButtons(column, rowHandle);
                viewInfo.CalcViewInfo(g);
                var args = new RowCellCustomDrawEventArgs(rowHandle, column, new GridCellInfo(viewInfo), g, viewInfo.DisplayText);
                CustomDrawCell?.Invoke(this, args);
                viewInfo.DisplayText = args.DisplayText;
                viewInfo.Draw(g, font, SystemColors.WindowText);
                g.DrawLine(SystemPens.ControlLight, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom - 1);
            }
        }

        private sealed class GroupRow
        {
            public int Level;
            public object Value;
            public int Start;
            public int End;
            public int Parent;
            public string Key;
        }
    }
}
