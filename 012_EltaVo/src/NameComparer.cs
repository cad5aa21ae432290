using System;
using System.Collections;
using System.Collections.Generic;

namespace EltaVo
{
  /// <summary>
  /// Orders strings case-insensitively, but a run of digits is compared by its length first, so
  /// "a9" sorts before "a10". Both arguments must be non-null strings; anything else throws on the
  /// cast or on Length.
  /// </summary>
  public class NameComparer : IComparer
  {
    #region IComparer Members

    public int Compare(object x, object y)
    {
      String cx = (String)x;
      String cy = (String)y;

      bool dot = false;
      int result = 0;
      int minlength = Math.Min(cx.Length, cy.Length);
      bool firsttime = false;

      for (int pos = 0; pos < minlength; pos++)
      {
        if (firsttime)
        {
          if (Char.IsDigit(cx[pos]) && Char.IsDigit(cy[pos]))
            continue;
          if (!dot)
          {
            if (Char.IsDigit(cx[pos]))
              result = 1;
            if (Char.IsDigit(cy[pos]))
              result = -1;
          }
          else
          {
            if (result == 0)
            {
              if (Char.IsDigit(cx[pos]))
                result = -1;
              if (Char.IsDigit(cy[pos]))
                result = 1;
            }
          }
          firsttime = false;
          break;
        }
        else
        {
          if (Char.ToLower(cx[pos]) != Char.ToLower(cy[pos]))
          {
            result = Char.ToLower(cx[pos]) < Char.ToLower(cy[pos]) ? -1 : 1;
            // Inside equal leading digits, the run that goes on with another digit is the longer one.
            if (pos > 0 && Char.IsDigit(cx[pos - 1]) && Char.IsDigit(cx[pos]) != Char.IsDigit(cy[pos]))
              result = Char.IsDigit(cx[pos]) ? 1 : -1;
            // At the first differing digit pair, the result comes from that digit. The scan then
            // goes on only to see which digit run is longer.
            if (Char.IsDigit(cx[pos]) && Char.IsDigit(cy[pos]))
            {
              firsttime = true;

              // Digits right after "digit." in both strings count as a fraction, so the first
              // differing digit decides regardless of run length.
              if (pos > 1 && cx[pos - 1] == '.' && cy[pos - 1] == '.'
                  && Char.IsDigit(cx[pos - 2]) && Char.IsDigit(cy[pos - 2]))
              {
                dot = true;
              }
              continue;
            }
            else
              break;
          }
        }
      }

      // The loop stopped inside differing digit runs, so a run that continues past the shorter
      // string wins, unless the digits are a fraction. Example "a9" vs "a10": '9' > '1' gives 1,
      // then the extra '0' makes it -1.
      if (firsttime && !dot)
      {
        if (cx.Length > minlength && Char.IsDigit(cx[minlength]))
          result = 1;
        if (cy.Length > minlength && Char.IsDigit(cy[minlength]))
          result = -1;
      }

      // Equal over the common length: the shorter string sorts first.
      if (result == 0)
      {
        if (cx.Length > minlength)
          result = 1;
        if (cy.Length > minlength)
          result = -1;
      }

      return result;
    }

    #endregion
  }
}
