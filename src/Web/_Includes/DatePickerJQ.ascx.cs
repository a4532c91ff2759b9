/*
 * Date text box user control that works in the session's culture. On each load it sets the thread
 * culture from session IDIOMA and derives two formats from the culture's short date pattern, one
 * for the client calendar and one for writing dates. It then registers small script blocks
 * carrying those formats and the AutoFecha flag, and wires key handlers to the box. The Fecha
 * getter rebuilds typed text of 6, 8 or 10 characters into a dd/dd/dddd shape and parses it in the
 * current culture, clearing the box when that fails. The setter writes a value in the derived
 * format.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Threading;
using System.Globalization;

public partial class Includes_DatePickerJQ : System.Web.UI.UserControl
{

    /// <summary>
    /// Holds the culture's .NET short date pattern, filled by InitializeCulture and matched by
    /// FormatosFecha.
    /// </summary>
    String formatoFecha = "dd/MM/yyyy";
    String formatoFechaDTPicker = "dd/MM/yyyy";  
    /// <summary>
    /// Holds the month-first or day-first .NET format chosen by FormatosFecha, used for display and
    /// for the client variable formatoFechaDTPicker.
    /// </summary>
    String formatoJScript = "dd/MM/yyyy";
    /// <summary>
    /// Holds the same choice in lowercase jQuery UI notation; it is written to the client variable
    /// formatoFecha and tested by the Fecha getter.
    /// </summary>
    String formatoFechaJScript = "dd/MM/yyyy";
    /// <summary>
    /// The placeholder takes the language part of the culture name, and Page_Load resolves the
    /// result to a client URL.
    /// </summary>
    protected String RegionalScript = "~/Includes/JS/Jquery/jquery.ui.datepicker-{0}.js";
    protected void InitializeCulture()
    {
        // Falls back to the IdiomaPorDefecto app setting when the session has no language yet, so
        // that setting must exist for ToString to succeed.
        if (Session["IDIOMA"] == null)
           { Session.Add("IDIOMA", System.Configuration.ConfigurationManager.AppSettings["IdiomaPorDefecto"].ToString()); }        
        // CreateSpecificCulture turns a neutral name such as es into a specific culture such as
        // es-ES, while the UI culture keeps the name as given.
        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["IDIOMA"].ToString());
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["IDIOMA"].ToString());
        formatoFecha = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
        // Only the listed month-first patterns give mm/dd/yyyy; every other pattern, dd/MM/yyyy
        // for example, falls to the day-first default.
        switch (formatoFecha)
        {
            case "M/d/yyyy": formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "M/d/yy": formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "MM/dd/yy": formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "MM/d/yy": formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "M/dd/yy": formatoFechaJScript = "mm/dd/yyyy";
                break;
            default: formatoFechaJScript = "dd/mm/yyyy";
                break;
        }
        StringBuilder sbInitializeCulture = new StringBuilder();
        TextWriter tw = new StringWriter(sbInitializeCulture);
        tw.WriteLine("<script>");
        tw.WriteLine("var formatoFecha = '" + formatoFechaJScript + "';");
        tw.WriteLine("</script>");
        // The block is registered once per page under ScriptCultured, so several pickers on one
        // page share a single formatoFecha variable.
        if (!Page.ClientScript.IsClientScriptBlockRegistered("ScriptCultured"))
            Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "ScriptCultured", tw.ToString());
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        InitializeCulture();
        // For IDIOMA en-US the path becomes ~/Includes/JS/Jquery/jquery.ui.datepicker-en.js before
        // it is resolved.
        RegionalScript = Page.ResolveClientUrl(string.Format(RegionalScript, Session["IDIOMA"].ToString().Split('-')[0]));
        // Order matters: FormatosFecha reads the formatoFecha that InitializeCulture set, and
        // PutJavascript writes the formatoJScript that FormatosFecha picks.
        FormatosFecha();        
        PutJavascript();
        AñadirVariableFechaJavascript();
        // AutoFecha is written as the JavaScript literal true or false for the key handlers.
        fecha.Attributes.Add("onkeydown", "KeyFecha(event," + AutoFecha.ToString().ToLower() + " );");
        fecha.Attributes.Add("onkeypress", "KeyFecha(event," + AutoFecha.ToString().ToLower() + " );");
           
    }  

    private void FormatosFecha()
    {
        // This case list is separate from the one in InitializeCulture: MM/dd/yyyy appears only
        // here, while M/d/yy and MM/dd/yy reach the day-first default here.
        switch (formatoFecha)
        {
            case "M/d/yyyy": formatoJScript = "MM/dd/yyyy";
                break;
            case "MM/dd/yyyy": formatoJScript = "MM/dd/yyyy";
                break;
            case "MM/d/yy": formatoJScript = "MM/dd/yyyy";
                break;
            case "M/dd/yy": formatoJScript = "MM/dd/yyyy";
                break;
            default: formatoJScript = "dd/MM/yyyy";
                break;
        }

        formatoFechaDTPicker = formatoJScript;
    }
    private void AñadirVariableFechaJavascript()
    {
        StringBuilder sbAñadirVariableFecha = new StringBuilder();
        TextWriter tw = new StringWriter(sbAñadirVariableFecha);
        // The key is built from the text box's UniqueID, so each picker instance registers its own
        // variable and script block.
        String fechaKey = fecha.UniqueID;
        fechaKey += "fecha";
        tw.WriteLine("<script>");
        tw.WriteLine("var " + fechaKey + " = '" + AutoFecha.ToString().ToLower() + "';");
        tw.WriteLine("");
        tw.WriteLine("</script>");        
        if (!Page.ClientScript.IsClientScriptBlockRegistered(fechaKey))
            Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), fechaKey, tw.ToString());
    }

    private void PutJavascript()
    {
        StringBuilder sbFunctions = new StringBuilder();
        TextWriter tw = new StringWriter(sbFunctions);
        tw.WriteLine("<script>");
        // Registered once per page under ScriptFechas; the function lets client code replace
        // formatoFechaDTPicker later, and the call right after it sets the same value at once.
        tw.WriteLine("var formatoFechaDTPicker = '" + formatoJScript + "';");
        tw.WriteLine("function asignarFormatoFecha(e)  ");
        tw.WriteLine("{");
        tw.WriteLine("  formatoFechaDTPicker=e;");
        tw.WriteLine("}");
        tw.WriteLine("asignarFormatoFecha('" + formatoJScript + "');");
        tw.WriteLine("");
        tw.WriteLine("</script>");
        if (!Page.ClientScript.IsClientScriptBlockRegistered("ScriptFechas"))
            Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "ScriptFechas", tw.ToString());
    }
    /// <summary>
    /// Backs AutoFecha, whose value the server only passes into client script.
    /// </summary>
    Boolean _autofecha;
    /// <summary>
    /// Holds the last value set or parsed; the getter overwrites it on each read of a non-empty
    /// box.
    /// </summary>
    DateTime? _fecha;

    public bool Enabled
    {
        get
        {
            return fecha.Enabled;
        }
        set
        {
            fecha.Enabled = value;
        }

    }
    public short TabIndex
    {
        get
        {
            return fecha.TabIndex;
        }
        set
        {
            fecha.TabIndex = value;
        }

    }
    public Boolean AutoFecha
    {
        set
        {
            _autofecha = value;
        }
        get
        {
            return _autofecha;
        }
    }
    public DateTime? Fecha
    {
        get
        {
            // Rerun so that formatoFechaJScript matches the session culture even when the getter
            // runs before Page_Load.
            InitializeCulture();
            if (fecha.Text != String.Empty)
            {
                DateTime resultado;
                
                // Text length picks the shape: 6 for d/d/yy or ddmmyy, 8 for two-digit parts with
                // separators, 10 for a four-digit year; any other length clears the box and yields
                // null.
                switch (fecha.Text.Length)
                {
                    case 6:
                        // Slashes at positions 1 and 3 mean a single-digit day and month, so
                        // 1/2/24 becomes 01/02/2024. Both branches build the same text, and the
                        // culture's parse decides whether the month comes first or the day does.
                        if ((fecha.Text.Substring(1, 1) == "/") && (fecha.Text.Substring(3, 1) == "/"))
                        {
                            if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                            {
                                string p1 = "0" + fecha.Text.Substring(0, 1);
                                string p2 = "0" + fecha.Text.Substring(2, 1);
                                string p3 = fecha.Text.Substring(4, 2);
                                // The century comes from the first two digits of the current year,
                                // so 24 becomes 2024 during the 2000s.
                                p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                                fecha.Text = p1 + "/" + p2 + "/" + p3;
                            }
                            else
                            {
                                string p1 = "0" + fecha.Text.Substring(0, 1);
                                string p2 = "0" + fecha.Text.Substring(2, 1);
                                string p3 = fecha.Text.Substring(4, 2);
                                p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                                fecha.Text = p1 + "/" + p2 + "/" + p3;
                            }
                            
                        }
                        else
                        {
                            // Six digits without separators are split into pairs, so 010224
                            // becomes 01/02/2024.
                            if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                            {
                                string p1 = fecha.Text.Substring(0, 2);
                                string p2 = fecha.Text.Substring(2, 2);
                                string p3 = fecha.Text.Substring(4, 2);
                                p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                                fecha.Text = p1 + "/" + p2 + "/" + p3;
                            }
                            else
                            {
                                string p1 = fecha.Text.Substring(0, 2);
                                string p2 = fecha.Text.Substring(2, 2);
                                string p3 = fecha.Text.Substring(4, 2);
                                p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                                fecha.Text = p1 + "/" + p2 + "/" + p3;
                            }
                        }
                        // Parsing uses the thread culture set above, so 01/02/2024 is 1 February
                        // in a day-first culture and 2 January in a month-first one; a failed
                        // parse clears the box.
                        if (DateTime.TryParse(fecha.Text, out resultado))
                            _fecha = DateTime.Parse(fecha.Text);
                        else
                        {
                            fecha.Text = String.Empty;
                            _fecha = null;
                        }
                        break;
                    case 8:
                        if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                        {
                            // The separators at positions 2 and 5 are replaced by slashes, so
                            // 01-02-24 becomes 01/02/2024.
                            string p1 = fecha.Text.Substring(0, 2);
                            string p2 = fecha.Text.Substring(3, 2);
                            string p3 = fecha.Text.Substring(6, 2);
                            p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                            fecha.Text = p1 + "/" + p2 + "/" + p3;
                        }
                        else
                        {
                            string p1 = fecha.Text.Substring(0, 2);
                            string p2 = fecha.Text.Substring(3, 2);
                            string p3 = fecha.Text.Substring(6, 2);
                            p3 = DateTime.Now.Year.ToString().Substring(0, 2) + p3;
                            fecha.Text = p1 + "/" + p2 + "/" + p3;
                        }
                        if (DateTime.TryParse(fecha.Text, out resultado)) _fecha = DateTime.Parse(fecha.Text);
                        else
                        {
                            fecha.Text = String.Empty;
                            _fecha = null;
                        }
                        break;
                    case 10:
                        if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                        {
                            // Only the separators change here, so 01.02.2024 becomes 01/02/2024.
                            string p1 = fecha.Text.Substring(0, 2);
                            string p2 = fecha.Text.Substring(3, 2);
                            string p3 = fecha.Text.Substring(6, 4);
                            fecha.Text = p1 + "/" + p2 + "/" + p3;
                        }
                        else
                        {
                            string p1 = fecha.Text.Substring(0, 2);
                            string p2 = fecha.Text.Substring(3, 2);
                            string p3 = fecha.Text.Substring(6, 4);
                            fecha.Text = p1 + "/" + p2 + "/" + p3;
                        }
                        if (DateTime.TryParse(fecha.Text, out resultado)) _fecha = DateTime.Parse(fecha.Text);
                        else
                        {
                            fecha.Text = String.Empty;
                            _fecha = null;
                        }
                        break;
                    default:
                        fecha.Text = String.Empty;
                        _fecha = null;
                        break;
                }
                // Focus moves to the box on every read of a non-empty value.
                fecha.Focus();
                return _fecha;
            }
            else
                return null;
        }
        set
        {
            _fecha = value;
            if (_fecha != null)
            {
                try
                {
                    // Formats with the pattern FormatosFecha picks for the current culture, so a
                    // day-first culture shows 01/02/2024 for 1 February; any exception leaves the
                    // box empty.
                    InitializeCulture();
                    formatoFecha = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    FormatosFecha();
                    fecha.Text = _fecha.Value.ToString(formatoFechaDTPicker);
                }
                catch { fecha.Text = ""; }
            }
            else
            {
                fecha.Text = "";
            }
        }
    }
    /// <summary>
    /// Exposes the inner text box so a page can reach its raw text and attributes.
    /// </summary>
    public TextBox TextBoxResultado
    {
        get
        {
            return fecha;
        }
    }
}
