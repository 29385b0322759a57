using System.IO;
using Telerik.Windows.Documents.Flow.FormatProviders.Html;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;

class Program
{
    static void Main(string[] args)
    {
        // Create an HTML format provider
        var htmlFormatProvider = new HtmlFormatProvider();

        // Define the source file path for verdana.ttf
        string sourcePath = "verdana.ttf";

        // The relative path is resolved against the working directory, and ReadAllBytes throws if
        // the file is missing.
        byte[] fontBytes = File.ReadAllBytes(sourcePath);
        {
            // Register the font data
            var verdanaFontFamily = new Telerik.Documents.Core.Fonts.FontFamily("verdana");
            // The family name "verdana" is what the body's font-family refers to, so the PDF
            // export can use these bytes for the umlauts. Only the normal style and weight are
            // registered here.
            Telerik.Windows.Documents.Fixed.Model.Fonts.FontsRepository.RegisterFont(verdanaFontFamily, Telerik.Documents.Core.Fonts.FontStyles.Normal, Telerik.Documents.Core.Fonts.FontWeights.Normal, fontBytes);
        }

        // HTML content with German special characters
        var htmlContent = @"<html><body style=""font-family:verdana;"">Das ist ein test. <br> <strong>ÖöOÜüUÄäA</strong></body></html>";

        // Import the HTML content
        var htmlDocument = htmlFormatProvider.Import(htmlContent);

        // Save the document as PDF
        string outputFilePath = "output.pdf";
        var pdfFormatProvider = new PdfFormatProvider();
        using (Stream stream = File.OpenWrite(outputFilePath))
        {
            // Export has to run after RegisterFont.
            pdfFormatProvider.Export(htmlDocument, stream);
        }
    }
}
