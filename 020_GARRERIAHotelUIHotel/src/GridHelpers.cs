using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Grows the column header panel of a grid view to the caption with the most lines (the room
    /// plans show a day and its date on two lines). No file of the first commit holds it; written
    /// from its callers (FrmRoom_Plan, FrmRoom_Class_Plan, FrmRoomAsignmentAdvanced).
    /// </summary>
    public class AutoHeightHelper
    {
        private GridView mView;

        public AutoHeightHelper(GridView view)
        {
            mView = view;
        }

        public void EnableColumnPanelAutoHeight()
        {
            int lines = 1;
            foreach (GridColumn column in mView.Columns)
                lines = Math.Max(lines, column.Caption.Split('\n').Length);
            mView.ColumnPanelRowHeight = lines * (Control.DefaultFont.Height + 2) + 6;
        }

        public void DisableColumnPanelAutoHeight()
        {
            mView.ColumnPanelRowHeight = -1;
        }
    }

    /// <summary>
    /// Scrolls a grid view while something is dragged near its top or bottom edge. No file of the
    /// first commit holds it; written from its caller (FrmRoomAsignmentAdvanced).
    /// </summary>
    public class AutoScrollHelper
    {
        private const int Margin = 20;
        private GridView mView;

        public AutoScrollHelper(GridView view)
        {
            mView = view;
        }

        public void ScrollIfNeeded()
        {
            Control grid = mView.GridControl;
            Point pt = grid.PointToClient(Control.MousePosition);
            if (pt.Y < Margin && mView.TopRowIndex > 0)
                mView.TopRowIndex--;
            else if (pt.Y > grid.Height - Margin)
                mView.TopRowIndex++;
        }
    }

    /// <summary>
    /// The cursor shown while a grid row is dragged: the row's text drawn under the pointer. No
    /// file of the first commit holds it; written from its caller (FrmRoomAsignmentAdvanced).
    /// </summary>
    public class DragImageHelper
    {
        private GridView mView;

        public DragImageHelper(GridView view)
        {
            mView = view;
        }

        public Cursor GetDragCursorRow(int rowHandle, Point location)
        {
            string rowText = string.Empty;
            foreach (GridColumn column in mView.Columns)
                if (column.Visible)
                    rowText += mView.GetRowCellDisplayText(rowHandle, column) + "  ";
            Font font = Control.DefaultFont;
            using (Bitmap bmp = new Bitmap(Math.Min(300, 8 + TextRenderer.MeasureText(rowText, font).Width), font.Height + 6))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(SystemColors.Info);
                    g.DrawRectangle(SystemPens.ControlDark, 0, 0, bmp.Width - 1, bmp.Height - 1);
                    TextRenderer.DrawText(g, rowText, font, new Point(4, 3), SystemColors.InfoText);
                }
                return new Cursor(bmp.GetHicon());
            }
        }
    }
}
