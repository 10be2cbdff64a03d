namespace Zdjecia
{
    public partial class Edycja
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;

        protected global::System.Web.UI.WebControls.DetailsView DetailsView1;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource2;
    }
}
