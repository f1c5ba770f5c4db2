using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a text editor (Textbox). Forms bind Textbox.EditValue to their row.
	/// </summary>
	public class GARRERIATextCom : GARRERIAControl
	{
		private GARRERIATextBox textbox;
		private GARRERIAMain mMain;
		private string idTableName = string.Empty;

		public GARRERIATextCom()
		{
			textbox = new GARRERIATextBox();
			textbox.Name = "Textbox";
			textbox.EditValue = string.Empty;
			SetEditor(textbox);
			textbox.Enter += new EventHandler(Textbox_Enter);
		}

		[Browsable(false)]
		public GARRERIATextBox Textbox
		{
			get { return textbox; }
		}

		[DefaultValue(CharacterCasing.Normal)]
		public CharacterCasing CharacterCasing
		{
			get { return textbox.Properties.CharacterCasing; }
			set { textbox.Properties.CharacterCasing = value; }
		}

		/// <summary>
		/// True upper-cases what is typed.
		/// </summary>
		public bool Case
		{
			get { return CharacterCasing == CharacterCasing.Upper; }
		}

		public void SetCase()
		{
			SetCase(true);
		}

		public void SetCase(bool upper)
		{
			CharacterCasing = upper ? CharacterCasing.Upper : CharacterCasing.Normal;
		}

		/// <summary>
		/// Limits the text to the bound field's length.
		/// </summary>
		public void SetTextLength(FieldInfo fieldInfo)
		{
			if (fieldInfo != null && fieldInfo.MaxLength > 0)
				textbox.Properties.MaxLength = fieldInfo.MaxLength;
		}

		public void SetTextLength(int length)
		{
			textbox.Properties.MaxLength = length;
		}

		/// <summary>
		/// Makes this the ID box of a new record of tableName: on entering an empty box the
		/// table's next ID (TableManager's ID rules) is filled in.
		/// </summary>
		public void Set(GARRERIAMain ftsmain, DataTable table, string tableName)
		{
			mMain = ftsmain;
			idTableName = tableName;
		}

		private void Textbox_Enter(object sender, EventArgs e)
		{
			if (mMain == null || idTableName.Length == 0)
				return;
			if (Convert.ToString(textbox.EditValue).Trim().Length > 0)
				return;
			string id = mMain.TableManager.GenerateNewId(idTableName);
			if (id.Length > 0)
				textbox.EditValue = id;
		}

		/// <summary>
		/// Uses the given regular expression as edit mask; an empty one removes the mask.
		/// </summary>
		public void SetMaskName(string maskName)
		{
			textbox.Properties.Mask.MaskType = maskName.Length == 0 ? DevExpress.XtraEditors.Mask.MaskType.None : DevExpress.XtraEditors.Mask.MaskType.RegEx;
			textbox.Properties.Mask.EditMask = maskName;
		}
	}
}
