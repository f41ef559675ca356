public partial class edit_benchmarks
{
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Panel pnl_report_benchmark;
    protected global::System.Web.UI.WebControls.Label lbl_subject_area;
    protected global::System.Web.UI.WebControls.DropDownList ddl_subject_area;
    protected global::System.Web.UI.WebControls.Label lbl_standard;
    protected global::System.Web.UI.WebControls.DropDownList ddl_standard;
    protected global::System.Web.UI.WebControls.Label lbl_benchmark_group;
    protected global::System.Web.UI.WebControls.DropDownList ddl_benchmark_group;
    protected global::System.Web.UI.WebControls.Label lbl_benchmarks;
    protected global::System.Web.UI.WebControls.ListBox lbox_benchmarks;
    protected global::System.Web.UI.WebControls.Button btn_add;
    protected global::System.Web.UI.WebControls.Button btn_edit;
    protected global::System.Web.UI.WebControls.Button btn_delete;
    protected global::System.Web.UI.WebControls.Panel pnl_edit;
    protected global::System.Web.UI.UpdatePanel update_panel_edit;
    protected global::System.Web.UI.WebControls.Label lbl_benchmark_id;
    protected global::System.Web.UI.WebControls.Label lbl_benchmark_name;
    protected global::System.Web.UI.WebControls.TextBox txt_benchmark_id;
    protected global::System.Web.UI.WebControls.TextBox txt_benchmark_name;
    protected global::System.Web.UI.WebControls.Button btn_cancel;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_data;
    protected global::System.Web.UI.WebControls.LinkButton lb_report_for_day;
    protected global::System.Web.UI.WebControls.LinkButton lb_report_by_student;
    protected global::System.Web.UI.WebControls.LinkButton lb_contacts;
}
