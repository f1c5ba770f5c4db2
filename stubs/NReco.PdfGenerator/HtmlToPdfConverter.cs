// Stand-in for NReco.PdfGenerator, whose converter runs the wkhtmltopdf program (a host program
// that can't be had here). This one hands the text of the HTML (tags dropped, one paragraph per
// block) to iTextSharp, on A4 pages in the chosen orientation and margins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PageSize_A4 = iTextSharp.text.PageSize;

namespace NReco.PdfGenerator
{
	public enum PageOrientation { Default, Portrait, Landscape }

	public enum PageSize { Default, A4 }

	public class PageMargins
	{
		public float? Top { get; set; }
		public float? Bottom { get; set; }
		public float? Left { get; set; }
		public float? Right { get; set; }
	}

	public class HtmlToPdfConverter
	{
		public HtmlToPdfConverter() { Margins = new PageMargins(); }

		public PageOrientation Orientation { get; set; }
		public PageSize Size { get; set; }
		/// <summary>Margins in millimetres.</summary>
		public PageMargins Margins { get; set; }

		public byte[] GeneratePdf(string htmlContent)
		{
			const float mm = 72f / 25.4f;
			Rectangle size = Orientation == PageOrientation.Landscape ? PageSize_A4.A4.Rotate() : PageSize_A4.A4;
			MemoryStream stream = new MemoryStream();
			Document document = new Document(size, (Margins.Left ?? 10f) * mm, (Margins.Right ?? 10f) * mm, (Margins.Top ?? 10f) * mm, (Margins.Bottom ?? 10f) * mm);
			PdfWriter.GetInstance(document, stream);
			document.Open();
			List<string> lines = TextLines(htmlContent ?? string.Empty);
			if (lines.Count == 0)
				lines.Add(" ");
			foreach (string line in lines)
				document.Add(new Paragraph(line));
			document.Close();
			return stream.ToArray();
		}

		static List<string> TextLines(string html)
		{
			string text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<\s*(br|/p|/div|/tr|/h[1-6]|/li|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<\s*/t[dh]\s*>", "  ", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
			List<string> lines = new List<string>();
			foreach (string line in text.Replace("\r", string.Empty).Split('\n'))
			{
				string trimmed = Regex.Replace(line, @"[ \t]+", " ").Trim();
				if (trimmed.Length > 0) lines.Add(trimmed);
			}
			return lines;
		}
	}
}
