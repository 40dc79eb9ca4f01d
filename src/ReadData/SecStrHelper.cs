/*
 * Encrypts settings values with DES under a fixed key and IV and Base64-encodes the result, or
 * reverses that; one method serves both directions, chosen by the flag.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ReadData
{
    /// <summary>
    /// 设置值的 DES 加密（Base64）与解密
    /// </summary>
    public class SecStrHelper
    {
        /// <summary>
        /// DES needs an 8-byte key and an 8-byte IV, and each of these strings is 8 ASCII
        /// characters.
        /// </summary>
        static readonly byte[] DESKey = Encoding.ASCII.GetBytes("GraspNET");
        static readonly byte[] DESIV = Encoding.ASCII.GetBytes("SaleBill");

        public string DESLite(bool encrypt, string text)
        {
            // Null and empty both map to an empty string in either direction.
            if (string.IsNullOrEmpty(text)) return "";
            using (DES des = DES.Create())
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(DESKey, DESIV) : des.CreateDecryptor(DESKey, DESIV))
            {
                // Decryption expects the Base64 the encrypt branch produced: other text throws
                // FormatException, and bytes not encrypted under this key and IV fail on padding.
                byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }
    }
}
