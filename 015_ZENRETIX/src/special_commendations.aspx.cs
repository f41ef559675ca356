/*
 * Maintains links between activities and commendations, stored in the building's
 * Activities_DefsRef table. Selecting an activity shows its linked commendations in lbox_link and
 * the unlinked ones in lbox_commendations. Clicking a commendation in the second list inserts a
 * link, and clicking one in lbox_link deletes it. After every insert or delete both lists are
 * queried again, so a commendation moves from one list to the other. The commendation list is
 * enabled only with privilege 10, held in ViewState.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class activities_special_commendations : System.Web.UI.Page
{
    #region Class properties

    /// <summary>
    /// Privilege flag kept in ViewState; it reads as false until Page_Load sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    #endregion  //End Class properties

    #region Page events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Assume they are not logged into a district.
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            // Privilege 10 decides edit rights; without it the read-only label is shown.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(10);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            lbox_commendations.Enabled = edit_allowed;
            // No activity is selected yet, so LoadAvailableCommendations lists every commendation
            // but disables the list, overriding the Enabled value set just above.
            LoadAvailableCommendations();
            LoadActivities();
        }
    }

    #endregion  //End Page events

    #region Control events

    protected void lbox_activities_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new activity refreshes both lists, starting with the linked one; each query reads the
        // selected activity itself.
        lbox_commendations.Enabled = edit_allowed;
        LoadLink();
        LoadAvailableCommendations();
    }
    
    protected void lbox_link_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clicking a linked commendation removes that activity–commendation link, with both IDs
        // escaped and quoted. Both lists are then queried again, so the commendation reappears as
        // available.
        string table_activities_defref = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");
        string activity_autoseq = MySqlHelper.EscapeString(lbox_activities.SelectedValue);
        string commendation_autoseq = MySqlHelper.EscapeString(lbox_link.SelectedValue);

        string update_query = "DELETE FROM " + table_activities_defref + " WHERE ActivityCodeSequenceID = '" + activity_autoseq + "' AND CommendationCodeSequenceID = '" + commendation_autoseq + "';";

        TelmeLio.DataAccess.RunNonQueryTransaction(update_query);

        LoadLink();
        LoadAvailableCommendations();
    }

    protected void lbox_commendations_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clicking an available commendation links it to the selected activity.
        string table_activities_defref = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");
        string activity_autoseq = MySqlHelper.EscapeString(lbox_activities.SelectedValue);
        string commendation_autoseq = MySqlHelper.EscapeString(lbox_commendations.SelectedValue);

        // VALUES is positional, so the activity ID fills the table's first column and the
        // commendation ID its second.
        string update_query = "INSERT INTO " + table_activities_defref + " VALUES('" + activity_autoseq + "', '" + commendation_autoseq + "');";

        TelmeLio.DataAccess.RunNonQueryTransaction(update_query);

        LoadLink();
        LoadAvailableCommendations();
    }

    #endregion  //End Control events

    #region Load methods

    protected void LoadAvailableCommendations()
    {
        // LoadAvailableCommendations

        string table_activities_commendations = SqlTableDefinitions.GetABuildingNumTablename("Activities_Commendations");
        string table_activities_defref = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");
        string activity_autoseq = MySqlHelper.EscapeString(lbox_activities.SelectedValue);
        string select_query = "";

        if (activity_autoseq != "")
        {
            lbox_commendations.Enabled = edit_allowed;
            select_query = "SELECT AutoSequenceID , " +
                                   "CommendationCode , " +
                                   "CommendationName " +
                            "FROM " + table_activities_commendations + " " +
                            "WHERE AutoSequenceID NOT IN (SELECT CommendationCodeSequenceID " +
                            "FROM " + table_activities_defref + " " +
                            "WHERE ActivityCodeSequenceID = '" + activity_autoseq + "') " +
                            "ORDER BY CommendationName;";
        }
        else
        {
            lbox_commendations.Enabled = false;
            select_query = "SELECT AutoSequenceID , " +
                                   "CommendationCode , " +
                                   "CommendationName " +
                            "FROM " + table_activities_commendations + " " +
                            "ORDER BY CommendationName;";
        }

        DataTable data_object = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_query);
        lbox_commendations.DataTextField = "CommendationName";
        lbox_commendations.DataValueField = "AutoSequenceID";
        lbox_commendations.DataSource = data_object;
        lbox_commendations.DataBind();

        update_panel_main.Update();
    }
    
    protected void LoadLink()
    {
        // LoadLink

        string table_activities_defref = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");
        string table_activities_commendations = SqlTableDefinitions.GetABuildingNumTablename("Activities_Commendations");
        string table_activities_defmain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activity_autoseq = MySqlHelper.EscapeString(lbox_activities.SelectedValue);
        string select_query = "";
        select_query = "SELECT c.AutoSequenceID , " +
                               "c.CommendationCode , " +
                               "c.CommendationName " +
                        "FROM " + table_activities_commendations + " c " +
                        "JOIN " + table_activities_defref + " ac " +
                            "ON c.AutoSequenceID = ac.CommendationCodeSequenceID " +
                        "JOIN " + table_activities_defmain + " a " +
                            "ON ac.ActivityCodeSequenceID = a.AutoSequenceID " +
                        "WHERE a.AutoSequenceID = '" + activity_autoseq + "' " +
                        "ORDER BY CommendationName;";

        DataTable data_object = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_query);
        lbox_link.DataTextField = "CommendationName";
        lbox_link.DataValueField = "AutoSequenceID";
        lbox_link.DataSource = data_object;
        lbox_link.DataBind();

        update_panel_main.Update();
    }

    protected void LoadActivities()
    {
        // LoadActivities

        string table_activities_defmain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

        string select_query = "SELECT AutoSequenceID , " +
                                      "ActivityCode , " +
                                      "ActivityName " +
                              "FROM " + table_activities_defmain + " " +
                              "ORDER BY ActivityName;";

        DataTable data_object = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_query);
        lbox_activities.DataTextField = "ActivityName";
        lbox_activities.DataValueField = "AutoSequenceID";
        lbox_activities.DataSource = data_object;
        lbox_activities.DataBind();

        update_panel_main.Update();
    }

    #endregion //End Load methods
}
