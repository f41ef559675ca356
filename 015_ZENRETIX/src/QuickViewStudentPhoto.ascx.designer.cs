public partial class controls_QuickViewStudentPhoto
{
    protected global::System.Web.UI.UpdatePanel up_photo;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;
    protected global::System.Web.UI.WebControls.Label lbl_no_access;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
    protected global::System.Web.UI.WebControls.GridView gv_photo;
}
