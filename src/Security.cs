/*
 * Encrypts a string with DES under a fixed key and IV and returns the cipher bytes as uppercase
 * hexadecimal, two digits per byte.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GaoKao
{
    /// <summary>
    /// 加密
    /// </summary>
    public class Security
    {
        private static readonly byte[] Keys = { 0x59, 0x5F, 0x05, 0x13, 0x5D, 0x6F, 0x6B, 0x3E };
        private static readonly byte[] IVs = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

        /// <summary>
        /// DES加密字符串，返回大写十六进制文本
        /// </summary>
        public string EncryptPassWord(string str)
        {
            // Encoding.Default depends on the platform, so the same text can give different bytes,
            // and different cipher text, on another system.
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Keys, IVs), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block. The cipher is made of whole 8-byte
            // blocks, so the result is a multiple of 16 hex digits, and an empty string still
            // gives 16.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 keeps leading zeros, so byte 0x0A becomes "0A".
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }
    }
}
