/*
 * Shows a stored report in the ribbon designer or the preview dialog, and replaces the designer's
 * file commands with its own handlers. Each designer panel is told apart by comparing its report
 * with the stored report by reference. Save on the stored report goes to the caller's handler.
 * Reports opened from disk keep their path in Tag, which the panel-loaded event copies into
 * FileName and the file save handler writes to. The report event is sent before each dialog is
 * shown.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.IO;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms.Reporting
{
	public sealed class ReportDesigner : IReportDesigner
	{
		private readonly Data.Application _dataApp;
		private readonly UserLookAndFeel _lookAndFeel;

		public static IReportDesigner Create(Data.Application dataApp, UserLookAndFeel lookAndFeel)
		{
			return new ReportDesigner(dataApp, lookAndFeel);
		}

		private ReportDesigner(Data.Application dataApp, UserLookAndFeel lookAndFeel)
		{
			_dataApp = dataApp;
			_lookAndFeel = lookAndFeel;
		}

		public void Open(IReport report, Action<IReport> saveHandler)
		{
			var xreport = report.XtraReport;
			xreport.DisplayName = report.Name;

			var designer = new ReportDesignTool(xreport);
			designer.DesignRibbonForm.DesignMdiController.SqlWizardSettings.EnableCustomSql = true;
			// Save All, New Report and the report wizard are hidden, so only the stored report and
			// files opened through OpenCommandHandler reach the designer.
			designer.DesignRibbonForm.DesignMdiController.SetCommandVisibility(ReportCommand.SaveAll, CommandVisibility.None);
			designer.DesignRibbonForm.DesignMdiController.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
			designer.DesignRibbonForm.DesignMdiController.SetCommandVisibility(ReportCommand.NewReportWizard, CommandVisibility.None);
			designer.DesignRibbonForm.DesignMdiController.AddCommandHandler(new OpenCommandHandler(designer.DesignRibbonForm.DesignMdiController, _dataApp));
			// Runs for every panel that loads, both for the stored report and for each report
			// opened from disk.
			designer.DesignRibbonForm.DesignMdiController.DesignPanelLoaded += (sender, args) =>
			{
				var panel = (XRDesignPanel)sender;

				if (panel.Report == report.XtraReport)
				{
					// The stored report has no path, so its default file name is its name plus the
					// report suffix.
					panel.FileName = $"{report.Name}{ReportFile.Extension}";
					panel.FindForm().FormClosing += (o, eventArgs) => eventArgs.Cancel = true;
				}
				else
				{
					// Workaround - XRDesignPanel не дает установить начальний FileName,
					// в то же время его можно получить из Report при HandleCommand(SaveFileAs, ...)
					panel.FileName = (string)panel.Report.Tag;
				}

				panel.FindForm().FormClosing += (o, eventArgs) =>
				{
					// Closing is cancelled only while the panel shows the stored report. Panels
					// with disk reports close as usual.
					if (panel.Report == report.XtraReport)
					{
						eventArgs.Cancel = true;
					}
				};

				if (panel.Report == report.XtraReport)
				{
					panel.AddCommandHandler(new SaveCommandHandler(panel, saveHandler, report));
				}
				else
				{
					panel.AddCommandHandler(new SaveToFileCommandHandler(panel));
				}
				// The state is changed only for disk reports. Saving a copy of the stored report
				// must not mark it as saved.
				panel.AddCommandHandler(new SaveAsCommandHandler(panel, panel.Report != report.XtraReport));
			};
			designer.Report.DrawGrid = true;

			_dataApp.Reports.SendReportEvent(this, ReportEventType.Designing, report);

			designer.DesignRibbonForm.OpenReport(report.XtraReport, _lookAndFeel);
			designer.ShowRibbonDesignerDialog(_lookAndFeel);
		}

		/// <summary>
		/// Open and Save are hidden in the preview, so the preview cannot write the report
		/// anywhere.
		/// </summary>
		public void Preview(IReport report)
		{
			var printTool = new ReportPrintTool(report.XtraReport);
			printTool.PrintingSystem.SetCommandVisibility(new[] { PrintingSystemCommand.Open, PrintingSystemCommand.Save }, CommandVisibility.None);
			printTool.PreviewRibbonForm.Text = report.Name;

			_dataApp.Reports.SendReportEvent(this, ReportEventType.Printing, report);

			printTool.ShowRibbonPreviewDialog(_lookAndFeel);
		}

		private abstract class CommandHandlerBase : ICommandHandler
		{
			private readonly ReportCommand _command;

			protected CommandHandlerBase(ReportCommand command)
			{
				_command = command;
			}

			/// <summary>
			/// A handler claims only the command it was built for. For example,
			/// SaveAsCommandHandler given SaveFile sets useNextHandler to true and returns false,
			/// so SaveFile passes on to the next handler.
			/// </summary>
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
			{
				useNextHandler = !(command == _command);
				return !useNextHandler;
			}

			public abstract void HandleCommand(ReportCommand command, object[] args);
		}

		private sealed class SaveCommandHandler : CommandHandlerBase
		{
			private readonly XRDesignPanel _panel;
			private readonly Action<IReport> _handler;
			private readonly IReport _report;

			public SaveCommandHandler(XRDesignPanel panel, Action<IReport> handler, IReport report)
				: base(ReportCommand.SaveFile)
			{
				_panel = panel;
				_handler = handler;
				_report = report;
			}

			public override void HandleCommand(ReportCommand command, object[] args)
			{
				// The state becomes Saved only after the caller's handler returns. If the handler
				// throws, the report stays marked as modified.
				_handler(_report);
				_panel.ReportState = ReportState.Saved;
			}
		}

		private sealed class SaveToFileCommandHandler : CommandHandlerBase
		{
			private readonly XRDesignPanel _panel;

			public SaveToFileCommandHandler(XRDesignPanel panel)
				: base(ReportCommand.SaveFile)
			{
				_panel = panel;
			}

			public override void HandleCommand(ReportCommand command, object[] args)
			{
				// Tag holds the path the report was opened from or last saved to.
				var path = (string)_panel.Report.Tag;
				_panel.Report.SaveLayout(path);
				_panel.ReportState = ReportState.Saved;
			}
		}

		private sealed class OpenCommandHandler : CommandHandlerBase
		{
			private readonly XRDesignMdiController _controller;
			private readonly Data.Application _dataApp;

			public OpenCommandHandler(XRDesignMdiController controller, Data.Application dataApp)
				: base(ReportCommand.OpenFile)
			{
				_controller = controller;
				_dataApp = dataApp;
			}

			public override void HandleCommand(ReportCommand command, object[] args)
			{
				var dialog = new OpenFileDialog
				{
					Title = Translate.Фз_ОткрытиеОтчета,
					FileName = null,
					Filter = $"{Translate.Фз_отчеты} (*{ReportFile.Extension})|*{ReportFile.Extension}"
				};

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// The report's connection is updated and Tag is given the chosen path, which
					// the panel-loaded event then turns into the panel's FileName.
					var newReport = XtraReport.FromFile(dialog.FileName, true);
					newReport.UpdateConnection(_dataApp);
					newReport.DisplayName = Path.GetFileNameWithoutExtension(dialog.FileName);
					newReport.Tag = dialog.FileName;
					_controller.OpenReport(newReport);
				}
			}
		}

		private sealed class SaveAsCommandHandler : CommandHandlerBase
		{
			private readonly XRDesignPanel _panel;
			private readonly bool _changeState;

			public SaveAsCommandHandler(XRDesignPanel panel, bool changeState)
				: base(ReportCommand.SaveFileAs)
			{
				_panel = panel;
				_changeState = changeState;
			}

			public override void HandleCommand(ReportCommand command, object[] args)
			{
				// The state is read before the dialog opens so it can be restored for the stored
				// report.
				var state = _panel.ReportState;
				var dialog = new SaveFileDialog
				{
					Title = Translate.Фз_СохранениеОтчетаКак,
					FileName = _panel.FileName,
					Filter = $"{Translate.Фз_отчеты} (*{ReportFile.Extension})|*{ReportFile.Extension}"
				};

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					_panel.Report.SaveLayout(dialog.FileName);
					_panel.FileName = dialog.FileName;
					// Tag is updated with the new path so that a later Save writes to the new
					// file.
					_panel.Report.Tag = dialog.FileName;
					_panel.ReportState = ReportState.Saved;
				}

				if (!_changeState)
				{
					_panel.ReportState = state;
				}
			}
		}
	}
}
