using System.Web.UI;
using System.Web.UI.WebControls;

public partial class report_period_teacher_lunch
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_main;
    protected Label lbl_days;
    protected ListBox lbox_days;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_absent;
    protected Label lbl_day_from_a;
    protected GridView gv_absent;
}
