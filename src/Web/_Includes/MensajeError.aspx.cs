/*
 * Error page that, on first load, shows the description stored in session under DESCRIP_ERROR.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Includes_MensajeError : PageBase
{
    protected string TextoMensaje
    {
        get
        {
            return Request.QueryString.Get("TextoMensaje");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The entry stays in session, so later visits show the same text.
        if (!Page.IsPostBack && Session["DESCRIP_ERROR"] != null)
        {
            lblMensaje.Text = Session["DESCRIP_ERROR"].ToString();
        }
    }
}
