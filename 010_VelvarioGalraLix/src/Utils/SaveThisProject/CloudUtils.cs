using System;
using System.Collections.Generic;
using System.Linq;
using PrinoZa;

namespace Velvario.GalraLix.src.Utils.SaveThisProject
{
    public static class CloudUtils
    {
        /// <summary>
        /// Characters no cloud drive takes in a file name.
        /// </summary>
        private static readonly char[] InvalidFileNameCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// The item of the folder that already has this name (null if none): files only unless
        /// includeFolders, compared ignoring case unless caseSensitive.
        /// </summary>
        public static CloudItem GetNameDuplicateItem(string name, List<CloudItem> items, bool caseSensitive, bool includeFolders)
        {
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return items.FirstOrDefault(item => (includeFolders || !item.isFolder) && string.Equals(item.Name, name, comparison));
        }

        /// <summary>
        /// Whether the name has none of the characters cloud drives refuse (or of
        /// invalidCharacters, when given); invalidCharacter gets the first one found.
        /// </summary>
        public static bool ValidateFileName(string fileName, out string invalidCharacter, IEnumerable<char> invalidCharacters)
        {
            char[] refused = (invalidCharacters ?? InvalidFileNameCharacters).ToArray();
            int index = fileName.IndexOfAny(refused);
            invalidCharacter = index < 0 ? null : fileName[index].ToString();
            return index < 0;
        }
    }
}
