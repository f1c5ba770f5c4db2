using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// The one-file zip packages the program exchanges (transfer, import and report files).
	/// </summary>
	public static class GARRERIAZip
	{
		/// <summary>Writes zipFile holding the file fileName under the entry name entryName.</summary>
		public static void AddFilesToZip(string zipFile, string fileName, string entryName)
		{
			using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
			{
				zip.PutNextEntry(new ZipEntry(entryName));
				using (FileStream input = File.OpenRead(fileName))
				{
					input.CopyTo(zip);
				}
				zip.CloseEntry();
			}
		}

		/// <summary>Writes the first file of zipFile to targetFile.</summary>
		public static void ExtractZip(string zipFile, string targetFile)
		{
			using (ZipInputStream zip = new ZipInputStream(File.OpenRead(zipFile)))
			{
				ZipEntry entry;
				while ((entry = zip.GetNextEntry()) != null)
				{
					if (!entry.IsFile) continue;
					using (FileStream output = File.Create(targetFile))
					{
						zip.CopyTo(output);
					}
					return;
				}
			}
		}
	}
}
