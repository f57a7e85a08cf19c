using System;
using System.Security.Cryptography;
using System.Text;

namespace Spring.Comms.Utils
{
    public class AssymHelper
    {
        /// <summary>
        /// Encrypts the UTF-8 bytes of inKey with the RSA public key given as base64 modulus and
        /// exponent (OAEP with SHA-256); returns the cipher text as base64.
        /// </summary>
        public static string EncryptHashKeyWithAssymWithString(string inModulus, string inExponent, string inKey)
        {
            using (RSA rsa = RSA.Create())
            {
                rsa.ImportParameters(new RSAParameters() { Modulus = Convert.FromBase64String(inModulus), Exponent = Convert.FromBase64String(inExponent) });
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(inKey), RSAEncryptionPadding.OaepSHA256));
            }
        }
    }
}
