using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The texts of one language, read from its file in the Languages folder:
    /// Root/Info holds LangName and SLangName, Root/Texts one Text element per key.
    /// </summary>
    public class Lang
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public Lang(string fileName)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(fileName);
            ShortLanguage = doc.SelectSingleNode("/Root/Info/SLangName")?.InnerText;
            Language = doc.SelectSingleNode("/Root/Info/LangName")?.InnerText;
            foreach (XmlElement text in doc.SelectNodes("/Root/Texts/Text"))
            {
                texts[text.GetAttribute("Key")] = text.InnerText;
            }
        }

        /// <summary>
        /// The language's short name (SLangName), e.g. "en"; the starter template is start{ShortLanguage}.dat.
        /// </summary>
        public string ShortLanguage { get; }

        /// <summary>
        /// The language's name (LangName), e.g. "English".
        /// </summary>
        public string Language { get; }

        /// <summary>
        /// The culture of the language, from its short name.
        /// </summary>
        public CultureInfo FileCulture => CultureInfo.GetCultureInfo(ShortLanguage ?? "en");

        /// <summary>
        /// The texts by key; a key with no text gives the key itself (as ValueForKey).
        /// </summary>
        public LangTexts FENVEVEXDictionary => new LangTexts(this);

        public class LangTexts
        {
            private readonly Lang lang;

            internal LangTexts(Lang lang)
            {
                this.lang = lang;
            }

            public string this[string key] => lang.ValueForKey(key);

            public bool ContainsKey(string key) => lang.HasKey(key);
        }

        public bool HasKey(string key)
        {
            return key != null && texts.ContainsKey(key);
        }

        /// <summary>
        /// A key with no text gives the key itself, so a missing text shows up instead of vanishing.
        /// </summary>
        public string ValueForKey(string key)
        {
            return HasKey(key) ? texts[key] : key;
        }

        /// <summary>
        /// The text cut to at most length characters, for a short label (e.g. "Actual Dur" from
        /// "Actual Duration" with 10).
        /// </summary>
        public string ValueForKey(string key, int length)
        {
            string text = ValueForKey(key);
            return text.Length > length ? text.Substring(0, length) : text;
        }

        /// <summary>
        /// The text with each written "\n" turned into a line break.
        /// </summary>
        public string ValueForKeyNewLine(string key)
        {
            return ValueForKey(key).Replace("\\n", "\n");
        }
    }
}
