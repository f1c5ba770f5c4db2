using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Printed form of a transaction (voucher, receipt, contract ...): a report whose layout comes
	/// from a template file, whose rows come from SetDataSource and whose captions come from
	/// GetParameter for each name of GetPrarameterList (SetParameter).
	/// </summary>
	public class TransactionOutput : XtraReport
	{
		private GARRERIAMain _garreriaMain;
		private ManagerBase _managerBase;
		private DataTable _dataTable;
		private DataSet _dataSet;
		private ReportPeriod _reportPeriod;
		protected string tablename = string.Empty;
		protected string mFilterString = string.Empty;
		protected string mFileName = string.Empty;
		protected int mNumberBlank;
		protected Hashtable mExtraParameters;

		public TransactionOutput()
		{
		}

		public TransactionOutput(GARRERIAMain ftsmain, ManagerBase manager, DataTable table, string tablename, string filename, int numberblank)
		{
			_garreriaMain = ftsmain;
			_managerBase = manager;
			_dataTable = table;
			this.tablename = tablename;
			mFileName = filename;
			mNumberBlank = numberblank;
			if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
			{
				this.LoadLayout(filename);
			}
		}

		/// <summary>With extra named values (expara) that GetParameter may read.</summary>
		public TransactionOutput(GARRERIAMain ftsmain, ManagerBase manager, DataTable table, string tablename, string filename, int numberblank, Hashtable expara)
			: this(ftsmain, manager, table, tablename, filename, numberblank)
		{
			mExtraParameters = expara;
		}

		/// <summary>The extra named values given to the constructor (expara).</summary>
		public Hashtable ExPara
		{
			get { return mExtraParameters; }
			set { mExtraParameters = value; }
		}

		public GARRERIAMain GARRERIAMain
		{
			get { return _garreriaMain; }
			set { _garreriaMain = value; }
		}

		public ManagerBase ManagerBase
		{
			get { return _managerBase; }
			set { _managerBase = value; }
		}

		public DataTable DataTable
		{
			get { return _dataTable; }
			set { _dataTable = value; }
		}

		/// <summary>Table the report prints (the tablename given to the constructor).</summary>
		public string TableName
		{
			get { return tablename; }
		}

		public DataSet DataSet
		{
			get { return _dataSet; }
			set { _dataSet = value; }
		}

		public ReportPeriod ReportPeriod
		{
			get { return _reportPeriod; }
			set { _reportPeriod = value; }
		}

		/// <summary>Fills DataSet and points DataSource/DataMember at the rows to print.</summary>
		public virtual void SetDataSource()
		{
			if (_dataTable != null)
			{
				if (_dataTable.DataSet == null)
				{
					_dataSet = new DataSet();
					_dataSet.Tables.Add(_dataTable);
				}
				else
				{
					_dataSet = _dataTable.DataSet;
				}
				AddBlankRows(_dataTable);
				this.DataSource = _dataSet;
				this.DataMember = _dataTable.TableName;
			}
		}

		/// <summary>Rebuilds the rows after the data changed (a reprint).</summary>
		protected virtual void RefreshDataSource()
		{
			SetDataSource();
		}

		/// <summary>Pads the table with empty rows up to numberblank, for forms printed on pre-lined paper.</summary>
		protected void AddBlankRows(DataTable table)
		{
			for (int i = table.Rows.Count; i < mNumberBlank; i++)
			{
				table.Rows.Add(table.NewRow());
			}
		}

		/// <summary>Names of the values GetParameter fills into the template.</summary>
		public virtual ArrayList GetPrarameterList()
		{
			return new ArrayList();
		}

		protected virtual string GetParameter(string paraname)
		{
			return string.Empty;
		}

		/// <summary>
		/// Puts GetParameter's value of each listed name into the report parameter of that name and
		/// into the text of the controls named (or tagged) with it.
		/// </summary>
		public void SetParameter()
		{
			foreach (object item in GetPrarameterList())
			{
				string name = Convert.ToString(item);
				string parameterValue = GetParameter(name);
				DevExpress.XtraReports.Parameters.Parameter parameter = this.Parameters[name];
				if (parameter != null)
				{
					parameter.Value = parameterValue;
				}
				foreach (Band band in this.Bands)
				{
					SetControlText(band.Controls, name, parameterValue);
				}
			}
		}

		private static void SetControlText(XRControlCollection controls, string name, string value)
		{
			foreach (XRControl control in controls)
			{
				if (string.Equals(control.Name, name, StringComparison.OrdinalIgnoreCase)
					|| (control.Tag != null && string.Equals(control.Tag.ToString(), name, StringComparison.OrdinalIgnoreCase)))
				{
					control.Text = value;
				}
				SetControlText(control.Controls, name, value);
			}
		}

		public virtual void SetSubReport(XRSubreport subrpt)
		{
		}

		/// <summary>Builds the document: data first, then the captions.</summary>
		public virtual void RunReport()
		{
			SetDataSource();
			SetParameter();
			this.CreateDocument();
		}

		/// <summary>Text of a value for the report: numbers grouped, dates day/month/year, nothing for DBNull.</summary>
		protected string ConvertToString(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				return string.Empty;
			}
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("dd/MM/yyyy");
			}
			if (value is decimal || value is double || value is float || value is int || value is long || value is short)
			{
				return Convert.ToDecimal(value).ToString("#,##0.##########", CultureInfo.InvariantCulture);
			}
			return value.ToString();
		}

		/// <summary>Text of a number grouped, with the given number of decimals.</summary>
		protected string ConvertToString(object value, int decimals)
		{
			if (value == null || value == DBNull.Value)
			{
				return string.Empty;
			}
			return Convert.ToDecimal(value).ToString("N" + decimals, CultureInfo.InvariantCulture);
		}

		protected string ConvertToString(object value, string format)
		{
			if (value == null || value == DBNull.Value)
			{
				return string.Empty;
			}
			return string.Format(CultureInfo.InvariantCulture, "{0:" + format + "}", value);
		}

		/// <summary>
		/// Text of a SQL script shipped beside the program (path relative to its folder), with the
		/// key put in place of {0} or of the named @placeholder.
		/// </summary>
		protected string ReadSQLScript(string path, string key)
		{
			return ReadSQLScript(path, key, null);
		}

		protected string ReadSQLScript(string path, string key, string placeholder)
		{
			string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
			if (string.IsNullOrEmpty(placeholder))
			{
				return script.Replace("{0}", key);
			}
			return script.Replace("@" + placeholder, "'" + key + "'");
		}
	}
}
