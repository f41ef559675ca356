public partial class Enter_Teacher_Lunch_Count
{
    protected progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Label lbl_DayNum;

    protected global::System.Web.UI.WebControls.DropDownList ddl_DayNames;

    protected global::System.Web.UI.WebControls.Label lbl_NoLunchCounts;

    protected global::System.Web.UI.WebControls.GridView gv_main;

    protected global::System.Web.UI.WebControls.Button btn_Save;

    protected global::System.Web.UI.WebControls.LinkButton lb_Edit_Attendance;
}
