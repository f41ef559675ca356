/*
 * Code-behind for a Web Forms page that lists, adds, edits and deletes standard instances, each
 * keyed by a grade ID ("G" plus digits) or a course ID ("C" plus digits) under a chosen subject
 * area and standard. Data flows down a cascade: the subject area list drives the standards list,
 * which drives the instance list, and each level is reloaded when the one above changes. The
 * school year held in session switches the SQL and the way IDs are parsed once it reaches 2021.
 * The add, edit and save handlers share state only through control selections: an instance list
 * selection of -1 tells btn_save that it is adding rather than editing. FindDependents must run
 * after every instance selection change so that the delete button's client-side prompt matches the
 * selected instance.
 */
using System;
using System.Web.UI;
using TelmeLio;
using PrireTia;
using GalmeNia;
using BririVio;
using NorleTro;

public partial class edit_standard_instances : System.Web.UI.Page
{
    /// <summary>
    /// Stored in ViewState so the permission read on the first load survives postbacks; it reads as
    /// false until Page_Load sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            // No ViewState entry means the setter never ran, so the page falls back to read-only.
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["edit_allowed"];
        }
        set => ViewState["edit_allowed"] = value;
    }

    /// <summary>
    /// Setup runs only on the first GET; later postbacks keep control state from ViewState. When
    /// the user is logged into a district, the method returns after swapping panels, and none of
    /// the permission or list loading below runs on that path.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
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

            // Privilege 13 decides whether the instance list and the edit controls are usable.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);

            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            lbox_instances.Enabled = edit_allowed;
            btn_add.Visible = edit_allowed;
            btn_edit.Visible = edit_allowed;
            // Delete visibility has its own rule and ignores edit_allowed. A UserID of -1, an
            // administrator or a standards privilege shows the button.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1)
            {
                btn_delete.Visible = true;
            }
            else
            {
                btn_delete.Visible = false;
            }

            rbl_select.Enabled = edit_allowed;
            lbox_course_grade.Enabled = edit_allowed;
            txt_instance_text.Enabled = edit_allowed;
            btn_cancel.Visible = edit_allowed;
            btn_save.Visible = edit_allowed;


            // Order matters: standards are filtered by the selected subject area, and instances by
            // both the area and the selected standard.
            LoadSubjectAreas();
            LoadStandards();
            LoadStandardInstances();
        }
    }

    /// <summary>
    /// Changing the subject area invalidates the standard list, so both dependent lists are rebound
    /// in cascade order.
    /// </summary>
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStandards();
        LoadStandardInstances();
    }

    /// <summary>
    /// Hides any open edit panel so a half-finished edit cannot be saved against the newly selected
    /// standard.
    /// </summary>
    protected void ddl_standard_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;
        LoadStandardInstances();
    }

    protected void LoadSubjectAreas()
    {
        string tableSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");

        System.Data.DataTable dt;
        // Display text is "ID - Name", and the value is the bare ID that LoadStandards filters on.
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT ID" + ", " + "CONCAT(ID" + ", " + "' - '" + ", " + "Name) AS Name" + " " + "FROM " + tableSubjectAreas + " " + "ORDER BY ID;");

        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dt;
        ddl_subject_area.DataBind();
    }

    /// <summary>
    /// Rebinds the standard list for the selected subject area; because DataBind resets the
    /// selection, the first standard becomes the one LoadStandardInstances uses.
    /// </summary>
    protected void LoadStandards()
    {
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string tableStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        System.Data.DataTable dt;
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID" + ", " + "ID" + ", " + "CONCAT(ID" + ", " + "' - '" + ", " + "Name) AS Name" + " " + "FROM " + tableStandards + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' " + "ORDER BY ID;");

        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = dt;
        ddl_standard.DataBind();

        // With no standards in the area there is nothing to attach instances to, so the standard
        // list, the instance list and the add button are all disabled.
        if (ddl_standard.Items.Count == 0)
        {
            ddl_standard.Enabled = false;
            lbox_instances.Enabled = false;
            btn_add.Enabled = false;
        }
        else
        {
            ddl_standard.Enabled = true;
            lbox_instances.Enabled = true;
            btn_add.Enabled = true;
        }
    }

    /// <summary>
    /// Index 0 is the grade option and any other index is courses; the same list box is rebound
    /// with whichever set is chosen.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbl_select.SelectedIndex == 0)
        {
            LoadGrades();
            lbox_course_grade.ToolTip = "Select Grade.";
        }
        else
        {
            LoadCourses();
            lbox_course_grade.ToolTip = "Select Course.";
        }

        update_panel_edit.Update();
    }

    /// <summary>
    /// Fills the instance list for the selected area and standard, with the raw ID as the value and
    /// a readable "ID - grade or course - text" label.
    /// </summary>
    protected void LoadStandardInstances()
    {
        string tableStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);

        pnl_edit.Visible = false;

        // The session school year picks both the label format and the length of the course number
        // taken from the instance ID.
        short Schoolyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlQuery = "";
        // From 2021, a course instance shows "C" plus UserCourseID padded to 7 digits instead of
        // its stored ID. For a grade ID such as "G005", SUBSTRING(si.ID, 3, 2) gives "05", so the
        // label reads "G005 - Grade 05 - text".
        if (Schoolyear >= 2021)
        {
            sqlQuery = "SELECT si.SubjectAreaID, si.StandardID, si.ID, si.Text"
                       + ", CONCAT((CASE WHEN si.ID LIKE 'C%' THEN CONCAT('C',LPAD(c.UserCourseID,7,'0')) ELSE si.ID END), ' - '"
                       + ", (CASE WHEN si.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', IFNULL(c.CourseName,'')) ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) END) , ' - '"
                       + ", CAST(IFNULL(si.Text, '') AS CHAR) ) AS InstanceName ";
        }
        else
        {
            sqlQuery = "SELECT si.SubjectAreaID, si.StandardID, si.ID, si.Text"
                       + ", CONCAT(si.ID, ' - '"
                       + ", (CASE WHEN si.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) END) , ' - '"
                       + ", CAST(IFNULL(si.Text, '') AS CHAR) ) AS InstanceName ";
        }

        System.Data.DataTable dt;
        // The LEFT JOIN matches the digits after the leading letter to CourseNum (4 digits from
        // 2021, 3 before), so grade rows and unmatched courses still appear, with null course
        // columns.
        dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery + "FROM " + tableStandardInstances + " si "
                                                 + "LEFT JOIN " + tableCourses + " c " + "ON c.CourseNum = SUBSTRING(si.ID, 2, " + (Schoolyear >= 2021 ? "4" : "3") + ") " + "WHERE si.SubjectAreaID = '" + subject_area_id + "' AND si.StandardID = '" + standard_id + "' " + "ORDER BY si.ID;");

        lbox_instances.DataValueField = "ID";
        lbox_instances.DataTextField = "InstanceName";
        lbox_instances.DataSource = dt;
        lbox_instances.DataBind();

        // Selecting the first row keeps the edit and delete buttons tied to a real instance, and
        // FindDependents then sets the delete prompt for that row.
        if (dt.Rows.Count > 0)
        {
            lbox_instances.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;

            FindDependents();
        }
        else
        {
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }

    /// <summary>
    /// Binds courses with CourseNum as the value. The text is "number  -  name", with two spaces on
    /// each side of the dash, which btn_save relies on when it cuts the number off the text.
    /// </summary>
    protected void LoadCourses()
    {
        string TableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short Schoolyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlQuery = "";
        if (Schoolyear >= 2021)
        {
            // From 2021 the visible number is UserCourseID rather than CourseNum, and a null
            // CourseName becomes an empty string so CONCAT does not return null.
            sqlQuery = "SELECT CourseNum, CAST(UserCourseID AS SIGNED) AS UserCourseID, CONCAT(UserCourseID,'  -  '," + 
                       " CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName FROM " + TableCourses + " ORDER BY UserCourseID;";
        }
        else
        {
            sqlQuery = "SELECT CourseNum, CONCAT(CAST(CourseNum AS CHAR),'  -  '," +
                        " CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName FROM " + TableCourses + " ORDER BY CourseNum;";
        }

        System.Data.DataTable dt;
        dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        lbox_course_grade.DataTextField = "CourseName";
        lbox_course_grade.DataValueField = "CourseNum";
        lbox_course_grade.DataSource = dt;
        lbox_course_grade.DataBind();

        // Preselects the first entry so a save without an explicit choice still has one selected
        // item.
        if (dt.Rows.Count > 0)
        {
            lbox_course_grade.SelectedIndex = 0;
        }

        lbox_course_grade.Enabled = true;
    }

    /// <summary>
    /// Grades use the same column for text and value, so btn_save can build "G" IDs straight from
    /// the item text.
    /// </summary>
    protected void LoadGrades()
    {
        System.Data.DataTable dt = Student.LoadGradesDistrict();

        lbox_course_grade.DataTextField = "Grade";
        lbox_course_grade.DataValueField = "Grade";
        lbox_course_grade.DataSource = dt;
        lbox_course_grade.DataBind();

        if (dt.Rows.Count > 0)
        {
            lbox_course_grade.SelectedIndex = 0;
        }

        lbox_course_grade.Enabled = true;
    }

    /// <summary>
    /// Opens an empty edit panel in add mode; edit and delete are disabled so that only save or
    /// cancel can follow.
    /// </summary>
    protected void btn_add_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = true;
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;

        // Add always starts on grades; the grade option is selected by its value "GL" rather than
        // by index.
        rbl_select.SelectedValue = "GL";
        LoadGrades();
        lbox_course_grade.ToolTip = "Select Grade.";

        // Clearing the instance selection is what marks add mode: btn_save only checks for
        // duplicates and skips the delete of an original row when SelectedIndex is -1.
        lbox_instances.SelectedIndex = -1;
        txt_instance_text.Text = "";

        lbox_course_grade.Focus();

        update_panel_edit.Update();
    }

    /// <summary>
    /// Fills the edit panel from the selected instance, choosing the matching grade or course entry
    /// and copying the instance text.
    /// </summary>
    protected void btn_edit_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = true;
        short Schoolyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int course_grade_num = 0;
        // remove the grade or course designation off the beginning.
        if (Schoolyear >= 2021)
        {
            // Example: a course ID "C0123" gives Substring(1, 4) = "0123", which converts to 123.
            string strId = lbox_instances.SelectedItem.Value.ToString();
            if (lbox_instances.SelectedItem.Value.Substring(0, 1) == "G")
            {
                // 3 characters after the leading "G": the grade.
                course_grade_num = Convert.ToInt32(strId.Substring(1, 3));
            }
            else
            {
                // then it'll be 4 characters;  the "C" plus the course number.
                course_grade_num = Convert.ToInt32(strId.Substring(1, 4));
            }
        }
        else
        {
            // could be grade, could be course.  Then remove leading zeros.
            course_grade_num = Convert.ToInt32(lbox_instances.SelectedItem.Text.Substring(1, 3));
        }

        // The first character of the label decides between grades and courses; grade labels begin
        // with their ID, so a "G" here means a grade.
        if (lbox_instances.SelectedItem.Text.Substring(0, 1) == "G")
        {
            rbl_select.SelectedIndex = 0;
            LoadGrades();
            lbox_course_grade.ToolTip = "Select Grade.";

            // The parsed grade number is used directly as a list position, so "G005" selects index
            // 5 of the grade list.
            lbox_course_grade.SelectedIndex = course_grade_num;
        }
        else
        {
            rbl_select.SelectedIndex = 1;
            LoadCourses();
            lbox_course_grade.ToolTip = "Select Course.";
            // From 2021 the course is found by value (CourseNum), for example "123"; earlier years
            // use the number minus one as a position, so "C004" selects index 3.
            if (Schoolyear >= 2021)
            {
                lbox_course_grade.SelectedValue = course_grade_num.ToString();
            }
            else
            {
                lbox_course_grade.SelectedIndex = (course_grade_num - 1);
            }
        }

        // Takes the text after the last " - " in the label. The +2 leaves the following space in
        // place and Trim removes it, so "G005 - Grade 05 - Adds" gives "Adds".
        int textStart = lbox_instances.SelectedItem.Text.LastIndexOf(" - ") + 2;
        String standard_text = lbox_instances.SelectedItem.Text.Substring(textStart).Trim();
        txt_instance_text.Text = standard_text;
        lbox_course_grade.Focus();

        update_panel_edit.Update();
    }

    /// <summary>
    /// Removes the selected instance together with its rows in the result, calculated result,
    /// incoming acceptance and gradebook result tables, all matched on the same area, standard and
    /// instance ID.
    /// </summary>
    protected void delete()
    {
        pnl_edit.Visible = false;

        string tableStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string tableStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string tableStandardResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string tableStandardResultsAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
        string tableStandardResults_Incoming = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
        string tableStandardCalculatedResults_Incoming = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated");
        string GBtableStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string standard_instance_id = Common_thread_safe.StringCleaner(lbox_instances.SelectedValue);

        // Standard instance rows are keyed by ID, while every dependent table refers to the
        // instance through StandardInstanceID.
        string sqlQuery1 = "DELETE FROM " + tableStandardInstances + " "
                           + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND ID = '" + standard_instance_id + "';";

        string sqlQuery2 = "DELETE FROM " + tableStandardResults + " "
                           + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';";

        string sqlQuery3 = "DELETE FROM " + tableStandardResultsCalculated + " "
                           + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';";

        string sqlQuery4 = "DELETE FROM " + GBtableStandardResults + " "
                   + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';";

        string sqlQuery5 = "";
        string sqlQuery6 = "";
        string sqlQuery7 = "";


        sqlQuery5 = "DELETE FROM " + tableStandardResultsAcceptance + " "
                           + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';";

        // All the DELETE statements are sent as one string to a transaction runner, so the
        // instance and its dependents are removed together.
        DataAccess.RunNonQueryTransaction(sqlQuery1 + sqlQuery2 + sqlQuery3 + sqlQuery5 + sqlQuery6 + sqlQuery7 + sqlQuery4);

        // Rebinding selects the first remaining instance and recomputes its delete prompt.
        LoadStandardInstances();
    }

    /// <summary>
    /// Runs only after the client script set by FindDependents lets the postback through.
    /// </summary>
    protected void btn_delete_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;

        delete();
    }

    /// <summary>
    /// Inserts one instance row for every selected grade or course, all sharing one text; in edit
    /// mode the original instance and its dependents are deleted first.
    /// </summary>
    protected void btn_save_OnClick(object sender, System.EventArgs e)
    {
        string tableStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedItem.Value);
        string standard_text = txt_instance_text.Text.Trim();
        short Schoolyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string original_id = "";

        string sqlQuery = "";
        string instance_like_id;
        string instance_id;

        // An empty text is written as an SQL NULL; any other value is cleaned and quoted, so
        // standard_text is already a complete SQL literal when it is placed in the INSERT.
        if (standard_text == "")
        {
            standard_text = "NULL";
        }
        else
        {
            standard_text = "'" + Common_thread_safe.StringCleaner(standard_text) + "'";
        }

        // Builds an OR list of the candidate IDs for the duplicate check, for example "ID='G005'
        // OR ID='G006' OR ".
        bool selectIndxEqualZero = (rbl_select.SelectedIndex == 0);
        foreach (System.Web.UI.WebControls.ListItem listitem in lbox_course_grade.Items)
        {
            if (listitem.Selected)
            {
                if (selectIndxEqualZero)
                {
                    // Grade text is padded to 3 digits: "5" becomes "G005".
                    original_id = original_id + "ID='G" + Common_thread_safe.StringCleaner(listitem.Text.PadLeft(3, '0')) + "' OR ";
                }
                else
                {
                    // For course text "12  -  Algebra", IndexOf('-') is 4, so Substring(0, 2)
                    // gives "12", which is padded to "C012".
                    original_id = original_id + "ID='C" + Common_thread_safe.StringCleaner(listitem.Text.Substring(0, listitem.Text.IndexOf('-') - 2).PadLeft(3, '0')) + "' OR ";
                }
            }

        }
        // Strips the trailing " OR " (4 characters) so the list can be placed inside parentheses
        // in the WHERE clause.
        instance_like_id = original_id.Remove(original_id.Length - 4, 4);


        // A selected instance means edit mode. Re-saving to the same single ID skips the duplicate
        // check, because the row about to be deleted would otherwise count as a duplicate.
        if (lbox_instances.SelectedIndex > -1)
        {
            // The first 4 characters of the label are taken as the original ID and compared with
            // the single-ID form of the new list.
            string original_lboxID = lbox_instances.SelectedItem.Text.Substring(0, 4);
            if (instance_like_id != "ID='" + original_lboxID + "'" && DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID, StandardID, ID, Text " + "FROM " + tableStandardInstances + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND ( " + instance_like_id + ");").Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                lbox_course_grade.Focus();
                return;
            }

            // Deletes the original instance and its dependent results before the new rows are
            // inserted; this also rebinds the instance list.
            delete();

        }
        else
        {
            // In add mode, any existing row with one of the chosen IDs under this area and
            // standard stops the save with a browser alert.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID, StandardID, ID, Text " + "FROM " + tableStandardInstances + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND (" + instance_like_id + ");").Rows.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                lbox_course_grade.Focus();
                return;
            }
        }

        // The second pass builds the actual IDs, which can differ from the duplicate-check IDs for
        // courses from 2021 onward.
        foreach (System.Web.UI.WebControls.ListItem listitem in lbox_course_grade.Items)
        {
            if (listitem.Selected)
            {
                if (selectIndxEqualZero)
                {
                    instance_id = "G" + listitem.Text.PadLeft(3, '0');
                }
                else
                {
                    if (Schoolyear >= 2021)
                    {
                        // From 2021 the course ID comes from the item value (CourseNum), not from
                        // the number shown in the text.
                        instance_id = "C" + listitem.Value;
                    }
                    else
                    {
                        // Before 2021 the ID is built from the text, exactly as in the duplicate
                        // check.
                        instance_id = "C" + listitem.Text.Substring(0, listitem.Text.IndexOf('-') - 2).PadLeft(3, '0');
                    }
                }
                sqlQuery = sqlQuery + "INSERT INTO " + tableStandardInstances + " "
                                          + "(SubjectAreaID, StandardID, ID, Text) " + "VALUES " + "('" + subject_area_id + "', '" + standard_id + "', '" + Common_thread_safe.StringCleaner(instance_id) + "', " + standard_text + ");";
            }
        }


        // With no selected items nothing is executed; all INSERTs otherwise run in one
        // transaction.
        if (sqlQuery != "")
        {
            DataAccess.RunNonQueryTransaction(sqlQuery);
        }

        // Rebinding hides the edit panel and reselects the first instance.
        LoadStandardInstances();
    }

    /// <summary>
    /// Leaves edit or add mode. Buttons are re-enabled without checking whether the list is empty,
    /// and the first instance is reselected if there is one.
    /// </summary>
    protected void btn_cancel_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;

        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;

        if (lbox_instances.Items.Count > 0)
        {
            lbox_instances.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Counts rows in three result tables that refer to the selected instance and turns the outcome
    /// into the delete button's client-side script.
    /// </summary>
    protected void FindDependents()
    {
        string tableStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string tableStandardResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string GBtableStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        string dependents = "";
        System.Data.DataTable dt;
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string standard_instance_id = Common_thread_safe.StringCleaner(lbox_instances.SelectedValue);

        dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID " + "FROM " + tableStandardResults + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';");

        if (dt.Rows.Count > 0)
        {
            dependents = dependents + "Standard Results,";
        }

        dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID " + "FROM " + tableStandardResultsCalculated + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';");

        if (dt.Rows.Count > 0)
        {
            dependents = dependents + "Standard Calculated Results,";
        }

        dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID " + "FROM " + GBtableStandardResults + " " + "WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + standard_instance_id + "';");

        if (dt.Rows.Count > 0)
        {
            dependents = dependents + "Gradebook Standard Results,";
        }

        // Drops the trailing comma, so two hits read "Standard Results,Standard Calculated
        // Results".
        if (dependents != "")
        {
            dependents = dependents.Remove(dependents.Length - 1, 1);
        }

        // The prompt is set on every call because OnClientClick persists in ViewState and would
        // otherwise keep the message for a previously selected instance.
        if (dependents != "")
        {
            // Only a UserID of -1 or an administrator may confirm a cascading delete; anyone else
            // gets an alert, and "return false" cancels the postback, so btn_delete_OnClick never
            // runs.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
            {
                btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark records associated with this Standard Instance (" + dependents + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark records associated with this Standard Instance (" + dependents + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            btn_delete.OnClientClick = "return confirm('This Standard Instance will be permanently deleted.  Do you wish to continue?');";
        }
    }

    /// <summary>
    /// Leaves edit mode on any new selection and recomputes the delete prompt for the chosen
    /// instance.
    /// </summary>
    protected void lbox_instances_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        FindDependents();
    }
}
