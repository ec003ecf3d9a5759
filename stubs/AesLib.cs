// Stand-in for AesLib (outside code, not served by NuGet): one-block AES with a given key,
// handed on to the framework's AES.
using System.Security.Cryptography;

namespace AesLib
{
    public class Aes
    {
        public enum KeySize { Bits128 = 128 }

        private ICryptoTransform encryptor;
        private ICryptoTransform decryptor;

        public Aes(KeySize keySize, byte[] keyBytes)
        {
            System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();
            aes.KeySize = (int)keySize;
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.None;
            aes.Key = keyBytes;
            encryptor = aes.CreateEncryptor();
            decryptor = aes.CreateDecryptor();
        }

        // input and output are one 16-byte block
        public void Cipher(byte[] input, byte[] output)
        {
            encryptor.TransformBlock(input, 0, 16, output, 0);
        }

        public void InvCipher(byte[] input, byte[] output)
        {
            decryptor.TransformBlock(input, 0, 16, output, 0);
        }
    }
}
