using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Belvanor.TISNet.AppLibrary.Obecne {

    internal static class Sifrovani {

        private static readonly string prefix = "TCP-01:";

        internal static bool JeSifrovano(string text) {
            // Only strings starting with the exact prefix count as encrypted; a null or empty
            // string returns false.
            return !string.IsNullOrEmpty(text) && text.StartsWith(prefix);
        }

        internal static string Decrypt(string sifrovanyText, string vlastniKlic) {
            // The prefix is stripped by length without checking its content, so callers should
            // test JeSifrovano first.
            if (sifrovanyText.Length >= prefix.Length) {
                sifrovanyText = sifrovanyText.Remove(0, prefix.Length);
            }
            // The payload and the key are both passed through the letter rotation before use, and
            // the result is rotated back. The salt is the raw, unrotated key.
            return ZamenZnaky(DecryptData(ZamenZnaky(sifrovanyText), ZamenZnaky(vlastniKlic), vlastniKlic));
        }

        #region Verze v kódování UTF8
        /// <summary>
        /// Decrypt a Base64 encoded string.
        /// </summary>
        /// <param name="sifrovanaData">Base64 encoded data that should be decrypted.</param>
        /// <param name="heslo">The password or pass phrase to be used
        /// to generate key bytes that will be used to  decrypt the data.</param>
        /// <param name="salt">Salt value (should be application specific)</param>
        /// <returns>Decoded data (UTF8 string).</returns>
        private static string DecryptData(string sifrovanaData, string heslo, string salt) {
            #region Kontroly vstupu
            if (sifrovanaData == null) {
                // The reported parameter name "data" differs from the actual name sifrovanaData.
                throw new ArgumentNullException("data");
            }
            if (heslo == null) {
                throw new ArgumentNullException("heslo");
            }
            #endregion

            // FromBase64String throws FormatException on input that is not valid Base64 after the
            // rotation.
            byte[] decrypted = DecryptData(Convert.FromBase64String(sifrovanaData), heslo, salt);
            return Encoding.UTF8.GetString(decrypted);
        }
        #endregion


        #region Verze v 1250
        /// <summary>
        /// Decrypt an array of bytes.
        /// </summary>
        /// <param name="sifrovanaData">Array of bytes that should be decrypted.</param>
        /// <param name="heslo">The password or pass phrase to be used
        /// to generate key bytes that will be used to  decrypt the data.</param>
        /// <param name="salt">Salt value (should be application specific)</param>
        /// <returns>Decoded data (byte array).</returns>
        private static byte[] DecryptData(byte[] sifrovanaData, string heslo, string salt) {
            #region Kontroly vstupu
            if (sifrovanaData == null) {
                throw new ArgumentNullException("data");
            }
            if (heslo == null) {
                throw new ArgumentNullException("heslo");
            }
            #endregion

            using (RijndaelManaged rijndael = new RijndaelManaged()) {
                // The key and IV are both taken from one derived stream, so the IV follows the key
                // bytes. Changing their order or sizes changes the result.
                PasswordDeriveBytes key = new PasswordDeriveBytes(heslo, Encoding.UTF8.GetBytes(salt));
                // The padding mode must match the one used when encrypting, or the final block
                // fails to decrypt.
                rijndael.Padding = PaddingMode.ISO10126;
                using (ICryptoTransform decryptor = rijndael.CreateDecryptor(key.GetBytes(rijndael.KeySize / 8), key.GetBytes(rijndael.BlockSize / 8))) {
                    using (MemoryStream memoryStream = new MemoryStream(sifrovanaData)) {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read)) {
                            // Plaintext is never longer than the ciphertext, so a buffer of
                            // ciphertext length is enough.
                            byte[] data = new byte[sifrovanaData.Length];
                            // Uses a single Read, and the buffer is trimmed to the count actually
                            // returned.
                            int i = cryptoStream.Read(data, 0, data.Length);
                            if (i < data.Length) {
                                byte[] temp = new byte[i];
                                Buffer.BlockCopy(data, 0, temp, 0, i);
                                return temp;
                            }
                            return data;
                        }
                    }
                }
            }
        }
        #endregion

        private static string ZamenZnaky(string text) {
            int j, i;
            string vrat = string.Empty;

            char[] znaky = text.ToCharArray();
            for (j = 0; j <= znaky.Length - 1; j++) {
                // Rotates only ASCII letters by 13 within their case; for example 'a' becomes 'n'
                // and 'N' becomes 'A'. All other characters pass through. Applying it twice
                // restores the input.
                i = znaky[j];
                // Malé 13.
                if (i >= 97 && i <= 109) {
                    i = i + 13;
                    // Malé -13.
                }
                else if (i >= 110 && i <= 122) {
                    i = i - 13;
                    // Velké 13.
                }
                else if (i >= 65 && i <= 77) {
                    i = i + 13;
                    // Velké -13.
                }
                else if (i >= 78 && i <= 90) {
                    i = i - 13;
                }
                vrat += ((char) i).ToString();
            }
            return vrat;
        }
    }
}
