/*
 * Shows one student's finished discipline incidents in a quick-view panel, but only after checking
 * that the current user has discipline access for that student's building. Page_Load reads the
 * student reference number from session, looks up the student's building, and decides which
 * placeholder to show. LoadDiscipline then runs the student and incident queries and fills the
 * code columns with text from the violation and consequence lookup tables. It binds both tables
 * through a named relation to a parent repeater. The parent repeater's ItemDataBound binds each
 * student's incidents to a nested child repeater.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class controls_QuickViewDiscipline : System.Web.UI.UserControl
{
    /// <summary>
    /// Student reference number kept in ViewState; returns an empty string rather than null when it
    /// has never been set.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string valueString = (string)ViewState["StuRefNum"];
            if (valueString != null)
                return valueString;
            else
                return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Building number of the student's database row. Reading it before any set fails on the
    /// unboxing cast, so Page_Load sets it first on every load.
    /// </summary>
    public int pStudentDbBuildingNumber
    {
        get
        {
            return (int)ViewState["StudentDbBuildingNumber"];
        }
        set
        {
            ViewState["StudentDbBuildingNumber"] = value;
        }
    }


    #region EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        // Must run before the privilege check and LoadDiscipline, because both depend on the
        // building number.
        pStudentDbBuildingNumber = GetStudentDbBuildingNumber(pStuRefNum);

        // Access is granted by default; each branch below can only revoke it.
        ph_access.Visible = true;
        ph_no_access.Visible = false;



        // Outside a district login, only the single per-user DisciplinePriv level is checked.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == TelmeLio.PrivilegesAccessLevel.NONE)
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
        else
        {
            CurrentUserSettings currUser = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];

            // A UserID of -1 skips every check below, so access stays granted.
            if (currUser.UserID != -1)
            {
                string privTable = "privs";
                DataTable dtPrivDetails = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT * FROM ", privTable, " WHERE RecordNum = ", currUser.UserID.ToString(), ";"));
                if (dtPrivDetails.Rows.Count > 0)
                {
                    // Stays 0, meaning the first building, when no licensed building matches the
                    // student's building number.
                    int buildingIndex = 0;

                    Lic_Specs_thread_safe.SchoolSpecsData[] specsData = (Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];
                    short numOfZENRETIX_Buildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                    {
                        // Scans the licensed buildings in session for the one whose license number
                        // equals the student's building number. Its position picks the privilege
                        // column.
                        for (short i = 0; i < numOfZENRETIX_Buildings; i++)
                        {
                            if (Convert.ToInt32(specsData[i].lic_Number) == pStudentDbBuildingNumber)
                            {
                                buildingIndex = (int)i;
                                break;
                            }
                        }
                    }

                    // Two-digit, one-based column suffix: for example, index 2 gives "03" and the
                    // column "PrivBldg03_Discipline".
                    string bldgNumInFieldName = string.Format("{0:00}", buildingIndex + 1);
                    if (Convert.ToInt32(dtPrivDetails.Rows[0][String.Concat("PrivBldg", bldgNumInFieldName, "_Discipline")]) == (int)TelmeLio.PrivilegesAccessLevel.NONE)
                    {
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }
                }
                else
                {
                    // No privilege row for this user means no access.
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
        }

        if (ph_access.Visible)
        {
            LoadDiscipline();
        }
    }


    protected void rpt_discipline_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater r = (Repeater)sender;

        // Items are all created before the footer, so an empty Items collection at footer time
        // means no incidents were bound, and the no-data label is shown.
        if (r.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lb = (Label)e.Item.FindControl("lbl_no_data_sc");
                lb.Visible = true;
            }
        }
    }

    protected void rpt_student_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater r = (Repeater)sender;

        // Header, footer and separator rows have no data item, so only data rows bind a child
        // repeater.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rc = (Repeater)e.Item.FindControl("rpt_discipline_childc");
            // "StuRefNum1" is the DataRelation added in LoadDiscipline. The child view holds only
            // this student's discipline rows.
            rc.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            rc.DataBind();
        }
    }
    #endregion


    #region EVENT HANDLERS

    protected void LoadDiscipline()
    {
        string cTablestudents = SqlTableDefinitions.GetAYearTablename("Students");
        string cTablediscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", pStudentDbBuildingNumber);
        string cTableconsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences", pStudentDbBuildingNumber);
        string cTableviolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations", pStudentDbBuildingNumber);
        string kindergartengroups_TableName = "static_kindergartengroups";

        bool blnDynamicAccess = true;

        // Keeps only digits and commas from the reference number, so the IN list holds just
        // number-and-comma text.
        string studentWhere = "AND s.StuRefNum IN (" + SqlSafeNumberList(pStuRefNum) + ") ";
        string orderBy = "ORDER BY s.StudentID;";
        string commentfields = ", d.Comment1 AS Comment1 , d.Comment2 AS Comment2  ";


        /* retrieve State specific info */
        short cMSBase_schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // State comes from the first licensed building and selects which state-specific behavior,
        // location and action tables the helpers return.
        string SpecState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string cTableBehavior = "", cDValBehavior = "", cDTextBehavior = "", cDValOthers = "", cDOthers = "", cDLabel = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(SpecState, cMSBase_schoolSpecsYear, ref cTableBehavior, ref cDValBehavior, ref cDTextBehavior, ref cDValOthers, ref cDOthers, ref cDLabel);

        string cTableLocations = "", cDValLocations = "", cDTextLocations = "";
        TelveRen.Discipline.GetLocationsTableAndFieldNames(SpecState, cMSBase_schoolSpecsYear, ref cTableLocations, ref cDValLocations, ref cDTextLocations);

        string cTableActions = "", cDValActions = "", cDTextActions = "", cDTextActionsFld = "", cActionNumFld = "";
        TelveRen.Discipline.GetActionTableAndFieldNames(SpecState, cMSBase_schoolSpecsYear, ref cTableActions, ref cDValActions, ref cDTextActions, ref cDTextActionsFld, ref cActionNumFld);



        // RECORD TYPE
        ph_student_outputc.Visible = true;

        /* LOAD LOOKUP DATA */
        DataTable dtViolations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT ", cDValBehavior, " as dvalue , ", cDTextBehavior, " as dtext FROM ", cTableBehavior, 
            " ", cDValOthers, "UNION SELECT ViolationNumber as dvalue , Violation as dtext FROM ", cTableviolations, " WHERE Violation <> ''; "));

        // Like the violation lookup, this merges the state action table with the building's own
        // consequences into one dvalue/dtext table; blank consequence names are excluded.
        DataTable dtConsequences = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat("SELECT ", cDValActions, " as dvalue , ", cDTextActions, 
            " as dtext FROM ", cTableActions, " ", cDTextActionsFld, "UNION SELECT ConsequenceNumber as dvalue , Consequence as dtext FROM ", cTableconsequences, " WHERE Consequence <> ''; "));

        /* LOAD STUDENT DATA */
        DataTable dt_Student = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat(
            "SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeString, CASE WHEN s.Grade = 0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.Homeroom FROM ",
            cTablestudents, " s LEFT JOIN ", cTablediscipline, " d ON s.StuRefNum = d.StuRefNum AND d.IsFinished = 1 JOIN ", kindergartengroups_TableName, " s_kg ON s_kg.KindergartenGroupType=s.KindergartenGroup WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = ",
            pStudentDbBuildingNumber.ToString(), " ", studentWhere, orderBy));

        // Violation, Consequence1 and Consequence2 start as a single space and are filled by the
        // loop below. A code with no lookup match keeps the space.
        DataTable dt_Discipline = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Concat(
            "SELECT s.StuRefNum , d.ViolationCode AS ViolationNumber , d.ConsequenceCode1 AS ConsequenceNumber1 , d.ConsequenceCode2 AS ConsequenceNumber2 , ' ' AS Violation , ' ' AS Consequence1 , ' ' AS Consequence2 , Date_Format(d.DateAndTime, '%c/%e/%Y') AS Violation_Date , l.",
            cDTextLocations, " AS Location , d.ReportingPerson AS Reporting_Person ", commentfields, "FROM ", cTablestudents, " s JOIN ", cTablediscipline, " d ON s.StuRefNum = d.StuRefNum AND d.IsFinished = 1 LEFT JOIN ", cTableLocations, " l ON l.", cDValLocations, " = d.IncidentLocation WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = ",
            pStudentDbBuildingNumber.ToString(), " ", studentWhere, " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, Date(d.DateAndTime);"));


        //ADD NAMES TO DATABASE RESULTS - DISCIPLINE
        for (int i = 0; i < dt_Discipline.Rows.Count; i++)
        {
            //VIOLATIONS
            string filter = String.Concat("dvalue = '", dt_Discipline.Rows[i]["ViolationNumber"].ToString(), "'");
            // DataTable.Select compares dvalue as text; when several lookup rows share a code, the
            // first returned row supplies the name.
            DataRow[] dr = dtViolations.Select(filter);
            if (dr.Length > 0)
            {
                dt_Discipline.Rows[i]["Violation"] = dr[0]["dtext"].ToString();
            }

            //CONSEQUENCE 1
            filter = String.Concat("dvalue = '", dt_Discipline.Rows[i]["ConsequenceNumber1"].ToString(), "'");
            dr = dtConsequences.Select(filter);
            if (dr.Length > 0)
            {
                dt_Discipline.Rows[i]["Consequence1"] = dr[0]["dtext"].ToString();
            }

            //CONSEQUENCE 2
            filter = String.Concat("dvalue = '", dt_Discipline.Rows[i]["ConsequenceNumber2"].ToString(), "'");
            dr = dtConsequences.Select(filter);
            if (dr.Length > 0)
            {
                dt_Discipline.Rows[i]["Consequence2"] = dr[0]["dtext"].ToString();
            }
        }

        //FILL TABLES
        if (blnDynamicAccess)
        {
            //POPULATE INFO FOR DYNAMIC PROCESSING
            DataSet ds = new DataSet();
            // The student table must be Tables[0] and the discipline table Tables[1], because the
            // relation below addresses them by index.
            ds.Tables.Add(dt_Student);
            ds.Tables[0].TableName = "Student";
            ds.Tables.Add(dt_Discipline);
            ds.Tables[1].TableName = "Discipline";

            // Adding the relation requires every discipline StuRefNum to exist in the student
            // table. Both queries use the same student filter, and the student query's LEFT JOIN
            // keeps students without incidents.
            DataRelation relStudentChild = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);
            ds.Relations.Add(relStudentChild);

            // Binding the parent triggers rpt_student_parent_ItemDataBound for each student row,
            // which binds the nested incidents.
            rpt_student_parentc.DataSource = ds.Tables[0].DefaultView;
            rpt_student_parentc.DataBind();
        }
    }

    /// <summary>
    /// Returns the building number only when exactly one student row matches. Zero or several
    /// matches prompt the programmer and return 0.
    /// </summary>
    protected int GetStudentDbBuildingNumber(string stuRefNum)
    {
        string cTable = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DbBuildingNumber FROM " + cTable + " s  WHERE StuRefNum='" + SqlEscape(stuRefNum) + "';");
        if (dtResults.Rows.Count == 1)
        {
            return Convert.ToInt32(dtResults.Rows[0]["DbBuildingNumber"]);
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find building number for stuRefNum " + stuRefNum + ".");
            return 0;
        }
    }

    private static string SqlSafeNumberList(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        // Removes every character except digits and commas: "12, 34a" becomes "12,34".
        return new string(value.Where(ch => (ch >= '0' && ch <= '9') || ch == ',').ToArray());
    }

    private static string SqlEscape(string value)
    {
        if (value == null)
            return string.Empty;
        // Backslashes are doubled first, then single quotes: O'Neil becomes O''Neil. Reversing the
        // order would not change quotes, but backslashes must be handled before any added text.
        return value.Replace("\\", "\\\\").Replace("'", "''");
    }

    #endregion
}
