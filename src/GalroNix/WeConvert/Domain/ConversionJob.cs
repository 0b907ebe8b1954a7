/*
 * Draws each session image onto its own PDF page, sized to the image in points, and saves the
 * document into OutputFolder under the first image's name with .pdf. ApplySettings raises the
 * shared JobRegistry's output-mode request, which then gives every registered job the folder its
 * handlers leave.
 */
using System;
using System.IO;
using GalroNix.Framework;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace GalroNix.WeConvert.Domain
{
    /// <summary>
    /// Writes the session's images into one PDF, a page per image, named after the first image.
    /// </summary>
    public class ConversionJob : JobHandler
    {
        public void ApplySettings()
        {
            // The arguments start with a null folder, so unless a handler sets one, every
            // registered job gets a null OutputFolder.
            DefaultObject<JobRegistry>.Default.RequestOutputMode(this, new OutputModeEventArgs());
        }

        public override void Execute()
        {
            using (PdfDocument document = new PdfDocument())
            {
                foreach (String file in SessionState.Images)
                {
                    using (XImage image = XImage.FromFile(file))
                    {
                        PdfPage page = document.AddPage();
                        // With 72-dpi images a point equals a pixel, so a 40×30 image gets a 40×30
                        // pt page.
                        page.Width = XUnit.FromPoint(image.PointWidth);
                        page.Height = XUnit.FromPoint(image.PointHeight);
                        using (XGraphics graphics = XGraphics.FromPdfPage(page))
                        {
                            graphics.DrawImage(image, 0, 0, image.PointWidth, image.PointHeight);
                        }
                    }
                }
                // Images must hold at least one entry, or indexing the first throws; image0.png
                // gives image0.pdf.
                String name = Path.GetFileNameWithoutExtension(SessionState.Images[0]) + ".pdf";
                document.Save(Path.Combine(this.OutputFolder, name));
            }
        }
    }
}
