/*
 * Keeps a report's visual elements in four typed lists, one per kind, and offers one combined view
 * over them. Insert stamps a new element with a display order above all existing ones and files it
 * by its runtime type. Find and Remove match by Guid across every list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.SharedModels.Models.ReportDefinition
{
    /// <summary>
    /// The layout of one report: its title and its visual elements, kept by kind.
    /// </summary>
    public class ReportDefinition
    {
        public string Title { get; set; }

        public List<TableVisualElement> Tables { get; set; } = new List<TableVisualElement>();

        public List<ChartVisualElement> Charts { get; set; } = new List<ChartVisualElement>();

        public List<ImageVisualElement> Images { get; set; } = new List<ImageVisualElement>();

        public List<TextBoxVisualElement> TextBoxes { get; set; } = new List<TextBoxVisualElement>();

        /// <summary>
        /// Rebuilt on each read from the four lists, in the order tables, charts, images, text
        /// boxes, not by DisplayOrder. Ignored by JSON, so only the typed lists are saved.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<ReportVisualElement> VisualElements =>
            Tables.Cast<ReportVisualElement>().Concat(Charts).Concat(Images).Concat(TextBoxes);

        /// <summary>
        /// Adds the element on top of the others.
        /// </summary>
        public void Insert(ReportVisualElement visualElement)
        {
            // One more than the highest existing order, or 0 when there are none. For example,
            // orders 0 and 3 give 4.
            visualElement.DisplayOrder = VisualElements.Select(e => e.DisplayOrder + 1).DefaultIfEmpty(0).Max();
            switch (visualElement)
            {
                case TableVisualElement table:
                    Tables.Add(table);
                    break;
                case ChartVisualElement chart:
                    Charts.Add(chart);
                    break;
                case ImageVisualElement image:
                    Images.Add(image);
                    break;
                case TextBoxVisualElement textBox:
                    TextBoxes.Add(textBox);
                    break;
                // Reached for any ReportVisualElement subtype other than the four kinds.
                default:
                    throw new ArgumentException(visualElement?.GetType().Name, nameof(visualElement));
            }
        }

        /// <summary>
        /// Returns the first match in the combined order, or null.
        /// </summary>
        public ReportVisualElement Find(Guid guid) => VisualElements.FirstOrDefault(e => e.Guid == guid);

        /// <summary>
        /// Uses + rather than ||, so every list is searched and duplicates are all removed. Returns
        /// true when at least one element went.
        /// </summary>
        public bool Remove(Guid guid) =>
            Tables.RemoveAll(e => e.Guid == guid) + Charts.RemoveAll(e => e.Guid == guid)
            + Images.RemoveAll(e => e.Guid == guid) + TextBoxes.RemoveAll(e => e.Guid == guid) > 0;
    }
}
