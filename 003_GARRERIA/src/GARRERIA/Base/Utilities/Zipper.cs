using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// Simple zip compression/packaging class
    /// <para>
    /// Uses the <see cref="ZipOutputStream"/> class for creating packages.
    /// </para>
    /// </summary>
    public class ZipBuilder
    {
        /// <summary>
        /// The default compression level
        /// </summary>
        public const int DefaultCompressionLevel = 9;

        /// <summary>
        /// Default block size for reading and writing data
        /// </summary>
        public const int DefaultBlockSize = 67108864; // 64MB

        /// <summary>
        /// The fields only back the public properties. The constructors set level and block size,
        /// and the callbacks stay null until assigned.
        /// </summary>
        private int _CompressionLevel;
        private int _BlockSize;
        private Action<string> _FileStarted;
        private Action<string> _FileFinished;
        private Action<long, long> _CrcProgress;
        private Action<long, long> _FileProgress;

        /// <summary>
        /// Constructor
        /// </summary>
        public ZipBuilder()
        {
            this.CompressionLevel = DefaultCompressionLevel;
            // With the default constructor, the level is 9 and blocks are 64 MB.
            this.BlockSize = DefaultBlockSize;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="compressionLevel">The compression level to use</param>
        public ZipBuilder(int compressionLevel)
        {
            this.CompressionLevel = compressionLevel;
            this.BlockSize = DefaultBlockSize;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="compressionLevel">The compression level to use</param>
        /// <param name="blockSize">The size used when reading and writing data in blocks</param>
        public ZipBuilder(int compressionLevel, int blockSize)
        {
            this.CompressionLevel = compressionLevel;
            this.BlockSize = blockSize;
        }

        /// <summary>
        /// Get/set how compressed the zip file will be
        /// </summary>
        public int CompressionLevel
        {
            get { return _CompressionLevel; }
            set { _CompressionLevel = value; }
        }

        /// <summary>
        /// Get/set the size used when reading and writing data in blocks
        /// </summary>
        public int BlockSize
        {
            get { return _BlockSize; }
            set { _BlockSize = value; }
        }

        /// <summary>
        /// Callback that's invoked when the process of zipping a new file starts
        /// <para>
        /// The sole argument of the callback is the file name of the file that started processing
        /// </para>
        /// </summary>
        public Action<string> FileStarted
        {
            get { return _FileStarted; }
            set { _FileStarted = value; }
        }

        /// <summary>
        /// Callback that's invoked when the process of zipping a file finishes
        /// <para>
        /// The sole argument of the callback is the file name of the file that got processsed
        /// </para>
        /// </summary>
        public Action<string> FileFinished
        {
            get { return _FileFinished; }
            set { _FileFinished = value; }
        }

        /// <summary>
        /// Callback that's invoked to report CRC progress while zipping
        /// <para>
        /// The first argument is the number of bytes that have been processed thus far,
        /// the second argument is the total number of bytes to process
        /// </para>
        /// </summary>
        public Action<long, long> CrcProgress
        {
            get { return _CrcProgress; }
            set { _CrcProgress = value; }
        }

        /// <summary>
        /// Callback that's invoked to report file compression progress while zipping
        /// <para>
        /// The first argument is the number of bytes that have been compressed thus far,
        /// the second argument is the total number of bytes to compress
        /// </para>
        /// </summary>
        public Action<long, long> FileProgress
        {
            get { return _FileProgress; }
            set { _FileProgress = value; }
        }

        /// <summary>
        /// Compresses a given input specification file into a zip output stream
        /// </summary>
        /// <param name="outputFile">The output file to write the compressed packages of files into</param>
        /// <param name="inputSpec">
        /// The input specification.
        /// <para>
        /// The source of the files to write to the zip file can be specified by:
        /// <list type="bullet">
        /// <item>a single file, specify the file full path e.g. foo.txt</item>
        /// <item>multiple files, specify a wild card pattern e.g. *.txt</item>
        /// </list>
        /// </para>
        /// </param>
        public void CreatePackage(string outputFile, string inputSpec)
        {
            // An empty output name is rejected before any file is touched.
            if (string.IsNullOrEmpty(outputFile))
            {
                throw new ArgumentException(SR.HasErrorZipBuilderEmptyOutput);
            }

            // An empty input spec is rejected in the same way, so the console tool fails here when
            // no input option is given.
            if (string.IsNullOrEmpty(inputSpec))
            {
                throw new ArgumentException(SR.HasErrorZipBuilderEmptyInput);
            }

            // A bare name or pattern such as *.txt has no directory part, so the current directory
            // is used instead.
            string folder = Path.GetDirectoryName(inputSpec);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Directory.GetCurrentDirectory();
            }

            // The last path segment is taken as the search pattern handed to Directory.GetFiles.
            string fileSpec = Path.GetFileName(inputSpec);

            this.CreatePackage(outputFile, folder, fileSpec);
        }

        /// <summary>
        /// Compresses a given input specification file into a zip output file
        /// </summary>
        /// <param name="outputFile">The output file to write the compressed packages of files into</param>
        /// <param name="packageFolder">The input folder where files are read from</param>
        /// <param name="fileSpec">
        /// The input specification.
        /// <para>
        /// The source of the files to write to the zip file can be specified by:
        /// <list type="bullet">
        /// <item>a single file to be compressed, specify the file name e.g. foo.txt</item>
        /// <item>multiple files to be compressed, specify a wild card pattern e.g. *.txt</item>
        /// </list>
        /// </para>
        /// </param>
        public void CreatePackage(string outputFile, string packageFolder, string fileSpec)
        {
            // The pattern is matched only in packageFolder, without subfolders. If nothing
            // matches, the loop is skipped and an archive with no entries is still written.
            string[] readFiles = Directory.GetFiles(packageFolder, fileSpec);

            // File.Create overwrites an existing output file of the same name.
            ZipOutputStream outputStream = new ZipOutputStream(File.Create(outputFile));
            // The level is passed straight to the zip stream.
            outputStream.SetLevel(this.CompressionLevel);

            // Used to track progress - counting zip file indexes
            for (int i = 0; i < readFiles.Length; i++)
            {
                // Only the bare file name is kept as the entry name, so entries in the archive
                // carry no folder part. Files with the same name cannot occur because GetFiles
                // reads a single folder.
                string localFileName = Path.GetFileName(readFiles[i]);
                // The full path is rebuilt from packageFolder. It is used both to open the file
                // and as the name passed to the start and finish callbacks.
                string fileName = Path.Combine(packageFolder, localFileName);

                if (string.Equals(Path.GetFullPath(fileName), Path.GetFullPath(outputFile), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (this.FileStarted != null)
                {
                    this.FileStarted(fileName);
                }

                // Calculate the CRC of the file
                long crc = CalculateCRC(fileName);

                // Using GetFileName makes the result compatible with XP
                // as the resulting path is not absolute.
                FileStream fileStream = File.OpenRead(fileName);
                // The size comes from the open stream. ZipFileIndex is one-based here, so the
                // first file gets 1.
                ZipEntry entry = CreateZipEntry(localFileName, fileStream.Length, i + 1, crc);

                // Write the required header info to the stream
                outputStream.PutNextEntry(entry);

                // Compress and write the data to the stream
                WriteStreamToPackage(fileStream, outputStream);

                // Close the file stream
                fileStream.Close();

                if (this.FileFinished != null)
                {
                    this.FileFinished(fileName);
                }
            }

            // Finish/Close the stream
            outputStream.Finish();
            outputStream.Close();
        }

        /// <summary>
        /// Creates a ZIP entry for the given file name/size/CRC values
        /// </summary>
        /// <param name="fileName">The file name for the ZIP entry</param>
        /// <param name="fileSize">The size of the uncompressed data (in bytes)</param>
        /// <param name="zipFileIndex">The index into the ZIP file for this entry</param>
        /// <param name="crc">The CRC value for the uncompressed data</param>
        /// <returns></returns>
        private ZipEntry CreateZipEntry(string fileName, long fileSize, int zipFileIndex, long crc)
        {
            // Setup the entry data as required.
            ZipEntry entry = new ZipEntry(fileName)
            {
                DateTime = DateTime.Now,

                Comment = string.Empty,

                // This value *IS* required.
                Size = fileSize,

                // This isnt required but does make tracking entries easier
                ZipFileIndex = zipFileIndex,

                // This value *IS* required
                Crc = crc
            };

            return entry;
        }

        /// <summary>
        /// Calculate the CRC of a file
        /// </summary>
        /// <param name="fileName">The name of the file</param>
        /// <returns>The CRC of the file content</returns>
        private long CalculateCRC(string fileName)
        {
            FileStream fileStream = File.OpenRead(fileName);
            Crc32Accumulator crc32 = new Crc32Accumulator();

            crc32.BeginAccumulation();

            long processed = 0;

            PackageProcessorHelper(fileStream, delegate (byte[] data, int dataIndex, int dataLength)
            {
                crc32.Accumulate(data, dataIndex, dataLength);

                if (this.CrcProgress != null)
                {
                    // Bytes are counted only while a CrcProgress callback is set. The reported
                    // total is the full file length, so the last call reports processed equal to
                    // total.
                    processed += dataLength;
                    this.CrcProgress(processed, fileStream.Length);
                }
            });

            crc32.EndAccumulation();

            fileStream.Close();

            return crc32.Value;
        }

        /// <summary>
        /// Processes a block on data from an input stream one block at a time
        /// using a provided delegate to do the processing work
        /// </summary>
        /// <param name="inputStream">The (already opened) input stream to read</param>
        /// <param name="blockProcessingCallback">The block processing callback to process the data read</param>
        private void PackageProcessorHelper(Stream inputStream, Action<byte[], int, int> blockProcessingCallback)
        {
            // Rewinding lets the same helper start from the beginning of the stream whatever
            // position the stream was left at.
            if (inputStream.CanSeek)
            {
                inputStream.Seek(0, SeekOrigin.Begin);
            }

            // Block size is the smaller of the stream length and BlockSize, so an empty stream
            // gives 0, the loop never runs and the callback is never invoked. Progress callbacks
            // therefore never fire for empty files.
            int seedBufferLength = CalculateSeedBufferLength(inputStream.Length);
            int readLength = seedBufferLength;

            // Get a buffer and read the file contents chunk by chunk from the stream and process them
            while (readLength == seedBufferLength && readLength > 0)
            {
                // A fresh buffer of up to BlockSize bytes is allocated on every pass, so with the
                // default size each block costs a 64 MB allocation.
                byte[] buffer = new byte[seedBufferLength];
                readLength = inputStream.Read(buffer, 0, seedBufferLength);

                if (readLength > 0)
                {
                    blockProcessingCallback(buffer, 0, readLength);
                }
            }
        }

        /// <summary>
        /// Writes the content (in blocks) of a file into an output stream
        /// </summary>
        /// <param name="inputFileStream">The input stream to read the file contents from</param>
        /// <param name="outputStream">The output stream to write the data into</param>
        private void WriteStreamToPackage(Stream inputFileStream, Stream outputStream)
        {
            // Resets the stream to the start 
            if (outputStream.CanSeek)
            {
                outputStream.Seek(0, SeekOrigin.Begin);
            }

            // Counter for progress (if provided)
            long processed = 0;

            // Process the file contents
            this.PackageProcessorHelper(inputFileStream, delegate (byte[] data, int dataIndex, int dataLength)
            {
                // Uncompressed bytes go to the zip stream, which compresses them into the current
                // entry.
                outputStream.Write(data, dataIndex, dataLength);

                if (this.FileProgress != null)
                {
                    // Bytes are counted only while a FileProgress callback is set. The last call
                    // reports processed equal to total, which the console callback relies on to
                    // end its line.
                    processed += dataLength;
                    this.FileProgress(processed, inputFileStream.Length);
                }
            });
        }

        /// <summary>
        /// Helper method to figure out a reasonable block size to be used when reading or writing data
        /// <para>
        /// In case the file size is less then <see cref="BlockSize"/>, the file size is taken instead.
        /// </para>
        /// </summary>
        /// <param name="originalSeedLength">The original seed size</param>
        /// <returns>Returns the block size as either <see cref="BlockSize"/> or the size of the original file</returns>
        private int CalculateSeedBufferLength(long originalSeedLength)
        {
            // Files at or above BlockSize are read in BlockSize chunks, and smaller files are read
            // in a single chunk of their own size.
            if (originalSeedLength >= this.BlockSize)
            {
                return this.BlockSize;
            }

            // The cast cannot overflow here because the length is below BlockSize, which is itself
            // an int.
            return (int)originalSeedLength;
        }
    }

    /// <summary>
    /// Example ZIP packager
    /// </summary>
    public class Zipper
    {
        public static void Main(string[] argList)
        {
            bool hadHelp = false;
            string outputFile = string.Empty;
            string inputSpec = string.Empty;

            // Parse the command line options and if necessary compress all files in the input
            CommandParser commandLine = new CommandParser("Zipper");
            commandLine.Argument(
                "h",
                "Help",
                "This help output.",
                delegate (CommandParser sender, string value) { hadHelp = true; });

            commandLine.Argument(
                "o",
                "Output",
                "The output ZIP package to compress into",
                null,
                1,
                delegate (CommandParser sender, string value)
                {
                    outputFile = value;
                });

            commandLine.Argument(
                "i",
                "Input",
                "The input specification of files to compress",
                "Input",
                1,
                delegate (CommandParser sender, string value)
                {
                    inputSpec = value;
                });

            commandLine.Parse();

            // A help flag takes precedence over the other options, and nothing is compressed.
            if (!hadHelp)
            {
                // An output name is required to run. Without one, the context help and usage text
                // are printed.
                if (!string.IsNullOrEmpty(outputFile))
                {
                    Console.WriteLine(SR.ZipperArchiveOutput + Path.GetFullPath(outputFile));

                    ZipBuilder builder = new ZipBuilder
                    {
                        BlockSize = ZipBuilder.DefaultBlockSize,
                        FileStarted = delegate (string fileName)
                        {
                            // A blank line separates the output for each file.
                            Console.WriteLine(string.Empty);
                            Console.WriteLine(SR.ZipperArchiveProcessing + fileName);
                        },
                        CrcProgress = delegate (long processed, long total)
                        {
                            // Total is never zero here, because callbacks fire only for non-empty
                            // files.
                            float percent = (float)processed / total * 100;
                            string crcFormatPosition = string.Format(SR.ZipperCrcChecksumPosition, processed, total, percent);
                            // Each progress call writes on the same console line. A newline is
                            // added only when processed reaches total.
                            Console.Write(string.Empty.PadLeft(30, '-'));
                            Console.Write(crcFormatPosition);

                            if (processed == total)
                            {
                                Console.WriteLine();
                            }
                        },
                        FileProgress = delegate (long processed, long total)
                        {
                            float percent = (float)processed / total * 100;
                            string crcFormatPosition = string.Format(SR.ZipperCompressionPosition, processed, total, percent);
                            Console.Write(string.Empty.PadLeft(30, '-'));
                            Console.Write(crcFormatPosition);

                            if (processed == total)
                            {
                                Console.WriteLine();
                            }
                        }
                    };
                    // Any exception from packaging, such as an empty input spec or a missing
                    // folder, is not caught here and ends the program.
                    builder.CreatePackage(outputFile, inputSpec);
                }
                else
                {
                    Console.WriteLine(SR.ZipperContextHelp);
                    Console.WriteLine(commandLine.GetHelp());
                }
            }
            else
            {
                Console.WriteLine(commandLine.GetHelp());
            }
        }
    }
}
