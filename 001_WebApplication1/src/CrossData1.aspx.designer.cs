namespace WebApplication1
{
    public partial class CrossData1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbxData;

        protected global::System.Web.UI.WebControls.Button btnRedirect;
    }
}
