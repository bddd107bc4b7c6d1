/*
 * Encrypts text to Base64 Rijndael ciphertext and decrypts it back, deriving both key and IV from
 * a passphrase. The string overloads encode text as UTF-16 and run PasswordDeriveBytes over the
 * passphrase with a fixed salt. They take the key and then the IV from that one generator and pass
 * both to the byte-array overloads, which stream the data through a CryptoStream into memory. Both
 * directions derive in the same order with the same salt, so text is recovered only with the same
 * passphrase and bit size used to encrypt it.
 */
namespace DiamondConnectionBuilder.Classes
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Cryptor Engine Class.
    /// </summary>
    internal class CryptorEngine
    {
        /// <summary>
        /// Encrypt.
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="pwd"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] inputData, byte[] pwd, byte[] value)
        {
            MemoryStream ms = new MemoryStream();
            // Rijndael.Create keeps its defaults (128-bit block, CBC, PKCS7 padding), so output is
            // the input rounded up to the next 16 bytes, plus one full block when the input is
            // already aligned.
            Rijndael alg = Rijndael.Create();

            // The key must be 16, 24 or 32 bytes and the IV 16 bytes, or these setters throw
            // CryptographicException.
            alg.Key = pwd;
            alg.IV = value;

            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(inputData, 0, inputData.Length);
            // Closing flushes the final padded block into ms, and reading ms before this would
            // miss it; ToArray still works after the close disposes ms.
            cs.Close();

            byte[] encryptedData = ms.ToArray();

            return (encryptedData);
        }

        /// <summary>
        /// Encrypt.
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="pwd"></param>
        /// <param name="bits"></param>
        /// <returns></returns>
        public string Encrypt(string inputData, string pwd, int bits)
        {
            // Encoding.Unicode gives two bytes per char, so "abc" becomes 6 bytes, encrypts to one
            // 16-byte block, and yields a 24-character Base64 string.
            byte[] plainText = System.Text.Encoding.Unicode.GetBytes(inputData);

            byte[] salt = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e };

            // Each GetBytes call continues the same derived stream, so below the key is the first
            // 16, 24 or 32 bytes and the IV the 16 that follow; C# evaluates arguments left to
            // right, which fixes that split.
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(pwd, salt);

            byte[] encryptedData;

            if (bits == 128)
            {
                encryptedData = Encrypt(plainText, secretKey.GetBytes(16), secretKey.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else if (bits == 192)
            {
                encryptedData = Encrypt(plainText, secretKey.GetBytes(24), secretKey.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else if (bits == 256)
            {
                encryptedData = Encrypt(plainText, secretKey.GetBytes(32), secretKey.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else
            {
                // Any other size, for example 64, returns the text "64" instead of ciphertext,
                // with no exception.
                return bits.ToString();
            }
        }


        /// <summary>
        /// Decrypt.
        /// </summary>
        /// <param name="outputData"></param>
        /// <param name="pwd"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public byte[] Decrypt(byte[] outputData, byte[] pwd, byte[] value)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();

            alg.Key = pwd;
            alg.IV = value;

            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(outputData, 0, outputData.Length);
            // Close removes and checks the padding, so a wrong passphrase or bit size usually
            // throws CryptographicException here rather than returning bytes.
            cs.Close();

            byte[] decryptedData = ms.ToArray();

            return (decryptedData);
        }

        /// <summary>
        /// Decrypt.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="pwd"></param>
        /// <param name="bits"></param>
        /// <returns></returns>
        public string Decrypt(string str, string pwd, int bits)
        {
            // Input must be Base64 such as the string Encrypt produces; anything else throws
            // FormatException here.
            byte[] outputData = Convert.FromBase64String(str);

            byte[] salt = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e };

            // Derivation mirrors Encrypt exactly, key bytes first and then IV bytes, so the same
            // passphrase and bits rebuild the same pair.
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(pwd, salt);

            byte[] decryptedData;

            if (bits == 128)
            {
                decryptedData = Decrypt(outputData, secretKey.GetBytes(16), secretKey.GetBytes(16));
                return System.Text.Encoding.Unicode.GetString(decryptedData);
            }
            else if (bits == 192)
            {
                decryptedData = Decrypt(outputData, secretKey.GetBytes(24), secretKey.GetBytes(16));
                return System.Text.Encoding.Unicode.GetString(decryptedData);
            }
            else if (bits == 256)
            {
                decryptedData = Decrypt(outputData, secretKey.GetBytes(32), secretKey.GetBytes(16));
                return System.Text.Encoding.Unicode.GetString(decryptedData);
            }
            else
            {
                // Unsupported sizes return the number as text, as Encrypt does, without reading
                // str.
                return bits.ToString();
            }
        }
    }
}
