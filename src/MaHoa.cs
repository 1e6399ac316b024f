using System;
using System.Security.Cryptography;
using System.Text;

namespace HeadLine3
{
    class MaHoa
    {
        // The stored text is Base64 of TripleDES (key: MD5 of the key string; ECB; PKCS7)
        // over the UTF-8 plain text.
        public string Decrypt(string toDecrypt, string key)
        {
            byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);
            using (MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider())
            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] resultArray = tdes.CreateDecryptor().TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                return Encoding.UTF8.GetString(resultArray);
            }
        }
    }
}
