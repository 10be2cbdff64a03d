/*
 * Shows the dane query-string value sent by CrossData1 in a label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class CrossData2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["dane"] != null)
            {
                // HtmlEncode makes any markup in the value display as text instead of being
                // rendered.
                Label1.Text = HttpUtility.HtmlEncode(Request.QueryString["dane"]);
            }
        }
    }
}
