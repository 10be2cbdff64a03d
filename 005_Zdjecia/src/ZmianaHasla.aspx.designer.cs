namespace Zdjecia
{
    public partial class ZmianaHasla
    {
        protected global::System.Web.UI.WebControls.ChangePassword ChangePassword1;
    }
}
