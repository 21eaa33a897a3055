/*
 * Lists report templates in a grid and creates new templates from .repx layout files dropped onto
 * it. Rows are edited in FormReportTemplatesForm, the edit and delete commands are removed, and
 * rows whose IsDefault is true are drawn bold. A drop is accepted only when the data source allows
 * inserts. Each file is loaded into an XtraReport, passed through the application's report events,
 * stored as a new ReportTemplate and saved; on a name clash it is retried under a numbered name.
 * The results for each file are then shown either as one error dialog or as a summary message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Reporting;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Tools;
using MessageBox = Zenvidex.Fenvolin.Forms.MessageBox;

namespace Zenvidex.Fenvolin.Main;

/// <summary>
///     Базовая форма шаблонов отчетов.
/// </summary>
[DisableCommand("AA8ABEB8-D6BD-4B86-A33F-A34915B91D8F")]
[DisableCommand("EE51442B-B0AC-41a1-8DDB-CB0DC7C40AF3")]
[DisableCommand("C449C382-41BE-4A63-9FAF-BBDBAD4C4E86")]
[DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
[Caption("Fenvolin_Main_ReportTemplatesForm_ReportTemplates")]
[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
public class BaseReportTemplatesGridForm : ObjectDataViewForm
{
	/// <summary>
	///     Конструктор.
	/// </summary>
	/// <param name="app">Ссылка на экземпляр расширяемого приложения.</param>
	public BaseReportTemplatesGridForm(IExtensibleApplication app)
		: base(app)
	{
	}

	/// <summary>
	///     Инициализация столбцов.
	/// </summary>
	/// <param name="bizObjectList"></param>
	protected override void InitializeColumns(BizObjectList bizObjectList)
	{
		base.InitializeColumns(bizObjectList);

		EditFormType = typeof(FormReportTemplatesForm);

		// The cast assumes the data source is a ReportTemplates list; any other BizObjectList
		// throws InvalidCastException here.
		ReportTemplates templates = (ReportTemplates)bizObjectList;

		// Columns appear in the order they are added: name, comment, UID, parameter form type.
		DataControl.Columns.Add(templates.Name);
		DataControl.Columns.Add(templates.Comment);
		DataControl.Columns.Add(templates.UID);
		DataControl.Columns.Add(templates.ParameterFormType);

		BarCommands.RemoveCommand("cmEdit");
		BarCommands.RemoveCommand("cmDelete");
	}

	/// <summary>
	///     Обработка события параметров ячейки.
	/// </summary>
	/// <param name="sender">Источник события.</param>
	/// <param name="e">Аргументы события.</param>
	protected override void DataControl_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
	{
		base.DataControl_GetCellParams(sender, e);
		// The lookup goes through the row object that owns the cell, so every cell in a default
		// template's row turns bold, not just one column. A missing or null IsDefault leaves the
		// base formatting, and Handled stays as the base left it.
		Property isDefault = e.Property.Owner["IsDefault"];
		if (isDefault != null && !isDefault.IsNull && isDefault.AsBoolean)
		{
			e.Font = new Font(e.Font, FontStyle.Bold);
			e.Handled = true;
		}
	}

	/// <summary>
	/// Проверка типа перетаскиваемого объекта.
	/// </summary>
	/// <param name="sender">Объект.</param>
	/// <param name="e">Параметры события.</param>
	protected override void DataControl_DragEnter(object sender, DragEventArgs e)
	{
		// KeyState is compared for equality, so Copy is offered only when exactly the left button
		// is down. Any extra key or button sets another bit; for example, holding Ctrl adds 8 and
		// leaves the decision to base handling.
		if (e.Data.GetDataPresent(DataFormats.FileDrop) && DataSource != null && DataSource.CanInsert && e.KeyState == (int)DragKeyState.LeftButton)
		{
			e.Effect = DragDropEffects.Copy;

			return;
		}

		base.DataControl_DragEnter(sender, e);
	}

	/// <summary>
	/// Проверка типа перетаскиваемого объекта.
	/// </summary>
	/// <param name="sender">Объект.</param>
	/// <param name="e">Параметры события.</param>
	protected override void DataControl_DragOver(object sender, DragEventArgs e)
	{
		// Mirrors the DragEnter test so the effect stays the same while the pointer moves; change
		// both together.
		if (e.Data.GetDataPresent(DataFormats.FileDrop) && DataSource != null && DataSource.CanInsert && e.KeyState == (int)DragKeyState.LeftButton)
		{
			e.Effect = DragDropEffects.Copy;

			return;
		}

		base.DataControl_DragOver(sender, e);
	}

	/// <summary>
	/// Реакция на перетапскивание объекта.
	/// </summary>
	/// <param name="sender">Объект.</param>
	/// <param name="e">Параметры события.</param>
	protected override void DataControl_DragDrop(object sender, DragEventArgs e)
	{
		// Unlike the enter and over checks, the drop does not test KeyState; it only needs file
		// data and an insertable source.
		if (e.Data.TryGetFileDrop(out string[] items) && DataSource != null && DataSource.CanInsert)
		{
			int reportCount = 0;
			Collection<string> skippedFiles = [];
			Dictionary<string, Exception> errors = [];

			try
			{
				// The wait cursor is reset in finally, so it is restored even if an exception
				// escapes the loop.
				ExtensibleApplication.SetWaitCursor(true);

				foreach (string item in items)
				{
					// The extension test ignores case: "A.REPX" is processed, while "a.xml" or a
					// name with no extension is only recorded as skipped.
					if (Path.GetExtension(item)?.ToLowerInvariant() != ".repx")
					{
						skippedFiles.Add(Path.GetFileName(item));

						continue;
					}

					if (TryCreateNewReport(Path.GetFileNameWithoutExtension(item), 0, item, out Exception exception))
					{
						reportCount++;
					}
					else
					{
						errors.Add(Path.GetFileName(item), exception);
					}
				}
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
			}

			// Exactly one failed .repx file and nothing else, for example a single corrupt file,
			// gets the full error dialog with its exception.
			if (reportCount == 0 && skippedFiles.Count == 0 && errors.Count == 1)
			{
				Exception exception = errors.First().Value;

				ErrorDialog.ShowError(ParentForm, S.DragDropError, exception);
				return;
			}

			// When every file succeeded, no message is shown.
			if (skippedFiles.Count > 0 || errors.Count > 0)
			{
				string message = FormatDragDropMessage(reportCount, skippedFiles, errors);
				MessageBoxIcon icon = errors.Count > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning;
				MessageBox.Show(message, MessageBoxButtons.OK, icon);
			}

			return;
		}

		base.DataControl_DragDrop(sender, e);
	}

	/// <summary>
	/// Возвращает сообщение с результатами операции перетаскивания файлов в форму.
	/// </summary>
	/// <param name="reportCount">Количество загруженных отчетов.</param>
	/// <param name="skippedFiles">Пропущенные файлы.</param>
	/// <param name="errors">Файлы с ошибками.</param>
	/// <returns>Сообщение с результатами операции.</returns>
	private static string FormatDragDropMessage(int reportCount, Collection<string> skippedFiles, Dictionary<string, Exception> errors)
	{
		StringBuilder stringBuilder = new();

		// The heading depends on the success count: 0 and 1 have their own texts, and 2 or more
		// are formatted with the count.
		switch (reportCount)
		{
			case 0:
				stringBuilder.AppendLine(S.NoReportsSuccesfullyUploaded);
				break;
			case 1:
				stringBuilder.AppendLine(S.ReportSuccesfullyUploaded);
				break;
			default:
				stringBuilder.AppendLine(string.Format(S.UploadedReportsCount, reportCount));
				break;
		}

		if (skippedFiles.Count > 0)
		{
			// One skipped file is named inline. Several give a count followed by at most three
			// names; for example, 5 skipped files list three names and then a " - ..." line.
			if (skippedFiles.Count == 1)
			{
				stringBuilder.AppendFormat(S.FileSkippedBecauseItIsNotAReport, skippedFiles[0]).AppendLine();
			}
			else
			{
				stringBuilder.AppendFormat(S.MultipleFilesSkippedBecauseTheyAreNotReports, skippedFiles.Count).AppendLine();

				foreach (string fileName in skippedFiles.Take(3))
				{
					stringBuilder.Append(" - ").AppendLine(fileName);
				}

				if (skippedFiles.Count > 3)
				{
					stringBuilder.AppendLine(" - ...");
				}
			}
		}

		if (errors.Count > 0)
		{
			// Failures follow the same pattern: one failure shows its file name and exception
			// message, and several show the count and up to three entries.
			if (errors.Count == 1)
			{
				KeyValuePair<string, Exception> error = errors.First();

				stringBuilder.AppendFormat(S.FailedToUploadTheFile, Path.GetFileName(error.Key), error.Value.Message);
			}
			else
			{
				stringBuilder.AppendFormat(S.SomeFilesFailedToUpload, errors.Count).AppendLine();

				foreach (KeyValuePair<string, Exception> error in errors.Take(3))
				{
					stringBuilder.Append(" - ").Append(error.Key).Append(" (").AppendLine(error.Value.Message);
				}

				if (errors.Count > 3)
				{
					stringBuilder.AppendLine(" - ...");
				}
			}
		}

		return stringBuilder.ToString();
	}

	/// <summary>
	/// Пытается создать новый отчет используя загруженный из файла.
	/// </summary>
	/// <param name="baseReportName">Базовое название отчета.</param>
	/// <param name="iteration">Номер итерации если не удалось сгерерировать новое название отчета.</param>
	/// <param name="fileName">Название файла с отчетом.</param>
	/// <param name="error">Полученная ошибка.</param>
	/// <returns>True - если удалось сгенерировать новый отчет; иначе false.</returns>
	private bool TryCreateNewReport(string baseReportName, int iteration, string fileName, out Exception error)
	{
		// Iteration 0 keeps the base name; later attempts add the number, so "Sales" becomes
		// "Sales (1)", then "Sales (2)".
		string reportName = iteration == 0 ? baseReportName : $"{baseReportName} ({iteration})";

		try
		{
			DevExpress.XtraReports.UI.XtraReport xtraReport = new();

			try
			{
				// Only XRSerializationException is wrapped into BadReportFormatException; other
				// load failures pass unchanged.
				xtraReport.LoadLayout(fileName);
			}
			catch (DevExpress.XtraReports.Serialization.XRSerializationException exception)
			{
				throw new BadReportFormatException(this, exception);
			}

			// The connection update and the first Loaded event happen before any template row
			// exists, so handlers see a report with ID -1 and an empty name.
			xtraReport.UpdateConnection(ExtensibleApplication.Application);

			ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.UpdatingConnection, Report.Create(-1, string.Empty, xtraReport));

			// Pending edits are discarded before AddNew. On a name-clash retry this also drops the
			// previous attempt's unsaved row, because the outer finally runs only after the retry
			// returns.
			DataSource.CancelAll();

			ReportTemplate reportTemplate = (ReportTemplate)DataSource.AddNew();
			reportTemplate.Name.AsString = reportName;
			reportTemplate.Data.AsByteArray = xtraReport.GetBytes();
			reportTemplate.Comment.AsString = fileName;

			IReport report = Report.Create(reportTemplate.ID.AsLongInt, reportTemplate.Name.AsString, xtraReport);

			// When SendReportEvent returns true, the layout is serialized again, so the stored
			// bytes match the report after its handlers ran.
			if (ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.CreateNew, report))
				reportTemplate.Data.AsByteArray = xtraReport.GetBytes();

			if (ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.UpdatingConnection, report))
				reportTemplate.Data.AsByteArray = xtraReport.GetBytes();

			if (ExtensibleApplication.Application.Reports.SendReportEvent(this, ReportEventType.Saving, report))
				reportTemplate.Data.AsByteArray = xtraReport.GetBytes();

			// A name clash from saving surfaces as DuplicateNotationException or
			// DuplicateNameException, and the method retries under the next numbered name.
			reportTemplate.Save();
		}
		catch (DuplicateNotationException)
		{
			// The retry reports its own outcome through error; each clash adds one level of
			// recursion.
			return TryCreateNewReport(baseReportName, iteration + 1, fileName, out error);
		}
		catch (DuplicateNameException)
		{
			return TryCreateNewReport(baseReportName, iteration + 1, fileName, out error);
		}
		catch (Exception exception)
		{
			// Any other failure is logged and returned rather than thrown, so the drop loop goes
			// on with the next file.
			Logger.WriteError(exception);
			error = exception;
			return false;
		}
		finally
		{
			// Runs after success, after failure and after a retry returns, clearing whatever the
			// data source still holds as pending.
			DataSource.CancelAll();
		}

		error = null;
		return true;
	}
}
