using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lv
{
    /// <summary>
    /// The encryption of the module files: DES in CBC mode with the 8-character key as both key
    /// and IV, over the UTF-8 text, written as Base64.
    /// </summary>
    public class Crypt
    {
        private static DESCryptoServiceProvider Des(string key)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = bytes;
            des.IV = bytes;
            return des;
        }

        public static string EncryptString(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform encryptor = Des(key).CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text.Trim());
            using (ICryptoTransform decryptor = Des(key).CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The MD5 of the file's bytes, as 32 lower-case hex digits.
        /// </summary>
        public static string MD5File(string file)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
            }
        }
    }
}
