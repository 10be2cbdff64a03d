/*
 * Puts the signed-in user's name in session on every load, and rebinds GridView1 after
 * DetailsView1 updates or deletes a photo.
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
    public partial class Edycja : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Add("nazwaUżytkownika", HttpContext.Current.User.Identity.Name);
        }

        /// <summary>
        /// The grid was bound before the change, so without rebinding it would show the old row.
        /// </summary>
        protected void DetailsView1_ItemUpdated(object sender, DetailsViewUpdatedEventArgs e)
        {
            GridView1.DataBind();
        }
        protected void DetailsView1_ItemDeleted(object sender, DetailsViewDeletedEventArgs e)
        {
            GridView1.DataBind();
        }

    }
}
