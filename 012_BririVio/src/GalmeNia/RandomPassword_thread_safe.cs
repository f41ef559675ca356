using System.Security.Cryptography;
using System.Text;

namespace GalmeNia
{
    /// <summary>
    /// Random passwords and tokens from the cryptographic generator.
    /// </summary>
    public class RandomPassword_thread_safe
    {
        private const string TokenChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private const string Consonants = "bcdfghjkmnprstvwz";
        private const string Vowels = "aeiu";

        private static int Next(int max)
        {
            byte[] b = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(b);
            return (int)(System.BitConverter.ToUInt32(b, 0) % (uint)max);
        }

        /// <summary>
        /// A case-sensitive token of letters and digits, e.g. for message links.
        /// </summary>
        public static string GenerateRandomToken(int length)
        {
            var sb = new StringBuilder(length);
            for (int i = 0; i < length; i++) sb.Append(TokenChars[Next(TokenChars.Length)]);
            return sb.ToString();
        }

        /// <summary>
        /// A password easy to read out: the given number of consonant-vowel syllables followed by
        /// two digits, e.g. "kabute47" for 3.
        /// </summary>
        public static string GenerateNewPass(int syllables)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < syllables; i++)
                sb.Append(Consonants[Next(Consonants.Length)]).Append(Vowels[Next(Vowels.Length)]);
            sb.Append(Next(10)).Append(Next(10));
            return sb.ToString();
        }
    }
}
