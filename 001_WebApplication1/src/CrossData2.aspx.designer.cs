namespace WebApplication1
{
    public partial class CrossData2
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
