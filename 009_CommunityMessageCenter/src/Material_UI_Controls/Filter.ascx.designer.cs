namespace Material_UI_Controls
{
    public partial class Material_RadioButton_Filter
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl filter_scrim;
        protected global::System.Web.UI.UpdatePanel up_filter_menu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_check_filter_Menu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_filter_title;
        protected global::System.Web.UI.WebControls.Label lbl_filter_title;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_list;
        protected global::System.Web.UI.WebControls.Button btn_cancel_Filter;
        protected global::System.Web.UI.WebControls.Button btn_submit_filter;
    }
}
