/*
 * Shows the time spent on the page: the start time lives in ViewState and each request reports
 * whole seconds elapsed since it.
 */
using System;
using System.Web;

namespace Zegar
{
    public class CzasNaStronie : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.Timer Timer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both equal now, so a first request shows 0.
            DateTime poczatek, aktualnie = poczatek = DateTime.Now;
            if (ViewState["CzasNaStronie"] != null)
            {
                poczatek = (DateTime)ViewState["CzasNaStronie"];
            }

            TimeSpan roznica = aktualnie - poczatek;

            Label1.Text = string.Format("Jesteś na stronie {0} sekund", (int)roznica.TotalSeconds);

            // Writes back the original start, never now, so the count keeps growing.
            ViewState["CzasNaStronie"] = poczatek;
        }
    }
}
