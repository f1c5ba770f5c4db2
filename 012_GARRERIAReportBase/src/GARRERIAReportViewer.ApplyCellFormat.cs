/*
 * Sets a report table cell's text alignment, the number format of its first data binding and of
 * its summary, and its padding, from a display-format tag and a decimal-digit count; "D"
 * right-aligns, "d" centers, and any other tag, including null, left-aligns.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using GARRERIA.Tools;
using System;
using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
	public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
	{

		private void ApplyCellFormat(XRTableCell tbCell, int decimal_digit, string sTagDisplayFormat)
		{
		    // A null cell returns before anything is set.
		    if (tbCell == null)
		    {
		        return;
		    }
		    if ("D".Equals(sTagDisplayFormat))
		    {
		        tbCell.TextAlignment = TextAlignment.MiddleRight;
		    }
		    else if ("d".Equals(sTagDisplayFormat))
		    {
		        tbCell.TextAlignment = TextAlignment.MiddleCenter;
		    }
		    else
		    {
		        tbCell.TextAlignment = TextAlignment.MiddleLeft;
		    }
		    if (decimal_digit == 0)
		    {
		        // report.ShowZero picks "#,0", which prints zero as "0", over "#,#", which prints
		        // zero as an empty string; 1234 shows as "1,234" either way.
		        if (report.ShowZero)
		        {
		            if (tbCell.DataBindings.Count > 0)
		            {
		                tbCell.DataBindings[0].FormatString = "#,0";
		            }
		            // The cast to XRLabel reaches the Summary, which is set only when one exists.
		            if (((XRLabel)tbCell).Summary != null)
		            {
		                ((XRLabel)tbCell).Summary.FormatString = "#,0";
		            }
		        }
		        else
		        {
		            if (tbCell.DataBindings.Count > 0)
		            {
		                tbCell.DataBindings[0].FormatString = "#,#";
		            }
		            if (((XRLabel)tbCell).Summary != null)
		            {
		                ((XRLabel)tbCell).Summary.FormatString = "#,#";
		            }
		        }
		    }
		    else
		    {
		        string sDecimalDigit = decimal_digit.ToString().Trim();
		        if (tbCell.DataBindings.Count > 0)
		        {
		            // Two digits give "#,0.00", so 1234.5 prints as "1,234.50".
		            tbCell.DataBindings[0].FormatString = string.Concat("#,0.", new string('0', decimal_digit));
		        }
		        if (((XRLabel)tbCell).Summary != null)
		        {
		            ((XRLabel)tbCell).Summary.FormatString = string.Concat("#,0.", new string('0', decimal_digit));
		        }
		    }
		    // Every non-null cell gets the same padding, whatever its format.
		    tbCell.Padding = new PaddingInfo(2, 2, 2, 2);
		}
	}
}
