/*
 * Keeps the reservation dates in a table stored in session state. Save appends the picked date,
 * Delete empties the table, and Excel hands it to the export page. Each toolbar handler first
 * writes its action name into lblEstado.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Reserva : PageBase
{
    /// <summary>
    /// Builds the one-column table lazily and stores it in session, so every later access in the
    /// same session reads and changes this one instance.
    /// </summary>
    DataTable Fechas
    {
        get
        {
            if (Session["FECHAS_RESERVA"] == null)
            {
                DataTable tabla = new DataTable();
                tabla.Columns.Add("Fecha", typeof(DateTime));
                Session["FECHAS_RESERVA"] = tabla;
            }
            return (DataTable)Session["FECHAS_RESERVA"];
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound only on the first load. On postbacks it keeps its view state unless a
        // handler rebinds it.
        if (!IsPostBack)
        {
            MostrarFechas();
        }
    }
    void MostrarFechas()
    {
        grdFechas.DataSource = Fechas;
        grdFechas.DataBind();
    }
    protected void Toolbar1_Nuevo_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Nuevo";
        dtpFecha.Fecha = null;
    }
    protected void Toolbar1_Buscar_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Buscar";
    }
    protected void Toolbar1_Guardar_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Guardar";
        // The date is null both when the box is empty and when the text is not a valid date.
        DateTime? fecha = dtpFecha.Fecha;
        if (fecha == null)
        {
            // The detailed text goes through session, while only the short title goes in the query
            // string.
            Session["DESCRIP_ERROR"] = "La fecha de la reserva está vacía o no es válida.";
            // Passing false ends the response with a redirect instead of aborting the thread. The
            // return below then keeps the invalid date out of the table.
            Response.Redirect("~/_Includes/MensajeError.aspx?TextoMensaje=" + Server.UrlEncode("No se ha guardado la reserva"), false);
            return;
        }
        // Dates are not checked for duplicates, so saving the same date twice adds two rows.
        Fechas.Rows.Add(fecha.Value);
        MostrarFechas();
    }
    protected void Toolbar1_Eliminar_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Eliminar";
        // Clear removes the rows but keeps the table and its column in session.
        Fechas.Clear();
        MostrarFechas();
    }
    protected void Toolbar1_Imprimir_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Imprimir";
    }
    protected void Toolbar1_Excel_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Excel";
        // Stores a reference to the session table itself under the key the export page reads.
        Session[ExcelReport.EXPORT_TO_EXCEL_DS] = Fechas;
        Response.Redirect("ExcelReport.aspx", false);
    }
    protected void Toolbar1_Salir_Click(object sender, EventArgs e)
    {
        lblEstado.Text = "Salir";
    }
}
