namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_CircleProgressBar
    {
        protected global::System.Web.UI.UpdatePanel up_circleprogressbar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl circle_progress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl progressNumber;
    }
}
