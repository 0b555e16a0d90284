using System;

namespace sohAPPy.Shared
{
    public static class Toolbox
    {
        /// <summary>
        /// Decodes base64url, which uses '-' and '_' and may omit '=' padding, by turning it into
        /// standard base64.
        /// </summary>
        public static byte[] base64urldecode(String arg)
        {
            String s = arg;
            s = s.Replace('-', '+'); // 62nd char of encoding
            s = s.Replace('_', '/'); // 63rd char of encoding
            // A length of 1 mod 4 cannot come from any byte count, so it is rejected. Example:
            // "YQ" has length 2 and becomes "YQ==", decoding to one byte.
            switch (s.Length % 4) // Pad with trailing '='s
            {
                case 0: break; // No pad chars in this case
                case 2: s += "=="; break; // Two pad chars
                case 3: s += "="; break; // One pad char
                default: throw new Exception("Illegal base64url string!");
            }
            return Convert.FromBase64String(s); // Standard base64 decoder
        }
    }
}
