/*
 * Shows and edits one dependency between two tasks: its type and its lag. The static ShowDialog
 * builds the form, and the form is shown only when a link from fromTask to toTask exists. In
 * editable mode, OK either removes the link when "(None)" is chosen, or rebuilds toTask's
 * predecessor text with the new type and lag and passes it to SetField. Delete and "(None)" remove
 * the links in both directions between the two tasks. Each accepted change sets
 * Global.app.changesWereMade.
 */
using EltaVo;
using TalvaDor;
using Velvario.GalraLix.Properties;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using ValdeTra.Support.Collections;
using ValdeTra.support.Validators;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using UPSClient_PCL.Funks;

#nullable disable
namespace Velvario.GalraLix.Sources.Forms
{
  public class TaskDependency : Form
  {
    private HButton btnCancel;
    private HButton btnHelp;
    private HButton btnOk;
    private HButton btnDelete;
    private Label lblTo;
    private Label lblFrom;
    private Label txtTo;
    private Label txtFrom;
    private Label txtType;
    private HComboBox comboBoxDependencyType;
    private Label txtLag;
    private TextBox lagTextBox;
    private HLagUpAndDown lagUpAndDown;
    private NumericUpDown numericUpDown1;
    private Panel panel1;
    public MPPFile mFile;
    public Task fromTask;
    public Task toTask;
    public MPPRelation rel;
    /// <summary>
    /// Holds the entries in the same order as the combo's items; btnOk_Click maps SelectedIndex
    /// back through this list.
    /// </summary>
    private List<string> _relationsType;

    /// <summary>
    /// The constructor is private, so callers go through the static ShowDialog, which checks rel
    /// before showing the form.
    /// </summary>
    private TaskDependency(MPPFile mFile, Task fromTask, Task toTask)
    {
      this.Load += TaskDependency_Load;
      this.fromTask = fromTask;
      this.toTask = toTask;
      this.mFile = mFile;
      // rel is the link from fromTask, and a null rel makes ShowDialog return Abort without
      // showing the form.
      foreach (object pred in (MPPRelationList) toTask.Predecessors)
      {
        MPPRelation mppRelation = (MPPRelation) pred;
        // rel is taken from fromTask's successor list, not from the predecessor entry matched
        // here.
        if (mppRelation.RelTask == fromTask)
          this.rel = mppRelation.RelTask.Successors.RelationForTask(toTask);
      }
      this.InitializeComponent();
      // Without a relation, the form keeps its designer defaults and nothing is localized.
      if (this.rel == null)
        return;
      this._relationsType = new List<string>();
      this._relationsType.Add("Finish-to-Start (FS)");
      this._relationsType.Add("Start-to-Start (SS)");
      // A summary target offers only FS and SS. "(None)" always comes last, which btnOk_Click
      // relies on through Items.Count - 1.
      if (!toTask.Summary)
      {
        this._relationsType.Add("Finish-to-Finish (FF)");
        this._relationsType.Add("Start-to-Finish (SF)");
      }
      this._relationsType.Add("(None)");
      foreach (string type in this._relationsType)
        ((ComboBox) this.comboBoxDependencyType).Items.Add((object)type);
      ((Control) this.comboBoxDependencyType).Text = string.Format("{0} ({1})", (object) this.rel.LongTypeString, (object) this.rel.TypeString);
      Lang lang = Global.app.mFile.Lang;
      this.txtLag.Text = lang.ValueForKey("kLag");
      this.txtType.Text = lang.ValueForKey("kFRMProperties_General_Type");
      ((Control) this.btnCancel).Text = lang.ValueForKey("kCancel");
      ((Control) this.btnHelp).Text = lang.ValueForKey("kHelp");
      ((Control) this.btnDelete).Text = lang.ValueForKey("kDelete");
      ((Control) this.btnOk).Text = lang.ValueForKey("kOK");
      this.txtTo.Text = lang.ValueForKey("kFRMPageSetup_View_Dates_To");
      this.txtFrom.Text = lang.ValueForKey("kFRMPageSetup_View_Dates_From");
      this.Text = lang.ValueForKey("kTask_Dependency");
      this.lblFrom.Text = fromTask.Name ?? string.Empty;
      this.lblTo.Text = toTask.Name ?? string.Empty;
      // A missing lag is shown as "0 " followed by the localized plural day unit for the project's
      // day-unit option.
      this.lagTextBox.Text = (object) this.rel.Duration == null ? "0 " + lang.ValueForKey("kDate_" + Global.app.mFile.Options.Edit.TimeUnits_Days.ToString() + "_Days") : this.rel.Duration.ToString();
      this.lagTextBox.BringToFront();
      // Outside editable mode the combo stays disabled, the lag box stays read-only, and OK and
      // Delete stay hidden, as InitializeComponent set them.
      if (!this.IsEditable())
        return;
      ((Control) this.comboBoxDependencyType).Enabled = true;
      this.lagTextBox.ReadOnly = false;
      // The up-down control is laid over the text box, which keeps the starting text that
      // btnOk_Click compares against.
      this.lagUpAndDown = this.InitLagUpAndDown();
      this.lagUpAndDown.Initialize(this.lagTextBox.Text);
      this.panel1.Controls.Add((Control) this.lagUpAndDown);
      ((Control) this.lagUpAndDown).BringToFront();
      ((Control) this.btnOk).Visible = true;
      ((Control) this.btnDelete).Visible = true;
    }

    public static DialogResult ShowDialog(MPPFile mFile, Task fromTask, Task toTask)
    {
      TaskDependency taskDependency = new TaskDependency(mFile, fromTask, toTask);
      if (taskDependency.rel == null)
        return DialogResult.Abort;
      DialogResult dialogResult = taskDependency.ShowDialog();
      ((Component) taskDependency).Dispose();
      return dialogResult;
    }

  /// <summary>
  /// The control copies the text box's position, size and text, puts the caret at the end, and uses
  /// the singular and plural day labels for the project's day-unit option.
  /// </summary>
  private HLagUpAndDown InitLagUpAndDown()
    {
      HLagUpAndDown hlagUpAndDown = new HLagUpAndDown((MPPFile) Global.app.mFile);
      ((Control) hlagUpAndDown).Location = new Point(((Control) this.lagTextBox).Location.X, ((Control) this.lagTextBox).Location.Y);
      ((Control) hlagUpAndDown).Size = new Size(((Control) this.lagTextBox).Width, ((Control) this.lagTextBox).Height);
      ((Control) hlagUpAndDown).TabIndex = 10;
      ((Control) hlagUpAndDown).Text = ((Control) this.lagTextBox).Text;
      ((HUpAndDown) hlagUpAndDown).SelectionStart = ((Control) this.lagTextBox).Text.Length;
      ((HDurationUpAndDown) hlagUpAndDown).CurrentDurationUnit = new DurationTimeUnits(Global.app.mFile.Lang.ValueForKey("kDate_" + Global.app.mFile.Options.Edit.TimeUnits_Days.ToString() + "_Day"), Global.app.mFile.Lang.ValueForKey("kDate_" + Global.app.mFile.Options.Edit.TimeUnits_Days.ToString() + "_Days"));
      return hlagUpAndDown;
    }

    /// <summary>
    /// OK and Delete start hidden, the combo starts disabled and the lag box starts read-only; the
    /// constructor turns them on only in editable mode.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.lagTextBox = new TextBox();
      this.comboBoxDependencyType = new HComboBox();
      this.txtLag = new HLabel();
      this.txtType = new HLabel();
      this.btnCancel = new HButton();
      this.btnHelp = new HButton();
      this.btnOk = new HButton();
      this.btnDelete = new HButton();
      this.lblTo = new HLabel();
      this.lblFrom = new HLabel();
      this.txtTo = new HLabel();
      this.txtFrom = new HLabel();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.panel1.Controls.Add((Control) this.comboBoxDependencyType);
      this.panel1.Controls.Add((Control) this.txtLag);
      this.panel1.Controls.Add((Control) this.txtType);
      this.panel1.Controls.Add((Control) this.lagTextBox);
      this.panel1.Controls.Add((Control) this.btnCancel);
      this.panel1.Controls.Add((Control) this.btnHelp);
      this.panel1.Controls.Add((Control) this.btnOk);
      this.panel1.Controls.Add((Control) this.btnDelete);
      this.panel1.Controls.Add((Control) this.lblTo);
      this.panel1.Controls.Add((Control) this.lblFrom);
      this.panel1.Controls.Add((Control) this.txtTo);
      this.panel1.Controls.Add((Control) this.txtFrom);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(390, 142);
      this.panel1.TabIndex = 0;
      this.lagTextBox.Location = new Point(290, 69);
      this.lagTextBox.Name = "lagTextBox";
      this.lagTextBox.ReadOnly = true;
      this.lagTextBox.Size = new Size(80, 21);
      this.lagTextBox.TabIndex = 7;
      ((ComboBox) this.comboBoxDependencyType).DropDownStyle = ComboBoxStyle.DropDownList;
      ((Control) this.comboBoxDependencyType).Enabled = false;
      ((ListControl) this.comboBoxDependencyType).FormattingEnabled = true;
      ((Control) this.comboBoxDependencyType).Location = new Point(57, 69);
      ((Control) this.comboBoxDependencyType).Name = "comboBoxDependencyType";
      ((Control) this.comboBoxDependencyType).Size = new Size(190, 21);
      ((Control) this.comboBoxDependencyType).TabIndex = 5;
      this.txtLag.AutoSize = true;
      this.txtLag.Location = new Point(256, 72);
      this.txtLag.Name = "txtLag";
      this.txtLag.Size = new Size(0, 13);
      this.txtLag.TabIndex = 6;
      this.txtType.AutoSize = true;
      this.txtType.Location = new Point(10, 73);
      this.txtType.Name = "txtType";
      this.txtType.Size = new Size(0, 13);
      this.txtType.TabIndex = 2;
      ((Control) this.btnCancel).Location = new Point(305, 109);
      ((Control) this.btnCancel).Name = "btnCancel";
      ((Control) this.btnCancel).Size = new Size(75, 23);
      ((Control) this.btnCancel).TabIndex = 10;
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      ((Control) this.btnHelp).Location = new Point(10, 109);
      ((Control) this.btnHelp).Name = "btnHelp";
      ((Control) this.btnHelp).Size = new Size(75, 23);
      this.btnHelp.UseVisualStyleBackColor = true;
      this.btnHelp.Click += new EventHandler(this.buttonHelp_Click);
      ((Control) this.btnOk).Location = new Point(220, 109);
      ((Control) this.btnOk).Name = "btnOk";
      ((Control) this.btnOk).Size = new Size(75, 23);
      ((Control) this.btnOk).TabIndex = 9;
      this.btnOk.UseVisualStyleBackColor = true;
      ((Control) this.btnOk).Visible = false;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      ((Control) this.btnDelete).Location = new Point(135, 109);
      ((Control) this.btnDelete).Name = "btnDelete";
      ((Control) this.btnDelete).Size = new Size(75, 23);
      ((Control) this.btnDelete).TabIndex = 8;
      this.btnDelete.UseVisualStyleBackColor = true;
      ((Control) this.btnDelete).Visible = false;
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      this.lblTo.AutoSize = true;
      this.lblTo.Location = new Point(56, 47);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new Size(0, 13);
      this.lblTo.TabIndex = 4;
      this.lblFrom.AutoSize = true;
      this.lblFrom.Location = new Point(56, 20);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new Size(0, 13);
      this.lblFrom.TabIndex = 3;
      this.txtTo.AutoSize = true;
      this.txtTo.Location = new Point(10, 45);
      this.txtTo.Name = "txtTo";
      this.txtTo.Size = new Size(0, 13);
      this.txtTo.TabIndex = 1;
      this.txtFrom.AutoSize = true;
      this.txtFrom.Location = new Point(10, 19);
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.Size = new Size(0, 13);
      this.txtFrom.TabIndex = 0;
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoSize = true;
      this.ClientSize = new Size(390, 142);
      this.Controls.Add((Control) this.panel1);
      this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (TaskDependency);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.DoubleBuffered = true;
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      // deleteRelation treats both tasks the same way, so the order of the arguments does not
      // change the result.
      this.deleteRelation(this.toTask, this.fromTask);
      this.Close();
    }

    /// <summary>
    /// Opens the link built by ExternalFunkLinkBuilder with the shell's default handler.
    /// </summary>
    private void buttonHelp_Click(object sender, EventArgs e) => Process.Start(ExternalFunkLinkBuilder.GetLink((short) 76));

    private void btnOk_Click(object sender, EventArgs e)
    {
      bool closeDialog = true;
      // The last index is always "(None)", so choosing it removes the link instead of editing it.
      if (((ComboBox) this.comboBoxDependencyType).SelectedIndex == ((ComboBox) this.comboBoxDependencyType).Items.Count - 1)
      {
        this.deleteRelation(this.toTask, this.fromTask);
      }
      else
      {
        string empty = string.Empty;
        // The copy starts with rel's type and lag. The switch changes only the type, and empty
        // receives the short code written into the predecessor text.
        MPPRelation mppRelation1 = new MPPRelation((MPPFile) Global.app.mFile);
        mppRelation1.RelTask = this.rel.RelTask;
        MPPRelation mppRelation2 = mppRelation1;
        mppRelation2.Type = this.rel.Type;
        mppRelation2.Duration = this.rel.Duration;
        switch (this._relationsType[((ComboBox) this.comboBoxDependencyType).SelectedIndex])
        {
          case "Finish-to-Start (FS)":
            empty = "FS";
            mppRelation2.Type = RelationEnum.FinishToStart;
            break;
          case "Start-to-Start (SS)":
            empty = "SS";
            mppRelation2.Type = RelationEnum.StartToStart;
            break;
          case "Finish-to-Finish (FF)":
            empty = "FF";
            mppRelation2.Type = RelationEnum.FinishToFinish;
            break;
          case "Start-to-Finish (SF)":
            empty = "SF";
            mppRelation2.Type = RelationEnum.StartToFinish;
            break;
        }
        // Nothing is written unless the type changed or the lag text differs from the stored lag;
        // when no lag is stored, it is compared with the box's starting text.
        if (this.rel.Type != mppRelation2.Type || (this.rel.Duration?.ToString() ?? this.lagTextBox.Text) != ((Control) this.lagUpAndDown).Text)
        {
          string str1 = this.fromTask.ID.ToString();
          string Text = ((Control) this.lagUpAndDown).Text;
          ArrayList arrayList = new ArrayList();
          // Every predecessor entry that points to fromTask is collected, so duplicates are
          // dropped together.
          foreach (MPPRelation mppRelation3 in (MPPRelationList) this.toTask.Predecessors)
          {
            if (mppRelation3.RelTask == this.fromTask)
              arrayList.Add((object) mppRelation3);
          }
          if (((List<object>) arrayList).Count > 0)
          {
            // With those entries removed, ToString yields only the other predecessors. The first
            // entry is then put back, so the list still holds the link until SetField receives the
            // new text.
            foreach (MPPRelation mppRelation4 in (List<object>) arrayList)
              this.toTask.Predecessors.remove(mppRelation4);
            string str2 = this.toTask.Predecessors.ToString();
            this.toTask.Predecessors.add((MPPRelation) ((List<object>) arrayList)[0]);
            // A comma is added only when other predecessors remain.
            if (str2 != string.Empty)
              str2 += ",";
            str2 += str1;
            // FS is left out when there is no lag and is only written in front of a lag.
            if (empty != "FS")
              str2 += empty;
            // A zero lag such as "0 days" counts as no lag. For example, fromTask ID 5 with
            // remaining "3": FS and no lag gives "3,5"; FS with "2 days" gives "3,5FS+2 days"; SS
            // with "-1 days" gives "3,5SS-1 days".
            if (!string.IsNullOrEmpty(Text) && (!Text.StartsWith("0") || char.IsDigit(Text.TrimStart('0', '.', ',').PadRight(1)[0])))
            {
              if (empty == "FS")
                str2 += empty;
              // A positive lag gets a "+" here, while a negative lag text already starts with "-".
              str2 = !Text.StartsWith("-") ? str2 + "+" + Text : str2 + Text;
            }
            // If SetField rejects the text, the error is shown, the dialog stays open, and no
            // change flag is set.
            try
            {
              this.toTask.SetField(47, str2, true);
              Global.app.changesWereMade = true;
            }
            catch (MPPPredecessorsException ex)
            {
              closeDialog = false;
              ErrorHandler.ShowException(Global.app.mFile.Lang, ex);
            }
          }
        }
      }
      if (!closeDialog)
        return;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e) => this.Close();

    /// <summary>
    /// Enter with no modifiers sets DialogResult to OK, which closes the modal form; in editable
    /// mode btnOk_Click first applies the edit.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (ModifierKeys == Keys.None && keyData == Keys.Escape)
      {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
        return true;
      }
      if (ModifierKeys != Keys.None || keyData != Keys.Return)
        return base.ProcessDialogKey(keyData);
      this.DialogResult = DialogResult.OK;
      if (this.lagUpAndDown != null)
        this.btnOk_Click((object) this, new EventArgs());
      return true;
    }

    /// <summary>
    /// Removes every predecessor link between the two tasks, in either direction. For example, if
    /// toTask's predecessors are "3,5FS+2 days" and fromTask has ID 5, SetField receives "3". Each
    /// task's text is taken after its matching entries are removed, and one entry is put back
    /// before SetField runs.
    /// </summary>
    private void deleteRelation(Task TaskTo, Task TaskFrom)
    {
      ArrayList arrayList1 = new ArrayList();
      arrayList1.Add((object) TaskTo);
      arrayList1.Add((object) TaskFrom);
      ArrayList arrayList2 = arrayList1;
      foreach (Task relatedTask in (List<object>) arrayList2)
      {
        ArrayList arrayList3 = new ArrayList();
        foreach (MPPRelation mppRelation in (MPPRelationList) relatedTask.Predecessors)
        {
          if (((List<object>) arrayList2).Contains((object) mppRelation.RelTask))
            arrayList3.Add((object) mppRelation);
        }
        if (((List<object>) arrayList3).Count > 0)
        {
          foreach (MPPRelation mppRelation in (List<object>) arrayList3)
            relatedTask.Predecessors.remove(mppRelation);
          string s = relatedTask.Predecessors.ToString();
          relatedTask.Predecessors.add((MPPRelation) ((List<object>) arrayList3)[0]);
          relatedTask.SetField(47, s, true);
          Global.app.changesWereMade = true;
        }
      }
    }

    /// <summary>
    /// Returns true only in HPPMode when an active view exists and its screen type is Network or
    /// Gantt.
    /// </summary>
    private bool IsEditable()
    {
      bool flag = false;
      if (Global.HPPMode && this.mFile.ActiveViewData != null && (this.mFile.ActiveViewData.ScreenType == ScreenTypes.Network || this.mFile.ActiveViewData.ScreenType == ScreenTypes.Gantt || this.mFile.ActiveViewData.ScreenType == ScreenTypes.Network))
        flag = true;
      return flag;
    }

    /// <summary>
    /// Records the opening under the class name each time the form loads.
    /// </summary>
    private void TaskDependency_Load(object s, EventArgs e) => Tracking.Track_DialogOpened(this.GetType().Name);
  }
}
