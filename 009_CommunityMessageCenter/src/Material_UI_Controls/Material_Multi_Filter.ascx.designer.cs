namespace Material_UI_Controls
{
    public partial class Material_Multi_Filter
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl filter_scrim;
        protected global::System.Web.UI.UpdatePanel up_dataPicker;
        protected global::System.Web.UI.WebControls.TextBox hdn_from_date;
        protected global::System.Web.UI.WebControls.TextBox hdn_to_date;
        protected global::System.Web.UI.WebControls.TextBox hdn_orig_from_date;
        protected global::System.Web.UI.WebControls.TextBox hdn_orig_to_date;
        protected global::System.Web.UI.WebControls.HiddenField hdn_maxDate;
        protected global::System.Web.UI.WebControls.HiddenField hdn_minDate;
        protected global::System.Web.UI.WebControls.HiddenField hdn_maxYear;
        protected global::System.Web.UI.WebControls.HiddenField hdn_minYear;
        protected global::System.Web.UI.UpdatePanel up_filter_menu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_filter_Menu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_filter_title;
        protected global::System.Web.UI.WebControls.Label lbl_filter_title;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_catergory;
        protected global::System.Web.UI.WebControls.Label lbl_category;
        protected global::System.Web.UI.WebControls.Image img_categoryArrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_radioButtonList;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_list;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_messageType;
        protected global::System.Web.UI.WebControls.Label lbl_messageType;
        protected global::System.Web.UI.WebControls.Image img_messageTypeArrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_checkBoxList;
        protected global::System.Web.UI.WebControls.CheckBoxList cbl_filter;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_dateRange;
        protected global::System.Web.UI.WebControls.Label lbl_dateRange;
        protected global::System.Web.UI.WebControls.Image img_dateRangeArrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_datePicker;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl datepicker_div_from;
        protected global::System.Web.UI.WebControls.Image img_from_date;
        protected global::System.Web.UI.WebControls.TextBox txt_from_Date;
        protected global::System.Web.UI.WebControls.Label material_datepicker_label_from;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl datepicker_div_to;
        protected global::System.Web.UI.WebControls.Image img_to_date;
        protected global::System.Web.UI.WebControls.TextBox txt_to_Date;
        protected global::System.Web.UI.WebControls.Label material_datepicker_label_to;
        protected global::System.Web.UI.WebControls.Button btn_cancel_Filter;
        protected global::System.Web.UI.WebControls.Button btn_submit_filter;
    }
}
