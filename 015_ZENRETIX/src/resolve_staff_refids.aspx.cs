/*
 * Reconciles staff SIF RefIDs between last year's and the current year's tables in two steps.
 * btn_analyze_Click joins both years' teacher tables on teacher number, keeps rows whose names
 * differ, proposes an action code per row, and stores the result in ViewState through SavedDT for
 * gv_analyze to display. The two dropdown handlers write the user's choices back into SavedDT at
 * the row index the page script places in hdn_current_row. btn_import_Click checks those choices
 * with CheckUserChoices, then deletes or copies current-year RefIDs and shows a result grid.
 * Separate link buttons copy RefIDs wholesale from last year, switch off SIF events, and delete
 * the year's event rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;

public partial class resolve_staff_refids : System.Web.UI.Page
{
    #region properties

    /// <summary>
    /// Holds the analyzed rows across postbacks; it is read and rewritten by analyze, both dropdown
    /// handlers, CheckUserChoices and import. It is null before the first analyze and again after
    /// an import.
    /// </summary>
    private DataTable SavedDT //save DataTable
    {
        get
        {
            if (ViewState["SavedDT"] == null)
            {
                return null;
            }
            return (DataTable)ViewState["SavedDT"];
        }
        set
        {
            ViewState["SavedDT"] = value;
        }
    }

    #endregion properties

    #region events

    /// <summary>
    /// On first load, builds the link labels from the session year: each range reads the session
    /// year followed by that year plus one, and the copy link shows the previous year followed by
    /// the session year. A missing session value converts to 0.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Lic_Specs.IsSIFEnabledClient())
            {
                lb_turn_off_sif_events.Text = "Turn off SIF events for " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            }
            else
            {
                lb_turn_off_sif_events.Text = "SIF events are OFF for " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            }

            lb_delete_year_events.Text = "Delete All " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + " Records";
            lb_copy_sifrefids_from_ly.Text = "Copy SIF RefIDs<br>from " + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) - 1).ToString() + "-" + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString();
            update_panel_main.Update();

            // Import stays disabled until analyze has filled SavedDT.
            btn_import.Enabled = false;
        }
    }

    protected void btn_import_Click(object sender, EventArgs e)
    {
        //first check ddl's and see if there was a selection
        if (!CheckUserChoices())
        {
            return;
        }

        // get a datatable to process
        DataTable DT = SavedDT;

        // Relies on SavedDT having been set by btn_analyze_Click, which is also what enables the
        // import button.
        if (DT.Rows.Count > 0)
        {
            DataTable ResultDT = new DataTable();
            DataTable ActionTypesDT = new DataTable();
            DataRow NewRow;

            ResultDT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "TeacherNumber" });
            ResultDT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "Teacher" });
            ResultDT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "Result" });


            // The first pass handles only rows marked 2 (new), removing their current-year teacher
            // RefID, so these rows are listed first in the result grid. Every other row is handled
            // in the second pass.
            foreach (DataRow dr in DT.Rows)
            {
                if (dr["actionID"].ToString() == "2")
                {

                    string teachernumber = dr["TeacherNumber"].ToString();
                    NewRow = ResultDT.NewRow();
                    NewRow["TeacherNumber"] = teachernumber;
                    NewRow["Teacher"] = dr["CYTeacher"].ToString();

                    DeleteCurrentYearSIFRefID(dr["TeacherNumber"].ToString());
                    NewRow["Result"] = "NEW - Removed current RefID";

                    ResultDT.Rows.Add(NewRow);
                }
            }
            foreach (DataRow dr in DT.Rows)
            {
                string action = dr["actionID"].ToString();
                if (action != "2")
                {
                    string teachernumber = dr["TeacherNumber"].ToString();
                    NewRow = ResultDT.NewRow();
                    NewRow["TeacherNumber"] = teachernumber;
                    NewRow["Teacher"] = dr["CYTeacher"].ToString();

                    // Action 3 copies the RefID that last year's chosen teacher held onto this
                    // teacher's current-year entry.
                    if (action == "3")
                    {
                        InsertOrUpdateRefID(dr["TeacherNumber"].ToString(), dr["existingTeacherNumber"].ToString());
                        NewRow["Result"] = "Replaced current RefID with last year's teacher # " + dr["existingTeacherNumber"].ToString() + " RefID";
                    }
                    else if (action == "1")
                    {
                        // Actions 1 and 0, and any other value, change nothing in the database;
                        // only the result text differs.
                        NewRow["Result"] = "SAME teacher - keep current RefID";
                    }
                    else
                    {
                        NewRow["Result"] = "Did nothing";
                    }

                    ResultDT.Rows.Add(NewRow);
                }
            }

            gv_import.DataSource = ResultDT;
            gv_import.DataBind();
        }

        SavedDT = null; //set the viewstate to null so when analyze is pressed again, a value will be there to analyze
        btn_import.Enabled = false;
        btn_analyze.Enabled = true;
        gv_import.Visible = true;
        gv_analyze.Visible = false;
    }

    /// <summary>
    /// Walks the analyze grid and stops at the first enabled action dropdown that is still on 4
    /// ("Choose...") or set to 3 with no teacher chosen. The alert shows the 1-based row number and
    /// that row's teacher number. The grid row index is used as a SavedDT row index, so the grid
    /// must list SavedDT rows in the same order.
    /// </summary>
    protected bool CheckUserChoices()
    {
        bool result = true;

        DataTable DT = SavedDT; //get the dt.  We need this to determine which rows did not select teacher

        foreach (GridViewRow row in gv_analyze.Rows)
        {
            DropDownList ddl_action = (DropDownList)row.FindControl("ddl_action");
            if (ddl_action != null)
            {
                string value = ddl_action.SelectedValue;
                // Rows that needed no action get no list items at binding, so their SelectedValue
                // is empty and they are skipped here.
                if ((value != "") && (ddl_action.Enabled))
                {
                    if (value == "4")
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FurtherActionScript", "<script language='javascript'>alert('Please make a selection for row " + (row.RowIndex + 1).ToString() + ", Teacher Number " + DT.Rows[row.RowIndex]["TeacherNumber"].ToString() + ".'); </script>", false);
                        return false;
                    }

                    if (value == "3")
                    {
                        DropDownList ddl_existing_teacher = (DropDownList)row.FindControl("ddl_existing_teacher");
                        if (ddl_existing_teacher.SelectedValue == "")
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FurtherActionScript", "<script language='javascript'>alert('Please choose a teacher for row " + (row.RowIndex + 1).ToString() + ", Teacher Number " + DT.Rows[row.RowIndex]["TeacherNumber"].ToString() + ".'); </script>", false);
                            return false;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Wires both dropdowns to the page script UpdateCurrentRow with this row's index, which the
    /// script stores for the SelectedIndexChanged handlers. The teacher list is refilled by a
    /// database query for every bound row. Action choices are added only to rows marked
    /// need_action, and the stored choice is then preselected.
    /// </summary>
    protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Determine if the row is a dataRow...
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            GridViewRow dataRow = e.Row;
            if (dataRow.DataItem == null) { return; }

            //get drop downs
            DropDownList ddl_action = (DropDownList)e.Row.FindControl("ddl_action");
            ddl_action.Attributes.Add("onchange", "UpdateCurrentRow(this,'" + dataRow.RowIndex.ToString() + "');");

            DropDownList ddl_existing_teacher = (DropDownList)e.Row.FindControl("ddl_existing_teacher");
            ddl_existing_teacher.Attributes.Add("onchange", "UpdateCurrentRow(this,'" + dataRow.RowIndex.ToString() + "');");

            //Populate existing teachers for ddl
            AddTeachersToDLL(ddl_existing_teacher);

            Int16 teacherNumber = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "TeacherNumber"));
            bool need_action = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "need_action"));
            string actionID = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "actionID"));
            string existingTeacherNumber = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "existingTeacherNumber"));

            if (need_action == false)
            {
                ddl_action.Visible = false;
                ddl_existing_teacher.Visible = false;
            }
            else
            {
                ddl_action.Items.Add(new ListItem("Choose...", "4"));
                ddl_action.Items.Add(new ListItem("Do Nothing", "0"));
                ddl_action.Items.Add(new ListItem("Name mismatch - Same Teacher", "1"));
                ddl_action.Items.Add(new ListItem("Name mismatch - New", "2"));
                ddl_action.Items.Add(new ListItem("Name mismatch - Select Existing...", "3"));

                // actionID comes from SavedDT and is one of the five values just added, so the
                // assignment finds a matching item.
                if (actionID != "")
                {
                    ddl_action.SelectedValue = actionID;
                }
                if (actionID == "3")
                {
                    ddl_existing_teacher.Visible = true;
                    // The teacher list holds every last-year teacher with both names set, and a
                    // proposed match always has a non-empty last-year name, so a proposed teacher
                    // number is present. The leading blank item matches an empty value.
                    ddl_existing_teacher.SelectedValue = existingTeacherNumber;
                }
                else
                {
                    ddl_existing_teacher.Visible = false;
                }
            }
        }
    }

    protected void btn_analyze_Click(object sender, EventArgs e)
    {
        string lysysinfoteachers = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers");
        string cysysinfoteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string lyrefidtable = SqlTableDefinitions.GetALastYearTablename("SIF_RefIds");
        string cyrefidtable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        // NameMatch compares the Teacher column of both years: empty when equal, NEW when last
        // year's is empty, REMOVED when this year's is empty, otherwise DIFF. HAVING drops the
        // equal rows, and the inner join keeps only teacher numbers present in both years. Sorting
        // descending puts REMOVED before NEW before DIFF, and within each group rows with
        // differing RefIDs come first.
        DataTable FullDT = DataAccess.RunSqlQuerywithDataTable("SELECT cyt.TeacherNumber AS TeacherNumber ,CONCAT(lyt.lastname,', ',lyt.firstname,' - ',lyt.Teacher) AS LYTeacher ,lyt.LastName AS LYLastName ,lyt.FirstName AS LYFirstName ,CONCAT(cyt.lastname,', ',cyt.firstname,' - ',cyt.Teacher) AS CYTeacher ,cyt.LastName AS CYLastName ,cyt.FirstName AS CYFirstName ,IFNULL(lysri.RefID,'') AS LYRefID ,IFNULL(cysri.RefID,'') AS CYRefID ,(CASE WHEN lyt.Teacher=cyt.Teacher THEN '' WHEN lyt.Teacher='' THEN 'NEW' WHEN cyt.Teacher='' THEN 'REMOVED' ELSE 'DIFF' END) AS NameMatch ,(CASE WHEN IFNULL(lysri.RefID,'')=IFNULL(cysri.RefID,'') THEN '' ELSE 'DIFF' END) AS RefIDMatch FROM " + cysysinfoteachers + " cyt JOIN " + lysysinfoteachers + " lyt ON lyt.TeacherNumber=cyt.TeacherNumber LEFT JOIN " + lyrefidtable + " lysri ON lysri.PrimaryKey=lyt.TeacherNumber AND lysri.ObjectType=5 LEFT JOIN " + cyrefidtable + " cysri ON cysri.PrimaryKey=cyt.TeacherNumber AND cysri.ObjectType=5 HAVING (NameMatch!='') ORDER BY NameMatch DESC, RefIDMatch DESC, cyt.LastName, cyt.FirstName, cyt.TeacherNumber;");
        Session["ImportScores_ImportFileDT"] = FullDT;

        btn_import.Enabled = true;
        btn_analyze.Enabled = false;

        if (FullDT.Rows.Count > 0)
        {
            DataTable DT = new DataTable();
            DataTable ActionTypesDT = new DataTable();
            DataRow NewRow;

            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "TeacherNumber" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "LYTeacher" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "CYTeacher" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "LYRefID" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "CYRefID" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "NameMatch" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "RefIDMatch" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "Result" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.Boolean"), ColumnName = "need_action" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "actionID" });
            DT.Columns.Add(new DataColumn() { DataType = Type.GetType("System.String"), ColumnName = "existingTeacherNumber" });

            // Teacher numbers must be unique. A duplicate from the joins makes Rows.Add throw, and
            // the empty catch below drops the later row, so the first one is kept.
            UniqueConstraint UC = new UniqueConstraint(new DataColumn[] { DT.Columns["TeacherNumber"] });
            DT.Constraints.Add(UC);

            foreach (DataRow dr in FullDT.Rows)
            {
                Int16 teacherNumber = Convert.ToInt16(dr["TeacherNumber"]);
                string nameMatch = dr["NameMatch"].ToString();
                string refidMatch = dr["RefIDMatch"].ToString();
                NewRow = DT.NewRow();
                NewRow["TeacherNumber"] = teacherNumber;
                NewRow["LYTeacher"] = dr["LYTeacher"].ToString();
                NewRow["CYTeacher"] = dr["CYTeacher"].ToString();
                NewRow["LYRefID"] = dr["LYRefID"].ToString();
                NewRow["CYRefID"] = dr["CYRefID"].ToString();
                NewRow["NameMatch"] = nameMatch;
                NewRow["RefIDMatch"] = refidMatch;

                // Defaults apply to REMOVED rows, which show no dropdowns and are skipped on
                // import.
                NewRow["need_action"] = false;
                NewRow["actionID"] = "0";
                NewRow["existingTeacherNumber"] = "";

                if ((nameMatch == "DIFF") || (nameMatch == "NEW"))
                {
                    // DIFF and NEW rows start on 4 ("Choose..."), which CheckUserChoices refuses,
                    // so each must be decided before import.
                    NewRow["actionID"] = "4";
                    NewRow["need_action"] = true;
                    if (nameMatch == "DIFF")
                    {
                        NewRow["Result"] = "Names changed.  How to proceed?";
                    }
                    else if (nameMatch == "NEW")
                    {
                        NewRow["Result"] = "New or exisiting?";
                    }

                    //Potential match on last name, first name
                    string cyLastName = dr["CYLastName"].ToString();
                    string cyFirstName = dr["CYFirstName"].ToString();
                    if ((cyLastName != "") && (cyFirstName != ""))
                    {
                        // Looks in FullDT for a row whose last-year names equal this row's
                        // current-year names, after both names pass through
                        // EscapeLikeValue_forDTSelect. Only rows that are in FullDT can match, and
                        // the first match wins. For example, a current-year "Smith, Ann" under
                        // teacher 12 that matches last year's "Smith, Ann" under teacher 30
                        // proposes action 3 with teacher 30.
                        DataRow[] matchRow = FullDT.Select("LYLastName LIKE  '" + Common_thread_safe.EscapeLikeValue_forDTSelect(cyLastName) + "' AND LYFirstName like '" + Common_thread_safe.EscapeLikeValue_forDTSelect(cyFirstName) + "'");
                        if (matchRow.Length > 0)
                        {
                            NewRow["actionID"] = "3";
                            NewRow["existingTeacherNumber"] = matchRow[0]["TeacherNumber"].ToString();
                        }
                    }
                }
                try
                {
                    DT.Rows.Add(NewRow);
                }
                catch
                {
                }

            }

            // SavedDT and the grid are replaced only when the query returned rows.
            SavedDT = DT;
            gv_analyze.DataSource = DT;
            gv_analyze.DataBind();
        }

        gv_import.Visible = false;
        gv_analyze.Visible = true;
    }

    /// <summary>
    /// Replaces the current year's RefIDs of object types 1, 3, 4, 5 and 17 with last year's,
    /// deleting first and then inserting, in two separate calls. Any exception from either call
    /// shows one generic alert. Type 5 is the object type that every teacher query on this page
    /// filters on.
    /// </summary>
    protected void lb_copy_sifrefids_from_ly_Click(object sender, EventArgs e)
    {
        string ly_sif_refids = SqlTableDefinitions.GetALastYearTablename("SIF_RefIds");
        string cy_sif_refids = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");

        try
        {
            DataAccess.RunNonQueryTransaction("DELETE FROM " + cy_sif_refids + " WHERE ObjectType IN (1,3,4,5,17);");
            DataAccess.RunNonQueryTransaction("INSERT INTO " + cy_sif_refids + " (RefID,PrimaryKey,SecondaryKey,ObjectType) SELECT RefID,PrimaryKey,SecondaryKey,ObjectType FROM " + ly_sif_refids + " WHERE ObjectType IN (1,3,4,5,17);");

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CopyRefIDsScript", "<script language='javascript'>alert('Copied LEAINFO, SCHOOLINFO, STAFFPERSONAL, STUDENTPERSONAL, and STUDENTCONTACT SIF RefIDs into " + cy_sif_refids + " from " + ly_sif_refids + ".'); </script>", false);
        }
        catch
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CopyRefIDsErrorScript", "<script language='javascript'>alert('An error occurred copying SIF RefIDs.'); </script>", false);
        }
    }

    #endregion events

    #region gv

    /// <summary>
    /// Binds last year's teachers whose first and last names are both set, showing "Last, First -
    /// Teacher" with the teacher number as the value, ordered by name. The blank item inserted
    /// first is the empty value that CheckUserChoices treats as no teacher chosen.
    /// </summary>
    protected void AddTeachersToDLL(DropDownList ddl)
    {
        string lysysinfoteachers = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers");
        string lyrefidtable = SqlTableDefinitions.GetALastYearTablename("SIF_RefIds");

        DataTable DT = DataAccess.RunSqlQuerywithDataTable("SELECT lyt.TeacherNumber AS TeacherNumber ,CONCAT(lyt.LastName,', ',lyt.FirstName,' - ',lyt.Teacher) AS Teacher ,lyt.LastName AS LYLastName ,lyt.FirstName AS LYFirstName ,IFNULL(lysri.RefID,'') AS LYRefID FROM " + lysysinfoteachers + " lyt LEFT JOIN " + lyrefidtable + " lysri ON lysri.PrimaryKey=lyt.TeacherNumber AND lysri.ObjectType=5 WHERE lyt.LastName!='' AND lyt.FirstName!='' ORDER BY lyt.LastName, lyt.FirstName, lyt.TeacherNumber;");

        ddl.DataTextField = "Teacher";
        ddl.DataValueField = "TeacherNumber";

        ddl.DataSource = DT;
        ddl.DataBind();

        ddl.Items.Insert(0, "");

    }

    /// <summary>
    /// hdn_current_row carries the row index set by UpdateCurrentRow before the postback, and a
    /// negative value skips the write. Choosing anything but 3 clears the stored teacher. Rebinding
    /// from SavedDT then shows or hides the teacher list to match the new action.
    /// </summary>
    protected void ddl_action_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        DataTable DT = SavedDT;
        Int32 CurrentRowIndex = Convert.ToInt32(hdn_current_row.Value);
        if (CurrentRowIndex >= 0)
        {
            DT.Rows[CurrentRowIndex]["actionID"] = ddl.SelectedValue;
            if (ddl.SelectedValue != "3")
            {
                DT.Rows[CurrentRowIndex]["existingTeacherNumber"] = "";
            }
        }
        SavedDT = DT;
        gv_analyze.DataSource = DT;
        gv_analyze.DataBind();
    }

    /// <summary>
    /// Stores the chosen last-year teacher number for the row named by hdn_current_row and rebinds
    /// the grid so the choice persists.
    /// </summary>
    protected void ddl_existing_teacher_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        DataTable DT = SavedDT;
        Int32 CurrentRowIndex = Convert.ToInt32(hdn_current_row.Value);
        if (CurrentRowIndex >= 0)
        {
            DT.Rows[CurrentRowIndex]["existingTeacherNumber"] = ddl.SelectedValue;
        }
        SavedDT = DT;
        gv_analyze.DataSource = DT;
        gv_analyze.DataBind();
    }

    #endregion gv

    #region update

    /// <summary>
    /// Both numbers must parse as integers, otherwise nothing happens, and the parsed values are
    /// what go into the SQL. If last year holds a type-5 RefID for lyTeacherNumber, the
    /// current-year entry for cyTeacherNumber receives it: by update when an entry exists,
    /// otherwise by insert. For example, cy "12" and ly "30" copy teacher 30's RefID onto key 12.
    /// With no last-year RefID, nothing changes.
    /// </summary>
    protected void InsertOrUpdateRefID(string cyTeacherNumber, string lyTeacherNumber)
    {
        int cyNumber;
        int lyNumber;
        if (!Int32.TryParse(cyTeacherNumber, out cyNumber) || !Int32.TryParse(lyTeacherNumber, out lyNumber))
        {
            return;
        }
        cyTeacherNumber = cyNumber.ToString();
        lyTeacherNumber = lyNumber.ToString();

        string lyrefidtable = SqlTableDefinitions.GetALastYearTablename("SIF_RefIds");
        DataTable DT = DataAccess.RunSqlQuerywithDataTable("SELECT RefID FROM " + lyrefidtable + " WHERE PrimaryKey=" + lyTeacherNumber + " AND ObjectType=5;");


        if (DT.Rows.Count > 0) //if there is an existing RefID for last year with that Teacher Number
        {
            string cyrefidtable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");
            //check for a CY entry with that TeacherNumber
            DataTable DT1 = DataAccess.RunSqlQuerywithDataTable("SELECT RefID FROM " + cyrefidtable + " WHERE PrimaryKey=" + cyTeacherNumber + " AND ObjectType=5;");
            if (DT1.Rows.Count > 0) //This teacher number is in this year table
            {
                //update the CY table with the RefID from LY
                DataAccess.RunNonQueryTransaction("UPDATE " + cyrefidtable + " SET RefID=(SELECT lysri.RefID FROM " + lyrefidtable + " lysri WHERE lysri.ObjectType=5 and lysri.PrimaryKey=" + lyTeacherNumber + ") WHERE ObjectType=5 AND PrimaryKey=" + cyTeacherNumber + ";");
            }
            else //this teacher number is NOT in this year table
            {
                //insert the record
                DataAccess.RunNonQueryTransaction("INSERT INTO " + cyrefidtable + " SET RefID=(SELECT lysri.RefID FROM " + lyrefidtable + " lysri WHERE lysri.ObjectType=5 and lysri.PrimaryKey=" + lyTeacherNumber + "), ObjectType=5, PrimaryKey=" + cyTeacherNumber + ";");
            }
        }
    }

    /// <summary>
    /// A teacher number that does not parse as an integer is ignored without any error.
    /// </summary>
    protected void DeleteCurrentYearSIFRefID(string cyTeacherNumber)
    {
        int cyNumber;
        if (!Int32.TryParse(cyTeacherNumber, out cyNumber))
        {
            return;
        }
        string cyrefidtable = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");
        DataAccess.RunNonQueryTransaction("DELETE FROM " + cyrefidtable + " WHERE PrimaryKey=" + cyNumber.ToString() + " AND ObjectType=5;");
    }

    #endregion update

    /// <summary>
    /// Turns every row still on 4 into 2, so undecided rows are treated as new on import; rows
    /// already decided keep their choice.
    /// </summary>
    protected void lb_change_choose_to_new_Click(object sender, EventArgs e)
    {
        //update actionID=2 where actionID='4'

        DataTable DT = SavedDT;

        foreach (DataRow dr in DT.Rows)
        {
            string actionID = dr["actionID"].ToString();
            string nameMatch = dr["NameMatch"].ToString();
            string refID = dr["CYRefID"].ToString();

            if (actionID == "4")
            {
                dr["actionID"] = "2";
            }
        }

        SavedDT = DT;
        gv_analyze.DataSource = DT;
        gv_analyze.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Sets IsEnableSifEvents to 0 on every row of the year's admin-info table, passing building
    /// number 0.
    /// </summary>
    protected void lb_turn_off_sif_events_Click(object sender, EventArgs e)
    {
        string sysadmininfoTable;
        sysadmininfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0); //don't need building num for getting events table
        DataAccess.RunNonQueryTransaction("UPDATE " + sysadmininfoTable + " SET IsEnableSifEvents = 0;");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TurnOffEventsScript", "<script language='javascript'>alert('Turned off events.'); </script>", false);
    }

    /// <summary>
    /// Deletes rows with Status 'A' from SIF_Events whose YearAsOfSpring equals the session year
    /// plus one, the second year shown in this link's label. The alert reports the count that
    /// RunNonQueryTransaction returns.
    /// </summary>
    protected void lb_delete_year_events_Click(object sender, EventArgs e)
    {
        int RecordsDeleted;
        RecordsDeleted = DataAccess.RunNonQueryTransaction("DELETE FROM SIF_Events WHERE Status='A' AND YearAsOfSpring=" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString() + ";");
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRecsScript", "<script language='javascript'>alert('Successfully deleted " + RecordsDeleted.ToString() + " events.'); </script>", false);
    }
}
