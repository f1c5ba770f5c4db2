/*
 * Code-behind for an asset detail editor that loads a logo image, picks an employee, commits
 * lookup edits and keeps a due date in step with a start date, a period count and a period unit. A
 * browsed photo is re-encoded to JPEG bytes in LayoutData, and the picture box is then rebuilt
 * from those bytes. The category, unit and count handlers all write DateField87 from DateField88
 * using the same day, month or year rule. The category path first fills the count and unit fields
 * from the selected category's row.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Common;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
	using Resources;

	public partial class FrmAs_Assets_Editdetail_Layout : FrmDataEditDetail_Layout
	{
		/// <summary>
		/// Reads an image file, re-encodes it as JPEG and stores the bytes in LayoutData, with
		/// ContextStamp set from their length. Any failure is shown in a message box, and
		/// LayoutData and ContextStamp are then left as they were.
		/// </summary>
		private void LoadPhotoFile(string filename)
		{
			try
			{
				// Disposing the image at the end of the using block releases the lock that
				// Image.FromFile holds on the file.
				using (Image image = Image.FromFile(filename))
				{
					MemoryStream memoryStream = new MemoryStream();
					try
					{
						image.Save(memoryStream, ImageFormat.Jpeg);
						// MemoryStream.ToArray still returns the written bytes after Close, so the
						// stream can be closed first.
						memoryStream.Close();
						LayoutData = memoryStream.ToArray();
						ContextStamp = (int)ByteLengthHelper.GetByteLength(LayoutData);
					}
					finally
					{
						if (memoryStream != null)
						{
							((IDisposable)memoryStream).Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult dialogResult = MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Builds the open-dialog filter from every installed image encoder, lets the user choose a
		/// file, loads it through LoadPhotoFile and shows the result in LogoPictureBox.
		/// </summary>
		private void BrowsePhoto(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Title = StringTable.Get(2292314);
				ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
				string separator = string.Empty;
				ImageCodecInfo[] encoders = imageEncoders;
				int encoderIndex = IntConstants.Get(721364);
				// Each pass formats the current Filter, the separator, the cleaned codec name and
				// the encoder's extensions, so entries accumulate in encoder order.
				while (encoderIndex < (int)ImageCodecArrayLength.GetLength(encoders))
				{
					ImageCodecInfo imageCodecInfo = encoders[encoderIndex];
					string codecName = imageCodecInfo.CodecName.Substring(IntConstants.Get(721368)).Replace(StringTable.Get(636978), StringTable.Get(636989)).Trim();
					OpenFileDialog encoderFilterDialog = openFileDialog;
					string encoderEntryFormat = StringTable.Get(637000);
					object[] encoderEntryArgs = ObjectArrayFactory.Create(IntConstants.Get(721372));
					encoderEntryArgs[IntConstants.Get(721376)] = openFileDialog.Filter;
					encoderEntryArgs[IntConstants.Get(721380)] = separator;
					encoderEntryArgs[IntConstants.Get(721384)] = codecName;
					encoderEntryArgs[IntConstants.Get(721388)] = imageCodecInfo.FilenameExtension;
					encoderFilterDialog.Filter = string.Format(encoderEntryFormat, encoderEntryArgs);
					// separator is empty only for the first entry. Every later entry gets this separator
					// placed in front of it.
					separator = StringTable.Get(366816);
					encoderIndex += IntConstants.Get(721392);
				}
				// One more entry, built from two table strings, is appended after all encoder
				// entries with the same format and separator.
				OpenFileDialog finalFilterDialog = openFileDialog;
				string finalEntryFormat = StringTable.Get(637000);
				object[] finalEntryArgs = ObjectArrayFactory.Create(IntConstants.Get(721396));
				finalEntryArgs[IntConstants.Get(721400)] = openFileDialog.Filter;
				finalEntryArgs[IntConstants.Get(721404)] = separator;
				finalEntryArgs[IntConstants.Get(721408)] = StringTable.Get(637039);
				finalEntryArgs[IntConstants.Get(721412)] = StringTable.Get(637058);
				finalFilterDialog.Filter = string.Format(finalEntryFormat, finalEntryArgs);
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					LoadPhotoFile(openFileDialog.FileName);
					// The picture box shows whatever LayoutData holds after the load, not the file
					// itself.
					using (MemoryStream stream = new MemoryStream(LayoutData))
					using (Image streamImage = Image.FromStream(stream))
					{
						// Copying into a new Bitmap lets the stream be disposed, because an image
						// made by Image.FromStream needs its stream to stay open.
						LogoPictureBox.Image = new Bitmap(streamImage);
					}
				}
			}
		}

		/// <summary>
		/// Runs the lookup on the name-id control that raised the event, and commits the pending
		/// edit on the bound row only if that control reports a change. Both exception types go to
		/// the same exception manager.
		/// </summary>
		private void SaveRecord(object sender, EventArgs e)
		{
			try
			{
				NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
				if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
				{
					base.BindingContext[base.DataObject.DataSet, base.DataObject.TableName].EndCurrentEdit();
				}
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex2)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex2);
			}
		}

		/// <summary>
		/// Opens the employee picker seeded with the current ID and the server's date as both date
		/// arguments. On OK it copies an ID column and a name column from a row of the result table
		/// back into NameIdField68.
		/// </summary>
		private void SelectEmployee(object sender, EventArgs e)
		{
			try
			{
				string currentEmployeeId = NameIdField68.txtID.EditValue.ToString();
				System.DateTime dateTimeServer = Functions.GetDateTimeServer(base.GARRERIAMain);
				FrmSelectEmployeeTax frmSelectEmployeeTax = new FrmSelectEmployeeTax(base.GARRERIAMain, dateTimeServer.Date, dateTimeServer.Date, currentEmployeeId, IntConstants.Get(721420) != 0, string.Empty, string.Empty, string.Empty);
				if (frmSelectEmployeeTax.ShowDialog(this) == DialogResult.OK)
				{
					System.Data.DataTable tblResult = frmSelectEmployeeTax.TblResult;
					NameIdField68.txtID.EditValue = tblResult.Rows[IntConstants.Get(721428)][StringTable.Get(4996)].ToString();
					NameIdField68.txtName.Text = tblResult.Rows[IntConstants.Get(721432)][StringTable.Get(1110)].ToString();
				}
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Fills the count and unit fields from the selected category's row and recomputes the due
		/// date. Any exception is swallowed, leaving the fields unchanged.
		/// </summary>
		private void UpdateDateFromCount()
		{
			try
			{
				// Rows.Find requires a primary key, so one built on a single named column is added
				// the first time, when the table has none.
				if ((int)DataColumnArrayCounter.CountColumns(base.DataObject.DataSet.Tables[StringTable.Get(154069)].PrimaryKey) == 0)
				{
					System.Data.DataTable categoryTable = base.DataObject.DataSet.Tables[StringTable.Get(154069)];
					System.Data.DataColumn[] primaryKey = DataColumnArrayFactory.Create(IntConstants.Get(721436));
					primaryKey[IntConstants.Get(721440)] = base.DataObject.DataSet.Tables[StringTable.Get(154069)].Columns[StringTable.Get(1213069)];
					categoryTable.PrimaryKey = primaryKey;
				}
				System.DateTime t = Convert.ToDateTime(DateField88.DateTime.EditValue);
				string edit = ComboField14.ComboBox.EditValue.ToString();
				// The null-conditional operators turn a missing table or unmatched category into a
				// null count, which falls back to the constant, and a null unit, which falls back
				// to empty.
				object countValue = base.DataObject.DataSet.Tables[StringTable.Get(154069)]?.Rows.Find(edit)?[StringTable.Get(1519686)];
				int periodCount = Convert.ToInt32(countValue ?? IntConstants.Get(721444));
				string periodUnit = base.DataObject.DataSet.Tables[StringTable.Get(154069)]?.Rows.Find(edit)?[StringTable.Get(668524)].ToString() ?? string.Empty;
				// Both conditions must hold. A category with a count at or below the threshold, or
				// with no unit, leaves all three fields untouched.
				if (periodCount > IntConstants.Get(721448) && StringComparer2.NotEqual(periodUnit, string.Empty))
				{
					NumericField85.NumericTextBox.EditValue = periodCount;
					ComboField86.ComboBox.EditValue = periodUnit;
					// The three unit checks are independent, so a unit matching none of them
					// leaves DateField87 unchanged. With a count of 3 and the day unit, the due
					// date is three days after the start date.
					if (StringComparer.AreEqual(periodUnit, StringTable.Get(2290446)))
					{
						DateField87.DateTime.EditValue = t.AddDays(periodCount);
					}
					if (StringComparer.AreEqual(periodUnit, StringTable.Get(6458)))
					{
						// AddMonths clamps to the month's last day, so a start on the 31st plus
						// one month gives the last day of a shorter month.
						DateField87.DateTime.EditValue = t.AddMonths(periodCount);
					}
					if (StringComparer.AreEqual(periodUnit, StringTable.Get(1513983)))
					{
						DateField87.DateTime.EditValue = t.AddYears(periodCount);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void HandleCategoryChanged(object sender, EventArgs e)
		{
			UpdateDateFromCount();
		}

		/// <summary>
		/// Recomputes the due date when the unit changes, using the count already in
		/// NumericField85. If a field is empty and ToString or a conversion throws, the catch keeps
		/// the old due date.
		/// </summary>
		private void HandleUnitChanged(object sender, EventArgs e)
		{
			try
			{
				string edit = ComboField86.ComboBox.EditValue.ToString();
				System.DateTime t = Convert.ToDateTime(DateField88.DateTime.EditValue);
				int periodLength = Convert.ToInt32(NumericField85.NumericTextBox.EditValue);
				if (periodLength > IntConstants.Get(721452))
				{
					if (StringComparer2.NotEqual(edit, string.Empty))
					{
						if (StringComparer.AreEqual(edit, StringTable.Get(2290446)))
						{
							DateField87.DateTime.EditValue = t.AddDays(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(6458)))
						{
							DateField87.DateTime.EditValue = t.AddMonths(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(1513983)))
						{
							DateField87.DateTime.EditValue = t.AddYears(periodLength);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Performs the same due-date computation as HandleUnitChanged, triggered by a change to
		/// the count.
		/// </summary>
		private void HandleCountChanged(object sender, EventArgs e)
		{
			try
			{
				int periodLength = Convert.ToInt32(NumericField85.NumericTextBox.EditValue);
				string edit = ComboField86.ComboBox.EditValue.ToString();
				System.DateTime t = Convert.ToDateTime(DateField88.DateTime.EditValue);
				if (periodLength > IntConstants.Get(721456))
				{
					if (StringComparer2.NotEqual(edit, string.Empty))
					{
						if (StringComparer.AreEqual(edit, StringTable.Get(2290446)))
						{
							DateField87.DateTime.EditValue = t.AddDays(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(6458)))
						{
							DateField87.DateTime.EditValue = t.AddMonths(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(1513983)))
						{
							DateField87.DateTime.EditValue = t.AddYears(periodLength);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Identical computation to HandleCountChanged, with its own threshold constant.
		/// </summary>
		private void HandleCountChangedAlt(object sender, EventArgs e)
		{
			try
			{
				int periodLength = Convert.ToInt32(NumericField85.NumericTextBox.EditValue);
				string edit = ComboField86.ComboBox.EditValue.ToString();
				System.DateTime t = Convert.ToDateTime(DateField88.DateTime.EditValue);
				if (periodLength > IntConstants.Get(721460))
				{
					if (StringComparer2.NotEqual(edit, string.Empty))
					{
						if (StringComparer.AreEqual(edit, StringTable.Get(2290446)))
						{
							DateField87.DateTime.EditValue = t.AddDays(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(6458)))
						{
							DateField87.DateTime.EditValue = t.AddMonths(periodLength);
						}
						if (StringComparer.AreEqual(edit, StringTable.Get(1513983)))
						{
							DateField87.DateTime.EditValue = t.AddYears(periodLength);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disposes the designer Components container only on an explicit dispose, then lets the
		/// base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Components != null)
				{
					Components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
