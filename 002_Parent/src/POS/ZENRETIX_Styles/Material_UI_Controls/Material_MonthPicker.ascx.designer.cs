namespace POS.ZENRETIX_Styles.Material_UI_Controls
{
    public partial class Material_MonthPicker
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl monthpicker_div;

        protected global::System.Web.UI.WebControls.Image img_month;

        protected global::System.Web.UI.WebControls.TextBox material_monthpicker;

        protected global::System.Web.UI.WebControls.Label material_monthpicker_label;

        protected global::System.Web.UI.UpdatePanel up_dataPicker;

        protected global::System.Web.UI.WebControls.TextBox hdn_month;

        protected global::System.Web.UI.WebControls.HiddenField hdn_maxDate;

        protected global::System.Web.UI.WebControls.HiddenField hdn_minDate;
    }
}
