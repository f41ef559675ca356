/*
 * A master page that builds the shared frame around each page. On the first GET it picks a doctype
 * from the browser, fills the building picker and, for office users, the teacher picker, and shows
 * today's discipline notifications. Changing the teacher or the building rewrites session state
 * and then redirects to the same URL, so the frame and the content page are rebuilt from the new
 * session. The site tree's data-bound handler removes or renames menu nodes using license flags,
 * substitute access and terminology kept in session. Session "buildingIndex" is 1-based, while
 * dropdown positions are 0-based, so the code adds or subtracts one wherever the two meet.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using AldaTor;
using prr = System.Data;

public partial class FullPageMaster : System.Web.UI.MasterPage
{
    /// <summary>
    /// Holds the application root as an absolute virtual path, for example "/" when the app runs at
    /// the site root. It is resolved each time the master page instance is created.
    /// </summary>
    public string masterPath = VirtualPathUtility.ToAbsolute("~/");
    /// <summary>
    /// Sets the doctype on every request. Building, teacher and notification setup runs only on the
    /// first GET, because the dropdowns and ViewState carry their state across postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Browser types look like "IE9" or "IE10". For IE, the first two characters are removed
        // and the rest is parsed, so "IE8" gives 8 and the transitional doctype, and "IE10" gives
        // 10 and the HTML5 doctype.
        switch (Request.Browser.Type)
        {
            case string retval
            when retval.Contains("IE"):
                if (Convert.ToInt16((Request.Browser.Type.Remove(0, 2))) <= 9)
                {
                    docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
                }
                else
                {
                    docType.Text = "<!doctype html>";
                    // Trident/6.0 is the IE10 engine. Those requests also get an X-UA-Compatible
                    // meta that asks for IE9 document mode.
                    if (Request.UserAgent.Contains("Trident/6.0"))
                    {
                        compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                    }
                }
                break;
            // Every non-IE browser gets the same XHTML transitional doctype as old IE.
            default:
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
                break;
        }
        if (!Page.IsPostBack)
        {
            if (Request != null && Request.UrlReferrer != null)
            {
                // The referrer is kept in ViewState so btn_Back_Click can still find the page the
                // user came from, because on later postbacks the request's referrer is this page
                // itself.
                ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }
            // This is an unboxing cast, so the session value must be a boxed Int16. A missing key
            // or any other numeric type throws here.
            Int16 numOfZENRETIX_Buildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // The building picker is hidden by default and only shown when there is more than one
            // building to choose from.
            ph_building.Visible = false;
            // The loop starts at 1 and stops before the count, so a count of 4 adds buildings 1, 2
            // and 3 as three items. Dropdown position p therefore stands for building index p + 1.
            if (numOfZENRETIX_Buildings > 2)
            {
                Int16 buildingIndex;
                ph_building.Visible = true;
                for (Int16 i = 1; i < numOfZENRETIX_Buildings; i++)
                {
                    ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
                }
                // The session index is 1-based. For example, 3 selects dropdown position 2, and 0
                // or a missing value falls back to the first item.
                buildingIndex = System.Convert.ToInt16(AldaTor.Gradebook.GetSessionObj("buildingIndex"));
                if (buildingIndex > 0)
                {
                    ddl_buildings.SelectedIndex = buildingIndex - 1;
                }
                else
                {
                    ddl_buildings.SelectedIndex = 0;
                }
                // A saved default-building cookie overrides the session choice on first load, and
                // is then copied back into session. It uses the same 1-based value that
                // ddl_buildings_SelectedIndexChanged writes.
                if (Request.Cookies["Default_Gradebook_Building_cookie"] != null)
                {
                    Int16 cookie_building_num = System.Convert.ToInt16(Request.Cookies["Default_Gradebook_Building_cookie"].Value);
                    if (cookie_building_num > 0)
                    {
                        ddl_buildings.SelectedIndex = cookie_building_num - 1;
                    }
                    else
                    {
                        ddl_buildings.SelectedIndex = 0;
                    }
                    // The value is cast to Int16 before boxing, and stored 1-based again, e.g.
                    // position 1 is saved as 2.
                    Session["buildingIndex"] = (Int16)(ddl_buildings.SelectedIndex + 1);
                }
            }
            // Convert.ToInt32 returns 0 for a missing session value, so both a missing value and 0
            // are treated as a regular teacher and the teacher picker stays hidden.
            if (System.Convert.ToInt32(Session["OfficeUserID"]) == 0)
            {
                ph_office_user.Visible = false;
            }
            else
            {
                ph_office_user.Visible = true;
                // Office users get a teacher list limited to the current building's license
                // number. The building picker is hidden again for them, even if the branch above
                // showed it.
                int currentBuilding = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(System.Convert.ToInt32(Session["buildingIndex"])).lic_Number);
                ph_building.Visible = false;
                string tb_name0 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                string tb_name1 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
                // Only teachers with a non-blank name who are linked to this building are listed,
                // ordered by SortOrder, last name, first name and then number. Table names are
                // resolved per school year.
                prr.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , t.Teacher FROM "+ tb_name0+ " t JOIN "+ tb_name1+ " tb ON t.TeacherNumber = tb.TeacherNumber WHERE tb.BuildingNumber = " + currentBuilding + " AND t.Teacher <> '' AND t.Teacher IS NOT NULL ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;");
                ddl_teachers.DataSource = dt;
                ddl_teachers.DataTextField = "Teacher";
                ddl_teachers.DataValueField = "TeacherNumber";
                ddl_teachers.DataBind();
                // The session teacher number must be one of the bound TeacherNumber values, since
                // DropDownList rejects a SelectedValue that is not in its items.
                ddl_teachers.SelectedValue = Session["TeacherNumber"].ToString();
            }
            // This runs last so the notification queries see the building and teacher values
            // settled above.
            LoadDisciplineReferralsToday();
        }
    }


    /// <summary>
    /// Switches the session to the teacher picked by an office user. It loads building terminology
    /// and that teacher's preferences, rewrites the teacher-related session keys, then redirects so
    /// every page renders as the new teacher.
    /// </summary>
    protected void ddl_teachers_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Resolves the admin table name with an explicit 0 as the second argument, while
        // SiteTreeRemoveChildNode and CheckForDisciplineAccess use the one-argument form.
        string tn0 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        prr.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CBGAssessmentAreaTerminology, CBGFormativeAssessmentTerminology FROM "+ tn0+ ";");

        string tb_name0 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tb_name1 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string tb_name2 = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string tb_name3 = "Static_Terms";
        int currentBuilding = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(System.Convert.ToInt32(Session["buildingIndex"])).lic_Number);
        Int32 currentTeacher = System.Convert.ToInt32(ddl_teachers.SelectedValue);
        // Inner joins mean a row comes back only if the teacher is linked to the building, has a
        // preferences row, and has a DefaultTermCode present in Static_Terms. Term code 1 is
        // described as 'Year'. Substitute number and the two access flags come back as constant 0.
        prr.DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS SubstituteNumber , t.TeacherNumber , t.UserName , t.TeacherPassword , 0 AS IsGradebookAccess , 0 AS IsAttendanceAccess , t.Teacher , t.Email , p.DefaultTermCode , p.DefaultCAETermCode , CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc , p.ViewAllOrOne , p.SortAssignColumns , p.SortNewestOldest , p.IsGiveBigScoreWarning , p.IsShowScoresAssignmentSummary , p.IsRoundToCutoffs , p.IsCalcUsesLetterGrades , p.IsIncludeExamsInCourseMenus , p.IsAllowMultipleAssessmentSetDatesPerTerm , p.IsPrPrintScores , p.IsPrPrintGrade , p.IsShowStudentPhotos , p.CBGResultDisplay , p.CBGSortAssessmentName , p.CBGSortNewestOldest FROM "+ tb_name0+ " t JOIN "+ tb_name1+ " tb ON t.TeacherNumber = tb.TeacherNumber JOIN "+ tb_name2+ " p ON t.TeacherNumber = p.TeacherNumber JOIN "+ tb_name3+ " x ON x.TermCode = p.DefaultTermCode WHERE t.TeacherNumber = " + currentTeacher + " AND tb.BuildingNumber = " + currentBuilding + ";");

        // Every Rows[0] read below assumes the query returned at least one row; an empty result
        // throws before any session key is changed.
        string tName = dt1.Rows[0]["Teacher"].ToString();
        string temail = dt1.Rows[0]["Email"].ToString(); ;
        int tDefaultTermCode = System.Convert.ToInt32(dt1.Rows[0]["DefaultTermCode"]);
        int tDefaultCAETermCode = System.Convert.ToInt32(dt1.Rows[0]["DefaultCAETermCode"]);
        string tDefaultTermCodeDesc = dt1.Rows[0]["DefaultTermCodeDesc"].ToString();
        string tUserName = dt1.Rows[0]["UserName"].ToString();
        bool tViewAllOrOne = System.Convert.ToBoolean(dt1.Rows[0]["ViewAllOrOne"]);
        bool tSortAssignColumns = System.Convert.ToBoolean(dt1.Rows[0]["SortAssignColumns"]);
        bool tSortNewestOldest = System.Convert.ToBoolean(dt1.Rows[0]["SortNewestOldest"]);
        bool tIsGiveBigScoreWarning = System.Convert.ToBoolean(dt1.Rows[0]["IsGiveBigScoreWarning"]);
        bool tIsRoundToCutoffs = System.Convert.ToBoolean(dt1.Rows[0]["IsRoundToCutoffs"]);
        bool tIsCalcUsesLetterGrades = System.Convert.ToBoolean(dt1.Rows[0]["IsCalcUsesLetterGrades"]);
        bool tIsIncludeExamsInCourseMenus = System.Convert.ToBoolean(dt1.Rows[0]["IsIncludeExamsInCourseMenus"]);
        bool tIsShowStudentPhotos = System.Convert.ToBoolean(dt1.Rows[0]["IsShowStudentPhotos"]);

        bool tIsShowScoresAssignmentSummary = System.Convert.ToBoolean(dt1.Rows[0]["IsShowScoresAssignmentSummary"]);
        int tCBGResultDisplay = System.Convert.ToInt32(dt1.Rows[0]["CBGResultDisplay"]);
        bool tIsCBGSortAssessmentName = System.Convert.ToBoolean(dt1.Rows[0]["CBGSortAssessmentName"]);
        bool tIsCBGSortNewestOldest = System.Convert.ToBoolean(dt1.Rows[0]["CBGSortNewestOldest"]);
        bool tIsAllowMultipleAssessmentSetDatesPerTerm = System.Convert.ToBoolean(dt1.Rows[0]["IsAllowMultipleAssessmentSetDatesPerTerm"]);

        // The trimmed name is what LoadDisciplineReferralsToday compares against ReportingPerson
        // and Teacher when the teacher may only see their own discipline.
        Session["TeacherName"] = tName.Trim();
        Session["TeacherNumber"] = currentTeacher;
        Session["TeacherEmail"] = temail;
        Session["DefaultTermCode"] = tDefaultTermCode;
        Session["DefaultCAETermCode"] = tDefaultCAETermCode;
        Session["DefaultTermCodeDesc"] = tDefaultTermCodeDesc;
        Session["IsRoundToDetermineGrades"] = tIsRoundToCutoffs;
        Session["IsCalcUsingLetterGrades"] = tIsCalcUsesLetterGrades;
        Session["IsIncludeExamsInCourseMenus"] = tIsIncludeExamsInCourseMenus;
        Session["IsAllowMultipleAssessmentSetDatesPerTerm"] = tIsAllowMultipleAssessmentSetDatesPerTerm;
        Session["ShowStudentPhotos"] = tIsShowStudentPhotos;
        // This is forced to false for the switched-to teacher, so SiteTreeRemoveChildNode drops
        // the "Connect ... Classroom" node after the redirect.
        Session["IsAllowTeacherZENRETIXGoogleClassConnect"] = false;

        Session["TeacherUserName"] = tUserName;
        Session["IsShowScoresAssignmentSummary"] = tIsShowScoresAssignmentSummary;
        Session["CBGResultDisplay"] = tCBGResultDisplay;
        Session["IsCBGSortAssessmentName"] = tIsCBGSortAssessmentName;
        Session["IsCBGSortNewestOldest"] = tIsCBGSortNewestOldest;

        // Both terminology values come from the first admin row. SiteTreeRenameChildNode reads the
        // formative-assessment term to rename menu captions.
        Session["CBGAssessmentAreaTerminology"] = dt.Rows[0]["CBGAssessmentAreaTerminology"].ToString();
        Session["CBGFormativeAssessmentTerminology"] = dt.Rows[0]["CBGFormativeAssessmentTerminology"].ToString();

        // Several session keys differ from their column names. ViewAllOrOne becomes
        // IsViewOneStudent, and SortAssignColumns becomes IsSortByCategory. Likewise,
        // IsRoundToCutoffs becomes IsRoundToDetermineGrades.
        Session["IsViewOneStudent"] = tViewAllOrOne;
        Session["IsSortByCategory"] = tSortAssignColumns;
        Session["IsSortNewestOldest"] = tSortNewestOldest;
        Session["IsGiveBigScoreWarning"] = tIsGiveBigScoreWarning;

        // These are reset so the new teacher does not inherit the previous teacher's
        // single-assignment view or selected course section.
        Session["IsViewOneAssignment"] = false;
        Session["CourseNumberSection"] = "";

        // Redirecting to RawUrl turns the postback into a fresh GET, so Page_Load's first-load
        // block runs again with the new session values. Response.Redirect with only a URL also
        // ends the current response.
        this.Response.Redirect(this.Request.RawUrl);
    }

    /// <summary>
    /// Runs once per node bound from the site map data source. Removal runs before renaming, so the
    /// rename step sees nodes that removal kept.
    /// </summary>
    protected void SiteTree_DataBound(object sender, Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        SiteTreeRemoveChildNode(e);
        SiteTreeRenameChildNode(e);
    }

    /// <summary>
    /// Replaces four fixed captions with the building's formative-assessment term; for a term
    /// "Checkpoints", one becomes "Define Checkpoints" and another "Checkpoints Report". It needs
    /// the session key to be set, because ToString is called on it for every data-bound node.
    /// </summary>
    private void SiteTreeRenameChildNode(Telerik.Web.UI.RadTreeNodeEventArgs e)
    { 
        RadTreeNode node = e.Node;
        if ((node.DataItem != null))
        {
            string filterTerm = Session["CBGFormativeAssessmentTerminology"].ToString();

            if (node.DataItem.ToString() == "Define Formative Assessments")
            {
                node.Text = "Define " + filterTerm;
            }

            if (node.DataItem.ToString() == "Score Formative Assessments")
            {
                node.Text = "Score " + filterTerm;
            }

            if (node.DataItem.ToString() == "Formative Assessment Report")
            {
                node.Text = filterTerm + " Report";
            }

            if (node.DataItem.ToString() == "Score Formative Assessments By Student")
            {
                // The "<br>" splits this caption over two lines when the node text is rendered as
                // HTML.
                node.Text = "Score " + filterTerm + "<br> By Student";
            }
        }
    }

    /// <summary>
    /// Decides per node whether to remove it. The checks use building license flags, module-hide
    /// settings and, for substitutes, the gradebook or attendance access flags from session.
    /// </summary>
    private void SiteTreeRemoveChildNode(Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        string tn4 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        bool isStandardsAndBenchmarks = Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks;
        bool isClassAttendance = Lic_Specs.CurrentBuildingSpecs().lic_PERIOD_ATT;

        bool substitute = false;
        // A SubstituteNumber above 0 marks a substitute. Missing access flags convert to false,
        // which denies that access.
        if (System.Convert.ToInt32(Session["SubstituteNumber"]) > 0) substitute = true;
        bool isSubstituteGradebookAccess = System.Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]);
        bool isSubstituteAttendanceAccess = System.Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]);

        bool isZENRETIXGoogleClassConnect = false;
        // The explicit null check keeps the default false when the teacher switch has not set this
        // key.
        if (Session["IsAllowTeacherZENRETIXGoogleClassConnect"] != null) isZENRETIXGoogleClassConnect = System.Convert.ToBoolean(Session["IsAllowTeacherZENRETIXGoogleClassConnect"]);

        RadTreeNode node = e.Node;
        if ((node.DataItem != null))
        {
            // Every data-bound node first gets the arrow icons; the Home node then overrides them.
            node.ExpandedImageUrl = "./images/arrowOpen.gif";
            node.ImageUrl = "./images/arrow.gif";

            if (node.DataItem.ToString() == "Home")
            {
                node.ExpandedImageUrl = "./images/home.gif";
                node.ImageUrl = "./images/home.gif";
                node.Expanded = true;// can't default to expanded as this would make the different treeview controls expand when previous one is expanded
            }

            // Module nodes follow one pattern: remove the node when the license or settings
            // exclude the module, then remove it for a substitute without the needed access.
            // Classroom Attendance checks the attendance flag, while every other module checks the
            // gradebook flag.
            if (node.DataItem.ToString() == "Classroom Attendance")
            {
                if (!isClassAttendance || Lic_Specs.IsHideAttendanceModuleInTeacherSWClient())
                {
                    node.Remove();
                }
                if (substitute)
                {
                    if (!isSubstituteAttendanceAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Competency-Based Grading")
            {
                if (!Lic_Specs.IsCompetencyGradingClient())
                {
                    node.Remove();
                }

                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Standards and Benchmarks")
            {
                if (!isStandardsAndBenchmarks)
                {
                    node.Remove();
                }

                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }

            else if (node.DataItem.ToString() == "Homeroom")
            {
                if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
                {
                    node.Remove();
                }

                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Discipline")
            {
                if (Lic_Specs.IsHideDisciplineModuleInTeacherSWClient())
                {
                    node.Remove();
                }

                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "File")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Edit")
            {
                if (substitute)
                {
                    // Edit stays for a substitute who has either gradebook or attendance access,
                    // and is removed only when both are false.
                    if (!isSubstituteGradebookAccess && !isSubstituteAttendanceAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Scores")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Reports")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Communication")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }   
            }
            else if (node.DataItem.ToString() == "Resources")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }

            else if (node.DataItem.ToString() == "Connect zenretix and Google Classroom")
            {
                // This node does not depend on substitute status; it is removed for every user
                // unless the session flag is true.
                if (!isZENRETIXGoogleClassConnect)
                {
                    node.Remove();
                    return;
                }   
            }

            else if (node.DataItem.ToString() == "Midterm Grades")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Course Grades")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Course Weights")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Calculate All Classes")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Edit Assessments for a<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0Course or Grade")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Edit Assessments for a Student")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Edit Assessments Report Card<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0for a Student")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Lesson Plans")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Import Lesson Plans from<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0Previous Year")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Student Sort")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Family App")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }
            }
            else if (node.DataItem.ToString() == "Teacher Conference Scheduler")
            {
                if (substitute)
                {
                    if (!isSubstituteGradebookAccess)
                    {
                        node.Remove();
                        return;
                    }
                }

                // The license check comes after the substitute check. A substitute without
                // gradebook access has already returned, while everyone else loses the node when
                // the building lacks the conference license.
                if (!Lic_Specs.Is_TeacherConferences_Client())
                {
                    node.Remove();
                }
            }
        }
    }

    /// <summary>
    /// Uses the referrer captured on first load. When there is none, the click just posts back and
    /// nothing happens.
    /// </summary>
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        if (ViewState["ReferrerUrl"] != null)
        {
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }

    protected void lb_logout_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Logout.aspx");
    }

    /// <summary>
    /// Marks the classic view by writing Classic=true with a 200-day expiry. If the cookie exists
    /// but has no Classic subkey, neither branch writes it, and only the redirect happens.
    /// </summary>
    protected void lnk_Classic_Click(object sender, EventArgs e)
    {
        if (HttpContext.Current.Request.Cookies["ZENRETIXClassicView"] == null)
        {
            HttpCookie myCookie = new HttpCookie("ZENRETIXClassicView");
            myCookie.Expires = DateTime.Now.AddDays(200d);
            myCookie["Classic"] = "true";
            Response.Cookies.Add(myCookie);
        }
        else if (HttpContext.Current.Request.Cookies["ZENRETIXClassicView"] != null)
        {
            if (HttpContext.Current.Request.Cookies["ZENRETIXClassicView"]["Classic"] != null)
            {
                // Browsers do not send expiry dates back, so the request cookie is given a fresh
                // expiry and set on the response again.
                HttpCookie myCookie = HttpContext.Current.Request.Cookies["ZENRETIXClassicView"];
                myCookie.Expires = DateTime.Now.AddDays(200d);
                myCookie["Classic"] = "true";
                Response.Cookies.Set(myCookie);
            }
        }
        // A fresh GET lets the next request read the updated cookie.
        Response.Redirect(this.Request.RawUrl); //refresh current page
    }

    /// <summary>
    /// Handles a building change. For authenticated users, it saves the choice only when the chosen
    /// building's move-up for the school year has occurred; otherwise it shows a message and
    /// restores the previous selection. Unauthenticated users are signed out.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        string tn = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        if (Request.IsAuthenticated == true)
        {
            lbl_status.Text = "";
            // SelectedIndex + 1 turns the dropdown position back into the 1-based building index
            // used by Lic_Specs, matching the loop in Page_Load.
            Int16 bNum = System.Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex + 1).lic_Number);
            Int16 schoolSpecsYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            if(SqlGenericFunctions.HasBuildingMoveUpOccurred(bNum, schoolSpecsYear))
            {
                // The cast applies to SelectedIndex before the addition, so the stored value is an
                // Int32 here, while Page_Load stores an Int16. Readers in this file use Convert,
                // which accepts either.
                Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex + 1;//store data bases selected index +  1
                string teacherNumStr = "";
                // The forms ticket's user data holds the teacher number, with a "SUB" prefix for
                // substitutes, e.g. "SUB88" gives 88. A value that does not parse leaves
                // teacherNum at 0.
                FormsIdentity ident = this.Page.User.Identity as FormsIdentity;
                if (ident != null)
                {
                    teacherNumStr = ident.Ticket.UserData;
                    if (teacherNumStr.StartsWith("SUB")) teacherNumStr = teacherNumStr.Substring(3);
                    int teacherNum;
                    int.TryParse(teacherNumStr, out teacherNum);

                    // A user not linked to the chosen building in the year's teacher-building
                    // table is signed out, the session is abandoned, and the user is sent to the
                    // login page.
                    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM "+ tn+ " WHERE BuildingNumber = "+ bNum +" AND TeacherNumber = " + teacherNum + ";").Rows.Count == 0)
                    {
                        FormsAuthentication.SignOut();
                        Session.Abandon();
                        FormsAuthentication.RedirectToLoginPage();
                    }
                    // The cookie remembers the 1-based choice for a year, and Page_Load applies it
                    // on the next first load.
                    HttpCookie dbnNum = new HttpCookie("Default_Gradebook_Building_cookie");
                    dbnNum.Value = (ddl_buildings.SelectedIndex + 1).ToString();
                    dbnNum.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(dbnNum);
                    //repair session variables before data base change
                    Session["CourseNumberSection"] = "";
                    //refresh page
                    this.Response.Redirect(this.Request.RawUrl); //refresh current page
                }
            }
            else
            {
                // Buildings were added as text-only items, so SelectedValue is the building's
                // display name.
                string teacherBuildingDesc = ddl_buildings.SelectedValue;
                lbl_status.Text = teacherBuildingDesc + "</br>This building may not have been moved up.";
                // Restores the previous selection from the 1-based session index, e.g. 2 selects
                // position 1.
                ddl_buildings.SelectedIndex = System.Convert.ToInt16(Session["buildingIndex"]) - 1;
            }
        }
        else
        {
            // Unauthenticated postbacks end the forms login and the session before going to the
            // logout page.
            FormsAuthentication.SignOut();
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }

    /// <summary>
    /// Fills the notification area with today's completed discipline entries and incoming referrals
    /// for students on the current teacher's roster. The area is hidden when the admin setting or
    /// the module-hide setting rules it out, or when nothing matches.
    /// </summary>
    protected void LoadDisciplineReferralsToday()
    {
        string tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string tn1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string tn2 = SqlTableDefinitions.GetAYearTablename("Students");
        string reportingPersonWhere = "";
        string teacherWhere = "";

        DataTable dtDisc1 = new DataTable();
        ph_notification.Visible = false;
        // 3 is what CheckForDisciplineAccess returns when the admin table has no row.
        // Notifications are also skipped if 3 is the stored value.
        int isAllowTeacherViewAllDiscipline = CheckForDisciplineAccess();
        if (isAllowTeacherViewAllDiscipline != 3 && !Lic_Specs.IsHideDisciplineReferralNotificationsInTeacherSWClient())
        {
            DataTable dt = LoadStudents();
            if (dt.Rows.Count != 0)
            {
                string roster = "";
                // Builds a comma list such as "101, 102, 103, " and then strips the final ", ",
                // leaving "101, 102, 103" for the IN clause.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string stuRefNum = dt.Rows[i]["StuRefNum"].ToString();
                    roster += stuRefNum + ", ";
                }
                int lastCharIndex = roster.Length;
                roster = roster.Remove(lastCharIndex - 2, 2); //removes last ", " chars which is a comma and space
                if (isAllowTeacherViewAllDiscipline == 0) //1 = view all discipline, 0 = view only discipline I assigned or that is assigned to me
                {
                    // With value 0, both queries are narrowed to the session teacher's name after
                    // it passes through StringCleaner. Any other allowed value shows every entry
                    // for the roster.
                    string reportingPerson = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName")));

                    reportingPersonWhere = " AND d.ReportingPerson = '" + reportingPerson + "'";
                    teacherWhere = " AND d.Teacher = '" + reportingPerson + "'";
                }
                DateTime yesterday = DateTime.Now.AddDays(-1);
                // Because the comparison is "greater than yesterday at 23:59:59", only entries
                // from today onward, by the server clock, are included.
                string yesterDateAndTime = yesterday.Date.ToString("yyyy-MM-dd") + " 23:59:59"; //yesterday at 23:59:59
                // Completed discipline entries (IsFinished = 1) are filtered on ReportingPerson.
                // The incoming-referrals query below filters on Teacher, which it aliases as
                // ReportingPerson so both results share column names.
                DataTable dtDisc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.ReportingPerson, " +
                    "DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                    "FROM " + tn + " d JOIN " + tn2 + " s ON d.StuRefNum = s.StuRefNum WHERE d.StuRefNum IN (" + roster + ") " +
                    "AND d.DateAndTime > '" + yesterDateAndTime + "' AND d.IsFinished = 1 " + reportingPersonWhere + ";");

                DataTable dtDiscIncoming = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.Teacher AS ReportingPerson, " +
                    "DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                    "FROM " + tn1 + " d JOIN " + tn2 + " s ON d.StuRefNum = s.StuRefNum WHERE d.StuRefNum IN (" + roster + ") " +
                    "AND d.DateAndTime > '" + yesterDateAndTime + "' " + teacherWhere + ";");

                // Merging into the empty table takes the first result's schema, and the second
                // result's rows then append under the same three columns.
                dtDisc1.Merge(dtDisc);
                dtDisc1.Merge(dtDiscIncoming);

                DataView discView1 = dtDisc1.DefaultView;
                // DateAndTime here is the hh:mm AM/PM text from DATE_FORMAT, so the view orders by
                // that text rather than by a timestamp.
                discView1.Sort = "DateAndTime desc";
                DataTable sortedDtDisc1 = discView1.ToTable();
                if (sortedDtDisc1.Rows.Count != 0)
                {
                    ph_notification.Visible = true;
                    rpt_discipline.DataSource = sortedDtDisc1;
                    rpt_discipline.DataBind();
                }
            }
        }
    }

    /// <summary>
    /// Reads the admin setting from the first row of the building's admin table. It returns 3 when
    /// the table has no rows.
    /// </summary>
    protected int CheckForDisciplineAccess()
    {
        string tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        int isAllowTeacherViewAllDiscipline = 3;
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline FROM "+ tn +";");
        if (dt.Rows.Count != 0)
        {
            isAllowTeacherViewAllDiscipline = Convert.ToInt16(dt.Rows[0]["IsAllowTeacherViewAllDiscipline"]);
        }
        return isAllowTeacherViewAllDiscipline;
    }

    /// <summary>
    /// Returns a single StuRefNum column holding the distinct students in the current teacher's
    /// homeroom, either homeroom slot, in the current building. It adds, by union, students in the
    /// teacher's own course sections who are still marked in class.
    /// </summary>
    protected DataTable LoadStudents()
    {
        string tb_name0 = SqlTableDefinitions.GetAYearTablename("Students");
        string tn6 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tn7 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tn8 = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tb_name1 = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        //serverside security for teachers
        bool isViewTeacherHomeroomSomeoneElse = true; //keep it like this so other teachers are shown on the home page if we don't know so eg for discipline, we show what students other teachers have, and it could be bad if a substitute sees what discipline other teachers have assigned
        int currentTeacher = Gradebook.GetCurrentTeacherNum();
        Int32 defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        bool isIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacher, isViewTeacherHomeroomSomeoneElse, defaultTermCode, isIncludeExamsInCourseMenus);
        // Rows are accepted first so that Delete only marks them as Deleted. Rows in the Added
        // state would be removed at once and shift the indexes the forward loop relies on.
        dt.AcceptChanges();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int teacherNumberRow = System.Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            int teacher2GradebookAccessRow = System.Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);
            // Drops sections owned by another teacher where Teacher2GradebookAccess is 1. The
            // second AcceptChanges then physically removes the marked rows.
            if (currentTeacher != teacherNumberRow && teacher2GradebookAccessRow == 1)
            {
                //teacherGradeBookAccess secondary user
                dt.Rows[i].Delete();
            }
        }
        dt.AcceptChanges();

        string coursesSQL = "";
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Parsing "502006X75Y03Z4" finds X at 6, giving course "502006", and Y at 9,
                // giving section "75" (start 7, length 2). When Y is missing or comes right after
                // X, the section length falls back to 1.
                string courseNumberSection = dt.Rows[i]["CourseNumberSection"].ToString(); //eg 502006X75Y03Z4
                int intLocationOfXIndex = courseNumberSection.IndexOf("X");
                int intStartOfSectionIDnum = intLocationOfXIndex + 1;
                string strCourseNum = courseNumberSection.Substring(0, intLocationOfXIndex); //502006
                int intLocationOfYIndex = courseNumberSection.IndexOf("Y");
                int sectionLength = intLocationOfYIndex > intStartOfSectionIDnum ? intLocationOfYIndex - intStartOfSectionIDnum : 1;
                string strSectionNum = courseNumberSection.Substring(intStartOfSectionIDnum, sectionLength); //number 75
                int locationOfZindex = courseNumberSection.Length - (intLocationOfYIndex + 1);
                string str03Z = courseNumberSection.Substring(intLocationOfYIndex + 1, locationOfZindex); //Number 03Z4

                // Each pair ends in ") OR" with no space. The trailing " OR" is trimmed below, so
                // two sections give "(...) OR(...)", which is still valid SQL.
                coursesSQL = coursesSQL + "(cs.CourseNum = " + strCourseNum + " AND cs.SectionID = " + strSectionNum + ") OR";
            }
            coursesSQL = coursesSQL.Remove(coursesSQL.Length - 3, 3);
        }

        // The homeroom part is always present. It covers both homeroom slots, current members
        // only, and the current building's license number.
        string sql = "SELECT DISTINCT s.StuRefNum FROM "+ tb_name0+ " s WHERE (s.Homeroom = " + currentTeacher + " OR s.Homeroom2 = " + currentTeacher + ") AND s.IsMember = 1 AND s.DbBuildingNumber = " + System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ";
        if (coursesSQL.Length > 0)
        {
            // Requiring g.IsStudentStillInClass = 1 in the WHERE clause drops students who have no
            // matching grades row, even though the join is a LEFT JOIN.
            sql += "UNION SELECT DISTINCT s.StuRefNum FROM "+ tb_name0+ " s JOIN "+ tb_name1 +" sg ON s.StuRefNum = sg.StuRefNum JOIN "+ tn8+ " cs " + "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN "+ tn6+" g ON s.StuRefNum = g.StuRefNum WHERE cs.Teacher = " + currentTeacher + " AND (" + coursesSQL + ") AND g.IsStudentStillInClass = 1;";
            //i.e. WHERE s.Homeroom = 88 OR s.Homeroom2 = 88 UNION WHERE cs.Teacher = 88 AND (I.e. (cs.CourseNum = 562100 AND cs.SectionID = 25) OR (cs.CourseNum = 562100 AND cs.SectionID = 24))
        }
        else
        {
            // Without any owned sections, only the homeroom query runs.
            sql += ";";
        }
        // LoadDisciplineReferralsToday reads only StuRefNum from this result to build its roster.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
    }

}
