/*
 * Handlers on the employee edit form that delete the focused position row, load a photo from disk
 * and export the stored photo to a file. Deleting reloads the position and info data and marks the
 * form's result as OK. Browsing converts the chosen image to bytes in EMPLOYEE_PHOTO on the
 * employee image object. Saving writes those same bytes, so a photo browsed in this session is the
 * one exported.
 */
using System;
using System.Data;
using System.IO;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.About;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using GARRERIA.Base;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Resizing;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
	{
		private void DeletePosition(object sender, EventArgs e)
		{
			// A negative handle means no data row is focused, so the else branch shows an error
			// instead of deleting.
			if (PositionGrid.ViewGrid.FocusedRowHandle >= 0)
			{
				// The security check runs before the confirmation prompt, so the user is asked
				// only after it returns.
				CheckSecurityBussiess(DataAction.DeleteAction);
				if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(936320))) != DialogResult.Yes)
				{
					return;
				}
				// The id comes from the focused DataRow, using the column named by the position
				// table's IdField, and is passed to DeleteInData.
				object debitemsidfield = PositionGrid.ViewGrid.GetDataRow(PositionGrid.ViewGrid.FocusedRowHandle)[this.employeeMain.Hr_Position.IdField];
				employeeMain.Hr_Position.DeleteInData(debitemsidfield);
				// AcceptChanges clears pending row states in the local table, so a row marked
				// Deleted leaves the grid's source before the refresh.
				this.employeeMain.Hr_Position.DataTable.AcceptChanges();
				PositionGrid.ViewGrid.RefreshData();
				// The row indicator is resized from the new, smaller row count.
				this.PositionGrid.SetIndicatorWidth(this.PositionGrid.ViewGrid.RowCount);
				// Both position and info data are reloaded from the store after the local removal.
				this.employeeMain.Hr_Position.LoadData();
				this.employeeMain.Hr_Info.LoadData();
				Hr_Employee_Infor.Update_EmployeeNow(this.GARRERIAMain, employeeId, false, false);
				// The form's result is set to OK so its caller can tell that data changed.
				Result_close = DialogResult.OK;
			}
			else
			{
				GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(1485074), Resources.StringTable.Get(1485117)));
			}
		}
		private void BrowsePhoto(object sender, EventArgs e)
		{
			System.Drawing.Image image = null;
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = Resources.StringTable.Get(94265);
			dlg.FilterIndex = 1;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				image = System.Drawing.Image.FromFile(dlg.FileName);
				photoEdit.Image = image;
				// Storing the bytes here is what SavePhoto later writes out.
				employeeMain.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(image);
			}
		}
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            System.Drawing.ImageConverter converter = new ImageConverter();
            // The "as" cast yields null if the converter returns anything other than a byte array.
            return converter.ConvertTo(imageIn, typeof(byte[])) as byte[];
        }
		private void SavePhoto(object sender, EventArgs e)
		{
			
			try
			{
				// With no image object or no rows nothing is shown. The later checks for bytes, id
				// and code instead fall through to the info message below.
				if (employeeMain.Hr_Img != null
					&& employeeMain.Hr_Img.DataTable.Rows.Count > 0)
				{
					if (employeeMain.Hr_Img.DataTable.Rows[0] != null)
					{
						string m_Employee_idfield = employeeMain.Hr_Img.DataTable.Rows[0][Resources.StringTable.Get(4996)].ToString();
						string m_employee_code = EmployeeTextCom.Textbox.EditValue.ToString();
						byte[] theImage = employeeMain.Hr_Img.EMPLOYEE_PHOTO;
						if (theImage != null)
						{
							if (m_Employee_idfield != string.Empty)
							{
								if (m_employee_code != string.Empty)
								{
									SaveFileDialog saveFileDialog = new SaveFileDialog();
									saveFileDialog.Title = Resources.StringTable.Get(986702);
									saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
									saveFileDialog.Filter = Resources.StringTable.Get(94265);
									saveFileDialog.FilterIndex = 3;
									// The default file name joins the id and the employee code
									// with a string from the table.
									saveFileDialog.FileName = m_Employee_idfield + Resources.StringTable.Get(6469) + m_employee_code;
									// Any dialog result other than Cancel goes on to write the
									// file.
									if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
									{
										FileStream myStream;
										// The stream is cast to FileStream so that its Name later
										// gives the chosen path.
										myStream = (FileStream)saveFileDialog.OpenFile();
										myStream.Write(theImage, 0, theImage.Length);
										myStream.Close();
										GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(986751)));

										if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(902936), Resources.StringTable.Get(902977))) == DialogResult.Yes)
										{
											try
											{
												// The saved path is started with a verb read from
												// the string table.
												Process process = new Process
												{
													StartInfo =
						{
							FileName = myStream.Name,
							Verb = Resources.StringTable.Get(206054),
							WindowStyle = ProcessWindowStyle.Normal
						}
												};
												bool result = process.Start();
											}
											catch
											{
												// Any failure to start the process shows a localized
												// error instead of propagating.
												GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(903044)));
											}
										}
									}
									// Returning here, whether the file was saved or cancelled,
									// means the info message below shows only when a check fails.
									return;
								}
							}
						}
						GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(1485158), Resources.StringTable.Get(1485203)));
					}
				}
			}
			catch (GARRERIAException ex5)
			{
				// Only GARRERIAException is caught, and its message joins the exception id and
				// extra information with a separator.
				GARRERIAMessageBox.ShowErrorMessage(ex5.ExceptionID + Resources.StringTable.Get(408172) + ex5.ExtraInformation);
			}
		}
	}
}
