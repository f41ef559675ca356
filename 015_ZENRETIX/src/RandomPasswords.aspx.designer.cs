public partial class RandomPasswords
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Label lbl_Initialize_Students;

    protected global::System.Web.UI.WebControls.Button btn_Initialize_Students;

    protected global::System.Web.UI.WebControls.Label lbl_Random_Students;

    protected global::System.Web.UI.WebControls.Button btn_Randomize_Students;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Button btn_Initalize_Parents;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Button btn_Randomize_Parents;

    protected global::System.Web.UI.WebControls.Label lbl_Results;
}
