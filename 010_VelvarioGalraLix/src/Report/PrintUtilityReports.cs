/*
 * Prints and previews tabular task reports for a loaded project file, with one row per task and,
 * for some reports, a nested table of that task's resource assignments. The constructor picks a
 * Report subclass from the requested ReportTypes value, fills it with tasks, measures it and wires
 * a PrintDocument whose PrintPage handler lays one page at a time. Each page asks the report to
 * draw its body below a fixed header band, then draws the header and a centred page number. The
 * report keeps its own paging cursor (StartPoint), which BeginPrint rewinds to the saved start so
 * preview and print runs each begin at the top-left. PrintPreview must be called after
 * construction succeeded; it copies page setup from the shared AdvancedPrintSettings into the
 * document before showing the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
using Velvario.Print;
using TalvaDor;
using System.Collections;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.GalraLix.Utils;
using Velvario.GalraLix.Report;

namespace Velvario.GalraLix.Report
{
	/// <summary>
	/// Builds the report and its PrintDocument in the constructor; if the report is missing or
	/// empty, it shows a message and never creates the document or reads the page settings.
	/// </summary>
	public class PrintUtilityReports : IDisposable
	{
		/// <summary>
		/// Pins a global memory handle and returns a pointer to it; used only to read the printer's
		/// DEVMODE block in PrintPreview.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
		static extern IntPtr GlobalLock(IntPtr hMem);

		/// <summary>
		/// Managed layout of the Win32 DEVMODE structure, read from the printer's devmode handle so
		/// that PrintPreview can recover the real size of a custom paper.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		internal struct DEVMODE
		{
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmDeviceName;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
			public short dmSpecVersion;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
			public short dmDriverVersion;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
			public short dmSize;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
			public short dmDriverExtra;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmFields;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmOrientation;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmPaperSize;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmPaperLength;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmPaperWidth;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmScale;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmCopies;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmDefaultSource;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmPrintQuality;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmColor;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmDuplex;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmYResolution;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmTTOption;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)]
			public short dmCollate;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmFormName;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
			public short dmLogPixels;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmBitsPerPel;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmPelsWidth;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmPelsHeight;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmNup;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmDisplayFrequency;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmICMMethod;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmICMIntent;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmMediaType;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmDitherType;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmReserved1;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
			public int dmReserved2;
		}

		/// <summary>
		/// Selects which page geometry PrintPage uses: Print takes the visible clip plus margins
		/// from the advanced settings, and PrintPreview takes the event's MarginBounds.
		/// </summary>
		public enum PrintType
		{
			Print = 0,
			PrintPreview = 1
		}

		/// <summary>
		/// Default English text for the no-data box; SetLanguage replaces it with the dictionary
		/// entry for any other language.
		/// </summary>
		private string mMessageNoPrint = "There is no data for you to print.\n\nMost likely, the filter applied to your view or report does not display any tasks or\nresources. Velvario Project Viewer does not print views or reports on which no tasks\nor resources are displayed.";

		/// <summary>
		/// Print controller wrapped by PrintControllerWithStatusDialog, so that it can adjust the
		/// document right before output starts.
		/// </summary>
		public class UController : StandardPrintController
		{
			PrintUtilityReports obj;

			public UController(PrintUtilityReports p)
			{
				obj = p;
			}

			/// <summary>
			/// On the first run that starts while the mode is still PrintPreview, it copies printer
			/// and page settings from the advanced settings into the document and switches to
			/// Print. Later PrintPage calls then take the Print branch, and the mode stays Print
			/// until PrintPreview() sets it back.
			/// </summary>
			public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
			{
				if (obj.mPrintType == PrintType.PrintPreview)
				{
					document.PrinterSettings = obj.mAPS.GetPrinterSettings();
					document.DefaultPageSettings = obj.mAPS.GetPrinterSettings().DefaultPageSettings;
					obj.mPrintType = PrintType.Print;
				}
				base.OnStartPrint(document, e);
			}
		}

		/// <summary>
		/// Report cursor captured right after DrawStart; BeginPrint restores it so every print or
		/// preview run restarts at the first page.
		/// </summary>
		private Point savePoint;
		private AdvancedPrintSettings mAPS;
		/// <summary>
		/// Starts as PrintPreview, so the controller copies the printer settings on the first run
		/// that goes through it.
		/// </summary>
		private PrintType mPrintType = PrintType.PrintPreview;
		private ReportTypes ReportType;
		private PrintDocument mPrintDoc;
		/// <summary>
		/// 1-based number of the page being drawn; BeginPrint resets it to 0 and PrintPage
		/// increments it before drawing.
		/// </summary>
		private int mPageNumber;
		private ArrayList Tasks = new ArrayList();
		private PageSettings mPageSettings = new PageSettings();
		private PrinterSettings mPrinterSettings = new PrinterSettings();

		[NonSerialized]
		private MainSolo hpvui;
		public Report report;

		/// <summary>
		/// Base report: a grid of column headers whose total pixel size is paged across and down
		/// the printable area by moving StartPoint. Subclasses provide the rows through Fill,
		/// ComputeSize and Draw.
		/// </summary>
		public class Report
		{
			public ValdeTra.Mpp.MPPFile mFile;
			public string Name = "Report";
			public System.Windows.Forms.ColumnHeader[] ColumnHeaders;
			public System.Windows.Forms.ColumnHeader[] ColumnHeadersRes;
			/// <summary>
			/// Height of the title band shared by every report; PrintPage also subtracts it from
			/// the page to get the body area, so both must agree.
			/// </summary>
			public static int HeaderHeight = 65;
			protected Size _SizePixels = new Size(0, 0);
			public Point StartPoint = new Point(0, 0);
			public Point OldStartPoint = new Point(0, 0);

			/// <summary>
			/// Row heights used for vertical paging; the base report treats itself as a single
			/// block of its full height.
			/// </summary>
			public virtual int[] Heights()
			{
				return new int[] { SizePixels.Height };
			}

			public Report(MPPFile mFile)
			{
				this.mFile = mFile;
			}

			public Size SizePixels
			{
				get { return _SizePixels; }
			}

			/// <summary>
			/// Width is the sum of the column widths, for example 50+300+6×70 = 770 for the
			/// top-level task report. The base height stays 0, and TaskBasedReport adds the row
			/// heights.
			/// </summary>
			public virtual void ComputeSize()
			{
				_SizePixels.Width = 0;
				for (int i = 0; i < ColumnHeaders.Length; i++)
				{
					_SizePixels.Width += ColumnHeaders[i].Width;
				}
			}

			/// <summary>
			/// Rewinds the cursor to the origin and remeasures; it must run after Fill, because the
			/// measured height depends on the rows Fill added.
			/// </summary>
			public virtual void DrawStart()
			{
				StartPoint = new Point(0, 0);
				ComputeSize();
			}

			/// <summary>
			/// Area still left to draw from the cursor, capped at the page size. With a width of
			/// 770, X at 500 and a 500-wide page, the width is min(500, 270) = 270.
			/// </summary>
			public Size SizeLeft(Size PageSize)
			{
				return new Size(Math.Min(PageSize.Width, SizePixels.Width - StartPoint.X), Math.Min(PageSize.Height, SizePixels.Height - StartPoint.Y));
			}

			/// <summary>
			/// Advances the cursor one page to the right, and wraps to the next band when it passes
			/// the report width. With width 770 and page width 500: X 0→500 is not the last
			/// horizontal page, and 500→1000 wraps X to 0 and adds the page height to Y.
			/// OldStartPoint keeps the position of the page just drawn for DrawHeader.
			/// </summary>
			public void NextStartPoint(Size PageSize, out bool LastLine, out bool LastHorizontalPage)
			{
				OldStartPoint = new Point(StartPoint.X, StartPoint.Y);
				StartPoint.X += PageSize.Width;
				if (StartPoint.X >= SizePixels.Width)
				{
					StartPoint.X = 0;
					StartPoint.Y += PageSize.Height;
					LastHorizontalPage = true;
				}
				else
					LastHorizontalPage = false;
				// The last band is reached once Y has moved past the full report height; checked
				// after any wrap.
				LastLine = StartPoint.Y >= SizePixels.Height;
			}

			/// <summary>
			/// Draws the report outline shifted by the cursor, then moves the cursor to the next
			/// page. It returns true while pages remain, and false only when this page both wrapped
			/// horizontally and reached the bottom.
			/// </summary>
			public virtual bool Draw(Graphics g, Rectangle Where)
			{
				g.DrawRectangle(Pens.DarkGray, -StartPoint.X + Where.X, -StartPoint.Y + Where.Y, _SizePixels.Width, _SizePixels.Height);

				bool Last, Last2;
				NextStartPoint(Where.Size, out Last, out Last2);
				return !(Last && Last2);
			}

			/// <summary>
			/// Draws the title band and column captions for the page that Draw has just produced.
			/// It positions everything from OldStartPoint, because Draw has already moved
			/// StartPoint on to the next page; PrintPage therefore calls Draw first.
			/// </summary>
			public virtual int DrawHeader(Graphics g, Rectangle Where)
			{
				Font F = Util.FontForHeight(g, 20, 100, true);

				int Width = 0;
				string s = Util.StringToFit(mFile.ProjectHeader.ProjectTab, F, Where.Size.Width, g, out Width);

				// Centres the project title on the whole report width, not on the page, and shifts
				// it by the page's horizontal offset, so it appears on the page that holds the
				// report's centre.
				Point pt = new Point(SizePixels.Width / 2 - Width / 2, 0);
				pt.Offset(Where.Left, Where.Top);
				pt.Offset(-OldStartPoint.X, 0);


				Point LL = new Point(Where.Left, Where.Top);
				LL.Offset(-OldStartPoint.X, 0);

				int HeaderWidth = 0;
				for (int i = 0; i < ColumnHeaders.Length; i++)
				{
					HeaderWidth += ColumnHeaders[i].Width;
				}

				g.FillRectangle(Brushes.White, LL.X, LL.Y, HeaderWidth, HeaderHeight);
				g.DrawRectangle(Pens.Black, LL.X, LL.Y, HeaderWidth, HeaderHeight);
				g.DrawString(s, F, Brushes.Black, pt);
				F.Dispose();

				F = Util.FontForHeight(g, 18, 100, false);

				// Second line of the band: report name, localized "as of" text and today's long
				// date, centred the same way 15 pixels lower.
				s = Util.StringToFit(Name + mFile.Lang.ValueForKey("kReports_AsOf") + DateTime.Now.ToLongDateString(), F, Where.Size.Width, g, out Width);
				g.DrawString(s, F, Brushes.Black, SizePixels.Width / 2 - Width / 2 + Where.Left - OldStartPoint.X, Where.Top + 15);

				// The column captions sit 40 pixels below the top of the band, and each column
				// advances by its own width.
				LL.Offset(0, 40);
				HeaderWidth = 0;
				for (int i = 0; i < ColumnHeaders.Length; i++)
				{
					Point LL2 = new Point(LL.X, LL.Y);
					HeaderWidth += ColumnHeaders[i].Width;
					g.DrawString(ColumnHeaders[i].Text, F, Brushes.Black, LL2);
					LL.Offset(ColumnHeaders[i].Width, 0);
					g.DrawLine(i % 2 == 0 ? Pens.Black : Pens.Black, LL2, LL);
				}

				F.Dispose();

				return HeaderHeight;
			}

			public virtual void Fill()
			{
			}

			public virtual bool IsEmpty()
			{
				return true;
			}
		}

		/// <summary>
		/// Only the four CurentActivities/Overview subtypes handled in the constructor get a
		/// report; the other values leave it null, which leads to the no-data message.
		/// </summary>
		public enum ReportTypes
		{
			NotImplemented,
			Overview,
			Overview_TopLevelTasks,
			CurentActivities,
			CurentActivities_UnstartedTasks,
			CurentActivities_TasksInProgress,
			CurentActivities_CompletedTasks
		}

		/// <summary>
		/// Any exception in construction goes to the error dialog and leaves the object without a
		/// print document. PrintPreview then exits early only if report is null or empty.
		/// </summary>
		public PrintUtilityReports(MainSolo hpvui, ReportTypes ReportType)
		{
			try
			{
				// Localizes the no-data text first, so it is ready if the message box is shown
				// below.
				SetLanguage(false);

				this.ReportType = ReportType;

				// The project file is required: every report reads its tasks and header from it.
				if (hpvui == null || hpvui.mFile == null)
					throw new Exception("mfile null");

				switch (ReportType)
				{
					case ReportTypes.Overview_TopLevelTasks:
						report = new Report_Overview_TopLevelTasks(hpvui.mFile);
						break;
					case ReportTypes.CurentActivities_UnstartedTasks:
						report = new Report_CurentActivities_UnstartedTasks(hpvui.mFile);
						break;
					case ReportTypes.CurentActivities_TasksInProgress:
						report = new Report_CurentActivities_TasksInProgress(hpvui.mFile);
						break;
					case ReportTypes.CurentActivities_CompletedTasks:
						report = new Report_CurentActivities_CompletedTasks(hpvui.mFile);
						break;
				}

				// Failures in Fill or DrawStart are reported one by one and do not stop
				// construction; a failed Fill usually leaves the report empty and leads to the
				// no-data message.
				if (report != null)
				{
					try { report.Fill(); }
					catch (Exception e) { Solo.ErrorDialog("PrintUtilityReports", "report.Fill()", e); }

					try { report.DrawStart(); }
					catch (Exception e) { Solo.ErrorDialog("PrintUtilityReports", "report.DrawStart()", e); }
				}

				// With nothing to print, it returns before the document and settings are created;
				// PrintPreview checks the same condition.
				if (report == null || report.IsEmpty())
				{
					TalvaDor.HMessageBox.Show(mMessageNoPrint, Global.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation, (Control)null, (Dictionary<string, string>)null);
					return;
				}

				// Keeps the cursor after DrawStart, which is the origin, so BeginPrint can rewind
				// to it.
				savePoint = new Point(report.StartPoint.X, report.StartPoint.Y);

				mPageSettings = new PageSettings();
				mPrinterSettings = new PrinterSettings();

				this.hpvui = hpvui;

				// Each event handler shares this object's report cursor and page counter, so only
				// one run at a time can use the document.
				mPrintDoc = new PrintDocument();
				mPrintDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
				mPrintDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
				mPrintDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

				// The custom controller runs inside the status-dialog controller, so the progress
				// box still appears while OnStartPrint swaps in the settings.
				UController c = new UController(this);
				mPrintDoc.PrintController = new PrintControllerWithStatusDialog(c);

				mAPS = Global.app.ReportsPageSettings;
			}
			catch (Exception e)
			{
				Solo.ErrorDialog("PrintUtilityReports", "PrintUtilityReports:1", e);
			}
		}

		/// <summary>
		/// Runs before each preview or print pass: it resets numbering and moves the report back to
		/// its saved start, otherwise a second run would begin where the last one stopped.
		/// </summary>
		void printDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			mPageNumber = 0;
			report.StartPoint = new Point(savePoint.X, savePoint.Y);
		}

		/// <summary>
		/// Lays out one physical page: the body under the header band, then the header, then the
		/// page number in the bottom margin. HasMorePages comes from report.Draw, and it stays
		/// false if drawing throws, which ends the run after the error dialog.
		/// </summary>
		void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				System.Threading.Thread.Sleep(10);

				mPageNumber++;

				e.HasMorePages = false;


				Graphics g = e.Graphics;
				g.Clear(Color.White);
				Rectangle PageRect;
				RectangleF PageBounds;
				// When printing, it builds the printable rectangle from the visible clip minus the
				// margins of the advanced settings; for example a clip of 0,0,850,1100 with 50 on
				// each side gives 50,50,750,1000.
				if (mPrintType == PrintType.Print)
				{
					PageBounds = e.Graphics.VisibleClipBounds;
					RectangleF clip = e.Graphics.VisibleClipBounds;
					System.Drawing.Printing.Margins m;
					m = mAPS.GetMargins();
					PageRect = new Rectangle((int)clip.X + m.Left, (int)clip.Y + m.Top, (int)clip.Width - m.Left - m.Right, (int)clip.Height - m.Top - m.Bottom);
				}
				else
				{
					// In preview the margins were already set in DefaultPageSettings, so
					// MarginBounds gives the printable rectangle.
					PageBounds = e.PageBounds;
					PageRect = new Rectangle(e.MarginBounds.Location, e.MarginBounds.Size);
				}

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				Rectangle mr = PageRect;
				// Saves the clip from before the page clip is applied and restores it before the
				// page number is drawn, so the number can appear outside the margins.
				RectangleF saveclip = g.ClipBounds;
				g.SetClip(mr);

				g.DrawRectangle(Pens.DarkGray, PageRect);

				if (report != null)
				{
					System.Drawing.RectangleF currentclip = g.ClipBounds;
					// The body is clipped to the area below the HeaderHeight band, so rows cannot
					// spill into the title.
					g.SetClip(new RectangleF(mr.Left, mr.Top + Report.HeaderHeight, mr.Width, mr.Height - Report.HeaderHeight));
					// Draw moves the report cursor, so it must come before DrawHeader, which reads
					// the previous position from OldStartPoint.
					e.HasMorePages = report.Draw(g, new Rectangle(mr.Left, mr.Top + Report.HeaderHeight, mr.Width, mr.Height - Report.HeaderHeight));
					g.SetClip(mr);
					// The header gets the full page rectangle as its clip and is painted last,
					// over anything drawn at the top.
					report.DrawHeader(g, mr);
					g.SetClip(currentclip);
				}

				g.SetClip(saveclip);

				Brush br = new SolidBrush(Color.Black);
				string page = mPageNumber.ToString(System.Globalization.NumberFormatInfo.CurrentInfo);
				Font f = new Font(FontFamily.GenericSansSerif, 10f);

				SizeF pgsz = g.MeasureString(page, f);
				// Centres the number horizontally on the page and places it one fifth of the way
				// into the bottom margin. With PageRect.Bottom 1000 and PageBounds.Bottom 1100 the
				// centre lies at y = 1020, and the text is then shifted up and left by half its
				// size.
				PointF pgpt = new PointF(PageBounds.Width / 2f, PageRect.Bottom + (PageBounds.Bottom - PageRect.Bottom) / 5f);
				PointF pgpt2 = new PointF(pgpt.X - pgsz.Width / 2, pgpt.Y - pgsz.Height / 2);
				g.DrawString(page, f, br, pgpt2);
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog("PrintUtility", "printDoc_PrintPage", ex);
			}
		}

		void printDoc_EndPrint(object sender, PrintEventArgs e)
		{
		}

		/// <summary>
		/// Applies the advanced page setup to the document and shows a full-screen modal preview;
		/// it sets the mode to PrintPreview, so printing from the preview goes through the
		/// controller's settings swap.
		/// </summary>
		public void PrintPreview()
		{
			// Returns at once when the constructor stopped at the no-data case, in which case
			// mPrintDoc and mAPS were never set.
			if (report == null || report.IsEmpty())
			{
				return;
			}
			try
			{
				PageSettings mPS = mAPS.GetPrinterSettings().DefaultPageSettings;
				mPrintType = PrintType.PrintPreview;
				PrintPreviewDialog mPPD = new PrintPreviewDialog();
				mPPD.Document = mPrintDoc;
				// A custom paper reported with width 0 has no usable size in PageSettings, so the
				// size is read from the printer's DEVMODE.
				if (mPS.PaperSize.Kind == PaperKind.Custom && mPS.PaperSize.Width == 0)
				{
					PageSettings mPS1 = mPS;
					IntPtr hdevmode = mPS1.PrinterSettings.GetHdevmode();
					DEVMODE DevMode = (DEVMODE)System.Runtime.InteropServices.Marshal.PtrToStructure(
							GlobalLock(hdevmode),
							typeof(DEVMODE));
					// DEVMODE paper sizes are in tenths of a millimetre and PaperSize wants
					// hundredths of an inch, hence the division by 2.54: a width of 2100 becomes
					// 827.
					mPS1.PaperSize = new PaperSize(mPS1.PaperSize.PaperName, (int)Math.Round(DevMode.dmPaperWidth / 2.54), (int)Math.Round(DevMode.dmPaperLength / 2.54));
					mPS1.Margins = mAPS.GetMargins();
					mPPD.Document.DefaultPageSettings = mPS1;
				}
				else
				{
					mPS.Margins = mAPS.GetMargins();
					mPPD.Document.DefaultPageSettings = mPS;
					mPPD.Document.PrinterSettings = mPS.PrinterSettings;
				}
				// Sizes the preview window to the primary screen's bounds.
				mPPD.SetBounds(0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width,
					System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
				mPPD.ShowDialog();
				mPPD.Dispose();
			}
			catch (Exception ex)
			{
				Solo.ErrorDialog("PrintUtility", "PrintPreview", ex);
			}
		}

		/// <summary>
		/// One report row: a task plus the resource assignments shown under it; enumerating it
		/// yields those assignments.
		/// </summary>
		public class ReportTask : IEnumerable
		{
			public ValdeTra.Mpp.Task Task;
			public System.Collections.ArrayList Resources = new System.Collections.ArrayList();
			public static int LineHeight = 18;
			/// <summary>
			/// Resource lines are 80% of a task line in integer pixels: 18×80/100 = 14.
			/// </summary>
			public static int LineHeightResource = LineHeight * 80 / 100;

			/// <summary>
			/// Draws the task line at Offset, then, if it has assignments, a resource sub-table
			/// indented 30 pixels below it. It returns Height(), which the caller uses to move to
			/// the next row.
			/// </summary>
			public int Draw(Graphics g, Point Offset, System.Windows.Forms.ColumnHeader[] ch, System.Windows.Forms.ColumnHeader[] chres)
			{
				Font F = Util.FontForHeight(g, LineHeight, 100, false);
				Point LL = new Point(Offset.X, Offset.Y);

				int Height = this.Height();
				int Width = 0;
				for (int i = 0; i < ch.Length; i++)
				{
					Width += ch[i].Width;
					// Skips the text of cells that lie outside the current clip, so rows on other
					// horizontal pages cost no text drawing.
					if (g.ClipBounds.IntersectsWith(new RectangleF(LL, new Size(ch[i].Width, Height))))
					{
						// A cell's value is chosen by matching the column caption exactly; a
						// caption with no match prints "-".
						string s = "-";
						if (ch[i].Text == "ID") s = Task.ID.ToString();
						if (ch[i].Text == "Task Name") s = Task.Name;
						if (ch[i].Text == "Duration") s = Task.Duration.ToString();
						if (ch[i].Text == "Start") s = Task.Start.ToShortDateString();
						if (ch[i].Text == "Finish") s = Task.Finish.ToShortDateString();
						if (ch[i].Text == "% Comp") s = Task.PercentComplete.ToString();
						if (ch[i].Text == "Cost") s = Task.Cost.ToString();
						if (ch[i].Text == "Work") s = Task.Work.ToString();
						if (ch[i].Text == "Predecessors") { s = ""; if (Task.Predecessors != null) s = Task.Predecessors.ToString(); }
						if (ch[i].Text == "Resource Names") s = Task.ResourceNames.ToString();

						int w;
						g.DrawString(Util.StringToFit(s, F, ch[i].Width, g, out w), F, Brushes.Black, LL);
					}
					LL.Offset(ch[i].Width, 0);
				}

				LL = new Point(Offset.X, Offset.Y);
				LL.Offset(0, LineHeight);

				// The sub-table is drawn only if it intersects the clip, the task has assignments
				// and resource columns are defined.
				if (g.ClipBounds.IntersectsWith(new RectangleF(LL, new Size(Width, Height)))
					&& Resources.Count > 0 && chres != null && chres.Length > 0)
				{

					F = Util.FontForHeight(g, LineHeightResource, 100, false, true);

					Point LLChRes = new Point(LL.X + 30, LL.Y);
					int w;
					for (int i = 0; i < chres.Length; i++)
					{
						Point LLChResX = new Point(LLChRes.X, LLChRes.Y);
						g.DrawString(Util.StringToFit(chres[i].Text, F, chres[i].Width, g, out w), F, Brushes.Black, LLChRes);
						g.DrawLine(Pens.Black, LLChRes.X, LLChRes.Y + LineHeightResource, LLChRes.X + chres[i].Width, LLChRes.Y + LineHeightResource);
						// Each resource column prints its caption with a rule under it, and then
						// one value per assignment, stepping down 14 pixels each time.
						for (int j = 0; j < Resources.Count; j++)
						{
							ValdeTra.Mpp.ResourceAssignment R = (ValdeTra.Mpp.ResourceAssignment)Resources[j];

							LLChResX.Offset(0, LineHeightResource);
							string s = "-";

							// A null assignment or resource, or a failing property, leaves "-" in
							// that cell instead of stopping the page.
							try
							{
								if (R == null || R.Resource == null)
									throw new Exception("resourceassignment null");

								if (chres[i].Text == "ID") s = R.Resource.ID.ToString();
								if (chres[i].Text == "Resource Name") s = R.Resource.Name;
								if (chres[i].Text == "Delay" && R.Delay != null) s = R.Delay.ToString();
								if (chres[i].Text == "Units") s = R.Units.ToString();
								if (chres[i].Text == "Work" && R.Work != null) s = R.Work.ToString();
								if (chres[i].Text == "Start") s = R.Start.ToShortDateString();
								if (chres[i].Text == "Finish") s = R.Finish.ToShortDateString();
							}
							catch { }


							g.DrawString(Util.StringToFit(s, F, chres[i].Width, g, out w), F, Brushes.Black, LLChResX);

						}
						LLChRes.Offset(chres[i].Width, 0);
					}
				}
				F.Dispose();

				return Height;
			}

			/// <summary>
			/// One task line, plus a caption line and one 14-pixel line per assignment when there
			/// are any. Three assignments give 18 + 18 + 3×14 = 78, and none give 18.
			/// </summary>
			public int Height()
			{
				int h = LineHeight;

				if (Resources.Count > 0)
				{
					h += LineHeight;//Resources Header
				}

				h += Resources.Count * LineHeightResource;

				return h;
			}

			public IEnumerator GetEnumerator()
			{
				if (Resources != null)
					return Resources.GetEnumerator();
				else
					return null;
			}
		}

		/// <summary>
		/// Report whose rows are ReportTask items; its height is the sum of the row heights, and it
		/// pages down by whole rows.
		/// </summary>
		public class TaskBasedReport : Report
		{
			public ArrayList Tasks = new ArrayList();

			public TaskBasedReport(MPPFile mFile) : base(mFile)
			{
				ColumnHeadersRes = new System.Windows.Forms.ColumnHeader[] { new System.Windows.Forms.ColumnHeader(), new System.Windows.Forms.ColumnHeader(), new System.Windows.Forms.ColumnHeader(), new System.Windows.Forms.ColumnHeader(),
				new System.Windows.Forms.ColumnHeader(), new System.Windows.Forms.ColumnHeader(), new System.Windows.Forms.ColumnHeader()};
				ColumnHeadersRes[0].Text = "ID"; ColumnHeadersRes[0].Width = 30;
				ColumnHeadersRes[1].Text = "Resource Name"; ColumnHeadersRes[1].Width = 170;
				ColumnHeadersRes[2].Text = "Units"; ColumnHeadersRes[2].Width = 50;
				ColumnHeadersRes[3].Text = "Work"; ColumnHeadersRes[3].Width = 50;
				ColumnHeadersRes[4].Text = "Delay"; ColumnHeadersRes[4].Width = 50;
				ColumnHeadersRes[5].Text = "Start"; ColumnHeadersRes[5].Width = 100;
				ColumnHeadersRes[6].Text = "Finish"; ColumnHeadersRes[6].Width = 100;
			}

			/// <summary>
			/// One height per task row; with no tasks it returns a single entry holding the total
			/// height, which is 0.
			/// </summary>
			public override int[] Heights()
			{
				int[] hts = new int[Math.Max(1, Tasks.Count)];
				hts[0] = SizePixels.Height;
				for (int i = 0; i < Tasks.Count; i++)
				{
					ReportTask R = (ReportTask)Tasks[i];
					hts[i] = R.Height();
				};
				return hts;
			}

			/// <summary>
			/// Draws the rows that start inside the current band and still fit in the page body,
			/// then passes the height actually used to the base Draw so the next band starts at the
			/// first undrawn row. With a 500-pixel body and rows of 78, 18, ... this fills rows in
			/// order until the next one would overflow.
			/// </summary>
			public override bool Draw(Graphics g, Rectangle Where)
			{
				Point LL = new Point(Where.Left, Where.Top);
				LL.Offset(-StartPoint.X, -StartPoint.Y);

				Font F = Util.FontForHeight(g, 17, 100, false);

				int[] heights = Heights();

				int heightsum = 0;
				int drawn = 0;
				for (int i = 0; i < Tasks.Count; i++)
				{
					// A row is drawn if its top lies between the cursor and the cursor plus the
					// body height and its full height fits in what is left, so rows are never
					// split across pages.
					if (heightsum >= StartPoint.Y
						&& heightsum <= StartPoint.Y + Where.Height
						&& drawn + heights[i] <= Where.Height)
					{
						((ReportTask)Tasks[i]).Draw(g, LL, ColumnHeaders, ColumnHeadersRes);
						drawn += heights[i];
					}
					LL.Offset(0, heights[i]);
					heightsum += heights[i];
				}

				// Shrinks the area to the drawn height, because the base Draw advances Y by this
				// height when it wraps to the next band.
				Where.Height = drawn;

				return base.Draw(g, Where);
			}

			/// <summary>
			/// Width comes from the columns, height from the sum of every row's Height().
			/// </summary>
			public override void ComputeSize()
			{
				base.ComputeSize();

				_SizePixels.Height = 0;
				for (int i = 0; i < Tasks.Count; i++)
				{
					ReportTask R = (ReportTask)Tasks[i];
					_SizePixels.Height += R.Height();
				}
			}

			public override bool IsEmpty()
			{
				return Tasks.Count == 0;
			}
		}

		/// <summary>
		/// Lists every outline-level-1 task without assignment sub-tables, so each row is one
		/// 18-pixel line.
		/// </summary>
		public class Report_Overview_TopLevelTasks : TaskBasedReport
		{
			public Report_Overview_TopLevelTasks(MPPFile mFile) : base(mFile)
			{
				Name = "Top Level Tasks";

				ColumnHeaders = new System.Windows.Forms.ColumnHeader[]{  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),
				new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader()
				 ,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				};

				ColumnHeaders[0].Text = "ID"; ColumnHeaders[0].Width = 50;
				ColumnHeaders[1].Text = "Task Name"; ColumnHeaders[1].Width = 300;
				ColumnHeaders[2].Text = "Duration"; ColumnHeaders[2].Width = 70;
				ColumnHeaders[3].Text = "Start"; ColumnHeaders[3].Width = 70;
				ColumnHeaders[4].Text = "Finish"; ColumnHeaders[4].Width = 70;

				ColumnHeaders[5].Text = "% Comp"; ColumnHeaders[5].Width = 70;
				ColumnHeaders[6].Text = "Cost"; ColumnHeaders[6].Width = 70;
				ColumnHeaders[7].Text = "Work"; ColumnHeaders[7].Width = 70;
			}


			public override void Fill()
			{
				for (int ti = 0; ti < mFile.AllTasks.Count; ti++)
				{
					ValdeTra.Mpp.Task T = (ValdeTra.Mpp.Task)mFile.AllTasks[ti];
					// Keeps only outline level 1 tasks that are not null tasks, scanning from
					// index 0.
					if (T.OutlineLevel == 1 && !T.IsNull)
					{
						ReportTask R = new ReportTask();
						R.Task = T;
						Tasks.Add(R);
					}
				}

				base.Fill();
			}
		}

		public class Report_CurentActivities_UnstartedTasks : TaskBasedReport
		{
			public Report_CurentActivities_UnstartedTasks(MPPFile mFile) : base(mFile)
			{
				Name = "Unstarted Tasks";

				ColumnHeaders = new System.Windows.Forms.ColumnHeader[]{  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),
				new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader()
				 ,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				};

				ColumnHeaders[0].Text = "ID"; ColumnHeaders[0].Width = 50;
				ColumnHeaders[1].Text = "Task Name"; ColumnHeaders[1].Width = 250;
				ColumnHeaders[2].Text = "Duration"; ColumnHeaders[2].Width = 70;
				ColumnHeaders[3].Text = "Start"; ColumnHeaders[3].Width = 70;
				ColumnHeaders[4].Text = "Finish"; ColumnHeaders[4].Width = 70;

				ColumnHeaders[5].Text = "Predecessors"; ColumnHeaders[5].Width = 150;
				ColumnHeaders[6].Text = "Resource Names"; ColumnHeaders[6].Width = 150;
			}


			/// <summary>
			/// Lists tasks with 0% complete that have no child tasks, with their resource
			/// assignments; an empty task list gives an empty report.
			/// </summary>
			public override void Fill()
			{
				if (mFile.AllTasks.Count < 1)
				{
					return;
				}

				// Starts at index 1 unless the project summary task is shown. The loop stops one
				// short of the end because each task is compared with the next one.
				for (int ti = mFile.ProjectHeader.ShowProjectSummaryTask ? 0 : 1; ti < mFile.AllTasks.Count - 1; ti++)
				{
					ValdeTra.Mpp.Task T = (ValdeTra.Mpp.Task)mFile.AllTasks[ti];
					ValdeTra.Mpp.Task Nt = (ValdeTra.Mpp.Task)mFile.AllTasks[ti + 1];

					// A task counts only if the next task is not deeper. For levels 1,2,2,1 the
					// first is a parent and is skipped, while the two level-2 tasks pass; the last
					// task is handled after the loop.
					if (T.PercentComplete.Percent == 0 && !T.IsNull && T.OutlineLevel >= Nt.OutlineLevel)
					{
						ReportTask R = new ReportTask();
						R.Task = T;
						Tasks.Add(R);

						foreach (object o in T.ResourceAssignments)
						{
							if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
								R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
						}
					}
				}

				// The last task has no successor to compare with, so only the percent and null
				// checks apply to it.
				ValdeTra.Mpp.Task L = (ValdeTra.Mpp.Task)mFile.AllTasks[mFile.AllTasks.Count - 1];

				if (L.PercentComplete.Percent == 0 && !L.IsNull)
				{
					ReportTask R = new ReportTask();
					R.Task = L;
					Tasks.Add(R);

					foreach (object o in L.ResourceAssignments)
					{
						if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
							R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
					}
				}


				base.Fill();
			}

		}

		public class Report_CurentActivities_TasksInProgress : TaskBasedReport
		{
			public Report_CurentActivities_TasksInProgress(MPPFile mFile) : base(mFile)
			{
				Name = "Tasks in progress";
				ColumnHeaders = new System.Windows.Forms.ColumnHeader[]{  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),
				new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader()
				 ,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				};

				ColumnHeaders[0].Text = "ID"; ColumnHeaders[0].Width = 50;
				ColumnHeaders[1].Text = "Task Name"; ColumnHeaders[1].Width = 250;
				ColumnHeaders[2].Text = "Duration"; ColumnHeaders[2].Width = 70;
				ColumnHeaders[3].Text = "Start"; ColumnHeaders[3].Width = 100;
				ColumnHeaders[4].Text = "Finish"; ColumnHeaders[4].Width = 70;

				ColumnHeaders[5].Text = "Predecessors"; ColumnHeaders[5].Width = 150;
				ColumnHeaders[6].Text = "Resource Names"; ColumnHeaders[6].Width = 150;
			}


			public override void Fill()
			{
				if (mFile.AllTasks.Count < 1)
				{
					return;
				}

				for (int ti = mFile.ProjectHeader.ShowProjectSummaryTask ? 0 : 1; ti < mFile.AllTasks.Count - 1; ti++)
				{
					ValdeTra.Mpp.Task T = (ValdeTra.Mpp.Task)mFile.AllTasks[ti];
					ValdeTra.Mpp.Task Nt = (ValdeTra.Mpp.Task)mFile.AllTasks[ti + 1];


					// In progress means strictly between 0 and 100 percent complete, and the same
					// no-children test applies as in the other activity reports.
					if (T.PercentComplete.Percent > 0 && T.PercentComplete.Percent < 100 && !T.IsNull && T.OutlineLevel >= Nt.OutlineLevel)
					{
						ReportTask R = new ReportTask();
						R.Task = T;
						Tasks.Add(R);

						foreach (object o in T.ResourceAssignments)
						{
							if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
								R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
						}
					}
				}

				// Final task is checked separately because there is no next task to compare
				// outline levels with.
				Task L = (Task)mFile.AllTasks[mFile.AllTasks.Count - 1];

				if (L.PercentComplete.Percent > 0 && L.PercentComplete.Percent < 100 && !L.IsNull)
				{
					ReportTask R = new ReportTask();
					R.Task = L;
					Tasks.Add(R);

					foreach (object o in L.ResourceAssignments)
					{
						if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
							R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
					}
				}


				base.Fill();
			}
		}

		public class Report_CurentActivities_CompletedTasks : TaskBasedReport
		{
			public Report_CurentActivities_CompletedTasks(MPPFile mFile) : base(mFile)
			{
				Name = "Completed Tasks";

				ColumnHeaders = new System.Windows.Forms.ColumnHeader[]{  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),
				new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader(),  new System.Windows.Forms.ColumnHeader()
				 ,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				,new System.Windows.Forms.ColumnHeader()
				};

				ColumnHeaders[0].Text = "ID"; ColumnHeaders[0].Width = 50;
				ColumnHeaders[1].Text = "Task Name"; ColumnHeaders[1].Width = 250;
				ColumnHeaders[2].Text = "Duration"; ColumnHeaders[2].Width = 70;
				ColumnHeaders[3].Text = "Start"; ColumnHeaders[3].Width = 70;
				ColumnHeaders[4].Text = "Finish"; ColumnHeaders[4].Width = 70;

				ColumnHeaders[5].Text = "% Comp"; ColumnHeaders[5].Width = 50;
				ColumnHeaders[6].Text = "Cost"; ColumnHeaders[6].Width = 50;
				ColumnHeaders[7].Text = "Work"; ColumnHeaders[7].Width = 60;
			}


			public override void Fill()
			{
				if (mFile.AllTasks.Count < 1)
				{
					return;
				}

				for (int ti = mFile.ProjectHeader.ShowProjectSummaryTask ? 0 : 1; ti < mFile.AllTasks.Count - 1; ti++)
				{
					ValdeTra.Mpp.Task T = (ValdeTra.Mpp.Task)mFile.AllTasks[ti];
					ValdeTra.Mpp.Task Nt = (ValdeTra.Mpp.Task)mFile.AllTasks[ti + 1];

					// Completed means exactly 100 percent; parent tasks are excluded by the same
					// next-task outline test.
					if (T.PercentComplete.Percent == 100 && !T.IsNull && T.OutlineLevel >= Nt.OutlineLevel)
					{
						ReportTask R = new ReportTask();
						R.Task = T;
						Tasks.Add(R);

						foreach (object o in T.ResourceAssignments)
						{
							if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
								R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
						}
					}
				}

				ValdeTra.Mpp.Task L = (ValdeTra.Mpp.Task)mFile.AllTasks[mFile.AllTasks.Count - 1];

				if (L.PercentComplete.Percent == 100 && !L.IsNull)
				{
					ReportTask R = new ReportTask();
					R.Task = L;
					Tasks.Add(R);

					foreach (object o in L.ResourceAssignments)
					{
						if (o != null && ((ValdeTra.Mpp.ResourceAssignment)o).Resource != null)
							R.Resources.Add((ValdeTra.Mpp.ResourceAssignment)o);
					}
				}


				base.Fill();
			}
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Replaces the no-data text with the dictionary entry when ByPass is true or the language
		/// is anything other than "En".
		/// </summary>
		public void SetLanguage(bool ByPass)
		{
			if (ByPass || (!ByPass && Global.Language != "En"))
			{
				mMessageNoPrint = Global.lang.FENVEVEXDictionary["kFRMMain_MessageNoDataPrint"].ToString();
			}
		}
	}
}
