/*
 * Checks that localized exceptions take their message text from a language file, and fall back to
 * their own Message without one.
 */
using System.Windows.Forms;
using ValdeTra.src.support.Exceptions;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class LocalizedExceptionTests
    {
        [Fact]
        public void CarryTheTextOfTheirLanguageKey()
        {
            var lang = English();
            var wide = new ColumnTooWideException();

            Assert.Equal("Column too wide. Try to:\n* reduce the width of the columns\n* change the page orientation to landscape", wide.GetMessage(lang, true));
            Assert.StartsWith("Report could not be generated.", new TaskTitleTooLongException().GetMessage(lang, false));
            // MessageType carries the same numeric value as MessageBoxIcon.Exclamation.
            Assert.Equal((int)MessageBoxIcon.Exclamation, (int)wide.MessageType);
            Assert.Equal("The file's XML could not be read.", lang.ValueForKey(new InvalidXmlException(null).LangKey));
        }

        [Fact]
        public void WithoutALanguageTheEnglishMessageIsShown()
        {
            var wide = new ColumnTooWideException();

            // A null language is accepted and yields the exception's own Message.
            Assert.Equal(wide.Message, wide.GetMessage(null, true));
        }
    }
}
