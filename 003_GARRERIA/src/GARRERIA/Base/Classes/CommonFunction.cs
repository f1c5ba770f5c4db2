/*
 * Provides two grid and editor helpers. CurrentCellInfo bundles a grid cell's value, row handle
 * and column into one mutable object. GetItems offers static overloads that each build an
 * FrmGetList for a TextEdit and show it modally. The list comes either from a table name or from a
 * DataTable with id and name field names.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Drawing.Drawing2D;

using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security;

namespace GARRERIA.Base.Classes
{
    public class CurrentCellInfo
    {
        private object _value;
        private int _rowHandle;
        private GridColumn _column;

        /// <summary>
        /// Stores the three arguments as given, with no checks, so a null value or column is kept
        /// as is.
        /// </summary>
        public CurrentCellInfo(object value, int rowHandle, GridColumn column)
        {
            _value = value;
            _rowHandle = rowHandle;
            _column = column;
        }

        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public int RowHandle
        {
            get
            {
                return _rowHandle;
            }
            set
            {
                _rowHandle = value;
            }
        }

        public GridColumn Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }
    }

    public class GetItems
    {

        public GetItems()
        {
        }

        /// <summary>
        /// ShowDialog blocks the caller until the list form closes, so code after any GetList call
        /// runs only once that window is dismissed.
        /// </summary>
        public static void GetList(GARRERIAMain ftsmain, string tablename, TextEdit t)
        {
            FrmGetList frm = new FrmGetList(ftsmain, tablename, t);
            frm.ShowDialog();
        }
       
        /// <summary>
        /// Same as the three-argument overload, but the dk string is passed through to the form
        /// unchanged.
        /// </summary>
        public static void GetList(GARRERIAMain ftsmain, string tablename, TextEdit t, string dk)
        {
            FrmGetList frm = new FrmGetList(ftsmain, tablename, t, dk);
            frm.ShowDialog();
        }


        /// <summary>
        /// The DataTable overloads take the id and name column names, which are passed to the form
        /// instead of a table name.
        /// </summary>
        public static void GetList(GARRERIAMain ftsmain, DataTable datatable, string idfield, string namefield, TextEdit t)
        {
            FrmGetList frm = new FrmGetList(ftsmain, datatable, idfield, namefield, t);
            frm.ShowDialog();
        }

        public static void GetList(GARRERIAMain ftsmain, DataTable datatable, string idfield, string namefield, TextEdit t, string dk)
        {
            FrmGetList frm = new FrmGetList(ftsmain, datatable, idfield, namefield, t, dk);
            frm.ShowDialog();
        }


    }
}
