/*
 * Shows a signed-in student the forms for their building and records that student's signature or
 * decline for each form. Page_Load reads the student table from session into ViewState. It
 * resolves the student and family numbers and binds the grid through LoadForms. GetStudentFormData
 * joins each form to any signature row for this student and family, then drops forms whose filter
 * excludes the student. Row binding turns each form's signature state into a link, image or label.
 * The save and decline handlers write one signature row per linked contact, then rebind the grid
 * and hide the signing controls again.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Text.RegularExpressions;

public partial class online_student_forms : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Student number kept in ViewState so it survives postbacks without another session read; the
    /// getter returns an empty string before Page_Load sets it.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string sValue = (string)ViewState["StuRefNum"];
            if (sValue != null) { return sValue; }
            else { return string.Empty; }
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Family number used to match signature rows; Page_Load sets it to "0" when the student has no
    /// matching contact row, so the getter's empty-string default only shows before the first load.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            string sValue = (string)ViewState["FamRefNum"];
            if (sValue != null) { return sValue; }
            else { return string.Empty; }
        }
        set { ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// Building number kept in ViewState; 0 before it is set, and the getter casts the stored
    /// object straight to int.
    /// </summary>
    public int pBuildingNumber
    {
        get
        {
            if (ViewState["pBuildingNumber"] == null)
                return 0;

            // The unboxing cast needs the stored value to be an int, which the setter guarantees
            // when it is the only writer.
            return (int)ViewState["pBuildingNumber"];
        }
        set { ViewState["pBuildingNumber"] = value; }
    }

    /// <summary>
    /// Copy of the session student table kept in ViewState, so postback handlers such as
    /// GetUpdateLog can still read Rows[0] after the first load.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable sValue = (DataTable)ViewState["OnlineStudentDT"];
            if (sValue != null)
                return sValue;
            else
                return null;
        }
        set { ViewState["OnlineStudentDT"] = value; }
    }

    #endregion

    #region Page Events

    /// <summary>
    /// This page handles the determination of which page to access depending on the users browser.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The master page can only be chosen during PreInit, so the mobile/desktop choice has to
        // happen here, before Page_Load.
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_student.master";
        }
    }

    /// <summary>
    /// Executes the OnPageLoad action.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs on the first request only; postbacks rely on the ViewState properties
        // filled here.
        if (!Page.IsPostBack)
        {
            // A null session object means the session has expired, which leads to the redirect in
            // the else branch.
            p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
            if (p_studentDt != null)
            {

                // Only the first row is read, so the session table must hold at least one row for
                // the current student.
                pStuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                pBuildingNumber = Convert.ToInt32(p_studentDt.Rows[0]["DbBuildingNumber"]);

                string contactRefTb = "StuContactRef";
                // The default "0" stays in place when the student has no RecordType 1 contact. In
                // that case the signature join matches no row and every form shows unsigned.
                pFamRefNum = "0";

                // When several contacts qualify, ORDER BY FamilyNumber makes the first row, the
                // lowest family number, the one whose signatures are displayed.
                DataTable dtFamilyNum = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contactRefTb + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType = 1 ORDER BY FamilyNumber;");
                if (dtFamilyNum.Rows.Count > 0)
                {
                    pFamRefNum = dtFamilyNum.Rows[0]["FamRefNum"].ToString();
                }

                // The grid is bound before the signing controls are hidden, so the first render
                // shows the form list with no signing dialog open.
                LoadForms();

                // The signing controls start hidden and only lb_student_signature_add_OnClick
                // shows them.
                ph_signing_directions.Visible = false;
                btn_save.Visible = false;
                btn_clear.Visible = false;
                btn_close.Visible = false;
                btn_decline.Visible = false;
                update_panel_form.Update();
                update_panel_buttons.Update();

                // The instructions open when the cookie is absent or its value parses as true. The
                // new cookie is then written with "false", so later visits skip the dialog until
                // the cookie is gone.
                if (Request.Cookies["HasViewedSignatureInstructions"] == null || Convert.ToBoolean(Request.Cookies["HasViewedSignatureInstructions"]["HasViewedSignatureInstructions"]))
                {
                    // The cookie is built without an expiry, so it lasts only as long as the
                    // browser keeps it.
                    HttpCookie cookie = new HttpCookie("HasViewedSignatureInstructions");
                    cookie["HasViewedSignatureInstructions"] = "false";
                    Response.Cookies.Add(cookie);
                    // Registers a script that runs once the page loads, so the client-side
                    // instructions dialog opens after render.
                    ClientScript.RegisterStartupScript(this.GetType(), "Javascript", "javascript:OpenInstructions(); ", true);
                }
            }
            else
            {
                // Reached only when the session table is missing.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Builds the grid data: one row per form for the student's building or for building 0, with
    /// LEFT JOIN signature columns that are null when no signature row matches the current family
    /// and student. A second query per form then removes the forms this student is filtered out of.
    /// </summary>
    protected DataTable GetStudentFormData()
    {
        string formsTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // Dates come back pre-formatted as MM/DD/YYYY strings and a missing FormInstructions
        // becomes 'N/A', so the grid can bind the text directly.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT f.FormID , f.FormName , f.ContentType , f.FormData , f.IsContactSignatureRequired , "
                                      + "f.IsContactSingleSignature , f.IsStudentSignatureRequired , DATE_FORMAT(f.SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , "
                                      + "IFNULL(f.FormInstructions, 'N/A') AS FormInstructions , f.GradeFilter , f.StudentFilter , f.CourseFilter , f.AdvisorFilter , f.ActivityFilter , "
                                      + "fs.FamRefNum , fs.StuRefNum , fs.ContactSignature , fs.ContactDeclined , fs.ContactPaperSignature , DATE_FORMAT(fs.ContactSignatureDate, '%m/%d/%Y') AS ContactSignatureDate , "
                                      + "fs.StudentSignature , fs.StudentDeclined , fs.StudentPaperSignature , DATE_FORMAT(fs.StudentSignatureDate, '%m/%d/%Y') AS StudentSignatureDate "
                                      + "FROM " + formsTable + " f LEFT JOIN " + formSignaturesTable + " fs ON f.FormID = fs.FormID AND fs.FamRefNum = " + pFamRefNum + " AND fs.StuRefNum = " + pStuRefNum + " "
                                      + "WHERE (f.BuildingNumber = " + pBuildingNumber.ToString() + " OR f.BuildingNumber = 0);");
        
        //Go through and remove any forms that should not be displayed because of filters
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Each form starts with no filter and no join, so forms with no filter columns keep
            // the row whenever the student exists.
            string filter = "";
            string joinClause = "";
            int formID = Convert.ToInt32(dt.Rows[i]["FormID"]);
            string formName = dt.Rows[i]["FormName"].ToString();
            string gradeFilter = dt.Rows[i]["GradeFilter"].ToString();
            string studentFilter = dt.Rows[i]["StudentFilter"].ToString();
            string courseFilter = dt.Rows[i]["CourseFilter"].ToString();
            string advisorFilter = dt.Rows[i]["AdvisorFilter"].ToString();
            string activityFilter = dt.Rows[i]["ActivityFilter"].ToString();

            //Start off by assuming we're to use grade filters first
            if (gradeFilter != "")
            {
                // The filter checks run in order: grade, student, course, advisor, activity. Each
                // later non-empty filter overwrites filter, so only the last non-empty one is
                // applied. For example, grade "x" plus course "y" applies "y" with the course
                // join.
                filter = gradeFilter;
            }
            // A student filter replaces any grade filter set above.
            if (studentFilter != "")
            {
                // The assignment keeps the student filter text as the condition.
                filter = studentFilter;
            }
            // Course filters need schedule and section tables joined in, so their condition can
            // reference the sg and cs aliases.
            if (courseFilter != "")
            {
                // The schedule table name is resolved per school year, while the sections table
                // also depends on the student's building.
                string schedule_gradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", pBuildingNumber);
                // Replaces any grade or student filter chosen above.
                filter = courseFilter;
                // Joins the student to their scheduled course sections by course number and
                // section ID.
                joinClause = "JOIN " + schedule_gradesTable + " sg ON sg.StuRefNum = s.StuRefNum JOIN " + courseSectionsTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
            }
            // An advisor filter overwrites filter but leaves any course joinClause in place.
            if (advisorFilter != "")
            {
                // The advisor filter text becomes the condition.
                filter = advisorFilter;
            }
            // Activity filters take precedence over all earlier ones and replace the joinClause
            // too.
            if (activityFilter != "")
            {
                // The year comes from session so the activity join only counts the student's
                // entries for that year.
                short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // The activity table is resolved for the student's building.
                string activityCode_studentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", pBuildingNumber);
                string activityCode_studentTableAll = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                // The stored filter refers to the ad.AutoSequenceID column, which is renamed to
                // the sas alias used in the join below.
                activityFilter = activityFilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");
                filter = activityFilter;
                // One joined row per matching activity entry for the student in that year.
                joinClause = "JOIN " + activityCode_studentTable + " sas ON s.StuRefNum = sas.StuRefNum AND sas.Year = " + year.ToString() + " ";
            }

            // The query selects this one student, so any returned row means the student passes the
            // form's filter.
            string tabledt = "SELECT s.StuRefNum "
                             + "FROM " + studentsTable + " s "
                             + joinClause
                             + "WHERE s.StuRefNum = " + pStuRefNum + " ";

            // Without a filter the query only checks that the student exists in the students
            // table.
            if (filter != "")
                tabledt += "AND " + filter + ";";
            else
                tabledt += ";";
            // One query runs per form, so the cost grows with the number of forms listed.
            DataTable filterTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tabledt);
            // Forms with no match are deleted from the table rather than hidden, so the grid never
            // sees them.
            if (filterTable.Rows.Count == 0)
                dt.Rows[i].Delete();
        }
        // Commits the deletions so the returned table holds only the forms kept.
        dt.AcceptChanges();

        return dt;
    }

    /// <summary>
    /// Shared rebind used by Page_Load and every button handler. The explicit Update refreshes the
    /// main update panel during partial postbacks.
    /// </summary>
    protected void LoadForms()
    {
        DataTable gvData = GetStudentFormData();

        gv_main.DataSource = gvData;
        gv_main.DataBind();
        update_panel_main.Update();
    }

    #endregion

    #region Link Button Events

    /// <summary>
    /// Sends the stored file for the clicked form back as a download. This needs a full postback,
    /// which gv_main_OnRowDataBound sets up for each form link.
    /// </summary>
    protected void lb_form_name_OnClick(object sender, EventArgs e)
    {
        // The link's CommandArgument holds the FormID; a non-numeric value makes int.Parse throw.
        int itemID = int.Parse((sender as LinkButton).CommandArgument);
        string tableName = SqlTableDefinitions.GetAYearTablename("Forms");
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormName , ContentType , FormData FROM " + tableName + " WHERE FormID = " + itemID.ToString() + ";");
        string name = dt.Rows[0]["FormName"].ToString();
        string contentType = dt.Rows[0]["contentType"].ToString();
        // FormData is read as a raw byte array and written out unchanged.
        byte[] myData = (byte[])dt.Rows[0]["FormData"];

        Response.Clear();
        Response.Buffer = true;
        // The form name is used as the download file name.
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + name + "\"");
        Response.ContentType = contentType;
        Response.BinaryWrite(myData);
        Response.Flush();
        // Ends the response so no page markup is added after the file bytes.
        Response.End();
    }

    /// <summary>
    /// Opens the signing dialog for the chosen form. It shows the save, clear, close and decline
    /// buttons that the other handlers hide again.
    /// </summary>
    protected void lb_student_signature_add_OnClick(object sender, EventArgs e)
    {
        string formTable = SqlTableDefinitions.GetAYearTablename("Forms");

        int itemID = int.Parse((sender as LinkButton).CommandArgument);
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormName FROM " + formTable + " WHERE FormID = " + itemID.ToString() + ";");
        string formName = dt.Rows[0]["FormName"].ToString();
        // Keeps the chosen FormID in a hidden field for the client-side signing step.
        hdn_form_id.Value = itemID.ToString();
        lbl_directions.Text = "By filling out your signature and clicking the save button, you are consenting to or acknowledging the contents of " + formName + ".";
        
        ph_signing_directions.Visible = true;
        btn_save.Visible = true;
        btn_clear.Visible = true;
        btn_close.Visible = true;
        btn_decline.Visible = true;
        update_panel_form.Update();
        update_panel_buttons.Update();
        // Registers the script through ScriptManager so it also runs after a partial postback.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenDlg", "<script language='javascript'>OpenSignForm();</script>", false);

    }

    #endregion

    #region GridView Events

    /// <summary>
    /// Sets up each data row's student signature cell from the bound row. The order of branches
    /// decides which of link, image, paper label or "Declined" text ends up showing.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows have none of these controls, so only data rows are
        // handled.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Retrieve the label.
            Label lblStudentSignatureRequired = (Label)e.Row.FindControl("lbl_student_signature_required");
            Label lblStudentSignatureDate = (Label)e.Row.FindControl("lbl_student_signature_date");
            Label lblStudentPaperSig = (Label)e.Row.FindControl("lbl_student_paper_sig");

            // This one link serves two roles: it is the "Add Student Signature" button, or a red
            // "Declined" caption when the student declined.
            LinkButton studentSigAddButtonORdeclinedLabel = (LinkButton)e.Row.FindControl("lb_add_student_signature_and_declined_label");
            Image imageStudentSignature = (Image)e.Row.FindControl("image_student_signature");
            // The image starts hidden and is only shown when stored signature data exists.
            imageStudentSignature.Visible = false;
            // The label holds the bound IsStudentSignatureRequired value, which Convert.ToBoolean
            // parses, for example "True". When no student signature is required, the else branch
            // hides the link.
            if (Convert.ToBoolean(lblStudentSignatureRequired.Text) == true)
            {
                studentSigAddButtonORdeclinedLabel.Visible = true;
                studentSigAddButtonORdeclinedLabel.CssClass = "linkbutton";
                studentSigAddButtonORdeclinedLabel.ForeColor = System.Drawing.Color.Blue;
                studentSigAddButtonORdeclinedLabel.Text = "Add Student Signature";
                lblStudentPaperSig.Visible = false;
                // An empty date means no signature or decline was recorded, so the add link stays
                // visible.
                if (lblStudentSignatureDate.Text != "")
                {
                    DataRowView rowView = (DataRowView)e.Row.DataItem;

                    // A stored signature wins over the paper and declined checks that follow.
                    // Saving also clears the paper and declined flags.
                    if (!Convert.IsDBNull(rowView["StudentSignature"]))
                    {
                        var imageData = (byte[])rowView["StudentSignature"];
                        // The stored base64 text is re-encoded from Latin-1 bytes to UTF-8 and
                        // read back as a string for the data URL. For plain base64 characters the
                        // text is unchanged.
                        imageData = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, imageData);
                        imageStudentSignature.ImageUrl = "data:image/png;base64," + System.Text.Encoding.UTF8.GetString(imageData);
                        imageStudentSignature.Visible = true;
                        studentSigAddButtonORdeclinedLabel.Visible = false;
                    }
                    else if (Convert.ToBoolean(rowView["StudentPaperSignature"]) && !Convert.ToBoolean(rowView["StudentDeclined"]))
                    {
                        // A paper signature that was not declined shows the paper label instead of
                        // the link.
                        lblStudentPaperSig.Visible = true;
                        studentSigAddButtonORdeclinedLabel.Visible = false;
                    }
                    // A decline turns the link into red "Declined" text. It stays visible, so the
                    // student can click it and sign again.
                    if (Convert.ToBoolean(rowView["StudentDeclined"]) == true)
                    {
                        studentSigAddButtonORdeclinedLabel.CssClass = "data";
                        studentSigAddButtonORdeclinedLabel.ForeColor = System.Drawing.Color.Red;
                        studentSigAddButtonORdeclinedLabel.Text = "Declined";
                    }
                }
            }
            else
            {
                studentSigAddButtonORdeclinedLabel.Visible = false;
            }

            LinkButton lb_form_name = (LinkButton)e.Row.FindControl("lb_form_name");
            // Downloads cannot stream through an async UpdatePanel postback, so each form link is
            // registered to trigger a full postback.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_form_name);

        }
    }

    #endregion

    #region Button Events

    /// <summary>
    /// Saves the drawn signature for the form in hdn_Save_FormID against every contact family
    /// linked to the student. When the input is invalid it writes nothing but still resets the
    /// page.
    /// </summary>
    protected void btn_save_signature_Click(object sender, EventArgs e)
    {
        string formTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");

        // The canvas sends a PNG data URL. Only the base64 body is stored, and row binding adds
        // the prefix back when showing it.
        string sig = hdn_signature.Value.Replace("data:image/png;base64,", "");
        string itemID = hdn_Save_FormID.Value;
        int formId;
        // Writing only happens when the signature is non-empty, uses only base64 characters, and
        // the form id parses as an int. Otherwise the handler goes straight to the reload.
        if (sig != "" && Regex.IsMatch(sig, "^[A-Za-z0-9+/=]+$") && int.TryParse(itemID, out formId))
        {
            string updateLog = "";
            string contactTable = "Contacts";
            string stuContactRefTable = "StuContactRef";
            // Every RecordType 1 contact family gets its own row, so one student signature is
            // copied to each family's record.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum FROM " + contactTable + " c INNER JOIN " + stuContactRefTable + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + pStuRefNum + ";");

            // Each family is checked separately, so some families may get an update while others
            // get an insert.
            foreach (DataRow dr in dt.Rows)
            {
                DataTable checkIfExists = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormID, UpdateLog FROM " + formSignaturesTable + " WHERE FormID = " + itemID + " AND FamRefNum = " + dr["FamRefNum"].ToString() + " AND StuRefNum = " + pStuRefNum.ToString() + ";");

                // An existing row is updated in place. The update sets the signature and clears
                // any decline or paper flag.
                if (checkIfExists.Rows.Count > 0)
                {
                    updateLog += GetUpdateLog("student", "signed");
                    // Removes the trailing "; " that GetUpdateLog adds. For example "...Student.];
                    // " becomes "...Student.]".
                    updateLog = updateLog.Remove(updateLog.Length - 2, 2);
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + formSignaturesTable + " SET StudentSignature = '" + sig + "' , StudentSignatureDate = NOW() , StudentDeclined = 0 , StudentPaperSignature = 0 , UpdateLog = '" + updateLog + "' WHERE FormID = " + itemID + " AND FamRefNum = " + dr["FamRefNum"].ToString() + " AND StuRefNum = " + pStuRefNum + ";");
                }
                else
                {
                    // A new row starts its log from this single entry.
                    updateLog = GetUpdateLog("student", "signed");
                    updateLog = updateLog.Remove(updateLog.Length - 2, 2);
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + formSignaturesTable + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog) VALUES (" + itemID + ", " + dr["FamRefNum"].ToString() + ", " + pStuRefNum + ", NULL, 0, 0, NULL, '" + sig + "', 0, 0, NOW(), '" + updateLog + "');");
                }
            }
        }

        // Rebinding shows the new signature image in the grid before the dialog controls are
        // hidden.
        LoadForms();

        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        btn_decline.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }

    /// <summary>
    /// Closes the signing dialog without writing anything: it rebinds the grid and hides the dialog
    /// controls.
    /// </summary>
    protected void btn_close_Click(object sender, EventArgs e)
    {
        LoadForms();
        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        btn_decline.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }

    /// <summary>
    /// Rebinds the forms for the current student when the selection changes. The pStuRefNum that
    /// LoadForms uses comes from ViewState.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
        update_panel_main.Update();
    }

    /// <summary>
    /// Records a decline for the selected form for each contact family, with the same
    /// check-then-update-or-insert pattern as the save handler, but with a null signature and
    /// StudentDeclined = 1.
    /// </summary>
    protected void btn_decline_Click(object sender, EventArgs e)
    {
        string formTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");

        string itemID = hdn_Save_FormID.Value;
        int formId;
        string savestring = "";
        string updateLog = "";
        string contactTable = "Contacts";
        string stuContactRefTable = "StuContactRef";

        // A form id that does not parse gives an empty table, so the loop writes nothing and the
        // handler only resets the page.
        DataTable dt = int.TryParse(itemID, out formId)
            ? TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum FROM " + contactTable + " c INNER JOIN " + stuContactRefTable + " scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + pStuRefNum + ";")
            : new DataTable();

        foreach (DataRow dr in dt.Rows)
        {
            DataTable checkIfExists = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FormID, UpdateLog FROM " + formSignaturesTable + " WHERE FormID = " + itemID + " AND FamRefNum = " + dr["FamRefNum"].ToString() + " AND StuRefNum = " + pStuRefNum.ToString() + ";");

            // Updating a row replaces any earlier signature with NULL, and the signature date
            // becomes the time of the decline.
            if (checkIfExists.Rows.Count > 0)
            {
                // Appends this decline entry to the log text built so far in this handler, then
                // trims its trailing "; " on the next line.
                updateLog += GetUpdateLog("student", "declined");
                updateLog = updateLog.Remove(updateLog.Length - 2, 2);
                savestring = "UPDATE " + formSignaturesTable + " SET StudentSignature = NULL , StudentSignatureDate = NOW() , StudentDeclined = 1 , StudentPaperSignature = 0 , UpdateLog = '" + updateLog + "' WHERE FormID = " + itemID + " AND FamRefNum = " + dr["FamRefNum"] + " AND StuRefNum = " + pStuRefNum + ";";
                TelmeLio.DataAccess.RunNonQueryTransaction(savestring);
                savestring = "";
            }
            else
            {
                // A new row records the decline with no contact signature data.
                updateLog = GetUpdateLog("student", "declined");
                updateLog = updateLog.Remove(updateLog.Length - 2, 2);
                savestring = "INSERT INTO " + formSignaturesTable + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog) VALUES (" + itemID + ", " + dr["FamRefNum"].ToString() + ", " + pStuRefNum + ", NULL, 0, 0, NULL, NULL, 1, 0, NOW(), '" + updateLog + "');";
                TelmeLio.DataAccess.RunNonQueryTransaction(savestring);
                savestring = "";
            }
        }

        if (savestring != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(savestring);
        }

        LoadForms();

        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        btn_decline.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }

    #endregion

    #region Other Events

    #endregion

    #region Utility Methods

    /// <summary>
    /// Builds one log entry naming the signed-in student from the ViewState table and the new
    /// signature state. The entry ends in "]; " so that the callers can trim it.
    /// </summary>
    protected string GetUpdateLog(string studentOrContact, string declinedOrSigned)
    {
        // The timestamp uses the server's local time and culture format, and the student's name is
        // run through StringCleaner before it goes into the SQL text.
        return "[(TIMESTAMP: " + DateTime.Now.ToString() + ") " + GalmeNia.Common_thread_safe.StringCleaner(p_studentDt.Rows[0]["FullName"].ToString()) + " changed the " + studentOrContact + " signature to " + declinedOrSigned + " digitally through ZENRETIX Student.]; ";
    }

    #endregion
}
