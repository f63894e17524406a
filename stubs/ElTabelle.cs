// Stand-in for the ElTabelle grid control, which no package registry serves.
// A small working sheet on the WinForms DataGridView (one row per multi-row), with only the members SK0501 calls:
// decimal columns read 0 when empty; LeaveCell, raised from CellValidating when the current cell is left, can cancel the move.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.ElTabelle
{
    public enum MKeyAction
    {
        NextCellWithWrap
    }

    public class LeaveCellEventArgs : CancelEventArgs
    {
        public Keys KeyCode;  // the key that leaves the cell; Keys.None for the mouse or code
    }

    public class MCell
    {
        private readonly DataGridViewCell mcell;

        internal MCell(DataGridViewCell cell)
        {
            mcell = cell;
        }

        public object Value
        {
            get
            {
                object objValue = mcell.Value;
                if (mcell.OwningColumn.ValueType == typeof(decimal) && (objValue == null || objValue is DBNull || "".Equals(objValue)))
                    return 0m;
                return objValue;
            }
            set { mcell.Value = value; }
        }

        public string Text
        {
            get { return Convert.ToString(Value); }
        }

        public string Caption  // row header
        {
            get { return Convert.ToString(mcell.Value); }
            set { mcell.Value = value; }
        }
    }

    public class MRowHeaders
    {
        private readonly DataGridView mgrd;

        internal MRowHeaders(DataGridView grd)
        {
            mgrd = grd;
        }

        public MCell this[int mrow, int row, int column]
        {
            get { return new MCell(mgrd.Rows[mrow].HeaderCell); }
        }
    }

    public class MultiRowSheet : DataGridView
    {
        public event EventHandler<LeaveCellEventArgs> LeaveCell;
        private Keys mkeyMove;
        private bool mblnSkip;
        private object mobjOld;  // the value of the cell being left, before its entry

        public MultiRowSheet()
        {
            AllowUserToAddRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            RowHeaders = new MRowHeaders(this);
        }

        public MRowHeaders RowHeaders { get; }

        public int ActiveMRowIndex
        {
            get { return CurrentCell.RowIndex; }
        }

        public string ActiveCellKey
        {
            get { return Columns[CurrentCell.ColumnIndex].Name; }
        }

        public MCell ActiveCell
        {
            get { return new MCell(CurrentCell); }
        }

        public int MaxMRows
        {
            get { return RowCount; }
            set { RowCount = value; }
        }

        public MCell this[int mrow, string key]
        {
            get { return new MCell(Rows[mrow].Cells[key]); }
        }

        // Leave the cell for the next one (the next row's first at the end of a row), its entry dropped and unchecked.
        public void KeyAction(MKeyAction action)
        {
            int intColumn = (CurrentCell.ColumnIndex + 1) % ColumnCount;
            int intRow = (CurrentCell.RowIndex + (intColumn == 0 ? 1 : 0)) % RowCount;
            object objOld = mobjOld;
            BeginInvoke((MethodInvoker)delegate
            {
                CurrentCell.Value = objOld;
                CancelEdit();
                mblnSkip = true;
                CurrentCell = this[intColumn, intRow];
                mblnSkip = false;
            });
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            mkeyMove = e.KeyCode;
            try
            {
                return base.ProcessDataGridViewKey(e);
            }
            finally
            {
                mkeyMove = Keys.None;
            }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (mblnSkip)
                return;

            object objValue = e.FormattedValue;
            if (Columns[e.ColumnIndex].ValueType == typeof(decimal) && !"".Equals(objValue))
            {
                if (!decimal.TryParse(Convert.ToString(objValue), out decimal decValue))
                {
                    e.Cancel = true;
                    return;
                }
                objValue = decValue;
            }
            mobjOld = CurrentCell.Value;
            CurrentCell.Value = objValue;

            LeaveCellEventArgs args = new LeaveCellEventArgs { KeyCode = mkeyMove };
            LeaveCell?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
    }
}
