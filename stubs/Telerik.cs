// Stand-in for the Telerik document libraries, not served here; PDFsharp writes the PDF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Telerik.Documents.Core.Fonts;

namespace Telerik.Documents.Core.Fonts
{
    public record FontFamily(string Name);

    public enum FontStyles { Normal }

    public enum FontWeights { Normal }
}

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    // PDFsharp gets the bytes of each XFont's family from here.
    public class FontsRepository : IFontResolver
    {
        static readonly Dictionary<string, byte[]> fonts = new();

        static FontsRepository()
        {
            GlobalFontSettings.FontResolver = new FontsRepository();
        }

        public static void RegisterFont(FontFamily family, FontStyles style, FontWeights weight, byte[] data)
        {
            // Style and weight are ignored, so registering a family again replaces it, whereas
            // Telerik keeps one face per style and weight.
            fonts[family.Name] = data;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new(familyName);

        public byte[] GetFont(string faceName) => fonts[faceName];
    }
}

namespace Telerik.Windows.Documents.Flow.FormatProviders.Html
{
    public record HtmlDocument(string FontFamily, string[] Lines);

    public class HtmlFormatProvider
    {
        public HtmlDocument Import(string html)
        {
            // Tags go before entities are decoded; <br> ends a line.
            string text = Regex.Replace(Regex.Replace(html, "<br ?/?>", "\n"), "<[^>]*>", "");
            return new HtmlDocument(Regex.Match(html, "font-family:([^;\"]+)").Groups[1].Value.Trim(),
                Array.ConvertAll(WebUtility.HtmlDecode(text).Split('\n'), line => line.Trim()));
        }
    }
}

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        public void Export(Html.HtmlDocument document, Stream output)
        {
            var pdf = new PdfDocument();
            var graphics = XGraphics.FromPdfPage(pdf.AddPage());
            var font = new XFont(document.FontFamily, 12);
            // All lines go on one page, unwrapped, unlike Telerik, which paginates.
            for (int i = 0; i < document.Lines.Length; i++)
            {
                graphics.DrawString(document.Lines[i], font, XBrushes.Black, 40, 60 + 20 * i);
            }
            pdf.Save(output);
        }
    }
}
