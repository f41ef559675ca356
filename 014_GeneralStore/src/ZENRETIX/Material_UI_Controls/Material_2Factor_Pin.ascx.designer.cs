namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_2Factor_Pin
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PIN_div;
        protected global::System.Web.UI.WebControls.TextBox pincode_1;
        protected global::System.Web.UI.WebControls.TextBox pincode_2;
        protected global::System.Web.UI.WebControls.TextBox pincode_3;
        protected global::System.Web.UI.WebControls.TextBox pincode_4;
        protected global::System.Web.UI.WebControls.TextBox pincode_5;
    }
}
