/*
 * User control that re-exposes three settings of its inner UpdateProgress1 so a hosting page can
 * set them as attributes in markup; each property reads and writes the inner control directly and
 * keeps no state of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

public partial class Includes_BarraProceso : System.Web.UI.UserControl
{
    /// <summary>
    /// These attributes only guide the designer; the runtime default comes from UpdateProgress1
    /// itself.
    /// </summary>
    [DefaultValue(true), Browsable(true), Category("Comportamiento")]
    public bool DynamicLayout
    {
        get
        {
            return UpdateProgress1.DynamicLayout;
        }
        set
        {
            UpdateProgress1.DynamicLayout = value;
        }
    }

    [Category("Comportamiento"), Browsable(true), DefaultValue("")]
    public String AssociatedUpdatePanelID
    {
        get
        {
            return UpdateProgress1.AssociatedUpdatePanelID;
        }
        set
        {
            UpdateProgress1.AssociatedUpdatePanelID = value;
        }
    }

    /// <summary>
    /// For an UpdateProgress this delay is in milliseconds.
    /// </summary>
    [Browsable(true), Category("Comportamiento"), DefaultValue(100)]
    public Int32 DisplayAfter
    {
        get
        {
            return UpdateProgress1.DisplayAfter;
        }
        set
        {
            UpdateProgress1.DisplayAfter = value;
        }
    }   
   
  
}
