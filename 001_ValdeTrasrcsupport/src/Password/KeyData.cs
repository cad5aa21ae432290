namespace ValdeTra.src.support.Password
{
    /// <summary>
    /// Class representing the standard structure of an office encrypted file's top-level encryption info.
    /// </summary>
    public class KeyData
    {
        /// <summary>
        /// These are plain public fields with no validation. The sizes and bits are stored as read
        /// from the file.
        /// </summary>
        public int SaltSize;
        public int BlockSize;
        public int KeyBits;
        public int HashSize;
        public string CipherAlgorithm;
        public string CipherChaining;
        public string HashAlgorithm;
        /// <summary>
        /// This is the salt kept as read from the file, still as text and not turned into bytes.
        /// </summary>
        public string SaltValue;
    }
}
