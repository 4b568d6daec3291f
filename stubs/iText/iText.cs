// Substituto pequeno e funcional do iText 7 (itext7 não é servido aqui), escrito a partir dos chamadores
// (clUsoGeral.GradeImpressao.cs fnImprimeModelo e clUsoGeral.Classes.cs tamanhosPapel/TabelaPDF): só os membros que o
// programa chama. O trabalho de verdade é de MigraDocCore.Rendering (texto, tabela, PDF) e de
// SixLabors.ImageSharp (imagem). Os namespaces que só aparecem em usings ficam como marcadores vazios.
using System;
using System.Collections.Generic;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;
using SixLabors.ImageSharp.PixelFormats;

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
    /// <summary>Os bytes de uma imagem (PNG, GIF, JPEG, BMP), lidos só quando o documento é gravado.</summary>
    public class ImageData
    {
        internal byte[] Dados { get; }
        internal ImageData(byte[] dados) { Dados = dados; }
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(byte[] dados) { return new ImageData(dados); }
    }
}

namespace iText.Kernel.Geom
{
    /// <summary>Tamanho de página em pontos (1/72 pol.), retrato, com as medidas ISO 216 em milímetros.</summary>
    public class PageSize
    {
        public static readonly PageSize A0 = Mm(841, 1189), A1 = Mm(594, 841), A2 = Mm(420, 594), A3 = Mm(297, 420),
            A4 = Mm(210, 297), A5 = Mm(148, 210), B0 = Mm(1000, 1414), B1 = Mm(707, 1000), B2 = Mm(500, 707),
            B3 = Mm(353, 500), B4 = Mm(250, 353), B5 = Mm(176, 250);

        public float Largura { get; }
        public float Altura { get; }

        public PageSize(float largura, float altura) { Largura = largura; Altura = altura; }

        private static PageSize Mm(int largura, int altura)
        {
            return new PageSize(largura * 72f / 25.4f, altura * 72f / 25.4f);
        }
    }
}

namespace iText.Kernel.Pdf
{
    /// <summary>Abre (cria) o arquivo já no construtor, de modo que um arquivo em uso dá IOException aqui.</summary>
    public class PdfWriter
    {
        internal FileStream Arquivo { get; }
        public PdfWriter(string arquivo) { Arquivo = new FileStream(arquivo, FileMode.Create, FileAccess.Write); }
    }

    /// <summary>Guarda o documento MigraDoc e o grava no arquivo do PdfWriter ao fechar.</summary>
    public class PdfDocument
    {
        private readonly PdfWriter escritor;
        private bool fechado;

        internal Document Modelo { get; } = new Document();
        internal iText.Kernel.Geom.PageSize Tamanho { get; private set; } = iText.Kernel.Geom.PageSize.A4;

        public PdfDocument(PdfWriter writer)
        {
            escritor = writer;
            Style normal = Modelo.Styles[StyleNames.Normal];
            normal.Font.Name = "Liberation Sans";
        }

        public void SetDefaultPageSize(iText.Kernel.Geom.PageSize tamanho) { Tamanho = tamanho; }

        public void Close()
        {
            if (fechado) return;
            fechado = true;
            try
            {
                PdfDocumentRenderer gerador = new PdfDocumentRenderer(true);
                gerador.Document = Modelo;
                gerador.RenderDocument();
                gerador.PdfDocument.Save(escritor.Arquivo, false);
            }
            finally
            {
                escritor.Arquivo.Close();
            }
        }
    }
}

namespace iText.Layout.Element
{
    using MigraDocCore.DocumentObjectModel.Tables;

    public interface IBlockElement { }

    /// <summary>Elemento que sabe se pôr numa seção MigraDoc; larguraUtil é a largura entre as margens, em pontos.</summary>
    internal interface IElementoPdf
    {
        void Desenhar(Section secao, double larguraUtil);
    }

    public class Paragraph : IBlockElement, IElementoPdf
    {
        private readonly string texto;
        public Paragraph(string texto) { this.texto = texto; }

        void IElementoPdf.Desenhar(Section secao, double larguraUtil) { secao.AddParagraph(texto ?? ""); }
    }

    /// <summary>Tabela de textos: AddCell preenche linha a linha, numColumns células por linha, colunas de igual largura.</summary>
    public class Table : IBlockElement, IElementoPdf
    {
        private readonly int colunas;
        private readonly List<string> celulas = new List<string>();

        public Table(int colunas) { this.colunas = colunas; }

        public Table AddCell(string texto)
        {
            celulas.Add(texto ?? "");
            return this;
        }

        void IElementoPdf.Desenhar(Section secao, double larguraUtil)
        {
            MigraDocCore.DocumentObjectModel.Tables.Table tabela = secao.AddTable();
            tabela.Borders.Width = 0.5;
            for (int c = 0; c < colunas; c++)
                tabela.AddColumn(Unit.FromPoint(larguraUtil / colunas));
            Row linha = null;
            for (int i = 0; i < celulas.Count; i++)
            {
                if (i % colunas == 0) linha = tabela.AddRow();
                linha.Cells[i % colunas].AddParagraph(celulas[i]);
            }
        }
    }

    /// <summary>Imagem no tamanho natural (1 pixel = 1 ponto), reduzida à largura útil quando não cabe.</summary>
    public class Image : IElementoPdf
    {
        private readonly iText.IO.Image.ImageData dados;
        private float margemSup, margemDir, margemInf, margemEsq;

        public Image(iText.IO.Image.ImageData dados) { this.dados = dados; }

        public Image SetMargins(float a, float b, float c, float d)
        {
            margemSup = a; margemDir = b; margemInf = c; margemEsq = d;
            return this;
        }

        void IElementoPdf.Desenhar(Section secao, double larguraUtil)
        {
            byte[] bytes = dados.Dados;
            ImageSource.IImageSource fonte = ImageSource.FromBinary("imagem" + bytes.Length, () => bytes, 100);
            MigraDocCore.DocumentObjectModel.Paragraph paragrafo = secao.AddParagraph();
            paragrafo.Format.SpaceBefore = Unit.FromPoint(margemSup);
            paragrafo.Format.SpaceAfter = Unit.FromPoint(margemInf);
            paragrafo.Format.LeftIndent = Unit.FromPoint(margemEsq);
            paragrafo.Format.RightIndent = Unit.FromPoint(margemDir);
            MigraDocCore.DocumentObjectModel.Shapes.Image figura = paragrafo.AddImage(fonte);
            double largura = Math.Min(fonte.Width, larguraUtil - margemEsq - margemDir);
            figura.LockAspectRatio = true;
            figura.Width = Unit.FromPoint(largura);
        }
    }
}

namespace iText.Layout
{
    using iText.Layout.Element;

    /// <summary>Junta os elementos na ordem em que chegam; Close monta a seção MigraDoc e grava o PDF.</summary>
    public class Document
    {
        private readonly iText.Kernel.Pdf.PdfDocument pdf;
        private readonly List<IElementoPdf> elementos = new List<IElementoPdf>();
        private float margemSup = 36, margemDir = 36, margemInf = 36, margemEsq = 36;

        static Document()
        {
            ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<Rgba32>();
        }

        public Document(iText.Kernel.Pdf.PdfDocument pdf) { this.pdf = pdf; }

        public Document SetFontSize(float tamanho)
        {
            pdf.Modelo.Styles[StyleNames.Normal].Font.Size = Unit.FromPoint(tamanho);
            return this;
        }

        public void SetMargins(float a, float b, float c, float d)
        {
            margemSup = a; margemDir = b; margemInf = c; margemEsq = d;
        }

        public Document Add(IBlockElement elemento)
        {
            elementos.Add((IElementoPdf)elemento);
            return this;
        }

        public Document Add(Image imagem)
        {
            elementos.Add(imagem);
            return this;
        }

        public void Close()
        {
            Section secao = pdf.Modelo.AddSection();
            PageSetup pagina = secao.PageSetup;
            pagina.PageWidth = Unit.FromPoint(pdf.Tamanho.Largura);
            pagina.PageHeight = Unit.FromPoint(pdf.Tamanho.Altura);
            pagina.TopMargin = Unit.FromPoint(margemSup);
            pagina.RightMargin = Unit.FromPoint(margemDir);
            pagina.BottomMargin = Unit.FromPoint(margemInf);
            pagina.LeftMargin = Unit.FromPoint(margemEsq);
            double larguraUtil = pdf.Tamanho.Largura - margemEsq - margemDir;
            foreach (IElementoPdf elemento in elementos)
                elemento.Desenhar(secao, larguraUtil);
            pdf.Close();
        }
    }
}
