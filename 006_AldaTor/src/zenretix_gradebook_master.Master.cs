/*
 * Master page for the gradebook screens, holding the navigation tree, the building and teacher
 * selectors and a notice of today's discipline referrals. On first load it picks a doctype by
 * browser, fills the building list from license specs and, for office users, a teacher list from
 * the year's teacher tables, then shows referrals. Session is the shared state: buildingIndex,
 * TeacherNumber, TeacherName, DefaultTermCode and the preference flags are written here and read
 * back by the tree pruning, the referral notice and LoadStudents. Changing building or teacher
 * rewrites session (and, for buildings, a cookie), then redirects to the same URL so a fresh first
 * load rebuilds everything from the new values. Referrals need CheckForDisciplineAccess first,
 * then LoadStudents, then the two referral queries.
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
using System.Data.SqlClient;
using DataAccess = TelmeLio.DataAccess;
using Gradebook = AldaTor.Gradebook;
using GradebookData = AldaTorData.GradebookData;
using SqlGenericFunctions = PrireTia.SqlGenericFunctions;
using Scheduler = AldaTor.Scheduler;
using StudentContentBuildingTabs = PrireTia.StudentContentBuildingTabs;
using Lic_Specs = ZENRETIX_ClassLibrary.Lic_Specs;
using SqlTableDefinitions = TelmeLio.SqlTableDefinitions;
using System.Collections.Generic;
using Telerik.Web.UI;
using Common_thread_safe = GalmeNia.Common_thread_safe;

public partial class ZENRETIX_gradebook_master : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.Browser.Type is the browser name plus major version, so only names containing
        // "IE" take the first branch.
        string browserType = Request.Browser.Type;
        if (browserType.Contains("IE"))
        {
            // Remove(0, 2) drops the first two characters and parses what is left, so a type of
            // "IE9" gives 9 and the XHTML 1.0 Transitional doctype, while "IE10" gives 10 and the
            // HTML5 doctype. A remainder that is not a whole number makes Convert.ToInt16 throw.
            if (Convert.ToInt16(browserType.Remove(0, 2)) <= 9)
            {
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
            else
            {
                docType.Text = "<!doctype html>";
                // "Trident/6.0" is the Internet Explorer 10 engine token; the x-ua-compatible meta
                // tag makes that browser render in IE9 document mode.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else
        {
            // Every browser not reporting "IE" gets the XHTML 1.0 Transitional doctype.
            docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
        }

        // The setup below runs only on a first request. Postbacks keep the control values from
        // view state. The redirects in the building and teacher handlers arrive as new GETs, so
        // this block runs again with the updated session.
        if (!Page.IsPostBack)
        {
            // The remote link is shown only when the page's app-relative path contains "DEFAULT",
            // compared in upper case.
            if (!Page.AppRelativeVirtualPath.ToString().ToUpper().Contains("DEFAULT"))
            {
                ph_remote_link.Visible = false;
            }

            // The referrer is kept only when it has the same host as this request, compared
            // case-insensitively. ViewState carries it across this page's postbacks so
            // btn_Back_Click can return to it.
            if (Request != null && Request.UrlReferrer != null &&
                string.Equals(Request.UrlReferrer.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
            {
                ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }

            // Application["BuildDate"] must already be set; a null value throws on ToString.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            // This is an unboxing cast, so the session value must be stored as a short; a boxed
            // int or other type throws InvalidCastException.
            short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            ph_building.Visible = false;
            // The selector appears only for more than two buildings. The loop skips building index
            // 0, so dropdown position p holds building index p + 1. With 4 buildings, indexes 1, 2
            // and 3 fill positions 0, 1 and 2.
            if (numOfBuildings > 2)
            {
                ph_building.Visible = true;
                for (short i = 1; i < numOfBuildings; i++)
                {
                    ddl_buildings.Items.Add(ZENRETIX_ClassLibrary.Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
                }
                // buildingIndex is 1-based into the building specs, so it maps to dropdown
                // position index - 1; for example, session value 3 selects position 2. Zero or
                // less falls back to the first entry.
                short index = Convert.ToInt16(Gradebook.GetSessionObj("buildingIndex"));
                if (index > 0)
                {
                    ddl_buildings.SelectedIndex = index - 1;
                }
                else
                {
                    ddl_buildings.SelectedIndex = 0;
                }

                // A saved default-building cookie overrides the session choice. The chosen
                // position is written back to session as a 1-based short, so later reads of
                // buildingIndex follow the cookie.
                if (Request.Cookies["Default_Gradebook_Building_cookie"] != null)
                {
                    short defaultBuilding = Convert.ToInt16(Request.Cookies["Default_Gradebook_Building_cookie"].Value);
                    if (defaultBuilding > 0)
                    {
                        ddl_buildings.SelectedIndex = defaultBuilding - 1;
                    }
                    else
                    {
                        ddl_buildings.SelectedIndex = 0;
                    }

                    Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex + 1);
                }
            }

            // A nonzero OfficeUserID marks an office user. Such a user gets the teacher picker,
            // and the building picker is hidden even if it was shown above.
            if (Convert.ToInt32(Session["OfficeUserID"]) == 0)
            {
                ph_office_user.Visible = false;
            }
            else
            {
                ph_office_user.Visible = true;
                // The building number for the query is the license number at the current 1-based
                // session index, not the index itself.
                int buildingNum = Convert.ToInt32(ZENRETIX_ClassLibrary.Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt32(Session["buildingIndex"])).lic_Number);

                ph_building.Visible = false;

                string teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                string teachers_buildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
                // Lists only teachers linked to this building with a non-empty name, ordered by
                // SortOrder, then last name, first name and teacher number. TeacherNumber becomes
                // each item's value.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , t.Teacher " +
                                                                    "FROM " + teachersTable + " t " +
                                                                        "JOIN " + teachers_buildingsTable + " tb " +
                                                                            "ON t.TeacherNumber = tb.TeacherNumber " +
                                                                    "WHERE tb.BuildingNumber = " + buildingNum.ToString() + " AND " +
                                                                    "t.Teacher <> '' AND t.Teacher IS NOT NULL " +
                                                                    "ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;");

                ddl_teachers.DataSource = dt;
                ddl_teachers.DataTextField = "Teacher";
                ddl_teachers.DataValueField = "TeacherNumber";
                ddl_teachers.DataBind();
                // Preselects the teacher whose number is currently in session.
                ddl_teachers.SelectedValue = Session["TeacherNumber"].ToString();
            }

            // Runs on every first load, for office users and teachers alike.
            LoadDisciplineReferralsToday();
        }
    }

    /// <summary>
    /// Lets an office user act as another teacher. It loads the building's terminology and that
    /// teacher's row with preferences, copies them into session, clears the course selection, then
    /// reloads the same URL so every page reads the new teacher.
    /// </summary>
    protected void ddl_teachers_SelectedIndexChanged(object sender, EventArgs e)
    {
        string tmpTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string sql = "SELECT CBGAssessmentAreaTerminology, CBGFormativeAssessmentTerminology " +
                     "FROM " + tmpTable + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        string sysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sysInfo_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string gradebook_TeacherPreferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string static_Terms = "Static_Terms";

        int buildingNum = Convert.ToInt32(ZENRETIX_ClassLibrary.Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt32(Session["buildingIndex"])).lic_Number);
        int tn = Convert.ToInt32(ddl_teachers.SelectedValue);

        // The inner joins return a row only when the teacher belongs to the building, has a
        // preferences row and a default term present in Static_Terms. Term code 1 is labelled
        // "Year"; other codes use their long description. Substitute number and access flags are
        // fixed at 0 in the select.
        DataTable td = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS SubstituteNumber , t.TeacherNumber , t.UserName , t.TeacherPassword , 0 AS IsGradebookAccess , 0 AS IsAttendanceAccess , t.Teacher , t.Email , p.DefaultTermCode , p.DefaultCAETermCode , " +
                                                              "CASE WHEN x.TermCode=1 THEN 'Year' ELSE x.TermCodeDescLong END AS DefaultTermCodeDesc , " +
                                                              "p.ViewAllOrOne , p.SortAssignColumns , p.SortNewestOldest , p.IsGiveBigScoreWarning , " +
                                                              "p.IsShowScoresAssignmentSummary , p.IsRoundToCutoffs , p.IsCalcUsesLetterGrades , p.IsIncludeExamsInCourseMenus , p.IsAllowMultipleAssessmentSetDatesPerTerm , p.IsPrPrintScores , p.IsPrPrintGrade , p.IsShowStudentPhotos , " +
                                                              "p.CBGResultDisplay , p.CBGSortAssessmentName , p.CBGSortNewestOldest " +
                                                              "FROM " + sysInfo_Teachers + " t " +
                                                                  "JOIN " + sysInfo_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                                                                  "JOIN " + gradebook_TeacherPreferences + " p ON t.TeacherNumber = p.TeacherNumber " +
                                                                  "JOIN " + static_Terms + " x ON x.TermCode = p.DefaultTermCode " +
                                                              "WHERE t.TeacherNumber = " + tn.ToString() + " AND tb.BuildingNumber = " + buildingNum.ToString() + ";");

        // All values come from the first row; an empty result makes Rows[0] throw
        // IndexOutOfRangeException. The terminology read from dt further down has the same
        // requirement.
        string teacher = td.Rows[0]["Teacher"].ToString();
        string email = td.Rows[0]["Email"].ToString();
        int defaultTermCode = Convert.ToInt32(td.Rows[0]["DefaultTermCode"]);
        int defaultCAETermCode = Convert.ToInt32(td.Rows[0]["DefaultCAETermCode"]);
        string defaultTermCodeDesc = td.Rows[0]["DefaultTermCodeDesc"].ToString();
        string userName = td.Rows[0]["UserName"].ToString();
        bool viewAllOrOne = Convert.ToBoolean(td.Rows[0]["ViewAllOrOne"]);
        bool sortAssignColumns = Convert.ToBoolean(td.Rows[0]["SortAssignColumns"]);
        bool sortNewestOldest = Convert.ToBoolean(td.Rows[0]["SortNewestOldest"]);
        bool isGiveBigScoreWarning = Convert.ToBoolean(td.Rows[0]["IsGiveBigScoreWarning"]);
        bool isRoundToCutoffs = Convert.ToBoolean(td.Rows[0]["IsRoundToCutoffs"]);
        bool isCalcUsesLetterGrades = Convert.ToBoolean(td.Rows[0]["IsCalcUsesLetterGrades"]);
        bool isIncludeExamsInCourseMenus = Convert.ToBoolean(td.Rows[0]["IsIncludeExamsInCourseMenus"]);
        bool isShowStudentPhotos = Convert.ToBoolean(td.Rows[0]["IsShowStudentPhotos"]);
        bool isShowScoresAssignmentSummary = Convert.ToBoolean(td.Rows[0]["IsShowScoresAssignmentSummary"]);
        int cbgResultDisplay = Convert.ToInt32(td.Rows[0]["CBGResultDisplay"]);
        bool isCBGSortAssignmentName = Convert.ToBoolean(td.Rows[0]["CBGSortAssessmentName"]);
        bool isCBGSortNewestOldest = Convert.ToBoolean(td.Rows[0]["CBGSortNewestOldest"]);
        bool isAllowMultipleAssessmentSetDatesPerTerm = Convert.ToBoolean(td.Rows[0]["IsAllowMultipleAssessmentSetDatesPerTerm"]);

        Session["TeacherName"] = teacher.Trim();
        Session["TeacherNumber"] = tn;
        Session["TeacherEmail"] = email;
        Session["DefaultTermCode"] = defaultTermCode;
        Session["DefaultCAETermCode"] = defaultCAETermCode;
        Session["DefaultTermCodeDesc"] = defaultTermCodeDesc;

        // here put the teacher course preferences into session
        Session["IsRoundToDetermineGrades"] = isRoundToCutoffs;
        Session["IsCalcUsingLetterGrades"] = isCalcUsesLetterGrades;
        Session["IsIncludeExamsInCourseMenus"] = isIncludeExamsInCourseMenus;
        Session["IsAllowMultipleAssessmentSetDatesPerTerm"] = isAllowMultipleAssessmentSetDatesPerTerm;
        Session["ShowStudentPhotos"] = isShowStudentPhotos;
        // The Google Classroom flag is always false for a teacher picked here, so the tree pruning
        // removes that node.
        Session["IsAllowTeacherZENRETIXGoogleClassConnect"] = false;
        Session["TeacherUserName"] = userName;

        Session["IsShowScoresAssignmentSummary"] = isShowScoresAssignmentSummary;


        // These five whose session values are for CBGAssessment.aspx
        Session["CBGResultDisplay"] = cbgResultDisplay;
        Session["IsCBGSortAssessmentName"] = isCBGSortAssignmentName;
        Session["IsCBGSortNewestOldest"] = isCBGSortNewestOldest;
        Session["CBGAssessmentAreaTerminology"] = dt.Rows[0]["CBGAssessmentAreaTerminology"].ToString();
        Session["CBGFormativeAssessmentTerminology"] = dt.Rows[0]["CBGFormativeAssessmentTerminology"].ToString();

        Session["IsViewOneStudent"] = viewAllOrOne;
        Session["IsSortByCategory"] = sortAssignColumns;
        Session["IsSortNewestOldest"] = sortNewestOldest;
        Session["IsGiveBigScoreWarning"] = isGiveBigScoreWarning;
        // Clears the single-assignment view and the selected course section so the next page does
        // not carry over the previous teacher's course.
        Session["IsViewOneAssignment"] = false;
        Session["CourseNumberSection"] = "";
        // Response.Redirect with one argument ends the current response, so the reload is the last
        // step of this handler.
        Response.Redirect(Request.RawUrl);
    }

    /// <summary>
    /// Called for each node as the tree binds. Pruning runs before renaming; renaming a node that
    /// was just removed only changes its text.
    /// </summary>
    protected void SiteTree_DataBound(object sender, RadTreeNodeEventArgs e)
    {
        SiteTreeRemoveChildNode(e);
        SiteTreeRenameChildNode(e);
    }

    /// <summary>
    /// Matches the node's data item text exactly against four menu captions and swaps the words
    /// "Formative Assessments" for the session's terminology. For example, a term of "Checkpoint"
    /// gives "Define Checkpoint" and "Checkpoint Report". The session value must be present
    /// whenever a node has a data item, or ToString throws.
    /// </summary>
    private void SiteTreeRenameChildNode(RadTreeNodeEventArgs e)
    {
        RadTreeNode rtn = e.Node;

        if (rtn.DataItem != null)
        {
            string formativeAssessmentTerm = Session["CBGFormativeAssessmentTerminology"].ToString();
            if (rtn.DataItem.ToString() == "Define Formative Assessments")
            {
                rtn.Text = "Define " + formativeAssessmentTerm;
            }
            if (rtn.DataItem.ToString() == "Score Formative Assessments")
            {
                rtn.Text = "Score " + formativeAssessmentTerm;
            }
            if (rtn.DataItem.ToString() == "Formative Assessment Report")
            {
                rtn.Text = formativeAssessmentTerm + " Report";
            }
            if (rtn.DataItem.ToString() == "Score Formative Assessments By Student")
            {
                // The "<br>" tag splits the caption onto two lines in the rendered node.
                rtn.Text = "Score " + formativeAssessmentTerm + "<br> By Student";
            }
        }
    }

    /// <summary>
    /// Removes menu nodes that the building's license or the user's substitute privileges do not
    /// allow, and sets node icons. The license and session flags are read again for every bound
    /// node.
    /// </summary>
    private void SiteTreeRemoveChildNode(RadTreeNodeEventArgs e)
    {
        string sysInfo_AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        bool isStandardsAndBenchmarks = Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks;
        bool isPeriodAttClient = Lic_Specs.CurrentBuildingSpecs().lic_PERIOD_ATT;
        bool sub = false;
        // A positive SubstituteNumber marks a substitute. A missing value converts to 0, which
        // means a regular teacher.
        if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
        {
            sub = true;
        }

        // Convert.ToBoolean on a missing session value gives false, so a substitute without stored
        // flags loses every node gated on these flags.
        bool subcontroller = Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]);       // controller full set of privilages From SysInfo Teachers Table

        bool subsetAttendance = Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]);   // allowed a set of privilages making it possible to teach attendance only for a period of time

        bool zenretixGoogleClassAllowed = Convert.ToBoolean(Session["IsAllowTeacherZENRETIXGoogleClassConnect"]);

        RadTreeNode rtn = e.Node;

        if (rtn.DataItem != null)
        {
            // Every node gets the arrow icons first; Home then overrides them with the home icon
            // and starts expanded.
            rtn.ExpandedImageUrl = "./images/arrowOpen.gif";
            rtn.ImageUrl = "./images/arrow.gif";

            if (rtn.DataItem.ToString() == "Home")
            {
                rtn.ExpandedImageUrl = "./images/home.gif";
                rtn.ImageUrl = "./images/home.gif";
                rtn.Expanded = true;
            }

            // Attendance is removed when the building lacks the period-attendance license or hides
            // the module. For substitutes, it stays only with attendance-subset access.
            if (rtn.DataItem.ToString() == "Classroom Attendance")
            {
                if (!isPeriodAttClient || Lic_Specs.IsHideAttendanceModuleInTeacherSWClient())
                {
                    rtn.Remove();
                }

                if (sub)
                {
                    if (!subsetAttendance)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            // Each module node follows the same pattern: first a license or visibility check, then
            // removal for substitutes without full gradebook access.
            if (rtn.DataItem.ToString() == "Competency-Based Grading")
            {
                if (!Lic_Specs.IsCompetencyGradingClient())
                {
                    rtn.Remove();
                }

                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }
            if (rtn.DataItem.ToString() == "Standards and Benchmarks")
            {
                if (!isStandardsAndBenchmarks)
                {
                    rtn.Remove();
                }

                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Homeroom")
            {
                if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
                {
                    rtn.Remove();
                }

                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Discipline")
            {
                if (Lic_Specs.IsHideDisciplineModuleInTeacherSWClient())
                {
                    rtn.Remove();
                }

                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            // From File onward, most nodes have no license test and are gated only on full
            // substitute access.
            if (rtn.DataItem.ToString() == "File")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                            rtn.Remove();
                        return;
                    }
                }
            }

            // Edit stays for a substitute holding either full gradebook access or the attendance
            // subset.
            if (rtn.DataItem.ToString() == "Edit")
            {
                if (sub)
                {
                    if (!subcontroller && !subsetAttendance)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Scores")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Reports")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Communication")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Resources")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            // The Google Classroom node depends only on the session flag and applies to regular
            // teachers and substitutes alike.
            if (rtn.DataItem.ToString() == "Connect zenretix and Google Classroom")
            {
                if (!zenretixGoogleClassAllowed)
                {
                    rtn.Remove();
                    return;
                }
            }

            if (rtn.DataItem.ToString() == "Midterm Grades")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Course Grades")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Course Weights")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Calculate All Classes")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            // The caption must match exactly, including the "<br>" and six no-break spaces. Any
            // change to the node text must be copied here, or the node stays visible to
            // substitutes.
            if (rtn.DataItem.ToString() == "Edit Assessments for a<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0Course or Grade")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Edit Assessments for a Student")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Edit Assessments Report Card<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0for a Student")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Lesson Plans")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Import Lesson Plans from<br>\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0Previous Year")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Student Sort")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            if (rtn.DataItem.ToString() == "Family App")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
            }

            // Conference scheduler: the substitute check comes first, then removal for buildings
            // without the teacher-conference license.
            if (rtn.DataItem.ToString() == "Teacher Conference Scheduler")
            {
                if (sub)
                {
                    if (!subcontroller)
                    {
                        rtn.Remove();
                        return;
                    }
                }
                if (!Lic_Specs.Is_TeacherConferences_Client())
                {
                    rtn.Remove();
                }
            }
        }
    }

    /// <summary>
    /// Returns to the same-host referrer saved on first load; if none was saved, the click does
    /// nothing.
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
    /// Switches the active building only when that building has been moved up for the current
    /// school-specs year. It then saves the choice in session and in a one-year cookie, and reloads
    /// the page. Otherwise it shows a message and puts the selector back to the session's building.
    /// An unauthenticated request signs out and goes to the logout page.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        string sysInfo_Teacher_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        if (Request.IsAuthenticated)
        {
            lbl_status.Text = "";
            // Dropdown position p maps to building index p + 1, matching how Page_Load filled the
            // list.
            short buildingNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex + 1).lic_Number);
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            bool isUpOccurred = SqlGenericFunctions.HasBuildingMoveUpOccurred(buildingNum, schoolSpecsYear);
            if (isUpOccurred)
            {
                // The cast applies to SelectedIndex before adding 1, so session receives an int.
                // The readers in this class go through Convert, which accepts either type.
                Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex + 1;

                string teacherNum = "";

                FormsIdentity identity = Page.User.Identity as FormsIdentity;
                if (identity != null)
                {
                    // The forms ticket's UserData carries the teacher number, with a "SUB" prefix
                    // for substitutes; for example, "SUB42" becomes "42". If the text does not
                    // parse, TryParse leaves teacherNumber at 0.
                    teacherNum = identity.Ticket.UserData;
                    if (teacherNum.StartsWith("SUB"))
                    {
                        teacherNum = teacherNum.Substring(3);
                    }
                    int teacherNumber;
                    int.TryParse(teacherNum, out teacherNumber);
                    DataTable dx = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * " +
                                                                               "FROM " + sysInfo_Teacher_Buildings + " " +
                                                                               "WHERE BuildingNumber = " + buildingNum.ToString() + " AND TeacherNumber = " + teacherNumber.ToString() + ";");
                    // A teacher with no link to the chosen building is signed out, loses the
                    // session and is sent to the login page.
                    if (dx.Rows.Count == 0)
                    {
                        FormsAuthentication.SignOut();
                        Session.Abandon();
                        FormsAuthentication.RedirectToLoginPage();
                    }

                    HttpCookie cookie = new HttpCookie("Default_Gradebook_Building_cookie");
                    // The cookie stores the 1-based building index that Page_Load reads back on
                    // the next first load.
                    cookie.Value = ((int)ddl_buildings.SelectedIndex + 1).ToString();
                    cookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(cookie);
                    Session["CourseNumberSection"] = "";
                    Response.Redirect(Request.RawUrl);
                }
            }
            else
            {
                // Items were added as text only, so SelectedValue is the building name.
                string buildingName = ddl_buildings.SelectedValue;
                this.lbl_status.Text = buildingName + "</br>This building may not have been moved up.";
                ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]) - 1;
            }
        }
        else
        {
            FormsAuthentication.SignOut();
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }

    /// <summary>
    /// Shows the referral notice when today's discipline entries involve the current teacher's
    /// students. Nothing is shown when the access setting is 3 or the license hides notifications.
    /// With setting 0, entries are limited to those reported by or sent to this teacher by name.
    /// </summary>
    protected void LoadDisciplineReferralsToday()    
    {
        string disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string ign_disciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        string student = SqlTableDefinitions.GetAYearTablename("Students");

        string additionalCriteria1 = "";
        string additionalCriteria2 = "";

        DataTable dtReport = new DataTable();

        // The notice starts hidden; every early exit below leaves it that way.
        ph_notification.Visible = false;

        int deptNum = CheckForDisciplineAccess();

        if (deptNum != 3)
        {
            if (Lic_Specs.IsHideDisciplineReferralNotificationsInTeacherSWClient())
            {
                return;
            }

            DataTable dt = LoadStudents();
            // With no students, no queries run and the notice stays hidden.
            if (dt.Rows.Count > 0)
            {
                // Builds a SQL IN list. Students 101 and 205 give "101, 205, ", and the last two
                // characters are trimmed to "101, 205".
                string list = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string sr = dt.Rows[i]["StuRefNum"].ToString();
                    list += sr + ", ";
                }
                int len = list.Length;
                list = list.Remove(len - 2, 2);

                if (deptNum == 0)
                {
                    // The teacher name goes through StringCleaner before it is placed inside the
                    // quoted SQL literals.
                    string teacherName = Common_thread_safe.StringCleaner(Convert.ToString(Gradebook.GetSessionObj("TeacherName")));
                    additionalCriteria1 = " AND d.ReportingPerson = '" + teacherName + "'";
                    additionalCriteria2 = " AND d.Teacher = '" + teacherName + "'";
                }

                DateTime yesterday = DateTime.Now.AddDays(-1);

                // Comparing DateAndTime against yesterday's 23:59:59 keeps only entries from
                // today.
                string y = yesterday.Date.ToString("yyyy-MM-dd") + " 23:59:59";

                // The first query takes finished referrals from the building's discipline table.
                // The second takes incoming referrals and aliases Teacher as ReportingPerson, so
                // both results share the same three column names.
                DataTable reportIssuedByTeacher = DataAccess.RunSqlQuerywithDataTable("SELECT d.ReportingPerson , " +
                                                                    "DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS DateAndTime , " +
                                                                    "CONCAT(s.FirstName,' ',s.LastName) AS StudentName " +
                                                                    "FROM " + disciplineTable +" d " +
                                                                        "JOIN " + student + " s " +
                                                                            "ON d.StuRefNum = s.StuRefNum " +
                                                                    "WHERE d.StuRefNum IN (" + list + ") AND d.DateAndTime > '" + y + "' AND d.IsFinished = 1 " + additionalCriteria1 + ";");
               
                DataTable reorts_issuedToTeacher = DataAccess.RunSqlQuerywithDataTable("SELECT d.Teacher AS ReportingPerson , " +
                                                                    "DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS DateAndTime , " +
                                                                    "CONCAT(s.FirstName,' ',s.LastName) AS StudentName " +
                                                                    "FROM " + ign_disciplineTable+ " d " +
                                                                        "JOIN " + student + " s " +
                                                                            "ON d.StuRefNum = s.StuRefNum " +
                                                                    "WHERE d.StuRefNum IN (" + list + ") AND d.DateAndTime > '" + y + "' " + additionalCriteria2 + ";");

                // Merging into the empty table adopts the first result's schema; the second's rows
                // then fall into the same columns.
                dtReport.Merge(reportIssuedByTeacher);
                dtReport.Merge(reorts_issuedToTeacher);

                DataView dv = dtReport.DefaultView;
                // The sort runs on DateAndTime as the formatted "hh:mm AM/PM" text, in descending
                // order.
                dv.Sort = "DateAndTime desc";                
                DataTable dt2 = dv.ToTable();

                // The notice and repeater appear only when the merged result has rows.
                if (dt2.Rows.Count > 0)
                {
                    ph_notification.Visible = true;
                    rpt_discipline.DataSource = dt2;
                    rpt_discipline.DataBind();
                }
            }
        }
    }

    /// <summary>
    /// Reads the building's IsAllowTeacherViewAllDiscipline setting. It returns 3 when the admin
    /// table has no row, and 3 makes LoadDisciplineReferralsToday skip the notice. 0 limits it to
    /// the teacher's own entries, and any other value shows all entries for the teacher's students.
    /// </summary>
    protected int CheckForDisciplineAccess()
    {
        string sysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        int isAllowTeacherViewAllDiscipline = 3;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline FROM " + sysInfo_AdminInfo + ";");
        if (dt.Rows.Count != 0)
        {
            isAllowTeacherViewAllDiscipline = Convert.ToInt16(dt.Rows[0]["IsAllowTeacherViewAllDiscipline"]);
        }
        return isAllowTeacherViewAllDiscipline;
    }

    /// <summary>
    /// Returns the StuRefNum values of the current teacher's homeroom students in the current
    /// building. It adds students enrolled in the teacher's course sections and still marked in
    /// class.
    /// </summary>
    protected DataTable LoadStudents()
    {
        string student = SqlTableDefinitions.GetAYearTablename("Students");
        string gradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        bool isViewEMSCourseSections = true;

        int currentTeacherNum = Gradebook.GetCurrentTeacherNum();
        int currTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        bool isIncludeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currentTeacherNum, isViewEMSCourseSections, currTermCode, isIncludeExams, 0);
        // Accepting changes first marks every row Unchanged, so Delete below only flags rows and
        // the loop's indexes stay valid; Delete on an Added row would remove it at once and shift
        // the rows that follow.
        dt.AcceptChanges();

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int tn = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            int a = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);
            // Rows owned by another teacher are dropped when that row's Teacher2GradebookAccess is
            // 1; the current teacher's own rows always stay.
            if (currentTeacherNum != tn)
            {
                if (a == 1)
                {
                    dt.Rows[i].Delete();
                }
            }
        }
        // This second AcceptChanges removes the rows flagged as deleted.
        dt.AcceptChanges();

        string tmpString = "";
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string cn = dt.Rows[i]["CourseNumberSection"].ToString();
                // CourseNumberSection is read as course number, "X", section, "Y", then more text.
                // For "1234X5Y67" this gives course 1234 and section "5". Only the single
                // character after X is taken as the section, and a value without "X" makes
                // Substring throw.
                int ex = cn.IndexOf("X");
                int t1 = ex + 1;
                string cNum = cn.Substring(0, ex);
                int temp = cn.IndexOf("Y");
                string sNum = cn.Substring(t1, 1);
                int tmpLength = cn.Length - (temp + 1);
                string tn = cn.Substring(temp + 1, tmpLength);
                // Each section adds "(...) OR", and the trailing " OR" is cut after the loop. Two
                // sections give "(A) OR(B)".
                tmpString += "(cs.CourseNum = " + cNum + " AND cs.SectionID = " + sNum + ") OR";
            }
            tmpString = tmpString.Remove(tmpString.Length - 3, 3);
        }
        // Homeroom students match on either homeroom column and must be members in the current
        // building's license number.
        string sql = "SELECT DISTINCT s.StuRefNum " +
                           "FROM " + student + " s " +
                            "WHERE (s.Homeroom = " + currentTeacherNum.ToString() + " OR s.Homeroom2 = " + currentTeacherNum.ToString() + ") AND " +
                            "s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ";
        // The section branch is added with UNION only when at least one section condition was
        // built. Otherwise the query returns homeroom students alone.
        if (tmpString.Length > 0)
        {
            sql += "UNION " +
                    "SELECT DISTINCT s.StuRefNum " +
                    "FROM " + student + " s " +
                            "JOIN " + scheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                            "JOIN " + courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                            "LEFT JOIN " + gradesTable + " g ON s.StuRefNum = g.StuRefNum " +
                    "WHERE cs.Teacher = " + currentTeacherNum.ToString() + " AND (" + tmpString + ") " +
                     "AND g.IsStudentStillInClass = 1;";
        }
        else
        {
            sql = sql + ";";
        }
        return DataAccess.RunSqlQuerywithDataTable(sql);
    }
}
