/*
 * Renders HTML to PDF with the NReco converter and holds the HTML and field values used to build
 * such documents. Before conversion, GenerarPDF turns Spanish accented vowels, Ñ and ñ into named
 * HTML entities in the header, body and footer. PDFViewModel supplies a fixed header and footer
 * and, through CargarFormatos, a body read from a file.
 */
using System;
using NReco.PdfGenerator;
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public class PdfGenerator
    {
        /// <summary>
        /// The PDF is written into pOutputStream, which the caller owns. None of the three HTML
        /// arguments may be null, since Replace is called on each of them.
        /// </summary>
        public void GenerarPDF(string pPageHeaderHtml, string pHtmlContent, string pPageFooterHtml, Stream pOutputStream)
        {
            pPageHeaderHtml = ConvertirCaracteresEspeciales(pPageHeaderHtml);//Manejo de caracteres HTML.
            pHtmlContent = ConvertirCaracteresEspeciales(pHtmlContent);
            pPageFooterHtml = ConvertirCaracteresEspeciales(pPageFooterHtml);

            // A new converter is created on every call, so no settings carry over from one PDF to
            // the next.
            var htmlToPdf = new HtmlToPdfConverter
            {
                PageHeaderHtml = pPageHeaderHtml,
                PageFooterHtml = pPageFooterHtml
            };
            // The body is the main content, and the header and footer set above repeat on each
            // page.
            htmlToPdf.GeneratePdf(
                pHtmlContent,
                null, //dejar en null (parámetros de la librería)
                pOutputStream
            );
        }

        /// <summary>
        /// Only these twelve characters are converted, each to its named entity; all other text
        /// passes through unchanged. For example, "Año" becomes "A&amp;ntilde;o" while ü stays as
        /// it is. Entities already written, such as &amp;aacute;, contain none of these letters and
        /// are left untouched.
        /// </summary>
        private string ConvertirCaracteresEspeciales(string pTexto)
        {
            return pTexto.Replace("Á", "&Aacute;")
                .Replace("á", "&aacute;")
                .Replace("É", "&Eacute;")
                .Replace("é", "&eacute;")
                .Replace("Í", "&Iacute;")
                .Replace("í", "&iacute;")
                .Replace("Ó", "&Oacute;")
                .Replace("ó", "&oacute;")
                .Replace("Ú", "&Uacute;")
                .Replace("ú", "&uacute;")
                .Replace("Ñ", "&Ntilde;")
                .Replace("ñ", "&ntilde;");
        }
    }

    /// <summary>
    /// Carries the three HTML parts that GenerarPDF takes, along with string slots for document
    /// data; every property is a plain get/set with no checks. PageHeaderHtml and PageFooterHtml
    /// stay null until Cargar or CargarFormatos runs, or until a caller sets them.
    /// </summary>
    public class PDFViewModel
    {
        public string PageHeaderHtml
        {
            get;
            set;
        }
        public string PageFooterHtml
        {
            get;
            set;
        }
        public string HtmlContent
        {
            get;
            set;
        }

        public string REGIONALASE
        {
            get;
            set;
        }

        public string FECHAACTAEXACTITUD
        {
            get;
            set;
        }

        public string NROACTAEXACTITUD
        {
            get;
            set;
        }

        public string NOMRAZONS
        {
            get;
            set;
        }

        public string NOMBREPERSONALAUTO
        {
            get;
            set;
        }

        public string CARGOPERSONALAUTO
        {
            get;
            set;
        }

        public string IDPERSONALAUTO
        {
            get;
            set;
        }

        public string NOMASESOR
        {
            get;
            set;
        }

        public string CARGOASESOR
        {
            get;
            set;
        }

        public string IDRAZONS
        {
            get;
            set;
        }

        public string LUGAREXPIDRAZONS
        {
            get;
            set;
        }

        public string DIRECCIONRAZONS
        {
            get;
            set;
        }

        public string CIUDADDOMICILIORS
        {
            get;
            set;
        }

        public string TELEFONOSRS
        {
            get;
            set;
        }

        public string ORIGENVERIFICACION
        {
            get;
            set;
        }

        public string OBSERVACIONES
        {
            get;
            set;
        }

        public string DOCUMENTOS
        {
            get;
            set;
        }

        public string SALARIOS
        {
            get;
            set;
        }

        public string NOREALIZAAPORTES
        {
            get;
            set;
        }

        public string CONELARGUMENTO
        {
            get;
            set;
        }

        public string REALIZAVERIFICACION
        {
            get;
            set;
        }

        public string TOTALCAPITAL
        {
            get;
            set;
        }

        public string TOTALINTERESESFECHA
        {
            get;
            set;
        }

        public string TOTALPAGAR
        {
            get;
            set;
        }

        public string TOTALFAVORCLIENTE
        {
            get;
            set;
        }

        public string CONCLUSION
        {
            get;
            set;
        }

        public string TABLAVERIFICACION
        {
            get;
            set;
        }

        public string COMUNICACIONAPORTANTE
        {
            get;
            set;
        }

        public string NROPAZYSALVO
        {
            get;
            set;
        }

        public string NROLIQUIDACION
        {
            get;
            set;
        }

        public string DIA
        {
            get;
            set;
        }

        public string MES
        {
            get;
            set;
        }

        public string ANO
        {
            get;
            set;
        }

        public string TIPOIDRAZONS
        {
            get;
            set;
        }

        public string ANOINICIALVERIF
        {
            get;
            set;
        }

        public string MESINICIALVERIF
        {
            get;
            set;
        }

        public string ANOFINALVERIF
        {
            get;
            set;
        }

        public string MESFINALVERIF
        {
            get;
            set;
        }

        public string DIAPAZYSALVO
        {
            get;
            set;
        }

        public string MESPAZYSALVO
        {
            get;
            set;
        }

        public string ANOPAZYSALVO
        {
            get;
            set;
        }

        public string COORDREGIONAL
        {
            get;
            set;
        }

        public string IDASESOR
        {
            get;
            set;
        }

        public string IDCOORDREGIONAL
        {
            get;
            set;
        }

        public string CARGOCOORDREGIONAL
        {
            get;
            set;
        }

        /// <summary>
        /// Header markup with three bracketed tokens, (LOGO1), (LOGO2) and (REGIONAL_ASE), kept as
        /// literal text; nothing in this class replaces them. The $@ string contains no braces, so
        /// interpolation adds nothing and the text, line breaks included, is taken verbatim.
        /// </summary>
        string vHeader = $@"
                                    <table>
                                        <tbody>
                                            <tr>
                                                <td align='left' width='20%'>
                                                    <img width='100' src='(LOGO1)' alt='Entidad Ejemplo - Agencia Nacional Ejemplo' title='Entidad Ejemplo - Agencia Nacional Ejemplo'>
                                                </td>
                                                <td align='center' width='60%'>
                                                    <h3>
                                                        República de Colombia
                                                        <br>
                                                        Agencia Nacional Ejemplo
                                                        <br>
                                                        Sede Principal Ejemplo
                                                        <br>
                                                        (REGIONAL_ASE)
                                                    </h3>
                                                </td>
                                                <td align='right' width='20%'>
                                                    <img width='170' src='(LOGO2)' alt='Entidad Ejemplo - Agencia Nacional Ejemplo' title='Entidad Ejemplo - Agencia Nacional Ejemplo'>
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                    ";
        /// <summary>
        /// The wkhtmltopdf engine behind NReco fills the spans with classes page and topage with
        /// the current page number and the page count, so the right-aligned line reads like 3/7.
        /// (LOGO3) is another literal token.
        /// </summary>
        string vFooter = $@"<div style='text-align:right;'><strong><span class='page'></span>/<span class='topage'></span><strong></div>
                                    <table>
                                        <tbody>
                                            <tr>
                                                <td align='left' width='80%'>
                                                    <img width='1000' src='(LOGO3)' alt='Entidad Ejemplo - Agencia Nacional Ejemplo' title='Entidad Ejemplo - Agencia Nacional Ejemplo'>
                                                </ td >
                                            </ tr >
                                        </ tbody >
                                    </ table >
                                    ";

        /// <summary>
        /// pContent is a file path, not HTML. File.ReadAllText loads the whole file as the body and
        /// throws if the file is missing. Each call also resets the header and footer to the fixed
        /// templates.
        /// </summary>
        public void CargarFormatos(string pContent)
        {
            PageHeaderHtml = vHeader;
            PageFooterHtml = vFooter;
            HtmlContent = File.ReadAllText(pContent);
        }

        /// <summary>
        /// Sets only the header and footer templates and leaves HtmlContent as it was, so a body
        /// set beforehand is kept.
        /// </summary>
        public void Cargar()
        {
            PageHeaderHtml = vHeader;
            PageFooterHtml = vFooter;
        }
    }
}
