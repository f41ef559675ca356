public partial class student_cash_account
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.UpdatePanel update_panel_top;
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.WebControls.PlaceHolder ph_building;
    protected System.Web.UI.WebControls.Label lbl_building;
    protected System.Web.UI.WebControls.DropDownList ddl_building;
    protected System.Web.UI.WebControls.Label lbl_student_name;
    protected System.Web.UI.WebControls.Label lbl_student_name_data;
    protected System.Web.UI.WebControls.Label lbl_student_balance;
    protected System.Web.UI.WebControls.Label lbl_student_balance_data;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.GridView gv_main;
}
