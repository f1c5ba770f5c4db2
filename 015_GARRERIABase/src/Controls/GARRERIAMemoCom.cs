using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a multi-line text editor (Memo). Enter moves to the next control unless
	/// IsEnterBreakLine is set.
	/// </summary>
	public class GARRERIAMemoCom : GARRERIAControl
	{
		private MemoEdit memo;

		public GARRERIAMemoCom()
		{
			memo = new MemoEdit();
			memo.Name = "Memo";
			memo.EditValue = string.Empty;
			SetEditor(memo);
			IsEnterBreakLine = false;
		}

		[Browsable(false)]
		public MemoEdit Memo
		{
			get { return memo; }
		}

		[DefaultValue(CharacterCasing.Normal)]
		public CharacterCasing CharacterCasing
		{
			get { return memo.Properties.CharacterCasing; }
			set { memo.Properties.CharacterCasing = value; }
		}

		/// <summary>
		/// True: Enter starts a new line; false: Enter moves to the next control.
		/// </summary>
		[DefaultValue(false)]
		public bool IsEnterBreakLine
		{
			get { return memo.Properties.AcceptsReturn; }
			set
			{
				memo.Properties.AcceptsReturn = value;
				memo.EnterMoveNextControl = !value;
			}
		}

		public void SetTextLength(GARRERIA.Base.Systems.FieldInfo fieldInfo)
		{
			if (fieldInfo != null && fieldInfo.MaxLength > 0)
				memo.Properties.MaxLength = fieldInfo.MaxLength;
		}
	}
}
