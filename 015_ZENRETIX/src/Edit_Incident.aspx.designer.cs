using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Discipline_Edit_Incident
{
    protected progress ucProgress;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_discipline_incidents;
    protected Label lbl_Read_Only;
    protected Label lbl_incidents;
    protected DropDownList ddl_behavior_incident_number;
    protected Button btn_summary_print;
    protected Button btn_Export;
    protected Panel pnl_discipline_incidents;
    protected GridView gv_discipline_incidents;
    protected PlaceHolder ph_victims;
    protected RadListView rlv_victims;
    protected UpdatePanel update_panel_QuickLinks;
}
