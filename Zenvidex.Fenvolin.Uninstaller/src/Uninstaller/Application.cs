/*
 * Runs the uninstall as a sequence of dialog steps. The first step loads the uninstall record
 * named on the command line and registers one feature whose execution removes that record. The
 * progress step then runs the features, and removal reports its progress into the shared context
 * and reads the cancel flag from there. Errors from either step are stored in the context, with
 * the last progress tag as the comment, and turn the step result into Error.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer;
using Zenvidex.Fenvolin.Uninstaller.Dialogs;
using Zenvidex.Fenvolin.Uninstaller.Properties;

namespace Zenvidex.Fenvolin.Uninstaller;

internal class Application : BaseApplication<Context>
{
	/// <summary>
	/// Created once in the constructor; Context exposes it to the dialogs through the running
	/// application.
	/// </summary>
	private readonly UninstallInfo _uninstallInfo;

	private ISequenceItem _completeSetup;

	private ISequenceItem _welcome;

	private ISequenceItem _setupProgress;

	private ISequenceItem _uninstall;

	private ISequenceItem _initializeFeatures;

	/// <summary>
	/// Tag of the latest progress event, kept so that an error can show which item was being
	/// processed.
	/// </summary>
	private string _progressTag;

	/// <summary>
	/// Set even when initialization throws, so a failed initialization is not run again.
	/// </summary>
	private bool _featuresInitialized;

	public UninstallInfo UninstallInfo => _uninstallInfo;

	protected override void SkipDialogs(string[] dialogs)
	{
	}

	protected override void InitializeFeatures()
	{
		// Any exception here reaches InitializeFeatures_OnExecute, which records it as an error.
		UninstallInfo.Load(((IUninstallContext)Context).UninstallName);
		UninstallFeature uninstallFeature = ((IFeaturesEditor)Features).Add<UninstallFeature>("UninstallComponent", (string)(Translate)UninstallInfo.ComponentName, string.Empty, string.Empty);
		((IFeature)uninstallFeature).OnExecute += UninstallComponents_OnExecute;
		((IFeature)uninstallFeature).Action = FeatureAction.Install;
	}

	private void UninstallComponents_OnExecute(object sender, FeatureEventArgs e)
	{
		e.Feature.Status = FeatureStatus.Uninstalling;
		// The result stays Cancel if Remove throws; the exception itself reaches
		// SetupProgress_OnExecute, which turns it into Error.
		e.ExecuteResult = ExecuteResult.Cancel;
		UninstallInfo uninstallInfo = UninstallInfo;
		uninstallInfo.EventHandler = (EventHandler<ProgressEventArgs>)global::System.Delegate.Combine(uninstallInfo.EventHandler, new EventHandler<ProgressEventArgs>(Events_Progress));
		e.Feature.Status = FeatureStatus.Uninstalling;
		UninstallInfo.Remove(((IUninstallContext)Context).UninstallName);
		e.Feature.Status = FeatureStatus.Uninstalled;
		e.ExecuteResult = ExecuteResult.Next;
	}

	protected override void InitializeSequence()
	{
		base.InitializeSequence();
		_initializeFeatures = Sequence.Add("Initialize");
		_initializeFeatures.OnExecute += InitializeFeatures_OnExecute;
		_initializeFeatures.DialogType = typeof(DummyDialog);
		Sequence.StartItem = _initializeFeatures;
		_welcome = Sequence.Add("Welcome");
		_welcome.DialogType = typeof(WelcomeDialog);
		_uninstall = Sequence.Add("Uninstall");
		_uninstall.DialogType = typeof(UninstallDialog);
		_setupProgress = Sequence.Add("SetupProgress");
		_setupProgress.DialogType = typeof(ProgressDialog);
		_setupProgress.OnExecute += SetupProgress_OnExecute;
		_completeSetup = Sequence.Add("CompleteSetup");
		_completeSetup.DialogType = typeof(TitleDialog);
		// These items are looked up by name and given this program's own start, completion and
		// failure screens.
		Sequence["UninstallStart"].DialogType = typeof(TitleDialog);
		Sequence["UninstallCompleted"].DialogType = typeof(CancelDialog2);
		Sequence["UninstallFailed"].DialogType = typeof(ErrorDialog2);
		// This runs after the assignment above, so SetupProgress shows ProgressDialog2 rather than
		// ProgressDialog.
		Sequence["SetupProgress"].DialogType = typeof(ProgressDialog2);
	}

	private void Events_Progress(object sender, ProgressEventArgs e)
	{
		ISetupProgressInfo setupProgressInfo = Context;
		setupProgressInfo.Text = e.Text;
		setupProgressInfo.Description = e.ItemText;
		setupProgressInfo.Position = e.Position;
		setupProgressInfo.Maximum = e.Maximum;
		_progressTag = (string)e.Tag;
		// Passing the cancel flag back lets removal stop when the user cancels, and DoEvents keeps
		// the window responsive while removal runs synchronously.
		e.Cancel = setupProgressInfo.Cancel;
		global::System.Windows.Forms.Application.DoEvents();
	}

	private void SetupProgress_OnExecute(object sender, SequenceEventArgs e)
	{
		// Cancel only raises the flag that Events_Progress hands to the running removal; only Next
		// and Start go on to run features.
		switch (e.ExecuteResult)
		{
		case ExecuteResult.Cancel:
			Context.Cancel = true;
			return;
		case ExecuteResult.Next:
			break;
		default:
			if (e.ExecuteResult == ExecuteResult.Start)
			{
				break;
			}
			return;
		}
		// In silent mode the Start call does nothing, so the features run only on Next.
		if (Context.SilentMode && e.ExecuteResult == ExecuteResult.Start)
		{
			return;
		}
		if (!Context.SilentMode)
		{
			global::System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
		}
		try
		{
			Context.Cancel = false;
			for (int i = 0; i < Features.Count; i++)
			{
				IFeature feature = Features[i];
				if (feature.Action != FeatureAction.None)
				{
					e.ExecuteResult = feature.Execute();
					// Cancel or Error skips the remaining features, and the last result becomes the
					// step's result.
					if (e.ExecuteResult == ExecuteResult.Cancel || e.ExecuteResult == ExecuteResult.Error)
					{
						break;
					}
				}
			}
			if (!Context.Cancel)
			{
				// Twenty waits of 100 ms, about two seconds in all, keep the finished progress
				// screen visible while window messages are still handled.
				for (int waited = 0; waited < 2000; waited += 100)
				{
					global::System.Windows.Forms.Application.DoEvents();
					global::System.Threading.Thread.Sleep(100);
				}
			}
		}
		catch (global::System.Exception exception)
		{
			IErrorInfo errorInfo = Context;
			errorInfo.Exception = exception;
			errorInfo.Comment = _progressTag;
			e.ExecuteResult = ExecuteResult.Error;
		}
		finally
		{
			if (!Context.SilentMode)
			{
				global::System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
	}

	private void InitializeFeatures_OnExecute(object sender, SequenceEventArgs e)
	{
		switch (e.ExecuteResult)
		{
		case ExecuteResult.Next:
		case ExecuteResult.Start:
			e.ExecuteResult = ExecuteResult.Next;
			if (Context.SilentMode && e.ExecuteResult == ExecuteResult.Start)
			{
				break;
			}
			if (_featuresInitialized)
			{
				break;
			}
			try
			{
				InitializeFeatures();
				e.ExecuteResult = ExecuteResult.Next;
			}
			catch (global::System.Exception exception)
			{
				IErrorInfo errorInfo = Context;
				errorInfo.Exception = exception;
				errorInfo.Comment = _progressTag;
				e.ExecuteResult = ExecuteResult.Error;
			}
			finally
			{
				_featuresInitialized = true;
			}
			break;
		}
	}

	public Application()
	{
		_uninstallInfo = new UninstallInfo();
	}
}
