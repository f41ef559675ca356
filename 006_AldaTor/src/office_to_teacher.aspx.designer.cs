public partial class office_to_teacher {

    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Label lbl_note;
}
