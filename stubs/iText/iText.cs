// ESQUELETO (a preencher): substituto do iText 7 sobre MigraDocCore.
using System;

namespace iText.IO { internal static class _ns { } }
namespace iText.IO.Font { internal static class _ns { } }
namespace iText.IO.Font.Constants { internal static class _ns { } }
namespace iText.Kernel.Utils { internal static class _ns { } }
namespace iText.Layout.Borders { internal static class _ns { } }
namespace iText.Layout.Properties { internal static class _ns { } }
namespace iText.Layout.Layout { internal static class _ns { } }
namespace iText.Kernel.Colors { public class Color { } }
namespace iText.Kernel.Font { public class PdfFont { } }
namespace iText.IO.Image
{
    public class ImageData { }
    public static class ImageDataFactory { public static ImageData Create(byte[] dados) { throw new NotImplementedException(); } }
}
namespace iText.Kernel.Geom
{
    public class PageSize
    {
        public static readonly PageSize A0 = null, A1 = null, A2 = null, A3 = null, A4 = null, A5 = null, B0 = null, B1 = null, B2 = null, B3 = null, B4 = null, B5 = null;
    }
}
namespace iText.Kernel.Pdf
{
    public class PdfWriter { public PdfWriter(string arquivo) { } }
    public class PdfDocument
    {
        public PdfDocument(PdfWriter writer) { }
        public void SetDefaultPageSize(iText.Kernel.Geom.PageSize tamanho) { }
        public void Close() { }
    }
}
namespace iText.Layout.Element
{
    public interface IBlockElement { }
    public class Paragraph : IBlockElement { public Paragraph(string texto) { } }
    public class Table : IBlockElement { public Table(int colunas) { } public Table AddCell(string texto) { return this; } }
    public class Image { public Image(iText.IO.Image.ImageData dados) { } public Image SetMargins(float a, float b, float c, float d) { return this; } }
}
namespace iText.Layout
{
    public class Document
    {
        public Document(iText.Kernel.Pdf.PdfDocument pdf) { }
        public Document SetFontSize(float tamanho) { return this; }
        public void SetMargins(float a, float b, float c, float d) { }
        public Document Add(iText.Layout.Element.IBlockElement elemento) { return this; }
        public Document Add(iText.Layout.Element.Image imagem) { return this; }
        public void Close() { }
    }
}
