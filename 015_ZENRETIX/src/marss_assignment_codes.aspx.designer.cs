public partial class marss_assignment_codes
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.ListBox lbx_Assign_Program_Code_Desc;
    protected global::System.Web.UI.WebControls.ListBox lbx_Assign_Course_Code_Desc;
    protected global::System.Web.UI.UpdatePanel update_panel_assign_codes_data;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Label lbl_sort;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sortBySelection;
    protected global::System.Web.UI.WebControls.Panel pnl_assign_codes_data;
    protected global::System.Web.UI.WebControls.GridView gv_assign_codes;
}
