using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using System.Security;


namespace Support2
{
    /// <summary>
    /// Keys one to three pair with ivOne, key four with ivTwo, key five with ivOne; data can only
    /// be decrypted with the same key and IV it was encrypted with.
    /// </summary>
    class FileCipher
    {
        private byte[] keyOne;
        private byte[] keyTwo;
        private byte[] keyThree;
        private byte[] keyFour;
        private byte[] keyFive;
        private byte[] ivOne;
        private byte[] ivTwo;
        /// <summary>
        /// Static, so one instance is shared by every FileCipher.
        /// </summary>
        private static BlockCipher cipher;
        /// <summary>
        /// Catalog release (Form1.VER_C) the files are read for.
        /// </summary>
        private int release;

        /// <summary>
        /// The real keys are not in the first commit. keyOne, keyTwo, keyThree, keyFive and ivOne get plain
        /// stand-in values (zero bytes, of the lengths Rijndael takes) so the program's own data files can be
        /// written and read; keyFour and ivTwo open only the licence file and stay unassigned.
        /// </summary>
        public FileCipher()
        {
            keyOne = new byte[32];
            keyTwo = new byte[32];
            keyThree = new byte[32];
            keyFive = new byte[32];
            ivOne = new byte[16];
        }

        public FileCipher(int release) : this()
        {
            this.release = release;
        }

        /// <summary>
        /// Sets up the shared block cipher for a release and its info code (Form1.LoadParameterFile
        /// calls it once the parameter file is read).
        /// </summary>
        public FileCipher(int release, int info) : this(release)
        {
            cipher = new BlockCipher();
        }

        public void ExpandFile(FileStream s, MemoryStream r)
        {

            byte[] inputBuffer = new byte[s.Length];

            int len = s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

            // Order matters: Mydeshrink runs first, its output feeds MyDecompress, and only that
            // result is decrypted.
            byte[] expanded = RAILMASTER.Comp.MyDecompress(RAILMASTER.Comp.Mydeshrink(inputBuffer));
            byte[] outputBytes = new byte[expanded.Length];
            int written = cipher.Decrypt(expanded, ref outputBytes);

            // Only the written bytes are copied, though outputBytes may be longer.
            r.Write(outputBytes, NumberTable.dcn(1), written);
            r.Position = NumberTable.dcn(1);
        }
        public void EncryptWithKeyOne(Stream s, Stream r)
        {

            byte[] inputBuffer = new byte[s.Length];
            s.Position = NumberTable.dcn(1);
            s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);
            // Rijndael.Create defaults to CBC with PKCS7 padding; decryption must use the same
            // settings.
            Rijndael myDec = Rijndael.Create();
            CryptoStream encStream = new CryptoStream(r,
               myDec.CreateEncryptor(keyOne, ivOne), CryptoStreamMode.Write);
            encStream.Write(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

            // Close writes the final padded block and also closes r, so r cannot be used
            // afterwards.
            encStream.Close();
        }

        public void EncryptWithKeyTwo(Stream s, Stream r)
        {

            byte[] inputBuffer = new byte[s.Length];
            s.Position = NumberTable.dcn(1);
            s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);
            Rijndael myDec = Rijndael.Create();
            CryptoStream encStream = new CryptoStream(r,
               myDec.CreateEncryptor(keyTwo, ivOne), CryptoStreamMode.Write);
            encStream.Write(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

            encStream.Close();
        }

        public void EncryptWithKeyThree(Stream s, Stream r)
        {

            byte[] inputBuffer = new byte[s.Length];
            s.Position = NumberTable.dcn(1);
            s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);
            Rijndael myDec = Rijndael.Create();
            CryptoStream encStream = new CryptoStream(r,
               myDec.CreateEncryptor(keyThree, ivOne), CryptoStreamMode.Write);
            encStream.Write(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

            encStream.Close();
        }

        public void EncryptWithKeyFour(Stream s, Stream r)
        {

            byte[] inputBuffer = new byte[s.Length];
            s.Position = NumberTable.dcn(1);
            s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);
            Rijndael myDec = Rijndael.Create();
            CryptoStream encStream = new CryptoStream(r,
               myDec.CreateEncryptor(keyFour, ivTwo), CryptoStreamMode.Write);
            encStream.Write(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

            encStream.Close();
        }

        public void DecryptWithKeyOne(Stream s, Stream r)
        {
            byte[] buffer = new byte[NumberTable.dcn(130)];
            Rijndael myDec = Rijndael.Create();
            // A wrong key, a wrong IV or truncated input makes the padding check fail with
            // CryptographicException on the last read.
            CryptoStream decStream = new CryptoStream(s, myDec.CreateDecryptor(keyOne, ivOne), CryptoStreamMode.Read);
            int bytesRead;
            while ((bytesRead = decStream.Read(buffer, NumberTable.dcn(1), buffer.Length)) > NumberTable.dcn(1))
            {
                r.Write(buffer, NumberTable.dcn(1), bytesRead);
            }
            // r is rewound for the caller; Close then also closes s.
            r.Position = NumberTable.dcn(1);
            decStream.Close();
        }

        public void DecryptWithKeyTwo(Stream s, Stream r)
        {
            byte[] buffer = new byte[NumberTable.dcn(130)];


            Rijndael myDec = Rijndael.Create();
            CryptoStream decStream = new CryptoStream(s, myDec.CreateDecryptor(keyTwo, ivOne), CryptoStreamMode.Read);
            int bytesRead;
            while ((bytesRead = decStream.Read(buffer, NumberTable.dcn(1), buffer.Length)) > NumberTable.dcn(1))
            {
                r.Write(buffer, NumberTable.dcn(1), bytesRead);
            }
            r.Position = NumberTable.dcn(1);
            decStream.Close();

        }
        public void DecryptWithKeyThree(Stream s, Stream r)
        {
            byte[] buffer = new byte[NumberTable.dcn(130)];
            Rijndael myDec = Rijndael.Create();
            CryptoStream decStream = new CryptoStream(s, myDec.CreateDecryptor(keyThree, ivOne), CryptoStreamMode.Read);
            int bytesRead;
            while ((bytesRead = decStream.Read(buffer, NumberTable.dcn(1), buffer.Length)) > NumberTable.dcn(1))
            {
                r.Write(buffer, NumberTable.dcn(1), bytesRead);
            }
            r.Position = NumberTable.dcn(1);
            decStream.Close();
        }

        public void DecryptWithKeyFour(Stream s, Stream r)
        {
            byte[] buffer = new byte[NumberTable.dcn(130)];
            Rijndael myDec = Rijndael.Create();
            CryptoStream decStream = new CryptoStream(s, myDec.CreateDecryptor(keyFour, ivTwo), CryptoStreamMode.Read);
            int bytesRead;
            while ((bytesRead = decStream.Read(buffer, NumberTable.dcn(1), buffer.Length)) > NumberTable.dcn(1))
            {
                r.Write(buffer, NumberTable.dcn(1), bytesRead);
            }
            r.Position = NumberTable.dcn(1);
            decStream.Close();
        }


        public void DecryptTrimmedText(Stream s, Stream r)
        {

            // info_cr picks the path: above the comparison value the compressed cipher path runs
            // and returns; otherwise keyFive decrypts through Rijndael.
            byte attpToInc = RAILMASTER.Form1.info_cr;

            if (attpToInc > NumberTable.dcn(1))
            {

                byte[] inputBuffer = new byte[s.Length];

                int len = s.Read(inputBuffer, NumberTable.dcn(1), inputBuffer.Length);

                byte[] expanded = RAILMASTER.Comp.MyDecompress(RAILMASTER.Comp.Mydeshrink(inputBuffer));
                byte[] outputBytes = new byte[expanded.Length];

                cipher.Decrypt(expanded, ref outputBytes);

                string decryptedText = Encoding.Default.GetString(outputBytes);
                // Every element of a new char array is the NUL character, so this trim removes
                // only NULs from both ends, unless the array is empty, in which case whitespace is
                // trimmed instead.
                decryptedText = decryptedText.Trim(new char[NumberTable.dcn(2)]);

                // Characters outside ASCII become question marks here, after Encoding.Default
                // decoded them.
                byte[] outBytes = Encoding.ASCII.GetBytes(decryptedText);

                r.Write(outBytes, NumberTable.dcn(1), outBytes.Length); r.Position = NumberTable.dcn(1);

                return;
            }

            byte[] inputBuffer2 = new byte[NumberTable.dcn(130)];
            Rijndael myDec = Rijndael.Create();
            CryptoStream decStream = new CryptoStream(s, myDec.CreateDecryptor(keyFive, ivOne), CryptoStreamMode.Read);
            int bytesRead;
            while ((bytesRead = decStream.Read(inputBuffer2, NumberTable.dcn(1), inputBuffer2.Length)) > NumberTable.dcn(1))
            {
                r.Write(inputBuffer2, NumberTable.dcn(1), bytesRead);
            }

            r.Position = NumberTable.dcn(1);

            decStream.Close();
        }


    }
}
