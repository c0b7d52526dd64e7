using System.Web.Mvc;

namespace DradaVia.Controllers
{
    /// <summary>
    /// Base de las páginas de Mi Cartera: nif es el que ajaxlogin guardó en Session["nif"]; sin él
    /// la petición va a la página de acceso de su idioma.
    /// </summary>
    public class BaseWebController : Controller
    {
        protected string nif
        {
            get { return Session["nif"] as string; }
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (nif == null)
            {
                filterContext.Result = RedirectToAction("login_micartera", this is EnCarteraController ? "En" : "Home");
            }
        }
    }
}
