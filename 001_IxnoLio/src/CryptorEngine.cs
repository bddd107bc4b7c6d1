/*
 * Encrypts and decrypts data with Rijndael, working either on raw bytes with a given key and IV or
 * on strings with a password. The string overloads encode text as UTF-16 and derive the key and IV
 * from the password with `PasswordDeriveBytes` and a fixed 15-byte salt. They then call the byte
 * overloads and return or accept Base64. A string encrypted with a given password and bit size can
 * be decrypted only with the same password and bit size.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace IxnoLio
{
    class CryptorEngine
    {

        //Encryption in Bytes
        public byte[] Encrypt(byte[] inputData, byte[] pwd, byte[] value)
        {

            // `Rijndael.Create` uses a 128-bit block with CBC mode and PKCS7 padding by default.
            // `value` must therefore be 16 bytes, and `pwd` must be 16, 24 or 32 bytes.
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = pwd;
            alg.IV = value;
            CryptoStream cs = new CryptoStream(ms,
            alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputData, 0, inputData.Length);
            // Closing the crypto stream flushes the final padded block. Without it, `ms` would
            // miss the last block. For example, 10 input bytes become one 16-byte block.
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        //Encryption In String  - bits is (128bits , 192bits or 256bits)
        public string Encrypt(string inputData, string pwd, int bits)
        {
            byte[] encryptedData;
            // UTF-16 bytes are used, so `Decrypt` must decode with `Encoding.Unicode` to get the
            // same text back.
            byte[] test = Encoding.Unicode.GetBytes(inputData);

            PasswordDeriveBytes testss = new PasswordDeriveBytes(pwd,
               new byte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});

            if (bits == 128)
            {
                // The key is taken first and the IV second from the same derivation stream, so the
                // IV holds the bytes that follow the key. `Decrypt` repeats this order to get the
                // same pair.
                encryptedData = Encrypt(test, testss.GetBytes(16), testss.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else if (bits == 192)
            {
                encryptedData = Encrypt(test, testss.GetBytes(24), testss.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else if (bits == 256)
            {
                encryptedData = Encrypt(test, testss.GetBytes(32), testss.GetBytes(16));
                return Convert.ToBase64String(encryptedData);
            }
            else
            {
                // For an unsupported size such as 64, nothing is encrypted and the method returns
                // the number itself as text, "64".
                return "" + bits;
            }

        }

        //Decryption in Bytes
        public byte[] Decrypt(byte[] outputData, byte[] pwd, byte[] value)
        {

            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = pwd;
            alg.IV = value;
            CryptoStream cs = new CryptoStream(ms,
            alg.CreateDecryptor(), CryptoStreamMode.Write);
            // If the key or IV is wrong, the final padding check usually fails when the stream is
            // closed on the next line, and a `CryptographicException` is thrown.
            cs.Write(outputData, 0, outputData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }


        //Decryption In String
        public string Decrypt(string str, string pwd, int bits)
        {

            // Throws `FormatException` if `str` is not valid Base64, before any key is derived.
            byte[] encryptedData = Convert.FromBase64String(str);

            PasswordDeriveBytes testss = new PasswordDeriveBytes(pwd,
               new byte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});


            if (bits == 128)
            {
                byte[] decryptedData = Decrypt(encryptedData, testss.GetBytes(16), testss.GetBytes(16));
                return Encoding.Unicode.GetString(decryptedData);
            }
            else if (bits == 192)
            {
                byte[] decryptedData = Decrypt(encryptedData, testss.GetBytes(24), testss.GetBytes(16));
                return Encoding.Unicode.GetString(decryptedData);
            }
            else if (bits == 256)
            {
                byte[] decryptedData = Decrypt(encryptedData, testss.GetBytes(32), testss.GetBytes(16));
                return Encoding.Unicode.GetString(decryptedData);
            }
            else
            {
                // As in the string `Encrypt`, an unsupported size returns the size as text instead
                // of decrypted data.
                return "" + bits;
            }

        }


    }
}
