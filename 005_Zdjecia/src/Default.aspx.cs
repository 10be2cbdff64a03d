/*
 * Code-behind for the start page: for a signed-in user it fills three labels inside LoginView2
 * from the membership record, and a button signs the user out.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Zdjecia
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // FindControl returns null when LoginView2 shows its anonymous template, so this check
            // keeps the casts below from failing; Label2 and Label3 are taken to exist whenever
            // Label1 does.
            if (HttpContext.Current.User.Identity.IsAuthenticated && LoginView2.FindControl("Label1") != null)
            {
                MembershipUser user = Membership.GetUser(HttpContext.Current.User.Identity.Name);
                ((System.Web.UI.WebControls.Label)LoginView2.FindControl("Label1")).Text = user.UserName;
                ((System.Web.UI.WebControls.Label)LoginView2.FindControl("Label2")).Text = user.Email;
                ((System.Web.UI.WebControls.Label)LoginView2.FindControl("Label3")).Text = user.CreationDate.ToString();
            }
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            // Drops the forms-authentication ticket first, then sends the browser to the
            // configured login page.
            FormsAuthentication.SignOut();
            FormsAuthentication.RedirectToLoginPage();
        }
    }
}
