using System;
using System.Text;
using System.Security.Cryptography;

namespace ALRELIA.GP.Web.SolreNo
{
    #region GemSite data contracts
    public class WSHelper
    {
        /// <summary>
        /// Appended to every input before hashing. Changing it invalidates every hash already
        /// produced with it.
        /// </summary>
        private static string code = "HASH_SALT_PLACEHOLDER";

        public static string GetMd5Hash(string input)
        {
            input += code;

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Create a new instance of the MD5 object.
            using (MD5 md5Hash = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                {
                    // "x2" writes two lowercase hex digits per byte, so 16 MD5 bytes give a
                    // 32-character string.
                    sBuilder.Append(data[i].ToString("x2"));
                }

            }
            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        public static bool VerifyMd5Hash(
            string input, 
            string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(input);

            // Compare the hashes, ignoring case, in time that does not
            // depend on where they differ.
            if (hash == null)
            {
                return false;
            }

            // The computed hash is always lowercase, so lowering the given one also accepts
            // upper-case hex.
            string expected = hash.ToLowerInvariant();
            if (hashOfInput.Length != expected.Length)
            {
                return false;
            }

            // ORs every character difference without exiting early. diff stays zero only when all
            // characters match.
            int diff = 0;
            for (int i = 0; i < hashOfInput.Length; i++)
            {
                diff |= hashOfInput[i] ^ expected[i];
            }

            return diff == 0;
        }

    }
    #endregion
}
