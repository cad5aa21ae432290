namespace ValdeTra.src.support.Password
{
    /// <summary>
    /// Class representing the standard structure of an office encrypted file's password encrypted info.
    /// </summary>
    public class PasswordKeyEncryptor
    {
        /// <summary>
        /// This is the iteration count as read from the file. Nothing here checks its range.
        /// </summary>
        public int SpinCount;
        public int SaltSize;
        public int BlockSize;
        public int KeyBits;
        public int HashSize;
        public string CipherAlgorithm;
        public string CipherChaining;
        public string HashAlgorithm;
        public string SaltValue;
        /// <summary>
        /// The verifier input, the verifier hash and the key value are all kept as text as read,
        /// not as decoded bytes.
        /// </summary>
        public string EncryptedVerifierHashInput;
        public string EncryptedVerifierHashValue;
        public string EncryptedKeyValue;
    }
}
