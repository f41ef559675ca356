/*
 * Lets staff choose students and edit e-transcript export settings, then hands the export to
 * export_IA_E_Transcripts. Students are chosen in one of four modes: a StudentID range, a
 * hand-picked list, a grade range, or a homeroom range. On the first request Page_Load builds the
 * selection controls, loads contacts before school data so the stored contact can be reselected,
 * and restores saved preferences. e_Save writes the settings back to the per-year, per-building
 * tables that LoadSchoolData and LoadOptionalField read. GetSQLFilter turns the current selection
 * into a WHERE fragment and an ORDER BY clause.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Web.Services;
using System.Collections.Generic;
using PrireTia;
using TalveLia;
using NorleTro;
using ElsaVo;
using TelmeLio;
using Ionic.Zip;
using ZENRETIXStaff;
using Ionic.Zlib;
using MySql.Data.MySqlClient;

public partial class export_etranscripts : System.Web.UI.Page
{

    /// <summary>
    /// Plain field, not kept in ViewState, so Page_Load reads it again from the saved preference on
    /// every request, postbacks included.
    /// </summary>
    int cutOffGradeLevel;

    #region public properties

    /// <summary>
    /// Kept in ViewState so it survives postbacks; reads return an empty string until a value is
    /// set.
    /// </summary>
    private string _stuRefNum
    {
        get { return (string)ViewState["_stuRefNum"] ?? string.Empty; }
        set { ViewState["_stuRefNum"] = value; }
    }

    /// <summary>
    /// Has no fallback like _stuRefNum: reading it before it is set unboxes null and throws.
    /// </summary>
    private Int16 _stuResidentStatus
    {
        get { return (Int16)ViewState["_stuResidentStatus"]; }
        set { ViewState["_stuResidentStatus"] = value; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "Export ETranscripts";
        // Registering the button makes its click a full postback rather than an asynchronous
        // UpdatePanel one.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(this.btn_IA_ETrans);
        if (!IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(3);

            string findEditBox = txt_find.ClientID.ToString();
            string viewThruBox = lbox_student_names.ClientID.ToString();
            // The client-side ListBoxFind gets the client IDs of the search box and the name list,
            // so typing filters the list in the browser without a postback.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + findEditBox + "' , '" + viewThruBox + "');");

            rbl_select.SelectedValue = "R";
            LoadSelect();

            // Came from the button at the bottom of the student page
            if (Request.QueryString["esg"] != "" && Request.QueryString["esg"] != null)
            {
                // Only esg=1 preloads a student; the StudentID and StudentName query values become
                // one entry in the selection list.
                if (Request.QueryString.GetValues("esg").GetValue(0).ToString() == "1")
                {
                    string myStudentID = (string)Request.QueryString.GetValues("StudentID").GetValue(0).ToString();
                    string myStudentName = (string)Request.QueryString.GetValues("StudentName").GetValue(0).ToString();
                    rbl_select.SelectedValue = "R";
                    LoadSelect(); // required
                    ListItem li = new ListItem();
                    li.Value = myStudentID;
                    li.Text = myStudentName;
                    lbox_student_sub.Items.Add(li);
                    lbox_student_sub.DataBind();
                }
            }
            //IA E-Transcriptrt start
            LoadContacts();
            LoadSchoolData();
            LoadOptionalField();
            // The label is shown only if some step above left text in it.
            if (lbl_error.Text.Length > 0)
            {
                lbl_error.Visible = true;
            }
            else
            {
                lbl_error.Visible = false;
            }

            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // Removes term types "1" and "17" from the choices; ResetPage only reacts to 2, 4, 8
            // and 11.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // Restores the saved inclusion choice, falling back to the first item when no
            // preference exists.
            ddlGradeFilter.SelectedValue = Common.LoadPreference("Transcripts_InclusionChoice", ddlGradeFilter.Items[0].Value);
          
            ddlGradeFilter_InclusionChoiceChanged(); // for the initial loading of the page
            
            cutOffGradeLevel = Convert.ToInt32(Common.LoadPreference("Transcripts_CutOffGrade", "9"));

            UpdateDDLGradeFilter(cutOffGradeLevel.ToString());

            // Term type and period preferences are read for the session's schoolSpecsYear plus
            // one. ResetPage must run after the term type is chosen so that the matching period
            // list is visible.
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);              
            ResetPage();

            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");
         
        }
        // Runs on postbacks too, so the two grade filter captions always show the saved cut-off
        // grade (default 9).
        cutOffGradeLevel = Convert.ToInt32(Common.LoadPreference("Transcripts_CutOffGrade", "9"));

        UpdateDDLGradeFilter(cutOffGradeLevel.ToString());
    }

    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        // Fills the searchable name list that lbox_student_names_SelectedIndexChanged copies picks
        // from.
        DataTable ds = Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = ds;
        lbox_student_names.DataBind();
    }

    protected void LoadGrades()
    {
        DataTable ds = Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = ds;
        ddl_grade_from.DataBind();
        // Defaults to the widest range: first grade in "from", last grade in "to".
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = ds;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    #region search functions

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        // No duplicate check is made, so picking the same name twice adds a second entry to the
        // selection.
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);

        lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text; ;
        // ListItemCollection.Remove matches by value and text, so a new ListItem with the same
        // pair removes the clicked entry.
        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Shows one placeholder for the chosen mode and clears that mode's inputs. "R" also clears the
    /// hand-picked list and reloads all names. An unknown value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        string selectValue = rbl_select.SelectedValue.ToString();
        switch (selectValue)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
        }
    }
    #endregion

    protected void ddlGradeFilter_OnSelectedIndexChanged(object sender, EventArgs e)
    {       
        ddlGradeFilter_InclusionChoiceChanged();
    }

    protected void ddlGradeFilter_InclusionChoiceChanged()
    {
        // The fifth inclusion choice (index 4) shows the cut-off grade editor, filled with the
        // current cutOffGradeLevel.
        if (ddlGradeFilter.SelectedIndex == 4)
        {
            gradeCutoff.Visible = true;
            txtGradeLevelCutOff.Visible = true;
            txtGradeLevelCutOff.Text = cutOffGradeLevel.ToString();
            btnSaveGradeCutoff.Visible = true;
        }
        else
        {
            gradeCutoff.Visible = false;
            txtGradeLevelCutOff.Visible = false;
            btnSaveGradeCutoff.Visible = false;
        }
    }
    
    /// <summary>
    /// Rewrites the captions of items 1 and 2 only; their values are not changed.
    /// </summary>
    protected void UpdateDDLGradeFilter(string ntry)
    {
       
        ddlGradeFilter.Items[1].Text = "Beginning With Grade " + ntry + " ";
        ddlGradeFilter.Items[2].Text = "Beginning with Grade " + ntry + " AND earlier records that count in GCR or GPA";
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }

    /// <summary>
    /// Shows only the period list that matches the selected term type value (4 quarters, 2
    /// semesters, 8 trimesters, 11 weeks). Any other value leaves visibility as it was.
    /// </summary>
    protected void ResetPage()
    {
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                break;

        }
    }

    protected void btnSaveGradeCutoff_Click(object sender, EventArgs e)
    {
        string ntry;

        ntry = txtGradeLevelCutOff.Text;
        // IsInteger returns 0 for text that does not parse, so blank, non-numeric, zero and
        // negative entries are not saved; "10" is saved and the captions change to grade 10.
        if (IsInteger(ntry) > 0)
        {
            Common.SavePreference("Transcripts_CutOffGrade", ntry);
            UpdateDDLGradeFilter(ntry);
        }

        // Runs whether or not the save happened: selects item 2 and hides the editor.
        ddlGradeFilter.SelectedIndex = 2;

        gradeCutoff.Visible = false;
        txtGradeLevelCutOff.Visible = false;
        btnSaveGradeCutoff.Visible = false;
    }

    /// <summary>
    /// Despite its name it returns the parsed value, or 0 when parsing fails, so a valid "0" cannot
    /// be told apart from invalid text.
    /// </summary>
    protected int IsInteger(string test)
    {
        int gvarParseInt;
        int retval;

        if (int.TryParse(test, out gvarParseInt))
        {
            retval = gvarParseInt;
        }
        else
        {
            retval = 0;
        }

        return retval;
    }
    #region IA Extra

    /// <summary>
    /// Saves the settings panel. Optional-field flags go to the optional fields table, and GPA
    /// limits, the excessive-GPA flag and the contact go to the school data table.
    /// </summary>
    protected void e_Save(object sender, EventArgs e)
    {
        string my_sch_data_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData_OptionalFields_IA");
        string my_sch_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");

        //Reset all optional field data to 0 first       
        DataAccess.RunNonQueryTransaction("UPDATE " + my_sch_data_table + " SET IsSelected = 0  WHERE IsSelected < 40;");

        // Items in lbox_optional_fields come from the same table, so FieldName, escaped,
        // identifies the row to flag.
        for (int i = 0; i < lbox_optional_fields.Items.Count; i++)
        {
            if (lbox_optional_fields.Items[i].Selected == true)
            {
                // Only rows with IsSelected below 40 were reset above, so rows holding 40 or more
                // stay as they were, and LoadOptionalField shows only "1" as selected.
                DataAccess.RunNonQueryTransaction("UPDATE " + my_sch_data_table + " SET IsSelected = 1  WHERE FieldName = '" + MySqlHelper.EscapeString(lbox_optional_fields.Items[i].Text) + "' ;");              
            }
        }


        // SqlString collects SET assignments; the Length > 2 checks decide whether a comma
        // separator is needed.
        string SqlString = "";

        string my_maxgpa = txt_maxgpa.Text;
        if (my_maxgpa != "")
        {
            bool isValidMaxGpa = true;
            try { 
                // Parsed only as a check; the text itself, not the parsed number, is written into
                // the SQL, unquoted for MaxGpa.
                Convert.ToDouble(my_maxgpa);
            } catch { 
                lbl_error.Text = "MaxGPA is not valid number";
                lbl_error.Visible = true;
                isValidMaxGpa = false;
            }

            if (isValidMaxGpa)
            {
                if (SqlString.Length > 2) { 
                    SqlString = SqlString + ", MaxGpa = " + my_maxgpa; 
                } else {
                    SqlString = "MaxGpa = " + my_maxgpa; 
                }
            }

        }

        string my_mingpa = txt_mingpa.Text;
        if (my_mingpa != "")
        {
            bool isValidMinGpa = true;
            try {
                Convert.ToDouble(my_mingpa);
            } catch {
                // A bad value is skipped with a message while the other settings are still saved.
                // If both GPA values are bad, only the MinGPA message stays, since it overwrites
                // the first.
                lbl_error.Text = "MinGPA is not valid number";
                lbl_error.Visible = true;
                isValidMinGpa = false;
            }

            if (isValidMinGpa)
            {
                if (SqlString.Length > 2) { 
                    SqlString = SqlString + ", MinGpa = '" + my_mingpa + "'";
                } else {
                    SqlString = "MinGpa = '" + my_mingpa + "'";
                }
            }
        }

        // The flag is always part of the clause, so SqlString is never empty by the time the
        // UPDATE runs. With max "4.0", no min, the box checked and contact X, the clause is
        // "MaxGpa = 4.0, IsExcessiveGpa = 1 ,  TranscriptContactRef = 'X'".
        if (cb_ExcessiveGPA.Checked)
        {
           SqlString += (SqlString.Length > 2 ? ", " : "") + "IsExcessiveGpa = 1 ";
        }
        else
        {
           SqlString += (SqlString.Length > 2 ? ", " : "") + "IsExcessiveGpa = 0 ";
        }

        string my_contact = lbox_contacts.SelectedItem.Value;
        if (my_contact.Length > 0)
        {
            if (SqlString.Length > 2)
            {
                SqlString = SqlString + ",  TranscriptContactRef = '" + MySqlHelper.EscapeString(my_contact) + "'";
            }
            else
            {
                SqlString = " TranscriptContactRef = '" + MySqlHelper.EscapeString(my_contact) + "'";
            }
        }

        // The UPDATE has no WHERE clause, so every row of the school data table gets the same
        // values; LoadSchoolData relies on this when it reads the contact from row 0.
        DataAccess.RunNonQueryTransaction("UPDATE " + my_sch_table + " SET " + SqlString + ";");
    }

    protected void LoadContacts()
    {   

        DataTable ds = Contact.LoadContacts();
        lbox_contacts.DataTextField = "ContactName";
        lbox_contacts.DataValueField = "FamRefNum";
        lbox_contacts.DataSource = ds;
        lbox_contacts.DataBind();
        // Starts on the first contact; LoadSchoolData later moves the selection to the stored one,
        // so this must run first.
        lbox_contacts.SelectedIndex = 0;

        UpdatePanel_IA_ETranscripts.Update();
    }

   // Returns table of SchoolData
    protected DataTable LoadSchoolData()
    {
        // The building's license state picks the grade-code table to join; only Wisconsin adds a
        // school-year window to the join condition, and any state other than WI or NE uses the IA
        // table.
        string isState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string db_sch_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        short schYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string gradeCodeTable = "";
        string gradeCodeAdjYear = "";

        if (isState == "WI")
        {
            gradeCodeTable = "Static_GradeLevelPlacementCodes_WI";
            gradeCodeAdjYear = " AND (sg.StartYearAsOfFall IS NULL OR sg.StartYearAsOfFall <= " + schYear + ")  AND (sg.EndYearAsOfFall IS NULL OR sg.EndYearAsOfFall >= " + schYear + ") ";
        }
        else if (isState == "NE")
        {
            gradeCodeTable = "Static_GradeLevelPlacementCodes_NE";
        }
        else
        {
            gradeCodeTable = "Static_GradeLevelPlacementCodes_IA";
        }

        DataTable myDS = DataAccess.RunSqlQuerywithDataTable("SELECT s.LineNumber , s.GradeLevel , s.SchoolGradeData01 , s.SchoolGradeData02 , s.IsExcessiveGpa , s.MaxGpa , s.MinGpa , s.TranscriptContactRef FROM " + db_sch_table + " s " +
            " LEFT JOIN " + gradeCodeTable + " sg " +
            " ON sg.GradeCode = s.SchoolGradeData01 " + gradeCodeAdjYear + "; ");

        string selContact = "";
        if (myDS.Rows.Count > 0)
        {
            // An empty school data table leaves selContact empty, so the first contact set in
            // LoadContacts stays selected.
            selContact = myDS.Rows[0]["TranscriptContactRef"].ToString();
        }

        for (int i = 0; i < lbox_contacts.Items.Count; i++)
        {
            if (lbox_contacts.Items[i].Value == selContact)
            {
                lbox_contacts.SelectedIndex = i;
            }

        }
        // Refreshes the name, title and phone labels for whichever contact ended up selected.
        lbox_contacts_info();

        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "MAX_GPA";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "MIN_GPA";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Boolean");
        dc.ColumnName = "EXCESSIVE_GPA";
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "YEAR_CAPTURE";
        dt.Columns.Add(dc);

        // Clone copies only the four columns, so dt1 starts with no rows.
        DataTable dt1 = dt.Clone();

        string my_max_gpA = "";
        string my_min__gpA = "";

        // Indexes row 0 without a row count check, so this method expects school data rows to
        // exist.
        my_max_gpA = Convert.ToString(myDS.Rows[0]["MaxGpa"]);
        my_min__gpA = Convert.ToString(myDS.Rows[0]["MinGpa"]);
        bool my_excessiveGPA = false;

        // Copies exactly seven rows, so the query must return at least seven. YEAR_CAPTURE is
        // never assigned and stays DBNull.
        for (int i = 0; i < 7; i++)
        {
            dt1.Rows.Add(dt1.NewRow());

            dt1.Rows[i]["MAX_GPA"] = Convert.ToString(myDS.Rows[i]["MaxGpa"]);
            dt1.Rows[i]["MIN_GPA"] = Convert.ToString(myDS.Rows[i]["MinGpa"]);

            if (myDS.Rows[i]["IsExcessiveGpa"].ToString() == "True")
            {
                dt1.Rows[i]["EXCESSIVE_GPA"] = true;

                // Overwritten on each pass, so the checkbox ends up showing the seventh row's
                // flag.
                my_excessiveGPA = true;
            }
            else
            {
                dt1.Rows[i]["EXCESSIVE_GPA"] = false;

                my_excessiveGPA = false;
            }
        }

        txt_maxgpa.Text = my_max_gpA;
        txt_mingpa.Text = my_min__gpA;
        cb_ExcessiveGPA.Checked = my_excessiveGPA;       

        return dt1;
    }

    protected void LoadOptionalField()
    {
        string db_sch_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData_OptionalFields_IA");

        DataTable OFD = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + db_sch_table + ";");
        lbox_optional_fields.DataTextField = "FieldName";
        lbox_optional_fields.DataValueField = "FieldName";
        lbox_optional_fields.DataSource = OFD;
        lbox_optional_fields.DataBind();

        // Items were bound in the table's row order, so item i matches row i; only the text "1"
        // checks an item.
        for (int i = 0; i < OFD.Rows.Count; i++)
        {
            if (OFD.Rows[i]["IsSelected"].ToString() == "1")
            {
                lbox_optional_fields.Items[i].Selected = true;
            }
        }
    }

    protected void lbox_optional_fields_SelectedIndexChanged(object sender, EventArgs e)
    {
       btn_save.Enabled = true;
    }

    protected void lbox_contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        lbox_contacts_info();
    }

    protected void lbox_contacts_info()
    {
        string db_contacts = "Contacts";
        string db_contactPhones = "ContactsPhones";

        // The phone join is limited to Type 20. With several matching phones, only the first
        // returned row is shown.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.Title , c.FirstName , c.LastName , cp.Number , cp.Description , cp.Type " + 
            " FROM " + db_contacts + " c " +
            " LEFT JOIN " + db_contactPhones + " cp " +
            " ON cp.FamRefNum = c.FamRefNum AND cp.Type = 20" + 
            " WHERE c.FamRefNum = '" + MySqlHelper.EscapeString(lbox_contacts.SelectedItem.Value) + "';");

        if (dt.Rows.Count > 0)
        {
            string myFirstName = dt.Rows[0]["FirstName"].ToString();
            string myLastName = dt.Rows[0]["LastName"].ToString();

            lbl_name.Text = "Name : " + myFirstName + " " + myLastName;
            // The title label is filled from the phone row's Description, not from the contact's
            // Title column.
            lbl_title.Text = "Title : " + dt.Rows[0]["Description"].ToString();
            lbl_phone.Text = "Phone : " + dt.Rows[0]["Number"].ToString();
        }
        else
        {
            lbl_name.Text = "Name : ";
            lbl_title.Text = "Title : ";
            lbl_phone.Text = "Phone : ";
        }
    }

    #endregion

    // For both the archive process and to show the selected students if the user wants a view.
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        // Student selection
        string my_grade_from = ddl_grade_from.SelectedValue;
        // Grade values are later placed in the SQL unquoted, while StudentID and homeroom bounds
        // are escaped and quoted.
        string my_grade_to = ddl_grade_to.SelectedValue;
        string my_student_from = txt_student_from.Text;
        string my_student_to = txt_student_to.Text;
        string my_advisor_from = txt_advisor_from.Text;
        string my_advisor_to = txt_advisor_to.Text;
        string my_student_id = "";
        string my_student_id_list = "";
        string my_student_id_in_list = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                // For picks A1 then B2 this builds "A1,B2" for FIND_IN_SET and "'A1','B2'" for IN,
                // after the trailing commas are cut.
                my_student_id = MySqlHelper.EscapeString(lbox_student_sub.Items[i].Value);
                my_student_id_list = my_student_id_list + (my_student_id) + ",";
                my_student_id_in_list = my_student_id_in_list + "'" + my_student_id + "',";
            }
            // removed last comma
            my_student_id_list = my_student_id_list.Remove((my_student_id_list.Length - 1), 1);
            my_student_id_in_list = my_student_id_in_list.Remove((my_student_id_in_list.Length - 1), 1);
        }

        // The filter starts with "AND", so the caller must append it after an existing WHERE
        // condition. OrderBy ends with a semicolon, so it must come last.
        SQLFilter = "";
        OrderBy = "";

        string selectValue = rbl_select.SelectedValue.ToString();
        switch (selectValue)
        {
            case "S":
                SQLFilter = "AND s.StudentID BETWEEN '" + MySqlHelper.EscapeString(my_student_from) + "' AND '" + MySqlHelper.EscapeString(my_student_to) + "' AND s.IsMember = 1 ";
                // REPLACE strips apostrophes from last names so names like O'Neil sort as if
                // written without them.
                OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // Unlike the other modes, the hand-picked list does not add IsMember = 1.
                // FIND_IN_SET keeps students in the order they were picked.
                SQLFilter = "AND s.StudentID IN (" + my_student_id_in_list + ") ";
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + my_student_id_list + "');";
                break;
            case "G":
                SQLFilter = "AND s.Grade BETWEEN " + my_grade_from + " AND " + my_grade_to + "  AND s.IsMember = 1 ";
                OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                SQLFilter = "AND s.Homeroom BETWEEN '" + MySqlHelper.EscapeString(my_advisor_from) + "' AND '" + MySqlHelper.EscapeString(my_advisor_to) + "' AND s.IsMember = 1 ";
                OrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
    }

    /// <summary>
    /// Shows the settings placeholder and swaps which toggle button is visible;
    /// btn_hide_settings_Click reverses it.
    /// </summary>
    protected void btn_show_settings_Click(object sender, EventArgs e)
    {
        btn_show_settings.Visible = false;
        btn_hide_settings.Visible = true;
        ph_etranscript_settings.Visible = true;
    }

    protected void btn_hide_settings_Click(object sender, EventArgs e)
    {
        btn_show_settings.Visible = true;
        btn_hide_settings.Visible = false;
        ph_etranscript_settings.Visible = false;
    }

    protected void CreateXML(object sender, EventArgs e)
    {
        export_IA_E_Transcripts my_IA_E_Transcripts = new export_IA_E_Transcripts();
        // Passes the master page's main content placeholder so the exporter can reach this page's
        // controls.
        my_IA_E_Transcripts.Do_export_IA_E_Transcripts(((ContentPlaceHolder)this.Master.FindControl("ContentPlaceHolder_main")));
    }

    
}
