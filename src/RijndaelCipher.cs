/*
 * Wraps one Rijndael instance, keyed once in the constructor, to turn strings into ciphertext and
 * back. Encrypt encodes text as UTF-8 and runs it through an encryptor into a memory buffer.
 * Decrypt runs bytes through a decryptor and decodes the result as UTF-8, so it reverses Encrypt
 * only with the same key and IV. Each call creates and disposes its own transform, and Dispose
 * releases the algorithm object.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

internal sealed class RijndaelCipher : IDisposable
{
    private Rijndael rijndael;
    private UTF8Encoding encoding;

    public RijndaelCipher(byte[] Key, byte[] IV)
    {
        encoding = new UTF8Encoding();
        rijndael = Rijndael.Create();
        // Setting Key or IV to a length the algorithm does not accept throws
        // CryptographicException, so construction fails on bad sizes.
        rijndael.Key = Key;
        rijndael.IV = IV;
    }

    public byte[] Encrypt(string data)
    {
        byte[] bytes = encoding.GetBytes(data);
        using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
        {
            using (MemoryStream encryptStream = new MemoryStream())
            {
                using (CryptoStream encrypt = new CryptoStream(encryptStream, encryptor, CryptoStreamMode.Write))
                {
                    encrypt.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock pads and writes the last block, and without it the tail of
                    // the data would be missing from the buffer. For example, 5 UTF-8 bytes with
                    // the default 16-byte block and PKCS7 padding become 16 bytes of ciphertext.
                    encrypt.FlushFinalBlock();
                    // Rewind before reading, because writing left the position at the end of the
                    // buffer.
                    encryptStream.Position = 0;
                    byte[] encryptedBytes = new byte[encryptStream.Length];
                    encryptStream.Read(encryptedBytes, 0, encryptedBytes.Length);
                    return encryptedBytes;
                }
            }
        }
    }

    public string Decrypt(byte[] encryptedBytes)
    {
        using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
        {
            using (MemoryStream decryptStream = new MemoryStream())
            {
                using (CryptoStream decrypt = new CryptoStream(decryptStream, decryptor, CryptoStreamMode.Write))
                {
                    decrypt.Write(encryptedBytes, 0, encryptedBytes.Length);
                    // Checks and removes the padding, and a wrong key, a wrong IV or damaged input
                    // usually makes this throw CryptographicException.
                    decrypt.FlushFinalBlock();
                    decryptStream.Position = 0;
                    byte[] decryptedBytes = new byte[decryptStream.Length];
                    decryptStream.Read(decryptedBytes, 0, decryptedBytes.Length);
                    return encoding.GetString(decryptedBytes);
                }
            }
        }
    }

    public void Dispose()
    {
        if (rijndael != null)
        {
            rijndael.Dispose();
        }
    }
}
