/*
 * Window showing a percent control stacked above a tree list.
 */
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms {
	public partial class Form1 : Form {
		public Form1() {
			// Builds both child controls; their fields stay null until this runs.
			InitializeComponent();
		}
	}

}
