/*
 * A form with one control for each ConversionSettings value, laid out top-down, plus OK and Cancel
 * buttons. Both buttons carry a DialogResult, and they are also the Enter and Esc buttons.
 * GetSettings builds a new ConversionSettings object from whatever the controls hold when it is
 * called.
 */
using System;
using System.Windows.Forms;
using GalroNix.WeConvert.Domain;

namespace GalroNix.WeImageToPDF.Presentation
{
    /// <summary>
    /// The conversion settings; OK and Cancel close it with their DialogResult.
    /// </summary>
    public class StartupDialog : Form
    {
        /// <summary>
        /// Holds boxed PDFOutputMode values, and DropDownList lets the user choose only those
        /// values, never free text.
        /// </summary>
        internal ComboBox outputMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        internal TextBox localFolder = new TextBox { Width = 300 };
        internal CheckBox useDefaultLocation = new CheckBox { Text = "Use the default location", AutoSize = true };
        internal TextBox outputFolder = new TextBox { Width = 300 };

        public StartupDialog()
        {
            this.outputMode.Items.AddRange(new Object[] { PDFOutputMode.LocalFolderDefault, PDFOutputMode.CustomLocation });
            // Selecting the first item means an untouched dialog yields LocalFolderDefault, and
            // SelectedItem is never null for the cast in GetSettings.
            this.outputMode.SelectedIndex = 0;
            // A button's DialogResult closes a modal form with that result when clicked, so no
            // click handlers are needed.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { this.outputMode, new Label { Text = "Local folder" }, this.localFolder, this.useDefaultLocation, new Label { Text = "Output folder" }, this.outputFolder, ok, cancel });
            this.Controls.Add(panel);
            this.ClientSize = new System.Drawing.Size(320, 240);
        }

        public ConversionSettings GetSettings()
        {
            ConversionSettings settings = new ConversionSettings();
            // Unboxes the selected item; if the selection were cleared, the null would make this
            // throw.
            settings.OutputMode = (PDFOutputMode) this.outputMode.SelectedItem;
            settings.LocalFolder = this.localFolder.Text;
            settings.UseDefaultLocation = this.useDefaultLocation.Checked;
            settings.OutputFolder = this.outputFolder.Text;
            return settings;
        }
    }
}
