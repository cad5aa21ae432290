/*
 * Runs a modal dialog that builds a project dashboard from a list of project rows and a set of
 * defaults (name, view, currency, duration and work formats, task columns), and then views it,
 * saves it as XML, or opens a saved one. Each project row is a group of controls whose names end
 * in the same 1-based row number. Handlers recover that number from the sender's Name and find the
 * row's other controls in panelProjects by name. A chosen project is stored in projectPaths under
 * its zero-based row index as "type:Npath:<value>", where N is 0 for local, 1 for online and 2 for
 * Drive365. Online rows are read from their text boxes only when the dashboard is viewed or saved.
 * The constructor must fill the label strings and the currency array before building the controls,
 * and must load the columns before restoring saved values.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Linq;

using UPSClient_PCL.Funks;

using TalvaDor;
using Velvario.GalraLix.src.Forms;
using ValdeTra;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using PrinoZa.CloudUtils;
using PrinoZa;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
	/// <summary>
	/// Summary description for NewDashboard.
	/// </summary>
	/// 
	public class NewDashboard : Form
	{
		#region Visual elements

		private GroupBox groupProjects;
		private Panel panelProjects;
		private GroupBox groupDefaults;
		private HLabel labelSelectProjects;
		private HButton buttonAddMoreProjects;
		private HCheckBox displayProjectSummariesOnly;
		private HLabel labelSelectDefaults;
		private HLabel labelName;
		private HTextBox textboxName;
		private HLabel labelView;
		private HComboBox dropdownView;
		private HLabel labelCurrency;
		private HComboBox dropdownCurrency;
		private HLabel labelCurrencySymbol;
		private HComboBox dropdownCurrencySymbol;
		private HLabel labelDurationFormat;
		private HComboBox dropdownDurationFormat;
		private HLabel labelWorkFormat;
		private HComboBox dropdownWorkFormat;
		private GroupBox separator;
		private HLabel labelAllColumns;
		private HLabel labelDashboardColumns;
		private HListBox listboxColumns;
		private HListBox listboxColumnsChosen;
		private HButton addHButton;
		private HButton removeHButton;
		private HLabel label1;
		private HLabel label2;
		private HLabel label3;
		private HLabel label4;
		private HLabel label5;
		private HLabel label6;
		private HLabel label7;
		private HLabel label8;
		private HLabel label9;
		private HLabel label10;
		private HButton buttonBrowse1;
		private HButton buttonBrowse2;
		private HButton buttonBrowse3;
		private HButton buttonBrowse4;
		private HButton buttonBrowse5;
		private HButton buttonBrowse6;
		private HButton buttonBrowse7;
		private HButton buttonBrowse8;
		private HButton buttonBrowse9;
		private HButton buttonBrowse10;
		private HLabel labelProject1;
		private HLabel labelProject2;
		private HLabel labelProject3;
		private HLabel labelProject4;
		private HLabel labelProject5;
		private HLabel labelProject6;
		private HLabel labelProject7;
		private HLabel labelProject8;
		private HLabel labelProject9;
		private HLabel labelProject10;
		private HTextBox textboxURL1;
		private HTextBox textboxURL2;
		private HTextBox textboxURL3;
		private HTextBox textboxURL4;
		private HTextBox textboxURL5;
		private HTextBox textboxURL6;
		private HTextBox textboxURL7;
		private HTextBox textboxURL8;
		private HTextBox textboxURL9;
		private HTextBox textboxURL10;
		private HComboBox dropdownProjectType1;
		private HComboBox dropdownProjectType2;
		private HComboBox dropdownProjectType3;
		private HComboBox dropdownProjectType4;
		private HComboBox dropdownProjectType5;
		private HComboBox dropdownProjectType6;
		private HComboBox dropdownProjectType7;
		private HComboBox dropdownProjectType8;
		private HComboBox dropdownProjectType9;
		private HComboBox dropdownProjectType10;
		
		private HButton buttonOpenFromComputer;
		private HButton buttonOpenFromDrive365;	
		private HButton buttonView;
		private HButton buttonSaveToComputer;
		private HButton buttonSaveToDrive365;
		private HButton buttonReset;
		private HButton buttonHelp;
		/// <summary>
		/// projectsCount is the number of project rows now in the panel. It starts at 10, which
		/// matches the designed rows, and only buttonAddMoreProjects_Click raises it. The loops
		/// that read textboxURL1..textboxURLn depend on it. _itemHeight is the vertical step
		/// between rows.
		/// </summary>
		private int projectsCount = 10,
					_itemHeight;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Support fields

		/// <summary>
		/// Created on first use by InitColumns only to supply task column titles. Reset rebuilds
		/// the column list from it, and RestoreValues uses it to turn a saved column ID into its
		/// title.
		/// </summary>
		private MPPFile dummyFile;
		/// <summary>
		/// Keyed by zero-based row index (row 1 is key 0). Values look like "type:0path:C:\p.mpp".
		/// The type digit is always at position 5 and the path starts after the 11 characters of
		/// the prefix.
		/// </summary>
		private Dictionary<int, string> projectPaths = new Dictionary<int, string>();
		/// <summary>
		/// True only while RestoreValues replays saved projects, so that RemoveExistingFile, which
		/// runs on each type change, does not delete the entries just stored.
		/// </summary>
		private bool restoring = false;
		/// <summary>
		/// Filled by SetValues and used as the items of dropdownCurrencySymbol. The symbol dropdown
		/// is always kept at the same index as dropdownCurrency, so item i here pairs with item i
		/// of CurrencySettings.CURRENCIES.
		/// </summary>
		private object[] m_CurrencyNamesArray;

		#endregion

		#region Language HLabels
		string localHLabel = "";
		string onlineHLabel = "";
		/// <summary>
		/// This text is not localized. HideControlsIfEnterprise removes it from the type dropdowns
		/// by value, so Add and Remove must use this same string.
		/// </summary>
		string Drive365label = "Drive365";
		string browseHLabel = "";
		string displayProjectSummariesOnlyHLabel = "";
		string selectProjectsHLabel = "";
		string addMoreProjectsHLabel = "";
		string selectDefaultslabel = "";
		string nameHLabel = "";
		string viewHLabel = "";
		string currencyHLabel = "";
		string currencySymbolHLabel = "";
		string durationFormatHLabel = "";
		string workFormatHLabel = "";
		string columnsHLabel = "";
		string allColumnsHLabel = "";
		string titleHLabel = "";
		string minutesHLabel = "";
		string hoursHLabel = "";
		string daysHLabel = "";
		string weeksHLabel = "";
		string monthsHLabel = "";
		string openFromComputerHLabel = "";
		string openFromDrive365HLabel = "";
		string dashboardViewHLabel = "";
		string saveToComputerHLabel = "";
		string saveToDrive365HLabel = "";
		string resetHLabel = "";
		string helpHLabel = "";
		string taskSheetHLabel = "";
		string ganttChartHLabel = "";
		string trackingGanttHLabel = "";
		string taskUsageHLabel = "";
		string calendarHLabel = "";
		string resourceSheetHLabel = "";
		string resourceUsageHLabel = "";
		string resourceGraphHLabel = "";
		string teamPlannerHLabel = "";
		string networkDiagramHLabel = "";
		#endregion

		#region Constructor and constructor's helpers

		public NewDashboard()
		{
			// When the form loads, it reports the dialog's runtime type name to Tracking.
			Load += delegate {
				Tracking.Track_DialogOpened(this.GetType().Name);
			};

			// Order matters. The label strings and m_CurrencyNamesArray must be set before
			// InitializeComponent copies them into controls. HideControlsIfEnterprise needs the
			// dropdowns to exist. InitColumns must fill listboxColumns before RestoreValues moves
			// chosen columns out of it.
			SetLanguageHLabels();
			SetValues();
			InitializeComponent();
			HideControlsIfEnterprise();
			InitColumns();
			RestoreValues();
			buttonView.Select();
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit dispose, not during
			// finalization. The base class then releases the window.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Visual Controls Initializer

		/// <summary>
		/// Builds the ten fixed project rows, 25 pixels apart inside the scrolling panel, and then
		/// the defaults group and the bottom buttons. Every row control is named with its row
		/// number, and the name-based lookups elsewhere rely on that. Setting
		/// dropdownCurrency.SelectedIndex fires dropdownCurrency_SelectedIndexChanged before the
		/// symbol items are added. _itemHeight ends up as label2's Y offset (label1 sits at Y 0).
		/// </summary>
		void InitializeComponent()
		{
			//================ Visual controls initialization ==========================
			
			panelProjects = new System.Windows.Forms.Panel();
			groupProjects = new GroupBox();
			groupDefaults = new GroupBox();

			labelSelectProjects = new HLabel(); 
			buttonAddMoreProjects = new HButton();
			displayProjectSummariesOnly = new HCheckBox();
			labelSelectDefaults = new HLabel();
			labelName = new HLabel();
			labelView = new HLabel();
			labelCurrency = new HLabel();
			labelCurrencySymbol = new HLabel();
			labelDurationFormat = new HLabel();
			labelWorkFormat = new HLabel();
			label1 = new HLabel();
			label2 = new HLabel();
			label3 = new HLabel();
			label4 = new HLabel();
			label5 = new HLabel();
			label6 = new HLabel();
			label7 = new HLabel();
			label8 = new HLabel();
			label9 = new HLabel();
			label10 = new HLabel();
			buttonBrowse1 = new HButton();
			buttonBrowse2 = new HButton();
			buttonBrowse3 = new HButton();
			buttonBrowse4 = new HButton();
			buttonBrowse5 = new HButton();
			buttonBrowse6 = new HButton();
			buttonBrowse7 = new HButton();
			buttonBrowse8 = new HButton();
			buttonBrowse9 = new HButton();
			buttonBrowse10 = new HButton();
			labelProject1 = new HLabel();
			labelProject2 = new HLabel();
			labelProject3 = new HLabel();
			labelProject4 = new HLabel();
			labelProject5 = new HLabel();
			labelProject6 = new HLabel();
			labelProject7 = new HLabel();
			labelProject8 = new HLabel();
			labelProject9 = new HLabel();
			labelProject10 = new HLabel();
			textboxURL1 = new HTextBox();
			textboxURL2 = new HTextBox();
			textboxURL3 = new HTextBox();
			textboxURL4 = new HTextBox();
			textboxURL5 = new HTextBox();
			textboxURL6 = new HTextBox();
			textboxURL7 = new HTextBox();
			textboxURL8 = new HTextBox();
			textboxURL9 = new HTextBox();
			textboxURL10 = new HTextBox();
			dropdownProjectType1 = new HComboBox();
			dropdownProjectType2 = new HComboBox();
			dropdownProjectType3 = new HComboBox();
			dropdownProjectType4 = new HComboBox();
			dropdownProjectType5 = new HComboBox();
			dropdownProjectType6 = new HComboBox();
			dropdownProjectType7 = new HComboBox();
			dropdownProjectType8 = new HComboBox();
			dropdownProjectType9 = new HComboBox();
			dropdownProjectType10 = new HComboBox();
			textboxName = new HTextBox();
			dropdownView = new HComboBox();
			dropdownCurrency = new HComboBox();
			dropdownCurrencySymbol = new HComboBox();
			dropdownDurationFormat = new HComboBox();
			dropdownWorkFormat = new HComboBox();
			separator = new GroupBox();
			labelAllColumns = new HLabel();
			labelDashboardColumns = new HLabel();
			listboxColumns = new HListBox();
			listboxColumnsChosen = new HListBox();
			addHButton = new HButton();
			removeHButton = new HButton();
			buttonOpenFromComputer = new HButton();
			buttonOpenFromDrive365 = new HButton();
			buttonView = new HButton();
			buttonSaveToComputer = new HButton();
			buttonSaveToDrive365 = new HButton();
			buttonReset = new HButton();
			buttonHelp = new HButton();

			this.SuspendLayout();
			//=======================================================================
			// 
			// panelProjects
			// 
			this.panelProjects.AutoScroll = true;
			this.panelProjects.Dock = System.Windows.Forms.DockStyle.None;
			this.panelProjects.Location = new System.Drawing.Point(1, 50);
			this.panelProjects.Name = "panelProjects";
			this.panelProjects.Size = new System.Drawing.Size(516, 252);
			//
			// groupProjects
			// 
			this.groupProjects.Location = new System.Drawing.Point(12, 5);
			this.groupProjects.Name = "groupProjects";
			this.groupProjects.Size = new System.Drawing.Size(520, 352);
			this.groupProjects.TabIndex = 0;
			this.groupProjects.TabStop = false;
			// 
			// displayProjectSummariesOnly
			// 
			this.displayProjectSummariesOnly.Location = new System.Drawing.Point(12, 370);
			this.displayProjectSummariesOnly.Name = "displayProjectSummariesOnly";
			this.displayProjectSummariesOnly.Size = new System.Drawing.Size(300, 20);
			this.displayProjectSummariesOnly.Text = displayProjectSummariesOnlyHLabel;
			// 
			// labelSelectProjects
			// 
			this.labelSelectProjects.Location = new System.Drawing.Point(8, 15);
			this.labelSelectProjects.Name = "labelSelectProjects";
			this.labelSelectProjects.Size = new System.Drawing.Size(500, 20);
			this.labelSelectProjects.Text = selectProjectsHLabel;
			this.labelSelectProjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 20);
			this.label1.Text = " 1.  ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse1
			// 
			this.buttonBrowse1.Location = new System.Drawing.Point(28, 0);
			this.buttonBrowse1.Name = "buttonBrowse1";
			this.buttonBrowse1.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse1.Text = browseHLabel;
			this.buttonBrowse1.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject1
			// 
			this.labelProject1.Location = new System.Drawing.Point(82, 0);
			this.labelProject1.Name = "labelProject1";
			this.labelProject1.Size = new System.Drawing.Size(308, 20);
			this.labelProject1.Text = "";
			this.labelProject1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL1
			// 
			this.textboxURL1.Location = new System.Drawing.Point(28, 0);
			this.textboxURL1.Name = "textboxURL1";
			this.textboxURL1.Size = new System.Drawing.Size(362, 20);
			this.textboxURL1.Text = "";
			this.textboxURL1.Visible = false;
			//
			// dropdownProjectType1
			// 
			this.dropdownProjectType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType1.Location = new System.Drawing.Point(400, 0);
			this.dropdownProjectType1.Name = "dropdownProjectType1";
			this.dropdownProjectType1.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType1.Items.Add(localHLabel);
			this.dropdownProjectType1.Items.Add(onlineHLabel);
			this.dropdownProjectType1.Items.Add(Drive365label);
			this.dropdownProjectType1.SelectedIndex = 0;
			this.dropdownProjectType1.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 20);
			this.label2.Text = " 2.  ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse2
			// 
			this.buttonBrowse2.Location = new System.Drawing.Point(28, 25);
			this.buttonBrowse2.Name = "buttonBrowse2";
			this.buttonBrowse2.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse2.Text = browseHLabel;
			this.buttonBrowse2.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject2
			// 
			this.labelProject2.Location = new System.Drawing.Point(82, 25);
			this.labelProject2.Name = "labelProject2";
			this.labelProject2.Size = new System.Drawing.Size(308, 20);
			this.labelProject2.Text = "";
			this.labelProject2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL2
			// 
			this.textboxURL2.Location = new System.Drawing.Point(28, 25);
			this.textboxURL2.Name = "textboxURL2";
			this.textboxURL2.Size = new System.Drawing.Size(362, 20);
			this.textboxURL2.Text = "";
			this.textboxURL2.Visible = false;
			//
			// dropdownProjectType2
			// 
			this.dropdownProjectType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType2.Location = new System.Drawing.Point(400, 25);
			this.dropdownProjectType2.Name = "dropdownProjectType2";
			this.dropdownProjectType2.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType2.Items.Add(localHLabel);
			this.dropdownProjectType2.Items.Add(onlineHLabel);
			this.dropdownProjectType2.Items.Add(Drive365label);
			this.dropdownProjectType2.SelectedIndex = 0;
			this.dropdownProjectType2.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(20, 20);
			this.label3.Text = " 3.  ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse3
			// 
			this.buttonBrowse3.Location = new System.Drawing.Point(28, 50);
			this.buttonBrowse3.Name = "buttonBrowse3";
			this.buttonBrowse3.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse3.Text = browseHLabel;
			this.buttonBrowse3.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject3
			// 
			this.labelProject3.Location = new System.Drawing.Point(82, 50);
			this.labelProject3.Name = "labelProject3";
			this.labelProject3.Size = new System.Drawing.Size(308, 20);
			this.labelProject3.Text = "";
			this.labelProject3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// textboxURL3
			// 
			this.textboxURL3.Location = new System.Drawing.Point(28, 50);
			this.textboxURL3.Name = "textboxURL3";
			this.textboxURL3.Size = new System.Drawing.Size(362, 20);
			this.textboxURL3.Text = "";
			this.textboxURL3.Visible = false;
			// 
			// dropdownProjectType3
			// 
			this.dropdownProjectType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType3.Location = new System.Drawing.Point(400, 50);
			this.dropdownProjectType3.Name = "dropdownProjectType3";
			this.dropdownProjectType3.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType3.Items.Add(localHLabel);
			this.dropdownProjectType3.Items.Add(onlineHLabel);
			this.dropdownProjectType3.Items.Add(Drive365label);
			this.dropdownProjectType3.SelectedIndex = 0;
			this.dropdownProjectType3.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 20);
			this.label4.Text = " 4.  ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse4
			// 
			this.buttonBrowse4.Location = new System.Drawing.Point(28, 75);
			this.buttonBrowse4.Name = "buttonBrowse4";
			this.buttonBrowse4.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse4.Text = browseHLabel;
			this.buttonBrowse4.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject4
			// 
			this.labelProject4.Location = new System.Drawing.Point(82, 75);
			this.labelProject4.Name = "labelProject4";
			this.labelProject4.Size = new System.Drawing.Size(308, 20);
			this.labelProject4.Text = "";
			this.labelProject4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL4
			// 
			this.textboxURL4.Location = new System.Drawing.Point(28, 75);
			this.textboxURL4.Name = "textboxURL4";
			this.textboxURL4.Size = new System.Drawing.Size(362, 20);
			this.textboxURL4.Text = "";
			this.textboxURL4.Visible = false;
			//
			// dropdownProjectType4
			// 
			this.dropdownProjectType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType4.Location = new System.Drawing.Point(400, 75);
			this.dropdownProjectType4.Name = "dropdownProjectType4";
			this.dropdownProjectType4.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType4.Items.Add(localHLabel);
			this.dropdownProjectType4.Items.Add(onlineHLabel);
			this.dropdownProjectType4.Items.Add(Drive365label);
			this.dropdownProjectType4.SelectedIndex = 0;
			this.dropdownProjectType4.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 100);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(20, 20);
			this.label5.Text = " 5.  ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse5
			// 
			this.buttonBrowse5.Location = new System.Drawing.Point(28, 100);
			this.buttonBrowse5.Name = "buttonBrowse5";
			this.buttonBrowse5.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse5.Text = browseHLabel;
			this.buttonBrowse5.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject5
			// 
			this.labelProject5.Location = new System.Drawing.Point(82, 100);
			this.labelProject5.Name = "labelProject5";
			this.labelProject5.Size = new System.Drawing.Size(308, 20);
			this.labelProject5.Text = "";
			this.labelProject5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL5
			// 
			this.textboxURL5.Location = new System.Drawing.Point(28, 100);
			this.textboxURL5.Name = "textboxURL5";
			this.textboxURL5.Size = new System.Drawing.Size(362, 20);
			this.textboxURL5.Text = "";
			this.textboxURL5.Visible = false;
			//
			// dropdownProjectType5
			// 
			this.dropdownProjectType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType5.Location = new System.Drawing.Point(400, 100);
			this.dropdownProjectType5.Name = "dropdownProjectType5";
			this.dropdownProjectType5.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType5.Items.Add(localHLabel);
			this.dropdownProjectType5.Items.Add(onlineHLabel);
			this.dropdownProjectType5.Items.Add(Drive365label);
			this.dropdownProjectType5.SelectedIndex = 0;
			this.dropdownProjectType5.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 125);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 20);
			this.label6.Text = " 6.  ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse6
			// 
			this.buttonBrowse6.Location = new System.Drawing.Point(28, 125);
			this.buttonBrowse6.Name = "buttonBrowse6";
			this.buttonBrowse6.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse6.Text = browseHLabel;
			this.buttonBrowse6.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject6
			// 
			this.labelProject6.Location = new System.Drawing.Point(82, 125);
			this.labelProject6.Name = "labelProject6";
			this.labelProject6.Size = new System.Drawing.Size(308, 20);
			this.labelProject6.Text = "";
			this.labelProject6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL6
			// 
			this.textboxURL6.Location = new System.Drawing.Point(28, 125);
			this.textboxURL6.Name = "textboxURL6";
			this.textboxURL6.Size = new System.Drawing.Size(362, 20);
			this.textboxURL6.Text = "";
			this.textboxURL6.Visible = false;
			//
			// dropdownProjectType6
			// 
			this.dropdownProjectType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType6.Location = new System.Drawing.Point(400, 125);
			this.dropdownProjectType6.Name = "dropdownProjectType6";
			this.dropdownProjectType6.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType6.Items.Add(localHLabel);
			this.dropdownProjectType6.Items.Add(onlineHLabel);
			this.dropdownProjectType6.Items.Add(Drive365label);
			this.dropdownProjectType6.SelectedIndex = 0;
			this.dropdownProjectType6.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 150);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(20, 20);
			this.label7.Text = " 7.  ";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse7
			// 
			this.buttonBrowse7.Location = new System.Drawing.Point(28, 150);
			this.buttonBrowse7.Name = "buttonBrowse7";
			this.buttonBrowse7.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse7.Text = browseHLabel;
			this.buttonBrowse7.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject7
			// 
			this.labelProject7.Location = new System.Drawing.Point(82, 150);
			this.labelProject7.Name = "labelProject7";
			this.labelProject7.Size = new System.Drawing.Size(308, 20);
			this.labelProject7.Text = "";
			this.labelProject7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL7
			// 
			this.textboxURL7.Location = new System.Drawing.Point(28, 150);
			this.textboxURL7.Name = "textboxURL7";
			this.textboxURL7.Size = new System.Drawing.Size(362, 20);
			this.textboxURL7.Text = "";
			this.textboxURL7.Visible = false;
			//
			// dropdownProjectType7
			// 
			this.dropdownProjectType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType7.Location = new System.Drawing.Point(400, 150);
			this.dropdownProjectType7.Name = "dropdownProjectType7";
			this.dropdownProjectType7.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType7.Items.Add(localHLabel);
			this.dropdownProjectType7.Items.Add(onlineHLabel);
			this.dropdownProjectType7.Items.Add(Drive365label);
			this.dropdownProjectType7.SelectedIndex = 0;
			this.dropdownProjectType7.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 175);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(20, 20);
			this.label8.Text = " 8.  ";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse8
			// 
			this.buttonBrowse8.Location = new System.Drawing.Point(28, 175);
			this.buttonBrowse8.Name = "buttonBrowse8";
			this.buttonBrowse8.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse8.Text = browseHLabel;
			this.buttonBrowse8.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject8
			// 
			this.labelProject8.Location = new System.Drawing.Point(82, 175);
			this.labelProject8.Name = "labelProject8";
			this.labelProject8.Size = new System.Drawing.Size(308, 20);
			this.labelProject8.Text = "";
			this.labelProject8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// textboxURL8
			// 
			this.textboxURL8.Location = new System.Drawing.Point(28, 175);
			this.textboxURL8.Name = "textboxURL8";
			this.textboxURL8.Size = new System.Drawing.Size(362, 20);
			this.textboxURL8.Text = "";
			this.textboxURL8.Visible = false;
			//
			// dropdownProjectType8
			// 
			this.dropdownProjectType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType8.Location = new System.Drawing.Point(400, 175);
			this.dropdownProjectType8.Name = "dropdownProjectType8";
			this.dropdownProjectType8.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType8.Items.Add(localHLabel);
			this.dropdownProjectType8.Items.Add(onlineHLabel);
			this.dropdownProjectType8.Items.Add(Drive365label);
			this.dropdownProjectType8.SelectedIndex = 0;
			this.dropdownProjectType8.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 200);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(20, 20);
			this.label9.Text = " 9.  ";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse9
			// 
			this.buttonBrowse9.Location = new System.Drawing.Point(28, 200);
			this.buttonBrowse9.Name = "buttonBrowse9";
			this.buttonBrowse9.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse9.Text = browseHLabel;
			this.buttonBrowse9.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject9
			// 
			this.labelProject9.Location = new System.Drawing.Point(82, 200);
			this.labelProject9.Name = "labelProject9";
			this.labelProject9.Size = new System.Drawing.Size(308, 20);
			this.labelProject9.Text = "";
			this.labelProject9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textboxURL9
			// 
			this.textboxURL9.Location = new System.Drawing.Point(28, 200);
			this.textboxURL9.Name = "textboxURL9";
			this.textboxURL9.Size = new System.Drawing.Size(362, 20);
			this.textboxURL9.Text = "";
			this.textboxURL9.Visible = false;
			//
			// dropdownProjectType9
			// 
			this.dropdownProjectType9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType9.Location = new System.Drawing.Point(400, 200);
			this.dropdownProjectType9.Name = "dropdownProjectType9";
			this.dropdownProjectType9.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType9.Items.Add(localHLabel);
			this.dropdownProjectType9.Items.Add(onlineHLabel);
			this.dropdownProjectType9.Items.Add(Drive365label);
			this.dropdownProjectType9.SelectedIndex = 0;
			this.dropdownProjectType9.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 225);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(20, 20);
			this.label10.Text = "10.  ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonBrowse10
			// 
			this.buttonBrowse10.Location = new System.Drawing.Point(28, 225);
			this.buttonBrowse10.Name = "buttonBrowse10";
			this.buttonBrowse10.Size = new System.Drawing.Size(50, 20);
			this.buttonBrowse10.Text = browseHLabel;
			this.buttonBrowse10.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelProject10
			// 
			this.labelProject10.Location = new System.Drawing.Point(82, 225);
			this.labelProject10.Name = "labelProject10";
			this.labelProject10.Size = new System.Drawing.Size(308, 20);
			this.labelProject10.Text = "";
			this.labelProject10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// textboxURL10
			// 
			this.textboxURL10.Location = new System.Drawing.Point(28, 225);
			this.textboxURL10.Name = "textboxURL10";
			this.textboxURL10.Size = new System.Drawing.Size(362, 20);
			this.textboxURL10.Text = "";
			this.textboxURL10.Visible = false;	
			// 
			// dropdownProjectType10
			// 
			this.dropdownProjectType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownProjectType10.Location = new System.Drawing.Point(400, 225);
			this.dropdownProjectType10.Name = "dropdownProjectType10";
			this.dropdownProjectType10.Size = new System.Drawing.Size(90, 21);
			this.dropdownProjectType10.Items.Add(localHLabel);
			this.dropdownProjectType10.Items.Add(onlineHLabel);
			this.dropdownProjectType10.Items.Add(Drive365label);
			this.dropdownProjectType10.SelectedIndex = 0;
			this.dropdownProjectType10.SelectedIndexChanged += new System.EventHandler(this.dropdownProjectType_SelectedIndexChanged);
			// 
			// buttonAddMoreProjects
			// 
			this.buttonAddMoreProjects.Location = new System.Drawing.Point(160, 316);
			this.buttonAddMoreProjects.Name = "buttonAddMoreProjects";
			this.buttonAddMoreProjects.Size = new System.Drawing.Size(200, 23);
			this.buttonAddMoreProjects.Text = addMoreProjectsHLabel;
			this.buttonAddMoreProjects.Click += new System.EventHandler(this.buttonAddMoreProjects_Click);
			// 
			// groupDefaults
			// 
			this.groupDefaults.Location = new System.Drawing.Point(550, 5);
			this.groupDefaults.Name = "groupDefaults";
			this.groupDefaults.Size = new System.Drawing.Size(370, 447);
			this.groupDefaults.TabStop = false;
			// 
			// labelSelectDefaults
			// 
			this.labelSelectDefaults.Location = new System.Drawing.Point(8, 15);
			this.labelSelectDefaults.Name = "labelSelectDefaults";
			this.labelSelectDefaults.Size = new System.Drawing.Size(234, 20);
			this.labelSelectDefaults.Text = selectDefaultslabel;
			this.labelSelectDefaults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 50);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(182, 20);
			this.labelName.Text = nameHLabel;
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// textboxName
			//
			this.textboxName.Location = new System.Drawing.Point(196, 50);
			this.textboxName.Name = "textboxName";
			this.textboxName.Size = new System.Drawing.Size(161, 20);
			this.textboxName.Text = "";
			// 
			// labelView
			// 
			this.labelView.Location = new System.Drawing.Point(8, 75);
			this.labelView.Name = "labelView";
			this.labelView.Size = new System.Drawing.Size(182, 20);
			this.labelView.Text = viewHLabel;
			this.labelView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dropdownView
			// 
			this.dropdownView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownView.Location = new System.Drawing.Point(196, 75);
			this.dropdownView.Name = "dropdownView";
			this.dropdownView.Size = new System.Drawing.Size(161, 21);
			this.dropdownView.SelectedIndexChanged += new EventHandler(dropdownView_SelectedIndexChanged);
			this.dropdownView.Items.Add(taskSheetHLabel);
			this.dropdownView.Items.Add(ganttChartHLabel);
			this.dropdownView.Items.Add(trackingGanttHLabel);
			this.dropdownView.Items.Add(taskUsageHLabel);
			this.dropdownView.Items.Add(calendarHLabel);
			this.dropdownView.Items.Add(resourceSheetHLabel);
			this.dropdownView.Items.Add(resourceUsageHLabel);
			this.dropdownView.Items.Add(resourceGraphHLabel);
			this.dropdownView.Items.Add(teamPlannerHLabel);
			this.dropdownView.Items.Add(networkDiagramHLabel);
			this.dropdownView.SelectedIndex = 0;
			// 
			// labelCurrency
			// 
			this.labelCurrency.Location = new System.Drawing.Point(8, 100);
			this.labelCurrency.Name = "labelCurrency";
			this.labelCurrency.Size = new System.Drawing.Size(182, 20);
			this.labelCurrency.Text = currencyHLabel;
			this.labelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dropdownCurrency
			// 
			this.dropdownCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownCurrency.Location = new System.Drawing.Point(196, 100);
			this.dropdownCurrency.Name = "dropdownCurrency";
			this.dropdownCurrency.Size = new System.Drawing.Size(161, 21);
			this.dropdownCurrency.SelectedIndexChanged += new System.EventHandler(this.dropdownCurrency_SelectedIndexChanged);
			(new System.Collections.Generic.List<string>(ValdeTra.Mpp.CurrencySettings.CURRENCIES)).ForEach(delegate(string c) { this.dropdownCurrency.Items.Add(c); });
			int defaultCurrencyNameIndex = new System.Collections.Generic.List<string>(ValdeTra.Mpp.CurrencySettings.CURRENCIES).IndexOf("USD");
			dropdownCurrency.SelectedIndex = defaultCurrencyNameIndex;
			// 
			// labelCurrencySymbol
			// 
			this.labelCurrencySymbol.Location = new System.Drawing.Point(8, 125);
			this.labelCurrencySymbol.Name = "labelCurrencySymbol";
			this.labelCurrencySymbol.Size = new System.Drawing.Size(182, 20);
			this.labelCurrencySymbol.Text = currencySymbolHLabel;
			this.labelCurrencySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dropdownCurrencySymbol
			// 
			this.dropdownCurrencySymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownCurrencySymbol.Location = new System.Drawing.Point(196, 125);
			this.dropdownCurrencySymbol.Name = "dropdownCurrencySymbol";
			this.dropdownCurrencySymbol.Size = new System.Drawing.Size(161, 21);
			this.dropdownCurrencySymbol.Items.AddRange(this.m_CurrencyNamesArray);
			this.dropdownCurrencySymbol.SelectedIndex = defaultCurrencyNameIndex;
			this.dropdownCurrencySymbol.Enabled = false;
			// 
			// labelDurationFormat
			// 
			this.labelDurationFormat.Location = new System.Drawing.Point(8, 150);
			this.labelDurationFormat.Name = "labelDurationFormat";
			this.labelDurationFormat.Size = new System.Drawing.Size(182, 20);
			this.labelDurationFormat.Text = durationFormatHLabel;
			this.labelDurationFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dropdownDurationFormat
			// 
			this.dropdownDurationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownDurationFormat.Location = new System.Drawing.Point(196, 150);
			this.dropdownDurationFormat.Name = "dropdownDurationFormat";
			this.dropdownDurationFormat.Size = new System.Drawing.Size(161, 21);
			this.dropdownDurationFormat.Items.Add(minutesHLabel);
			this.dropdownDurationFormat.Items.Add(hoursHLabel);
			this.dropdownDurationFormat.Items.Add(daysHLabel);
			this.dropdownDurationFormat.Items.Add(weeksHLabel);
			this.dropdownDurationFormat.Items.Add(monthsHLabel);
			this.dropdownDurationFormat.SelectedIndex = 2;
			// 
			// labelWorkFormat
			// 
			this.labelWorkFormat.Location = new System.Drawing.Point(8, 175);
			this.labelWorkFormat.Name = "labelWorkFormat";
			this.labelWorkFormat.Size = new System.Drawing.Size(182, 20);
			this.labelWorkFormat.Text = workFormatHLabel;
			this.labelWorkFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dropdownWorkFormat
			// 
			this.dropdownWorkFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropdownWorkFormat.Location = new System.Drawing.Point(196, 175);
			this.dropdownWorkFormat.Name = "dropdownWorkFormat";
			this.dropdownWorkFormat.Size = new System.Drawing.Size(161, 21);
			this.dropdownWorkFormat.Items.Add(minutesHLabel);
			this.dropdownWorkFormat.Items.Add(hoursHLabel);
			this.dropdownWorkFormat.Items.Add(daysHLabel);
			this.dropdownWorkFormat.Items.Add(weeksHLabel);
			this.dropdownWorkFormat.Items.Add(monthsHLabel);
			this.dropdownWorkFormat.SelectedIndex = 1;
			//
			// separator
			//
			this.separator.Location = new System.Drawing.Point(8, 205);
			this.separator.Size = new System.Drawing.Size(347, 3);
			// 
			// labelAllColumns
			// 
			this.labelAllColumns.Location = new System.Drawing.Point(8, 215);
			this.labelAllColumns.Name = "labelAllColumns";
			this.labelAllColumns.Size = new System.Drawing.Size(150, 20);
			this.labelAllColumns.Text = allColumnsHLabel;
			this.labelAllColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDashboardColumns
			// 
			this.labelDashboardColumns.Location = new System.Drawing.Point(201, 215);
			this.labelDashboardColumns.Name = "labelDashboardColumns";
			this.labelDashboardColumns.Size = new System.Drawing.Size(150, 20);
			this.labelDashboardColumns.Text = columnsHLabel;
			this.labelDashboardColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listboxColumns
			// 
			this.listboxColumns.Location = new System.Drawing.Point(8, 240);
			this.listboxColumns.Name = "listboxColumns";
			this.listboxColumns.Size = new System.Drawing.Size(155, 200);
			this.listboxColumns.HorizontalScrollbar = true;
			this.listboxColumns.Items.Clear();
			this.listboxColumns.Sorted = true;
			// 
			// listboxColumnsChosen
			// 
			this.listboxColumnsChosen.Location = new System.Drawing.Point(201, 240);
			this.listboxColumnsChosen.Name = "listboxColumnsChosen";
			this.listboxColumnsChosen.Size = new System.Drawing.Size(156, 200);
			this.listboxColumnsChosen.HorizontalScrollbar = true;
			// 
			// addHButton
			// 
			this.addHButton.Location = new System.Drawing.Point(169, 313);
			this.addHButton.Name = "addHButton";
			this.addHButton.Size = new System.Drawing.Size(25, 23);
			this.addHButton.Font = new Font(this.addHButton.Font, FontStyle.Bold);
			this.addHButton.Font = new Font(this.addHButton.Font.FontFamily, 14);
			this.addHButton.ForeColor = Color.Green;
			this.addHButton.Text = ">";
			this.addHButton.Click += new System.EventHandler(this.addHButton_Click);
			// 
			// removeHButton
			// 
			this.removeHButton.Location = new System.Drawing.Point(169, 342);
			this.removeHButton.Name = "removeHButton";
			this.removeHButton.Size = new System.Drawing.Size(25, 23);
			this.removeHButton.Font = new Font(this.removeHButton.Font, FontStyle.Bold);
			this.removeHButton.Font = new Font(this.removeHButton.Font.FontFamily, 14);
			this.removeHButton.ForeColor = Color.Red;
			this.removeHButton.Text = "<";
			this.removeHButton.Click += new System.EventHandler(this.removeHButton_Click);
			// 
			// buttonView
			// 
			this.buttonView.Location = new System.Drawing.Point(90, 460);
			this.buttonView.Name = "buttonView";
			this.buttonView.Size = new System.Drawing.Size(70, 23);
			this.buttonView.Text = dashboardViewHLabel;
			this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
			// 
			// buttonOpenFromComputer
			// 
			this.buttonOpenFromComputer.Location = new System.Drawing.Point(170, 460);
			this.buttonOpenFromComputer.Name = "buttonOpenFromComputer";
			this.buttonOpenFromComputer.Size = new System.Drawing.Size(160, 23);
			this.buttonOpenFromComputer.Text = openFromComputerHLabel;
			this.buttonOpenFromComputer.Click += new System.EventHandler(this.buttonOpenFromComputer_Click);
			// 
			// buttonOpenFromDrive365
			// 
			this.buttonOpenFromDrive365.Location = new System.Drawing.Point(340, 460);
			this.buttonOpenFromDrive365.Name = "buttonOpenFromDrive365";
			this.buttonOpenFromDrive365.Size = new System.Drawing.Size(160, 23);
			this.buttonOpenFromDrive365.Text = openFromDrive365HLabel;
			this.buttonOpenFromDrive365.Click += new System.EventHandler(this.buttonOpenFromDrive365_Click);
			// 
			// buttonSaveToComputer
			// 
			this.buttonSaveToComputer.Location = new System.Drawing.Point(510, 460);
			this.buttonSaveToComputer.Name = "buttonSaveToComputer";
			this.buttonSaveToComputer.Size = new System.Drawing.Size(160, 23);
			this.buttonSaveToComputer.Text = saveToComputerHLabel;
			this.buttonSaveToComputer.Click += new System.EventHandler(this.buttonSaveToComputer_Click);
			// 
			// buttonSaveToDrive365
			// 
			this.buttonSaveToDrive365.Location = new System.Drawing.Point(680, 460);
			this.buttonSaveToDrive365.Name = "buttonSaveToDrive365";
			this.buttonSaveToDrive365.Size = new System.Drawing.Size(160, 23);
			this.buttonSaveToDrive365.Text = saveToDrive365HLabel;
			this.buttonSaveToDrive365.Click += new System.EventHandler(this.buttonSaveToDrive365_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(850, 460);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(70, 23);
			this.buttonReset.Text = resetHLabel;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(10, 460);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(70, 23);
			this.buttonHelp.Text = helpHLabel;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			//
			// NewDashboard
			//
			this.AcceptButton = this.buttonView;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(930, 495);
			this.Controls.Add(this.groupProjects);
			this.Controls.Add(this.displayProjectSummariesOnly);
			this.groupProjects.Controls.Add(this.labelSelectProjects);
			this.groupProjects.Controls.Add(this.panelProjects);
			this.groupProjects.Controls.Add(this.buttonAddMoreProjects);
			this.panelProjects.Controls.Add(this.label1);
			this.panelProjects.Controls.Add(this.label2);
			this.panelProjects.Controls.Add(this.label3);
			this.panelProjects.Controls.Add(this.label4);
			this.panelProjects.Controls.Add(this.label5);
			this.panelProjects.Controls.Add(this.label6);
			this.panelProjects.Controls.Add(this.label7);
			this.panelProjects.Controls.Add(this.label8);
			this.panelProjects.Controls.Add(this.label9);
			this.panelProjects.Controls.Add(this.label10);
			this.panelProjects.Controls.Add(this.buttonBrowse1);
			this.panelProjects.Controls.Add(this.buttonBrowse2);
			this.panelProjects.Controls.Add(this.buttonBrowse3);
			this.panelProjects.Controls.Add(this.buttonBrowse4);
			this.panelProjects.Controls.Add(this.buttonBrowse5);
			this.panelProjects.Controls.Add(this.buttonBrowse6);
			this.panelProjects.Controls.Add(this.buttonBrowse7);
			this.panelProjects.Controls.Add(this.buttonBrowse8);
			this.panelProjects.Controls.Add(this.buttonBrowse9);
			this.panelProjects.Controls.Add(this.buttonBrowse10);
			this.panelProjects.Controls.Add(this.labelProject1);
			this.panelProjects.Controls.Add(this.labelProject2);
			this.panelProjects.Controls.Add(this.labelProject3);
			this.panelProjects.Controls.Add(this.labelProject4);
			this.panelProjects.Controls.Add(this.labelProject5);
			this.panelProjects.Controls.Add(this.labelProject6);
			this.panelProjects.Controls.Add(this.labelProject7);
			this.panelProjects.Controls.Add(this.labelProject8);
			this.panelProjects.Controls.Add(this.labelProject9);
			this.panelProjects.Controls.Add(this.labelProject10);
			this.panelProjects.Controls.Add(this.textboxURL1);
			this.panelProjects.Controls.Add(this.textboxURL2);
			this.panelProjects.Controls.Add(this.textboxURL3);
			this.panelProjects.Controls.Add(this.textboxURL4);
			this.panelProjects.Controls.Add(this.textboxURL5);
			this.panelProjects.Controls.Add(this.textboxURL6);
			this.panelProjects.Controls.Add(this.textboxURL7);
			this.panelProjects.Controls.Add(this.textboxURL8);
			this.panelProjects.Controls.Add(this.textboxURL9);
			this.panelProjects.Controls.Add(this.textboxURL10);
			this.panelProjects.Controls.Add(this.dropdownProjectType1);
			this.panelProjects.Controls.Add(this.dropdownProjectType2);
			this.panelProjects.Controls.Add(this.dropdownProjectType3);
			this.panelProjects.Controls.Add(this.dropdownProjectType4);
			this.panelProjects.Controls.Add(this.dropdownProjectType5);
			this.panelProjects.Controls.Add(this.dropdownProjectType6);
			this.panelProjects.Controls.Add(this.dropdownProjectType7);
			this.panelProjects.Controls.Add(this.dropdownProjectType8);
			this.panelProjects.Controls.Add(this.dropdownProjectType9);
			this.panelProjects.Controls.Add(this.dropdownProjectType10);
			this.Controls.Add(this.groupDefaults);
			this.groupDefaults.Controls.Add(this.labelSelectDefaults);
			this.groupDefaults.Controls.Add(this.labelName);
			this.groupDefaults.Controls.Add(this.textboxName);
			this.groupDefaults.Controls.Add(this.labelView);
			this.groupDefaults.Controls.Add(this.dropdownView);
			this.groupDefaults.Controls.Add(this.labelCurrency);
			this.groupDefaults.Controls.Add(this.dropdownCurrency);
			this.groupDefaults.Controls.Add(this.labelCurrencySymbol);
			this.groupDefaults.Controls.Add(this.dropdownCurrencySymbol);
			this.groupDefaults.Controls.Add(this.labelDurationFormat);
			this.groupDefaults.Controls.Add(this.dropdownDurationFormat);
			this.groupDefaults.Controls.Add(this.labelWorkFormat);
			this.groupDefaults.Controls.Add(this.dropdownWorkFormat);
			this.groupDefaults.Controls.Add(this.separator);
			this.groupDefaults.Controls.Add(this.labelAllColumns);
			this.groupDefaults.Controls.Add(this.labelDashboardColumns);
			this.groupDefaults.Controls.Add(this.listboxColumns);
			this.groupDefaults.Controls.Add(this.listboxColumnsChosen);
			this.groupDefaults.Controls.Add(this.addHButton);
			this.groupDefaults.Controls.Add(this.removeHButton);
			this.Controls.Add(this.buttonView);
			this.Controls.Add(this.buttonOpenFromComputer);
			this.Controls.Add(this.buttonOpenFromDrive365);
			this.Controls.Add(this.buttonSaveToComputer);
			this.Controls.Add(this.buttonSaveToDrive365);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.buttonHelp);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewDashboard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = titleHLabel;
			_itemHeight = label1.Size.Height + label2.Location.Y - label1.Height;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region HideControlsIfEnterprise

		/// <summary>
		/// Runs after InitializeComponent. For enterprise builds, and for a project viewer outside
		/// the store, it hides both Drive365 buttons and moves View and the Computer buttons right
		/// to fill the gap.
		/// </summary>
		void HideControlsIfEnterprise()
		{
			// Both cases of the condition remove the Drive365 option from all ten fixed rows.
			if (Global.Enterprise || (Global.IsProjectViewer && !Global.InStore))
			{
				this.buttonOpenFromDrive365.Visible = false;
				this.buttonSaveToDrive365.Visible = false;
				this.buttonSaveToComputer.Location = new System.Drawing.Point(680, 460);
				this.buttonOpenFromComputer.Location = new System.Drawing.Point(510, 460);
				this.buttonView.Location = new System.Drawing.Point(430, 460);

				// After removal only index 0 (local) and index 1 (online) remain, so the Drive365
				// branch of OpenDashboardProject cannot be reached from these rows.
				dropdownProjectType1.Items.Remove(Drive365label);
				dropdownProjectType2.Items.Remove(Drive365label);
				dropdownProjectType3.Items.Remove(Drive365label);
				dropdownProjectType4.Items.Remove(Drive365label);
				dropdownProjectType5.Items.Remove(Drive365label);
				dropdownProjectType6.Items.Remove(Drive365label);
				dropdownProjectType7.Items.Remove(Drive365label);
				dropdownProjectType8.Items.Remove(Drive365label);
				dropdownProjectType9.Items.Remove(Drive365label);
				dropdownProjectType10.Items.Remove(Drive365label);
			}
		}

		#endregion

		#endregion

		#region Initialize columns
		/// <summary>
		/// Creates dummyFile only once. SetColumnsTitle fills ColumnsTaskTitle, whose ColumnTitle
		/// items later supply the IDs written to the XML and passed to the view.
		/// </summary>
		void InitColumns()
		{
			if (dummyFile == null) {
				dummyFile = new MPPFile("dummy.mpp", 0, Global.lang, Global.app.GetGlobalMPP());
				dummyFile.SetColumnsTitle();
			}

			// listboxColumns is Sorted, so the titles appear in text order whatever the array
			// order is.
			listboxColumns.Items.AddRange(dummyFile.ColumnsTaskTitle);
		}
		#endregion

		#region Event handlers

		#region Button Browse...

		/// <summary>
		/// Every Browse button uses this handler, including buttons on rows added later. The
		/// sender's Name carries the row number that OpenDashboardProject needs.
		/// </summary>
		void buttonBrowse_Click(object sender, EventArgs e)
		{
			OpenDashboardProject(sender, e);
		}
		#endregion

		#region Button "Add More Projects..."

		/// <summary>
		/// Appends one more project row at the bottom of the panel. It copies the X positions and
		/// sizes from row 1 and names each new control with the new row number, so the lookups by
		/// name find it.
		/// </summary>
		void buttonAddMoreProjects_Click(object sender, EventArgs e)
		{
			//compute every panel's required height
			_itemHeight =label1.Height + (int)Math.Ceiling(5f * Global.app.ScalingFactor);
			// The Location of a child in an auto-scrolling panel is measured from the scrolled
			// view, so the scroll offset is subtracted. Example: 10 rows, item height 25, scroll 0
			// gives Y 250; scrolled by 40 it gives 210.
			int newPanelLocationY = (projectsCount * _itemHeight) - panelProjects.VerticalScroll.Value;
			
			//compute new item size, based on the number label of the first item
			Size LabelSize = (projectsCount < 99) ? label1.Size : new Size(label1.Size.Width + 8, label1.Size.Height);

			//increase project number : new item element and a suffix for it
			projectsCount++;
			// The suffix is the new row's number, for example "11". It produces names such as
			// "labelProject11", which the handlers and Reset look up.
			string suffix = projectsCount.ToString();
			
			//create, initialize and add to containers the required items for the projectsPanel
			HLabel labelItem = new HLabel() {
				Location = new Point(label10.Location.X,newPanelLocationY),
				Name = "label" + suffix,
				Size = LabelSize,
				MaximumSize = LabelSize,
				Text = string.Format("{0}.  ",projectsCount),
				TextAlign = ContentAlignment.MiddleLeft
			};
			
			// The new Browse button gets row 1's X position and size, and shares the click handler
			// with the other Browse buttons.
			HButton buttonBrowseItem = new HButton() {
				Location = new Point(buttonBrowse1.Location.X, newPanelLocationY),
				Name = "buttonBrowse" + suffix,
				Size = buttonBrowse1.Size,
				Text = browseHLabel
			};
			buttonBrowseItem.Click += new EventHandler(this.buttonBrowse_Click);
			
			// Shows the chosen local path or Drive365 name for the new row.
			HLabel labelProjectItem = new HLabel() {
				Location = new Point(labelProject1.Location.X, newPanelLocationY),
				Name = "labelProject" + suffix,
				Size = labelProject1.Size,
				Text = "",
				TextAlign = ContentAlignment.MiddleLeft
			};

			// Starts hidden. RemoveExistingFile shows it when the row is switched to online.
			HTextBox textboxURLItem = new HTextBox() {
				Location = new Point(textboxURL1.Location.X, newPanelLocationY),
				Name = "textboxURL" + suffix,
				Size = textboxURL1.Size,
				Text = "",
				Visible = false
			};

			// Uses the same style, X position and size as row 1's type dropdown.
			HComboBox dropdownProjectTypeItem = new HComboBox() {
				DropDownStyle = ComboBoxStyle.DropDownList,
				Location = new Point(dropdownProjectType1.Location.X, newPanelLocationY),
				Name = "dropdownProjectType" + suffix,
				Size = dropdownProjectType1.Size
			};
			dropdownProjectTypeItem.Items.Add(localHLabel);
			dropdownProjectTypeItem.Items.Add(onlineHLabel);
				// New rows check Global.Enterprise alone when deciding whether to offer the
				// Drive365 option.
				if (!Global.Enterprise)
				dropdownProjectTypeItem.Items.Add(Drive365label);
			// The index is set before the handler is attached, so this first selection does not
			// run RemoveExistingFile.
			dropdownProjectTypeItem.SelectedIndex = 0;
			dropdownProjectTypeItem.SelectedIndexChanged += new EventHandler(this.dropdownProjectType_SelectedIndexChanged);
						
			//add newly created items to container (panelProjects)
			panelProjects.Controls.Add(labelItem);
			// The controls are added to panelProjects itself, because the name lookups search that
			// panel's Controls collection.
			panelProjects.Controls.Add(buttonBrowseItem);
			panelProjects.Controls.Add(labelProjectItem);
			panelProjects.Controls.Add(textboxURLItem);
			panelProjects.Controls.Add(dropdownProjectTypeItem);

			// The sender is null when RestoreValues creates rows. In that case the panel is not
			// scrolled to each new row.
			if (sender != null)
			{//if kicked by user scroll to new item
				panelProjects.ScrollControlIntoView(buttonBrowseItem);
			}
		}

		#endregion

		#region OpenDashboardProject
		
		/// <summary>
		/// Picks a project for one row. What happens depends on the row's type dropdown. Local
		/// shows a file dialog; Drive365 authenticates and shows the cloud explorer. Online does
		/// nothing here, because that row's Browse button is hidden.
		/// </summary>
		void OpenDashboardProject(object sender, EventArgs e)
		{
			//obtain useful controls
			string targetItemName = (sender as Control).Name;
			// The row number is whatever follows the "buttonBrowse" prefix in the sender's name.
			// For example, "buttonBrowse12" gives "12".
			int resultIndexButton = targetItemName.IndexOf("buttonBrowse");
			// If the name lacks the prefix, the whole name is used as the row key.
			string keyIndex = (resultIndexButton < 0) ? targetItemName : targetItemName.Remove(resultIndexButton, "buttonBrowse".Length);
			// Finds the type dropdown on the same row by its numbered name.
			HComboBox dropdownProjectType = panelProjects.Controls["dropdownProjectType" + keyIndex] as HComboBox;

			// open the project
			if (dropdownProjectType.SelectedIndex == 0) {// local
				// Only existing files matching the project filters can be chosen.
				OpenFileDialog openFileDialog = new OpenFileDialog() {
					Title = MPPUtility.RemoveAmp(Global.lang.ValueForKey("kFile_Open")),
					Filter = "Projects (*.mpp)|*.mpp|Project Files (*.mp*)|*.mp*|Templates (*.mpt)|*.mpt",
					FileName = "",
					CheckFileExists = true,
					CheckPathExists = true
				};

				// On Cancel the row keeps its previous label and path.
				if (openFileDialog.ShowDialog() == DialogResult.OK) {
					panelProjects.Controls["labelProject" + keyIndex].Text = openFileDialog.FileName;
					// Row "12" is stored under key 11 as "type:0path:" plus the full file name.
					projectPaths[int.Parse(keyIndex) - 1] = "type:0path:" + openFileDialog.FileName;
				}

				// The dialog is disposed whether or not a file was chosen.
				openFileDialog.Dispose();
			} else if (dropdownProjectType.SelectedIndex == 2) { // Drive365
				// If authentication fails, the method returns with nothing changed.
				if (!Global.app.AuthenticateDrive365(false))
					return;

				// The wait cursor covers building the explorer. It is reset just before the modal
				// dialog opens.
				Cursor = Cursors.WaitCursor;
				var drive365Consumer = Global.app.Drive365ConsumerInstance;
				// Subproject mode is used here, unlike the config mode used for opening dashboard
				// files.
				using (var projectsExplorer = new ProjectsExplorer(CloudStorage.Microsoft, drive365Consumer, dashboardSubprojectMode: true)) {
					// Show the dialog just before the WaitCursor is set to false
					Cursor = Cursors.Default;
					projectsExplorer.ShowDialog();

					// Only a confirmed selection of an actual file updates the row.
					if (projectsExplorer != null && projectsExplorer.DialogResult == DialogResult.OK
						&& projectsExplorer.SelectedFile != null) {
						panelProjects.Controls["labelProject" + keyIndex].Text = projectsExplorer.SelectedFile.Name;
						// The file's Id is stored, while the label shows its Name. RestoreValues
						// later shows the stored Id in the label.
						projectPaths[int.Parse(keyIndex) - 1] = "type:2path:" + projectsExplorer.SelectedFile.Id;
					}
				}
			}
		}
		#endregion

		#region Button Reset

		/// <summary>
		/// Restores every field to its initial default and clears all stored project paths. Added
		/// rows beyond ten stay in the panel, but their labels and types are cleared.
		/// </summary>
		void buttonReset_Click(object sender, EventArgs e)
		{
			displayProjectSummariesOnly.Checked = false;
			textboxName.Text = "";
			labelProject1.Text = "";
			labelProject2.Text = "";
			labelProject3.Text = "";
			labelProject4.Text = "";
			labelProject5.Text = "";
			labelProject6.Text = "";
			labelProject7.Text = "";
			labelProject8.Text = "";
			labelProject9.Text = "";
			labelProject10.Text = "";
			// Changing an index from 1 back to 0 fires RemoveExistingFile, which hides the URL box
			// and shows Browse again.
			dropdownProjectType1.SelectedIndex = 0;
			dropdownProjectType2.SelectedIndex = 0;
			dropdownProjectType3.SelectedIndex = 0;
			dropdownProjectType4.SelectedIndex = 0;
			dropdownProjectType5.SelectedIndex = 0;
			dropdownProjectType6.SelectedIndex = 0;
			dropdownProjectType7.SelectedIndex = 0;
			dropdownProjectType8.SelectedIndex = 0;
			dropdownProjectType9.SelectedIndex = 0;
			dropdownProjectType10.SelectedIndex = 0;

			// Added rows have no fields, so they are found by name from 11 up to projectsCount.
			if (projectsCount > 10)
			{
				// Each name is searched recursively with Find. A missing control is simply
				// skipped.
				for (int newControlIndex = 11; newControlIndex <= projectsCount; newControlIndex++)
				{
					// FirstOrDefault yields null when no control has that name.
					Control tempLabelControl = panelProjects.Controls.Find("labelProject" + newControlIndex.ToString(), true).FirstOrDefault<Control>();
					if (tempLabelControl != null)
					{
						((HLabel)tempLabelControl).Text = "";
					}

					Control tempComboBoxControl = panelProjects.Controls.Find("dropdownProjectType" + newControlIndex.ToString(), true).FirstOrDefault<Control>();
					if (tempComboBoxControl != null)
					{
						((HComboBox)tempComboBoxControl).SelectedIndex = 0;
					}
				}
			}
			
			dropdownView.SelectedIndex = 0;
			// Currency goes back to the index of "USD" in CURRENCIES, and the symbol dropdown is
			// set to the same index.
			dropdownCurrency.SelectedIndex = new List<string>(ValdeTra.Mpp.CurrencySettings.CURRENCIES).IndexOf("USD");
			dropdownCurrencySymbol.SelectedIndex = dropdownCurrency.SelectedIndex;
			dropdownDurationFormat.SelectedIndex = 2;
			dropdownWorkFormat.SelectedIndex = 1;
			// Clears every entry, including online paths, which are only re-read from the text
			// boxes when the dashboard is viewed or saved.
			projectPaths.Clear();

			// restore columns
			ArrayList defaultColumns = new ArrayList();
			// The default columns are identified by their localized titles, the same six that
			// RestoreValues selects for a new dashboard.
			defaultColumns.Add(Global.lang.ValueForKey("TASK_NAME"));
			defaultColumns.Add(Global.lang.ValueForKey("TASK_DURATION"));
			defaultColumns.Add(Global.lang.ValueForKey("TASK_START"));
			defaultColumns.Add(Global.lang.ValueForKey("TASK_FINISH"));
			defaultColumns.Add(Global.lang.ValueForKey("TASK_PREDECESSORS"));
			defaultColumns.Add(Global.lang.ValueForKey("TASK_RESOURCE_NAMES"));
			// Both lists are rebuilt from dummyFile so that previously chosen columns return to
			// the left list.
			listboxColumns.Items.Clear();
			listboxColumnsChosen.Items.Clear();
			listboxColumns.Items.AddRange(dummyFile.ColumnsTaskTitle);

			foreach (string column in defaultColumns) {
				// ListBox.FindString returns the first item whose text starts with the given text,
				// ignoring case, or -1. When it finds one, that item moves to the chosen list.
				int index = listboxColumns.FindString(column);
				if (index != -1) {
					listboxColumnsChosen.Items.Add(listboxColumns.Items[index]);
					listboxColumns.Items.RemoveAt(index);
				}
			}
		}
		#endregion

		#region Button Help

		/// <summary>
		/// Opens the link returned by ExternalFunkLinkBuilder.GetLink with the shell's default
		/// handler.
		/// </summary>
		void buttonHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(51));
		}
		#endregion

		#region Button Open from computer

		/// <summary>
		/// Loads a dashboard XML file from disk. The dialog is disposed only when FileOpenDashboard
		/// reports success; otherwise it stays open.
		/// </summary>
		void buttonOpenFromComputer_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = Global.lang.ValueForKey("kDashboard_OpenDashboardFile");
			openFileDialog.Filter = "XML Format (*.xml)|*.xml";
			openFileDialog.FileName = "";
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				if (Global.app.FileOpenDashboard(openFileDialog.FileName)) {
					Dispose();
				}
			}
			// The file dialog is disposed on every path, including Cancel.
			openFileDialog.Dispose();
		}

		#endregion

		#region Button Open from Drive365

		/// <summary>
		/// Loads a dashboard from Drive365. It authenticates first, then lets the user pick a file
		/// in config mode.
		/// </summary>
		void buttonOpenFromDrive365_Click(object sender, EventArgs e)
		{
			if (!Global.app.AuthenticateDrive365(false))
				return;

			Cursor = Cursors.WaitCursor;

			var drive365Consumer = Global.app.Drive365ConsumerInstance;
			using (var projectsExplorer = new ProjectsExplorer(CloudStorage.Microsoft, drive365Consumer, dashboardConfigMode: true)) {
				// Show the dialog just before the WaitCursor is set to false
				Cursor = Cursors.Default;
				projectsExplorer.ShowDialog();

				// Project has been selected
				if (projectsExplorer.DialogResult != DialogResult.OK)
					return;

				if (projectsExplorer.SelectedFile != null) {
					Cursor = Cursors.WaitCursor;
					// The document stream is fetched by Id before the name is checked.
					var stream = drive365Consumer.GetDocument(projectsExplorer.SelectedFile.Id);

					// Only names ending in ".xml" are opened, ignoring case. The stream and name
					// go to FileOpenDashboard, and then the form closes.
					if (projectsExplorer.SelectedFile.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) {
						Global.app.FileOpenDashboard(projectsExplorer.SelectedFile.Name, stream);
						Cursor = Cursors.Default;
						Close();
					}
				}
			}
		}

		#endregion

		#region Button Save to computer

		/// <summary>
		/// Saves the current settings as a dashboard XML file on disk. A read-only licence, or an
		/// empty chosen-column list, stops it before any file dialog appears.
		/// </summary>
		void buttonSaveToComputer_Click(object sender, EventArgs e)
		{
			if (Global.License.IsReadOnly()) {
				// The callback re-runs this same handler with the original arguments, so the check
				// is repeated.
				Global.app.ShowGetStartedDialog(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_NonEvent, true, () => buttonSaveToComputer_Click(sender, e), true);
				return;
			}

			if (listboxColumnsChosen.Items.Count == 0) {
				HMessageBox.Show(Global.lang.ValueForKey("kDashboard_NoColumns"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// An empty name becomes "dashboard". That value is used for both the <Name> element
			// and the suggested file name.
			string dashboardName = textboxName.Text != "" ? textboxName.Text : "dashboard";
			XmlDocument outputXml = getDashboardXmlDocument(dashboardName);
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Title = Global.lang.ValueForKey("kDashboard_SaveDashboardFile");
				saveFileDialog.Filter = "XML Format (*.xml)|*.xml";
				saveFileDialog.FileName = dashboardName;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// XmlDocument.Save writes the file with the encoding named in the declaration
					// that getDashboardXmlDocument builds.
					outputXml.Save(saveFileDialog.FileName);
				}
			}
		}

		#endregion

		#region Button Save to Drive365

		/// <summary>
		/// Saves the dashboard XML to Drive365. It checks the columns first, then authenticates,
		/// then builds the XML in memory before the explorer opens.
		/// </summary>
		void buttonSaveToDrive365_Click(object sender, EventArgs e)
		{
			if (listboxColumnsChosen.Items.Count == 0) {
				HMessageBox.Show(Global.lang.ValueForKey("kDashboard_NoColumns"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (!Global.app.AuthenticateDrive365(false))
				return;

			string dashboardName = textboxName.Text != "" ? textboxName.Text : "dashboard";
			XmlDocument outputXml = getDashboardXmlDocument(dashboardName);
			using (Stream outputXmlStream = new MemoryStream()) {
				// The whole document is written into the memory stream first.
				outputXml.Save(outputXmlStream);

				// Set position of stream to the beginning
				outputXmlStream.Position = 0;

				// The explorer runs in save and config mode, with the dashboard name offered as
				// the default.
				var drive365Consumer = Global.app.Drive365ConsumerInstance;
				ProjectsExplorer projectsExplorer = new ProjectsExplorer(CloudStorage.Microsoft, drive365Consumer, saveMode: true, dashboardConfigMode: true)
															{
																PreferredName = dashboardName
															};

				using (projectsExplorer) {
					projectsExplorer.ShowDialog();

					if (projectsExplorer.DialogResult != DialogResult.OK)
						return;

					if (projectsExplorer.SelectedFile != null) {
						// A chosen existing file is overwritten by its Id.
						drive365Consumer.SaveOverwriteDocument(outputXmlStream, projectsExplorer.SelectedFile.Id, "application/xml");
					} else {
						// Otherwise a new file is created in the chosen folder. ".xml" is added
						// unless it is already there, ignoring case. For example, "plan" becomes
						// "plan.xml" and "Plan.XML" is kept as is.
						var fileName = projectsExplorer.SaveFileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? projectsExplorer.SaveFileName : projectsExplorer.SaveFileName + ".xml";
						drive365Consumer.SaveCreateDocument(outputXmlStream, fileName, "application/xml", projectsExplorer.SaveFolderId);
					}
				}
			} 
		}
		#endregion

		#region getDashboardXMLDocument
		
		/// <summary>
		/// creates a dom xml document starting from gui data of dashboard
		/// and the supplied dashboardname
		/// </summary>
		/// <param name="dashboardName"></param>
		/// <returns></returns>
		XmlDocument getDashboardXmlDocument(string dashboardName)
		{
			// Counts the accepted projects, so that the <Projects> wrapper is written only when at
			// least one exists.
			int numProjects = 0;

			StringBuilder sb = new StringBuilder();
			// The XML is built as text and parsed at the end. The default namespace on the root
			// applies to every child element.
			sb.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" standalone=\"yes\"?>");
			sb.Append("<Dashboard xmlns=\"http://w3.org/TR/html4/\">");
			sb.Append("<Defaults>");
			sb.Append("<Name>");
			// SecurityElement.Escape replaces <, >, &, " and ' with entities, so a name like "A&B"
			// still parses.
			sb.Append(SecurityElement.Escape(dashboardName));
			sb.Append("</Name>");
			sb.Append("<View>");
			// Defaults are stored as list positions, not texts. Reading them back depends on the
			// dropdown items keeping the same order.
			sb.Append(dropdownView.SelectedIndex.ToString());
			sb.Append("</View>");
			sb.Append("<Currency>");
			sb.Append(dropdownCurrency.SelectedIndex.ToString());
			sb.Append("</Currency>");
			sb.Append("<CurrencySymbol>");
			sb.Append(dropdownCurrencySymbol.SelectedIndex.ToString());
			sb.Append("</CurrencySymbol>");
			sb.Append("<DurationFormat>");
			sb.Append(dropdownDurationFormat.SelectedIndex.ToString());
			sb.Append("</DurationFormat>");
			sb.Append("<WorkFormat>");
			sb.Append(dropdownWorkFormat.SelectedIndex.ToString());
			sb.Append("</WorkFormat>");
			sb.Append("<DisplayProjectSummariesOnly>");
			// A bool is written as "True" or "False".
			sb.Append(displayProjectSummariesOnly.Checked);
			sb.Append("</DisplayProjectSummariesOnly>");
			sb.Append("</Defaults>");

			// Getting up-to-date values of online project's paths
			for (int counter = 0; counter < projectsCount; counter++)
			{
				// Re-reads online rows into projectPaths. The same refresh also happens in
				// buttonView_Click.
				HTextBox onlineProjectPath = (HTextBox)panelProjects.Controls["textboxURL" + (counter + 1).ToString()];

				// Hidden URL boxes belong to local or Drive365 rows and are skipped. An empty box
				// leaves any older entry in place.
				if (onlineProjectPath.Visible && !String.IsNullOrEmpty(onlineProjectPath.Text))
				{
					projectPaths[counter] = "type:1path:" + onlineProjectPath.Text;
				}
			}

			// Output of project paths
			foreach (string result in projectPaths.Values)
			{
				if (result != null)
				{
					// Entries are accepted only if they end in ".mpp", ".mpt" or ".mpx", or are
					// type 2. This suffix test is case-sensitive. Entries that are not accepted
					// are left out of the output without any message.
					if (result.EndsWith(".mpp") || result.EndsWith(".mpt") || result.EndsWith(".mpx") || result.StartsWith("type:2"))
					{
						// The wrapper is opened at the first accepted project and closed after the
						// loop only if numProjects is above zero.
						if (numProjects == 0)
						{
							sb.Append("<Projects>");
						}

						numProjects++;
						sb.Append("<Project>");
						sb.Append("<Type>");
						// Character 5 is the digit after "type:". For "type:2path:abc" this gives
						// type 2, and removing 11 characters gives the path "abc".
						int projectType = int.Parse(result[5].ToString());
						string projectPath = result.Remove(0, "type:#path:".Length);
						// Any other digit leaves the <Type> element empty.
						if (projectType == 0 || projectType == 1 || projectType == 2)
						{
							sb.Append(projectType.ToString());
						}
						sb.Append("</Type>");
						sb.Append("<Path>");
						// The path is escaped the same way as the name.
						sb.Append(SecurityElement.Escape(projectPath));
						sb.Append("</Path>");
						sb.Append("</Project>");
					}
				}
			}

			if (numProjects > 0) sb.Append("</Projects>");

			sb.Append("<Columns>");
			// Column IDs are written in the chosen list's order. That list is unsorted, so the
			// order in which columns were added is kept.
			foreach (ColumnTitle column in listboxColumnsChosen.Items)
			{
				int columnID = column.ID;
				sb.Append("<Column>");
				sb.Append(columnID.ToString());
				sb.Append("</Column>");
			}
			sb.Append("</Columns>");

			sb.Append("</Dashboard>");

			XmlDocument doc = new XmlDocument();
			// LoadXml parses the built text into the DOM that both save handlers write out.
			doc.LoadXml(sb.ToString());

			return doc;
		}
		#endregion

		#region Button View

		/// <summary>
		/// Builds an in-memory dashboard MPPFile from the dialog and hands it to
		/// ConstructDashboard. It first requires at least one chosen column and at least one
		/// non-blank project path.
		/// </summary>
		void buttonView_Click(object sender, EventArgs e)
		{
			#region validations

			// Without columns, a warning is shown and nothing is closed.
			if (listboxColumnsChosen.Items.Count == 0) {
				HMessageBox.Show(Global.lang.ValueForKey("kDashboard_NoColumns"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			#endregion

			#region Getting up-to-date values of online project's paths
			
			for (int counter = 0; counter < projectsCount; counter++)
			{
				HTextBox onlineProjectPath = (HTextBox)panelProjects.Controls["textboxURL" + (counter + 1).ToString()];

				// Whitespace-only text is ignored here, whereas the XML builder ignores only empty
				// text.
				if (onlineProjectPath.Visible && !String.IsNullOrWhiteSpace(onlineProjectPath.Text))
				{
					projectPaths[counter] = "type:1path:" + onlineProjectPath.Text;
				}
			}
			
			// If every stored value is blank, the method returns silently with the current file
			// and this dialog untouched.
			if (!projectPaths.Values.Any(filePath => !String.IsNullOrWhiteSpace(filePath))) 
				return;
			
			#endregion

			// close any other dashboard or project
			Global.app.menuFileClose_Click(null, null);
			
			//Variables shared in the "else" block of next foreach
			bool hasInvalidProjects = false;
			
			// create dashboard MPPFile instance
			string instanceName = (textboxName.Text == "") ? "dashboard.mpp" :  textboxName.Text + ".mpp";
			// The instance is named after the textbox plus ".mpp", or "dashboard.mpp" when the
			// name is empty.
			var mpp = new MPPFile(instanceName, 0, Global.lang, Global.app.GetGlobalMPP());
			// The tab name is cut at the first ".mpp". For example, "Q3.mpp" gives "Q3".
			mpp.ProjectHeader.ProjectTab = instanceName.Remove(instanceName.IndexOf(".mpp"));

			// Dashboard specific parameters
			mpp.DashboardProjects = new ArrayList();
			mpp.IsDashboardFile = true;
			// The view is stored as the selected item's display text. RestoreValues finds it back
			// with Items.IndexOf on that text.
			mpp.DefaultViewName = mpp.DefaultViewBottomName = dropdownView.SelectedItem.ToString();
			mpp.WindowSplit = false;
			mpp.ProjectHeader.ShowSummaryTasks = true; //Show summary tasks is always true in a dashboard

			CurrencySettings currencySettings = mpp.CurrencySettings;
			// The symbol and name come from the selected items of the paired dropdowns, which
			// share one index.
			currencySettings.CurrencySymbol = dropdownCurrencySymbol.SelectedItem.ToString();
			currencySettings.setCurrencyName(dropdownCurrency.SelectedItem.ToString());
			mpp.UpdateCurrencyFormat("");
			mpp.DashboardColumns = new ArrayList();

			foreach (ColumnTitle column in listboxColumnsChosen.Items)
			{
				int columnID = column.ID;
				mpp.DashboardColumns.Add(columnID);
			}

			foreach (string result in projectPaths.Values) {
				if (result != null) {
					// Entries that are not Drive365 and lack a project extension (ignoring case)
					// are skipped. One warning is shown after the loop. Valid entries are kept as
					// the full "type:Npath:" string.
					if (!result.StartsWith("type:2") && !result.EndsWith(".mpp", StringComparison.OrdinalIgnoreCase) && !result.EndsWith(".mpt", StringComparison.OrdinalIgnoreCase) && !result.EndsWith(".mpx", StringComparison.OrdinalIgnoreCase)) {
						hasInvalidProjects = true;
					} else {
						mpp.DashboardProjects.Add(result);
					}
				}
			}

			if (hasInvalidProjects)
				HMessageBox.Show(Global.lang.ValueForKey("kDashboard_InvalidProjects"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			// get selected options
			TimeUnitsEnum durationFormat = (TimeUnitsEnum)dropdownDurationFormat.SelectedIndex;
			TimeUnitsEnum workFormat = (TimeUnitsEnum)dropdownWorkFormat.SelectedIndex;
			mpp.Options = new Options();
			mpp.Options.Schedule.WorkTypeUnits = workFormat;
			mpp.Options.Schedule.DurationTypeUnits = durationFormat;
			mpp.Options.Edit.TimeUnits_Days = 2;
			// This flag goes to ConstructDashboard together with mpp and its file name. The dialog
			// is disposed only after that call, so each earlier return leaves it open.
			bool displaySummariesOnly = displayProjectSummariesOnly.Checked;

			// construct the dashboard from data collected
			Global.app.ConstructDashboard(mpp, mpp.mFileName, displaySummariesOnly);

			// close the dialog
			Dispose();
		}
		#endregion

		#region RestoreValues
		/// <summary>
		/// restores the data found when we are in restoring dashboard state
		/// </summary>
		void RestoreValues()
		{
			// The app's current file decides the mode. A dashboard file has its settings replayed;
			// anything else gets only the default columns.
			MPPFile mpp = Global.app.mFile;

			if (mpp != null && mpp.IsDashboardFile)
			{
				// restore the projects
				int projectIndex = 1;

				// The flag keeps the type changes below from removing the entries being stored.
				restoring = true;
				foreach (string result in mpp.DashboardProjects)
				{
					// This splits the type digit and the path exactly as getDashboardXmlDocument
					// does.
					int projectType = int.Parse(result[5].ToString());
					string projectPath = result.Remove(0, "type:#path:".Length);
					// The saved string is stored unchanged under the zero-based row key.
					projectPaths[projectIndex - 1] = result;

					// Rows beyond ten are created on demand. projectsCount starts at 10, so saved
					// project 11 creates row 11, project 12 creates row 12, and so on.
					if (projectIndex > 10)
					{
						buttonAddMoreProjects_Click(null, null);
					}

					// A local entry keeps type index 0 and shows its path in the label.
					if (projectType == 0)
					{
						panelProjects.Controls["labelProject" + projectIndex.ToString()].Text = projectPath;
					}
					else if (projectType == 1)
					{
						((HComboBox)panelProjects.Controls["dropdownProjectType" + projectIndex.ToString()]).SelectedIndex = 1;
						// Changing the index first runs RemoveExistingFile, which shows the URL
						// box. The text is filled in afterwards.
						panelProjects.Controls["textboxURL" + projectIndex.ToString()].Text = projectPath;
					}
					else if (projectType == 2)
					{
						((HComboBox)panelProjects.Controls["dropdownProjectType" + projectIndex.ToString()]).SelectedIndex = 2;
						// For Drive365 the stored value is the file Id, and that Id is what the
						// label shows.
						panelProjects.Controls["labelProject" + projectIndex.ToString()].Text = projectPath;
					}

					projectIndex++;
				}
				restoring = false;

				// restore other values
				displayProjectSummariesOnly.Checked = mpp.DashboardQuickProcessing;

				// Only the first ".mpp" or ".xml" and what follows are removed. For example,
				// "Q3.xml" gives "Q3". Other names are shown whole.
				if (mpp.mFileName.EndsWith(".mpp"))
				{
					textboxName.Text = mpp.mFileName.Remove(mpp.mFileName.IndexOf(".mpp"));
				}
				else if(mpp.mFileName.EndsWith(".xml"))
				{
					textboxName.Text = mpp.mFileName.Remove(mpp.mFileName.IndexOf(".xml"));
				}
				else
				{
					textboxName.Text = mpp.mFileName;
				}

				// If the view text is not found, IndexOf returns -1, which clears the selection
				// before Text is set.
				dropdownView.SelectedIndex = dropdownView.Items.IndexOf(mpp.DefaultViewName);
				dropdownView.Text = mpp.DefaultViewName;
				// The CurrencyName enum value is used as the index into both currency dropdowns,
				// and then the symbol text is applied.
				int currencyIndex = (int)mpp.CurrencySettings.CurrencyName;
				dropdownCurrency.SelectedIndex = currencyIndex;
				dropdownCurrencySymbol.SelectedIndex = currencyIndex;
				dropdownCurrencySymbol.Text = mpp.CurrencySettings.CurrencySymbol;
				// The stored time units are cast back to list indexes, mirroring the casts in
				// buttonView_Click.
				dropdownDurationFormat.SelectedIndex = (int)mpp.Options.Schedule.DurationTypeUnits;
				dropdownWorkFormat.SelectedIndex = (int)mpp.Options.Schedule.WorkTypeUnits;

				if (mpp.DashboardColumns != null)
				{
					foreach (int columnID in mpp.DashboardColumns)
					{
						// The column ID indexes the TASK_COLUMNS titles. The title is then matched
						// by FindString's prefix rule, and the matching columns are moved in saved
						// order.
						string columnText = dummyFile.Column_Titles.TASK_COLUMNS[columnID];
						int index = listboxColumns.FindString(columnText);
						if (index != -1)
						{
							listboxColumnsChosen.Items.Add(listboxColumns.Items[index]);
							listboxColumns.Items.RemoveAt(index);
						}
					}
				}
			}
			else
			{
				// For a basic dashboard, display some default columns
				ArrayList defaultColumns = new ArrayList();
				// A new dashboard starts with the same six default columns that Reset selects.
				defaultColumns.Add(Global.lang.ValueForKey("TASK_NAME"));
				defaultColumns.Add(Global.lang.ValueForKey("TASK_DURATION"));
				defaultColumns.Add(Global.lang.ValueForKey("TASK_START"));
				defaultColumns.Add(Global.lang.ValueForKey("TASK_FINISH"));
				defaultColumns.Add(Global.lang.ValueForKey("TASK_PREDECESSORS"));
				defaultColumns.Add(Global.lang.ValueForKey("TASK_RESOURCE_NAMES"));

				foreach (string column in defaultColumns)
				{
					int index = listboxColumns.FindString(column);
					if (index != -1)
					{
						listboxColumnsChosen.Items.Add(listboxColumns.Items[index]);
						listboxColumns.Items.RemoveAt(index);
					}
				}
			}
		}
		#endregion

		#region OnKeyDown
		/// <summary>
		/// Escape closes the form with Cancel, without a separate cancel button.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Escape and Return are handled only with no modifier keys held. Return runs the View
			// action, including its checks, unless Help has focus; that button is clicked.
			if (Control.ModifierKeys == 0)
			{
				if (keyData == System.Windows.Forms.Keys.Escape)
				{
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					return true;
				}
				else if (keyData == System.Windows.Forms.Keys.Return && this.ActiveControl != buttonHelp)
				{
					this.DialogResult = DialogResult.OK;
					buttonView_Click(this, new EventArgs());
					return true;
				}
			}
			// Other keys, and keys pressed with modifiers, get normal dialog handling such as Tab
			// navigation.
			return base.ProcessDialogKey(keyData);
		}
		#endregion

		#region RemoveExistingFile

		/// <summary>
		/// Receives a row number as text, for example "3". It shows the controls that fit the row's
		/// new type and drops the row's stored path.
		/// </summary>
		void RemoveExistingFile(string targetItemName)
		{
			HComboBox dropdownProjectType = panelProjects.Controls["dropdownProjectType" + targetItemName] as HComboBox;
			// Local and Drive365 rows use Browse and the label. Their URL box is emptied and
			// hidden.
			if (dropdownProjectType.SelectedIndex == 0 || dropdownProjectType.SelectedIndex == 2) {
				panelProjects.Controls["textboxURL" + targetItemName].Text = "";
				panelProjects.Controls["textboxURL" + targetItemName].Visible = false;
				panelProjects.Controls["labelProject" + targetItemName].Visible = true;
				panelProjects.Controls["buttonBrowse" + targetItemName].Visible = true;
			} else if (dropdownProjectType.SelectedIndex == 1) {
				// An online row shows only the URL box. The label is emptied and Browse is hidden.
				panelProjects.Controls["labelProject" + targetItemName].Text = "";
				panelProjects.Controls["labelProject" + targetItemName].Visible = false;
				panelProjects.Controls["buttonBrowse" + targetItemName].Visible = false;
				// The URL box's Top is copied from the Browse button so the box stays on its row's
				// line.
				panelProjects.Controls["textboxURL" + targetItemName].Top = panelProjects.Controls["buttonBrowse" + targetItemName].Top;
				panelProjects.Controls["textboxURL" + targetItemName].Visible = true;
			}

			// For example, row "3" maps to key 2. The entry stays while RestoreValues is filling
			// rows.
			int projectIndex = int.Parse(targetItemName) - 1;
			if (!restoring && projectPaths.ContainsKey(projectIndex)) {
				projectPaths.Remove(projectIndex);
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// All type dropdowns use this handler. The row number follows the prefix, for example
		/// "dropdownProjectType7" gives "7".
		/// </summary>
		private void dropdownProjectType_SelectedIndexChanged(object sender, EventArgs e)
		{
			//obtain useful controls
			HComboBox targetProjectType = (HComboBox)sender;
			string targetItemName = (sender as Control).Name;
			int resultIndexType = targetItemName.IndexOf("dropdownProjectType");
			string keyIndex = (resultIndexType < 0) ? targetItemName : targetItemName.Remove(resultIndexType, "dropdownProjectType".Length);
			RemoveExistingFile(keyIndex);
		}

		/// <summary>
		/// Column selection applies only to index 0. For other views, both lists are unselected and
		/// disabled, but the chosen columns are kept and still saved.
		/// </summary>
		void dropdownView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.dropdownView.SelectedIndex.ToString() == "0") // Task Sheet
			{
				this.listboxColumns.Enabled = true;
				this.listboxColumnsChosen.Enabled = true;
			}
			else
			{
				this.listboxColumns.ClearSelected();
				this.listboxColumnsChosen.ClearSelected();

				this.listboxColumns.Enabled = false;
				this.listboxColumnsChosen.Enabled = false;
			}
		}
		/// <summary>
		/// Keeps the symbol dropdown at the currency's index. The count check covers the first
		/// selection made in InitializeComponent, which happens before the symbol items exist.
		/// </summary>
		void dropdownCurrency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.dropdownCurrencySymbol.Items.Count == 0) return;

			this.dropdownCurrencySymbol.SelectedIndex = this.dropdownCurrency.SelectedIndex;
		}
		/// <summary>
		/// Takes the currency dictionary's values as the symbol list. This must run before
		/// InitializeComponent adds them.
		/// </summary>
		void SetValues()
		{
			Dictionary<string, string> currencies = CurrencySettings.GetCurrenciesDictionary();
			this.m_CurrencyNamesArray = currencies.Values.ToArray<string>();
		}

		/// <summary>
		/// Moves the selected title to the chosen list. It is appended at the end, which sets the
		/// column order used later.
		/// </summary>
		void addHButton_Click(object sender, EventArgs e)
		{
			if (this.listboxColumns.SelectedItem != null)
			{
				this.listboxColumnsChosen.Items.Add(this.listboxColumns.SelectedItem);
				this.listboxColumns.Items.Remove(this.listboxColumns.SelectedItem);
				this.listboxColumns.ClearSelected();
			}
		}

		/// <summary>
		/// Moves a chosen title back. The left list is Sorted, so the title returns to its text
		/// position.
		/// </summary>
		void removeHButton_Click(object sender, EventArgs e)
		{
			if (this.listboxColumnsChosen.SelectedItem != null)
			{
				this.listboxColumns.Items.Add(this.listboxColumnsChosen.SelectedItem);
				this.listboxColumnsChosen.Items.Remove(this.listboxColumnsChosen.SelectedItem);
				this.listboxColumnsChosen.ClearSelected();
			}
		}
		/// <summary>
		/// Loads every localized caption by key from FENVEVEXDictionary, except the title, which
		/// comes from ValueForKey. Must run before InitializeComponent.
		/// </summary>
		void SetLanguageHLabels()
		{
			Lang l = Global.lang;
			localHLabel = l.FENVEVEXDictionary["kDashboard_Local"].ToString();
			onlineHLabel = l.FENVEVEXDictionary["kDashboard_Online"].ToString();
			browseHLabel = l.FENVEVEXDictionary["kDashboard_Browse"].ToString();
			displayProjectSummariesOnlyHLabel = l.FENVEVEXDictionary["kDashboard_ProjectSummariesOnly"].ToString();
			selectProjectsHLabel = l.FENVEVEXDictionary["kDashboard_SelectProjects"].ToString();
			addMoreProjectsHLabel = l.FENVEVEXDictionary["kDashboard_AddMoreProjects"].ToString();
			selectDefaultslabel = l.FENVEVEXDictionary["kDashboard_SelectDefaults"].ToString();
			nameHLabel = l.FENVEVEXDictionary["kDashboard_Name"].ToString();
			viewHLabel = l.FENVEVEXDictionary["kDashboard_View"].ToString();
			currencyHLabel = l.FENVEVEXDictionary["kDashboard_Currency"].ToString();
			currencySymbolHLabel = l.FENVEVEXDictionary["kDashboard_CurrencySymbol"].ToString();
			durationFormatHLabel = l.FENVEVEXDictionary["kDashboard_DurationFormat"].ToString();
			titleHLabel = l.ValueForKey("kDashboard_NewDashboard");
			openFromComputerHLabel = l.FENVEVEXDictionary["kDashboard_OpenFile"].ToString();
			openFromDrive365HLabel = l.FENVEVEXDictionary["kDashboard_OpenFileDrive365"].ToString();
			dashboardViewHLabel = l.FENVEVEXDictionary["kDashboard_ViewFile"].ToString();
			saveToComputerHLabel = l.FENVEVEXDictionary["kDashboard_SaveFile"].ToString();
			saveToDrive365HLabel = l.FENVEVEXDictionary["kDashboard_SaveFileDrive365"].ToString();
			resetHLabel = l.FENVEVEXDictionary["kDashboard_ResetFields"].ToString();
			helpHLabel = l.FENVEVEXDictionary["kHelp"].ToString();
			minutesHLabel = l.FENVEVEXDictionary["kFRMTimescale_Minutes"].ToString();
			hoursHLabel = l.FENVEVEXDictionary["kFRMTimescale_Hours"].ToString();
			daysHLabel = l.FENVEVEXDictionary["kFRMTimescale_Days"].ToString();
			weeksHLabel = l.FENVEVEXDictionary["kFRMTimescale_Weeks"].ToString();
			monthsHLabel = l.FENVEVEXDictionary["kFRMTimescale_Months"].ToString();
			columnsHLabel = l.FENVEVEXDictionary["kDashboard_DashboardColumns"].ToString();
			workFormatHLabel = l.FENVEVEXDictionary["kDashboard_WorkFormat"].ToString();
			allColumnsHLabel = Global.lang.FENVEVEXDictionary["kDashboard_AllColumns"].ToString();
			taskSheetHLabel = l.FENVEVEXDictionary["kView_Task_Sheet"].ToString();
			ganttChartHLabel = l.FENVEVEXDictionary["kView_Gantt_Chart"].ToString();
			trackingGanttHLabel = l.FENVEVEXDictionary["kView_Tracking_Gantt"].ToString();
			taskUsageHLabel = l.FENVEVEXDictionary["kView_Task_Usage"].ToString();
			calendarHLabel = l.FENVEVEXDictionary["kView_Calendar"].ToString();
			resourceSheetHLabel = l.FENVEVEXDictionary["kView_Resource_Sheet"].ToString();
			resourceUsageHLabel = l.FENVEVEXDictionary["kView_Resource_Usage"].ToString();
			resourceGraphHLabel = l.FENVEVEXDictionary["kView_Resource_Graph"].ToString();
			teamPlannerHLabel = l.FENVEVEXDictionary["kView_Team_Planner"].ToString();
			networkDiagramHLabel = l.FENVEVEXDictionary["kView_Network_Diagram"].ToString();
		}
	}
}
