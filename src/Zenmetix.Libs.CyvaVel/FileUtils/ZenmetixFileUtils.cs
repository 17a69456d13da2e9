using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zenmetix.Libs.CyvaVel.FileUtils
{
    public class ZenmetixFileUtils
    {
        /// <summary>
        /// Hashes the bytes of the given text under the machine's default encoding, not a file on
        /// disk, so results can differ between machines.
        /// </summary>
        public static string CalculateMd5File(string input)
        {
            // calcula el md5 hash del archivo dado
            var md5 = MD5.Create();
            var inputBytes = System.Text.Encoding.Default.GetBytes(input);
            var hash = md5.ComputeHash(inputBytes);
            // ahora se pasa el hash a un string md5
            var sb = new StringBuilder();
            for (var i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads the stream from its current position to the end. The hash is written as lowercase
        /// hex, two characters per byte.
        /// </summary>
        public static string CalculateMd5File(Stream input)
        {
            // calcula el md5 hash del archivo dado
            var md5 = MD5.Create();
            var hash = md5.ComputeHash(input);
            // ahora se pasa el hash a un string md5
            var sb = new StringBuilder();
            for (var i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
