/*
 * Edits and reads the text formatting of single timeline items, and of the default styles, inside
 * a TimelineDefinition. A task, milestone or callout on the timeline can point through FormatId at
 * a FormatDefinition, which in turn points at one label and one date TextStyleDefinition in
 * Options.TextStyles. The On...Activated handlers find the item by unique id and call an Update...
 * method, which finds or creates the format and both styles and applies one change to both. The
 * handler then writes the returned format id back onto the item and refreshes the controller. Read
 * paths go the other way, from the last selected item to its format and style, to fill a
 * FontControllerModel. Further helpers map default styles per TextStyleTypes to and from TextStyle
 * models, and convert colors between "#RRGGBB", "FFRRGGBB", "rgb(r, g, b)" and an int with red in
 * the low byte.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Velvario.Views.Timeline.SharedModels.Models;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.Views.Timeline.TimelineView.TextStyles
{
    /// <summary>
    /// Holds no state except the TextStylesOrder list. Every method works on the TimelineDefinition
    /// passed in or fetched from the controller's ApplicationDriver, and changes its Options lists
    /// in place through Add, Remove and property writes.
    /// </summary>
    public static class FormatHelper
    {
        /// <summary>
        /// Selects which boolean flag UpdateBooleanTextStyleForLabelAndDateText sets. Each member
        /// maps to the property of the same name on both the label and the date style.
        /// </summary>
        public enum TypographicalStyleType
        {
            Bold,
            Italic,
            Underline,
            Strikethrough
        }
        /// <summary>
        /// Finds or creates the format and its label and date styles for one item, sets the chosen
        /// flag on both styles and returns the format id for the caller to store on the item.
        /// Returns null only when an exception is caught and tracked; any format or style added
        /// before that point stays in the lists.
        /// </summary>
        public static int? UpdateTypographicalStyle(TimelineDefinition definition, int? formatId, TextStyleTypes labelStyleType, 
                                               TextStyleTypes dateStyleType, FormatItemType itemType, bool value, TypographicalStyleType typographicalStyle)
        {
            try
            {
                var formats = definition.Options.Formats;
                var textStyles = definition.Options.TextStyles;
                FormatDefinition format = null;
                TextStyleDefinition labelStyle = null;
                TextStyleDefinition dateStyle = null;

                // A null id means the item has no format yet, so the lookups are skipped and
                // everything below is created new.
                if (formatId != null)
                {
                    format = formats.Find(f => f.Id == formatId);
                    if (format != null)
                    {
                        // Styles are matched on both id and Type, so a style whose id matches but
                        // whose type differs counts as missing, and a fresh one is created and
                        // linked below.
                        labelStyle = textStyles.Find(st => st.Id == format.LabelTextStyleId && st.Type == labelStyleType);
                        dateStyle = textStyles.Find(st => st.Id == format.DateTextStyleId && st.Type == dateStyleType);
                        
                        // An existing format has its colors and theme reset to the same values a
                        // new format gets, on every change.
                        format.LightColor = "FF151515";
                        format.DarkColor = "FF000000";
                        format.Theme = "0000";
                    }
                }

                // Also reached when formatId is set but no format with that id exists; the item
                // then receives a new id through the return value.
                if (format == null)
                {
                    var formatid = GetNextFormatId(formats);
                    format = new FormatDefinition()
                    {
                        Id = formatid,
                        Type = (int)itemType,
                        LightColor = "FF151515",
                        DarkColor = "FF000000",
                        Theme = "0000"
                    };
                    formats.Add(format);
                }

                if (labelStyle == null)
                {
                    // Called again for the date style after the label style has been added, so the
                    // two ids differ: with a highest id of 5, the label gets 6 and the date gets
                    // 7.
                    var styleid = GetNextStyleId(textStyles);
                    labelStyle = new TextStyleDefinition()
                    {
                        Id = styleid,
                        Type = labelStyleType,
                        Theme = "0000"
                    };
                    textStyles.Add(labelStyle);
                    format.LabelTextStyleId = styleid;
                }

                if (dateStyle == null)
                {
                    var styleid = GetNextStyleId(textStyles);
                    dateStyle = new TextStyleDefinition()
                    {
                        Id = styleid,
                        Type = dateStyleType,
                        Theme = "0000"
                    };
                    textStyles.Add(dateStyle);
                    format.DateTextStyleId = styleid;
                }

                // Label and date always receive the same value.
                UpdateBooleanTextStyleForLabelAndDateText(labelStyle, dateStyle, value, typographicalStyle);

                // Either the id passed in or the newly generated one.
                return format.Id;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns one more than the highest format id, counting from a floor of 1. Ids 3 and 7
        /// give 8, and a list with no id above 1 gives 2. A null list gives 1.
        /// </summary>
        public static int GetNextFormatId(List<FormatDefinition> formats)
        {
            if (formats == null)
                return 1;

            var maxId = 1;

            foreach (var format in formats)
            {
                if (format.Id > maxId)
                    maxId = format.Id;
            }

            return maxId + 1;
        }

        /// <summary>
        /// Uses the same scheme as GetNextFormatId, applied to style ids. It scans the list on each
        /// call, so the previous new style must already be added for two new styles to get distinct
        /// ids.
        /// </summary>
        public static int GetNextStyleId(List<TextStyleDefinition> textStyles)
        {
            if (textStyles == null)
                return 1;

            var maxId = 1;

            foreach (var style in textStyles)
            {
                if (style.Id > maxId)
                    maxId = style.Id;
            }

            return maxId + 1;
        }

        /// <summary>
        /// Sets one flag on both styles. Neither style may be null; UpdateTypographicalStyle
        /// ensures this by creating any missing style first.
        /// </summary>
        public static void UpdateBooleanTextStyleForLabelAndDateText(TextStyleDefinition labelTextStyle, TextStyleDefinition dateTextStyle, bool value, TypographicalStyleType typographicalStyle)
        {
            switch (typographicalStyle)
            {
                // Unknown enum values leave both styles untouched.
                default:
                    return;
                case TypographicalStyleType.Bold:
                    // The chained assignment writes the same value to the date style and the label
                    // style.
                    labelTextStyle.Bold = dateTextStyle.Bold = value;
                    break;
                case TypographicalStyleType.Italic:
                    labelTextStyle.Italic = dateTextStyle.Italic = value;
                    break;
                case TypographicalStyleType.Underline:
                    labelTextStyle.Underline = dateTextStyle.Underline = value;
                    break;
                case TypographicalStyleType.Strikethrough:
                    labelTextStyle.Strikethrough = dateTextStyle.Strikethrough = value;
                    break;
            }
        }
        /// <summary>
        /// Applies a typographical flag to the on-timeline item with the given unique id. Tasks are
        /// searched first, then milestones, then callouts, and only the first match is changed. The
        /// bold argument carries the new value for whichever style is chosen, not only for bold.
        /// </summary>
        public static void OnTypographicalStyleActivated(TimelineViewController controller, bool bold, int itemTaskUid, 
                                                        TypographicalStyleType TypographicalStyleType)
        {
            try
            {
                var timelineDefinition = controller.ApplicationDriver.GetTimelineDefinition();
                // Throwing here sends the missing-definition case into the catch below, so it is
                // tracked and does not reach the caller.
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                var task = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (task != null)
                {
                    // A null return means the update failed and was tracked. The item keeps its
                    // old FormatId, but the view is still refreshed.
                    var formatId = UpdateTypographicalStyle(timelineDefinition, task.FormatId, TextStyleTypes.TaskName, TextStyleTypes.TaskDate, FormatItemType.Task, bold, TypographicalStyleType);
                    if (formatId != null)
                        task.FormatId = formatId;

                    // Refresh(false) redraws with the edited definition, and the return stops the
                    // milestone and callout searches.
                    controller.Refresh(false);
                    return;
                }

                var milestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (milestone != null)
                {
                    var formatId = UpdateTypographicalStyle(timelineDefinition, milestone.FormatId, TextStyleTypes.MilestoneName, TextStyleTypes.MilestoneDate, FormatItemType.Milestone, bold, TypographicalStyleType);
                    if (formatId != null)
                        milestone.FormatId = formatId;

                    controller.Refresh(false);
                    return;
                }

                // If this search also fails, the method ends with no change and no refresh.
                var callout = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (callout != null)
                {
                    var formatId = UpdateTypographicalStyle(timelineDefinition, callout.FormatId, TextStyleTypes.CalloutName, TextStyleTypes.CalloutDate, FormatItemType.Callout, bold, TypographicalStyleType);
                    if (formatId != null)
                        callout.FormatId = formatId;

                    controller.Refresh(false);
                    return;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Uses the same search order and write-back as OnTypographicalStyleActivated, but passes a
        /// string value (color text, font name or size text) to UpdateFontTextStyles.
        /// </summary>
        public static void OnFontTextStyleActivated(TimelineViewController controller, string value, int itemTaskUid, FontTextStyle fontTextStyle)
        {
            try
            {
                var timelineDefinition = controller.ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                var task = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (task != null)
                {
                    var formatId = UpdateFontTextStyles(timelineDefinition, task.FormatId, TextStyleTypes.TaskName, TextStyleTypes.TaskDate, FormatItemType.Task, value, fontTextStyle);

                    if (formatId != null)
                        task.FormatId = formatId;

                    controller.Refresh(false);
                    return;
                }

                var milestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (milestone != null)
                {
                    var formatId = UpdateFontTextStyles(timelineDefinition, milestone.FormatId, TextStyleTypes.MilestoneName, TextStyleTypes.MilestoneDate, FormatItemType.Milestone, value, fontTextStyle);

                    if (formatId != null)
                        milestone.FormatId = formatId;

                    controller.Refresh(false);
                    return;
                }

                var callout = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (callout != null)
                {
                    var formatId = UpdateFontTextStyles(timelineDefinition, callout.FormatId, TextStyleTypes.CalloutName, TextStyleTypes.CalloutDate, FormatItemType.Callout, value, fontTextStyle);

                    if (formatId != null)
                        callout.FormatId = formatId;

                    controller.Refresh(false);
                    return;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Finds or creates the format for an item as UpdateTypographicalStyle does, then applies a
        /// string value. The background color lives on the format itself, while text color, font
        /// and size live on the label and date styles.
        /// </summary>
        public static int? UpdateFontTextStyles(TimelineDefinition definition, int? formatId, TextStyleTypes labelStyleType,
                                               TextStyleTypes dateStyleType, FormatItemType itemType, string value, FontTextStyle fontTextStyle)
        {
            try
            {
                var formats = definition.Options.Formats;
                var textStyles = definition.Options.TextStyles;
                FormatDefinition format = null;
                TextStyleDefinition labelStyle = null;
                TextStyleDefinition dateStyle = null;

                if (formatId != null)
                {
                    format = formats.Find(f => f.Id == formatId);
                    if (format != null)
                    {
                        labelStyle = textStyles.Find(st => st.Id == format.LabelTextStyleId && st.Type == labelStyleType);
                        dateStyle = textStyles.Find(st => st.Id == format.DateTextStyleId && st.Type == dateStyleType);

                        format.LightColor = "FF151515";
                        format.DarkColor = "FF000000";
                        format.Theme = "0000";
                    }
                }

                // Also reached when formatId points at no existing format.
                if (format == null)
                {
                    // The Id comes from GetNextFormatId, so it never collides with an existing one.
                    format = new FormatDefinition()
                    {
                        Id = GetNextFormatId(formats),
                        Type = (int)itemType,
                        LightColor = "FF151515",
                        DarkColor = "FF000000",
                        Theme = "0000"
                    };
                    formats.Add(format);
                }

                // Back color is set in the format (this is the background color).
                if (fontTextStyle == FontTextStyle.BackColor)
                {
                    // Stored as given first, so a null or empty value clears the background color.
                    format.Color = value;
                    // If the color is in the format #6d84e0 is must be converted to FF6d84e0.
                    if (string.IsNullOrEmpty(value) == false && value.Contains("#"))
                        format.Color = value.Replace("#", "FF");
                    
                    // Returning here skips creating the label and date styles, so a new format
                    // made only for a background change has no style ids of its own.
                    return format.Id;
                }

                // Missing styles are created and linked exactly as in UpdateTypographicalStyle.
                if (labelStyle == null)
                {
                    var styleId = GetNextStyleId(textStyles);
                    labelStyle = new TextStyleDefinition()
                    {
                        Id = styleId,
                        Type = labelStyleType,
                        Theme = "0000"
                    };
                    textStyles.Add(labelStyle);
                    format.LabelTextStyleId = styleId;
                }

                if (dateStyle == null)
                {
                    var styleId = GetNextStyleId(textStyles);
                    dateStyle = new TextStyleDefinition()
                    {
                        Id = styleId,
                        Type = dateStyleType,
                        Theme = "0000"
                    };
                    textStyles.Add(dateStyle);
                    format.DateTextStyleId = styleId;
                }

                // By this point fontTextStyle is not BackColor, because that case returned above.
                UpdateFontTextStyleForLabelAndDateText(labelStyle, dateStyle, value, fontTextStyle);

                return format.Id;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return null;
        }

        /// <summary>
        /// Chooses which property a string value updates. Color, Font and FontSize go to the label
        /// and date styles; BackColor goes to the format's Color.
        /// </summary>
        public enum FontTextStyle
        {
            Color,
            BackColor,
            Font,
            FontSize,
        }

        /// <summary>
        /// Writes one string value to both styles. Text color gets the same "#" to "FF" conversion
        /// as the background color in UpdateFontTextStyles. Other strings, including null and empty
        /// ones, are stored as they are.
        /// </summary>
        public static void UpdateFontTextStyleForLabelAndDateText(TextStyleDefinition labelTextStyle, TextStyleDefinition dateTextStyle, string value, FontTextStyle fontTextStyle)
        {
            switch (fontTextStyle)
            {
                default:
                    return;
                case FontTextStyle.Color:
                    var color = value;
                    if (string.IsNullOrEmpty(value) == false && value.Contains("#"))
                        color = value.Replace("#", "FF");

                    labelTextStyle.Color = color;
                    dateTextStyle.Color = color;
                    break;
                case FontTextStyle.FontSize:
                    // float.TryParse uses the current culture, so "10.5" parses only where the dot
                    // is the decimal separator. Text that fails to parse leaves both sizes
                    // unchanged.
                    if (float.TryParse(value, out float _fontSize))
                    {
                        labelTextStyle.FontSize = dateTextStyle.FontSize = _fontSize;
                    }
                    break;
                case FontTextStyle.Font:
                    labelTextStyle.Font = dateTextStyle.Font = value;
                    break;
                // The background color is handled on the format by UpdateFontTextStyles, so no
                // style changes here.
                case FontTextStyle.BackColor:
                    break;
            }
        }

        /// <summary>
        /// Returns the style used to show the selection's formatting: the date style when it
        /// exists, otherwise the label style. Each is matched by the format's id and by the
        /// selected item's style type. Returns null when there is no definition, no style list, no
        /// matching on-timeline item or neither style.
        /// </summary>
        public static TextStyleDefinition GetTextStyleForCurrentSelectedItem(TimelineViewController controller, FormatDefinition format)
        {
            var timelineDefinition = controller.ApplicationDriver.GetTimelineDefinition();
            if (timelineDefinition == null)
                return null;

            var textStyles = timelineDefinition.Options.TextStyles;
            if (textStyles == null)
                return null;

            // Only the style types are taken from this result; the format itself comes from the
            // parameter.
            var labelAndDateStyleTypes = GetItemFormatId(controller.GetLastSelectedTaskUID(), timelineDefinition);
            if (labelAndDateStyleTypes == null)
                return null;

            var labelTextStyle = textStyles.Find(st => st.Id == format.LabelTextStyleId && st.Type == labelAndDateStyleTypes.LabelTextStyleType);
            var dateTextStyle = textStyles.Find(st => st.Id == format.DateTextStyleId && st.Type == labelAndDateStyleTypes.DateTextStyleType);
            if (labelTextStyle == null && dateTextStyle == null)
                return null;

            return dateTextStyle ?? labelTextStyle;
        }

        /// <summary>
        /// Resolves the last selected item to its FormatDefinition. Returns null at the first
        /// missing link: no definition, no format or style list, a negative selected id, no
        /// matching item, an item without FormatId or an id with no format.
        /// </summary>
        public static FormatDefinition GetFormatForCurrentSelectedItem(TimelineViewController controller)
        {
            var timelineDefinition = controller.ApplicationDriver.GetTimelineDefinition();
            if (timelineDefinition == null)
                return null;

            var formats = timelineDefinition.Options.Formats;
            if (formats == null)
                return null;

            var guid = controller.GetLastSelectedTaskUID();
            // A negative id is treated as no selection.
            if (guid < 0)
                return null;

            var textStyles = timelineDefinition.Options.TextStyles;
            if (textStyles == null)
                return null;

            var labelAndDateStyleTypes = GetItemFormatId(guid, timelineDefinition);
            if (labelAndDateStyleTypes == null || labelAndDateStyleTypes.FormatId == null)
                return null;

            var format = formats.Find(f => f.Id == labelAndDateStyleTypes.FormatId);            
            if (format == null)
                return null;

            return format;
        }

        /// <summary>
        /// Builds the values the font controls show for the selection. Any field whose source is
        /// missing keeps the model's default, and when there is no format at all the default model
        /// is returned.
        /// </summary>
        public static FontControllerModel GetFontControllerModel(TimelineViewController controller)
        {
            var fontControllerModel = new FontControllerModel();
            var format = GetFormatForCurrentSelectedItem(controller);
            if (format == null)
                return fontControllerModel;

            // BackColor where color is Argb.
            if (format.Color != null)
                fontControllerModel.BackGroundColor = format.Color;
            
            // The background color above comes from the format even when no text style is found
            // here.
            var textStyle = GetTextStyleForCurrentSelectedItem(controller, format);
            if (textStyle == null)
                return fontControllerModel;

            // Color.
            if (textStyle.Color != null)
                fontControllerModel.Color = textStyle.Color;


            // Font.
            if (textStyle.Font != null)
                fontControllerModel.Font = textStyle.Font;
            
            // Font Size.
            if (textStyle.FontSize != null)
                fontControllerModel.FontSize = (int)textStyle.FontSize.Value;

            // Bold.
            if (textStyle.Bold != null)
                fontControllerModel.Bold = textStyle.Bold.Value;

            // Italic.
            if (textStyle.Italic != null)
                fontControllerModel.Italic = textStyle.Italic.Value;

            // Underline.
            if (textStyle.Underline != null)
                fontControllerModel.Underline = textStyle.Underline.Value;

            // Strikethrough.
            if (textStyle.Strikethrough != null)
                fontControllerModel.Strikethrough = textStyle.Strikethrough.Value;
            // The font size was copied with an int cast, so a stored 10.5 is shown as 10.
            return fontControllerModel;
        }

        /// <summary>
        /// Finds the on-timeline item with the given unique id, trying tasks first, then
        /// milestones, then callouts. Returns its label and date style types together with its
        /// FormatId. FormatId stays unset when the item has none. Null is returned when no item
        /// matches or when an exception is tracked.
        /// </summary>
        public static FormatLabelsModel GetItemFormatId(int taskGuid, TimelineDefinition timelineDefinition)
        {
            try
            {
                var taskbar = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == taskGuid && t.OnTimeline);
                if (taskbar != null)
                {
                    var labelAndDateStyleTypes = new FormatLabelsModel { LabelTextStyleType = TextStyleTypes.TaskName, DateTextStyleType = TextStyleTypes.TaskDate };
                    if (taskbar.FormatId != null)
                        labelAndDateStyleTypes.FormatId = taskbar.FormatId;
                    return labelAndDateStyleTypes;
                }

                var milestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == taskGuid && t.OnTimeline);
                if (milestone != null)
                {
                    var labelAndDateStyleTypes = new FormatLabelsModel { LabelTextStyleType = TextStyleTypes.MilestoneName, DateTextStyleType = TextStyleTypes.MilestoneDate };
                    if (milestone.FormatId != null)
                        labelAndDateStyleTypes.FormatId = milestone.FormatId;
                    return labelAndDateStyleTypes;
                }

                var callout = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == taskGuid && t.OnTimeline);
                if (callout != null)
                {
                    var labelAndDateStyleTypes = new FormatLabelsModel { LabelTextStyleType = TextStyleTypes.CalloutName, DateTextStyleType = TextStyleTypes.CalloutDate };
                    if (callout.FormatId != null)
                        labelAndDateStyleTypes.FormatId = callout.FormatId;
                    return labelAndDateStyleTypes;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return null;
        }

        /// <summary>
        /// Accepts "white" in any letter case, "#fff" or "#ffffff" hex, or "rgb(255, 255, 255)".
        /// The color must not be null, since its Equals method is called directly. Any other
        /// string, including color names other than "white", returns false.
        /// </summary>
        public static bool IsWhiteColor(string color)
        {
            if (color.Equals("white", StringComparison.OrdinalIgnoreCase))
                return true;

            if (IsHexColor(color))
                return IsWhiteHexColor(color);

            return IsRgbColor(color) && IsWhiteRgbColor(color);
        }

        /// <summary>
        /// Expects a string that has already passed IsHexColor. A three-digit form is expanded by
        /// doubling each digit, so "#FFF" becomes "#FFFFFF" and reads as 255, 255, 255.
        /// </summary>
        public static bool IsWhiteHexColor(string color)
        {
            if (color.Length == 4)
                color = "#" + color[1] + color[1] + color[2] + color[2] + color[3] + color[3];

            int r = Convert.ToInt32(color.Substring(1, 2), 16);
            int g = Convert.ToInt32(color.Substring(3, 2), 16);
            int b = Convert.ToInt32(color.Substring(5, 2), 16);

            return r == 255 && g == 255 && b == 255;
        }

        public static bool IsWhiteRgbColor(string color)
        {
            // Allows spaces after each comma but not after "rgb(" or before ")". For example,
            // "rgb( 255,255,255)" does not match and returns false.
            Regex rgbRegex = new Regex(@"^rgb\((\d+),\s*(\d+),\s*(\d+)\)$");
            Match match = rgbRegex.Match(color);
            if (match.Success)
            {
                int r = int.Parse(match.Groups[1].Value);
                int g = int.Parse(match.Groups[2].Value);
                int b = int.Parse(match.Groups[3].Value);

                return r == 255 && g == 255 && b == 255;
            }

            return false;
        }
        
        /// <summary>
        /// Mirrors IsWhiteColor for "black", "#000", "#000000" and "rgb(0, 0, 0)".
        /// </summary>
        public static bool IsBlackColor(string color)
        {
            if (color.Equals("black", StringComparison.OrdinalIgnoreCase))
                return true;

            if (IsHexColor(color))
                return IsBlackHexColor(color);

            return IsRgbColor(color) && IsBlackRgbColor(color);
        }

        /// <summary>
        /// Uses the same expansion and parsing as IsWhiteHexColor, testing that all three channels
        /// are 0.
        /// </summary>
        public static bool IsBlackHexColor(string color)
        {
            if (color.Length == 4)
                color = "#" + color[1] + color[1] + color[2] + color[2] + color[3] + color[3];

            int r = Convert.ToInt32(color.Substring(1, 2), 16);
            int g = Convert.ToInt32(color.Substring(3, 2), 16);
            int b = Convert.ToInt32(color.Substring(5, 2), 16);

            return r == 0 && g == 0 && b == 0;
        }

        /// <summary>
        /// Uses the same pattern as IsWhiteRgbColor, testing for 0, 0, 0.
        /// </summary>
        public static bool IsBlackRgbColor(string color)
        {
            Regex rgbRegex = new Regex(@"^rgb\((\d+),\s*(\d+),\s*(\d+)\)$");
            Match match = rgbRegex.Match(color);
            if (match.Success)
            {
                int r = int.Parse(match.Groups[1].Value);
                int g = int.Parse(match.Groups[2].Value);
                int b = int.Parse(match.Groups[3].Value);

                return r == 0 && g == 0 && b == 0;
            }

            return false;
        }

        public static bool IsHexColor(string color)
        {
            // Matches exactly three or six hex digits after "#". Four or eight digits, an alpha
            // prefix such as "FF6d84e0", or a missing "#" do not match.
            Regex hexRegex = new Regex("^#(?:[0-9a-fA-F]{3}){1,2}$");
            return hexRegex.IsMatch(color);
        }

        public static bool IsRgbColor(string color)
        {
            // Uses the same pattern as the rgb checks above. Only "rgb", not "rgba", and only
            // decimal integers are accepted.
            Regex rgbRegex = new Regex(@"^rgb\((\d+),\s*(\d+),\s*(\d+)\)$");
            return rgbRegex.IsMatch(color);
        }

        /// <summary>
        /// Removes the format and both styles of the on-timeline item with the given unique id,
        /// clears its FormatId, then refreshes. A task or milestone that matches but has no
        /// FormatId does not stop the search, so the next list is checked for the same id.
        /// </summary>
        public static void ClearFormatting(TimelineViewController controller, int itemTaskUid)
        {
            try
            {
                var timelineDefinition = controller.ApplicationDriver.GetTimelineDefinition();
                if (timelineDefinition == null)
                    throw new NullReferenceException(nameof(timelineDefinition));

                var task = timelineDefinition.Tasks.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (task != null)
                {
                    if (task.FormatId != null)
                    {
                        DeleteFormatAndStyles(timelineDefinition, task.FormatId, TextStyleTypes.TaskName, TextStyleTypes.TaskDate, FormatItemType.Task);
                        task.FormatId = null;

                        controller.Refresh(false);
                        return;
                    }
                }

                var milestone = timelineDefinition.Milestones.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (milestone != null)
                {
                    if (milestone.FormatId != null)
                    {
                        DeleteFormatAndStyles(timelineDefinition, milestone.FormatId, TextStyleTypes.MilestoneName, TextStyleTypes.MilestoneDate, FormatItemType.Milestone);
                        milestone.FormatId = null;

                        controller.Refresh(false);
                        return;
                    }
                }

                var callout = timelineDefinition.Callouts.Find(t => t.TaskUniqueID == itemTaskUid && t.OnTimeline);
                if (callout != null)
                {
                    if (callout.FormatId != null)
                    {
                        DeleteFormatAndStyles(timelineDefinition, callout.FormatId, TextStyleTypes.CalloutName, TextStyleTypes.CalloutDate, FormatItemType.Callout);
                        callout.FormatId = null;

                        // A refresh happens only when a format id was cleared; otherwise the
                        // method ends with no change.
                        controller.Refresh(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Removes a format and the label and date styles it links to, matched on id and type as
        /// when they were created. Each removal is independent, so a missing style does not stop
        /// the format from being removed.
        /// </summary>
        public static void DeleteFormatAndStyles(TimelineDefinition timelineDefinition, int? formatId, TextStyleTypes labelStyleType, 
                                                TextStyleTypes dateStyleType, FormatItemType itemType)
        {
            try
            {
                var formats = timelineDefinition.Options.Formats;
                var textStyles = timelineDefinition.Options.TextStyles;
                FormatDefinition format = null;
                TextStyleDefinition labelStyle = null;
                TextStyleDefinition dateStyle = null;

                // With a null id nothing is found and nothing is removed.
                if (formatId != null)
                {
                    format = formats.Find(f => f.Id == formatId);
                    if (format != null)
                    {
                        labelStyle = textStyles.Find(st => st.Id == format.LabelTextStyleId && st.Type == labelStyleType);
                        dateStyle = textStyles.Find(st => st.Id == format.DateTextStyleId && st.Type == dateStyleType);
                    }
                }

                if (labelStyle != null)
                    textStyles.Remove(labelStyle);

                if (dateStyle != null)
                    textStyles.Remove(dateStyle);

                if (format != null)
                    formats.Remove(format);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Reads red from the low byte, green from the next byte and blue from the third, the
        /// layout that ConvertToColorInt produces. For example, 0xE0846D gives "rgb(109, 132,
        /// 224)". Any higher byte is ignored.
        /// </summary>
        public static string IntToCssRgb(int intColor)
        {
            try
            {
                int redInt = intColor & 0xff;
                int greenInt = (intColor >> 8) & 0xff;
                int blueInt = (intColor >> 16) & 0xff;

                return $"rgb({redInt}, {greenInt}, {blueInt})";
            }
            catch (Exception) { }
            return $"rgb({0}, {0}, {0})"; // Return black if any error occurs.
        }

        /// <summary>
        /// Converts three text forms into the red-low int: "FFRRGGBB" (exactly 8 characters with an
        /// uppercase "FF" prefix), "#RRGGBB" (exactly 7 characters) and "rgb(r, g, b)". Surrounding
        /// spaces are trimmed first. Null, empty, any other form or a failed conversion yields 0,
        /// the same value as black.
        /// </summary>
        public static int ConvertToColorInt(string colorString)
        {
            try
            {
                if (string.IsNullOrEmpty(colorString))
                    return 0;

                colorString = colorString.Trim();
                // This is the form written by SetStylesForTextStyleDefinition and by the
                // "#"-to-"FF" conversions above.
                if (colorString.Length == 8 && colorString.StartsWith("FF"))
                {
                    return HexStringToInt(colorString);
                }

                if (colorString.StartsWith("#") && colorString.Length == 7)
                {
                    return HexToInt(colorString);
                }

                if (colorString.StartsWith("rgb(") && colorString.EndsWith(")"))
                {
                    return RgbToInt(colorString);
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Drops a leading "FF" and swaps RRGGBB into BBGGRR, so "FF6d84e0" becomes "e0846d", which
        /// is 0xE0846D. A string too short for the swaps throws inside the try and falls back to
        /// the value returned below.
        /// </summary>
        public static int HexStringToInt(string hexString)
        {
            try
            {
                if (hexString.StartsWith("FF"))
                {
                    hexString = hexString.Substring(2);
                }

                // Reads only the first six characters after the prefix; anything beyond them is
                // ignored.
                hexString = hexString.Substring(4, 2) + hexString.Substring(2, 2) + hexString.Substring(0, 2);

                // Convert hexString to int and return the result.
                return Convert.ToInt32(hexString, 16);
            }
            catch (Exception) { }
            return 0x00FF0000;
        }

        /// <summary>
        /// Called only by ConvertToColorInt, after it has checked for the "#" and the 7-character
        /// length.
        /// </summary>
        private static int HexToInt(string hexColor)
        {
            try
            {
                hexColor = hexColor.TrimStart('#');
                // Swaps RRGGBB into BBGGRR so red sits in the low byte, like HexStringToInt.
                // "#6d84e0" gives 0xE0846D.
                hexColor = hexColor.Substring(4, 2) + hexColor.Substring(2, 2) + hexColor.Substring(0, 2);
                // Parse failures, such as non-hex digits, are caught and give 0.
                return int.Parse(hexColor, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Parses "rgb(r, g, b)" into the red-low int. int.TryParse accepts the spaces left around
        /// each part after the split, so "rgb(109, 132, 224)" gives 0xE0846D. Fewer or more than
        /// three parts, non-numbers, or a channel outside 0 to 255 give 0.
        /// </summary>
        private static int RgbToInt(string rgbColor)
        {
            try
            {
                string rgbValues = rgbColor.Substring(4, rgbColor.Length - 5); // Remove "rgb(" and ")".
                string[] rgbComponents = rgbValues.Split(',');

                if (rgbComponents.Length == 3 &&
                    int.TryParse(rgbComponents[0], out int red) &&
                    int.TryParse(rgbComponents[1], out int green) &&
                    int.TryParse(rgbComponents[2], out int blue) &&
                    red >= 0 && red <= 255 &&
                    green >= 0 && green <= 255 &&
                    blue >= 0 && blue <= 255)
                {
                    // Blue goes to bits 16 to 23 and red to the low byte, matching IntToCssRgb and
                    // HexStringToInt.
                    return (blue << 16) | (green << 8) | red; // Combine and return as int.
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Sets the order in which style types are listed. CreateTextStyleTypesList and both
        /// dictionary builders follow this order, and GetItemToChange(string) reads it by index.
        /// The trailing numbers note each member's enum value.
        /// </summary>
        public static readonly List<TextStyleTypes> TextStylesOrder = new List<TextStyleTypes>
        {
            TextStyleTypes.All,             //-1
            TextStyleTypes.Timescale,       //8
            TextStyleTypes.SummaryName,     //6
            TextStyleTypes.SummaryDate,     //7
            TextStyleTypes.TaskName,        //0
            TextStyleTypes.TaskDate,        //1
            TextStyleTypes.MilestoneName,   //4
            TextStyleTypes.MilestoneDate,   //5
            TextStyleTypes.CalloutName,     //2
            TextStyleTypes.CalloutDate,     //3
            TextStyleTypes.Today,           //10
        };

        /// <summary>
        /// Maps a localized display name back to its type by exact, case-sensitive comparison with
        /// each lookup string. A name that matches none of them, including the "All" name, returns
        /// All.
        /// </summary>
        public static TextStyleTypes GetItemToChange(string enumName, Lang lang)
        {
            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_TaskName")))
                return TextStyleTypes.TaskName;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_TaskDate")))
                return TextStyleTypes.TaskDate;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_CalloutLabel")))
                return TextStyleTypes.CalloutName;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_CalloutDate")))
                return TextStyleTypes.CalloutDate;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_MilestoneName")))
                return TextStyleTypes.MilestoneName;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_MilestoneDate")))
                return TextStyleTypes.MilestoneDate;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_SummaryLabel")))
                return TextStyleTypes.SummaryName;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_SummaryDate")))
                return TextStyleTypes.SummaryDate;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_Timescale")))
                return TextStyleTypes.Timescale;

            if (enumName.Equals(lang.ValueForKey("kTimeline_StylesItemType_TodayLabel")))
                return TextStyleTypes.Today;

            return TextStyleTypes.All;
        }

        /// <summary>
        /// Treats the text as an index into TextStylesOrder, so "4" gives TaskName. Non-numeric
        /// text returns All, and an index outside the list throws inside the try and also returns
        /// All.
        /// </summary>
        public static TextStyleTypes GetItemToChange(string id)
        {
            try
            {
                if (int.TryParse(id, out int index))
                {
                    return TextStylesOrder[index];
                }
            }
            catch (Exception) { }
            return TextStyleTypes.All;
        }

        /// <summary>
        /// Inverse of GetItemToChange(string, Lang). All, and any type without its own case such as
        /// Labels or PanZoom, gets the "All" name.
        /// </summary>
        public static string GetEnumName(TextStyleTypes enumValue, Lang lang)
        {
            switch (enumValue)
            {
                default: return lang.ValueForKey("kTimeline_StylesItemType_All");
                case TextStyleTypes.TaskName: return lang.ValueForKey("kTimeline_StylesItemType_TaskName");
                case TextStyleTypes.TaskDate: return lang.ValueForKey("kTimeline_StylesItemType_TaskDate");
                case TextStyleTypes.CalloutName: return lang.ValueForKey("kTimeline_StylesItemType_CalloutLabel");
                case TextStyleTypes.CalloutDate: return lang.ValueForKey("kTimeline_StylesItemType_CalloutDate");
                case TextStyleTypes.MilestoneName: return lang.ValueForKey("kTimeline_StylesItemType_MilestoneName");
                case TextStyleTypes.MilestoneDate: return lang.ValueForKey("kTimeline_StylesItemType_MilestoneDate");
                case TextStyleTypes.SummaryName: return lang.ValueForKey("kTimeline_StylesItemType_SummaryLabel");
                case TextStyleTypes.SummaryDate: return lang.ValueForKey("kTimeline_StylesItemType_SummaryDate");
                case TextStyleTypes.Timescale: return lang.ValueForKey("kTimeline_StylesItemType_Timescale");
                case TextStyleTypes.Today: return lang.ValueForKey("kTimeline_StylesItemType_TodayLabel");
            }
        }

        /// <summary>
        /// Builds pairs of localized name and TextStyle in TextStylesOrder order. Types without a
        /// resolvable style are left out. A failure for one type, such as a duplicate name rejected
        /// by Dictionary.Add, is tracked while the other types continue.
        /// </summary>
        public static Dictionary<string, TextStyle> CreateTextStyleDictionaryBasedOnDefinitionStyles(TimelineDefinition definition, Lang lang)
        {
            var items = new Dictionary<string, TextStyle>();

            foreach (TextStyleTypes type in TextStylesOrder)
            {
                if (type == TextStyleTypes.Labels || type == TextStyleTypes.PanZoom)
                    continue;

                try
                {
                    var name = GetEnumName(type, lang);
                    var textStyleModel = CreateTextStyleBasedOnDefinitionStyles(type, definition);
                    if (textStyleModel != null)
                        items.Add(name, textStyleModel);
                }
                catch (Exception ex)
                {
                    Tracking.TrackError(ex);
                }
            }
            return items;
        }

        /// <summary>
        /// Works like the Lang overload but is keyed by type, so no name lookup is needed.
        /// </summary>
        public static Dictionary<TextStyleTypes, TextStyle> CreateTextStyleDictionaryBasedOnDefinitionStyles(TimelineDefinition definition)
        {
            var items = new Dictionary<TextStyleTypes, TextStyle>();

            foreach (TextStyleTypes type in TextStylesOrder)
            {
                if (type == TextStyleTypes.Labels || type == TextStyleTypes.PanZoom)
                    continue;

                try
                {
                    var textStyleModel = CreateTextStyleBasedOnDefinitionStyles(type, definition);
                    if (textStyleModel != null)
                        items.Add(type, textStyleModel);
                }
                catch (Exception ex)
                {
                    Tracking.TrackError(ex);
                }
            }
            return items;
        }

        /// <summary>
        /// Resolves the style a type uses and turns it into a TextStyle with defaults filled in.
        /// Today, Timescale, PanZoom and Labels look up their own Options id first and fall back to
        /// the last style of the type. Every other type except All takes the first style of its
        /// type with an id below 12. Returns null when nothing resolves.
        /// </summary>
        public static TextStyle CreateTextStyleBasedOnDefinitionStyles(TextStyleTypes type, TimelineDefinition definition)
        {
            try
            {
                var textStyles = definition.Options.TextStyles;
                TextStyleDefinition textStyle;
                switch (type)
                {
                    default:
                        textStyle = textStyles.FirstOrDefault(s => s.Type == type && s.Id < 12);
                        break;
                    case TextStyleTypes.All:
                        // All has no style of its own and shows the PanZoom style. There is no
                        // fallback by type, so a missing PanZoom id yields null.
                        textStyle = textStyles.LastOrDefault(s => s.Id == definition.Options.PanZoomTextStyle);
                        break;
                    case TextStyleTypes.Today:
                        textStyle = textStyles.LastOrDefault(s => s.Id == definition.Options.TodayMarkerTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.Timescale:
                        textStyle = textStyles.LastOrDefault(s => s.Id == definition.Options.TimescaleTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.PanZoom:
                        textStyle = textStyles.LastOrDefault(s => s.Id == definition.Options.PanZoomTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.Labels:
                        textStyle = textStyles.LastOrDefault(s => s.Id == definition.Options.LabelTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                }

                // White as an int, 0xFFFFFF, passed as the TextStyle's second color.
                var defaultColor = ConvertToColorInt("rgb(255, 255, 255)");
                if (textStyle != null)
                {
                    // Missing flags default to bold on and the rest off, so a style without Bold
                    // set shows as bold.
                    var bold = (textStyle.Bold == null ? true : textStyle.Bold).Value;
                    var italic = (textStyle.Italic == null ? false : textStyle.Italic).Value;
                    var underline = (textStyle.Underline == null ? false : textStyle.Underline).Value;
                    var strikethrough = (textStyle.Strikethrough == null ? false : textStyle.Strikethrough).Value;

                    // A missing color reads as black (0), a missing font as Segoe UI and a missing
                    // size as 8.
                    var color = ConvertToColorInt(string.IsNullOrEmpty(textStyle.Color) ? "rgb(0, 0, 0)" : textStyle.Color);
                    var font = string.IsNullOrEmpty(textStyle.Font) ? "Segoe UI" : textStyle.Font;
                    var fontSize = textStyle.FontSize == null ? 8 : textStyle.FontSize;

                    return new TextStyle(font, fontSize.Value, color, defaultColor, justification: 1, bold, italic, underline, strikethrough, subscript: true);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns localized names in TextStylesOrder order, excluding Labels and PanZoom.
        /// TextStylesOrder holds neither, so each position matches the same index there, and a
        /// selected index can go straight to GetItemToChange(string).
        /// </summary>
        public static List<string> CreateTextStyleTypesList(Lang lang)
        {
            return TextStylesOrder.Cast<TextStyleTypes>().ToArray()
                .Where(type => type != TextStyleTypes.Labels && type != TextStyleTypes.PanZoom)
                .Select(type => GetEnumName(type, lang)).ToList();
        }

        /// <summary>
        /// Writes a TextStyle model into the default style for one type, or into all default styles
        /// when type is All. Passing timelineDefinition sets hpwCall; then that definition is
        /// edited and no refresh is done. Without it, the controller's definition is used and
        /// refreshed. A missing definition throws before the try, so the exception reaches the
        /// caller.
        /// </summary>
        public static void UpdateDefinitionDefaultStyle(TimelineViewController timelineViewController, TextStyleTypes type, TextStyle textStyleModel, TimelineDefinition timelineDefinition = null)
        {
            var hpwCall = timelineDefinition != null;
            if (timelineDefinition == null) 
                timelineDefinition = timelineViewController.ApplicationDriver.GetTimelineDefinition();
            
            if (timelineDefinition == null)
                throw new NullReferenceException(nameof(timelineDefinition));

            try
            {
                if (type == TextStyleTypes.All)
                {
                    OnAllTextStyleSelected(timelineViewController, timelineDefinition, textStyleModel, hpwCall);
                    return;
                }

                var textStyles = timelineDefinition.Options.TextStyles;
                TextStyleDefinition textStyle = null;
                switch (type)
                {
                    // Unlike CreateTextStyleBasedOnDefinitionStyles, the general case here takes
                    // the first style of the type with no id limit.
                    default:
                        textStyle = textStyles.FirstOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.Today:
                        textStyle = textStyles.LastOrDefault(s => s.Id == timelineDefinition.Options.TodayMarkerTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.Timescale:
                        textStyle = textStyles.LastOrDefault(s => s.Id == timelineDefinition.Options.TimescaleTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.PanZoom:
                        textStyle = textStyles.LastOrDefault(s => s.Id == timelineDefinition.Options.PanZoomTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                    case TextStyleTypes.Labels:
                        textStyle = textStyles.LastOrDefault(s => s.Id == timelineDefinition.Options.LabelTextStyle);
                        if (textStyle == null)
                            textStyle = textStyles.LastOrDefault(s => s.Type == type);
                        break;
                }

                // If no style resolves, nothing is written and no refresh happens.
                if (textStyle != null)
                {
                    SetStylesForTextStyleDefinition(textStyle, textStyleModel);
                    if (hpwCall == false)
                        timelineViewController.Refresh(false);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Applies one TextStyle model to every default style. Each item type gets its first style
        /// updated. The four types with their own Options id go to
        /// UpdateStylesAndDefinitionStylesId, which may add styles and repoint those ids. A single
        /// refresh follows unless hpwCall is set.
        /// </summary>
        public static void OnAllTextStyleSelected(TimelineViewController timelineViewController, TimelineDefinition timelineDefinition, TextStyle textStyleModel, bool hpwCall = false)
        {
            try
            {
                // Update only the types that have no dedicated style id.
                var textStyles = timelineDefinition.Options.TextStyles;
                foreach (TextStyleTypes type in TextStylesOrder)
                {
                    if (type == TextStyleTypes.All || type == TextStyleTypes.Today || type == TextStyleTypes.Timescale || type == TextStyleTypes.PanZoom || type == TextStyleTypes.Labels)
                        continue;

                    // Only the first style of each type is updated here, even when more exist.
                    var textStyle = textStyles.FirstOrDefault(s => s.Type == type);
                    if (textStyle != null)
                    {
                        SetStylesForTextStyleDefinition(textStyle, textStyleModel);
                    }
                }

                // Update all id types. If there is at most one style of the type, a new style must be added.
                foreach (TextStyleTypes type in Enum.GetValues(typeof(TextStyleTypes)))
                {
                    // Enum.GetValues visits every member, but only these four are passed on.
                    if (type == TextStyleTypes.Today || type == TextStyleTypes.Timescale || type == TextStyleTypes.PanZoom || type == TextStyleTypes.Labels)
                        UpdateStylesAndDefinitionStylesId(timelineDefinition, textStyleModel, type);
                }

                if (hpwCall == false)
                    timelineViewController.Refresh(false);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Updates the style behind one Options id. For Today it edits the style that matches both
        /// the type and TodayMarkerTextStyle. For Timescale, PanZoom and Labels with at most one
        /// style of the type, it appends a new style with the next id, points the Options id at it
        /// and leaves the old style in the list. With two or more, it edits the style matching the
        /// Options id.
        /// </summary>
        public static void UpdateStylesAndDefinitionStylesId(TimelineDefinition timelineDefinition, TextStyle textStyleModel, TextStyleTypes type)
        {
            try
            {
                var textStyles = timelineDefinition.Options.TextStyles;
                switch (type)
                {
                    case TextStyleTypes.Today:
                        var style = textStyles.FirstOrDefault(s => s.Type == TextStyleTypes.Today && s.Id == timelineDefinition.Options.TodayMarkerTextStyle);
                        SetStylesForTextStyleDefinition(style, textStyleModel);
                        style.Type = TextStyleTypes.Today;
                        break;
                    case TextStyleTypes.Timescale:
                        // For example, one Timescale style and a highest id of 9 give a new style
                        // with id 10, and TimescaleTextStyle becomes 10. A later call then finds
                        // two Timescale styles and edits the one with id 10.
                        if (textStyles.Count(s => s.Type == TextStyleTypes.Timescale) <= 1)
                        {
                            var id = GetNextStyleId(textStyles);
                            var newStyle = CreateNewStyleForType(TextStyleTypes.Timescale, textStyleModel);
                            newStyle.Id = id;
                            textStyles.Add(newStyle);
                            timelineDefinition.Options.TimescaleTextStyle = id;
                        }
                        else
                        {
                            SetStylesForTextStyleDefinition(textStyles.LastOrDefault(s => s.Type == TextStyleTypes.Timescale && s.Id == timelineDefinition.Options.TimescaleTextStyle), textStyleModel);
                        }
                        break;
                    case TextStyleTypes.PanZoom:
                        if (textStyles.Count(s => s.Type == TextStyleTypes.PanZoom) <= 1)
                        {
                            var id = GetNextStyleId(textStyles);
                            var newStyle = CreateNewStyleForType(TextStyleTypes.PanZoom, textStyleModel);
                            newStyle.Id = id;
                            textStyles.Add(newStyle);
                            timelineDefinition.Options.PanZoomTextStyle = id;
                        }
                        else
                        {
                            SetStylesForTextStyleDefinition(textStyles.LastOrDefault(s => s.Type == TextStyleTypes.PanZoom && s.Id == timelineDefinition.Options.PanZoomTextStyle), textStyleModel);
                        }
                        break;
                    case TextStyleTypes.Labels:
                        if (textStyles.Count(s => s.Type == TextStyleTypes.Labels) <= 1)
                        {
                            var id = GetNextStyleId(textStyles);
                            var newStyle = CreateNewStyleForType(TextStyleTypes.Labels, textStyleModel);
                            newStyle.Id = id;
                            textStyles.Add(newStyle);
                            timelineDefinition.Options.LabelTextStyle = id;
                        }
                        else
                        {
                            SetStylesForTextStyleDefinition(textStyles.LastOrDefault(s => s.Type == TextStyleTypes.Labels && s.Id == timelineDefinition.Options.LabelTextStyle), textStyleModel);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }
        /// <summary>
        /// Builds a detached style of the given type from the model. The caller assigns the Id and
        /// adds the style to the list.
        /// </summary>
        public static TextStyleDefinition CreateNewStyleForType(TextStyleTypes type, TextStyle textStyleModel)
        {
            var newStyle = new TextStyleDefinition();
            SetStylesForTextStyleDefinition(newStyle, textStyleModel);
            newStyle.Type = type;

            return newStyle;
        }
        /// <summary>
        /// Inverse of HexStringToInt: with the default alpha, the red-low int 0xE0846D becomes
        /// "FF6D84E0", with alpha first and digits in uppercase.
        /// </summary>
        private static string IntAlphaToHexString(int rgb, byte alpha = 255)
        {
            try
            {
                byte blue = (byte)((rgb >> 16) & 0xFF);
                byte green = (byte)((rgb >> 8) & 0xFF);
                byte red = (byte)(rgb & 0xFF);

                return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", alpha, red, green, blue);
            }
            catch (Exception) { }
            return "FF000000";
        }

        /// <summary>
        /// Copies the model onto a style: the flags, the color as "FFRRGGBB", the font (Segoe UI
        /// when empty), the size raised to at least 8 (6 becomes 8) and the theme. A null model
        /// leaves the style unchanged.
        /// </summary>
        public static void SetStylesForTextStyleDefinition(TextStyleDefinition style, TextStyle textStyleModel)
        {
            if (textStyleModel != null)
            {
                style.Bold = textStyleModel.Bold;
                style.Italic = textStyleModel.Italic;
                style.Underline = textStyleModel.Underline;
                style.Strikethrough = textStyleModel.Strike;
                // Stored in the form ConvertToColorInt checks first, so the color survives a round
                // trip through CreateTextStyleBasedOnDefinitionStyles.
                style.Color = IntAlphaToHexString(textStyleModel.color);
                style.Font = string.IsNullOrEmpty(textStyleModel.FontName) ? "Segoe UI" : textStyleModel.FontName;
                style.FontSize = textStyleModel.FontSize < 8 ? 8 : textStyleModel.FontSize;
                style.Theme = "0000";
            }
        }
    }
}
