namespace Zdjecia
{
    public partial class PrzegladanieZdjec
    {
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;

        protected global::System.Web.UI.WebControls.Repeater Repeater1;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource2;
    }
}
