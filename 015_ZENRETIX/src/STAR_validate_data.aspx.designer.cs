public partial class STAR_validate_data
{
    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.HiddenField hidden_stu_ref_num;

    protected global::System.Web.UI.UpdatePanel update_panel_buttons;

    protected global::System.Web.UI.WebControls.Button bn_validate;

    protected global::System.Web.UI.WebControls.Button bn_print;

    protected global::System.Web.UI.WebControls.Panel pnl_student;

    protected global::System.Web.UI.UpdatePanel update_panel_student;

    protected global::System.Web.UI.WebControls.Label Label11;

    protected global::System.Web.UI.WebControls.Repeater rpt_student;
}
