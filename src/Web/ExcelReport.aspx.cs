/*
 * On the first request, binds data left in session under EXPORT_TO_EXCEL_DS to the grid, then sets
 * headers so the rendered grid is sent as an Excel download.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ExcelReport : System.Web.UI.Page
{
    public const String EXPORT_TO_EXCEL_DS = "__dataToExportToExcel__";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            if (Session[EXPORT_TO_EXCEL_DS] != null)
            {
                grdExcelReport.DataSource = Session[EXPORT_TO_EXCEL_DS];
                grdExcelReport.DataBind();
                // Removing the key makes the export one-shot, so a reload renders an empty grid.
                Session.Remove(EXPORT_TO_EXCEL_DS);
            }
            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = System.Text.Encoding.Default;
            Response.Charset = "";
            Response.Flush();
        }
    }
}
