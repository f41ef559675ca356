public partial class controls_test_score_selection_control
{
    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.WebControls.ListBox lbox_TestCategory;

    protected global::System.Web.UI.WebControls.Button btn_Screen;

    protected global::System.Web.UI.WebControls.Button btn_Transcript;

    protected global::System.Web.UI.WebControls.Panel pnl_tests;

    protected global::System.Web.UI.WebControls.GridView gv_tests;
}
