/*
 * Wraps the global holidays grid together with a delete button. It passes column widths and the
 * holiday list through to the grid, and reads the edited list back from it. Initialize gives the
 * grid its data and editability, and both validation methods check the rows the grid currently
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UPSClient_PCL;
using Velvario.GlobalTemplate.Standard;
using UPSClient_PCL.Models.TemplateOptions;

namespace Velvario.GalraLix.src.Controls.Unify.GlobalSettings {
	public partial class GlobalHolidaysPanel : UserControl {
		public GlobalHolidaysPanel() {
			InitializeComponent();
		}

        public int FirstColumnWidth {
            set { this.gridPanelGlobalHolidays.FirstColumnWidth = value; }
        }

        public int NameColumnWidth {
            set { this.gridPanelGlobalHolidays.NameColumnWidth = value; } 
        }

        public int StartColumnWidth {
            set { this.gridPanelGlobalHolidays.StartColumnWidth = value; }
        }

        public int FinishColumnWidth {
            set { this.gridPanelGlobalHolidays.FinishColumnWidth = value; }
        }

        public int YearlyColumnWidth {
            set { this.gridPanelGlobalHolidays.YearlyColumnWidth = value; }
        }

        public void Initialize(List<Holiday> holidays, bool isEditable) {
            this.btnDelete.Text = Global.app.Lang.ValueForKey("kGlobalSettings_Delete");
            // The delete button follows isEditable here; SetDeleteButtonState can change it later
            // without touching the grid.
            btnDelete.Enabled = isEditable;
            this.gridPanelGlobalHolidays.Initialize(holidays, isEditable);
        }

        public List<Holiday> GetResult() {
            return this.gridPanelGlobalHolidays.GetHolidays();
        }

        internal bool ValidateStartBeforeFinish() {
            // Delegates to the shared template check, run over the current grid rows.
            return Velvario.GlobalTemplate.Standard.Global.StartDatesAreBeforeFinishDates(gridPanelGlobalHolidays.GetHolidays());
		}

		/// <summary>
		/// Returns true only when no two holidays overlap, by inverting the result of
		/// IsOverlapping.
		/// </summary>
		public bool ValidateResult() {
            // check if there is any overlapping holidays
            return Velvario.GlobalTemplate.Standard.Global.IsOverlapping(gridPanelGlobalHolidays.GetHolidays()) == false;                
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            // The grid decides which row is removed.
            this.gridPanelGlobalHolidays.DeleteRow();
        }

        /// <summary>
        /// The default argument enables the button, so a call with no argument turns it on.
        /// </summary>
        public void SetDeleteButtonState(bool enabled = true) {
            this.btnDelete.Enabled = enabled;
        }
    }
}
