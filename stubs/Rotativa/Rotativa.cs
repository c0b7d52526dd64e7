// Stand-in for Rotativa.MVC, which NuGet does not serve here: PartialViewAsPdf renders the named
// partial view with the model and hands the HTML to Debian's wkhtmltopdf, answering application/pdf.
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web.Mvc;

namespace Rotativa
{
    /// <summary>
    /// Convierte HTML en PDF con wkhtmltopdf (HTML por la entrada estándar, PDF por la salida).
    /// </summary>
    public static class ConversorPdf
    {
        public static byte[] Convertir(string html)
        {
            ProcessStartInfo inicio = new ProcessStartInfo("wkhtmltopdf", "-q --encoding utf-8 - -")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process proceso = Process.Start(inicio))
            using (MemoryStream pdf = new MemoryStream())
            {
                var lectura = proceso.StandardOutput.BaseStream.CopyToAsync(pdf);
                byte[] entrada = Encoding.UTF8.GetBytes(html);
                proceso.StandardInput.BaseStream.Write(entrada, 0, entrada.Length);
                proceso.StandardInput.Close();
                lectura.Wait();
                proceso.WaitForExit();
                if (proceso.ExitCode != 0)
                    throw new IOException("wkhtmltopdf terminó con código " + proceso.ExitCode);
                return pdf.ToArray();
            }
        }
    }
}

namespace Rotativa.MVC
{
    /// <summary>
    /// Unlike Rotativa's PartialViewAsPdf, which also offers settings such as page size, margins
    /// and a download file name, this one takes only the view name and model and always converts
    /// with wkhtmltopdf's defaults.
    /// </summary>
    public class PartialViewAsPdf : ActionResult
    {
        private readonly string nombreVista;
        private readonly object modelo;

        public PartialViewAsPdf(string viewName, object model)
        {
            nombreVista = viewName;
            modelo = model;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            context.Controller.ViewData.Model = modelo;
            ViewEngineResult vista = ViewEngines.Engines.FindPartialView(context, nombreVista);
            if (vista.View == null)
                throw new System.InvalidOperationException("No se encuentra la vista " + nombreVista + ": " + string.Join(", ", vista.SearchedLocations));
            using (StringWriter html = new StringWriter())
            {
                vista.View.Render(new ViewContext(context, vista.View, context.Controller.ViewData, context.Controller.TempData, html), html);
                context.HttpContext.Response.ContentType = "application/pdf";
                context.HttpContext.Response.BinaryWrite(ConversorPdf.Convertir(html.ToString()));
            }
        }
    }
}
