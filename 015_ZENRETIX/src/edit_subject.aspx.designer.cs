public partial class edit_subject
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Panel pnl_report_standard_bench;
    protected global::System.Web.UI.WebControls.Label lbl_sort_order;
    protected global::System.Web.UI.WebControls.ListBox lbox_subjects;
    protected global::System.Web.UI.WebControls.Button btn_add;
    protected global::System.Web.UI.WebControls.Button btn_edit;
    protected global::System.Web.UI.WebControls.Button btn_delete;
    protected global::System.Web.UI.WebControls.Panel pnl_edit;
    protected global::System.Web.UI.WebControls.Label lbl_subject_area_id;
    protected global::System.Web.UI.WebControls.Label lbl_subject_area_name;
    protected global::System.Web.UI.WebControls.TextBox txt_subject_area_id;
    protected global::System.Web.UI.WebControls.TextBox txt_subject_area_name;
    protected global::System.Web.UI.WebControls.Button btn_cancel;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_data;
    protected global::System.Web.UI.WebControls.LinkButton lb_report_for_day;
    protected global::System.Web.UI.WebControls.LinkButton lb_report_by_student;
    protected global::System.Web.UI.WebControls.LinkButton lb_contacts;
}
