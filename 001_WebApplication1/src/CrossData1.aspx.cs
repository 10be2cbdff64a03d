/*
 * Sends the text box contents to CrossData2.aspx as the dane query-string parameter through a
 * redirect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class CrossData1 : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnRedirect_Click(object sender, EventArgs e)
        {
            // UrlEncode escapes characters such as & or spaces so the whole text arrives as one
            // value.
            string url = String.Format("CrossData2.aspx?dane={0}",Server.UrlEncode(tbxData.Text));
        
            Response.Redirect(url);
        }

    }
}
