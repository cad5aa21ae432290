using System;
using ValdeTra.Mpp;

namespace ValdeTra.src.support.Exceptions
{
    /// <summary>
    /// The values are those of MessageBoxIcon, so a caller can cast one to the other.
    /// </summary>
    public enum MessageType
    {
        Exclamation = 48,
    }

    /// <summary>
    /// An exception whose text is shown from the language file by its key; the English text is
    /// the fallback when no language is loaded or the key is missing.
    /// </summary>
    public class LocalizedException : Exception
    {
        public LocalizedException(string message, string langKey, MessageType messageType)
            : base(message)
        {
            LangKey = langKey;
            MessageType = messageType;
        }

        public string LangKey { get; }

        public MessageType MessageType { get; }

        public string GetMessage(Lang lang, bool newLines)
        {
            if (lang == null || !lang.HasKey(LangKey))
            {
                return Message;
            }
            return newLines ? lang.ValueForKeyNewLine(LangKey) : lang.ValueForKey(LangKey);
        }
    }
}
