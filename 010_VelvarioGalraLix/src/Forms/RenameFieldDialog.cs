/*
 * Records a pending rename of one task or resource custom field in a caller-owned list of (id,
 * class type, name) tuples rather than renaming the field itself. The constructor cuts a trailing
 * parenthesized suffix from the shown name and prefills the text box. ButtonOk_Click checks the
 * new name against the file's field names and the pending list. It then updates, blanks or appends
 * a tuple, or it leaves the dialog open with DialogResult.None. Pressing Enter goes through the
 * same handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms
{
	public class RenameFieldDialog : Form
	{
		/// <summary>
		/// Shared with the caller and changed in place; an empty name in a tuple marks a reset to
		/// the default name.
		/// </summary>
		private List<Tuple<int, ClassType, string>> modifiedCustomFields;
		private string currentCustomField;
		private int id;
		private ClassType currentClassType;
		private string defaultValue;
		private IContainer components;
		private TalvaDor.HLabel labelNewName;
		private TalvaDor.HTextBox textBoxNewName;
		private TalvaDor.HButton buttonCancel;
		private TalvaDor.HButton buttonOk;

         public RenameFieldDialog(List<Tuple<int, ClassType, string>> mcfs, string currentCustomField, int id, ClassType type, string defaultValue)
		{
			   this.Load += (object s, EventArgs e) => 
			   { 
				   Tracking.Track_DialogOpened(this.GetType().Name);
			   };
			this.modifiedCustomFields = mcfs;
			this.id = id;
			this.currentClassType = type;
			this.defaultValue = defaultValue;
			// Only the text before the last "(" is kept, so "Alpha (X)" becomes "Alpha". A name
			// without "(" is kept unchanged.
			int suffixStart = currentCustomField.LastIndexOf("(");
			if (suffixStart != -1)
			{
				this.currentCustomField = currentCustomField.Substring(0, suffixStart).Trim();
			}
			else
			{
				this.currentCustomField = currentCustomField;
			}
			this.InitializeComponent();
			this.textBoxNewName.Text = this.currentCustomField;
			this.SetLanguage();
		}

		private void SetLanguage()
		{
			this.buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
			this.buttonOk.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
			this.Text = Global.lang.FENVEVEXDictionary["kRenameField"].ToString();
			this.labelNewName.Text = string.Format(Global.app.Lang.ValueForKey("kNewName"), this.currentCustomField);
		}

		/// <summary>
		/// An unchanged trimmed name, or an empty entry while the field already has its default
		/// name, ends as Cancel with nothing recorded. Names are cut to 50 characters, matching the
		/// text box's MaxLength.
		/// </summary>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			if (this.currentCustomField.Equals(this.textBoxNewName.Text.Trim()) || (this.currentCustomField.Equals(this.defaultValue) && string.IsNullOrEmpty(this.textBoxNewName.Text.Trim())))
			{
				base.DialogResult = DialogResult.Cancel;
				return;
			}
			if (this.textBoxNewName.Text.Length > 50)
			{
				this.textBoxNewName.Text = this.textBoxNewName.Text.Substring(0, 50);
			}
			// resetToDefault marks a reset to the default, and appendNewEntry means a new entry should
			// be appended. entryCleared means an existing entry was cleared, and handled means a
			// duplicate was found or the entry was handled.
			bool resetToDefault = false;
			bool appendNewEntry = true;
			bool entryCleared = false;
			bool handled = false;
			// An empty name or the default name counts as a reset, which skips the duplicate
			// checks and is recorded as an empty name.
			if (string.IsNullOrEmpty(this.textBoxNewName.Text) || this.defaultValue.Equals(this.textBoxNewName.Text))
			{
				resetToDefault = true;
				appendNewEntry = false;
			}
			if (!resetToDefault)
			{
				handled = this.CheckTextAlreadyUsed(this.textBoxNewName.Text, (this.currentClassType == ClassType.Task) ? Global.app.mFile.Task_Custom_Fields : Global.app.mFile.Resource_Custom_Fields);
				if (handled)
				{
					appendNewEntry = false;
					// Setting None overrides the OK that the button assigns, so the dialog stays
					// open and the user can retry.
					base.DialogResult = DialogResult.None;
					TalvaDor.HMessageBox.Show(Global.lang.FENVEVEXDictionary["kCustomFieldNameAlreadyUsed"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null, null);
				}
			}
			if (!handled)
			{
				// The first rule that matches wins. If another field of the same type already has
				// this pending name, the new name is rejected. If this field has an entry, its
				// name is replaced, unless another entry uses it. On a reset, this field's entry
				// is blanked. Tuples are immutable, so each change replaces the list element.
				for (int i = 0; i < this.modifiedCustomFields.Count; i++)
				{
					Tuple<int, ClassType, string> tuple = this.modifiedCustomFields[i];
					if (tuple.Item1 != this.id && tuple.Item2 == this.currentClassType && tuple.Item3.Equals(this.textBoxNewName.Text) && !resetToDefault)
					{
						appendNewEntry = false;
						handled = true;
						base.DialogResult = DialogResult.None;
						TalvaDor.HMessageBox.Show(Global.lang.FENVEVEXDictionary["kCustomFieldNameAlreadyUsed"].ToString(), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null, null);
						break;
					}
					if (tuple.Item1 == this.id && tuple.Item2 == this.currentClassType && !resetToDefault && !this.modifiedCustomFields.Exists(t => t.Item1 != this.id && t.Item2 == this.currentClassType && t.Item3.Equals(this.textBoxNewName.Text)))
					{
						appendNewEntry = false;
						handled = true;
						tuple = new Tuple<int, ClassType, string>(tuple.Item1, tuple.Item2, this.textBoxNewName.Text);
						this.modifiedCustomFields[i] = tuple;
						break;
					}
					if (tuple.Item1 == this.id && tuple.Item2 == this.currentClassType && resetToDefault)
					{
						appendNewEntry = false;
						entryCleared = true;
						handled = true;
						tuple = new Tuple<int, ClassType, string>(tuple.Item1, tuple.Item2, "");
						this.modifiedCustomFields[i] = tuple;
						break;
					}
				}
			}
			// If this field had no entry, a new tuple is appended. A reset with no existing entry
			// still appends a blank tuple so that the reset is recorded.
			if (appendNewEntry)
			{
				handled = true;
				this.modifiedCustomFields.Add(new Tuple<int, ClassType, string>(this.id, this.currentClassType, this.textBoxNewName.Text));
			}
			else if (resetToDefault && !entryCleared)
			{
				handled = true;
				this.modifiedCustomFields.Add(new Tuple<int, ClassType, string>(this.id, this.currentClassType, ""));
			}
			else if (!handled)
			{
				base.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Casts each SortedList value to CustomField and compares Name with case-sensitive string
		/// equality.
		/// </summary>
		private bool CheckTextAlreadyUsed(string text, SortedList list)
		{
			foreach (KeyValuePair<object, object> keyValuePair in list)
			{
				if (((CustomField)keyValuePair.Value).Name.Equals(text))
				{
					return true;
				}
			}
			return false;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if ((Control.ModifierKeys == Keys.None) && keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
				base.Close();
				result = true;
			}
			else if ((Control.ModifierKeys == Keys.None) && keyData == Keys.Return && base.ActiveControl != this.buttonCancel)
			{
				base.DialogResult = DialogResult.OK;
				this.ButtonOk_Click(this, new EventArgs());
				if (base.DialogResult != DialogResult.None)
				{
					base.Close();
				}
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelNewName = new TalvaDor.HLabel();
			this.textBoxNewName = new TalvaDor.HTextBox();
			this.buttonCancel = new TalvaDor.HButton();
			this.buttonOk = new TalvaDor.HButton();
			base.SuspendLayout();
			this.labelNewName.AutoSize = true;
			this.labelNewName.Location = new Point(12, 9);
			this.labelNewName.Name = "labelNewName";
			this.labelNewName.Size = new Size(110, 13);
			this.labelNewName.TabIndex = 0;
			this.labelNewName.Text = "New name for 'Text1':";
			this.textBoxNewName.Location = new Point(13, 26);
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new Size(239, 20);
			this.textBoxNewName.TabIndex = 1;
			this.textBoxNewName.MaxLength = 50;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(179, 63);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Location = new Point(94, 65);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += this.ButtonOk_Click;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(264, 98);
			base.Controls.Add(this.buttonOk);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.textBoxNewName);
			base.Controls.Add(this.labelNewName);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "RenameFieldDialog";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rename Field";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
    }
}
