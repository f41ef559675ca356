/*
 * Builds the choice tables for a course's sections and for its section locks, each starting with a
 * placeholder row whose value is "0" and text is "-". LoadCourseSections reads the course's
 * sections with teacher, room and term names, counts enrolled students per section and looks up
 * meeting days. It then composes a short and a long label from the course term type and the
 * section term code. FetchCourseSectionsLock calls LoadSectionLocks, which adds one "Any" entry
 * per distinct term code the course's sections use, and maps its rows to CourseSectionsLock
 * objects. Table names come from SqlTableDefinitions, so both loaders read the tables it picks for
 * the current year and building.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    //*****************
    #region RESOURCES
    //*****************
    public class CourseSections
    {
        /// <summary>
        /// Returns one row per section of course_number after the placeholder row. SectionID is the
        /// value, SectionText and SectionTextLong are labels, and CourseTermType and
        /// SectionTermCode travel along for lock matching. Three queries feed it: the section list,
        /// the meeting days and the per-section enrollment counts. Rows keep the query's order.
        /// </summary>
        protected DataTable LoadCourseSections(int course_number)
        {
            string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            // Teachers, grades and students are resolved by year only, while courses, sections and
            // rooms are resolved by year and building, so the building filter for students is
            // applied in the count query instead.
            string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
            // The term and term-type lookup tables are used under fixed names, not year or
            // building names.
            string tablename_terms = "Static_Terms";
            string tablename_termtypes = "Static_TermTypes";
            string tablename_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
            // The license building number limits the enrollment count to students of this
            // building. Convert.ToInt16 throws OverflowException for a value outside -32768 to
            // 32767.
            int bldg_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            //FIRST DATATABLE
            DataTable myTable = new DataTable();
            DataRow myRow;

            DataColumn myColumn = new DataColumn();
            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "SectionID";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "SectionText";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "SectionTextLong";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "CourseTermType";
            myTable.Columns.Add(myColumn);

            //FOR USE WITH LOCKING ATTACHED SIDE TO SECTIONS FOR STUDENT SCHEDULING PURPOSES
            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "SectionTermCode";
            myTable.Columns.Add(myColumn);

            // The placeholder row is added before any section row, so it is always first and
            // carries SectionID "0" and zero codes.
            myRow = myTable.NewRow();
            myRow["SectionID"] = "0";
            myRow["SectionText"] = "-";
            myRow["SectionTextLong"] = "-";
            myRow["CourseTermType"] = 0;
            myRow["SectionTermCode"] = 0;
            myTable.Rows.Add(myRow);

            // The inner join keeps only sections that have a matching course row. The left joins
            // keep a section even when its teacher, room or term rows are absent. Teacher or room
            // number 0 is shown as '-', and a missing term or term-type name falls back to '-'.
            // Sorting by term code, then period, then teacher name fixes the order of the output
            // rows.
            DataTable dt_sections = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cs.SectionID , cs.Capacity , c.CourseTermType , c.CourseNum , cs.Period , cs.TermCode , IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort , IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc , (CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher , (CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END) AS Room FROM " + tablename_courses + " c JOIN " + tablename_coursesections + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + tablename_teachers + " xt ON cs.Teacher = xt.TeacherNumber LEFT JOIN " + tablename_rooms + " xr ON cs.Room = xr.RoomNumber LEFT JOIN " + tablename_terms + " x1 ON cs.TermCode = x1.TermCode LEFT JOIN " + tablename_termtypes + " x2 ON c.CourseTermType = x2.TermTypeID WHERE c.CourseNum = " + course_number.ToString() + " ORDER BY cs.TermCode ASC, cs.Period ASC, xt.Teacher ASC;");

            // Meeting days for every section of the course are loaded once here. The loop below
            // then picks each section's days out of this table instead of querying per section.
            DataTable dt_sectionmeetingdays = ElsaVo.Courses.InMem_InitDaysMetForACourseSection(course_number);

            // Counts distinct students per section from the grades table, limited to this building
            // and to students with IsMember above zero. DISTINCT makes a student with several
            // grade rows in one section count once. Sections with nobody enrolled produce no row
            // at all.
            DataTable dt_cs_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount FROM " + tablename_grades + " sg JOIN " + tablename_students + " s ON sg.StuRefNum = s.StuRefNum WHERE s.DbBuildingNumber = " + bldg_num.ToString() + " AND s.IsMember > 0 AND sg.Courses = " + course_number.ToString() + " GROUP BY sg.Sections;");

            //ADD THE NEW COURSE SECTIONS TO THE TEMP TABLE
            //COUNT THE NUMBER OF ROWS IN THE DATATABLE
            for (int sloop = 0; sloop < dt_sections.Rows.Count; sloop++)
            {
                int cs_sectionid = Convert.ToInt32(dt_sections.Rows[sloop]["SectionID"]);
                int cs_coursetermtype = Convert.ToInt32(dt_sections.Rows[sloop]["CourseTermType"]);
                int cs_sectiontermcode = 0; //SHOULD ONLY BE = 2,3,4.5,6,7,8,9 IF ATTACHED
                int cs_capacity = Convert.ToInt32(dt_sections.Rows[sloop]["Capacity"]);
                // A null TermCode becomes 0. Code 0 matches no inner case below, so such a row
                // gets labels only when its course term type is 35.
                if (Convert.IsDBNull(dt_sections.Rows[sloop]["TermCode"]))
                {
                    cs_sectiontermcode = 0;
                }
                else
                {
                    cs_sectiontermcode = Convert.ToInt32(dt_sections.Rows[sloop]["TermCode"]);
                }
                // Convert.ToString turns a DBNull period into an empty string, so both null and
                // blank periods display as '-'.
                string cs_period = Convert.ToString(dt_sections.Rows[sloop]["Period"]);
                if (cs_period == "")
                {
                    cs_period = "-";
                }
                // Teacher and room already read '-' for number 0. A nonzero number with no
                // matching lookup row comes back null and becomes an empty string here.
                string cs_teacherid = Convert.ToString(dt_sections.Rows[sloop]["Teacher"]);
                string cs_roomid = Convert.ToString(dt_sections.Rows[sloop]["Room"]);

                // Filters the count table by section number, for example "Sections=5". No match
                // means nobody is enrolled, and the count stays 0.
                DataRow[] cs_students = dt_cs_students.Select("Sections=" + cs_sectionid.ToString());
                int student_count = 0;
                if (cs_students.Length > 0)
                {
                    // The GROUP BY yields at most one row per section, so only the first match is
                    // read.
                    student_count = Convert.ToInt32(cs_students[0]["StuCount"].ToString());
                }

                // Finds this section's meeting days in the table loaded once above.
                string cs_meetingdays = ElsaVo.Courses.InMem_GetDaysMetForACourseSection(dt_sectionmeetingdays, course_number, cs_sectionid);

                string section_text = "";
                // A capacity of 0 shows only the enrolled count. Otherwise the count and the
                // capacity are both shown. For example, period 3, days MWF, teacher X, room 101,
                // with 12 enrolled and capacity 25, gives "3 MWF X 101 (Enrolled: 12/25)". With
                // capacity 0 it gives "3 MWF X 101 (Enrolled: 12)".
                if (cs_capacity == 0)
                {
                    section_text = cs_period + " " + cs_meetingdays + " " + cs_teacherid + " " + cs_roomid + " (Enrolled: " + student_count.ToString() + ")";
                }
                else
                {
                    section_text = cs_period + " " + cs_meetingdays + " " + cs_teacherid + " " + cs_roomid + " (Enrolled: " + student_count.ToString() + "/" + cs_capacity.ToString() + ")";
                }

                myRow = myTable.NewRow();
                myRow["SectionID"] = cs_sectionid.ToString();
                myRow["CourseTermType"] = cs_coursetermtype;
                myRow["SectionTermCode"] = cs_sectiontermcode;
                // The course term type selects a family of labels, and the section term code
                // selects the prefix within it. For example, type 2 with code 3 gives "S2 3 MWF
                // ..." and "Sem 2 Per 3 MWF ...". A pair not listed, such as type 2 with code 4 or
                // a type other than 1, 2, 4, 8, 11, 17 or 35, leaves both label columns null. The
                // row is still added with its id and codes.
                switch (cs_coursetermtype)
                {
                    // Types 1 and 17 accept every code from 1 to 17. Their long labels all begin
                    // with "Yr", and codes 1 and 17 produce the same text.
                    case 1:
                    case 17:
                        switch (cs_sectiontermcode)
                        {
                            case 1:
                                myRow["SectionText"] = "Yr " + section_text;
                                myRow["SectionTextLong"] = "Yr Per " + section_text;
                                break;

                            case 2:
                                myRow["SectionText"] = "S1 " + section_text;
                                myRow["SectionTextLong"] = "Yr Sem 1 Per " + section_text;
                                break;

                            case 3:
                                myRow["SectionText"] = "S2 " + section_text;
                                myRow["SectionTextLong"] = "Yr Sem 2 Per " + section_text;
                                break;

                            case 4:
                                myRow["SectionText"] = "Q1 " + section_text;
                                myRow["SectionTextLong"] = "Yr Qtr 1 Per " + section_text;
                                break;

                            case 5:
                                myRow["SectionText"] = "Q2 " + section_text;
                                myRow["SectionTextLong"] = "Yr Qtr 2 Per " + section_text;
                                break;

                            case 6:
                                myRow["SectionText"] = "Q3 " + section_text;
                                myRow["SectionTextLong"] = "Yr Qtr 3 Per " + section_text;
                                break;

                            case 7:
                                myRow["SectionText"] = "Q4 " + section_text;
                                myRow["SectionTextLong"] = "Yr Qtr 4 Per " + section_text;
                                break;

                            case 8:
                                myRow["SectionText"] = "T1 " + section_text;
                                myRow["SectionTextLong"] = "Yr Tri 1 Per " + section_text;
                                break;

                            case 9:
                                myRow["SectionText"] = "T2 " + section_text;
                                myRow["SectionTextLong"] = "Yr Tri 2 Per " + section_text;
                                break;

                            case 10:
                                myRow["SectionText"] = "T3 " + section_text;
                                myRow["SectionTextLong"] = "Yr Tri 3 Per " + section_text;
                                break;

                            case 11:
                                myRow["SectionText"] = "H1 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 1 Per " + section_text;
                                break;

                            case 12:
                                myRow["SectionText"] = "H2 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 2 Per " + section_text;
                                break;

                            case 13:
                                myRow["SectionText"] = "H3 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 3 Per " + section_text;
                                break;

                            case 14:
                                myRow["SectionText"] = "H4 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 4 Per " + section_text;
                                break;

                            case 15:
                                myRow["SectionText"] = "H5 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 5 Per " + section_text;
                                break;

                            case 16:
                                myRow["SectionText"] = "H6 " + section_text;
                                myRow["SectionTextLong"] = "Yr Hex 6 Per " + section_text;
                                break;

                            case 17:
                                myRow["SectionText"] = "Yr " + section_text;
                                myRow["SectionTextLong"] = "Yr Per " + section_text;
                                break;
                        }
                        break;

                    // Type 2 labels only codes 2 and 3.
                    case 2:
                        switch (cs_sectiontermcode)
                        {
                            case 2:
                                myRow["SectionText"] = "S1 " + section_text;
                                myRow["SectionTextLong"] = "Sem 1 Per " + section_text;
                                break;

                            case 3:
                                myRow["SectionText"] = "S2 " + section_text;
                                myRow["SectionTextLong"] = "Sem 2 Per " + section_text;
                                break;
                        }
                        break;

                    // Type 4 labels only codes 4 to 7.
                    case 4:
                        switch (cs_sectiontermcode)
                        {
                            case 4:
                                myRow["SectionText"] = "Q1 " + section_text;
                                myRow["SectionTextLong"] = "Qtr 1 Per " + section_text;
                                break;

                            case 5:
                                myRow["SectionText"] = "Q2 " + section_text;
                                myRow["SectionTextLong"] = "Q2 " + section_text;
                                myRow["SectionTextLong"] = "Qtr 2 Per " + section_text;
                                break;

                            case 6:
                                myRow["SectionText"] = "Q3 " + section_text;
                                myRow["SectionTextLong"] = "Qtr 3 Per " + section_text;
                                break;

                            case 7:
                                myRow["SectionText"] = "Q4 " + section_text;
                                myRow["SectionTextLong"] = "Qtr 4 Per " + section_text;
                                break;
                        }
                        break;

                    // Type 8 labels only codes 8 to 10.
                    case 8:
                        switch (cs_sectiontermcode)
                        {
                            case 8:
                                myRow["SectionText"] = "T1 " + section_text;
                                myRow["SectionTextLong"] = "Tri 1 Per " + section_text;
                                break;

                            case 9:
                                myRow["SectionText"] = "T2 " + section_text;
                                myRow["SectionTextLong"] = "Tri 2 Per " + section_text;
                                break;

                            case 10:
                                myRow["SectionText"] = "T3 " + section_text;
                                myRow["SectionTextLong"] = "Tri 3 Per " + section_text;
                                break;
                        }
                        break;

                    // Type 11 labels only codes 11 to 16.
                    case 11:
                        switch (cs_sectiontermcode)
                        {
                            case 11:
                                myRow["SectionText"] = "H1 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 1 Per " + section_text;
                                break;

                            case 12:
                                myRow["SectionText"] = "H2 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 2 Per " + section_text;
                                break;

                            case 13:
                                myRow["SectionText"] = "H3 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 3 Per " + section_text;
                                break;

                            case 14:
                                myRow["SectionText"] = "H4 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 4 Per " + section_text;
                                break;

                            case 15:
                                myRow["SectionText"] = "H5 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 5 Per " + section_text;
                                break;

                            case 16:
                                myRow["SectionText"] = "H6 " + section_text; //PERIOD , ROOM , TEACHER IF BLANK IS TERMCODE DISCONTINUE
                                myRow["SectionTextLong"] = "Hex 6 Per " + section_text;
                                break;
                        }
                        break;

                    // Type 35 labels every section "Smr" whatever its term code, including code 0
                    // from a null TermCode.
                    case 35:
                        myRow["SectionText"] = "Smr " + section_text;
                        myRow["SectionTextLong"] = "Summer Per " + section_text;
                        break;
                }
                // Every section row is added, whether or not a case above set its labels.
                myTable.Rows.Add(myRow);
            }// END OF COURSES ROWS LOOP

            return myTable;
        }
    }

    /// <summary>
    /// Serves both as a list item, holding a lock value and its display text, and as the loader
    /// that produces those items.
    /// </summary>
    public class CourseSectionsLock
    {
        //OBJECT PROPERTIES
        public int Id { get; set; }

        /// <summary>
        /// Display text copied from the SectionLockText column.
        /// </summary>
        public string SeactionText { get; set; }

        /// <summary>
        /// Returns an empty list for an id of 0 or below, without even the placeholder. For a
        /// positive id it returns the placeholder followed by the "Any" entries. It passes section
        /// "0", so the "Lock Section" entry is never part of this list.
        /// </summary>
        public List<CourseSectionsLock> FetchCourseSectionsLock(int id)
        {
            List<CourseSectionsLock> myCourseSections = new List<CourseSectionsLock>();

            if (id > 0)
            {
                // Each table row becomes one object. The lock values run from 0 to 99, which fits
                // the Convert.ToInt16 conversion into Id.
                myCourseSections = LoadSectionLocks((int)id, "0").Rows.Cast<DataRow>().Select(row =>
                    new CourseSectionsLock
                    {
                        Id = Convert.ToInt16(row["SectionLockValue"].ToString()),
                        SeactionText = row["SectionLockText"].ToString()
                    }).ToList();
            }

            return myCourseSections;
        }

        /// <summary>
        /// Returns the placeholder row, then one entry per distinct term code found among the
        /// course's sections, then an optional "Lock Section" entry. sectionNumber must not be
        /// null, because CompareTo is called on it.
        /// </summary>
        protected DataTable LoadSectionLocks(int courseNumber, string sectionNumber)
        {
            //LOCK TYPE NUMBERS SHOULD MATCH THE DROPDOWN VALUES
            DataTable myTable = new DataTable();
            DataRow myRow;

            DataColumn myColumn = new DataColumn();
            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "SectionLockValue";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "SectionLockText";
            myTable.Columns.Add(myColumn);

            // The placeholder is always the first row, with value "0", matching the "0"
            // placeholder of the section table.
            myRow = myTable.NewRow();
            myRow["SectionLockValue"] = "0";
            myRow["SectionLockText"] = "-";
            myTable.Rows.Add(myRow);

            //RUN QURY TO GET THE COURSE SECTION LOCKS AVAILABLE FOR THIS COURSE
            string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // GROUP BY makes each term code appear once, for example three sections in codes 2, 2
            // and 3 yield rows 2 and 3. The rows come back in ascending order, so the entries
            // below follow that order.
            DataTable distinctsectionlocks = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + tablename_coursesections + " WHERE CourseNum = " + courseNumber.ToString() + " GROUP BY TermCode ORDER BY TermCode ASC;");

            string termcodevalue = "";
            for (int termcodeloop = 0; termcodeloop < distinctsectionlocks.Rows.Count; termcodeloop++)
            {
                // A null TermCode group reads as an empty string and is skipped by the check
                // below.
                termcodevalue = distinctsectionlocks.Rows[termcodeloop]["TermCode"].ToString();
                if (termcodevalue != "")
                {
                    // Each value becomes an entry whose value equals the term code. Codes 1 and 17
                    // are both labeled "Any Yr" but keep different values. A code with no case
                    // here, such as 18, adds nothing.
                    switch (termcodevalue)
                    {
                        case "1":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "1";
                            myRow["SectionLockText"] = "Any Yr";
                            myTable.Rows.Add(myRow);
                            break;

                        case "2":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "2";
                            myRow["SectionLockText"] = "Any S1";
                            myTable.Rows.Add(myRow);
                            break;

                        case "3":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "3";
                            myRow["SectionLockText"] = "Any S2";
                            myTable.Rows.Add(myRow);
                            break;

                        case "4":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "4";
                            myRow["SectionLockText"] = "Any Q1";
                            myTable.Rows.Add(myRow);
                            break;

                        case "5":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "5";
                            myRow["SectionLockText"] = "Any Q2";
                            myTable.Rows.Add(myRow);
                            break;

                        case "6":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "6";
                            myRow["SectionLockText"] = "Any Q3";
                            myTable.Rows.Add(myRow);
                            break;

                        case "7":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "7";
                            myRow["SectionLockText"] = "Any Q4";
                            myTable.Rows.Add(myRow);
                            break;

                        case "8":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "8";
                            myRow["SectionLockText"] = "Any T1";
                            myTable.Rows.Add(myRow);
                            break;

                        case "9":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "9";
                            myRow["SectionLockText"] = "Any T2";
                            myTable.Rows.Add(myRow);
                            break;

                        case "10":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "10";
                            myRow["SectionLockText"] = "Any T3";
                            myTable.Rows.Add(myRow);
                            break;

                        case "11":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "11";
                            myRow["SectionLockText"] = "Any H1";
                            myTable.Rows.Add(myRow);
                            break;

                        case "12":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "12";
                            myRow["SectionLockText"] = "Any H2";
                            myTable.Rows.Add(myRow);
                            break;

                        case "13":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "13";
                            myRow["SectionLockText"] = "Any H3";
                            myTable.Rows.Add(myRow);
                            break;

                        case "14":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "14";
                            myRow["SectionLockText"] = "Any H4";
                            myTable.Rows.Add(myRow);
                            break;

                        case "15":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "15";
                            myRow["SectionLockText"] = "Any H5";
                            myTable.Rows.Add(myRow);
                            break;

                        case "16":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "16";
                            myRow["SectionLockText"] = "Any H6";
                            myTable.Rows.Add(myRow);
                            break;

                        case "17":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "17";
                            myRow["SectionLockText"] = "Any Yr";
                            myTable.Rows.Add(myRow);
                            break;

                        case "35":
                            myRow = myTable.NewRow();
                            myRow["SectionLockValue"] = "35";
                            myRow["SectionLockText"] = "Any Smr";
                            myTable.Rows.Add(myRow);
                            break;
                    }
                }
            }

            // Any section number other than "0", such as "5", appends value 99 with text "Lock
            // Section" after all the term-code entries.
            if (sectionNumber.CompareTo("0") != 0)
            {
                myRow = myTable.NewRow();
                myRow["SectionLockValue"] = "99";
                myRow["SectionLockText"] = "Lock Section";
                myTable.Rows.Add(myRow);
            }

            return myTable;
        }
    }
    #endregion
}
