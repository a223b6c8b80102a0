/*
 * Wraps a RijndaelManaged cipher around one caller-supplied key to encrypt or decrypt whole byte
 * arrays in a single call each. Encrypt and Decrypt go through lazily built transforms that are
 * cached and rebuilt only when the current one reports it cannot be reused.
 */
using System.Security.Cryptography;
using System.Text;

namespace com.belnera.security.wisper
{
    public class RijndaelCrypt
    {
        private static readonly byte[] IV = Encoding.UTF8.GetBytes("ThisIsUrPassword");
        private byte[] _key;
        private ICryptoTransform _decryptor;
        private ICryptoTransform _encryptor;
        private readonly RijndaelManaged _cipher;

        private ICryptoTransform Decryptor
        {
            get
            {
                // The transform is built on first use and rebuilt when CanReuseTransform is false,
                // since such a transform is spent after TransformFinalBlock.
                if (_decryptor == null || !_decryptor.CanReuseTransform)
                {
                    _decryptor = _cipher.CreateDecryptor(_key, IV);
                }
                return _decryptor;
            }
        }

        private ICryptoTransform Encryptor
        {
            get
            {
                if (_encryptor == null || !_encryptor.CanReuseTransform)
                {
                    _encryptor = _cipher.CreateEncryptor(_key, IV);
                }
                return _encryptor;
            }
        }


        /// <summary>
        /// The array is kept by reference, so later changes by the caller affect transforms built
        /// afterwards.
        /// </summary>
        public RijndaelCrypt(byte[] key)
        {
            _key = key;
            _cipher = new RijndaelManaged();
        }

        public byte[] Decrypt(byte[] input)
        {
            return Decryptor.TransformFinalBlock(input, 0, input.Length);
        }

        public byte[] Encrypt(byte[] input)
        {
            // The entire input is one final block, so with the default PKCS7 padding a 16-byte
            // input yields 32 bytes.
            return Encryptor.TransformFinalBlock(input, 0, input.Length);
        }
    }
}
