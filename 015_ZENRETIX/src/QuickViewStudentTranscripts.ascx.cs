/*
 * Shows one student's transcript in a quick view, with the student's reference number taken from
 * session. Page_Load checks that the student exists and whether the user may see grades, then
 * loads student info, a single base-values row, a repeater with one block per transcript year, and
 * the class rank. Each repeater item queries its year's courses for display. It also calls
 * GetCalculationsByYear, which adds that year's credits and grade points to running sum fields, so
 * the blocks show year-to-date cumulative totals. The order matters: the base grid must be bound
 * before the repeater, because the first year reads base values from its text boxes. The student's
 * grade level must also be loaded first, because the calculations use it.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIXClinicalHealth;
using PrireTia;
using TelmeLio;
using VelleLor;
using DorneNia;
using BririVio;
using ZENRETIXSharedResources;
using NorleTroHealth;

/// <summary>
/// User control whose sum fields and firstItemInRepeater flag hold state for one request only. The
/// student reference number, grade level and resident status are kept in ViewState.
/// </summary>
public class controls_QuickViewStudentTranscripts : System.Web.UI.UserControl {
    /// <summary>
    /// Table names fixed in Page_Load. The four transcript table names below are resolved per
    /// building once StudentExists has supplied the building number.
    /// </summary>
    private string staticTermsTable;

    private string staticEducationLocationsTable;

    private string transCoursesTable;

    private string transGradesTable;

    private string transStudentsTable;

    private string transBaseTable;

    /// <summary>
    /// Set only through StudentExists in Page_Load. It stays 0 when the student is not found.
    /// </summary>
    private int db_building_number;

    /// <summary>
    /// SQLSelectA ends in "a.Year = " and SQLSelectB holds the ORDER BY. Each repeater item joins
    /// them around its year value, so SQLSelectBuild must run before the repeater binds.
    /// </summary>
    private string SQLSelectA;

    private string SQLSelectB;

    protected PlaceHolder ph_no_access;

    protected Label lbl_no_access;

    protected PlaceHolder ph_access;

    protected UpdatePanel update_panel_top;

    protected Label lbl_class_rank;

    protected Label lbl_class_rank_data;

    protected GridView gv_base;

    protected UpdatePanel update_panel_transcript;

    protected Repeater rpt_editStudentTranscripts;

    /// <summary>
    /// Stored in ViewState and cast straight to short, so reading it before Page_Load has set it
    /// fails the unboxing cast.
    /// </summary>
    public short sortScheduleByPreference {
        get { return (short) ViewState["sortScheduleByPreference"]; }
        set { ViewState["sortScheduleByPreference"] = value; }
    }

    // for calculations

    private double sum_credits_earned;

    private double sum_credits_att;

    private double sum_gradePoints;

    private double sum_GPA;

    /// <summary>
    /// Count of raised grades across years. It is used only to add the per-grade bonus to the
    /// cumulative GPA for client 1668.
    /// </summary>
    private int sum_numRaisedGrades;


    /// <summary>
    /// Returns an empty string instead of null when nothing has been stored yet.
    /// </summary>
    private string _stuRefNum {
        get {
            var returnval = (string) ViewState["_stuRefNum"];
            return returnval ?? String.Empty;
        }
        set { ViewState["_stuRefNum"] = value; }
    }

    /// <summary>
    /// Unboxed from ViewState without a null check, so LoadStudentInfo must set it before
    /// GetCalculationsByYear reads it.
    /// </summary>
    private short _stuResidentStatus {
        get { return (short) ViewState["_stuResidentStatus"]; }
        set { ViewState["_stuResidentStatus"] = value; }
    }

    private short _stuGradeLevel {
        get { return (short) ViewState["_stuGradeLevel"]; }
        set { ViewState["_stuGradeLevel"] = value; }
    }

    /// <summary>
    /// True until the first repeater year has been calculated. That first year alone also adds the
    /// base values from gv_base to the running sums.
    /// </summary>
    bool firstItemInRepeater = true;


    protected void Page_Load(object sender, EventArgs e) {
        // Sums are reset on every load, postbacks included, because the repeater rebinds and
        // recomputes every year from scratch.
        sum_credits_earned = 0;
        sum_credits_att = 0;
        sum_gradePoints = 0;
        sum_GPA = 0;
        sum_numRaisedGrades = 0;

        staticTermsTable = "Static_Terms";
        staticEducationLocationsTable = "Static_EducationLocations_IA";

        var adminSettings = Common.LoadAdminSettings();
        // Only the first row of the admin settings table is read.
        sortScheduleByPreference = Convert.ToInt16(adminSettings.Rows[0]["SortScheduleByPreference"]);

        _stuRefNum = Session["studentQuickViewRefNum"].ToString();

        // The transcript tables, access checks and loads below run only when the reference number
        // parses as a number and matches exactly one student row.
        if (StudentExists(_stuRefNum, out db_building_number)) {
            transCoursesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_building_number);
            transGradesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_building_number);
            transStudentsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_building_number);
            transBaseTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Base", db_building_number);

            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // Outside district login, a GradesPriv value of 3 swaps the access panel for the
            // no-access panel.
            if (!Lic_Specs.LoggedIntoDistrict()) {
                var userSettings = CurrentUserSettings.GetCurrentUserSettings();

                if (userSettings.GradesPriv == 3) {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
            else {
                // In district login, privileges come from the privs table row whose RecordNum
                // matches the user ID. A user ID of -1 skips the check, so the access panel stays
                // visible.
                var userSettings = (CurrentUserSettings) Session["currUserObject"];

                if (userSettings.UserID != -1) {
                    var privsTableName = "privs";

                    var dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + privsTableName + " WHERE RecordNum = " + userSettings.UserID + ";");

                    if (dt.Rows.Count > 0) {
                        var buildingOffset = 0;

                        var specs = (Lic_Specs_thread_safe.SchoolSpecsData[]) HttpContext.Current.Session["Specs"];
                        var zenretix_building_count = (short) HttpContext.Current.Session["numOfZENRETIX_Buildings"];


                        // Finds the student's building's position in the session licence list by
                        // matching lic_Number to the database building number. If nothing matches,
                        // buildingOffset stays 0 and the first building's column is used.
                        for (short theOffset = 0; theOffset < zenretix_building_count; theOffset++) {
                            if (Convert.ToInt32(specs[theOffset].lic_Number) == db_building_number) {
                                buildingOffset = theOffset;
                                break;
                            }
                        }

                        // Builds the two-digit, one-based building column suffix. For example,
                        // offset 0 gives "01", so the column read is PrivBldg01_Grades.
                        var buildingNum = string.Format("{0:00}", buildingOffset + 1);

                        if (Convert.ToInt32(dt.Rows[0]["PrivBldg" + buildingNum + "_Grades"]) == 3) {
                            ph_access.Visible = false;
                            ph_no_access.Visible = true;
                        }
                    }
                    else {
                        ph_access.Visible = false;
                        ph_no_access.Visible = true; // no record in privs table
                    }
                }
            }

            // These run even when access was denied, because only the panel visibility changes.
            // LoadStudentInfo and LoadBaseGrid must come before LoadRepeater, since the per-year
            // calculation needs the grade level and the base-grid text boxes.
            LoadStudentInfo();
            LoadBaseGrid();
            LoadRepeater(); // editable grade blocks
            GetStudentRanking();
        }

        // Both update panels are refreshed whether or not the student was found.
        update_panel_top.Update();
        update_panel_transcript.Update();
    }



    protected void rpt_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        var rpt = (Repeater) sender;

        // Items are added as they bind and the footer binds last, so a count below 1 at the footer
        // means no years were bound and the no-data label is shown.
        if (rpt.Items.Count < 1) {
            if (e.Item.ItemType == ListItemType.Footer) {
                var lblNoData = (Label) e.Item.FindControl("lbl_no_data");
                lblNoData.Visible = true;
            }
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            // The hidden field holds the year value from theDisplayTable, such as "2023". It is
            // used both in the query and in the calculation.
            string rptSchoolYear = ((HiddenField) e.Item.FindControl("hdnSchoolYear")).Value;

            var gv = (GridView) e.Item.FindControl("gv_transcript_grades");

            var pnlCalc = (Panel) e.Item.FindControl("pnl_calc");

            var pnlYearHeader = (Panel) e.Item.FindControl("pnlYearHeader");

            // Runs the display query for this year alone: SQLSelectA, then the year, then
            // SQLSelectB.
            var dtData = DataAccess.RunSqlQuerywithDataTable(SQLSelectA + rptSchoolYear + SQLSelectB);

            // add asterisk to CourseWeight when CourseWeight is overridden
            foreach (DataRow dr in dtData.Rows) {
                // The weight column is blanked when the course or grade is outside GCR, the
                // student row is not counted for credit, or the weight is zero. Otherwise a
                // positive earned-credit override replaces it with a trailing asterisk, so weight
                // 1.000 with override 0.500 shows "0.500*".
                if (!Convert.ToBoolean(dr["IsCourseInGCR"]) || !Convert.ToBoolean(dr["IsGradeInGCR"]) || !Convert.ToBoolean(dr["IsCredit"]) || Convert.ToDouble(dr["CourseWeight"]) == 0)
                    dr["CourseWeight"] = "";
                else if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                    dr["CourseWeight"] = dr["CreditsEarnedOverride"] + "*";

                // From year 2022 on, the displayed course number is the user-facing course ID
                // instead of the internal number.
                if (Convert.ToInt32(dr["Year"]) >= 2022)
                    dr["CourseNum"] = dr["UserCourseID"];
            }

            // The first grid column is hidden before binding.
            gv.Columns[0].Visible = false;
            gv.DataSource = dtData;
            gv.DataBind();

            int numSigFigs = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());

            string credEarnedYear, credAttYear, gradePtsYear, GPAYear;
            // This call adds the year to the running sum fields. The cumulative labels below
            // therefore include every year bound so far, and they are correct only because the
            // years bind in ascending order.
            GetCalculationsByYear(rptSchoolYear, out credEarnedYear, out credAttYear, out gradePtsYear, out GPAYear, _stuGradeLevel);

            var lblCredsEarnedYear = (Label) e.Item.FindControl("lblCredsEarnedYear");
            lblCredsEarnedYear.Text = credEarnedYear;

            var lblCredsAttYear = (Label) e.Item.FindControl("lblCredsAttYear");
            lblCredsAttYear.Text = credAttYear;

            var lblGradePtsYear = (Label) e.Item.FindControl("lblGradePtsYear");
            lblGradePtsYear.Text = gradePtsYear;

            var GPAYear_label = (Label) e.Item.FindControl("GPAYear");
            GPAYear_label.Text = GPAYear;

            var lblCredsEarnedCum = (Label) e.Item.FindControl("lblCredsEarnedCum");
            lblCredsEarnedCum.Text = sum_credits_earned.ToString("#0.000"); // cumulative running total


            var lblCredsAttCum = (Label) e.Item.FindControl("lblCredsAttCum");
            lblCredsAttCum.Text = sum_credits_att.ToString("#0.000"); // cumulative running total

            var lblGradePtsCum = (Label) e.Item.FindControl("lblGradePtsCum");
            lblGradePtsCum.Text = sum_gradePoints.ToString("#0.000"); // cumulative running total

            var GPACum_label = (Label) e.Item.FindControl("GPACum");
            // Cumulative GPA is shown with the client's configured number of decimal places. For
            // example, 3 places gives "3.257".
            GPACum_label.Text = sum_GPA.ToString("N" + numSigFigs); // cumulative running total

            HideInstitutionProvidingColumns(gv);
        }
    }

    protected void LoadRepeater() {
        // The rank label is cleared here and refilled by GetStudentRanking, which Page_Load calls
        // after this method. If the student is not found in the ranking, it stays empty.
        lbl_class_rank_data.Text = "";

        // Must come before DataBind, since rpt_ItemDataBound uses SQLSelectA and SQLSelectB for
        // every item.
        SQLSelectBuild();

        var dt = new DataTable();
        // Distinct transcript years in ascending order. This sets both the block order and the
        // order in which running totals build up.
        var yearList = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM  " + transStudentsTable + " WHERE StuRefNum=" + _stuRefNum + " ORDER BY Year;");

        var theDisplayTable = new DataTable();
        theDisplayTable.Clear();
        theDisplayTable.Columns.Add("theYear", typeof(string));
        theDisplayTable.Columns.Add("theYearDisplay", typeof(string));

        foreach (DataRow dr in yearList.Rows) {
            var fullYearDisplay = "";
            // Turns the stored year into a span ending in that year. For example, 2023 displays as
            // "2022-2023".
            fullYearDisplay = (Convert.ToInt32(dr["theYear"]) - 1) + "-" + dr["theYear"];
            theDisplayTable.Rows.Add(dr["theYear"].ToString(), fullYearDisplay);
        }

        rpt_editStudentTranscripts.DataSource = theDisplayTable;
        // Binding raises rpt_ItemDataBound once per year row, and once for the footer.
        rpt_editStudentTranscripts.DataBind();

        update_panel_transcript.Update();
    }

    /// <summary>
    /// lblCredsEarnedCum lblCredsAttCum lblGradePtsCum GPACum
    /// </summary>
    protected void GetCalculationsByYear(string tYear, out string credEarnedYear, out string credAttYear, out string gradePtsYear, out string GPAYear, int in_stuGradeLevel) {
        // Loads this year's courses as TranscriptCoursesMath objects. The loop below turns them
        // into earned credits, attempted credits and grade points.
        var arr_Year_Courses = GetTranscriptArrayObject(tYear);

        double totCredYear = 0;
        double totCredAttYear = 0;
        double totGradePointsYear = 0;
        double base_credEarned = 0;
        double base_credAtt = 0;
        double base_gradePoints = 0;

        var numRaisedGrades = 0;


        // Establish running cumulative totals
        if (firstItemInRepeater) {
            // Requires gv_base to hold at least one bound row. LoadBaseGrid guarantees this by
            // binding a zero row when the student has no base record.
            var gvr = gv_base.Rows[0];
            var txtCredEarned = (TextBox) gvr.FindControl("txtCredEarned");
            var txtCredAtt = (TextBox) gvr.FindControl("txtCredAtt");
            var txtGradePts = (TextBox) gvr.FindControl("txtGradePts");

            try {
                // Blank base text boxes count as 0.
                base_credEarned = txtCredEarned.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredEarned.Text.Trim());
                base_credAtt = txtCredAtt.Text.Trim() == "" ? 0 : Convert.ToDouble(txtCredAtt.Text.Trim());
                base_gradePoints = txtGradePts.Text.Trim() == "" ? 0 : Convert.ToDouble(txtGradePts.Text.Trim());
            }
            catch (Exception ex) {
                // On a non-numeric value an alert is shown and calculation goes on. Values parsed
                // before the failing one are kept, and the rest stay 0.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the Base Values. Make sure only numerical values are entered. " + ex.Message + "'); </script>", false);
            }
        }


        var client_ID = Lic_Specs.GetClientNumAsLong();

        var numSigFigs = Lic_Specs.RoundGPAToXPlacesClientSetting(client_ID);

        // Earned credit depends on the three GCR flags, and attempted credit and grade points on
        // the three GPA flags. So a course can count toward one total and not the other.
        foreach (TranscriptCoursesMath course in arr_Year_Courses) {
            var creditEarned = 0.0;
            var creditAtt = 0.0;

            // Earned credit uses a positive override, otherwise the course weight. For example,
            // weight 1.000 with override 0.500 adds 0.500.
            if (course.IsCourseInGCR && course.IsStudentInGCR && course.IsGradeInGCR) {
                if (course.CreditsEarnedOverride > 0)
                    creditEarned = course.CreditsEarnedOverride;
                else
                    creditEarned = course.CourseWeight;

                totCredYear += creditEarned;
            }

            if (course.IsStudentInGPA && course.IsCourseInGPA && course.IsGradeInGPA) {
                // For client 1133, once the student is in grade 9 or higher, courses taken below
                // grade 9 are skipped for GPA. Their earned credit, already added above, still
                // counts.
                if (client_ID == 1133) {
                    // exclude pre-9th
                    if (in_stuGradeLevel < 9 || course.GradeLevel >= 9) { }
                    else continue;
                }

                // For client 1197, students in grade 9 and up count GPA only for courses above
                // grade 8, or grade-8 courses with the listed numbers. These numbers differ for
                // years up to 2021 and from 2022. In C# the literal 038 is the integer 38.
                if (client_ID == 1197)
                if (in_stuGradeLevel >= 9) {
                    if (course.GradeLevel > 8 || // exclude all grades < 8
                        course.GradeLevel == 8 && ((course.Year <= 2021 && (course.CourseNum == 184 || course.CourseNum == 038 || course.CourseNum == 115)) || //these years only
                                                   (course.Year >= 2022 && (course.CourseNum == 1183 || course.CourseNum == 1037 || course.CourseNum == 1114)))
                    ) {
                        
                    }
                    else continue;
                }

                // Attempted credit uses a positive attempted override, otherwise the course
                // weight.
                if (course.CreditsAttemptedOverride > 0)
                    creditAtt = course.CreditsAttemptedOverride;
                else
                    creditAtt = course.CourseWeight;

                totCredAttYear += creditAtt;

                // The year before tYear, reduced to two digits for the special checks. For
                // example, tYear "2023" gives 2022, then 22.
                var thisYearNow = Convert.ToInt32(tYear) - 1;
                // In clients 1928, 2204 and 2474, when their special year check passes, every GPA
                // course uses its raised value. A raised grade is counted only for GCR grades on
                // grading type 1.
                if (client_ID == 1928 && Grades.NeedSpecial1928TransGPAThisYear((int) _stuResidentStatus, thisYearNow % 100)) {
                    if (course.IsGradeInGCR && course.GradingType == 1)
                        numRaisedGrades++;

                    // The grade value is rounded to three places before weighting. For example,
                    // RaisedValue 4.3333 becomes 4.333, and with 1.0 credit adds 4.333 points.
                    totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                }
                else if (client_ID == 2204 && Grades_thread_safe.NeedSpecial2204GPAThisYear(course.GradeLevel, Convert.ToInt32(tYear) - 1)) {
                    if (course.IsGradeInGCR && course.GradingType == 1)
                        numRaisedGrades++;

                    totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                }
                else if (client_ID == 2474 && Grades.NeedSpecial2474TransGPAThisYear((int) _stuResidentStatus, thisYearNow % 100)) {
                    if (course.IsGradeInGCR && course.GradingType == 1)
                        numRaisedGrades++;

                    totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                }
                else {
                    // Client 1668: a grading-type-1 GCR grade uses the raised value when the
                    // student is grandfathered. Otherwise it uses the plain value and counts a
                    // raised grade, which later adds 0.038 per count to the GPA.
                    if (client_ID == 1668) {
                        switch (course.GradingType) {
                            case 1:
                                if (course.IsGradeInGCR) {
                                    if (Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]))) {
                                        totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                    }
                                    else {
                                        numRaisedGrades++;
                                        totGradePointsYear += Math.Round(course.GradeValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                    }
                                }
                                else {
                                    totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                }

                                break;

                            case 2:
                                totGradePointsYear += Math.Round(course.LoweredValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                break;

                            default:
                                totGradePointsYear += Math.Round(course.GradeValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                break;
                        }
                    }
                    else
                        switch (course.GradingType) {
                            case 1:
                                if (course.IsGradeInGCR)
                                    numRaisedGrades++;

                                totGradePointsYear += Math.Round(course.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                break;

                            case 2:
                                totGradePointsYear += Math.Round(course.LoweredValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                break;

                            default:
                                totGradePointsYear += Math.Round(course.GradeValue, 3, MidpointRounding.AwayFromZero) * creditAtt;
                                break;
                        }
                }
            }
        } // end foreach course


        // Year totals are returned as strings with three decimals, such as "6.500".
        credEarnedYear = totCredYear.ToString("#0.000");
        credAttYear = totCredAttYear.ToString("#0.000");
        gradePtsYear = totGradePointsYear.ToString("#0.000");

        // Base values join the running sums only on the first year, and the flag is then cleared
        // so later years add only their own totals.
        if (firstItemInRepeater) {
            sum_credits_earned += totCredYear + base_credEarned;
            sum_credits_att += totCredAttYear + base_credAtt;
            sum_gradePoints += totGradePointsYear + base_gradePoints;

            sum_numRaisedGrades += numRaisedGrades;

            firstItemInRepeater = false;
        }
        else {
            sum_credits_earned += totCredYear;
            sum_credits_att += totCredAttYear;
            sum_gradePoints += totGradePointsYear;

            sum_numRaisedGrades += numRaisedGrades;
        }


        // Year GPA is grade points over attempted credits, rounded to the client's places. For
        // example, 13.0 over 4.0 at 2 places gives "3.25". Zero grade points give "0.00".
        if (totGradePointsYear > 0)
            GPAYear = Math.Round((totGradePointsYear / totCredAttYear), numSigFigs, MidpointRounding.AwayFromZero).ToString("N" + numSigFigs);
        else
            GPAYear = 0.ToString("N" + numSigFigs);

        // For client 1668 the rounded year GPA gets 0.038 per raised grade. For example, 3.25 with
        // 2 raised grades becomes 3.326, shown as "3.33" at 2 places.
        if (client_ID == 1668) {
            double tempGPAyear;
            if (totGradePointsYear > 0)
                tempGPAyear = Math.Round((totGradePointsYear / totCredAttYear), numSigFigs, MidpointRounding.AwayFromZero);
            else
                tempGPAyear = 0;

            tempGPAyear += 0.038 * numRaisedGrades;
            GPAYear = tempGPAyear.ToString("N" + numSigFigs);
        }


        // Cumulative GPA uses the running sums, base values included. It is recomputed after every
        // year, so the value left after the last year is the overall one.
        if (sum_gradePoints > 0)
            sum_GPA = Math.Round(sum_gradePoints / sum_credits_att, numSigFigs, MidpointRounding.AwayFromZero);
        else
            sum_GPA = 0;

        // The bonus uses raised grades counted across transcript years only. Base values add none.
        if (client_ID == 1668)
            sum_GPA += 0.038 * sum_numRaisedGrades;
    }


    protected ArrayList GetTranscriptArrayObject(string year) {
        // Joins each student course row to its grade and course definitions by number and year.
        // Weight is the course weight divided by the divisor, formatted to three places, and
        // missing GCR flags and overrides default to 0.
        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, " + "b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, " + "FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, " + "c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, c.GradingScaleType AS GradingType " + "FROM " + transStudentsTable + " a  " + "LEFT JOIN " + transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year  " + "LEFT JOIN " + transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year  " + "WHERE a.StuRefnum = " + _stuRefNum + " " + "AND a.Year = " + year + " " + "ORDER BY Year");

        var retCourses = new ArrayList();

        for (var iIdx = 0; iIdx < dt.Rows.Count; iIdx++) {
            TranscriptCoursesMath temp = new TranscriptCoursesMath();

            temp.Year = Convert.ToInt32(dt.Rows[iIdx]["Year"]);
            temp.CourseNum = Convert.ToInt32(dt.Rows[iIdx]["CourseNum"]);

            // Left-join misses come back as DBNull, whose ToString is empty, so those fields keep
            // the object's defaults instead of failing conversion.
            if (dt.Rows[iIdx]["Divisor"].ToString() != "") temp.Divisor = Convert.ToInt32(dt.Rows[iIdx]["Divisor"]);

            if (dt.Rows[iIdx]["GradeNumber"].ToString() != "") temp.GradeNumber = Convert.ToInt32(dt.Rows[iIdx]["GradeNumber"]);

            if (dt.Rows[iIdx]["GradingType"].ToString() != "") temp.GradingType = Convert.ToInt32(dt.Rows[iIdx]["GradingType"]);

            if (dt.Rows[iIdx]["IsStudentInGCR"].ToString() != "") temp.IsStudentInGCR = Convert.ToBoolean(dt.Rows[iIdx]["IsStudentInGCR"]);

            if (dt.Rows[iIdx]["IsStudentInGPA"].ToString() != "") temp.IsStudentInGPA = Convert.ToBoolean(dt.Rows[iIdx]["IsStudentInGPA"]);

            if (dt.Rows[iIdx]["IsGradeInGCR"].ToString() != "") temp.IsGradeInGCR = Convert.ToBoolean(dt.Rows[iIdx]["IsGradeInGCR"]);
            if (dt.Rows[iIdx]["IsGradeInGPA"].ToString() != "") temp.IsGradeInGPA = Convert.ToBoolean(dt.Rows[iIdx]["IsGradeInGPA"]);

            if (dt.Rows[iIdx]["IsCourseInGCR"].ToString() != "") temp.IsCourseInGCR = Convert.ToBoolean(dt.Rows[iIdx]["IsCourseInGCR"]);
            if (dt.Rows[iIdx]["IsCourseInGPA"].ToString() != "") temp.IsCourseInGPA = Convert.ToBoolean(dt.Rows[iIdx]["IsCourseInGPA"]);

            // GradeLevel, Year and CourseNum are converted without the empty check, so they must
            // be present on every student course row.
            temp.GradeLevel = Convert.ToInt32(dt.Rows[iIdx]["GradeLevel"]);

            if (dt.Rows[iIdx]["CourseWeight"].ToString() != "") temp.CourseWeight = float.Parse(dt.Rows[iIdx]["CourseWeight"].ToString());

            if (dt.Rows[iIdx]["CreditsAttemptedOverride"].ToString() != "") temp.CreditsAttemptedOverride = float.Parse(dt.Rows[iIdx]["CreditsAttemptedOverride"].ToString());

            if (dt.Rows[iIdx]["CreditsEarnedOverride"].ToString() != "") temp.CreditsEarnedOverride = float.Parse(dt.Rows[iIdx]["CreditsEarnedOverride"].ToString());

            if (dt.Rows[iIdx]["GradeValue"].ToString() != "") temp.GradeValue = float.Parse(dt.Rows[iIdx]["GradeValue"].ToString());
            if (dt.Rows[iIdx]["LoweredValue"].ToString() != "") temp.LoweredValue = float.Parse(dt.Rows[iIdx]["LoweredValue"].ToString());
            if (dt.Rows[iIdx]["RaisedValue"].ToString() != "") temp.RaisedValue = float.Parse(dt.Rows[iIdx]["RaisedValue"].ToString());

            // One object per course row, in query order. GetCalculationsByYear casts each entry
            // back to TranscriptCoursesMath.
            retCourses.Add(temp);
        } //end for

        return retCourses;
    }

    protected void SQLSelectBuild() {
        // Display query for the repeater grids. It adds the short term name and the institution
        // location name to the course, grade and credit columns, and ends on "a.Year = " so the
        // year can be appended.
        SQLSelectA = "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, d.TermCodeDescShort AS Term , c.CourseNum , " + "c.UserCourseID , c.CourseName , IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR , b.GradeName , IFNULL(b.IsGradeInGCR, 0) AS IsGradeInGCR , " + "FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight , " + "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " + "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, " + "a.Comment, a.IsTransferGrade AS IsTransfer , " + "a.InstitutionProviding , s_el.LocationName AS InstitutionDescription , a.IsStudentInGPA as IsGPA , a.IsStudentInGCR As IsCredit  " + "FROM " + transStudentsTable + " a  " + "LEFT JOIN " + transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year  " + "LEFT JOIN " + transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year  " + "LEFT JOIN " + staticTermsTable + " d ON a.TermNumber = d.TermCode  " + "LEFT JOIN " + staticEducationLocationsTable + " s_el ON s_el.LocationCode = a.InstitutionProviding  " + "WHERE a.StuRefnum = " + _stuRefNum + " " + "AND a.Year = ";

        // FIND_IN_SET returns a term's position in this list, so term 11 sorts first and a null
        // term, turned into 0, sorts 19th. A term missing from the list gets 0 and sorts before
        // all listed terms.
        var term = "FIND_IN_SET(IFNULL(a.TermNumber, 0), '11,4,12,8,13,5,2,14,9,6,15,16,7,10,3,1,17,35,0')";

        SQLSelectB = " ORDER BY a.Year, " + term + ", a.CourseNum;";
    }


    protected void LoadStudentInfo() {
        var studentYearTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // ResidentStatus is turned from null into 0 so the short conversion below does not fail.
        var dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , CONCAT(FirstName, ' ', LastName) AS FullName , Grade , DateOfBirth , KindergartenGroup , IsRanked , " + "(CASE WHEN ResidentStatus IS NULL THEN 0 ELSE ResidentStatus END) AS ResidentStatus " + "FROM " + studentYearTablename + " WHERE StuRefNum = " + _stuRefNum + ";");

        // Only the first row is read. StudentExists has already confirmed exactly one row in the
        // same year's student table.
        _stuResidentStatus = Convert.ToInt16(dtStudent.Rows[0]["ResidentStatus"]);
        _stuGradeLevel = Convert.ToInt16(dtStudent.Rows[0]["Grade"]);

        // The class rank labels are shown only for students flagged as ranked. The rank is
        // computed regardless.
        if (Convert.ToBoolean(dtStudent.Rows[0]["IsRanked"])) {
            lbl_class_rank.Visible = true;
            lbl_class_rank_data.Visible = true;
        }
        else {
            lbl_class_rank.Visible = false;
            lbl_class_rank_data.Visible = false;
        }
    }


    protected void LoadBaseGrid() {
        DataTable dtBase = new DataTable();

        // Counting first means a student without a base row gets the zero row instead of an empty
        // grid.
        if (GetBaseTableRowCount() > 0) {
            dtBase = DataAccess.RunSqlQuerywithDataTable("SELECT FORMAT(CreditsEarned, 3) As CreditsEarned , FORMAT(CreditsAttempted, 3) AS CreditsAttempted , " + "FORMAT(GradePoints, 3) AS GradePoints , BaseComment , " + "FORMAT((GradePoints/CreditsAttempted), 3) AS GPA " + "FROM " + transBaseTable + " WHERE StuRefNum = " + _stuRefNum + ";");

            if (dtBase.Rows.Count > 0) {
                // Points and attempted credits are rounded to three places. The SQL GPA is then
                // replaced with one rounded to the client's places. For example, 30 over 10 gives
                // 3.000 at 3 places, and zero attempted gives 0.
                var gradePts = Math.Round(Convert.ToDouble(dtBase.Rows[0]["GradePoints"].ToString()), 3, MidpointRounding.AwayFromZero);
                var credsAtt = Math.Round(Convert.ToDouble(dtBase.Rows[0]["CreditsAttempted"].ToString()), 3, MidpointRounding.AwayFromZero);
                double gpa;
                var numSigFigs = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());

                if (credsAtt > 0)
                    gpa = Math.Round((gradePts / credsAtt), numSigFigs, MidpointRounding.AwayFromZero);
                else
                    gpa = 0;

                dtBase.Rows[0]["GPA"] = gpa.ToString("N" + numSigFigs);
            }
        }
        else {
            // Guarantees gv_base has a row for GetCalculationsByYear to read.
            dtBase = CreateOneRowDataTable();
        }

        gv_base.DataSource = dtBase;
        gv_base.DataBind();
    }

    protected DataTable CreateOneRowDataTable() {
        var numSigFigs = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());

        var theOneRowTable = new DataTable();

        theOneRowTable.Clear();
        theOneRowTable.Columns.Add("CreditsEarned", typeof(string));
        theOneRowTable.Columns.Add("CreditsAttempted", typeof(string));
        theOneRowTable.Columns.Add("GradePoints", typeof(string));
        theOneRowTable.Columns.Add("GPA", typeof(string));
        theOneRowTable.Columns.Add("BaseComment", typeof(string));

        // Four values fill the first four columns, and BaseComment is left at its default.
        theOneRowTable.Rows.Add("0.000", "0.000", "0.000", (0).ToString("N" + numSigFigs));

        return theOneRowTable;
    }


    protected int GetBaseTableRowCount() {
        // Returns how many base rows exist for the student. LoadBaseGrid only tests it for being
        // above zero.
        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + transBaseTable + " WHERE StuRefNum = " + _stuRefNum + ";");

        return dt.Rows.Count;
    }


    protected DataRow GetParentReportCardTerm() {
        var yearTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        // Takes the first row of the building's admin info table, so the table must have at least
        // one row.
        var dr = DataAccess.RunSqlQuerywithDataTable("SELECT IsStudentAttendanceCheck , IsStudentLunchCheck , IsStudentReportCardCheck , IsStudentHighStandardsCheck , " + "IsStudentProgressReportsCheck , IsStudentLessonPlanCheck , IsLunchCheck , IsFeeCheck , " + "IsAttendanceCheck , IsReportCardCheck , IsGPATermCheck , IsGPAYearCheck , IsGPACumulativeCheck , IsParentInfoCheck , " + "IsAllowChangeSubmissionCheck , IsHighStandCheck , IsProgressReportsCheck , IsLessonPlanCheck , LessonPlanLabel , " + "ParentReportCardTerm , LessonPlanLabel , RegChoice , Date_Format(RegFromDate, '%m/%d/%Y') AS RegFromDate , Date_Format(RegToDate, '%m/%d/%Y') AS RegToDate , " + "IsDefaultAbsenceUnexcused , IsDefaultTardyUnexcused , EnableCAEByAdvisor , IsAllowReasonsCAE , " + "Date_Format(AlertCheckDateGrade, '%m/%d/%Y') AS AlertCheckDateGrade , Date_Format(AlertCheckDateAttendance, '%m/%d/%Y') AS AlertCheckDateAttendance , IsTeacherEmailAddress , AlertReplyToEmailAddress " + "FROM " + yearTablename + ";").Rows[0];

        return dr;
    }


    protected void GetStudentRanking() {
        // Grade and building stay 0 unless the student table returns exactly one row for the
        // student.
        var stuGrade = 0;
        short DB_Building_Number = 0; // which db_building is the student in?


        var sqlSGrade = "SELECT Grade, DbBuildingNumber FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " WHERE SturefNum = " + _stuRefNum + ";";

        var dtStuGrade = DataAccess.RunSqlQuerywithDataTable(sqlSGrade);
        if (dtStuGrade.Rows.Count == 1)
            foreach (DataRow dr in dtStuGrade.Rows) {
                stuGrade = Convert.ToInt32(dr["Grade"]);
                DB_Building_Number = Convert.ToInt16(dr["DbBuildingNumber"]);
            }


        var specID = Lic_Specs.GetClientNumAsLong();


        var numSigFigs = Lic_Specs.RoundGPAToXPlacesClientSetting(specID);

        var asOfFallYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        var fullYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        var drParentRCterm = GetParentReportCardTerm();

        // Term preferences are read for the session year plus one, with defaults when unset. For
        // example, with no saved term type the default "1" selects the whole-year path.
        var tType_a = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", "1");
        var snpSem2_a = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
        var snpQtr4_a = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
        var snpTri3_a = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
        var snpHex6_a = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

        var snpSummer = 35;
        var snapshotTerm = snpSummer.ToString();

        var pickedTerm = 0;
        var isComboCalcApplied = false;
        // Term type "1" means whole year (pickedTerm 1). Other types pick that kind's current-term
        // preference. For example, type "4" takes the current quarter, default "4". An unknown
        // type leaves pickedTerm 0, which takes the term-based path below.
        if (!tType_a.Equals("1")) {
            switch (Convert.ToInt32(tType_a)) {
                case 4:
                    pickedTerm = Convert.ToInt32(snpQtr4_a);
                    break;
                case 2:
                    pickedTerm = Convert.ToInt32(snpSem2_a);
                    break;
                case 8:
                    pickedTerm = Convert.ToInt32(snpTri3_a);
                    break;
                case 11:
                    pickedTerm = Convert.ToInt32(snpHex6_a);
                    break;
                case 35:
                    pickedTerm = Convert.ToInt32(snapshotTerm);
                    break;
                default:
                    break;
            }
        }
        else {
            pickedTerm = 1; // whole year
        }


        var stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        var sg1Table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var sg2Table = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        var courseYearAndBuildingNumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", DB_Building_Number);
        var cs1Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", DB_Building_Number);
        var GradingSchemeTable = "static_gradingschemes";

        // establish separate columns to make view ControlToBind happy
        var classRankTable = new DataTable();
        classRankTable.Clear();
        classRankTable.Columns.Add("StuRefNum", typeof(long));
        classRankTable.Columns.Add("StudentName", typeof(string));

        classRankTable.Columns.Add("ClassRank", typeof(string));
        classRankTable.Columns.Add("PercentTile", typeof(string));

        classRankTable.Columns.Add("PrevCreditEarned", typeof(string));
        classRankTable.Columns.Add("TotalCreditEarned", typeof(string));

        classRankTable.Columns.Add("PrevCreditAttempted", typeof(string));
        classRankTable.Columns.Add("TotalCreditAttempted", typeof(string));

        classRankTable.Columns.Add("PrevGradePoints", typeof(string));
        classRankTable.Columns.Add("TotalGradePoints", typeof(string));

        classRankTable.Columns.Add("CumGPA", typeof(string));
        // Numeric copy of the formatted GPA so the ranking can order by number instead of by
        // string.
        classRankTable.Columns.Add("CumGPA_ForOrdering", typeof(double));
        classRankTable.Columns.Add("RankGroup", typeof(int));

        classRankTable.Columns.Add("IsRanked", typeof(bool));

        var numStus = 0;

        // In the whole-year path the rank uses only the stored prior totals from
        // ScheduleGradesOther. No current-year course grades are read.
        if (pickedTerm == 1) {
            // The inner join drops ranked students without a ScheduleGradesOther row, so they
            // never appear in the ranking.
            var studentTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , " + "(CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , " + "(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , " + "sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , " + "sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades  " + "FROM " + stuTable + " s " + "JOIN " + sg2Table + " sgo  " + "ON s.StuRefNum = sgo.StuRefNum " + "WHERE s.Grade = " + stuGrade + "  " + "AND s.IsRanked = 1  " + "AND s.DbBuildingNumber = " + DB_Building_Number + ";");

            numStus = studentTable.Rows.Count;
            for (var iCd = 0; iCd < numStus; iCd++) {
                var studentRefNum = Convert.ToInt64(studentTable.Rows[iCd]["StuRefNum"]);
                var studentName = studentTable.Rows[iCd]["StudentName"].ToString();
                var studentGrade = Convert.ToInt32(studentTable.Rows[iCd]["Grade"]);
                var studentTransported = Convert.ToInt32(studentTable.Rows[iCd]["Transported"]);
                var studentResidentStatus = Convert.ToInt32(studentTable.Rows[iCd]["ResidentStatus"]);

                var prevCreditEarned = Convert.ToDouble(studentTable.Rows[iCd]["PrevCreditEarned"]);
                prevCreditEarned = Math.Round(prevCreditEarned, 3, MidpointRounding.AwayFromZero);
                var prevCreditAttempted = Convert.ToDouble(studentTable.Rows[iCd]["PrevCreditAttempted"]);
                prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);
                var prevGradePoints = Convert.ToDouble(studentTable.Rows[iCd]["PrevGradePoints"]);
                prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);
                var prevNumRaisedGrades = Convert.ToInt32(studentTable.Rows[iCd]["PrevNumRaisedGrades"]);


                // Zero attempted credits leave GPA at 0, and the student is marked unranked
                // further down.
                var cumGPA = 0.0;
                if (prevCreditAttempted != 0)
                    cumGPA = prevGradePoints / prevCreditAttempted;

                // For client 1674, when the session year plus 13 minus the student's grade is at
                // most 2010, raw grade points stand in for GPA. For example, year 2005 and grade 9
                // give 2009, so they are used.
                if (specID == 1674 && fullYear + 13 - studentGrade <= 2010)
                    cumGPA = prevGradePoints;

                // Client 1006 caps the GPA at 4.
                if (specID == 1006 && cumGPA > 4)
                    cumGPA = 4;

                if (specID == 1668)
                    cumGPA += 0.038 * prevNumRaisedGrades;

                var gpaString = "";
                // GPA is rounded and formatted, then parsed back for the ordering column, so
                // ordering sees the same rounded value that is displayed.
                cumGPA = Math.Round(cumGPA, numSigFigs, MidpointRounding.AwayFromZero);
                gpaString = cumGPA.ToString("N" + numSigFigs);


                // With no current-year grades, prior and cumulative values are the same.
                var priorCredEarned = prevCreditEarned.ToString("N3");
                var cumCredEarned = prevCreditEarned.ToString("N3");
                var priorCredAttempted = prevCreditAttempted.ToString("N3");
                var cumCredAttempted = prevCreditAttempted.ToString("N3");
                var priorGradePoints = prevGradePoints.ToString("N3");
                var cumGradePoints = prevGradePoints.ToString("N3");

                var rankGroup = Grades.GetStudentClassRankGroup(studentGrade, specID, asOfFallYear, studentTransported, studentResidentStatus);

                var isRanked = true;
                if (prevCreditAttempted == 0)
                    isRanked = false;


                classRankTable.Rows.Add(studentRefNum, studentName, "", "", priorCredEarned, cumCredEarned, priorCredAttempted, cumCredAttempted, priorGradePoints, cumGradePoints, gpaString, Convert.ToDouble(gpaString), rankGroup, isRanked);
            } // loop thru students
        }
        else {
            var studentTable = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , " + "(CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , " + "(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , " + "sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , " + "sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades  " + "FROM " + stuTable + " s " + "JOIN " + sg2Table + " sgo  " + "ON s.StuRefNum = sgo.StuRefNum " + "WHERE s.Grade = " + stuGrade + "  " + "AND s.IsRanked = 1  " + "AND s.DbBuildingNumber = " + DB_Building_Number + ";");
            // Loads current course grades for every ranked student in the same grade and building.
            // Sections with term code 0 or null, or period 255 or null, are left out. Rows are
            // ordered by student.
            var courseGradeTable = DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , " + "c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsTermExam , c.GradingScale, cs.TermCode , " + "gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , " + "sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , " + "sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , " + "sg.SummerGrade , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " + "FROM " + stuTable + " s JOIN " + sg1Table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cs1Table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " + "JOIN " + courseYearAndBuildingNumTablename + " c ON c.CourseNum = cs.CourseNum " + "JOIN " + GradingSchemeTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID " + "WHERE s.DbBuildingNumber = " + DB_Building_Number + " AND s.Grade = " + stuGrade + " " + "AND s.IsRanked = 1 AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL AND cs.Period <> '255' AND cs.Period IS NOT NULL " + "ORDER BY s.StuRefNum, c.CourseNum;");

            var sysInfoGradeValues = Grades.LoadSysInfoGradeValues(11);

            for (var studentIndex = 0; studentIndex < studentTable.Rows.Count; studentIndex++) {
                var studentRefNum = Convert.ToInt64(studentTable.Rows[studentIndex]["StuRefNum"]);
                var studentName = studentTable.Rows[studentIndex]["StudentName"].ToString();
                var studentGrade = Convert.ToInt32(studentTable.Rows[studentIndex]["Grade"]);
                var studentTransported = Convert.ToInt32(studentTable.Rows[studentIndex]["Transported"]);
                var studentResidentStatus = Convert.ToInt32(studentTable.Rows[studentIndex]["ResidentStatus"]);
                var prevCreditEarned = Convert.ToDouble(studentTable.Rows[studentIndex]["PrevCreditEarned"]);
                prevCreditEarned = Math.Round(prevCreditEarned, 3, MidpointRounding.AwayFromZero);

                var prevCreditAttempted = Convert.ToDouble(studentTable.Rows[studentIndex]["PrevCreditAttempted"]);
                prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);

                var prevGradePoints = Convert.ToDouble(studentTable.Rows[studentIndex]["PrevGradePoints"]);
                prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);

                var prevNumRaisedGrades = Convert.ToInt32(studentTable.Rows[studentIndex]["PrevNumRaisedGrades"]);


                // Narrows the shared course-grade table to one student's rows for the GPA and
                // credit calculations.
                DataView dv = new DataView(courseGradeTable);
                dv.RowFilter = "StuRefNum = " + studentRefNum;
                var courseGrade_FilteredByStuRefNumTable = dv.ToTable();

                var totCredAttempted = 0.0;
                var totGradePoints = 0.0;

                // Returns the cumulative GPA and fills totGradePoints and totCredAttempted by
                // reference. isComboCalcApplied is declared before the loop, so each student
                // starts with whatever value the previous call left.
                var cumGPA = Grades.CalculateYearCumGPA(true, true, courseGrade_FilteredByStuRefNumTable, sysInfoGradeValues, studentGrade, pickedTerm, specID, fullYear, studentResidentStatus, prevGradePoints, prevCreditAttempted, prevNumRaisedGrades, ref isComboCalcApplied, ref totGradePoints, ref totCredAttempted);
                var cumGPAString = "";
                cumGPA = Math.Round(cumGPA, numSigFigs, MidpointRounding.AwayFromZero);
                cumGPAString = cumGPA.ToString("N" + numSigFigs);


                var cumCredEarned = Grades.CalculateCumCredit(courseGrade_FilteredByStuRefNumTable, sysInfoGradeValues, studentGrade, pickedTerm, prevCreditEarned);
                var strPriorCredEarned = prevCreditEarned.ToString("N3");
                var cumCredEarnedString = cumCredEarned.ToString("N3");

                var strPriorCredAttempted = prevCreditAttempted.ToString("N3");
                var strCumCredAttempted = totCredAttempted.ToString("N3");
                var strPriorGradePoints = prevGradePoints.ToString("N3");
                var strCumGradePoints = totGradePoints.ToString("N3");

                var rankGroup = Grades.GetStudentClassRankGroup(studentGrade, specID, asOfFallYear, studentTransported, studentResidentStatus);
                var isRanked = true;
                // A student is unranked when no credits were attempted or when the combo
                // calculation flag is set.
                if (totCredAttempted == 0 || isComboCalcApplied) isRanked = false;


                classRankTable.Rows.Add(studentRefNum, studentName, "", "", strPriorCredEarned, cumCredEarnedString, strPriorCredAttempted, strCumCredAttempted, strPriorGradePoints, strCumGradePoints, cumGPAString, Convert.ToDouble(cumGPAString), rankGroup, isRanked);
            }
        }

        // The ranked table is searched for this student by comparing reference numbers as strings.
        // The label stays empty when there is no match.
        foreach (DataRow dr in Grades.CalculateClassRankSingleGrade(classRankTable).Rows)
            if (_stuRefNum == dr["StuRefNum"].ToString()) {
                lbl_class_rank_data.Text = "<span style='Color:blue'>" + dr["ClassRank"] + "</span>" + "  &nbsp;&nbsp;&nbsp; " + "Percentile: <span style='Color:blue'>" + dr["PercentTile"] + "</span>";
                break;
            }

        update_panel_top.Update();
    }

    protected void HideInstitutionProvidingColumns(GridView gv) {
        // Outside the state code "IA", the institution and location columns are hidden by their
        // header text.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
            for (var iCol = 0; iCol < gv.Columns.Count; iCol++) {
                if (gv.Columns[iCol].HeaderText.Equals("Institution Provide"))
                    gv.Columns[iCol].Visible = false;

                if (gv.Columns[iCol].HeaderText.Equals("Location"))
                    gv.Columns[iCol].Visible = false;
            }
    }


    private bool StudentExists(string stuRefNum, out int db_building_number) {
        // The building number is 0 on every false return.
        db_building_number = 0;

        // Rejects a reference number that does not parse as a long before it is placed into the
        // query.
        if (!long.TryParse(stuRefNum, out _))
            return false;

        var studentYearTablename = SqlTableDefinitions.GetAYearTablename("Students");

        var dt = DataAccess.RunSqlQuerywithDataTable("SELECT DbBuildingNumber FROM " + studentYearTablename + " WHERE StuRefNum = " + stuRefNum + ";");


        // Zero or several matching rows both count as not found.
        if (dt.Rows.Count == 1) {
            db_building_number = Convert.ToInt32(dt.Rows[0]["DbBuildingNumber"]);
            return true;
        }

        return false;
    }
}
