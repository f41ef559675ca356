/*
 * Web Forms page code for viewing and editing the program code and course code assigned to each
 * course number, held in a per-year, per-building table. On first load it sets the read-only state
 * from the user's privilege, restores the saved sort choice and binds the grid. LoadAssignCodes
 * does every bind: it first inserts any missing course-number rows, then joins courses, assignment
 * codes and the static code table. The edit, cancel and update handlers change the grid's
 * EditIndex before rebinding. Two text-change handlers refresh the description labels of the row
 * being edited.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using PrireTia;
using TelmeLio;
using GalmeNia;

public partial class marss_assignment_codes : System.Web.UI.Page
{
    //var that holds the edit allowed status
    public bool edit_allowed
    {
        // Kept in ViewState so the value carries across postbacks of the same page without being
        // set again.
        get
        {
            // Before anything is stored, such as on a fresh page instance, edit is treated as not
            // allowed.
            if (ViewState["edit_allowed"] == null)
            { return false; }
            else
            { return (bool)ViewState["edit_allowed"]; }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    // concurrency check flag - (0 = no));   1 = yes
    private int concurrency_check_flag = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            //Get user priv
            int perkinsSubMenuNum = 7; // 6 = Participant Code Summary report, 7 = Assignment Code Administration
            CurrentUserSettings.GetCurrentUserPriv(perkinsSubMenuNum);
            //Set a variable as to whether we should allow edit - could be for other stuff than just edit button
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(perkinsSubMenuNum);
            // Read-only users still see the grid, but no edit link is generated, so the edit and
            // update handlers cannot be reached from it.
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
                //Don't show edit button if user doesn't have edit priv
                gv_assign_codes.AutoGenerateEditButton = false;
            }
            // The sort preference must be restored before the first bind, because LoadAssignCodes
            // reads rbl_sortBySelection to build its ORDER BY.
            LoadSortPrefs();   
            LoadAssignCodes();
        }
    }
/// <summary>
/// Saves the new choice first, so it is stored even though the rebind below reads the value
/// straight from the list.
/// </summary>
protected void rbl_sortBySelection_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        SaveSortPrefs();
        LoadAssignCodes();
    }
    protected void e_course_code(object sender, EventArgs e)
    {
        // Get the currently selected row using the SelectedRow property.
        GridViewRow row = gv_assign_codes.Rows[gv_assign_codes.EditIndex];
        // Reads from the row at EditIndex, so this only works while a row is in edit mode; both
        // codes must form a pair found in the static table.
        string courseCode = ((TextBox)row.FindControl("txt_course_code")).Text;
        Label CourseCodeDesc = (Label)row.FindControl("lbl_course_code_desc");
        TextBox ProgramCode = (TextBox)row.FindControl("txt_program_code");
        string programCode = ProgramCode.Text;
        Label ProgramCodeDesc = (Label)row.FindControl("lbl_program_code_desc");

        string tb_Name = SqlTableDefinitions.GetAYearTablename("static_perkinscoursecodes");


        // Both codes are escaped before being put into the SQL string. Only the first matching
        // row's titles are used.
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT CourseCode , CourseTitle , PathwayTitle " +
                                                                        " FROM " + tb_Name +

                                                                        " WHERE ProgramCode = '" + MySqlHelper.EscapeString(programCode) + "'" +
                                                                        " AND CourseCode = '" + MySqlHelper.EscapeString(courseCode) + "';");
        if (dataTable.Rows.Count > 0)
        {
            CourseCodeDesc.Text = dataTable.Rows[0]["CourseTitle"].ToString();
            ProgramCodeDesc.Text = dataTable.Rows[0]["PathwayTitle"].ToString();
        }
        else
        {
            // An unmatched pair, including an empty field, leaves both labels showing the same
            // message rather than clearing them.
            CourseCodeDesc.Text = "No Valid Code Combination";
            ProgramCodeDesc.Text = "No Valid Code Combination";
        }

        // Focus moves to the other code box; e_program_code does the reverse, so the user
        // alternates between the two fields.
        ProgramCode.Focus();
    }
    
    /// <summary>
    /// Mirrors e_course_code for a change to the program code box, with the same lookup and label
    /// rules.
    /// </summary>
    protected void e_program_code(object sender, EventArgs e)
    {
        string tb_name = SqlTableDefinitions.GetAYearTablename("static_perkinscoursecodes");

        //1. Get the currently selected row using the SelectedRow property.
        GridViewRow row = gv_assign_codes.Rows[gv_assign_codes.EditIndex];
        TextBox CourseCode = (TextBox)row.FindControl("txt_course_code");
        string courseCode = CourseCode.Text;
        Label CourseCodeDesc = (Label)row.FindControl("lbl_course_code_desc");
        string programCode = ((TextBox)row.FindControl("txt_program_code")).Text;
        Label ProgramCodeDesc = (Label)row.FindControl("lbl_program_code_desc");

        //2. Go re get the course and program desc
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT CourseCode , CourseTitle , PathwayTitle " +
                                                                        " FROM " + tb_name +

                                                                        " WHERE ProgramCode = '" + MySqlHelper.EscapeString(programCode) + "'" +
                                                                        " AND CourseCode = '" + MySqlHelper.EscapeString(courseCode) + "';");
        if (dataTable.Rows.Count > 0)
        {
            CourseCodeDesc.Text = dataTable.Rows[0]["CourseTitle"].ToString();
            ProgramCodeDesc.Text = dataTable.Rows[0]["PathwayTitle"].ToString();
        }
        else
        {
            CourseCodeDesc.Text = "No Valid Code Combination";
            ProgramCodeDesc.Text = "No Valid Code Combination";
        }

        CourseCode.Focus();
    }
    protected void LoadAssignCodes()
    {
        // The school-specs year in the session chooses the course-number scheme: from 2021 on,
        // courses are shown and sorted by UserCourseID, and before that by CourseNum.
        short priorYearOrCurrentYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Runs on every bind, so the placeholder rows always exist before the join; see
        // CreateMissingPerkinsCodesRecords.
        CreateMissingPerkinsCodesRecords();

        //Get the table names
        string courses_tb_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string perkins_tb_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");
        string starCourses_tb_name = SqlTableDefinitions.GetAYearTablename("static_perkinscoursecodes");
        string starAssignmentCodes_tb_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("StarCodes");

        // ------------------- Load the GridView --------------------------
        //Create the query
        string orderClause = "";
        string sortBy = rbl_sortBySelection.SelectedValue;
        switch (sortBy)
        {
            case "Number":                
                // UserCourseID is cast to a signed number so it sorts numerically; as text, "10"
                // would sort before "9".
                orderClause =  priorYearOrCurrentYear >= 2021 ? "CAST(c.UserCourseID AS SIGNED)" : "c.CourseNum" ;
                break;
            case "Name":
                orderClause = "c.CourseName";                
                break;
        }        
        string orderSqlPiece = " ORDER BY " + orderClause + ";";

        // LPAD makes codes fixed width: a stored ProgramCode of 1234 shows as "001234", and a
        // CourseCode of 5 shows as "05".
        string sql = "SELECT DISTINCT pc.CourseNum , LPAD(CAST(pc.ProgramCode AS CHAR )" + ",6,'0') AS ProgramCode " +
                                       ", LPAD(CAST(pc.CourseCode AS CHAR )" + ",2,'0') AS CourseCode ";
        if (priorYearOrCurrentYear >= 2021)
        {
            // Builds the display name: a UserCourseID of 42 becomes "00000000042" followed by a
            // space and the course name. Before 2021, CourseNum 7 becomes "007 …".
            sql += ", CONCAT(LPAD(c.UserCourseID,11,'0'), ' ', c.CourseName) AS CourseName ";
        }
        else
        {
            sql += ", CONCAT( LPAD(CAST(c.CourseNum AS CHAR ) " + ",3,'0'), ' ', c.CourseName) AS CourseName ";
        }
        // DATE_FORMAT produces updDate as text. The update handler later compares it, as a string,
        // with the same format to detect concurrent edits.
        sql += ", spcc.CourseTitle ,  LPAD(CAST(sac.AssignCode AS CHAR )" + ",6,'0')AS StarAssignCode " +
                ", (CASE WHEN spcc.CourseTitle IS NULL THEN 'No Code' ELSE spcc.CourseTitle END) AS CourseTitle" +
                ", (CASE WHEN spcc.PathwayTitle IS NULL THEN 'No Code' ELSE spcc.PathwayTitle END) AS PathwayTitle" +
                        ", DATE_FORMAT(pc.UpdateDate, '%c/%e/%Y %r') AS updDate " +
               " FROM " + perkins_tb_name + " pc" +
                           " LEFT JOIN " + courses_tb_name + " c" +
                           " ON c.CourseNum = pc.CourseNum" +
                           " LEFT JOIN " + starAssignmentCodes_tb_name + " sac" +
                           " ON c.CourseNum = sac.CourseNum" +
                           " LEFT JOIN " + starCourses_tb_name + " spcc" +
                           " ON pc.CourseCode = spcc.CourseCode AND pc.ProgramCode = spcc.ProgramCode" +

                          " WHERE CourseName != ''" +
                            " GROUP BY pc.CourseNum " +

                           orderSqlPiece;

        //Populate the DataTable
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable(sql);

        // Loads the whole static code table once, so the loop below can look up titles in memory
        // instead of querying once per grid row.
        DataTable codesDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT LPAD(CAST(spcc.ProgramCode AS CHAR )" + ",6,'0')AS ProgramCode " +
                                                                              ", LPAD(CAST(spcc.CourseCode AS CHAR )" + ",2,'0')AS CourseCode " +
                                                                              ", (CASE WHEN spcc.CourseTitle IS NULL THEN 'Code not defined' ELSE spcc.CourseTitle END) AS CourseTitle" +
                                                                              ", (CASE WHEN spcc.PathwayTitle IS NULL THEN 'Code not defined' ELSE spcc.PathwayTitle END) AS PathwayTitle" +
                                                                      " FROM " + starCourses_tb_name + " spcc;");

        // Overwrites the titles returned by the joined query with those from the in-memory lookup,
        // using the first match; a pair with no match shows "No Code".
        for (int i = 0; i < dataTable.Rows.Count; i++)
        { 
            string prog = dataTable.Rows[i]["ProgramCode"].ToString();
            string courseC = dataTable.Rows[i]["CourseCode"].ToString();
            string searchExpression = "ProgramCode = " + prog + " AND CourseCode = " + courseC;

            DataRow[] foundRecords = codesDataTable.Select(searchExpression);
            if (foundRecords.Length < 1)
            {
                dataTable.Rows[i]["CourseTitle"] = "No Code";
                dataTable.Rows[i]["PathwayTitle"] = "No Code";
            }
            else
            {
                dataTable.Rows[i]["CourseTitle"] = foundRecords[0]["CourseTitle"];
                dataTable.Rows[i]["PathwayTitle"] = foundRecords[0]["PathwayTitle"];
            }

        }

        gv_assign_codes.DataSource = dataTable;
        gv_assign_codes.DataBind();

        // Asks the update panel to re-render, so partial postbacks show the rebound grid.
        update_panel_assign_codes_data.Update();
    }

    /// <summary>
    /// EditIndex must be set before rebinding so the chosen row renders with its edit template.
    /// Focus is set afterwards because the rebind recreates the row's controls.
    /// </summary>
    protected void gv_assign_codes_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_assign_codes.EditIndex = e.NewEditIndex;
        LoadAssignCodes();

        //Select the contents of the assign code text box on edit
        GridViewRow row = gv_assign_codes.Rows[gv_assign_codes.EditIndex];
        Label CourseCodeDesc2 = (Label)row.FindControl("lbl_program_code_desc");
        TextBox ProgramCode2 = (TextBox)row.FindControl("txt_program_code");
        TextBox CourseCode2 = (TextBox)row.FindControl("txt_course_code");

        ProgramCode2.Focus();
    }

    protected void gv_assign_codes_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Setting EditIndex to -1 returns every row to display mode before the rebind.
        gv_assign_codes.EditIndex = -1;
        LoadAssignCodes();
    }

    protected void gv_assign_codes_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        //Get the table names
        string tb_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");

        //Get the information from the gridview
        GridViewRow row = gv_assign_codes.Rows[e.RowIndex];
        // The course number comes from a control in the edit row and is used as the key of the
        // UPDATE.
        string courseNum = ((TextBox)row.FindControl("txt_course_Number_original")).Text;
        string programCode = ((TextBox)row.FindControl("txt_program_code")).Text;
        string courseCode = ((TextBox)row.FindControl("txt_course_code")).Text;
        string concur_orig = ((TextBox)row.FindControl("txt_UpdateDate")).Text;

        //Do a concurrency check
        if (concurrency_check_flag != 0) //if concurrency check flag is NOT zero, then do concurrency check, otherwise skip it
        {
            string sql; DataTable dataTable;
            // Reads the row's current UpdateDate in the same format used when the grid was bound;
            // the code expects a row for this course number to exist.
            sql = " SELECT DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %r')  AS UpdateDate FROM " + tb_name + " s" +
                  " WHERE CourseNum = '" + MySqlHelper.EscapeString(courseNum) + "';";

            dataTable = DataAccess.RunSqlQuerywithDataTable(sql);
            string concur_new = dataTable.Rows[0]["UpdateDate"].ToString();

            // Any difference means the row was saved since this user loaded it. Each save sets
            // UpdateDate to NOW(), so the first writer wins and later editors are sent back with a
            // reload.
            if (concur_orig.CompareTo(concur_new) != 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                    "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                gv_assign_codes.EditIndex = -1;
                LoadAssignCodes();
                return;
            }
        }

        //Validate data length
        if (programCode.Length != 6)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "assignCodeLenth",
                            "<script language='javascript'>alert('Assign code must be six digits.'); </script>", false);
            return;
        }

        if (courseCode.Length != 2)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "assignCourseCodeLenth",
                            "<script language='javascript'>alert('Assign code must be two digits.'); </script>", false);
            return;
        }

        //Run the query
        string updateSql = "UPDATE " + tb_name + " SET" +
                      " ProgramCode = '" + MySqlHelper.EscapeString(programCode) + "' , " +
                      " CourseCode =  '" + MySqlHelper.EscapeString(courseCode) + "' , " +
                      " UpdateDate = NOW()" +
                      " WHERE CourseNum = '" + MySqlHelper.EscapeString(courseNum) + "' ;";
        // Updates both codes and the timestamp in one statement, keyed by course number.
        DataAccess.RunNonQueryTransaction(updateSql);

        // Leaves edit mode and rebinds, so the new codes, titles and timestamp replace the old
        // row.
        gv_assign_codes.EditIndex = -1;
        LoadAssignCodes();
        update_panel_assign_codes_data.Update();
    }


    /// <summary>
    /// Makes sure a row exists for each course number from 1 up to a year-dependent limit, so every
    /// course can be edited. New rows get zero placeholder codes.
    /// </summary>
    private void CreateMissingPerkinsCodesRecords()
    {
        string tb_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("PerkinsCodes");

        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum FROM " + tb_name + " ORDER BY CourseNum ASC");

        int numCodes = 0;
        if(System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
        {
            numCodes = 3000;
        }
        else
        {
            numCodes = 599;
        }
        // The slow scan below runs only when there are fewer rows than the limit. If the row count
        // already reaches the limit, nothing is added, even if some numbers in the range are
        // absent.
        if (dataTable.Rows.Count < numCodes)
        {
            string sql = "INSERT INTO " + tb_name + " (CourseNum, ProgramCode, CourseCode, UpdateDate) VALUES ";
            string values = "";
            DateTime now = DateTime.Now;
            bool rowAdded = false;

            int rowIndex = 0;
            // For each number, a linear search of the loaded rows decides whether it is missing,
            // so the work grows with the limit times the row count.
            for (int i = 1; i <= numCodes; i++)
            {
                //See if a row in dataTable exists for courseNum == i
                for (rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    if (System.Convert.ToInt16(dataTable.Rows[rowIndex]["CourseNum"]) == i)
                    {
                        break;//Found a row with courseNum == CourseNum in dataTable
                    }
                }

                //If not, then we need to add a row in for it
                if (rowIndex == dataTable.Rows.Count)
                {
                    // Builds a single multi-row VALUES list, with commas only between entries, so
                    // all missing rows go in with one statement.
                    if (rowAdded == true) //Not the first value so need a separator
                    {
                        values += ", ";
                    }
                    // The timestamp is a cut-down form of the current time's string, reformatted
                    // for MySQL by Common_thread_safe.
                    values += "('" + i.ToString() + "','000000','000000','" +
                                        Common_thread_safe.ReformatDateForMySQL(now.ToString().Substring(0, now.ToString().LastIndexOf('/') + 2)) + "')";
                               
                    rowAdded = true;
                }
            }

            // With no missing numbers, the values list would be empty and the INSERT incomplete,
            // so it is skipped.
            if (rowAdded == true) //At least one missing row to insert
            {
                DataAccess.RunNonQueryTransaction(sql + values);
            }

        }
    }

    protected void LoadSortPrefs()
    {
        // Falls back to "Number" when no stored preference exists; the saved value must match one
        // of the list's item values.
        rbl_sortBySelection.SelectedValue = Common.LoadPreference("PerkinsProgramCourseCodes_SortOption", "Number");
    }
    protected void SaveSortPrefs()
    {
        Common.SavePreference("PerkinsProgramCourseCodes_SortOption",rbl_sortBySelection.SelectedValue);
    }
}
