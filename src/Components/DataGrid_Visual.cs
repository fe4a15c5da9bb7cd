using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace FX_Generator_Components
{
    /// <summary>
    /// Filter settings of an effects-manager grid. Each checked field keeps the rows whose value lies in
    /// [start, finish]; an empty text bound leaves that side of the range open.
    /// </summary>
    public class EMFilter
    {
        /// <summary>True when UpdateDataGrid applies the filter.</summary>
        public bool applyFilter;
        /// <summary>Fields taking part in the filter.</summary>
        public bool typeFilter, caliberFilter, durationFilter, effectDescriptionFilter, refFilter, mfgFilter, visualReferenceFilter;
        /// <summary>Text ranges.</summary>
        public string typeFilterStart = "", typeFilterFinish = "";
        /// <summary>Text ranges.</summary>
        public string effectDescriptionFilterStart = "", effectDescriptionFilterFinish = "";
        /// <summary>Text ranges.</summary>
        public string refFilterStart = "", refFilterFinish = "";
        /// <summary>Text ranges.</summary>
        public string mfgFilterStart = "", mfgFilterFinish = "";
        /// <summary>Text ranges.</summary>
        public string visualReferenceFilterStart = "", visualReferenceFilterFinish = "";
        /// <summary>Number ranges.</summary>
        public int caliberFilterStart, caliberFilterFinish, durationFilterStart, durationFilterFinish;
    }

    /// <summary>
    /// Sort settings of an effects-manager grid: the checked fields, in the order type, caliber, duration,
    /// description, ref, mfg, visual reference.
    /// </summary>
    public class EMSort
    {
        /// <summary>True when UpdateDataGrid applies the sort.</summary>
        public bool applySort;
        /// <summary>Fields taking part in the sort.</summary>
        public bool sortType, sortCaliber, sortDuration, sortEffectDescription, sortRef, sortMfg, sortVisualReference;
    }

    /// <summary>
    /// A grid over one table of a DataSet XML file (effects manager .efx or show .scx).
    /// Every change made through it is written back to the file at once.
    /// </summary>
    public partial class DataGrid_Visual : UserControl
    {
        /// <summary>Column names of the Effects table used by the filter and the sort.</summary>
        private const string COLUMN_TYPE = "TYPE", COLUMN_CALIBER = "CALIBER", COLUMN_DURATION = "DURATION",
            COLUMN_DESCRIPTION = "DESCRIPTION", COLUMN_REF = "REF", COLUMN_MFG = "MFG", COLUMN_VISUALREFERENCE = "VISUALREFERENCE";

        /// <summary>The opened file.</summary>
        public string databaseFilename;
        /// <summary>The form hosting the grid (owner of its messages).</summary>
        public Form parentForm;
        /// <summary>Filter applied by UpdateDataGrid.</summary>
        public EMFilter currentFilter = new EMFilter();
        /// <summary>Sort applied by UpdateDataGrid.</summary>
        public EMSort currentSort = new EMSort();

        private DataSet dataSet;
        private DataTable table;
        private DataView view;
        private int saveSuspended;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataGrid_Visual()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the DataSet XML file and shows its table.
        /// </summary>
        public void OpenDatabase(string file, string tableName)
        {
            DataSet newDataSet = new DataSet();
            newDataSet.ReadXml(file);
            DataTable newTable = newDataSet.Tables[tableName];
            if (newTable == null)
            {
                throw new InvalidOperationException(string.Format("The file {0} has no table {1}.", file, tableName));
            }
            ReleaseTable();
            databaseFilename = file;
            dataSet = newDataSet;
            table = newTable;
            table.AcceptChanges();
            table.RowChanged += Table_RowChanged;
            table.RowDeleted += Table_RowChanged;
            UpdateDataGrid();
        }

        /// <summary>
        /// Writes the table back to its file and releases it.
        /// </summary>
        public void CloseDatabase()
        {
            if (table == null)
            {
                return;
            }
            dataGrid_DataGridView.EndEdit();
            SaveDatabase();
            ReleaseTable();
        }

        /// <summary>
        /// Number of columns of the table (0 when nothing is open).
        /// </summary>
        public int GetColumnCount()
        {
            return table == null ? 0 : table.Columns.Count;
        }

        /// <summary>
        /// Index of the named column, -1 when it does not exist.
        /// </summary>
        public int GetColumnIndex(string name)
        {
            return table == null ? -1 : table.Columns.IndexOf(name);
        }

        /// <summary>
        /// Appends a row (values by column index; null, missing or unconvertible values become DBNull) and saves the file.
        /// </summary>
        public void AddNewRow(object[] values)
        {
            if (table == null)
            {
                return;
            }
            DataRow row = table.NewRow();
            for (int i = 0; i < table.Columns.Count && values != null && i < values.Length; i++)
            {
                try
                {
                    row[i] = values[i] ?? DBNull.Value;
                }
                catch (ArgumentException)
                {
                    row[i] = DBNull.Value;
                }
            }
            table.Rows.Add(row);
        }

        /// <summary>
        /// Shows the table through a view that applies currentFilter and currentSort.
        /// </summary>
        public void UpdateDataGrid()
        {
            if (table == null)
            {
                return;
            }
            dataGrid_DataGridView.EndEdit();
            if (view == null || view.Table != table)
            {
                view = new DataView(table);
            }
            view.RowFilter = currentFilter.applyFilter ? BuildRowFilter() : "";
            view.Sort = currentSort.applySort ? BuildSort() : "";
            if (dataGrid_DataGridView.DataSource != view)
            {
                dataGrid_DataGridView.DataSource = view;
            }
        }

        /// <summary>
        /// Selects a row of the grid and scrolls to it; -1 is the last row.
        /// </summary>
        public void SetVisibleRow(int index)
        {
            DataGridView grid = dataGrid_DataGridView;
            if (index < 0)
            {
                index = grid.Rows.Count - 1;
            }
            if (index < 0 || index >= grid.Rows.Count)
            {
                return;
            }
            grid.ClearSelection();
            DataGridViewCell firstCell = FirstVisibleCell(grid.Rows[index]);
            if (firstCell != null)
            {
                grid.CurrentCell = firstCell;
            }
            grid.Rows[index].Selected = true;
            try
            {
                grid.FirstDisplayedScrollingRowIndex = index;
            }
            catch (InvalidOperationException)
            {
                // The grid has no room to show rows (hidden pane): selecting is enough
            }
        }

        /// <summary>
        /// In each column with selected cells, copies the value of the topmost selected cell into the selected
        /// cells below it; with a single cell selected, into every row below it. Saves the file.
        /// </summary>
        public void FillDown()
        {
            DataGridView grid = dataGrid_DataGridView;
            if (table == null || grid.SelectedCells.Count == 0)
            {
                return;
            }
            grid.EndEdit();

            // Target cells per column, as data rows (the view may reorder while values change)
            Dictionary<int, List<DataGridViewCell>> cellsByColumn = new Dictionary<int, List<DataGridViewCell>>();
            if (grid.SelectedCells.Count == 1)
            {
                DataGridViewCell cell = grid.SelectedCells[0];
                List<DataGridViewCell> cells = new List<DataGridViewCell>();
                for (int r = cell.RowIndex; r < grid.Rows.Count; r++)
                {
                    cells.Add(grid.Rows[r].Cells[cell.ColumnIndex]);
                }
                cellsByColumn[cell.ColumnIndex] = cells;
            }
            else
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    if (!cellsByColumn.ContainsKey(cell.ColumnIndex))
                    {
                        cellsByColumn[cell.ColumnIndex] = new List<DataGridViewCell>();
                    }
                    cellsByColumn[cell.ColumnIndex].Add(cell);
                }
            }

            List<KeyValuePair<DataRow, string>> targets = new List<KeyValuePair<DataRow, string>>();
            List<object> targetValues = new List<object>();
            foreach (KeyValuePair<int, List<DataGridViewCell>> pair in cellsByColumn)
            {
                string columnName = grid.Columns[pair.Key].DataPropertyName;
                if (string.IsNullOrEmpty(columnName) || !table.Columns.Contains(columnName))
                {
                    continue;
                }
                List<DataGridViewCell> cells = pair.Value;
                cells.Sort((a, b) => a.RowIndex.CompareTo(b.RowIndex));
                DataRow sourceRow = RowOf(cells[0].RowIndex);
                if (sourceRow == null)
                {
                    continue;
                }
                object value = sourceRow[columnName];
                for (int i = 1; i < cells.Count; i++)
                {
                    DataRow row = RowOf(cells[i].RowIndex);
                    if (row != null)
                    {
                        targets.Add(new KeyValuePair<DataRow, string>(row, columnName));
                        targetValues.Add(value);
                    }
                }
            }

            saveSuspended++;
            try
            {
                for (int i = 0; i < targets.Count; i++)
                {
                    targets[i].Key[targets[i].Value] = targetValues[i];
                }
            }
            finally
            {
                saveSuspended--;
            }
            SaveDatabase();
        }

        /// <summary>
        /// Deletes the rows that hold selected cells (or are selected whole) and saves the file.
        /// </summary>
        public void DeleteSelectedRows()
        {
            DataGridView grid = dataGrid_DataGridView;
            if (table == null)
            {
                return;
            }
            grid.EndEdit();
            List<DataRow> rows = new List<DataRow>();
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                DataRow row = RowOf(cell.RowIndex);
                if (row != null && !rows.Contains(row))
                {
                    rows.Add(row);
                }
            }
            foreach (DataGridViewRow gridRow in grid.SelectedRows)
            {
                DataRow row = RowOf(gridRow.Index);
                if (row != null && !rows.Contains(row))
                {
                    rows.Add(row);
                }
            }
            if (rows.Count == 0)
            {
                return;
            }
            saveSuspended++;
            try
            {
                foreach (DataRow row in rows)
                {
                    row.Delete();
                }
                table.AcceptChanges();
            }
            finally
            {
                saveSuspended--;
            }
            SaveDatabase();
        }

        /// <summary>
        /// Writes the whole DataSet, with its schema, to databaseFilename.
        /// </summary>
        private void SaveDatabase()
        {
            if (dataSet != null && saveSuspended == 0)
            {
                dataSet.WriteXml(databaseFilename, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Unbinds the grid and forgets the table.
        /// </summary>
        private void ReleaseTable()
        {
            // back to the first column first: Mono paints from the first displayed column, which would be gone
            dataGrid_DataGridView.CurrentCell = dataGrid_DataGridView.Rows.Count > 0 ? FirstVisibleCell(dataGrid_DataGridView.Rows[0]) : null;
            dataGrid_DataGridView.DataSource = null;
            if (table != null)
            {
                table.RowChanged -= Table_RowChanged;
                table.RowDeleted -= Table_RowChanged;
            }
            if (view != null)
            {
                view.Dispose();
            }
            if (dataSet != null)
            {
                dataSet.Dispose();
            }
            view = null;
            table = null;
            dataSet = null;
        }

        /// <summary>
        /// The data row shown in a grid row (null for none).
        /// </summary>
        private DataRow RowOf(int gridRowIndex)
        {
            if (gridRowIndex < 0 || gridRowIndex >= dataGrid_DataGridView.Rows.Count)
            {
                return null;
            }
            DataRowView rowView = dataGrid_DataGridView.Rows[gridRowIndex].DataBoundItem as DataRowView;
            return rowView == null ? null : rowView.Row;
        }

        private static DataGridViewCell FirstVisibleCell(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Visible)
                {
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// The DataView RowFilter for currentFilter (fields not checked are left out).
        /// </summary>
        private string BuildRowFilter()
        {
            List<string> parts = new List<string>();
            EMFilter f = currentFilter;
            if (f.typeFilter) AddTextRange(parts, COLUMN_TYPE, f.typeFilterStart, f.typeFilterFinish);
            if (f.caliberFilter) AddNumberRange(parts, COLUMN_CALIBER, f.caliberFilterStart, f.caliberFilterFinish);
            if (f.durationFilter) AddNumberRange(parts, COLUMN_DURATION, f.durationFilterStart, f.durationFilterFinish);
            if (f.effectDescriptionFilter) AddTextRange(parts, COLUMN_DESCRIPTION, f.effectDescriptionFilterStart, f.effectDescriptionFilterFinish);
            if (f.refFilter) AddTextRange(parts, COLUMN_REF, f.refFilterStart, f.refFilterFinish);
            if (f.mfgFilter) AddTextRange(parts, COLUMN_MFG, f.mfgFilterStart, f.mfgFilterFinish);
            if (f.visualReferenceFilter) AddTextRange(parts, COLUMN_VISUALREFERENCE, f.visualReferenceFilterStart, f.visualReferenceFilterFinish);
            return string.Join(" AND ", parts.ToArray());
        }

        private void AddTextRange(List<string> parts, string column, string start, string finish)
        {
            if (!table.Columns.Contains(column))
            {
                return;
            }
            if (!string.IsNullOrEmpty(start))
            {
                parts.Add(string.Format("[{0}] >= '{1}'", column, start.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(finish))
            {
                parts.Add(string.Format("[{0}] <= '{1}'", column, finish.Replace("'", "''")));
            }
        }

        private void AddNumberRange(List<string> parts, string column, int start, int finish)
        {
            if (!table.Columns.Contains(column))
            {
                return;
            }
            parts.Add(string.Format(CultureInfo.InvariantCulture, "[{0}] >= {1} AND [{0}] <= {2}", column, start, finish));
        }

        /// <summary>
        /// The DataView Sort for currentSort.
        /// </summary>
        private string BuildSort()
        {
            List<string> parts = new List<string>();
            EMSort s = currentSort;
            AddSortColumn(parts, s.sortType, COLUMN_TYPE);
            AddSortColumn(parts, s.sortCaliber, COLUMN_CALIBER);
            AddSortColumn(parts, s.sortDuration, COLUMN_DURATION);
            AddSortColumn(parts, s.sortEffectDescription, COLUMN_DESCRIPTION);
            AddSortColumn(parts, s.sortRef, COLUMN_REF);
            AddSortColumn(parts, s.sortMfg, COLUMN_MFG);
            AddSortColumn(parts, s.sortVisualReference, COLUMN_VISUALREFERENCE);
            return string.Join(", ", parts.ToArray());
        }

        private void AddSortColumn(List<string> parts, bool selected, string column)
        {
            if (selected && table.Columns.Contains(column))
            {
                parts.Add("[" + column + "] ASC");
            }
        }

        /// <summary>
        /// A row was added, changed or deleted: write the file.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Commit && e.Action != DataRowAction.Nothing)
            {
                SaveDatabase();
            }
        }

        /// <summary>
        /// A cell edited by the user: commit its row at once so that the change reaches the file.
        /// </summary>
        private void dataGrid_DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dataGrid_DataGridView.Rows.Count)
            {
                return;
            }
            DataRowView rowView = dataGrid_DataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView == null)
            {
                return;
            }
            // Committed after the grid has finished with the cell (the sort may move the row)
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate { CommitRow(rowView); });
            }
            else
            {
                CommitRow(rowView);
            }
        }

        private void CommitRow(DataRowView rowView)
        {
            if (rowView.IsEdit && rowView.DataView == view)
            {
                rowView.EndEdit();
            }
        }

        /// <summary>
        /// A value the column cannot hold (e.g. text in CALIBER): tell the user and keep editing.
        /// </summary>
        private void dataGrid_DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            e.Cancel = true;
            string column = e.ColumnIndex >= 0 ? dataGrid_DataGridView.Columns[e.ColumnIndex].HeaderText : "";
            string text = string.Format("Invalid value for {0}: {1}", column, e.Exception == null ? "" : e.Exception.Message);
            if (parentForm != null)
            {
                MessageBox.Show(parentForm, text, "FX Generator");
            }
            else
            {
                MessageBox.Show(text, "FX Generator");
            }
        }
    }
}
