/*
 * Lets a user whose HealthPriv is 1 or 2 choose students by ID range, a hand-picked list, a grade
 * range or an advisor range. It then shows each chosen student's health custom-field answers,
 * medications and allergies in nested repeaters. GetStudents turns the chosen mode into an SQL
 * filter fragment and keeps it in the ViewState-backed pFilter. The question, medication and
 * allergy queries append that same fragment, so all four tables cover the same students.
 * btn_view_Click links the tables in one DataSet on StuRefNum, and rpt_students_ItemDataBound
 * binds each student's child rows, using flags that DetermineSpecialFields must set before
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using AjaxControlToolkit;
using TelmeLio;

public class print_health_custom_fields : System.Web.UI.Page {

    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.Label lbl_no_student_selected;
    protected System.Web.UI.WebControls.Label lbl_no_student_ids;
    protected System.Web.UI.WebControls.Label lbl_no_advisor;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.Label lbl_student_from;
    protected System.Web.UI.WebControls.TextBox txt_student_from;
    protected System.Web.UI.WebControls.Label lbl_student_to;
    protected System.Web.UI.WebControls.TextBox txt_student_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor;
    protected System.Web.UI.WebControls.Label lbl_advisor_from;
    protected System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected System.Web.UI.WebControls.Label lbl_advisor_to;
    protected System.Web.UI.WebControls.TextBox txt_advisor_to;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.Label lbl_students_to_print;
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.Button btn_view;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.Repeater rpt_students;

    /// <summary>
    /// SQL fragment of the last student selection, always starting with "AND " and using only the
    /// students alias s. Being in ViewState, it survives postbacks, so the child queries and the
    /// per-item queries run during binding see the filter GetStudents built. An empty string means
    /// no usable selection, and btn_view_Click tests for exactly that.
    /// </summary>
    public string pFilter
    {
        get
        {
            // ViewState returns null until the key has been set once, so the getter falls back to
            // an empty string instead of casting null.
            object sFilter = this.ViewState["pFilter"];
            if (sFilter != null) {
                return (string)sFilter;
            }
            else {
                return string.Empty;
            }
        }
        set {
            this.ViewState["pFilter"] = value;
        }
    }

    /// <summary>
    /// Holds the selection mode letter ("S", "R" or "A") whose input was missing on the last
    /// GetStudents call, or an empty string when a clause was built. btn_view_Click reads it to
    /// choose which "nothing selected" label to show.
    /// </summary>
    public string selectedBox
    {
        get {
            object selectedBox = this.ViewState["selectedBox"];
            if (selectedBox != null) {
                return (string)selectedBox;
            }
            else {
                return string.Empty;
            }
        }
        set {
            this.ViewState["selectedBox"] = value;
        }
    }

    /// <summary>
    /// True when at least one custom field has DataType 4. DetermineSpecialFields sets it and
    /// rpt_students_ItemDataBound reads it to decide whether to build the medications section. It
    /// defaults to false before the first set.
    /// </summary>
    public bool pHasMedsTable
    {
        get {
            if (this.ViewState["pHasMedsTable"] == null) {
                return false;
            }
            return (bool)this.ViewState["pHasMedsTable"];
        }
        set {
            this.ViewState["pHasMedsTable"] = value;
        }
    }

    /// <summary>
    /// Same pattern as pHasMedsTable, but for DataType 5, which drives the allergies section of
    /// each repeater item.
    /// </summary>
    public bool pHasAllergiesTable
    {
        get {
            if (this.ViewState["pHasAllergiesTable"] == null) {
                return false;
            }
            return (bool)this.ViewState["pHasAllergiesTable"];
        }
        set {
            this.ViewState["pHasAllergiesTable"] = value;
        }
    }


    /// <summary>
    /// Any HealthPriv value other than 1 or 2 sends the user to NotAuth.aspx. Response.Redirect
    /// ends the current response, so none of the setup below runs for them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        int nHealthPriv = CurrentUserSettings.GetCurrentUserSettings().HealthPriv;

        if (nHealthPriv == 1 || nHealthPriv == 2) {

            // only execute these the first time page is loaded, stops events from re-executing as testing state of page
            if (!Page.IsPostBack) {

                // On first load the second radio option is selected and the hand-picked list panel
                // is shown to match it. Later mode changes go through ManageSelect instead.
                rbl_select.Items[1].Selected = true;
                ph_random.Visible = true;

                // The client IDs are taken at run time because the rendered ids can differ from
                // the server ids inside naming containers. The onkeyup handler passes both ids to
                // the client-side ListBoxFind function.
                string pTxt_find = this.txt_find.ClientID.ToString();
                string pLBox = this.lbox_student_names.ClientID.ToString();
                this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + pTxt_find + "' , '" + pLBox + "');");

                LoadStudents();
            }

        }
        else {
            Response.Redirect("~/NotAuth.aspx");
        }
    }
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e) {

        ManageSelect();
    }
    /// <summary>
    /// Shows only the placeholder for the chosen mode and resets that mode's inputs. "S" and "A"
    /// blank their range boxes, "R" empties the picked list and reloads the names, and "G" rebinds
    /// the grades, which resets them to the full range. Every mode then hides the warning labels
    /// and old results and refreshes both update panels, so a stale report never sits beside new
    /// inputs.
    /// </summary>
    protected void ManageSelect() {

        switch (rbl_select.SelectedValue.ToString()) {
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
        lbl_no_student_selected.Visible = false;
        lbl_no_advisor.Visible = false;
        lbl_no_student_ids.Visible = false;
        rpt_students.Visible = false;
        update_panel_search.Update();
        update_panel_data.Update();
    }
    /// <summary>
    /// The same grade table feeds both drop-downs. "From" is set to the first row and "to" to the
    /// last, so the default range spans every grade the query returns. Text shows the Grade column
    /// while the value is GradeNumber, and GetStudents compares against that value.
    /// </summary>
    protected void LoadGrades() {

        DataTable dt;

        // In district mode grades come from all buildings. Otherwise they come only from the
        // current building.
        if (Lic_Specs.LoggedIntoDistrict()) {
            dt = NorleTro.Student.LoadGradesAllDistrict(false);
        }
        else {
            dt = NorleTro.Student.LoadGradesAllBuilding(false);
        }
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count - 1);
    }
    /// <summary>
    /// Fills the searchable source list with FullName text and StudentID values. District mode
    /// takes names from every building, and building mode from the current one.
    /// </summary>
    protected void LoadStudents() {

        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dt;

        if (!Lic_Specs.LoggedIntoDistrict()) {
            dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        }
        else {
            dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
        }
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }
    /// <summary>
    /// Adds a copy of the clicked name to the picked list. Nothing stops the same student from
    /// being added twice. The order of additions becomes the print order through FIND_IN_SET in
    /// GetStudents.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e) {

        ListItem item = new ListItem();
        item.Value = lbox_student_names.SelectedItem.Value;
        item.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(item);
        lbox_student_sub.DataBind();
    }
    /// <summary>
    /// Builds a new ListItem carrying the selected entry's value and text and hands it to Remove.
    /// The entry is therefore found by ListItem equality, not by being the same instance.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e) {

        ListItem item = new ListItem();
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);
    }
    protected void btn_view_Click(object sender, EventArgs e) {

        // The special-field flags must be set before DataBind below, because
        // rpt_students_ItemDataBound reads them for every student row.
        DetermineSpecialFields();
        DataSet ds = new DataSet();

        // GetStudents also sets pFilter and selectedBox as side effects, so both are tested only
        // after this call.
        DataTable dt = GetStudents();
        if (pFilter != "") {
            if (dt != null) {
                ds.Tables.Add(dt);
                ds.Tables[0].TableName = "Students";

                // The child tables reuse pFilter, so they are queried only once a student filter
                // exists. Their table order and names must match the indexes and relation names
                // used below and in the item handler.
                DataTable dtq = GetQuestions();
                ds.Tables.Add(dtq);
                ds.Tables[1].TableName = "Questions";

                DataTable dtm = GetMedications();
                ds.Tables.Add(dtm);
                ds.Tables[2].TableName = "Medications";

                DataTable dta = GetAllergies();
                ds.Tables.Add(dta);
                ds.Tables[3].TableName = "Allergies";

                // Each relation ties a child table's StuRefNum to the student row. In the item
                // handler, CreateChildView("dr_Student"), ("dr_Medication") and ("dr_Allergies")
                // depend on these exact names.
                DataRelation relationq = new DataRelation("dr_Student", ds.Tables["Students"].Columns["StuRefNum"], ds.Tables["Questions"].Columns["StuRefNum"]);
                DataRelation relationm = new DataRelation("dr_Medication", ds.Tables["Students"].Columns["StuRefNum"], ds.Tables["Medications"].Columns["StuRefNum"]);
                DataRelation relationa = new DataRelation("dr_Allergies", ds.Tables["Students"].Columns["StuRefNum"], ds.Tables["Allergies"].Columns["StuRefNum"]);

                // Constraint enforcement is switched off before the relations are added, so the
                // unique and foreign-key constraints they bring are not checked against rows
                // already loaded. This applies, for example, to child rows whose StuRefNum has no
                // student row here.
                ds.EnforceConstraints = false;
                ds.Relations.Add(relationq);
                ds.Relations.Add(relationm);
                ds.Relations.Add(relationa);

                rpt_students.DataSource = ds.Tables[0].DefaultView;
                rpt_students.DataBind();

                lbl_no_student_selected.Visible = false;
                lbl_no_student_ids.Visible = false;
                lbl_no_advisor.Visible = false;

                rpt_students.Visible = true;
            }
            else {
                rpt_students.Visible = false;
            }
        }
        else {
            // With no usable filter, the label for the failed mode is shown. "R" means no names
            // were picked, "S" means missing or non-numeric IDs, and the default, reached by "A"
            // or an empty selectedBox, shows the advisor message. Grade mode always builds a
            // clause, so it shows no label.
            switch (selectedBox) {
                case "R":
                    lbl_no_student_selected.Visible = true;
                    lbl_no_student_ids.Visible = false;
                    lbl_no_advisor.Visible = false;
                    break;
                case "S":
                    lbl_no_student_selected.Visible = false;
                    lbl_no_student_ids.Visible = true;
                    lbl_no_advisor.Visible = false;
                    break;
                case "G":
                    lbl_no_student_selected.Visible = false;
                    lbl_no_student_ids.Visible = false;
                    lbl_no_advisor.Visible = false;
                    break;
                default:
                    lbl_no_student_selected.Visible = false;
                    lbl_no_student_ids.Visible = false;
                    lbl_no_advisor.Visible = true;
                    break;
            }
            rpt_students.Visible = false;
        }
        update_panel_data.Update();
        update_panel_search.Update();
    }

    protected void btn_print_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// Turns the selected mode into a WHERE fragment and an ORDER BY, then runs a DISTINCT student
    /// query. It returns null when no fragment could be built. It also resets selectedBox, sets it
    /// to the mode letter on missing input, and copies a successful fragment into pFilter for the
    /// child queries.
    /// </summary>
    protected DataTable GetStudents() {
        string pTableName = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string pTableListingName = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string pTableStudentDataName = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");
        string pStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string pContactsTable = "Contacts";
        string pContactsXREF = "StuContactRef";
        string pGradeFrom = ddl_grade_from.SelectedValue;
        string pGradeTo = ddl_grade_to.SelectedValue;
        string pStuIDfrom = txt_student_from.Text;
        string pStuIDto = txt_student_to.Text;
        // EscapeString escapes quote characters, so the advisor text can sit inside the quoted
        // BETWEEN literals below.
        string pAdvisorFrom = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_advisor_from.Text);
        string pAdvisorTo = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_advisor_to.Text);
        string pFindIds = "";
        string pStuIds = "";
        string pWhereClause = "";
        string pOrderBy = "";


        // Joins the picked StudentID values into a comma list, dropping the trailing comma. Picks
        // 12, 7 and 30 give "12,7,30". An empty list leaves pStuIds empty, which the "R" case
        // treats as no selection.
        if (lbox_student_sub.Items.Count > 0) {
            for (int j = 0; j < lbox_student_sub.Items.Count; j++) {
                pFindIds = lbox_student_sub.Items[j].Value;
                pStuIds = pStuIds + pFindIds + ",";
            }
            pStuIds = pStuIds.Remove(pStuIds.Length - 1, 1);
        }

        string pWhatSelected = rbl_select.SelectedValue;
        selectedBox = "";

        switch (pWhatSelected) {
            case "S":
                long nStuIDfrom, nStuIDto;
                // Both bounds must be non-empty and parse as long. The parsed numbers, not the raw
                // text, go into the clause. "100" and "250" give BETWEEN 100 AND 250, while
                // reversed bounds such as 250 and 100 match no rows but still count as a
                // selection.
                if (pStuIDfrom != "" && pStuIDto != "" && long.TryParse(pStuIDfrom, out nStuIDfrom) && long.TryParse(pStuIDto, out nStuIDto)) {
                    string pOutStr = "Sequential Students with Student IDs between " + pStuIDfrom + " and " + pStuIDto;

                    pWhereClause = "AND s.StudentID BETWEEN " + nStuIDfrom + " AND " + nStuIDto + " AND s.IsMember = 1 AND s.Grade <> 98 ";

                    pOrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber";
                }
                else {
                    // Clearing pFilter here stops a filter left in ViewState by an earlier view
                    // from being reused by the child queries.
                    pFilter = "";
                    pWhereClause = "";
                    selectedBox = "S";
                }

                break;
            case "R":
                if (pStuIds != "")
                {
                    pWhereClause = "AND s.StudentID IN (" + pStuIds + ") ";

                    string pOutStr = "Random Students";
                    // FIND_IN_SET returns each ID's position in the picked list, so rows come back
                    // in pick order. With "12,7,30", student 12 prints first, then 7, then 30.
                    pOrderBy = " ORDER BY FIND_IN_SET(s.StudentID, '" + pStuIds + "'), scr.FamilyNumber";
                }
                else {
                    pFilter = "";
                    pWhereClause = "";
                    selectedBox = "R";
                }
                break;
            case "G":
                // Grade mode always produces a clause, so it never sets selectedBox or clears
                // pFilter.
                pWhereClause = pWhereClause + "AND s.IsMember = 1 ";

                // When both bounds contain "K", only grade-0 students are matched, by
                // KindergartenGroup. The second character is the group digit, so a value such as
                // "K3" gives "3". A non-zero lower digit with an upper digit of "0" matches group
                // 0 plus groups from the lower digit through 6. Any other pair uses a plain
                // BETWEEN on the two digits.
                if (pGradeFrom.Contains("K") && pGradeTo.Contains("K")) {
                    string pFromGrade = pGradeFrom.Substring(1, 1);
                    string pToGrade = pGradeTo.Substring(1, 1);

                    if (pFromGrade != "0" && pToGrade == "0") {

                        pWhereClause = pWhereClause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN '" + pFromGrade + "' AND 6) AND s.Grade = 0 ";
                    }
                    else {

                        pWhereClause = pWhereClause + "AND s.KindergartenGroup BETWEEN '" + pFromGrade + "' AND '" + pToGrade + "' AND s.Grade = 0 ";
                    }
                }
                else {
                    //special conditional for when Kindergarten is left out of the range between two normal grades
                    if (pGradeFrom.Contains("K") && !pGradeTo.Contains("K")) {
                        // A kindergarten lower bound with a regular upper bound matches grade-0
                        // students in the chosen group range, plus grades 1 through the upper
                        // bound. A non-zero digit takes groups from that digit to 6 and also group
                        // 0. Digit "0" takes group 0 alone.
                        string pKNum = pGradeFrom.Substring(1, 1);

                        if (pKNum != "0") {

                            pWhereClause = pWhereClause + "AND (((s.KindergartenGroup BETWEEN '" + pKNum + "' AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND '" + pGradeTo + "')) ";
                        }
                        else {

                            pWhereClause = pWhereClause + "AND ((s.KindergartenGroup = '" + pKNum + "' AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND '" + pGradeTo + "')) ";
                        }
                    }
                    else {
                        //regular statement used when Kindergarten is not in selection
                        pWhereClause = pWhereClause + "AND s.Grade BETWEEN '" + pGradeFrom + "' AND '" + pGradeTo + "' ";
                    }
                }
                string pOutStr2 = "By Grades: '" + ddl_grade_from.SelectedItem.Text + "' to '" + ddl_grade_to.SelectedItem.Text + "'";
                // Grade output is grouped by grade first, then by last name with apostrophes
                // removed, so names such as O'Neil sort as ONeil.
                pOrderBy = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber";
                break;
            case "A":
                // Both advisor bounds are required. Homeroom is compared as text, so the range
                // follows string order, not numeric order.
                if (pAdvisorTo != "" && pAdvisorFrom != "") {
                    pWhereClause = "AND s.Homeroom BETWEEN '" + pAdvisorFrom + "' AND '" + pAdvisorTo + "' AND s.IsMember = 1 AND s.Grade <> 98 ";

                    string pOutStr = "By Advisor";

                    pOrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber";
                }
                else {
                    pWhereClause = "";
                    pFilter = "";
                    selectedBox = "A";
                }
                break;
        }

        string where;
        // In building mode, students are limited to the current building's DbBuildingNumber. In
        // district mode no building limit is added. This fragment is not copied into pFilter.
        if (Lic_Specs.LoggedIntoDistrict()) {
            where = "";
        }
        else {
            where = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        DataTable myDataTable = null;
        if (pWhereClause != "") {
            // The query has no WHERE keyword. Every fragment starts with AND, so the building
            // limit and mode clause extend the ON condition of the last inner join. Only students
            // with at least one contact link and contact row are returned. DISTINCT removes rows
            // repeated by several contacts.
            string pStudentQuery = "SELECT DISTINCT s.StuRefNum "
                                            + ", s.StudentID "
                                            + ", s.Grade "
                                            + ", CONCAT(IFNULL(s.FirstName,''), ' ', IFNULL(s.LastName,'')) AS StudentName "
                                            + "FROM " + pStudentsTable + " s "
                                            + "JOIN " + pContactsXREF + " scr ON s.StuRefNum = scr.StuRefNum "
                                            + "JOIN " + pContactsTable + " c ON scr.FamRefNum = c.FamRefNum "
                                            + where
                                            + pWhereClause
                                            + pOrderBy + ";";
            // pFilter is stored before the query runs, so the child queries use the same fragment
            // even if this one returns no rows.
            pFilter = pWhereClause;
            myDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pStudentQuery);
        }
        return myDataTable;
    }
    /// <summary>
    /// Fetches custom-field answers other than medication and allergy types, restricted by pFilter
    /// and by fields marked current-year in the listing table. In district mode it runs the query
    /// once per building and merges the rows into the first table returned. Entries whose
    /// lic_Number is 0 are skipped. If no building is queried, the result stays null.
    /// </summary>
    protected DataTable GetQuestions() {
        DataTable combinedQuestionsDataTable = null;
        // The building count is read from session and cast straight to short, so the stored value
        // must be a boxed short.
        short numOfBuildings = ((short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]));

        if (Lic_Specs.LoggedIntoDistrict()) {

            for (int bldgIndex = 0; bldgIndex < numOfBuildings; bldgIndex++) {
                int bldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(bldgIndex).lic_Number);
                if (bldgNum != 0) {

                    string pTableDescriptionsName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", bldgNum);
                    string pTableStudentDataName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", bldgNum);
                    string pTableListingName = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", bldgNum);
                    string pStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

                    string pSqlQuery = "SELECT s.StuRefNum "
                                                + ", sd.DataField "
                                                + ", td.CustomFieldNum "
                                                + ", td.ColumnName "
                                                + ", td.AdditionalInformation "
                                                + ", td.DataType "
                                                + ", s.DbBuildingNumber "
                                                + "FROM " + pTableStudentDataName + " sd "
                                                + "JOIN " + pStudentsTable + " s ON s.StuRefNum=sd.StuRefNum "
                                                + "JOIN " + pTableDescriptionsName + " td ON td.CustomFieldNum=sd.CustomFieldNum "
                                                + "JOIN " + pTableListingName + " tl ON sd.CustomFieldNum=tl.CustomFieldNum AND tl.IsCurrentYear = 1 "
                                                + "WHERE (td.DataType NOT IN (4,5) " + pFilter + ") ORDER BY SortOrder ASC;";  //4=Meds question type & 5=Allergy question type

                    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pSqlQuery);
                    // The first building's table becomes the accumulator. Each later table's rows
                    // are merged into it.
                    if ((combinedQuestionsDataTable != null) && (combinedQuestionsDataTable != dt)) {
                        combinedQuestionsDataTable.Merge(dt);
                    }
                    else {
                        combinedQuestionsDataTable = dt;
                    }
                }
            }
        }
        else {  // i.e. not LoggedIntoDistrict
            string pTableDescriptionsName = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
            string pTableStudentDataName = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");
            string pTableListingName = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
            string pStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

            string pSqlQuery = "SELECT s.StuRefNum "
                                            + ", sd.DataField "
                                            + ", td.CustomFieldNum "
                                            + ", td.ColumnName "
                                            + ", td.AdditionalInformation "
                                            + ", td.DataType "
                                            + ", s.DbBuildingNumber "
                                            + "FROM " + pTableStudentDataName + " sd "
                                            + "JOIN " + pStudentsTable + " s ON s.StuRefNum=sd.StuRefNum "
                                            + "JOIN " + pTableDescriptionsName + " td ON td.CustomFieldNum=sd.CustomFieldNum "
                                            + "JOIN " + pTableListingName + " tl ON sd.CustomFieldNum=tl.CustomFieldNum AND tl.IsCurrentYear = 1 "
                                            + "WHERE (td.DataType NOT IN (4,5) " + pFilter + ") ORDER BY SortOrder ASC;";    //4=Meds question type & 5=Allergy question type

            combinedQuestionsDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pSqlQuery);
        }
        return combinedQuestionsDataTable;
    }
    /// <summary>
    /// Returns every medication row for the filtered students. With no WHERE keyword, pFilter's
    /// leading AND extends the join's ON condition. The rows are keyed by StuRefNum for the
    /// dr_Medication relation.
    /// </summary>
    protected DataTable GetMedications() {

        string pMedicationTableName = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
        string pStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        string pSqlQuery = "SELECT s.StuRefNum, m.Medication, m.Dosage, m.HowOften, m.Conditions "
                            + "FROM " + pStudentsTableName + " s "
                            + "JOIN " + pMedicationTableName + " m on s.StuRefNum = m.StuRefNum "
                            + pFilter + ";";

        DataTable myDataTable = DataAccess.RunSqlQuerywithDataTable(pSqlQuery);
        return myDataTable;
    }
    /// <summary>
    /// Works like GetMedications for the allergies table, keyed by StuRefNum for the dr_Allergies
    /// relation.
    /// </summary>
    protected DataTable GetAllergies() {

        string pAllergiesTableName = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
        string pStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        string pSqlQuery = "SELECT s.StuRefNum, a.Allergy, a.Reaction "
                            + "FROM " + pStudentsTableName + " s "
                            + "JOIN " + pAllergiesTableName + " a ON s.StuRefNum=a.StuRefNum "
                            + pFilter + ";";

        DataTable myDataTable = DataAccess.RunSqlQuerywithDataTable(pSqlQuery);
        return myDataTable;
    }
    /// <summary>
    /// Runs once per student row. It binds the nested questions repeater to the student's
    /// dr_Student child rows, then builds the medications and allergies sections. Header and footer
    /// items are skipped because they carry no DataRowView.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e) {

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            DataView quizQuestions = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Student");

            ((Repeater)e.Item.FindControl("rpt_questions")).DataSource = quizQuestions;
            ((Repeater)e.Item.FindControl("rpt_questions")).DataBind();

            // The medications section is built only when meds fields exist and the student has at
            // least one question row. That first row supplies DbBuildingNumber, which chooses the
            // building's description tables. In district mode this can differ for each student.
            if (pHasMedsTable && quizQuestions.Count != 0) {
                int dbBuildingNumber;
                dbBuildingNumber = Convert.ToInt32(quizQuestions[0]["DbBuildingNumber"]);
                // Only the first row of this description query is used, for the section's column
                // name and optional extra text. pFilter again appends the student filter inside
                // the parenthesised WHERE.
                string pMedicationsDescriptionQuery = "SELECT td.ColumnName "
                                                                + ", td.AdditionalInformation "
                                                                + "FROM " + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", dbBuildingNumber) + " sd "
                                                                + "JOIN " + SqlTableDefinitions.GetAYearTablename("Students") + " s ON s.StuRefNum=sd.StuRefNum "
                                                                + "JOIN " + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", dbBuildingNumber) + " td ON td.CustomFieldNum=sd.CustomFieldNum "
                                                                + "JOIN " + SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", dbBuildingNumber) + " tl ON sd.CustomFieldNum=tl.CustomFieldNum "
                                                                + "WHERE (td.DataType = 4 " + pFilter + ") ORDER BY SortOrder ASC;";

                DataTable meds = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pMedicationsDescriptionQuery);
                if (meds.Rows.Count > 0) {
                    ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_meds")).Visible = true;
                    ((Label)e.Item.FindControl("lbl_column_name_meds")).Text = meds.Rows[0]["ColumnName"].ToString();
                    // A database null converts to an empty string with ToString, so a null
                    // AdditionalInformation also hides the info placeholder.
                    if (meds.Rows[0]["AdditionalInformation"].ToString() != "") {
                        ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_meds_info")).Visible = true;
                        ((Label)e.Item.FindControl("lbl_additional_information_meds")).Text = meds.Rows[0]["AdditionalInformation"].ToString();
                    }
                    else {
                        ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_meds_info")).Visible = false;
                    }
                }
                else {
                    ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_meds")).Visible = false;
                }
                ((Repeater)e.Item.FindControl("rpt_medications")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Medication");
                ((Repeater)e.Item.FindControl("rpt_medications")).DataBind();
            }
            else {
                ((Repeater)e.Item.FindControl("rpt_medications")).Visible =
                    ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_meds")).Visible = false;
            }

            // Mirrors the medications block for DataType 5. It reuses the first question row's
            // building number and binds the dr_Allergies child view.
            if (pHasAllergiesTable && quizQuestions.Count != 0) {
                int dbBuildingNumber;
                dbBuildingNumber = Convert.ToInt32(quizQuestions[0]["DbBuildingNumber"]);
                string pAllergiesDescriptionQuery = "SELECT td.ColumnName "
                                                                + ", td.AdditionalInformation "
                                                                + "FROM " + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", dbBuildingNumber) + " sd "
                                                                + "JOIN " + SqlTableDefinitions.GetAYearTablename("Students") + " s ON s.StuRefNum=sd.StuRefNum "
                                                                + "JOIN " + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", dbBuildingNumber) + " td ON td.CustomFieldNum=sd.CustomFieldNum "
                                                                + "JOIN " + SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", dbBuildingNumber) + " tl ON sd.CustomFieldNum=tl.CustomFieldNum "
                                                                + "WHERE (td.DataType = 5 " + pFilter + ") ORDER BY SortOrder ASC;";


                DataTable allergies = TelmeLio.DataAccess.RunSqlQuerywithDataTable(pAllergiesDescriptionQuery);
                if (allergies.Rows.Count > 0) {
                    ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_allergies")).Visible = true;
                    ((Label)e.Item.FindControl("lbl_column_name_allergies")).Text = allergies.Rows[0]["ColumnName"].ToString();
                    if (allergies.Rows[0]["AdditionalInformation"].ToString() != "") {
                        ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_allergies_info")).Visible = true;
                        ((Label)e.Item.FindControl("lbl_additional_information_allergies")).Text = allergies.Rows[0]["AdditionalInformation"].ToString();
                    }
                    else {
                        ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_allergies_info")).Visible = false;
                    }
                }
                else {
                    ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_allergies")).Visible = false;
                }
                ((Repeater)e.Item.FindControl("rpt_allergies")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Allergies");
                ((Repeater)e.Item.FindControl("rpt_allergies")).DataBind();
            }
            else {
                ((Repeater)e.Item.FindControl("rpt_allergies")).Visible = ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_allergies")).Visible = false;
            }
        }
    }
    /// <summary>
    /// In district mode both flags are set to true without a query, so each item's own description
    /// query decides whether a section shows. In building mode it loads every DataType from the
    /// building's descriptions table and sets each flag from whether any row has type 4 or type 5.
    /// </summary>
    protected void DetermineSpecialFields() {
        if (Lic_Specs.LoggedIntoDistrict()) {
            pHasAllergiesTable = true;
            pHasMedsTable = true;
            return;
        }
        string pTableName = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");

        string sqlQuery = "SELECT DataType "
                             + "FROM " + pTableName + ";";

        DataTable dtDataTypes = DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        DataRow[] meds = dtDataTypes.Select("DataType = 4");
        DataRow[] allergies = dtDataTypes.Select("DataType = 5");

        if (meds.Count() > 0) {
            pHasMedsTable = true;
        }
        else {
            pHasMedsTable = false;
        }

        if (allergies.Count() > 0) {
            pHasAllergiesTable = true;
        }
        else {
            pHasAllergiesTable = false;
        }
    }
    /// <summary>
    /// Shows the per-question extra-information placeholder only when AdditionalInformation is
    /// non-empty. A database null counts as empty because DBNull converts to an empty string.
    /// </summary>
    protected void rpt_questions_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            if (((DataRowView)e.Item.DataItem).Row["AdditionalInformation"].ToString() != "") {
                ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_additional_info")).Visible = true;
            }
            else {
                ((System.Web.UI.WebControls.PlaceHolder)e.Item.FindControl("ph_additional_info")).Visible = false;
            }
        }
    }
}
