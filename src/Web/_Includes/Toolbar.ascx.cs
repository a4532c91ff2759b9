/*
 * Toolbar user control whose Nuevo, Buscar, Guardar, Eliminar, Excel, Salir and Imprimir actions
 * each come as an image button and a link button. Boolean properties show or hide each action
 * group, and other properties hand out inner buttons for the page to adjust. Each click handler
 * re-raises the matching public event with the toolbar as sender. A page must subscribe to every
 * event whose action it shows, because the handlers call the delegate directly and an event with
 * no subscribers is null. The two reservation buttons redirect to Reserva.aspx instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Includes_Toolbar : System.Web.UI.UserControl
{
    public event EventHandler Nuevo_Click;
    public event EventHandler Buscar_Click;
    public event EventHandler Guardar_Click;
    public event EventHandler Eliminar_Click;
    public event EventHandler Excel_Click;
    public event EventHandler Salir_Click;
    public event EventHandler Imprimir_Click;
    /// <summary>
    /// Holds the help file name appended to ayuda/culture/ in the help window URL; it must be set
    /// before Page_Load on the first request, since it is read there.
    /// </summary>
    string _FileAyuda;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Control attributes are kept in view state, so adding them once on the first request
        // keeps them on postbacks while view state is enabled.
        if (!IsPostBack)
        {
            // The confirm text comes from the global resource Resource, key ConfirmarEliminacion;
            // returning false from onclick stops the postback, so a cancelled confirm raises no
            // Eliminar_Click.
            btnEliminar.Attributes.Add("onclick", "return confirm('" + Convert.ToString(GetGlobalResourceObject("Resource", "ConfirmarEliminacion")) + "')");
            lnkEliminar.Attributes.Add("onclick", "return confirm('" + Convert.ToString(GetGlobalResourceObject("Resource", "ConfirmarEliminacion")) + "')");
            string valorAlto = "(screen.availHeight - 650) / 2;";
            string valorAncho = "(screen.availWidth - 900) / 2;";
            // Session IDIOMA must already hold a culture name such as es-ES, which selects the
            // help subfolder.
            string Culture = Session["IDIOMA"].ToString();
            imbAyuda.Attributes.Add("onclick", "window.open('ayuda/" + Culture + "/" + _FileAyuda + "', 'Ayuda', 'titlebar=yes,status=yes, resizable=yes,scrollbars=yes,top=" + valorAlto + ",left=" + valorAncho + ", menubar=yes, height=550px,width=700px,target=_blank')");

        }
    }

    public string Titulo
    {
        set
        {
            lblTitulo.Text = value;
        }
        get
        {
            return lblTitulo.Text;
        }
    }
    public string FileAyuda
    {
        set
        {
            _FileAyuda = value;

            // Any value other than the empty string, null included, shows the help icon; setting
            // the value back to empty does not hide it again.
            if (_FileAyuda != String.Empty)
            {
                imbAyuda.Visible = true;
            }
        }
        get
        {
            return _FileAyuda;
        }
    }
    public bool Nuevo
    {
        set
        {
            ctlNuevo.Visible = value;
        }
        get
        {
            return ctlNuevo.Visible;
        }
    }
    public bool Buscar
    {
        set
        {
            ctlBuscar.Visible = value;
        }

        get
        {
            return ctlBuscar.Visible;
        }
    }
    public bool Guardar
    {
        set
        {
            ctlGuardar.Visible = value;
        }

        get
        {
            return ctlGuardar.Visible;
        }
    }
    public bool Eliminar
    {
        set
        {
            ctlEliminar.Visible = value;
        }

        get
        {
            return ctlEliminar.Visible;
        }
    }
    public bool Imprimir
    {
        set
        {
            ctlImprimir.Visible = value;
        }

        get
        {
            return ctlImprimir.Visible;
        }
    }
    public bool ExportarExcel
    {
        set
        {
            ctlExcel.Visible = value;
        }

        get
        {
            return ctlExcel.Visible;
        }
    }
    /// <summary>
    /// These properties hand out the inner buttons so a page can change their visibility, text or
    /// attributes directly.
    /// </summary>
    public LinkButton LinkSalir
    {
        set
        {
            lnkSalir = value;
        }

        get
        {
            return lnkSalir;
        }
    }
    public ImageButton BotonGuardar
    {
        get
        {
            return btnGuardar;
        }
    }
    public ImageButton BotonEliminar
    {
        get
        {
            return btnEliminar;
        }
    }
    public LinkButton LinkEliminar
    {
        get
        {
            return lnkEliminar;
        }
    }
    public ImageButton BotonSalir
    {
        set
        {
            btnSalir = value;
        }

        get
        {
            return btnSalir;
        }
    }
    public LinkButton LinkGuardar
    {
        set
        {
            lnkGuardar = value;
        }

        get
        {
            return lnkGuardar;
        }
    }
    public ImageButton BotonReservar
    {
        get
        {
            return btnNuevaReserva;
        }
    }
    public LinkButton LinkReservar
    {
        set
        {
            lnkNuevaReserva = value;
        }

        get
        {
            return lnkNuevaReserva;
        }
    }
    protected void btnNuevo_Click(object sender, ImageClickEventArgs e)
    {
        // The toolbar, not the inner button, is passed as sender, so one page handler serves both
        // the image and the link version.
        Nuevo_Click(this, e);
    }
    protected void btnBuscar_Click(object sender, ImageClickEventArgs e)
    {
        Buscar_Click(this, e);
    }
    protected void btnGuardar_Click(object sender, ImageClickEventArgs e)
    {
        Guardar_Click(this, e);
    }
    protected void btnEliminar_Click(object sender, ImageClickEventArgs e)
    {
        Eliminar_Click(this, e);
    }
    protected void btnSalir_Click(object sender, ImageClickEventArgs e)
    {
        Salir_Click(this, e);
    }
    protected void btnExcel_Click(object sender, ImageClickEventArgs e)
    {
        Excel_Click(this, e);
    }
    protected void btnImprimir_Click(object sender, ImageClickEventArgs e)
    {
        Imprimir_Click(this, e);
    }
    protected void LnkNuevo_Click(object sender, EventArgs e)
    {
        Nuevo_Click(this, e);
    }
    protected void lnkBuscar_Click(object sender, EventArgs e)
    {
        Buscar_Click(this, e);
    }
    protected void lnkGuardar_Click(object sender, EventArgs e)
    {
        Guardar_Click(this, e);
    }
    protected void lnkEliminar_Click(object sender, EventArgs e)
    {
        Eliminar_Click(this, e);
    }
    protected void lnkSalir_Click(object sender, EventArgs e)
    {
        Salir_Click(this, e);
    }
    protected void lnkExcel_Click(object sender, EventArgs e)
    {
        Excel_Click(this, e);
    }
    protected void lnkImprimir_Click(object sender, EventArgs e)
    {
        Imprimir_Click(this, e);
    }
    /// <summary>
    /// Passing false ends the request normally instead of aborting the thread, so the rest of the
    /// page lifecycle still runs after the redirect is set.
    /// </summary>
    protected void btnNuevaReserva_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("Reserva.aspx", false);
    }
    protected void lnkNuevaReserva_Click(object sender, EventArgs e)
    {
        Response.Redirect("Reserva.aspx", false);
    }
}
