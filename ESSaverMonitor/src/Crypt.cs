using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ESSaverMonitor
{
    /// <summary>
    /// The licence check: the licence file holds the licensor's RSA signature (Base64, SHA-256) of the
    /// registration key and the machine name, so a licence is valid only with its own key on its own
    /// machine, and only the holder of the private key can make one. The program holds the public key alone.
    /// </summary>
    public static class Crypt
    {
        private const string LicensorModulus =
            "62A/yDjZgtt7nGWCICsUiJvrByrnKSF/IxpLLmAo2Pg40FuRa+tc81z0+3I6xIYzfaj7WKgWGSHnkWxQ+kCyKFPJoxonfNVCQM77BIHd20687sRs7wkeBOU5JT2KlenPeaXweAyTBDe9n81/LTSuWsFyHjrF0XXgpje/pKcmHzmdePFjtqsgnhCE2K6NUx5GBkXrJnu7cTWHHt76hlij7ch5gNHko66Zq7uMtDkArdewBDlxK1Xiq91FHVNKLjTVdbe3HpudXZnHGu2CvzW1d3EhmDaoVzAN+ETerCEeuywwuR1wS58qKVZcg9rXCCe0tgz5tChrWCxlAApAcygGRQ==";

        public static bool RegistrationOK(string licenceFile, string key, string machineName)
        {
            if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(machineName) || !File.Exists(licenceFile))
                return false;
            try
            {
                byte[] signature = Convert.FromBase64String(File.ReadAllText(licenceFile).Trim());
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(LicensorModulus), Exponent = new byte[] { 1, 0, 1 } });
                    byte[] licensed = Encoding.UTF8.GetBytes(key.Trim() + "|" + machineName.ToUpperInvariant());
                    return rsa.VerifyData(licensed, CryptoConfig.MapNameToOID("SHA256"), signature);
                }
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
