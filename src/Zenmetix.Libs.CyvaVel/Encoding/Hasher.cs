/*
 * Joins the strings with no separator, MD5-hashes their UTF-8 bytes and returns a URL-safe Base64
 * token, so ("ab","c") and ("a","bc") give the same hash.
 */
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Zenmetix.Libs.CyvaVel.Encoding
{
    public class Hasher
    {
        public static string Hash(params string[] data)
        {
            var sb = new StringBuilder();

            foreach (var s in data)
            {
                sb.Append(s);
            }

            return HttpServerUtility.UrlTokenEncode(MD5.Create().ComputeHash(new UTF8Encoding().GetBytes(sb.ToString())));
        }
    }
}
