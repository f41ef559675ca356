namespace ZENRETIX.GATE
{
  public partial class POS_Preferences
  {
      protected global::System.Web.UI.WebControls.Label lbl_Prefs;

      protected global::System.Web.UI.UpdatePanel udp_Main;

      protected global::System.Web.UI.WebControls.Label lbl_Lookup;

      protected global::System.Web.UI.WebControls.DropDownList ddl_Lookup;

      protected global::System.Web.UI.WebControls.Label lbl_FontSize;

      protected global::System.Web.UI.WebControls.DropDownList ddl_font_Size;

      protected global::System.Web.UI.WebControls.CheckBox chk_Show_StuPhoto;

      protected global::System.Web.UI.WebControls.CheckBox chk_Show_LastStuProc;

      protected global::System.Web.UI.WebControls.CheckBox chk_requireExactNumberMatch;

      protected global::System.Web.UI.WebControls.RadioButton rbl_WindowsKeyboard;

      protected global::System.Web.UI.WebControls.Image windowsKey;

      protected global::System.Web.UI.WebControls.RadioButton rbl_MacKeyboard;

      protected global::System.Web.UI.WebControls.Image macKey;
  }
}
