namespace Zdjecia
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.LoginView LoginView1;

        protected global::System.Web.UI.WebControls.LoginView LoginView2;
    }
}
