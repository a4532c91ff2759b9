/*
 * Sets each request's thread culture from the session language. On a session's first request it
 * seeds that language from the IdiomaPorDefecto app setting, so pages deriving from this class
 * format dates accordingly.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Threading;
using System.Globalization;

public class PageBase : System.Web.UI.Page
{
    protected override void InitializeCulture()
    {
        if (Session["IDIOMA"] == null)
           { Session.Add("IDIOMA", ConfigurationManager.AppSettings["IdiomaPorDefecto"].ToString()); }
        // CreateSpecificCulture turns a neutral name into a regional culture, which date and
        // number formatting need.
        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["IDIOMA"].ToString());
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["IDIOMA"].ToString());
        base.InitializeCulture();
    }
}
