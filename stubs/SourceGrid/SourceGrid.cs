// Stand-in for SourceGrid, the grid control (no package of it is served): only the members that
// TelriNo calls. The grid is a DataGridView in virtual mode over rows of cells. Row 0 (FixedRows)
// holds the column headers and stays put; a typed value is converted to the type of the cell's
// editor (text that does not convert is refused and the old value stays), stored as the cell's
// Value, and each controller added to the grid is told, OnValueChanging then OnValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    public enum CellOptimizeMode
    {
        ForRows = 1,
    }

    public enum GridSelectionMode
    {
        Row = 1,
    }

    [Flags]
    public enum EditableMode
    {
        None = 0,
        Focus = 1,
        SingleClick = 2,
        DoubleClick = 4,
        AnyKey = 8,
        Default = DoubleClick | AnyKey,
    }

    /// <summary>The grid and cell that an event is about.</summary>
    public struct CellContext
    {
    }

    public class ValueChangeEventArgs : EventArgs
    {
    }

    public class RowsCollection
    {
        private readonly Grid grid;

        internal RowsCollection(Grid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.rows.Count; }
        }

        public void Insert(int index)
        {
            grid.rows.Insert(index, new Cells.ICell[grid.ColumnsCount]);
            grid.Refill();
        }

        public void Remove(int index)
        {
            grid.rows.RemoveAt(index);
            grid.Refill();
        }
    }

    public class Grid : UserControl
    {
        internal readonly List<Cells.ICell[]> rows = new List<Cells.ICell[]>();
        private readonly DataGridView view = new DataGridView();
        private int columnsCount;
        private int fixedRows;

        public Grid()
        {
            Rows = new RowsCollection(this);
            Controller = new Cells.Controllers.ControllerContainer();
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.RowHeadersVisible = false;
            view.ColumnHeadersVisible = false;
            view.BackgroundColor = SystemColors.Window;
            view.CellValueNeeded += (s, e) => e.Value = CellAt(e.RowIndex, e.ColumnIndex)?.Value;
            view.CellBeginEdit += (s, e) => e.Cancel = !Editable(CellAt(e.RowIndex, e.ColumnIndex));
            view.CellValuePushed += (s, e) => Edit(e.RowIndex, e.ColumnIndex, e.Value);
            Controls.Add(view);
        }

        /// <summary>
        /// EnableSort and SelectionMode are only stored here: clicking a header does not sort, and
        /// selection stays the DataGridView's cell selection. In SourceGrid these turn on sorting
        /// by header and whole-row selection.
        /// </summary>
        public bool EnableSort { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public GridSelectionMode SelectionMode { get; set; }
        public string ToolTipText { get; set; }
        public RowsCollection Rows { get; }
        public Cells.Controllers.ControllerContainer Controller { get; }

        public new BorderStyle BorderStyle
        {
            get { return view.BorderStyle; }
            set { view.BorderStyle = value; }
        }

        public int ColumnsCount
        {
            get { return columnsCount; }
            set
            {
                columnsCount = value;
                for (int i = 0; i < rows.Count; i++)
                {
                    Cells.ICell[] row = rows[i];
                    Array.Resize(ref row, value);
                    rows[i] = row;
                }
                Refill();
            }
        }

        /// <summary>The first rows, the headers, stay in view when the grid scrolls.</summary>
        public int FixedRows
        {
            get { return fixedRows; }
            set
            {
                fixedRows = value;
                Refill();
            }
        }

        public int RowsCount
        {
            get { return rows.Count; }
        }

        public Cells.ICell this[int row, int column]
        {
            get { return rows[row][column]; }
            set
            {
                rows[row][column] = value;
                view.InvalidateCell(column, row);
            }
        }

        public void AutoSizeCells()
        {
            view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            view.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        internal void Refill()
        {
            if (view.ColumnCount != columnsCount)
                view.ColumnCount = columnsCount;
            view.RowCount = rows.Count;
            for (int i = 0; i < rows.Count; i++)
            {
                DataGridViewRow row = view.Rows[i];
                row.Frozen = i < fixedRows;
                row.DefaultCellStyle.BackColor = i < fixedRows ? SystemColors.Control : SystemColors.Window;
                row.DefaultCellStyle.Font = i < fixedRows ? new Font(Font, FontStyle.Bold) : null;
            }
            view.Invalidate();
        }

        private Cells.ICell CellAt(int row, int column)
        {
            return row >= 0 && row < rows.Count && column >= 0 && column < rows[row].Length ? rows[row][column] : null;
        }

        private static bool Editable(Cells.ICell cell)
        {
            // Any mode other than None allows editing here, begun however the DataGridView begins
            // it. SourceGrid starts editing only on the triggers that the flags name: focus,
            // single click, double click or any key.
            return cell is Cells.Cell c && c.Editor != null && c.Editor.EditableMode != EditableMode.None;
        }

        /// <summary>What a user typed into a cell; refused unless it converts to the editor's type.</summary>
        private void Edit(int row, int column, object typed)
        {
            Cells.Cell cell = CellAt(row, column) as Cells.Cell;
            if (!Editable(cell))
                return;
            object value;
            if (!cell.Editor.TryConvert(typed, out value))
            {
                view.InvalidateCell(column, row);
                return;
            }
            // CellContext and ValueChangeEventArgs carry nothing here, so a controller cannot
            // learn which cell changed or its old and new values. SourceGrid passes the grid,
            // position and cell in the context, and the old and new values in the arguments.
            CellContext context = new CellContext();
            foreach (Cells.Controllers.ControllerBase controller in Controller.Controllers)
                controller.OnValueChanging(context, new ValueChangeEventArgs());
            cell.Value = value;
            foreach (Cells.Controllers.ControllerBase controller in Controller.Controllers)
                controller.OnValueChanged(context, EventArgs.Empty);
        }
    }
}

namespace SourceGrid.Cells
{
    public interface ICell
    {
        object Value { get; set; }
    }

    public class Cell : ICell
    {
        public Cell(object value)
        {
            Value = value;
        }

        public Cell(object value, Editors.EditorBase editor)
        {
            Value = value;
            Editor = editor;
        }

        public Cell(object value, Type type)
        {
            Value = value;
            Editor = Editors.Factory.Create(type);
        }

        public Editors.EditorBase Editor { get; set; }
        public virtual object Value { get; set; }
    }

    /// <summary>A column's header; it is not edited.</summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value) : base(value)
        {
        }
    }
}

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
        public EditorBase(Type valueType)
        {
            ValueType = valueType;
        }

        public Type ValueType { get; }
        public EditableMode EditableMode { get; set; } = EditableMode.Default;

        /// <summary>Converts typed text to the editor's type.</summary>
        public virtual bool TryConvert(object typed, out object value)
        {
            value = typed;
            if (typed == null || ValueType == null || ValueType.IsInstanceOfType(typed))
                return true;
            try
            {
                value = TypeDescriptor.GetConverter(ValueType).ConvertFrom(typed.ToString().Trim());
                return true;
            }
            catch (Exception)
            {
                value = null;
                return false;
            }
        }
    }

    public class TextBox : EditorBase
    {
        public TextBox(Type valueType) : base(valueType)
        {
        }
    }

    public class ComboBox : EditorBase
    {
        public ComboBox(Type valueType) : base(valueType)
        {
        }

        /// <summary>
        /// The values are kept but never shown, and the cell is edited as plain text. SourceGrid's
        /// ComboBox editor offers them in a drop-down list.
        /// </summary>
        public System.Collections.ICollection StandardValues { get; set; }
    }

    public static class Factory
    {
        public static EditorBase Create(Type type)
        {
            // Every type gets a text editor here. SourceGrid's factory picks an editor by type,
            // such as a combo box for an enum.
            return new TextBox(type);
        }
    }
}

namespace SourceGrid.Cells.Controllers
{
    public class ControllerBase
    {
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        public virtual void OnValueChanged(CellContext sender, EventArgs e)
        {
        }
    }

    public class ControllerContainer
    {
        internal readonly List<ControllerBase> Controllers = new List<ControllerBase>();

        public void AddController(ControllerBase controller)
        {
            Controllers.Add(controller);
        }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>How a cell is drawn; the stand-in draws every cell the DataGridView's way.</summary>
    public interface IView
    {
    }
}
