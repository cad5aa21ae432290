using System.IO;
using System.Security.Cryptography;
using System.Text;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix.src.Utils
{
    /// <summary>
    /// Keeps the cloud drives' sign-in tokens in the user's settings folder, encrypted for the
    /// current user (one file per token name).
    /// </summary>
    public class StorageSecurity
    {
        public void SetToken(string name, string token)
        {
            string folder = Path.Combine(Recent.SettingsFolder, "Tokens");
            Directory.CreateDirectory(folder);
            byte[] protectedToken = ProtectedData.Protect(Encoding.UTF8.GetBytes(token), null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(Path.Combine(folder, name), protectedToken);
        }
    }
}
