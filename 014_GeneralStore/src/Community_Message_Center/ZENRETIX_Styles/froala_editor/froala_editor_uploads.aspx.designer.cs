namespace Community_Message_Center.ZENRETIX_Styles.froala_editor
{
    public partial class froala_uploads
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
