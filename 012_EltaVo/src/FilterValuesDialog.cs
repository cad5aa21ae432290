/*
 * Builds its controls in code from a FilterValues object. Each value gets a label with its prompt
 * and a text box prefilled with its current value, stacked 48 pixels apart, with OK and Cancel
 * below. The OK click copies every box's text back into the matching FilterValue. ShowDialog skips
 * the window entirely when there are no values.
 */
using System.Drawing;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;

namespace EltaVo
{
    /// <summary>
    /// Asks the values of an interactive filter: one labelled box per prompt; OK writes the
    /// typed texts into the filter's values.
    /// </summary>
    public class FilterValuesDialog : Form
    {
        private readonly int prompts;

        public FilterValuesDialog(FilterValues fv)
        {
            Text = fv.Filter.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            var boxes = new TextBox[fv.Values.Count];
            // The count of prompts is kept so ShowDialog can decide later whether the window is
            // needed.
            prompts = boxes.Length;
            int y = 12;
            for (int i = 0; i < boxes.Length; i++)
            {
                // Every entry of Values must be a FilterValue, since it is cast directly and
                // anything else throws InvalidCastException.
                FilterValue value = (FilterValue)fv.Values[i];
                Controls.Add(new Label { Text = value.Prompt, Location = new Point(12, y), AutoSize = true });
                boxes[i] = new TextBox { Text = value.Value, Location = new Point(12, y + 18), Width = 260 };
                Controls.Add(boxes[i]);
                // With two prompts the rows start at y 12 and 60, the buttons land at 108 and the
                // client height becomes 143.
                y += 48;
            }
            var ok = new HButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, y), Size = new Size(75, 23) };
            var cancel = new HButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, y), Size = new Size(75, 23) };
            // Values are written only on the OK click; Cancel or closing the window leaves the
            // filter as it was.
            ok.Click += (s, e) => { for (int i = 0; i < boxes.Length; i++) ((FilterValue)fv.Values[i]).Value = boxes[i].Text; };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(284, y + 35);
        }

        public float ScalingFactor { get; set; } = 1;

        protected override void OnLoad(System.EventArgs e)
        {
            // Scaling happens before base.OnLoad, so ScalingFactor resizes the controls placed in
            // the constructor before the form appears; the default 1 leaves them as built.
            Scale(new SizeF(ScalingFactor, ScalingFactor));
            base.OnLoad(e);
        }

        /// <summary>
        /// A filter without prompts has nothing to ask: OK, without showing the dialog.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // Declared with new, not override: a caller holding the dialog as a Form gets the base
            // ShowDialog and sees the window even with no prompts.
            return prompts == 0 ? DialogResult.OK : base.ShowDialog();
        }
    }
}
