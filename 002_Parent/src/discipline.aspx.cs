/*
 * Shows a parent the discipline incidents for one of their students. On first load, and each time
 * the student drop-down changes, the selected value is split into a student reference and a
 * building number. That building's admin setting decides whether the data placeholder or a
 * disabled message shows. When access is allowed, LoadDiscipline runs two queries and links their
 * results with a DataSet relation. The outer repeater binds the student row, and each of its items
 * binds a nested repeater to that student's related discipline rows. Language, family reference
 * and the student list are kept in ViewState across postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class online_parent_discipline : System.Web.UI.Page
{
    #region Properties
    /// <summary>
    /// Held in ViewState so TranslateLanguage still knows the language on drop-down postbacks, when
    /// Page_Load skips its setup; an empty string is returned before it is first set.
    /// </summary>
    public string parent_language
    {
        get {
            if (ViewState["parent_language"] != null) {
                return ((string)ViewState["parent_language"]);
            }
            return string.Empty;
        }
        set { ViewState["parent_language"] = value; }
    }
    public string pFamRefNum
    {
        get
        {
            if (ViewState["FamRefNum"] != null)
            {
                return ((string)ViewState["FamRefNum"]);
            }
            return string.Empty;
        }
        set { ViewState["FamRefNum"] = value; }
    }
    /// <summary>
    /// The student list is kept in ViewState, so the DataTable is serialized into the page between
    /// requests; it is null until LoadStudents runs.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            if (ViewState["studentsOfParent"] != null)
            {
                return ((DataTable)ViewState["studentsOfParent"]);
            }
            return null;
        }
        set { ViewState["studentsOfParent"] = value; }
    }
    #endregion
    #region Events
    /// <summary>
    /// The master page can only be assigned during PreInit or earlier, which is why the mobile
    /// check runs here rather than in Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";   // any other device run as normal
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            LoadStudents();
            // The family reference must be stored before LoadDiscipline runs, because its contact
            // query filters on pFamRefNum.
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            string StuRef = GetStuRefNum();
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            // CheckAccess also toggles the placeholders and the print button, so it runs only when
            // a student is selected; the two lines above reset the view to the access state first.
            if (StuRef.Length > 0 && CheckAccess())
            {
                DataSet ds = LoadDiscipline(GetStuRefNum(), GetStuBuildingNum());
                rpt_student.DataSource = ds.Tables[0].DefaultView;
                rpt_student.DataBind();
            }
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en") { TranslateLanguage(); }
            update_panel_main.Update();
        }
    }

    protected bool CheckAccess()
    {
        // Only the first row of the building's admin info is read, and its IsDisciplineCheck flag
        // alone decides access.
        bool access = Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum()).Rows[0]["IsDisciplineCheck"]);
        if (access)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            if (!access)
            {
                lbl_no_access.Text = "Discipline information is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }
            btn_print.Enabled = false;
        }
        return access;
    }
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        // Each value has the form "studentRef-building", which GetStuRefNum and GetStuBuildingNum
        // later split apart.
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }
    /// <summary>
    /// Runs on postback, where Page_Load does nothing, so it repeats the access check, the binding
    /// and the translation for the newly chosen student.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (GetStuRefNum().Length > 0 && CheckAccess())
        {
            DataSet ds = LoadDiscipline(GetStuRefNum(), GetStuBuildingNum());
            rpt_student.DataSource = ds.Tables[0].DefaultView;
            rpt_student.DataBind();
        }
        if (parent_language != "en") { TranslateLanguage(); }
        update_panel_main.Update();
    }
    /// <summary>
    /// Builds a two-table DataSet: Students, with at most the selected student and the parent's
    /// contact details, and Discipline, with that student's finished incidents, newest first.
    /// </summary>
    protected DataSet LoadDiscipline(string stu_ref, string stuBuilding)
    {
        string enrollTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // The building number, such as "007", is converted to an int, so per-building table names
        // get the number without the padding.
        string disciplineTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", Convert.ToInt32(stuBuilding));
        string consequencesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences", Convert.ToInt32(stuBuilding));
        string violationsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations", Convert.ToInt32(stuBuilding));
        string contactsTableName = "Contacts";
        string studentContactRefsTableName = "StuContactRef";
        string contactPhonesTableName = "ContactsPhones";
        string kindergarten_table = "static_kindergartengroups";
        //Get whether school is public or private for the building selected
        string lic_type = Lic_Specs.GetABuildingSpecsByBldgNum(Convert.ToInt32(stuBuilding)).lic_State.ToString();
        // Convert.ToInt16 turns a missing session value into 0, and that year is passed to the
        // behavior, location and action lookups.
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        //Get Behaviors based on the school type selected
        string vBehaviorsTableName = "";
        string vBehaviorCodeFieldName = "";
        string vSchoolTypeConditionalClause1 = "";
        string vSchoolTypeConditionalClause2 = "";
        string vSchoolTypeConditionalClause3 = "";
        string vSchoolTypeConditionalClause4 = "";
        // The lookup fills the table, field and clause strings through ref parameters, depending
        // on the licence type and year; only clauses 1 and 3 are used below.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(lic_type, schoolYear, ref vBehaviorsTableName, ref vBehaviorCodeFieldName, ref vSchoolTypeConditionalClause1, ref vSchoolTypeConditionalClause2, ref vSchoolTypeConditionalClause3, ref vSchoolTypeConditionalClause4);
        // The UNION combines the description from the shared behaviors table with the one from the
        // building's own Violations table, so either kind of code yields a Violation column.
        string strViolation = ", (SELECT " + vSchoolTypeConditionalClause1 + " FROM " + vBehaviorsTableName + " WHERE " + vBehaviorCodeFieldName + "=d.ViolationCode " + vSchoolTypeConditionalClause3 + "" +
        " UNION SELECT Violation FROM " + violationsTableName + " WHERE ViolationNumber=d.ViolationCode)  AS Violation ";
        //Get Locations based on the school type selected
        string vLocationsTableName = "";
        string vLocationCodeFieldName = "";
        string vLocationName = "";
        TelveRen.Discipline.GetLocationsTableAndFieldNames(lic_type, schoolYear, ref vLocationsTableName, ref vLocationCodeFieldName, ref vLocationName);
        string strLocation = ", (SELECT " + vLocationName + " FROM " + vLocationsTableName + " WHERE d.IncidentLocation = LocationCode ) AS Location";
        //Get Consequences based on schooltype selected
        string vActionsTableName = "";
        string vActionCodeFieldName = "";
        string vConsequenceFieldName = "";
        string vConsequenceConditionalClause1 = "";
        string vConsequenceConditionalClause2 = "";
        TelveRen.Discipline.GetActionTableAndFieldNames(lic_type, schoolYear, ref vActionsTableName, ref vActionCodeFieldName, ref vConsequenceFieldName, ref vConsequenceConditionalClause1, ref vConsequenceConditionalClause2);
        // The same union pattern runs twice, once for each of the incident's two consequence
        // codes, producing Consequence1 and Consequence2.
        string strConsequence = ", (SELECT " + vConsequenceFieldName + " FROM " + vActionsTableName + " WHERE " + vActionCodeFieldName + "=d.ConsequenceCode1 " + vConsequenceConditionalClause2 + "" +
        " UNION SELECT Consequence FROM " + consequencesTableName + " WHERE ConsequenceNumber=d.ConsequenceCode1) AS Consequence1 , (SELECT " + vConsequenceFieldName + "  FROM " + vActionsTableName + " WHERE " + vActionCodeFieldName + "=d.ConsequenceCode2 " + vConsequenceConditionalClause2 + "" +
        " UNION SELECT Consequence FROM " + consequencesTableName + " WHERE ConsequenceNumber=d.ConsequenceCode2) AS Consequence2 ";

        long stuRefValue;
        long famRefValue;
        // Only a value that parses as a long goes into the SQL text; anything else becomes NULL,
        // and "= NULL" matches no rows, so the table comes back empty.
        string safeStuRef = long.TryParse(stu_ref, out stuRefValue) ? stuRefValue.ToString() : "NULL";
        string safeFamRef = long.TryParse(pFamRefNum, out famRefValue) ? famRefValue.ToString() : "NULL";

        // A grade of 0 shows the kindergarten group description instead, and CAST to CHAR gives
        // both branches one type. The phone subquery picks the contact's single phone with the
        // lowest Rank, with ties broken by ID.
        DataTable dtStudentSchedule = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.Address , c.Address2 , CONCAT(c.City,', ',c.State,'  ',c.Zip) AS 'City State Zip' , cph.Number AS Phone FROM " + enrollTableName + " s JOIN " + studentContactRefsTableName + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 JOIN " + contactsTableName + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + kindergarten_table + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + contactPhonesTableName + " cph ON cph.FamRefNum = c.FamRefNum AND cph.ID = (SELECT ID FROM " + contactPhonesTableName + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,ID LIMIT 1) WHERE s.StuRefnum = " + safeStuRef + " AND c.FamRefNum = " + safeFamRef + ";");
        // Only incidents with IsFinished = 1 are listed; each date is split into separate date and
        // 12-hour time strings.
        DataTable dtDiscipline = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS ViolationDate , DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS ViolationTime " + strViolation + "" + strConsequence + ", d.Locations AS LocationDetail " + strLocation + " , d.ReportingPerson AS Referred_By , d.Comment1 AS Comment1 , d.Comment2 AS Comment2 FROM " + enrollTableName + " s JOIN " + disciplineTableName + " d ON s.StuRefNum = d.StuRefNum WHERE s.StuRefnum = " + safeStuRef + " AND d.IsFinished = 1 ORDER BY d.DateAndTime DESC;");

        DataSet ds = new DataSet();
        ds.Tables.Add(dtStudentSchedule);
        ds.Tables[0].TableName = "Students";
        ds.Tables.Add(dtDiscipline);
        ds.Tables[1].TableName = "Discipline";
        // The relation is created with constraints turned off, so discipline rows need no matching
        // student row and a DataSet whose student table is empty still builds.
        DataRelation dr = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"]
        , ds.Tables[1].Columns["StuRefNum"], false);
        ds.Relations.Add(dr);
        return ds;
    }
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header and footer items have no DataItem, so only data rows bind the nested repeater,
        // through the relation named "StuRefNum".
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_discipline")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_discipline")).DataBind();
        }
    }
    protected void rpt_discipline_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Items holds the rows bound so far, so when the footer is bound a count of zero means the
        // student has no incidents, and the no-data label is shown.
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }
        }
    }
    #endregion
    #region Misc
    protected string GetStuRefNum()
    {
        // Takes the part before the first hyphen; for the value "1234-7" this returns "1234".
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }
    protected string GetStuBuildingNum()
    {
        // Takes the part after the hyphen and pads it to three digits, so "1234-7" gives "007". A
        // value without a hyphen throws here.
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }
    protected string StudentName()
    {
        return ddl_student_names.SelectedItem.Text.ToString();
    }
    /// <summary>
    /// Only Spanish is handled; any other language that is not "en" keeps the English text. The
    /// no-access label is replaced with the general "feature disabled" message.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {
            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }
    #endregion
}
