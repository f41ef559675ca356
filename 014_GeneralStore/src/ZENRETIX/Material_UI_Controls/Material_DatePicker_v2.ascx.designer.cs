namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_DatePicker_v2
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl datepicker_div;
        protected global::System.Web.UI.WebControls.Image img_date;
        protected global::System.Web.UI.WebControls.TextBox material_datepicker;
        protected global::System.Web.UI.WebControls.Label material_datepicker_label;
        protected global::System.Web.UI.UpdatePanel up_dataPicker;
        protected global::System.Web.UI.WebControls.TextBox hdn_date;
        protected global::System.Web.UI.WebControls.HiddenField hdn_maxDate;
        protected global::System.Web.UI.WebControls.HiddenField hdn_minDate;
        protected global::System.Web.UI.WebControls.Label material_datepicker_helper;
    }
}
