namespace JezykCS
{
	public partial class Default
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Button Button1;
		protected global::System.Web.UI.WebControls.Button Button2;
		protected global::System.Web.UI.WebControls.Button Button3;
		protected global::System.Web.UI.WebControls.Button Button4;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::System.Web.UI.WebControls.Panel Panel1;
		protected global::System.Web.UI.WebControls.Button Button5;
		protected global::System.Web.UI.WebControls.Button Button6;
		protected global::System.Web.UI.WebControls.Button Button7;
		protected global::System.Web.UI.WebControls.Button Button8;
		protected global::System.Web.UI.WebControls.Button Button9;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.Button Button10;
		protected global::System.Web.UI.WebControls.Button Button11;
		protected global::System.Web.UI.WebControls.Button Button12;
		protected global::System.Web.UI.WebControls.Label Label3;
		protected global::System.Web.UI.WebControls.Button Button13;
		protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
		protected global::System.Web.UI.WebControls.Button Button14;
		protected global::System.Web.UI.WebControls.Button Button15;
		protected global::System.Web.UI.WebControls.Label Label4;
		protected global::System.Web.UI.WebControls.Button Button16;
		protected global::System.Web.UI.WebControls.Button Button17;
		protected global::System.Web.UI.WebControls.Button Button18;
		protected global::System.Web.UI.WebControls.Label Label5;
		protected global::System.Web.UI.WebControls.Button Button19;
		protected global::System.Web.UI.WebControls.Button Button20;
		protected global::System.Web.UI.WebControls.Button Button21;
		protected global::System.Web.UI.WebControls.Label Label6;
		protected global::System.Web.UI.WebControls.Button Button22;
		protected global::System.Web.UI.WebControls.Button Button23;
		protected global::System.Web.UI.WebControls.Button Button24;
		protected global::System.Web.UI.WebControls.Button Button25;
		protected global::System.Web.UI.WebControls.Button Button26;
		protected global::System.Web.UI.WebControls.Button Button27;
		protected global::System.Web.UI.WebControls.Button Button28;
		protected global::System.Web.UI.WebControls.Button Button29;
		protected global::System.Web.UI.WebControls.Button Button30;
		protected global::System.Web.UI.WebControls.Label Label7;
		protected global::System.Web.UI.WebControls.Panel Panel2;
		protected global::System.Web.UI.WebControls.Button Button31;
		protected global::System.Web.UI.WebControls.Button Button32;
		protected global::System.Web.UI.WebControls.Label Label8;
	}
}
