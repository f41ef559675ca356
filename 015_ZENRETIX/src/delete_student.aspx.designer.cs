public partial class delete_student
{
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_notindistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Label lbl_find;

    protected global::System.Web.UI.WebControls.TextBox txt_find;

    protected global::AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;

    protected global::System.Web.UI.WebControls.ListBox lbox_students;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_delete;

    protected global::System.Web.UI.WebControls.Label lbl_no_delete;

    protected global::System.Web.UI.WebControls.Button btn_delete;
}
