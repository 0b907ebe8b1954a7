/*
 * Configures the application framework when constructed, then builds the main window and routes
 * its events to a single ConversionJob. The routing depends on the output mode in
 * SessionState.Settings. The constructor sets directory, resource-manager, log and product values
 * from StringTable and registers the job with the JobRegistry default, then initializes
 * LifecycleHost. CreateMainForm wires the settings, convert and output-mode handlers.
 * OnSettingsRequested writes the dialog's settings into SessionState, and the other two handlers
 * read them from there on each call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Resources;
using GalroNix.AppFramework;
using GalroNix.Framework;
using GalroNix.WeConvert.Domain;
using GalroNix.WeImageToPDF.Presentation;

namespace App.Shell
{
    public class MainController : ShellBase
    {
        private ConversionJob job;
        private StartupDialog startupDialog;
        private MainWindow mainWindow;

#region Constructors

        public MainController()
        {
            base.Configure(false);
            AppSettings.ApplicationDirectory = StringTable.GetApplicationDirectory();
            AppSettings.ComparisonType = StringTable.GetComparisonType();
            AppSettings.SetDefaultResourceManager(StringTable.GetDefaultResourceManagerName(), null, false);
            AppSettings.SetLogFileLocationStrategy(StringTable.GetLogFileLocationStrategy());
            StartupSettings.IsThreadSafe = false;
            this.job = new ConversionJob();
            // The job registered here is the same instance kept in the field, so Execute and
            // ApplySettings in the handlers act on the registered object.
            DefaultObject<JobRegistry>.Default.Handlers.Add(this.job);
            AppContextSettings.ProductName = StringTable.GetProductName();
            LifecycleHost.Current.Initialize();
            ((AppSettings) AppContextCommonGeneric<AppContextSettings>.Default).UseExistingInstance = false;
        }
#endregion

#region Methods

        protected override Form CreateMainForm()
        {
            ((AppSettings) AppContextCommonGeneric<AppContextSettings>.Default).SetApplicationIcon(GalroNix.WeImageToPDF.Startup.Properties.Resources.app);
            // The window is kept in a field because OnSettingsRequested reads its ViewModel. That
            // handler is attached only below, so it cannot run before this assignment.
            this.mainWindow = new MainWindow();
            this.mainWindow.ChromeCaption = true;
            this.mainWindow.InitializeView();
            this.mainWindow.ViewModel.AddSettingsRequestedHandler(new CancelEventHandler(this.OnSettingsRequested));
            this.mainWindow.ViewModel.AddConvertRequestedHandler(new EventHandler(this.OnConvertRequested));
            // This handler is attached to the registry default rather than to the window, so
            // output-mode requests come through JobRegistry.
            DefaultObject<JobRegistry>.Default.AddOutputModeHandler(new EventHandler<OutputModeEventArgs>(this.OnOutputModeRequested));
            return this.mainWindow;
        }

        /// <summary>
        /// Sets OutputFolder only in LocalFolderDefault mode. In any other mode e is left
        /// unchanged.
        /// </summary>
        private void OnOutputModeRequested(object sender, OutputModeEventArgs e)
        {
            ConversionSettings settings = SessionState.Settings;
            if (settings.OutputMode == PDFOutputMode.LocalFolderDefault)
            {
                e.OutputFolder = settings.LocalFolder;
            }
        }

        /// <summary>
        /// A convert request runs the job only in LocalFolderDefault mode; in other modes it does
        /// nothing here.
        /// </summary>
        private void OnConvertRequested(object sender, EventArgs e)
        {
            ConversionSettings settings = SessionState.Settings;
            if (settings.OutputMode == PDFOutputMode.LocalFolderDefault)
            {
                this.job.Execute();
            }
        }

        private void OnSettingsRequested(object sender, CancelEventArgs e)
        {
            // The dialog is created on the first request and reused for every later one.
            if (this.startupDialog == null)
            {
                this.startupDialog = new StartupDialog();
            }
            // Cancelling sets e.Cancel and returns before SessionState is written, so the previous
            // settings stay in effect.
            if (this.startupDialog.ShowDialog() == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            ConversionSettings settings = this.startupDialog.GetSettings();
            SessionState.Settings = settings;

            // Modes other than the two listed get no extra action, although SessionState already
            // holds the new settings.
            switch (settings.OutputMode)
            {
                case PDFOutputMode.LocalFolderDefault:
                    this.job.ApplySettings();
                    break;

                case PDFOutputMode.CustomLocation:
                    MainViewModel viewModel = this.mainWindow.ViewModel;
                    // When UseDefaultLocation is true, the dialog's OutputFolder is not copied to
                    // the view model.
                    if (settings.UseDefaultLocation)
                    {
                        viewModel.OutputLocationMode = OutputLocationMode.ProgramCurrentDirectory;
                    }
                    else
                    {
                        viewModel.OutputLocationMode = OutputLocationMode.UserSpecifiedLocation;
                        viewModel.OutputFolder = settings.OutputFolder;
                    }
                    break;
            }
        }
#endregion
    }
}
