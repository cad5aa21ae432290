/*
 * The data source creates the header and the row views, fills each row by index, and reports data
 * changes, loading state and errors through events. Rows are placed by hand at a fixed height
 * inside a scrolling panel, reused across rebuilds, and colored to mark the one selected row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor.Unify.List
{
	/// <summary>
	/// Scrolling list of rows under a header, both made by the DataSource: one row per item, each
	/// RowHeight high. A click selects a row; a double click calls OnItemDoubleClicked.
	/// </summary>
	public class ListControl : UserControl
	{
		private static readonly Color SelectedRowColor = HUtils.ButtonHoverBackroundColor;
		private readonly List<AbstractRow> m_Rows = new List<AbstractRow>();
		private readonly Panel m_RowsPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
		private AbstractDataSource m_DataSource;
		private AbstractHeaderRow m_Header;

		public int RowHeight { get; set; } = 42;

		/// <summary>
		/// -1 means no row is selected.
		/// </summary>
		public int SelectedRowIndex { get; private set; } = -1;

		public ListControl()
		{
			BackColor = Color.White;
			Controls.Add(m_RowsPanel);
		}

		public AbstractDataSource DataSource
		{
			get => m_DataSource;
			set
			{
				// Handlers come off the old source first, so it can no longer rebuild this list.
				if (m_DataSource != null)
				{
					m_DataSource.OnDataChanged -= DataSource_OnDataChanged;
					m_DataSource.OnStateChanged -= DataSource_OnStateChanged;
					m_DataSource.OnError -= DataSource_OnError;
				}
				m_DataSource = value;
				// The header came from the old source, so it is disposed and the new source makes
				// a fresh one.
				if (m_Header != null)
				{
					Controls.Remove(m_Header);
					m_Header.Dispose();
					m_Header = null;
				}
				if (m_DataSource != null)
				{
					m_DataSource.OnDataChanged += DataSource_OnDataChanged;
					m_DataSource.OnStateChanged += DataSource_OnStateChanged;
					m_DataSource.OnError += DataSource_OnError;
					m_Header = m_DataSource.OnCreateHeaderView();
					m_Header.Dock = DockStyle.Top;
					Controls.Add(m_Header);
				}
				// Runs even for a null source, which drops every row.
				RebuildRows();
			}
		}

		protected virtual void OnItemDoubleClicked(int rowIndex, MouseEventArgs args)
		{
		}

		private void DataSource_OnDataChanged(object sender, EventArgs e)
		{
			RebuildRows();
		}

		private void DataSource_OnStateChanged(object sender, DataSourceStates state)
		{
			// The wait cursor shows only while the source reports Loading.
			UseWaitCursor = state == DataSourceStates.Loading;
		}

		private void DataSource_OnError(object sender, string message)
		{
			HMessageBox.Show(message, FindForm()?.Text ?? "", MessageBoxButtons.OK, MessageBoxIcon.Error, this);
		}

		/// <summary>
		/// Row views are kept and rebound; only the missing ones are created.
		/// </summary>
		private void RebuildRows()
		{
			int count = m_DataSource?.ItemsCount ?? 0;
			m_RowsPanel.SuspendLayout();
			// Extra rows are removed from the end, so rows 0 to count-1 keep their views.
			while (m_Rows.Count > count)
			{
				var last = m_Rows[m_Rows.Count - 1];
				m_Rows.RemoveAt(m_Rows.Count - 1);
				m_RowsPanel.Controls.Remove(last);
				last.Dispose();
			}
			for (int i = 0; i < count; i++)
			{
				// Rows are appended in index order, so a new view is needed exactly when i reaches
				// the list length.
				if (i == m_Rows.Count)
				{
					var row = m_DataSource.OnCreateRowView();
					row.AutoSize = false;
					HookMouse(row, row);
					m_Rows.Add(row);
					m_RowsPanel.Controls.Add(row);
				}
				// AutoScrollPosition.Y is 0 or negative, so rows line up with the scrolled
				// content. With RowHeight 42 and the panel scrolled 100 pixels, row 3 sits at 126
				// - 100 = 26.
				m_Rows[i].SetBounds(0, i * RowHeight + m_RowsPanel.AutoScrollPosition.Y, m_RowsPanel.ClientSize.Width, RowHeight);
				m_DataSource.BindRow(m_Rows[i], i);
			}
			// A selection past the new end is cleared.
			if (SelectedRowIndex >= count)
			{
				SelectedRowIndex = -1;
			}
			PaintSelection();
			m_RowsPanel.ResumeLayout();
		}

		private void HookMouse(Control control, AbstractRow row)
		{
			// The index is looked up when the click happens, not captured here. Children, as they
			// exist when the row is made, are hooked too, so a click on them selects the row.
			control.MouseClick += (s, e) => SelectRow(m_Rows.IndexOf(row));
			control.MouseDoubleClick += (s, e) => OnItemDoubleClicked(m_Rows.IndexOf(row), e);
			foreach (Control child in control.Controls)
			{
				HookMouse(child, row);
			}
		}

		private void SelectRow(int index)
		{
			SelectedRowIndex = index;
			PaintSelection();
		}

		private void PaintSelection()
		{
			for (int i = 0; i < m_Rows.Count; i++)
			{
				m_Rows[i].BackColor = i == SelectedRowIndex ? SelectedRowColor : Color.White;
			}
		}

		/// <summary>
		/// Only widths follow a resize; vertical positions are set by RebuildRows.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			foreach (var row in m_Rows)
			{
				row.Width = m_RowsPanel.ClientSize.Width;
			}
		}
	}
}
