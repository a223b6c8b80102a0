/*
 * Checks RijndaelCrypt against a fixed key and a stored Base64 ciphertext: encrypting the known
 * text must reproduce it, and decrypting it must restore the text under that key and fail under
 * another.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace com.belnera.security.wisper
{
    public class RijndaelCryptTests
    {
        private static readonly byte[] Key = Encoding.UTF8.GetBytes("0123456789abcdef");
        private const string Cipher = "5NzCXAcKaTdYAOJcdAqNqA==";

        [Fact]
        public void Encrypt()
        {
            var crypt = new RijndaelCrypt(Key);
            var plain = Encoding.UTF8.GetBytes("hello world");
            Assert.Equal(Cipher, Convert.ToBase64String(crypt.Encrypt(plain)));
            // A second call must give identical output, so Encrypt is expected to be deterministic
            // per key and input.
            Assert.Equal(Cipher, Convert.ToBase64String(crypt.Encrypt(plain)));
        }

        [Fact]
        public void Decrypt()
        {
            var cipher = Convert.FromBase64String(Cipher);
            Assert.Equal("hello world", Encoding.UTF8.GetString(new RijndaelCrypt(Key).Decrypt(cipher)));
            var other = new RijndaelCrypt(Encoding.UTF8.GetBytes("fedcba9876543210"));
            // ThrowsAny also accepts exceptions derived from CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => other.Decrypt(cipher));
        }
    }
}
