namespace Zdjecia
{
    public partial class OdzyskiwanieHasla
    {
        protected global::System.Web.UI.WebControls.PasswordRecovery PasswordRecovery1;
    }
}
