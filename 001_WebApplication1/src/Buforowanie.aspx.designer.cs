namespace WebApplication1
{
    public partial class Buforowanie
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbxCurrentDate;

        protected global::System.Web.UI.WebControls.TextBox tbxCachedDate;
    }
}
