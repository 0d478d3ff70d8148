using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ESSaverMonitor
{
    /// <summary>
    /// The licence check: the licence file holds the SHA-256 (Base64) of the registration key and
    /// the machine name, so a licence is valid only with its own key on its own machine.
    /// </summary>
    public static class Crypt
    {
        public static bool RegistrationOK(string licenceFile, string key, string machineName)
        {
            if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(machineName) || !File.Exists(licenceFile))
                return false;
            string licence = File.ReadAllText(licenceFile).Trim();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key.Trim() + "|" + machineName.ToUpperInvariant()));
                return licence == Convert.ToBase64String(hash);
            }
        }
    }
}
