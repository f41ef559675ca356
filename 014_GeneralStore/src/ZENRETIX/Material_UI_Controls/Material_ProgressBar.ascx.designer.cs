namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_ProgressBar
    {
        protected global::System.Web.UI.UpdatePanel up_progressbar;

        protected global::System.Web.UI.WebControls.HiddenField hdn_progress;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl progressBar;

        protected global::System.Web.UI.WebControls.Label lbl_progress_TextLine1;

        protected global::System.Web.UI.WebControls.Label lbl_progress_TextLine2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl progressBar1Precentage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl progressBar2Precentage;
    }
}
