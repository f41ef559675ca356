public partial class progress
{
    protected global::System.Web.UI.UpdateProgress updt_progress;
}
