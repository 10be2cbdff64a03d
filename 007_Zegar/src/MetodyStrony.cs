/*
 * Exposes the server's current time as a static web method that client script can call without a
 * postback; the page itself does no load work.
 */
using System;
using System.Web;
using System.Web.Services;

namespace Zegar
{
    public class MetodyStrony : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;

        [WebMethod]
        public static string PobierzCzasSerwera()
        {
            return DateTime.Now.ToLongTimeString();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
