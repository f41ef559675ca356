public partial class online_student_lunch
{
    protected global::progress Progress1;

    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.HiddenField hdn_lunch_status_code_original;

    protected global::System.Web.UI.WebControls.HiddenField hdn_price_group_id;

    protected global::System.Web.UI.WebControls.Button btn_Print;

    protected global::System.Web.UI.WebControls.Label lbl_studentName;

    protected global::System.Web.UI.WebControls.Label lbl_studentID;

    protected global::System.Web.UI.WebControls.Label lbl_Stu_Grade;

    protected global::System.Web.UI.WebControls.Label lbl_BirthDate;

    protected global::System.Web.UI.WebControls.Label lbl_StudentBalance;

    protected global::System.Web.UI.WebControls.Label lbl_StudentBalanceData;

    protected global::System.Web.UI.WebControls.Panel pnl_test;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::Telerik.Web.UI.RadGrid wgv_StudentTrans;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;
}
