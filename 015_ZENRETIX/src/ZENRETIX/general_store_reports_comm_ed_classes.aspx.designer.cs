namespace ZENRETIX;

public partial class Comm_Ed_Class_List
{
    protected global::System.Web.UI.WebControls.Panel pnl_nondistrict;
    protected global::System.Web.UI.WebControls.Label lbl_nondistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
    protected global::System.Web.UI.WebControls.Label lbl_page_title;
    protected global::System.Web.UI.WebControls.Label lbl_note;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_filters;
    protected global::System.Web.UI.WebControls.Label lbl_SelectCommunityEducation;
    protected global::Telerik.Web.UI.RadComboBox rcb_comm_ed;
    protected global::System.Web.UI.WebControls.CheckBox cb_include_past_classes;
    protected global::System.Web.UI.WebControls.Label lbl_orderBy;
    protected global::System.Web.UI.WebControls.DropDownList ddl_orderBy;
    protected global::System.Web.UI.WebControls.Label lbl_CommunityEducationSelection;
    protected global::System.Web.UI.WebControls.Label lbl_CommunityEducationSelectionDescription;
    protected global::System.Web.UI.WebControls.ListBox lbox_selected_comm_ed;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Label lbl_class_rosters;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl report_wrapper;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.WebControls.Repeater rpt_CommunityEducation;
    protected global::System.Web.UI.WebControls.Panel pnl_no_data;
    protected global::System.Web.UI.WebControls.Label lbl_no_data;
}
