/*
 * Gzip helpers turn strings and byte arrays into compressed bytes or Base64 text and back, copy
 * between streams through a gzip wrapper, and compress or expand files on disk. The string methods
 * chain UTF-8 encoding, the byte-array Compress/Decompress and Base64, and those byte-array
 * methods wrap their input in a MemoryStream and pass it to CompressTo or DecompressTo.
 * MyCompress, MyDecompress and Unzip do the same gzip work with the streams written out in place.
 * Myshrink and Mydeshrink only reorder bytes in nine blocks, and the two file methods write beside
 * the given files and print a line to the console.
 */
using System.IO.Compression;
using System.IO;
using System.Linq;
using System;

namespace RAILMASTER
{
    public static class Comp
    {
        /// <summary>
        /// Chains UTF-8 encoding, Compress and Base64, so the result holds only Base64 characters;
        /// DecompressFromBase64 reverses it.
        /// </summary>
        public static string CompressToBase64(this string data)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(data).Compress());
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException on text that is not valid Base64, and
        /// the gzip step throws on bytes that are not a gzip stream.
        /// </summary>
        public static string DecompressFromBase64(this string data)
        {
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(data).Decompress());
        }

        public static byte[] Compress(this byte[] data)
        {
            using (var input = new MemoryStream(data))
            using (var output = new MemoryStream())
            {
                input.CompressTo(output);
                // CompressTo has already closed output by disposing the gzip wrapper, which is
                // what writes the gzip trailer; MemoryStream.ToArray still works on a closed
                // stream, so this returns the complete compressed bytes.
                return output.ToArray();
            }
        }

        public static byte[] Decompress(this byte[] data)
        {
            using (var input = new MemoryStream(data))
            using (var output = new MemoryStream())
            {
                input.DecompressTo(output);
                // DecompressTo closes input through the gzip wrapper but leaves output open, so
                // ToArray reads the full result.
                return output.ToArray();
            }
        }

        /// <summary>
        /// Disposing the wrapper flushes the last block and writes the trailer, and since leaveOpen
        /// is not set it also closes outputStream, so callers cannot write to it afterwards.
        /// Copying starts at stream's current position.
        /// </summary>
        public static void CompressTo(this Stream stream, Stream outputStream)
        {
            using (var gzip = new GZipStream(outputStream, CompressionMode.Compress))
            {
                stream.CopyTo(gzip);
                gzip.Flush();
            }
        }

        /// <summary>
        /// Disposing the wrapper closes the source stream, while outputStream stays open for the
        /// caller.
        /// </summary>
        public static void DecompressTo(this Stream stream, Stream outputStream)
        {
            using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
            {
                gzip.CopyTo(outputStream);
            }
        }

        /// <summary>
        /// Gunzips and reads the bytes as UTF-8 text in one pass through a StreamReader.
        /// </summary>
        public static string Unzip(byte[] compressed)
        {
            string value = null;
            using (MemoryStream compressedFileStream = new MemoryStream(compressed))
            {
                using (GZipStream decompressionStream = new GZipStream(compressedFileStream, CompressionMode.Decompress))
                {
                    using (StreamReader read = new StreamReader(decompressionStream, System.Text.Encoding.UTF8))
                    {
                        value = read.ReadToEnd();
                    }
                }
            }
            return value;
        }

        //////MY COMPRESION/////
        static public byte[] MyCompress(byte[] data)
        {
            // Close must come before ToArray because the gzip trailer is written only when the
            // wrapper closes; the later dispose from the using block then has nothing left to do.
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream dstream = new GZipStream(output, CompressionMode.Compress))
                {
                    dstream.Write(data, 0, data.Length);
                    dstream.Close();
                    return output.ToArray();
                }
            }
        }

        static public byte[] MyDecompress(byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            {
                using (GZipStream dstream = new GZipStream(input, CompressionMode.Decompress))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        dstream.CopyTo(output);
                        return output.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reorders bytes without compressing them: the first 9 × (Length / 9) bytes are cut into
        /// nine equal blocks and written back in reverse block order, each block keeping its inner
        /// byte order, while the Length % 9 trailing bytes stay in place. For 20 bytes qtylen is 2,
        /// so output 0–1 comes from input 16–17, output 2–3 from 14–15, down to output 16–17 from
        /// 0–1, with 18–19 unchanged. Below 9 bytes qtylen is 0 and the result is a plain copy.
        /// </summary>
        public static byte[] Myshrink(byte[] data)
        {
            int qtylen;
            qtylen = data.Length / 9; // make divition

            byte[] ch1 = My_get_channel(0, qtylen, data);
            byte[] ch2 = My_get_channel(qtylen, qtylen, data);
            byte[] ch3 = My_get_channel(qtylen * 2, qtylen, data);
            byte[] ch4 = My_get_channel(qtylen * 3, qtylen, data);
            byte[] ch5 = My_get_channel(qtylen * 4, qtylen, data);
            byte[] ch6 = My_get_channel(qtylen * 5, qtylen, data);
            byte[] ch7 = My_get_channel(qtylen * 6, qtylen, data);
            byte[] ch8 = My_get_channel(qtylen * 7, qtylen, data);
            byte[] ch9 = My_get_channel(qtylen * 8, qtylen, data);

            byte[] rch1 = new byte[qtylen];
            byte[] rch2 = new byte[qtylen];
            byte[] rch3 = new byte[qtylen];
            byte[] rch4 = new byte[qtylen];
            byte[] rch5 = new byte[qtylen];
            byte[] rch6 = new byte[qtylen];
            byte[] rch7 = new byte[qtylen];
            byte[] rch8 = new byte[qtylen];
            byte[] rch9 = new byte[qtylen];

            //reverse buff
            for (int i = 0; i < qtylen; i = i + 1)
            {
                rch1[i] = ch1[qtylen - 1 - i];
                rch2[i] = ch2[qtylen - 1 - i];
                rch3[i] = ch3[qtylen - 1 - i];
                rch4[i] = ch4[qtylen - 1 - i];
                rch5[i] = ch5[qtylen - 1 - i];
                rch6[i] = ch6[qtylen - 1 - i];
                rch7[i] = ch7[qtylen - 1 - i];
                rch8[i] = ch8[qtylen - 1 - i];
                rch9[i] = ch9[qtylen - 1 - i];
            }

            ////Get Byte Stream
            byte[] rD = new byte[data.Length];
            // Copying the whole input first keeps the tail bytes that no block covers; the loops
            // overwrite only the first 9 × qtylen positions.
            Array.Copy(data, rD, data.Length);
            // Did is the write cursor shared by all nine loops, each advancing it by qtylen, so
            // the last block lands at offset 0 and the first at 8 × qtylen.
            int Did = 0;
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch9[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch8[k];
                Did = Did + 1;
            }

            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch7[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch6[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch5[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch4[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch3[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch2[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch1[k];
                Did = Did + 1;

            }

            return rD;
        }

        /// <summary>
        /// Writes the same reversed block order as Myshrink, and reversing block order twice
        /// restores it, so Mydeshrink(Myshrink(x)) returns x for any length.
        /// </summary>
        public static byte[] Mydeshrink(byte[] data)
        {


            int qtylen;
            qtylen = data.Length / 9; // make divition

            byte[] ch1 = My_get_channel(0, qtylen, data);
            byte[] ch2 = My_get_channel(qtylen, qtylen, data);
            byte[] ch3 = My_get_channel(qtylen * 2, qtylen, data);
            byte[] ch4 = My_get_channel(qtylen * 3, qtylen, data);
            byte[] ch5 = My_get_channel(qtylen * 4, qtylen, data);
            byte[] ch6 = My_get_channel(qtylen * 5, qtylen, data);
            byte[] ch7 = My_get_channel(qtylen * 6, qtylen, data);
            byte[] ch8 = My_get_channel(qtylen * 7, qtylen, data);
            byte[] ch9 = My_get_channel(qtylen * 8, qtylen, data);

            byte[] rch1 = new byte[qtylen];
            byte[] rch2 = new byte[qtylen];
            byte[] rch3 = new byte[qtylen];
            byte[] rch4 = new byte[qtylen];
            byte[] rch5 = new byte[qtylen];
            byte[] rch6 = new byte[qtylen];
            byte[] rch7 = new byte[qtylen];
            byte[] rch8 = new byte[qtylen];
            byte[] rch9 = new byte[qtylen];

            //reverse buff
            for (int i = 0; i < qtylen; i = i + 1)
            {
                rch1[i] = ch9[qtylen - 1 - i];
                rch2[i] = ch8[qtylen - 1 - i];
                rch3[i] = ch7[qtylen - 1 - i];
                rch4[i] = ch6[qtylen - 1 - i];
                rch5[i] = ch5[qtylen - 1 - i];
                rch6[i] = ch4[qtylen - 1 - i];
                rch7[i] = ch3[qtylen - 1 - i];
                rch8[i] = ch2[qtylen - 1 - i];
                rch9[i] = ch1[qtylen - 1 - i];
            }

            ////Get Byte Stream
            byte[] rD = new byte[data.Length];
            Array.Copy(data, rD, data.Length);
            int Did = 0;
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch9[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch8[k];
                Did = Did + 1;
            }

            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch7[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch6[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch5[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch4[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch3[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch2[k];
                Did = Did + 1;

            }
            for (int k = 0; k < qtylen; k = k + 1)
            {
                rD[Did] = ch1[k];
                Did = Did + 1;

            }

            return rD;
        }

        /// <summary>
        /// Array.Copy throws if pos + len passes the end of data; the callers stay within range
        /// because 9 × qtylen never exceeds data.Length.
        /// </summary>
        private static byte[] My_get_channel(int pos, int len, byte[] data)
        {
            byte[] buff = new byte[len];
            Array.Copy(data, pos, buff, 0, len);
            return buff;
        }

        /// <summary>
        /// Gzips each visible non-.gz file directly in the directory, not in subdirectories, into a
        /// sibling named with .gz appended, e.g. report.txt to report.txt.gz; File.Create
        /// overwrites an existing file of that name.
        /// </summary>
        public static void Compress(DirectoryInfo directorySelected)
        {
            foreach (FileInfo fileToCompress in directorySelected.GetFiles())
            {
                using (FileStream originalFileStream = fileToCompress.OpenRead())
                {
                    // The extension test is case-sensitive, so a file ending in .GZ is compressed
                    // again.
                    if ((File.GetAttributes(fileToCompress.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fileToCompress.Extension != ".gz")
                    {
                        using (FileStream compressedFileStream = File.Create(fileToCompress.FullName + ".gz"))
                        {
                            using (GZipStream compressionStream = new GZipStream(compressedFileStream, CompressionMode.Compress))
                            {
                                originalFileStream.CopyTo(compressionStream);

                            }
                        }
                        // A new FileInfo is read after the using blocks have closed the .gz file,
                        // giving its final size; fileToCompress.Length still reports the original
                        // size.
                        FileInfo info = new FileInfo(fileToCompress.FullName + ".gz");
                        Console.WriteLine($"Compressed {fileToCompress.Name} from {fileToCompress.Length.ToString()} to {info.Length.ToString()} bytes.");
                    }
                }
            }
        }
        /// <summary>
        /// Writes the expanded data next to the source under the name without its last extension,
        /// e.g. log.txt.gz to log.txt, overwriting any file already there.
        /// </summary>
        public static void Decompress(FileInfo fileToDecompress)
        {
            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                string currentFileName = fileToDecompress.FullName;
                // Extension includes the dot, so any last extension is removed whole, not only
                // .gz; a name with no extension gives back the source path itself.
                string newFileName = currentFileName.Remove(currentFileName.Length - fileToDecompress.Extension.Length);

                using (FileStream decompressedFileStream = File.Create(newFileName))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        decompressionStream.CopyTo(decompressedFileStream);
                        Console.WriteLine($"Decompressed: {fileToDecompress.Name}");
                    }
                }
            }
        }
    }
}
