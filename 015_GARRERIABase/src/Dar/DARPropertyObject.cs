/*
 * Binds one selected domain object to four editors. Assigning SelectedObjects reads the object's
 * Code, MaskedId, RoomClassId and ReferenceData properties by reflection into the editors. Each
 * editor's change handler then writes the edited value back into the same-named property of that
 * object. SetRoomClassId and SetMaskRoomId should run before SelectedObjects is assigned, because
 * the setter looks up combo items by Id and checks whether an edit mask is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList;
using DevExpress;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Dar
{
	public partial class DARPropertyObject : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Shared with all four change handlers, which write back only while this holds exactly one
		/// object.
		/// </summary>
		private object[] selectedObjects;
		public DARPropertyObject()
		{
			InitializeComponent();
		}
		public object[] SelectedObjects
		{
			get 
			{ 
				// Callers get a copy, so changing the returned array never changes the bound
				// selection; with nothing bound they get an empty array.
				if (selectedObjects == null) 
					return new object[0]; 
				else 
					return (object[])selectedObjects.Clone(); 
			}
			set 
			{
				// Stored before the editors are filled, so the handlers fired by filling them
				// write the same values back into the object.
				selectedObjects = value; 

				if (selectedObjects != null)
				{
					
					// Zero or several objects clear the editors; a null value leaves the editors
					// showing whatever they held before.
					if (selectedObjects.Length == 1)
					{
						Type type = selectedObjects[0].GetType();

						if( type == typeof(GARRERIA.Base.Domain.DomainClass) )
						{
							foreach(System.Reflection.PropertyInfo pi in type.GetProperties() )
							{
								if(pi.Name=="Code")
								{
									this.textCode.Text = pi.GetValue(selectedObjects[0],null).ToString();
								}
								else if(pi.Name=="MaskedId")
								{
									if (this.textMaskedId.Properties.Mask.EditMask!=string.Empty)
									{
										// With a mask set, a value containing ":" is not shown;
										// the editor is cleared instead.
										if(pi.GetValue(selectedObjects[0],null).ToString().IndexOf(":")>=0)
										{
											// Briefly unbinding keeps MaskedId_EditValueChanged
											// from writing the empty string into the object.
											selectedObjects = null;
											this.textMaskedId.EditValue = string.Empty;
											selectedObjects = value;
										}
										else
											this.textMaskedId.Text = pi.GetValue(selectedObjects[0],null).ToString();
									}
									else
										this.textMaskedId.Text = pi.GetValue(selectedObjects[0],null).ToString();


								}
								else if(pi.Name=="RoomClassId")
								{
									string rcId = pi.GetValue(selectedObjects[0],null).ToString();
									// Matches on the string Id; if no item matches, the combo
									// keeps its previous selection.
									foreach(GARRERIA.Base.Classes.ItemCombobox ic in this.comboRoomClass.Properties.Items )
									{
										if (ic.Id == rcId)
										{
											this.comboRoomClass.SelectedItem =ic;
											break;
										}
									}
								}
								else if(pi.Name=="ReferenceData")
								{
									this.textReferenceData.Text = pi.GetValue(selectedObjects[0],null).ToString();
								}
							}
						}
						else
						{
							// Same unbinding trick, so clearing the editors for a non-DomainClass
							// object leaves that object's properties untouched.
							selectedObjects = null;
							this.textMaskedId.Text = string.Empty; 
							this.textCode.Text = string.Empty; 
							this.comboRoomClass.EditValue = string.Empty; 
							this.textReferenceData.Text = string.Empty; 
							selectedObjects = value;

						}
					}
					else
					{
						// No unbinding is needed here, because the handlers skip any selection
						// whose length is not 1.
						this.textMaskedId.Text = string.Empty; 
						this.textCode.Text = string.Empty; 
						this.comboRoomClass.EditValue = string.Empty; 
						this.textReferenceData.Text = string.Empty; 

					}
				}
			}
		}
		/// <summary>
		/// Writes to any property named MaskedId on the single bound object, whatever its type.
		/// </summary>
		private void MaskedId_EditValueChanged(object sender,System.EventArgs e) { 
			if (selectedObjects != null)
			{
				if (selectedObjects.Length == 1)
				{
					foreach(System.Reflection.PropertyInfo pi in selectedObjects[0].GetType().GetProperties() )
					{
						if(pi.Name == "MaskedId")
						{
							pi.SetValue(selectedObjects[0],this.textMaskedId.Text,null);
						}
					}
				}
			}
		}
		private void Code_EditValueChanged(object sender,System.EventArgs e) { 
			if (selectedObjects != null)
			{
				if (selectedObjects.Length == 1)
				{
					foreach(System.Reflection.PropertyInfo pi in selectedObjects[0].GetType().GetProperties() )
					{
						if(pi.Name=="Code")
						{
							pi.SetValue(selectedObjects[0],this.textCode.Text,null);
						}
					}
				}
			}
		}
		private void ReferenceData_EditValueChanged(object sender,System.EventArgs e) { 
			if (selectedObjects != null)
			{
				if (selectedObjects.Length == 1)
				{
					foreach(System.Reflection.PropertyInfo pi in selectedObjects[0].GetType().GetProperties() )
					{
						if(pi.Name=="ReferenceData")
						{
							pi.SetValue(selectedObjects[0],this.textReferenceData.Text,null);
						}
					}
				}
			}
		}
		private void RoomClass_SelectedIndexChanged(object sender,System.EventArgs e) { 
			if (selectedObjects != null)
			{
				if (selectedObjects.Length == 1)
				{
					foreach(System.Reflection.PropertyInfo pi in selectedObjects[0].GetType().GetProperties() )
					{
						if(pi.Name=="RoomClassId")
						{
							// A null selection leaves RoomClassId unchanged rather than writing
							// null.
							if (this.comboRoomClass.SelectedItem != null)
								pi.SetValue(selectedObjects[0],
									((GARRERIA.Base.Classes.ItemCombobox)this.comboRoomClass.SelectedItem).Id, null);
						}
					}
				}
			}
		}
		/// <summary>
		/// Appends to the existing items, so calling this twice with the same list adds duplicates.
		/// </summary>
		public void SetRoomClassId(ArrayList roomClassIds)
		{
			foreach(object rci in roomClassIds)
			{
				int idx = this.comboRoomClass.Properties.Items.Add(rci);
			}
		}
		public void SetMaskRoomId(string mask)
		{
			// An empty mask leaves any earlier mask settings in place.
			if (mask!=string.Empty)
			{
				this.textMaskedId.Properties.Mask.AutoComplete =
					DevExpress.XtraEditors.Mask.AutoCompleteType.None;
				this.textMaskedId.Properties.Mask.EditMask = mask;
				this.textMaskedId.Properties.Mask.UseMaskAsDisplayFormat = false;
				this.textMaskedId.Properties.Mask.IgnoreMaskBlank=true;
				// The mask string is interpreted as a regular expression.
				this.textMaskedId.Properties.Mask.MaskType=
					DevExpress.XtraEditors.Mask.MaskType.RegEx;
			}
		}
	}
}
