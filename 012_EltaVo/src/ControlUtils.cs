/*
 * Fills a combo box with the date formats a project file offers, optionally led by a default
 * entry, and opens the filter values dialog at a chosen scale.
 */
using System;
using System.Windows.Forms;

using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace EltaVo
{
  public class ControlUtils
  {
    public static void Fill(MPPFile file, OptionsViewDate options, ComboBox Combo, int SelectedID, bool ShowDefault)
    {
      int i = 0;
      Combo.Items.Clear();

      if (ShowDefault)
      {
        Combo.Items.Add(file.Lang.FENVEVEXDictionary["kTools_Options_View_DateDefault"].ToString());
        // The default entry is picked when it is asked for or when the ID is not a known pattern;
        // a match later in the loop overrides that choice.
        if (SelectedID == (byte)DatePattern.DEFAULT || !options.Patterns.Contains(SelectedID))
          Combo.SelectedIndex = i;
        i++;
      }
      foreach (int id in options.OrderList.Values)
      {
        Combo.Items.Add(options.GetDate(options.DateTemplate, id, file));
        if (id == SelectedID)
          Combo.SelectedIndex = i;
        i++;
      }
    }

    public static DialogResult ShowDialog(FilterValues fv, float scalingFactor = 1)
    {
      FilterValuesDialog dialog = new FilterValuesDialog(fv);
      dialog.ScalingFactor = scalingFactor;
      return dialog.ShowDialog();
    }

  }
}
