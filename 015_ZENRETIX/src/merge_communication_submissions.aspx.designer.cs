public partial class merge_communication_submissions {

    /// <summary>
    /// ucProgress control.
    /// </summary>
    protected global::progress ucProgress;

    /// <summary>
    /// pnl_indistrict control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    /// <summary>
    /// lbl_indistrict control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    /// <summary>
    /// pnl_notindistrict control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    /// <summary>
    /// lbl_Read_Only control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    /// <summary>
    /// update_panel_main control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel update_panel_main;

    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;

    /// <summary>
    /// lbl_pending_files control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_pending_files;

    /// <summary>
    /// lbl_pending_files_number control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_pending_files_number;

    /// <summary>
    /// lbox_students control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ListBox lbox_students;

    /// <summary>
    /// pnl_submission control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_submission;

    /// <summary>
    /// lbl_submission control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_submission;

    /// <summary>
    /// lbl_submission_datetime control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_submission_datetime;

    /// <summary>
    /// pnl_main control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_main;

    /// <summary>
    /// lbl_sturefnum control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_sturefnum;

    /// <summary>
    /// lbl_student_name control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_student_name;

    /// <summary>
    /// lbl_date_and_time control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_date_and_time;

    /// <summary>
    /// lbl_date control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_date;

    /// <summary>
    /// lbl_date_data control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_date_data;

    /// <summary>
    /// lbl_time control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_time;

    /// <summary>
    /// lbl_time_data control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_time_data;

    /// <summary>
    /// lbl_reporting_person control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_reporting_person;

    /// <summary>
    /// lbl_reporting_person_data control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_reporting_person_data;

    /// <summary>
    /// lbl_reason control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_reason;

    /// <summary>
    /// lbl_reason_data control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_reason_data;

    /// <summary>
    /// lbl_action control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_action;

    /// <summary>
    /// txt_action control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txt_action;

    /// <summary>
    /// lbl_detail control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_detail;

    /// <summary>
    /// txt_detail control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txt_detail;

    /// <summary>
    /// btn_reject control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_reject;

    /// <summary>
    /// btn_show_email control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_show_email;

    /// <summary>
    /// btn_accept control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_accept;

    /// <summary>
    /// rw_email control.
    /// </summary>
    protected global::Telerik.Web.UI.RadWindow rw_email;

    /// <summary>
    /// up_email control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel up_email;

    /// <summary>
    /// pnl_email control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_email;

    /// <summary>
    /// lbl_communication_id_for_email control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_communication_id_for_email;

    /// <summary>
    /// cb_email_primary_contact control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox cb_email_primary_contact;

    /// <summary>
    /// cb_email_advisor control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox cb_email_advisor;

    /// <summary>
    /// cb_email_Teachers control.
    /// </summary>
    protected global::System.Web.UI.WebControls.CheckBox cb_email_Teachers;

    /// <summary>
    /// lbl_email_to control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_email_to;

    /// <summary>
    /// txt_email_to control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txt_email_to;

    /// <summary>
    /// lbl_reply_to control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_reply_to;

    /// <summary>
    /// txt_reply_to control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txt_reply_to;

    /// <summary>
    /// lbl_Email_Message control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_Email_Message;

    /// <summary>
    /// rad_editor_email_body control.
    /// </summary>
    protected global::Telerik.Web.UI.RadEditor rad_editor_email_body;

    /// <summary>
    /// Panel3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel Panel3;

    /// <summary>
    /// btn_email control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_email;

    /// <summary>
    /// btn_close control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_close;
}
