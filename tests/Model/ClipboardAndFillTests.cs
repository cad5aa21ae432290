/*
 * Covers copying a selected block of the task grid as tab-separated text and as HTML, filling
 * tasks from source tasks with a single undo step, and normalising pasted predecessor text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.support.CopyPasteCutDelete;
using ValdeTra.support.CopyPasteCutDelete.Validation;
using ValdeTra.support.Fill;
using ValdeTra.support.Paste_Validation;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ClipboardAndFillTests
    {
        /// <summary>
        /// Drops the first entry of AllTasks, which even an empty file has, so the view's rows
        /// start at the plan's own tasks.
        /// </summary>
        private static ViewData Plan()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            ViewData view = file.ActiveViewData;
            view.AllTasks = new ArrayList(file.AllTasks.Cast<Task>().Skip(1));
            return view;
        }

        [Fact]
        public void CopiedBlockIsTextRowsOfTabSeparatedCells()
        {
            ViewData view = Plan();
            var selection = new BitMatrix(9, 7);
            selection.Set(1, 1, true);
            selection.Set(1, 2, true);
            selection.Set(2, 1, true);
            selection.Set(2, 2, true);

            // Rows 1–2 and columns 1–2 become one line per row, with cells joined by tabs, name
            // then duration, and each line ending in a newline.
            ClipboardData data = CopyPasteManager.ClipboardDataForSelection(view, selection, false);

            string n = Environment.NewLine;
            Assert.Equal("Specs\t5 d" + n + "Build\t15 d" + n, data.UnicodeText);
            // Adding cell (0,1) alone gives row 0 a different set of columns than rows 1–2.
            // Validation rejects this, using the language key as the message.
            selection.Set(0, 1, true);
            var e = Assert.Throws<SelectionException>(() => ValidatorBitMatrix.ValidateAndReturnColumns(selection));
            Assert.Equal("kCopyPaste_InvalidSelection", e.Message);
        }

        [Fact]
        public void HtmlHeaderPointsAtTheCopiedPartInBytes()
        {
            string clip = CopyPasteManager.HtmlClipboardFormat("<table><tr><td>Café</td></tr></table>");
            byte[] bytes = Encoding.UTF8.GetBytes(clip);
            int Offset(string name) => int.Parse(clip.Split('\n').First(l => l.StartsWith(name + ":")).Substring(name.Length + 1));

            // The header offsets count UTF-8 bytes, not characters. So even with the two-byte é,
            // the fragment is cut out exactly and EndHTML equals the full byte length.
            Assert.Equal("<table><tr><td>Café</td></tr></table>", Encoding.UTF8.GetString(bytes, Offset("StartFragment"), Offset("EndFragment") - Offset("StartFragment")));
            Assert.Equal(bytes.Length, Offset("EndHTML"));
        }

        [Fact]
        public void FillRepeatsTheSourcesAndIsUndoneInOneStep()
        {
            ViewData view = Plan();
            MPPFile file = view.ParentFile;
            Task[] targets = { Task(file, "Kickoff"), Task(file, "Docs"), Task(file, "Launch") };

            // The two sources repeat over the three targets in order: 5 d, 15 d, then 5 d again,
            // for field 29, which the assertions read as Duration. One Undo restores all three.
            FillManager.FillForSelection(view, new List<object> { Task(file, "Specs"), Task(file, "Build") }, targets.Cast<object>().ToList(), new List<int> { 29 }, FillType.Down, Guid.NewGuid(), true);

            Assert.Equal(new[] { "5 d", "15 d", "5 d" }, targets.Select(t => t.Duration.ToString()));
            file.undoManager.Undo();
            Assert.Equal(new[] { "0 d", "3 d", "0 d" }, targets.Select(t => t.Duration.ToString()));
        }

        [Fact]
        public void PastedPredecessorsAreWrittenAsTheFieldReadsThem()
        {
            // Comma decimals become dots, day units shorten to d, link types are upper-cased,
            // semicolons become commas and spaces are dropped. Text that is not a predecessor
            // throws FormatException.
            Assert.Equal("2FS+1.5d,3SS", FieldValuesCorrector.GetCorrectPredecessorValue("2FS+1,5 days; 3ss"));
            Assert.Equal("4-2ew", FieldValuesCorrector.GetCorrectPredecessorValue("4 - 2 eweeks"));
            Assert.Throws<FormatException>(() => FieldValuesCorrector.GetCorrectPredecessorValue("Specs"));
        }
    }
}
