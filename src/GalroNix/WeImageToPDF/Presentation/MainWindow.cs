using System;
using System.Windows.Forms;
using GalroNix.AppFramework;
using GalroNix.WeConvert.Domain;

namespace GalroNix.WeImageToPDF.Presentation
{
    /// <summary>
    /// The list of images to convert, with buttons to add images and to convert them.
    /// </summary>
    public class MainWindow : Form
    {
        private ListBox imageList;

        public Boolean ChromeCaption { get; set; }

        public MainViewModel ViewModel { get; private set; }

        /// <summary>
        /// Without ChromeCaption the window has no caption text and no control box, so its frame
        /// shows no caption bar.
        /// </summary>
        public void InitializeView()
        {
            this.ViewModel = new MainViewModel();
            this.Text = this.ChromeCaption ? AppContextSettings.ProductName : String.Empty;
            this.ControlBox = this.ChromeCaption;
            this.Icon = ((AppSettings) AppContextCommonGeneric<AppContextSettings>.Default).ApplicationIcon;
            this.imageList = new ListBox { Dock = DockStyle.Fill };
            Button add = new Button { Text = "Add images...", Dock = DockStyle.Bottom };
            add.Click += this.OnAddClick;
            Button convert = new Button { Text = "Convert", Dock = DockStyle.Bottom };
            convert.Click += (sender, e) => this.ViewModel.Convert();
            this.Controls.AddRange(new Control[] { this.imageList, add, convert });
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SessionState.Images.AddRange(dialog.FileNames);
                    this.imageList.Items.AddRange(dialog.FileNames);
                }
            }
        }
    }
}
