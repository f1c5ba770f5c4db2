using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common
{
	/// <summary>
	/// Edit-detail form of a dictionary whose own designer form is not in the tree: the derived form
	/// creates the business object (LoadData) and this form shows one input per field the object
	/// lists (FieldCollection), bound to the record's column, then adds or loads the record as the
	/// list form asked (isnew, id).
	/// </summary>
	public class FrmDmFieldsEditDetail : FrmDataEditDetail
	{
		public FrmDmFieldsEditDetail()
		{
		}

		public FrmDmFieldsEditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;
			if (DataObject == null)
			{
				LoadData();
			}
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		/// <summary>One labelled input per field, top to bottom, bound to TableName.FieldName.</summary>
		public override void BinControls()
		{
			palMain.Controls.Clear();
			Control first = null;
			for (int i = DataObject.FieldCollection.Count - 1; i >= 0; i--)
			{
				FieldInfo field = DataObject.FieldCollection[i];
				if (!DataObject.DataTable.Columns.Contains(field.FieldName))
				{
					continue;
				}
				string member = DataObject.TableName + "." + field.FieldName;
				string label = string.IsNullOrEmpty(field.DisplayName)
					? GARRERIAMain.ResourceManager.GetLocalizedText(DataObject.TableName + "." + field.FieldName, field.FieldName)
					: field.DisplayName;
				Control input;
				if (field.FieldType == DbType.DateTime || field.FieldType == DbType.Date)
				{
					GARRERIADateCom date = new GARRERIADateCom();
					date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, member, true);
					date.LabelText = label;
					input = date;
				}
				else
				{
					GARRERIATextCom text = new GARRERIATextCom();
					text.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, member, true);
					if (field.MaxLength > 0)
					{
						text.Textbox.Properties.MaxLength = field.MaxLength;
					}
					text.LabelText = label;
					input = text;
				}
				input.Name = "txt" + field.FieldName;
				input.Dock = DockStyle.Top;
				input.Height = 24;
				palMain.Controls.Add(input);
				first = input;
			}
			FocusControl = first;
		}
	}
}
