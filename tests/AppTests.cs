/*
 * Drives the real controller and main window through MainViewModel.Convert and checks the PDF
 * files written into temporary folders. Convert runs synchronously, and the Idle handler is
 * removed once it returns, so each answer to the settings dialog comes from idle events raised
 * while Convert is still running. SessionState and the window are static and shared, so every call
 * clears the image list first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Shell;
using GalroNix.AppFramework;
using GalroNix.WeConvert.Domain;
using GalroNix.WeImageToPDF.Presentation;
using GalroNix.WeImageToPDF.Startup.Properties;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// One controller and window for all tests, as the program has one; the settings dialog is
    /// answered when it shows.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Created once for the class and shared by every test, since static readonly fields
        /// initialise once.
        /// </summary>
        private static readonly MainController Controller = new MainController();
        /// <summary>
        /// Calls the non-public instance CreateMainForm through reflection to get the window whose
        /// ViewModel the tests drive.
        /// </summary>
        private static readonly MainWindow Window = (MainWindow) typeof(MainController).GetMethod("CreateMainForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Controller, null);

        private static String NewFolder()
        {
            // A random name under the temp path, so each test writes into a folder of its own that
            // starts empty.
            String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Puts images of the given sizes on the list, presses Convert and answers the dialog;
        /// returns how many times the dialog showed.
        /// </summary>
        private static Int32 Convert(Size[] sizes, Action<StartupDialog> answer)
        {
            String images = NewFolder();
            // The list is static and outlives each test, so leftover images would change page
            // counts and output names.
            SessionState.Images.Clear();
            for (Int32 index = 0; index < sizes.Length; index++)
            {
                String file = Path.Combine(images, "image" + index + ".png");
                using (Bitmap bitmap = new Bitmap(sizes[index].Width, sizes[index].Height))
                {
                    // At 72 dpi a pixel is one point, so a 40×30 bitmap becomes a 40×30 pt page.
                    bitmap.SetResolution(72, 72);
                    bitmap.Save(file);
                }
                SessionState.Images.Add(file);
            }
            Int32 shown = 0;
            EventHandler onIdle = (sender, e) =>
            {
                // Only a visible dialog counts, so a dialog form that exists but is not showing is
                // not answered.
                StartupDialog dialog = Application.OpenForms.OfType<StartupDialog>().FirstOrDefault(form => form.Visible);
                if (dialog != null)
                {
                    shown++;
                    answer(dialog);
                }
            };
            Application.Idle += onIdle;
            Window.ViewModel.Convert();
            // Removing the handler keeps one test's answer from reaching dialogs in later tests.
            Application.Idle -= onIdle;
            return shown;
        }

        private static Action<StartupDialog> Answer(PDFOutputMode mode, String localFolder, Boolean useDefault, String outputFolder)
        {
            return dialog =>
            {
                // Setting SelectedItem to the boxed enum selects the matching item, because the
                // boxed values compare equal.
                dialog.outputMode.SelectedItem = mode;
                dialog.localFolder.Text = localFolder;
                dialog.useDefaultLocation.Checked = useDefault;
                dialog.outputFolder.Text = outputFolder;
                // Setting DialogResult on a modal form closes it with that result, just as
                // pressing OK does.
                dialog.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void StartBuildsTheMainWindowWithIconAndCaption()
        {
            Assert.False(String.IsNullOrEmpty(Window.Text));
            Assert.Equal(AppContextSettings.ProductName, Window.Text);
            Assert.True(Window.ControlBox);
            Assert.Same(GalroNix.WeImageToPDF.Startup.Properties.Resources.app, Window.Icon);
        }

        [Fact]
        public void CriticalErrorBoxShowsTheExceptionMessage()
        {
            Object[] arguments = { new InvalidOperationException("disk gone"), null, null };
            // BuildErrorMessage fills its two by-reference parameters, and Invoke copies their
            // final values back into arguments[1] and arguments[2].
            Type.GetType("App.Launch.Launcher, App").GetMethod("BuildErrorMessage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
            Assert.Contains("disk gone", (String) arguments[1]);
            Assert.Equal(StartupResources.CriticalError, arguments[2]);
        }

        [Fact]
        public void CriticalErrorMessageTakesExactlyOnePlaceholder()
        {
            // The regex matches every brace group, so "Error: {0}" passes while "{0} {1}" or a
            // text with no placeholder fails.
            Assert.Equal(new[] { "{0}" }, Regex.Matches(StartupResources.CriticalErrorMessage, @"\{[^}]*\}").Cast<Match>().Select(match => match.Value));
        }

        [Fact]
        public void ConvertIntoLocalFolderWritesOnePagePerImage()
        {
            String local = NewFolder();
            Convert(new[] { new Size(40, 30), new Size(20, 50) }, Answer(PDFOutputMode.LocalFolderDefault, local, false, ""));
            using (PdfDocument document = PdfReader.Open(Path.Combine(local, "image0.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(2, document.PageCount);
                // Two images of 40×30 and 20×50 give pages in list order, flattened to widths and
                // heights: 40, 30, 20, 50.
                Assert.Equal(new[] { 40.0, 30.0, 20.0, 50.0 }, document.Pages.Cast<PdfPage>().SelectMany(page => new[] { page.Width.Point, page.Height.Point }));
            }
        }

        [Fact]
        public void CancelWritesNothingAndKeepsTheDialogsChoices()
        {
            String local = NewFolder();
            Convert(new[] { new Size(10, 10) }, Answer(PDFOutputMode.LocalFolderDefault, local, false, ""));
            // Saves the settings instance so the test can later check that Cancel leaves it in
            // place.
            ConversionSettings before = SessionState.Settings;
            File.Delete(Path.Combine(local, "image0.pdf"));
            // With the file removed, an empty folder after this call shows that the cancelled run
            // wrote nothing.
            Convert(new[] { new Size(10, 10) }, dialog => dialog.DialogResult = DialogResult.Cancel);
            Assert.Empty(Directory.GetFiles(local));
            Assert.Same(before, SessionState.Settings);
            // The third dialog should still show the local folder from the first run's answers.
            Convert(new[] { new Size(10, 10) }, dialog =>
            {
                Assert.Equal(local, dialog.localFolder.Text);
                dialog.DialogResult = DialogResult.Cancel;
            });
        }

        [Fact]
        public void ConvertWithAnEmptyListShowsNoDialog()
        {
            // Zero means the dialog never showed, because Convert returns at once on an empty
            // list.
            Assert.Equal(0, Convert(new Size[0], dialog => dialog.DialogResult = DialogResult.Cancel));
        }

        [Fact]
        public void CustomLocationDefaultWritesIntoTheCurrentDirectory()
        {
            String start = NewFolder();
            String before = Environment.CurrentDirectory;
            // The current directory belongs to the whole process, so the finally block restores it
            // even if Convert throws.
            Environment.CurrentDirectory = start;
            try
            {
                Convert(new[] { new Size(10, 10), new Size(10, 10) }, Answer(PDFOutputMode.CustomLocation, "", true, ""));
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
            // Two images give one file, named after the first image, and nothing else appears in
            // that folder.
            Assert.Equal(new[] { Path.Combine(start, "image0.pdf") }, Directory.GetFiles(start));
        }

        [Fact]
        public void CustomLocationWritesIntoTheChosenFolderOnly()
        {
            String local = NewFolder();
            String chosen = NewFolder();
            // CustomLocation with a chosen folder must leave the local folder empty.
            Convert(new[] { new Size(10, 10), new Size(10, 10) }, Answer(PDFOutputMode.CustomLocation, local, false, chosen));
            Assert.Empty(Directory.GetFiles(local));
            Assert.Equal(new[] { Path.Combine(chosen, "image0.pdf") }, Directory.GetFiles(chosen));
            // Switching back to LocalFolderDefault writes into the local folder and adds no second
            // file to the chosen one.
            Convert(new[] { new Size(10, 10) }, Answer(PDFOutputMode.LocalFolderDefault, local, false, chosen));
            Assert.Single(Directory.GetFiles(local));
            Assert.Single(Directory.GetFiles(chosen));
        }
    }
}
