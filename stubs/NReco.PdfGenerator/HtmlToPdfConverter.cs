// Stand-in for NReco.PdfGenerator, whose converter runs the wkhtmltopdf program (a host program
// that can't be had here). This one writes a plain PDF itself: the text of the HTML (tags dropped,
// one line per block), in Helvetica, on A4 pages in the chosen orientation and top margin.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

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
			const float mm = 72f / 25.4f, fontSize = 10f, leading = 12f;
			bool landscape = Orientation == PageOrientation.Landscape;
			float width = landscape ? 842f : 595f, height = landscape ? 595f : 842f;
			float top = (Margins.Top ?? 10f) * mm, bottom = (Margins.Bottom ?? 10f) * mm, left = (Margins.Left ?? 10f) * mm;
			int perPage = Math.Max(1, (int)((height - top - bottom) / leading));

			List<string> lines = TextLines(htmlContent ?? string.Empty);
			List<string> pages = new List<string>();
			for (int first = 0; first == 0 || first < lines.Count; first += perPage)
			{
				StringBuilder content = new StringBuilder();
				content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0} Tf {1} TL {2} {3} Td\n", fontSize, leading, left, height - top - fontSize);
				for (int i = first; i < lines.Count && i < first + perPage; i++)
					content.Append('(').Append(Escape(lines[i])).Append(") '\n");
				content.Append("ET");
				pages.Add(content.ToString());
			}
			return Write(pages, width, height);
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

		/// <summary>A text string of the PDF in the one-byte encoding of the standard font.</summary>
		static string Escape(string line)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in line)
			{
				char ch = c > 255 ? '?' : c;
				if (ch == '(' || ch == ')' || ch == '\\') sb.Append('\\');
				sb.Append(ch);
			}
			return sb.ToString();
		}

		static byte[] Write(List<string> pages, float width, float height)
		{
			Encoding latin1 = Encoding.GetEncoding(28591);
			MemoryStream stream = new MemoryStream();
			List<long> offsets = new List<long>();
			Action<string> put = s => { byte[] b = latin1.GetBytes(s); stream.Write(b, 0, b.Length); };
			Action<int, string> obj = (n, body) => { offsets.Add(stream.Length); put(n + " 0 obj\n" + body + "\nendobj\n"); };

			put("%PDF-1.4\n");
			int count = pages.Count;
			StringBuilder kids = new StringBuilder();
			for (int i = 0; i < count; i++) kids.Append(4 + 2 * i).Append(" 0 R ");
			obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
			obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + count + " >>");
			obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < count; i++)
			{
				obj(4 + 2 * i, string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", width, height, 5 + 2 * i));
				obj(5 + 2 * i, "<< /Length " + latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "\nendstream");
			}
			long xref = stream.Length;
			StringBuilder table = new StringBuilder();
			table.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (long offset in offsets) table.Append(offset.ToString("D10")).Append(" 00000 n \n");
			table.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			put(table.ToString());
			return stream.ToArray();
		}
	}
}
