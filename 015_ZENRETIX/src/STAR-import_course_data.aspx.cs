/*
 * Imports course-section data into the building's staff assignment table for the STAR licensed
 * staff submission. On first load the page shows a panel based on whether the user is logged into
 * a district, and sends users without privilege 7 to NotAuth.aspx; the radio list value then picks
 * the warning text, which term codes count and whether old assignments are wiped. The OK button
 * logs a start line, runs ImportStaffAssignments, then logs completion. That import joins licensed
 * staff to their course sections and keeps sections in a wanted term that have students. For each
 * one it gets a grade level, days met and pupil count from helper queries, and queues an INSERT or
 * UPDATE against the existing rows, running the whole batch in one transaction. LoadAssignOLD
 * builds the same kind of rows staff member by staff member, running one statement per section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Schema;

using System.Data;
using System.Data.SqlClient;

using TelmeLio;


/// <summary>
/// Code-behind for the STAR course import page; the protected fields are bound to the page's markup
/// controls by ASP.NET.
/// </summary>
public class STAR_import_course_data : System.Web.UI.Page {
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.PlaceHolder ph_import_options;
    /// <summary>
    /// Its selected value (OCT1, Mar1I or Mar1S) drives the warning labels, the term filter in
    /// UseRecord and whether ImportStaffAssignments deletes all existing assignments first.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.Label lbl_warn1;
    protected System.Web.UI.WebControls.Label lbl_warn2;
    protected System.Web.UI.WebControls.Label lbl_warn3;
    protected System.Web.UI.WebControls.Label lbl_warn4;
    protected System.Web.UI.WebControls.Button bn_ok;
    protected System.Web.UI.WebControls.Label lbl_error;

    protected void Page_Load( object sender, System.EventArgs e ) {
        if ( !Page.IsPostBack ) {
            // Panel visibility is set only on the first request; view state keeps it across
            // postbacks.
            if ( !Lic_Specs.LoggedIntoDistrict() ) {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
            }

            if ( !CurrentUserSettings.GetCurrentUserPriv( 7 ) ) {
                // The one-argument Response.Redirect ends the current response, so the code after
                // it does not run for users without privilege 7.
                System.Web.HttpContext.Current.Response.Redirect( "~/NotAuth.aspx" );
            }

            // The import options are only shown for school years prior to 2022.
            short gotSchoolYearSpecs = Convert.ToInt16( System.Web.HttpContext.Current.Session[ "schoolSpecsYear" ] );
            this.ph_import_options.Visible = gotSchoolYearSpecs < 2022;
        }
        // This runs on every request, postbacks included, so the warning labels always match the
        // current radio selection.
        this.rbl_select_set();
    }
    /// <summary>
    /// Runs when the user confirms the import. The log lines bracket the work, so a start line with
    /// no completion line marks a run that threw.
    /// </summary>
    protected void e_bn_ok( object sender, System.EventArgs e ) {
        int gotOfSchoolYear = Convert.ToInt32( System.Web.HttpContext.Current.Session[ "schoolSpecsYear" ] );
        int gotOfSchoolYear2 = gotOfSchoolYear + 1;
        // Two-digit year title, e.g. 2021 gives "21-22" and 2099 gives "99-00", because each part
        // is taken modulo 100 and zero-padded.
        string gotTitleSchoolYear = string.Format( "{0:00}-{1:00}", ( gotOfSchoolYear % 100 ), ( gotOfSchoolYear2 % 100 ) );
        SqlGenericFunctions.WriteToErrorLogFile( SqlGenericFunctions.BuildWarningLogPath(), "Started importing staff/course assignments for year " + gotTitleSchoolYear + "." );

        ImportStaffAssignments();

        SqlGenericFunctions.WriteToErrorLogFile( SqlGenericFunctions.BuildWarningLogPath(), "Completed importing staff/course assignments for year " + gotTitleSchoolYear + "." );
    }
    /// <summary>
    /// Returns a grade-level code for a course section from the grades of its enrolled member
    /// students in the current building. No rows gives 99. One row gives that grade itself, except
    /// that grade 0 becomes 17. Two or more rows are reduced to a min/max range and mapped to a
    /// code.
    /// </summary>
    protected int GetGradeLevel( int in_crsNum, int in_section ) {
        string bldgGrads = SqlTableDefinitions.GetAYearTablename( "ScheduleGrades" );
        string bldgStudents = SqlTableDefinitions.GetAYearTablename( "Students" );

        // Determine the Grade Level
        string gotOfSchoolYear = ( Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1 ).ToString().PadLeft( 2, '0' );
        gotOfSchoolYear = "20" + gotOfSchoolYear;

        // The WHERE conditions on s drop schedule rows with no matching student, so the LEFT JOIN
        // acts like an inner join. GROUP BY s.Grade yields one row per distinct grade, ordered
        // ascending.
        string sqlST = "SELECT DISTINCT s.Grade , sg.Courses , sg.Sections FROM " + bldgGrads + " sg " +
                        "LEFT JOIN " + bldgStudents + " s ON s.StuRefNum = sg.StuRefNum " +
                        "WHERE sg.Courses = " + in_crsNum.ToString() + " " +
                        "AND sg.Sections = " + in_section.ToString() + " " +
                        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        "AND s.IsMember = 1 " +
                        "GROUP BY s.Grade " +
                        "ORDER BY s.Grade;";
        int gotMinGrade = 0;
        int gotMaxGrade = 0;
        int theGrades = 99;
        DataTable thedataTable = DataAccess.RunSqlQuerywithDataTable( sqlST );
        // Min starts from row 0 and max from row 1. The loop from row 1 then widens both, which
        // also covers results that are not ordered.
        if ( thedataTable.Rows.Count > 1 ) {
            gotMinGrade = Convert.ToInt32( thedataTable.Rows[ 0 ][ "Grade" ] );
            gotMaxGrade = Convert.ToInt32( thedataTable.Rows[ 1 ][ "Grade" ] );
            // find min/max grades
            for ( int x = 1 ; x < thedataTable.Rows.Count ; x++ ) {
                int gotGrade = Convert.ToInt32( thedataTable.Rows[ x ][ "Grade" ] );
                if ( gotGrade < gotMinGrade ) {
                    gotMinGrade = gotGrade;
                }
                if ( gotGrade > gotMaxGrade ) {
                    gotMaxGrade = gotGrade;
                }
            }
            // The ranges are tested in this order, and a span matching several ranges takes the
            // first. Grades 7–8 match 7–9 and give 23, not the wider 7–12 code 19. Grades 10–12
            // give 24, grades 2–3 give 21, and grades 0–5 fall to the final else and give 99.
            if ( gotMinGrade >= 9 && gotMaxGrade <= 12 ) {
                theGrades = 24;
            }
            else if ( gotMinGrade >= 7 && gotMaxGrade <= 9 ) {
                theGrades = 23;
            }
            else if ( gotMinGrade >= 7 && gotMaxGrade <= 12 ) {
                theGrades = 19;
            }
            else if ( gotMinGrade >= 5 && gotMaxGrade <= 9 ) {
                theGrades = 25;
            }
            else if ( gotMinGrade >= 4 && gotMaxGrade <= 6 ) {
                theGrades = 22;
            }
            else if ( gotMinGrade >= 1 && gotMaxGrade <= 3 ) {
                theGrades = 21;
            }
            else if ( gotMinGrade > 0 && gotMaxGrade <= 6 ) {
                theGrades = 18;
            }
            else if ( gotMaxGrade == 0 ) {
                theGrades = 17;
            }
            else {
                theGrades = 99;
            }
        }
        else if ( thedataTable.Rows.Count > 0 ) {
            theGrades = Convert.ToInt32( thedataTable.Rows[ 0 ][ "Grade" ] );
            if ( theGrades == 0 )
                theGrades = 17;
        }
        return theGrades;
    }
    /// <summary>
    /// Counts the days a section meets, i.e. rows for the course and section with IsDayMet = 1. A
    /// section meeting on days 1, 3 and 5 returns 3, which the import stores as PeriodsPerWeek.
    /// </summary>
    protected int GetNumDays( int in_crsNum, int in_sectionID ) {
        string sqlST = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSectionsDays" );
        string theSql = "SELECT CourseNum , SectionID , DayNumber , IsDayMet FROM " + sqlST + " " +
                        "WHERE CourseNum = " + in_crsNum.ToString() + " " +
                        "AND SectionID = " + in_sectionID.ToString() + " " +
                        "AND IsDayMet = 1;";
        DataTable thedataTable = DataAccess.RunSqlQuerywithDataTable( theSql );
        return thedataTable.Rows.Count;
    }
    /// <summary>
    /// Reads SchoolPeriods from the first row of the building's admin table. The course and section
    /// arguments do not enter the query, and an empty table makes the row indexer throw.
    /// </summary>
    protected int GetNumPeriods( int in_crsNum, int in_sectionID ) {
        string sqlST = SqlTableDefinitions.GetYearAndBuildingNumTablename( "SysInfo_AdminInfo" );
        string theSql = "SELECT SchoolPeriods FROM " + sqlST + ";";
        DataTable thedataTable = DataAccess.RunSqlQuerywithDataTable( theSql );
        return Convert.ToInt32( thedataTable.Rows[ 0 ][ "SchoolPeriods" ] );
    }
    /// <summary>
    /// Counts distinct member students of the current building scheduled in the section. GROUP BY
    /// StuRefNum counts a student with several schedule rows once. A result of 0 makes the import
    /// skip the section.
    /// </summary>
    protected int GetNumStudents( int in_crsNum, int in_sectionID ) {
        string bldgStudents = SqlTableDefinitions.GetAYearTablename( "Students" );
        string bldgGrades = SqlTableDefinitions.GetAYearTablename( "ScheduleGrades" );
        string theSql = "SELECT DISTINCT a.StuRefNum , s.Grade FROM " + bldgGrades + " a " +
                        "LEFT JOIN " + bldgStudents + " s ON s.StuRefNum = a.StuRefNum " +
                        "WHERE a.Courses = " + in_crsNum.ToString() + " " +
                        "AND a.Sections = " + in_sectionID.ToString() + " " +
                        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        "AND s.IsMember = 1 " +
                        "GROUP BY a.StuRefNum;";
        DataTable theDataTable = DataAccess.RunSqlQuerywithDataTable( theSql );
        return theDataTable.Rows.Count;
    }
    /// <summary>
    /// Postback handler for the radio list; it just refreshes the warning labels for the new
    /// choice.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged( object sender, System.EventArgs e ) {
        rbl_select_set();
    }
    /// <summary>
    /// Sets the warning label text for the selected import option. A value not matched by any case,
    /// including an empty selection, leaves the labels as they were.
    /// </summary>
    protected void rbl_select_set() {
        String gotSelectedValue = this.rbl_select.SelectedValue;
        switch ( gotSelectedValue ) {
            case "OCT1":
                this.lbl_warn1.Text = "This option will import course data in preparation for the STAR Licensed Staff data submission. ";
                this.lbl_warn2.Text = "Once this data has been imported, further edits may be made by selecting Ralsavio > STAR > Staff Assignments.";
                this.lbl_warn3.Visible = true;
                this.lbl_warn3.Text = " A list of courses will be generated for the appropriate licensed staff members based on Qtr1, Sem1, Tri1 and Hex1 courses sections.";
                this.lbl_warn4.Visible = false;
                break;
            case "Mar1I":
                this.lbl_warn1.Text = "This option will import course data in preparation for the STAR Licensed Staff data submission ";
                this.lbl_warn2.Text = "Once this data has been imported, further edits may be made by selecting Ralsavio > STAR > Staff Assignments.";
                this.lbl_warn3.Visible = true;
                this.lbl_warn3.Text = " A list of courses will be generated for the appropriate licensed staff members based on Qtr3, Sem2, Tri2 and Hex4 courses sections.";
                this.lbl_warn4.Visible = true;
                this.lbl_warn4.Text = " Importing initial course data for the March 1 timeframe will remove all prior records for the October 1 timeframe. If you wish to preserve prior records, please make a backup of your data before continuing this process.";
                break;
            case "Mar1S":
                this.lbl_warn1.Text = "This option will import course data in preparation for the STAR Licensed Staff data submission ";
                this.lbl_warn2.Text = "Once this data has been imported, further edits may be made by selecting Ralsavio > STAR > Staff Assignments.";
                // The subsequent March option hides the term-list message and shows only the note
                // about preserving records.
                this.lbl_warn3.Visible = false;
                this.lbl_warn4.Visible = true;
                this.lbl_warn4.Text = " You may use this option to reimport course data for the March1 timeFrame while preserving pre-existing records. Please note that for the March 1 capture you will need to use the March 1 initial option before you  should use this subsequent option.";
                break;
        }
    }
    /// <summary>
    /// Decides whether a section's term code belongs to the selected import window by comparing the
    /// code as text. Any selection other than the three listed returns true, so nothing is
    /// filtered. For example, term "9" is rejected under OCT1 but accepted under Mar1I or Mar1S,
    /// while "1" and "17" are accepted by every option.
    /// </summary>
    protected bool UseRecord( String theTerm ) {
        bool useThisRecord = true;
        switch ( rbl_select.SelectedValue.ToString() ) {
            // Use Term Code = Qtr 1, Sem 1, Tri 1, Hex 1 Annual, Hex 1
            case "OCT1":
                if ( theTerm != "11" && theTerm != "4" && theTerm != "8" && theTerm != "2" && theTerm != "1" && theTerm != "17" )
                    useThisRecord = false;
                break;

            // Use Term Code = Qtr 3, Sem 2, Tri 2, Hex 4, Annual
            case "Mar1S":
            case "Mar1I":
                if ( theTerm != "14" && theTerm != "6" && theTerm != "9" && theTerm != "3" && theTerm != "1" && theTerm != "17" )
                    useThisRecord = false;
                break;
        }

        return useThisRecord;
    }
    /// <summary>
    /// Builds staff assignment rows from course sections for the selected window. It reads existing
    /// assignments once, keyed by staff record, period, course and section, and then queues an
    /// UPDATE for each section already present and an INSERT with a new RecordNum for each new one.
    /// </summary>
    protected void ImportStaffAssignments() {
        string off = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // District number and type are left-padded, e.g. "12" becomes "0012" and "3" becomes "03",
        // before being written into each inserted row.
        string otd = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft( 4, '0' );
        string ots = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft( 2, '0' );

        // Build BLDG Specific SQL Table Names.
        string bldgCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Courses" );
        string bldgCourseSection = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );
        string bldgStarCodes = SqlTableDefinitions.GetYearAndBuildingNumTablename( "StarCodes" );
        string bldgStaffInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Staff_Licensed" );
        string bldgStaffAssg = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Staff_Assignments" );
        String gotselectedValue = this.rbl_select.SelectedValue;

        // IMPORT only removes records for the first import of the March period.
        string theSq1 = "";
        if ( gotselectedValue.Equals( "Mar1I" ) ) {
            // Remove ALL Records to this point.  We collect all pertinent data again.
            theSq1 = "DELETE FROM " + bldgStaffAssg + " WHERE RecordNum > 0;";
            // This delete runs in its own transaction before the read below, so the read then sees
            // an empty table and numbering restarts at 1. theSq1 still holds the statement, so the
            // final batch runs it once more ahead of the inserts.
            DataAccess.RunNonQueryTransaction( theSq1 );
        }

        // We Start with the pre-existing data to build the Staffing Assignment Data.
        DataTable thedataTable = DataAccess.RunSqlQuerywithDataTable( "SELECT RecordNum , ParentStaffRecNum , DistOfServNum , DistOfServType , GradeLevel , SchoolNumber , AssignCode , TeachingMode , PeriodsPerWeek , PeriodLength , NumberOfPupils , IFNULL(FromCourseNum, 0) AS FromCourseNum , IFNULL(FromPeriodNum, 0) AS FromPeriodNum , IFNULL(FromSectionID, 0) AS FromSectionID FROM " + bldgStaffAssg + " ORDER BY RecordNum;" );
        int gotRecordSequence = 1;
        if ( thedataTable.Rows.Count > 0 ) {
            // Rows are ordered by RecordNum, so the last row holds the highest number. A last
            // RecordNum of 41 makes new records start at 42, and an empty table starts at 1.
            gotRecordSequence = Convert.ToInt32( thedataTable.Rows[ thedataTable.Rows.Count - 1 ][ "RecordNum" ] ) + 1;
        }

        // This is setup to be more efficient.  It collects all of the potentially necessary course data, and then iterates through it, staff by staff.
        // Only sections with a term code and a period other than 255.  We don't want the empty records or spares.
        string theCourseSql = "SELECT cs.CourseNum , cs.SectionID , cs.TermCode , cs.Period , cs.Teacher , cs.Room , cs.Capacity , c.CourseName , st.AssignCode , "
                    + "ls.AutoSequenceID , ls.StaffLastName , ls.StaffFirstName , ls.StaffMiddleName , ls.FileFolderNum , ls.SSN , ls.WeeksWorkedNum , ls.OutOfDistAssg , ls.FullOrPartTime , ls.ZENRETIXTeacher , ls.ZENRETIXTeacherNum  "
                    + "FROM " + bldgStaffInfo + " ls "
                    + " JOIN " + bldgCourseSection + " cs "
                    + " ON ls.ZENRETIXTeacherNum = cs.Teacher "
                    + " LEFT JOIN " + bldgCourses + " c "
                    + " ON cs.CourseNum = c.CourseNum "
                    + " LEFT JOIN " + bldgStarCodes + " st "
                    + " ON st.CourseNum = c.CourseNum "
                    + " WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                    + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                    + " ORDER BY cs.CourseNum, cs.Period;";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable( theCourseSql );
        string theSq2 = "";
        for ( int x = 0 ; x < dt1.Rows.Count ; x++ ) {
            string TermCode = dt1.Rows[ x ][ "TermCode" ].ToString();
            // First determine that the course section is in a term we are interested in.
            int gotCourse = Convert.ToInt32( dt1.Rows[ x ][ "CourseNum" ] );
            int gotSection = Convert.ToInt32( dt1.Rows[ x ][ "SectionID" ] );
            // The student count is fetched before the term test because both conditions below gate
            // the section.
            int theStudents = GetNumStudents( gotCourse, gotSection );
            if ( UseRecord( TermCode ) && theStudents > 0 ) {
                // Get the Grade Level.
                int theGradeLevel = GetGradeLevel( gotCourse, gotSection );
                // Teacher Record Number
                int gotStaffRecord = Convert.ToInt32( dt1.Rows[ x ][ "AutoSequenceID" ] );

                // Period Number
                int gotPeriod = Convert.ToInt32( dt1.Rows[ x ][ "Period" ] );

                // Course AssignCode .... Some are blank .. we will use 000 to notify us to review later.
                int gotAssignCode = 0;
                // A null AssignCode converts to an empty string here, so such sections are written
                // with code 0.
                if ( dt1.Rows[ x ][ "AssignCode" ].ToString().Length > 0 ) {
                    gotAssignCode = Convert.ToInt32( dt1.Rows[ x ][ "AssignCode" ] );
                }

                // We just use a sequential # for this.
                int gotMySeq = gotRecordSequence;
                // Teaching Mode is empty - Room or Remote are not clear enough definition of this parameter.
                int theDays = GetNumDays( gotCourse, gotSection );
                // The match uses the rows read before the loop; statements queued during this run
                // are not added to that table.
                DataRow[] foundRecords = thedataTable.Select( "ParentStaffRecNum = " + gotStaffRecord.ToString() + " AND FromPeriodNum = " + gotPeriod.ToString() + " AND FromCourseNum = " + gotCourse.ToString() + " AND FromSectionID = " + gotSection.ToString() );
                if ( foundRecords.Length == 0 ) {
                    // New or Existing Teacher, and different .. but the same class?
                    theSq2 = theSq2 + "INSERT INTO " + bldgStaffAssg + " (RecordNum, ParentStaffRecNum, DistOfServNum, DistOfServType, GradeLevel, SchoolNumber, AssignCode, TeachingMode, PeriodsPerWeek, PeriodLength, NumberOfPupils, FromCourseNum, FromPeriodNum, FromSectionID)  "
                        + "VALUES (" + gotMySeq.ToString() + ", " + gotStaffRecord.ToString() + ", " + otd + ", " + ots + ", " + theGradeLevel.ToString() + ", " + off + ", " + gotAssignCode.ToString() + ", ' ', " + theDays.ToString() + ", 0, " + theStudents.ToString() + "," + gotCourse.ToString() + "," + gotPeriod.ToString() + "," + gotSection.ToString() + ");";
                    gotRecordSequence++;
                }
                else {
                    // Same class, but now there are more students, or we are dealing with a new section?
                    theSq2 = theSq2 + "UPDATE " + bldgStaffAssg + " SET NumberOfPupils = " + theStudents.ToString() + " , AssignCode = " + gotAssignCode.ToString()
                        + " WHERE FromCourseNum = " + gotCourse.ToString() + " AND FromPeriodNum = " + gotPeriod.ToString() + " AND FromSectionID = " + gotSection.ToString()
                        + " AND ParentStaffRecNum = " + gotStaffRecord.ToString() + ";";
                }
            }   // End of Term.Use
        }   // End of the Course Section For List
        // Add New Records, and update existing.
        if ( !string.IsNullOrEmpty( theSq1 ) || ! string.IsNullOrEmpty( theSq2 ) ) {
            DataAccess.RunNonQueryTransaction( theSq1 + theSq2 );
        }
    }

    /// <summary>
    /// Builds assignment rows by looping over every licensed staff member and querying that
    /// member's sections. It matches existing rows on staff record, period and course only, so
    /// SectionID is neither compared nor stored. Each statement runs in its own transaction.
    /// </summary>
    protected void LoadAssignOLD() {
        string off = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string otd = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft( 4, '0' );
        string ots = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft( 2, '0' );

        // Build BLDG Specific SQL Table Names.
        string bldgCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Courses" );
        string bldgCourseSection = SqlTableDefinitions.GetYearAndBuildingNumTablename( "CourseSections" );
        string bldgStarCodes = SqlTableDefinitions.GetYearAndBuildingNumTablename( "StarCodes" );
        string bldgStaffInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Staff_Licensed" );
        string bldgStaffAssg = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Staff_Assignments" );

        String theSelectedvalue = this.rbl_select.SelectedValue;
        // Remove Old Records ONLY for the March Import Period.   just re-import the data!
        if ( theSelectedvalue.Equals( "Mar1I" ) )
            DataAccess.RunNonQueryTransaction( "DELETE FROM " + bldgStaffAssg + " WHERE RecordNum > 0;" );

        // We Start with the pre-existing data to find the max Number of Records.
        DataTable thedataTable = DataAccess.RunSqlQuerywithDataTable( "SELECT RecordNum , ParentStaffRecNum , DistOfServNum , DistOfServType , GradeLevel , SchoolNumber , AssignCode , TeachingMode , PeriodsPerWeek , PeriodLength , NumberOfPupils , IFNULL(FromCourseNum, 0) AS FromCourseNum , IFNULL(FromPeriodNum, 0) AS FromPeriodNum FROM " + bldgStaffAssg + " ORDER BY RecordNum;" );
        int gotRecordSequence = 1;
        // As in the batch import, the next RecordNum is one past the last existing one, or 1 when
        // the table is empty.
        if ( thedataTable.Rows.Count > 0 ) gotRecordSequence = Convert.ToInt32( thedataTable.Rows[ thedataTable.Rows.Count - 1 ][ "RecordNum" ] ) + 1;

        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable( "SELECT AutoSequenceID , StaffLastName , StaffFirstName , StaffMiddleName , FileFolderNum , SSN , WeeksWorkedNum , OutOfDistAssg , FullOrPartTime , ZENRETIXTeacher , ZENRETIXTeacherNum FROM " + bldgStaffInfo + " ORDER BY AutoSequenceID;" );
        string theSql = "";
        for ( int counter1 = 0 ; counter1 < dt1.Rows.Count ; counter1++ ) {
            // Load sections where teacher = teacherNum .. We already have the staff #.
            string theStaffNum = dt1.Rows[ counter1 ][ "ZENRETIXTeacherNum" ].ToString();
            // The staff number is concatenated into the query unquoted, so it is compared as a
            // number with cs.Teacher.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable( "SELECT cs.CourseNum , cs.SectionID , cs.TermCode , cs.Period , cs.Teacher , cs.Room , cs.Capacity , c.CourseName , st.AssignCode FROM " + bldgCourseSection + " cs LEFT JOIN " + bldgCourses + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + bldgStarCodes + " st ON st.CourseNum = c.CourseNum WHERE cs.Teacher = " + theStaffNum + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 ORDER BY cs.CourseNum, cs.Period;" );

            for ( int cntr2 = 0 ; cntr2 < dt2.Rows.Count ; cntr2++ ) {
                string TermCode = dt2.Rows[ cntr2 ][ "TermCode" ].ToString();
                // First determine that the course section is in a term we are interested in.
                int gotCourse = Convert.ToInt32( dt2.Rows[ cntr2 ][ "CourseNum" ] );
                int gotSection = Convert.ToInt32( dt2.Rows[ cntr2 ][ "SectionID" ] );
                int theStudents = GetNumStudents( gotCourse, gotSection );
                if ( UseRecord( TermCode ) && theStudents > 0 ) {
                    // Get the Grade Level.
                    int theGradeLevel = GetGradeLevel( gotCourse, gotSection );
                    // Teacher Record Number
                    int gotStaffRecord = Convert.ToInt32( dt1.Rows[ counter1 ][ "AutoSequenceID" ] );

                    // Period Number
                    int gotPeriod = Convert.ToInt32( dt2.Rows[ cntr2 ][ "Period" ] );

                    // Course AssignCode .... Some are blank .. we will use 000 to notify us to review later.
                    int gotAssignCode = 0;
                    if ( dt2.Rows[ cntr2 ][ "AssignCode" ].ToString().Length > 0 ) {
                        gotAssignCode = Convert.ToInt32( dt2.Rows[ cntr2 ][ "AssignCode" ] );
                    }

                    // We just use a sequential # for this.
                    int gotMySeq = gotRecordSequence;
                    // Teaching Mode is empty - Room or Remote are not clear enough definition of this parameter.
                    int theDays = GetNumDays( gotCourse, gotSection );

                    // The new row follows the schema of the existing-assignments table, so later
                    // sections in this run can be matched against it in memory.
                    DataRow theRow = thedataTable.NewRow();
                    theRow[ "RecordNum" ] = gotMySeq;
                    theRow[ "ParentStaffRecNum" ] = gotStaffRecord;
                    theRow[ "DistOfServNum" ] = otd;
                    theRow[ "DistOfServType" ] = ots;
                    theRow[ "GradeLevel" ] = theGradeLevel;
                    theRow[ "SchoolNumber" ] = off;
                    theRow[ "AssignCode" ] = gotAssignCode;
                    theRow[ "TeachingMode" ] = " ";
                    theRow[ "PeriodsPerWeek" ] = theDays;
                    theRow[ "PeriodLength" ] = 0;
                    theRow[ "NumberOfPupils" ] = theStudents;
                    theRow[ "FromCourseNum" ] = gotCourse;
                    theRow[ "FromPeriodNum" ] = gotPeriod;
                    // Changed to a check before insert.
                    bool idRowExists = false;
                    // Linear scan of existing and newly added rows for the same staff, period and
                    // course; the first hit decides UPDATE over INSERT.
                    for ( int dexI = 0 ; dexI < thedataTable.Rows.Count ; dexI++ ) {
                        int checkstaff = Convert.ToInt32( thedataTable.Rows[ dexI ][ "ParentStaffRecNum" ] );
                        int checkperiod = Convert.ToInt32( thedataTable.Rows[ dexI ][ "FromPeriodNum" ] );
                        int checkcourse = Convert.ToInt32( thedataTable.Rows[ dexI ][ "FromCourseNum" ] );
                        if ( checkstaff == gotStaffRecord && checkperiod == gotPeriod && checkcourse == gotCourse ) {
                            idRowExists = true;
                            break;
                        }
                    }
                    // Do not Insert same course into the same record twice for row items that exist.  Never Insert without checking.
                    theSql = "";
                    if ( idRowExists ) {
                        theSql = "UPDATE " + bldgStaffAssg + " SET NumberOfPupils = " + theStudents.ToString() + " , AssignCode = " + gotAssignCode.ToString() + " WHERE FromCourseNum = " + gotCourse.ToString() + " AND FromPeriodNum = " + gotPeriod.ToString() + " AND ParentStaffRecNum = " + gotStaffRecord.ToString() + ";";
                    }
                    else {
                        theSql = "INSERT INTO " + bldgStaffAssg + " (RecordNum, ParentStaffRecNum, DistOfServNum, DistOfServType, GradeLevel, SchoolNumber, AssignCode, TeachingMode, PeriodsPerWeek, PeriodLength, NumberOfPupils, FromCourseNum, FromPeriodNum)  "
                            + "VALUES (" + gotMySeq.ToString() + ", " + gotStaffRecord.ToString() + ", " + otd + ", " + ots + ", " + theGradeLevel.ToString() + ", " + off + ", " + gotAssignCode.ToString() + ", ' ', " + theDays.ToString() + ", 0, " + theStudents.ToString() + "," + gotCourse.ToString() + "," + gotPeriod.ToString() + ");";
                        gotRecordSequence++;
                    }
                    DataAccess.RunNonQueryTransaction( theSql );
                    // The row is appended after either statement, so a later section with the same
                    // staff, period and course within this run takes the UPDATE path.
                    thedataTable.Rows.Add( theRow );
                }   // End of Term.Use
            }   // End of the Course Section For List
        }   // End of the Staff List
    }
    /// <summary>
    /// Parameterless constructor used when ASP.NET creates the page; it does nothing itself.
    /// </summary>
    public STAR_import_course_data() {
    }
}
