namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TimePicker_v2
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl timepicker_div;

        protected global::System.Web.UI.WebControls.Image img_time;

        protected global::System.Web.UI.WebControls.TextBox material_timepicker;

        protected global::System.Web.UI.WebControls.Label material_timepicker_label;

        protected global::System.Web.UI.HtmlControls.HtmlInputText hdn_time;
    }
}
