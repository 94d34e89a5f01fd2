// Stand-in for CryptoLib (RabCrypto, RSAxParameters), a third-party RSA library that no registry serves; its API is
// the RSAx one (a key text and a size; Encrypt/Decrypt with a key-choice flag and OAEP). Written from
// Support2/LicenseCrypto and LicenseManager: real RSA with the PEM key the caller passes (SubjectPublicKeyInfo,
// PKCS#1 or PKCS#8), OAEP (RFC 8017) with the chosen hash, long messages in modulus-sized blocks. As the callers pair
// them (encrypt with the private key and false, decrypt with the public key and true), the flag true takes the public
// exponent and false the private one. A key that cannot be parsed throws. It makes no key and passes no licence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace CryptoLib
{
    public class RSAxParameters
    {
        /// <summary>The OAEP hash. Values the RSAx API does not name are taken as SHA1, the OAEP default.</summary>
        public enum RSAxHashAlgorithm { SHA1 = 0, SHA256 = 1, SHA512 = 2 }
    }

    public class RabCrypto
    {
        readonly BigInteger n, e, d;
        readonly bool hasPrivate;
        readonly int k;   // modulus length in bytes

        public RSAxParameters.RSAxHashAlgorithm RSAxHashAlgorithm { get; set; }

        /// <summary>keyText is a PEM key; the modulus size is taken from the key itself.</summary>
        public RabCrypto(string keyText, int modulusSize)
        {
            Match m = Regex.Match(keyText ?? "", "-----BEGIN [A-Z ]*KEY-----([A-Za-z0-9+/=\\s]+)-----END [A-Z ]*KEY-----");
            if (!m.Success) throw new CryptographicException("Bad key.");
            var ints = new List<BigInteger>();
            try { ReadDer(Convert.FromBase64String(m.Groups[1].Value), ints); }
            catch (Exception ex) when (!(ex is CryptographicException)) { throw new CryptographicException("Bad key.", ex); }
            ints = ints.SkipWhile(v => v.IsZero).ToList();   // version fields of the private key formats
            if (ints.Count < 2) throw new CryptographicException("Bad key.");
            n = ints[0];
            e = ints[1];
            hasPrivate = ints.Count > 2;
            if (hasPrivate) d = ints[2];
            k = n.ToByteArray().Length - (n.ToByteArray().Last() == 0 ? 1 : 0);
        }

        // Collects every INTEGER of the DER tree, going into SEQUENCEs, the BIT STRING of a public key and the
        // OCTET STRING of a PKCS#8 key.
        static void ReadDer(byte[] der, List<BigInteger> ints)
        {
            int pos = 0;
            while (pos < der.Length)
            {
                byte tag = der[pos++];
                int len = der[pos++];
                if (len > 0x80)
                {
                    int count = len & 0x7f;
                    len = 0;
                    for (int i = 0; i < count; i++) len = (len << 8) | der[pos++];
                }
                byte[] body = new byte[len];
                Array.Copy(der, pos, body, 0, len);
                pos += len;
                if (tag == 0x02) ints.Add(FromBigEndian(body));
                else if (tag == 0x30) ReadDer(body, ints);
                else if (tag == 0x03 && len > 1 && body[1] == 0x30) ReadDer(body.Skip(1).ToArray(), ints);
                else if (tag == 0x04 && len > 0 && body[0] == 0x30) ReadDer(body, ints);
            }
        }

        static BigInteger FromBigEndian(byte[] b) => new BigInteger(Enumerable.Reverse(b).Concat(new byte[] { 0 }).ToArray());

        byte[] ToBigEndian(BigInteger v, int length)
        {
            byte[] le = v.ToByteArray();
            var r = new byte[length];
            for (int i = 0; i < Math.Min(length, le.Length); i++) r[length - 1 - i] = le[i];
            return r;
        }

        BigInteger Exponent(bool usePublic)
        {
            if (usePublic) return e;
            if (!hasPrivate) throw new CryptographicException("The key holds no private part.");
            return d;
        }

        HashAlgorithm Hash()
        {
            switch (RSAxHashAlgorithm)
            {
                case RSAxParameters.RSAxHashAlgorithm.SHA256: return SHA256.Create();
                case RSAxParameters.RSAxHashAlgorithm.SHA512: return SHA512.Create();
                default: return SHA1.Create();
            }
        }

        public byte[] Encrypt(byte[] Message, bool usePublic, bool UseOAEP)
        {
            if (!UseOAEP) throw new NotSupportedException("Only OAEP padding is available.");
            BigInteger exp = Exponent(usePublic);
            using (HashAlgorithm h = Hash())
            {
                int hLen = h.HashSize / 8, block = k - 2 * hLen - 2;
                if (block <= 0) throw new CryptographicException("The key is too short for OAEP.");
                var output = new MemoryStream();
                for (int off = 0; off < Message.Length || off == 0; off += block)
                {
                    byte[] part = Message.Skip(off).Take(block).ToArray();
                    byte[] em = OaepEncode(h, part);
                    byte[] c = ToBigEndian(BigInteger.ModPow(FromBigEndian(em), exp, n), k);
                    output.Write(c, 0, k);
                }
                return output.ToArray();
            }
        }

        public byte[] Decrypt(byte[] Message, bool usePublic, bool UseOAEP)
        {
            if (!UseOAEP) throw new NotSupportedException("Only OAEP padding is available.");
            if (Message.Length == 0 || Message.Length % k != 0) throw new CryptographicException("Bad data.");
            BigInteger exp = Exponent(usePublic);
            using (HashAlgorithm h = Hash())
            {
                var output = new MemoryStream();
                for (int off = 0; off < Message.Length; off += k)
                {
                    BigInteger c = FromBigEndian(Message.Skip(off).Take(k).ToArray());
                    if (c >= n) throw new CryptographicException("Bad data.");
                    byte[] part = OaepDecode(h, ToBigEndian(BigInteger.ModPow(c, exp, n), k));
                    output.Write(part, 0, part.Length);
                }
                return output.ToArray();
            }
        }

        byte[] OaepEncode(HashAlgorithm h, byte[] m)
        {
            int hLen = h.HashSize / 8;
            byte[] db = new byte[k - hLen - 1];
            h.ComputeHash(new byte[0]).CopyTo(db, 0);
            db[db.Length - m.Length - 1] = 1;
            m.CopyTo(db, db.Length - m.Length);
            byte[] seed = new byte[hLen];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(seed);
            Xor(db, Mgf1(h, seed, db.Length));
            Xor(seed, Mgf1(h, db, hLen));
            return new byte[] { 0 }.Concat(seed).Concat(db).ToArray();
        }

        byte[] OaepDecode(HashAlgorithm h, byte[] em)
        {
            int hLen = h.HashSize / 8;
            byte[] seed = em.Skip(1).Take(hLen).ToArray(), db = em.Skip(1 + hLen).ToArray();
            Xor(seed, Mgf1(h, db, hLen));
            Xor(db, Mgf1(h, seed, db.Length));
            byte[] lHash = h.ComputeHash(new byte[0]);
            int i = hLen;
            while (i < db.Length && db[i] == 0) i++;
            if (em[0] != 0 || !db.Take(hLen).SequenceEqual(lHash) || i == db.Length || db[i] != 1)
                throw new CryptographicException("Error occurred while decoding OAEP padding.");
            return db.Skip(i + 1).ToArray();
        }

        static byte[] Mgf1(HashAlgorithm h, byte[] seed, int length)
        {
            var mask = new List<byte>();
            for (uint counter = 0; mask.Count < length; counter++)
            {
                byte[] c = BitConverter.GetBytes(counter);
                if (BitConverter.IsLittleEndian) Array.Reverse(c);
                mask.AddRange(h.ComputeHash(seed.Concat(c).ToArray()));
            }
            return mask.Take(length).ToArray();
        }

        static void Xor(byte[] target, byte[] mask)
        {
            for (int i = 0; i < target.Length; i++) target[i] ^= mask[i];
        }
    }
}
