public partial class controls_QuickViewContacts
{
    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
}
