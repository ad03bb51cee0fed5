/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as Base64 text, so equal
 * inputs always give equal strings.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SCUpdate
{
    public class MD5
    {
        public static string MD5Encryption(string Sourcein)
        {
            MD5CryptoServiceProvider md5csp = new MD5CryptoServiceProvider();
            byte[] bytes_md5_in = System.Text.Encoding.UTF8.GetBytes(Sourcein);
            byte[] bytes_md5_out = md5csp.ComputeHash(bytes_md5_in);
            return Convert.ToBase64String(bytes_md5_out);
        }
    }
}
