using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// On-screen keyboard: a grid of buttons, each raising UserKeyPressed with the key as
	/// SendKeys writes it ("{BACKSPACE}", "{ENTER}", " ") or "Esc" for the close key.
	/// </summary>
	public class KeyboardControl : UserControl
	{
		public event KeyboardDelegate UserKeyPressed;

		public KeyboardControl() : this(new string[][]
		{
			new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "-", "{BACKSPACE}" },
			new string[] { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P", "/", "Esc" },
			new string[] { "A", "S", "D", "F", "G", "H", "J", "K", "L", ".", ",", "{ENTER}" },
			new string[] { "Z", "X", "C", "V", "B", "N", "M", " ", "@", "_", "{LEFT}", "{RIGHT}" },
		})
		{
		}

		/// <summary>
		/// Builds the keyboard from rows of keys.
		/// </summary>
		protected KeyboardControl(string[][] rows)
		{
			int columns = 0;
			foreach (string[] row in rows)
				columns = Math.Max(columns, row.Length);
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.RowCount = rows.Length;
			table.ColumnCount = columns;
			for (int c = 0; c < columns; c++)
				table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
			for (int r = 0; r < rows.Length; r++)
			{
				table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows.Length));
				for (int c = 0; c < rows[r].Length; c++)
				{
					Button button = new Button();
					button.Dock = DockStyle.Fill;
					button.Margin = new Padding(1);
					button.TabStop = false;
					button.Tag = rows[r][c];
					button.Text = Caption(rows[r][c]);
					button.Click += new EventHandler(Key_Click);
					table.Controls.Add(button, c, r);
				}
			}
			this.Controls.Add(table);
			this.Size = new Size(columns * 40, rows.Length * 40);
		}

		private static string Caption(string key)
		{
			switch (key)
			{
				case "{BACKSPACE}": return "←";
				case "{ENTER}": return "Enter";
				case "{LEFT}": return "<";
				case "{RIGHT}": return ">";
				case " ": return "Space";
				default: return key;
			}
		}

		private void Key_Click(object sender, EventArgs e)
		{
			OnUserKeyPressed(new KeyboardEventArgs((string)((Button)sender).Tag));
		}

		protected virtual void OnUserKeyPressed(KeyboardEventArgs e)
		{
			if (UserKeyPressed != null)
				UserKeyPressed(this, e);
		}
	}
}
