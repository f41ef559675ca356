/*
 * Builds a CTE concentrator report. The user picks students by ID range, by a hand-picked list, by
 * grade range or by homeroom range. A search then lists each student with the career pathways
 * found in their transcript courses and program history. GetDataSets first loads the matching
 * course and program rows into page fields and merges their student/pathway pairs into one pathway
 * table. LoadMasterRepeater then queries the students, drops those with no course or program row,
 * and binds the master repeater, whose nested repeaters filter the loaded tables through the
 * _stuRefNum and _careerPathwayTypeId fields set during binding. Page fields are rebuilt on every
 * request, so the data load and the binding have to happen in the same postback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using GalmeNia;
using TelmeLio;
using NorleTro;

public partial class cte_concentrators : System.Web.UI.Page
    {
        /// <summary>
        /// Key of the student whose item is being bound. It is set in rptMaster_OnItemDataBound and
        /// read while that item's nested repeaters bind, so it only holds a useful value during
        /// binding.
        /// </summary>
        private string _stuRefNum;
        /// <summary>
        /// Pathway id of the pathway item being bound. It is set just before LoadCourses and
        /// LoadPrograms filter on it together with _stuRefNum.
        /// </summary>
        private string _careerPathwayTypeId;
        /// <summary>
        /// Transcript course rows from GetDataSets, one per course taken that maps to a career
        /// pathway. Student pruning also reads these rows.
        /// </summary>
        private DataTable _dtTranscripts = new DataTable();
        /// <summary>
        /// Distinct StuRefNum, CareerPathwayTypeId and CareerPathwayDescription rows from
        /// transcripts and programs, keyed on the first two columns.
        /// </summary>
        private DataTable _dtPathwaysMaster = new DataTable();
        private DataTable _dtPathwaysAreas = new DataTable();
        private DataTable _dtCourses = new DataTable();
        /// <summary>
        /// Program history rows from GetDataSets, limited to the four program descriptions listed
        /// in its query.
        /// </summary>
        private DataTable _dtPrograms = new DataTable();

        /// <summary>
        /// Table names are resolved on every request in Page_Load, outside the IsPostBack check,
        /// because instance fields don't survive a postback and the SQL builders splice these names
        /// in.
        /// </summary>
        private string studentsTable;
        private string transBaseTable;
        private string transStudentsTable;
        private string transcript_courses_table;
        private string transGradesTable;
        private string transcriptGradesTable;




        protected void Page_Load(object sender, EventArgs e)
        {
            //SETUP TABLENAMES
            studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
            transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
            transcript_courses_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
            transGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
            // Resolves the same name as transGradesTable; the transcript query in GetDataSets
            // joins through this field.
            transcriptGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");


            // The setup below runs on the first request only.
            if (!IsPostBack)
            {
                //CHECK FOR DISTRICT LICENSE
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // Inside a district, only the panels are switched and the method returns. The
                    // privilege call, the find-box script, the default mode and LoadSelect below
                    // therefore run only outside a district.
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                    return;
                }
                else
                {
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                }

                CurrentUserSettings.GetCurrentUserPriv(3);

                var txt_find_clientId = txt_find.ClientID;
                var lbx_student_names_clientId = lbox_student_names.ClientID;

                // Hooks the client-side ListBoxFind script to each keystroke, passing the rendered
                // client ids so the script can find both the textbox and the names list.
                txt_find.Attributes.Add("onkeyup",
                    "return ListBoxFind('" +
                    txt_find_clientId +
                    "' , '" +
                    lbx_student_names_clientId +
                    "');");

                // Grade range is the default mode; LoadSelect then shows the grade panel and fills
                // both grade lists.
                rbl_select.SelectedValue = "G";

                // Stays disabled until btn_search_OnClick has loaded a report.
                btn_printA.Enabled = false;

                LoadSelect();
            }
        }

        /// <summary>
        /// Fills the names list for the hand-picked mode, showing FullName and carrying StudentID
        /// as the value that GetSQLFilter later reads from the picked list.
        /// </summary>
        protected void LoadStudents()
        {
            lbox_student_names.DataTextField = "FullName";
            lbox_student_names.DataValueField = "StudentID";

            DataTable dtStudents = Student.LoadStudentNamesBuilding(true, true, true);

            lbox_student_names.DataSource = dtStudents;
            lbox_student_names.DataBind();
        }

        protected void LoadGrades()
        {
            DataTable dtGrades;
            // Building number "000" selects the district-wide grade list instead of the current
            // building's.
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number == "000")
            {
                dtGrades = Student.LoadGradesDistrict();
            }
            else
            {
                dtGrades = Student.LoadGradesBuilding();
            }

            ddl_grade_from.DataTextField = "Grade";
            ddl_grade_from.DataValueField = "Grade";
            ddl_grade_from.DataSource = dtGrades;
            ddl_grade_from.DataBind();
            // The lower bound defaults to the first grade and the upper bound to the last, so the
            // first range spans every grade in the list.
            ddl_grade_from.SelectedIndex = 0;

            ddl_grade_to.DataTextField = "Grade";
            ddl_grade_to.DataValueField = "Grade";
            ddl_grade_to.DataSource = dtGrades;
            ddl_grade_to.DataBind();
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }

        protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelect();
        }

        protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each click appends a copy of the chosen name to the picked list. The same student
            // can be added more than once, and the order of picks becomes the report order through
            // FIND_IN_SET in GetSQLFilter.
            var lbi_selected = new ListItem();
            lbi_selected.Value = lbox_student_names.SelectedItem.Value;
            lbi_selected.Text = lbox_student_names.SelectedItem.Text;

            lbox_student_sub.Items.Add(lbi_selected);
            lbox_student_sub.DataBind();
        }

        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new ListItem has the same Value and Text as the clicked one, and Remove finds
            // the first item equal on both. A duplicated pick therefore loses only one copy.
            var lbi_selected = new ListItem();
            lbi_selected.Value = lbox_student_sub.SelectedItem.Value;
            lbi_selected.Text = lbox_student_sub.SelectedItem.Text;

            lbox_student_sub.Items.Remove(lbi_selected);
        }

        /// <summary>
        /// Shows the panel for the chosen mode and hides the others; a value other than S, R, G or
        /// A changes nothing.
        /// </summary>
        protected void LoadSelect()
        {
            var search_selection = rbl_select.SelectedValue.ToString();

            switch (search_selection)
            {
                case "S":
                    ph_sequential.Visible = true;
                    // Entering sequential mode clears any earlier StudentID range.
                    txt_student_from.Text = "";
                    txt_student_to.Text = "";

                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    break;
                case "R":
                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    // The picked list is cleared and the names reloaded each time random mode is
                    // entered, so earlier picks don't carry over.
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
        
        /// <summary>
        /// Must run after GetDataSets, because the pruning step reads _dtPrograms and
        /// _dtTranscripts, which stay empty on a new request until that method fills them.
        /// </summary>
        protected void LoadMasterRepeater()
        {
            var sSql = GetMasterSQLQuery();

            var dtStudents = DataAccess.RunSqlQuerywithDataTable(sSql);

            // Deletes students with neither a pathway course nor a program row; a bound DataTable
            // is shown through its default view, which leaves deleted rows out.
            RemoveStudentsMissingGradCreditRequirements(dtStudents);
           
            rptMaster.DataSource = dtStudents;
            rptMaster.DataBind();

            // Refreshes the update panel holding the report so the partial postback redraws it.
            update_panel_report.Update();
        }

        /// <summary>
        /// Copies the transcript rows for the current _stuRefNum and _careerPathwayTypeId into a
        /// table with the same schema. With no match, the course repeater is hidden instead of
        /// bound.
        /// </summary>
        protected void LoadCourses(Repeater rptCourses)
        {
            var dtRows = _dtTranscripts.Select("StuRefNum='" + _stuRefNum + "' AND CareerPathwayTypeId='" +
                                               _careerPathwayTypeId + "'");
            var dtResult = _dtTranscripts.Clone();

            foreach (DataRow dr in dtRows)
                dtResult.ImportRow(dr);

            if (dtResult.Rows.Count > 0)
            {
                rptCourses.DataSource = dtResult;
                rptCourses.DataBind();
            }
            else
            {
                rptCourses.Visible = false;
            }
        }

        /// <summary>
        /// Applies the same filtering to _dtPrograms. DataSource is always assigned, but the
        /// repeater is bound only when at least one row matches; otherwise it is hidden.
        /// </summary>
        protected void LoadPrograms(Repeater rptPrograms, int course_count)
        {
            var dtRows = _dtPrograms.Select("StuRefNum='" + _stuRefNum + "' AND CareerPathwayTypeId='" + _careerPathwayTypeId + "'");
            var dtResult = _dtPrograms.Clone();

            foreach (DataRow dr in dtRows)
                dtResult.ImportRow(dr);

            rptPrograms.DataSource = dtResult;

            if (dtResult.Rows.Count >= 1)
            {
                rptPrograms.DataBind();
            }
            else
            {
                rptPrograms.Visible = false;
            }
        }

        /// <summary>
        /// Keeps a student only if their StuRefNum appears in either loaded table. Keys from both
        /// tables are combined as strings, sorted and deduplicated, so BinarySearch with the same
        /// default string comparison can test each student. Example: programs give "12" and "7" and
        /// transcripts give "7" and "30". Sorted and deduplicated this is "12", "30", "7", so
        /// student "7" is found, while student "45" gets a negative index and is deleted.
        /// </summary>
        protected void RemoveStudentsMissingGradCreditRequirements(DataTable dt_students)
        {
            //Ensure every row in dt_students contains at least one Course or a Program

            //Initialize
            var numDeleted = (short)0;
            var dt_programs_list = _dtPrograms.AsEnumerable().Select(x => x["StuRefNum"].ToString()).ToList();
            dt_programs_list.AddRange(_dtTranscripts.AsEnumerable().Select(x => x["StuRefNum"].ToString()).ToList()); //append courses to program list
            dt_programs_list.Sort();
            var list_stuRefNum = dt_programs_list.Distinct().ToList();

            //Iterate over dt_students and delete element if we do not find a matching key
            for (var i = (short)0; i < dt_students.Rows.Count; i++)
            {
                //verify elements exists using binary search
                var found_index = list_stuRefNum.BinarySearch(dt_students.Rows[i]["StuRefNum"].ToString());
                if (found_index < 0)
                {
                    dt_students.Rows[i].Delete();
                    numDeleted += 1;
                }
            }
        }

        /// <summary>
        /// Order matters: GetDataSets fills the tables that LoadMasterRepeater prunes against and
        /// that the nested repeaters filter during binding.
        /// </summary>
        protected void btn_search_OnClick(object sender, EventArgs e)
        {
            GetDataSets();
            LoadMasterRepeater();

            //Enable the Button to open the report
            btn_printA.Enabled = true;
        }

        /// <summary>
        /// For the footer of an empty master repeater, reveals the no-data label. Items.Count is
        /// complete at that point because the footer binds after all items.
        /// </summary>
        protected void rptMaster_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Show the 'no data' message if there is no data
            if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
            {
                var rptLabel = (Label)e.Item.FindControl("lbl_no_data");
                rptLabel.Visible = true;
            }

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var hdnStuRefNum = (HiddenField)e.Item.FindControl("hdnStuRefNum");
                var rptPathwayMaster = (Repeater)e.Item.FindControl("rptPathwayMaster");

                // Set before binding the nested pathway repeater so every course and program
                // lookup under this student uses this key.
                _stuRefNum = hdnStuRefNum.Value;
                LoadPathwaysMaster(rptPathwayMaster);
            }
        }

        /// <summary>
        /// Runs for each pathway row: it records the pathway id, then binds courses and programs
        /// for the current student and this pathway. The course count passed on is read after the
        /// course repeater has been bound.
        /// </summary>
        protected void rptCareerPathwayMaster_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var rptCourses = (Repeater)e.Item.FindControl("rptCourses");
            var rptPrograms = (Repeater)e.Item.FindControl("rptPrograms");
            var hdnCareerPathwayCode = (HiddenField)e.Item.FindControl("hdnCareerPathwayCode");
            _careerPathwayTypeId = hdnCareerPathwayCode.Value;

            LoadCourses(rptCourses);
            LoadPrograms(rptPrograms, rptCourses.Items.Count);
        }
        
        protected void GetDataSets()
        {
            Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            var activeYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            var buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

            System.Convert.ToInt32(buildingNumber);
            string sqlFilter;
            string orderBy;
            // Reuses the filter of the selected mode so transcript rows cover the same students as
            // the master list; the order clause returned here isn't used.
            GetSQLFilter(out sqlFilter, out orderBy);

            var static_ralvobex_table = "static_RalvobexToCwcsCourseCodeCrosswalk";
            var course_map_table = "CourseCareerPathways_WI";
            var static_career_pathway_table = "static_programs_cte_careerPathway_ralvobex_wi";
            var terms_static_table = "Static_Terms";

            var gradelevel_static_table = "static_gradelevels";


            studentsTable = SqlTableDefinitions.GetAYearTablename("Students");


            //Append optional grade-level filter
            if (!cb_Inc_CTE_lt_Gr9.Checked)
            {
                // Unless the checkbox allows earlier grades, courses taken below grade 9 are left
                // out.
                sqlFilter += " AND ts.GradeLevel >= 9 ";
            }

            // Returns one row per transcript course that maps to a career pathway for this
            // building, for courses and students flagged in GCR. Transcript years are spring
            // years, so the crosswalk and the course-to-pathway map are joined on the fall year,
            // ts.Year - 1. CreditsEarned uses the override when set, else CourseWeight / Divisor;
            // for example, weight 1.0 and divisor 2 give 0.5. TwoPartYear is a NULL placeholder
            // filled in below.
            var sSql =
                " SELECT " +
                " s.StuRefNum, " +
                " path.YearAsOfFall, " +
                " ts.Year AS YearAsOfSpring, " +
                " tg.GradeName, " +
                " tg.IsGradeInGCR, " +
                " IFNULL(ts.CreditsEarnedOverride, (tc.CourseWeight / tc.Divisor)) AS CreditsEarned," +
                " IFNULL(ts.CreditsAttemptedOverride, tc.CourseWeight) AS CourseWeight, " +
                " tc.CourseTitle, " +
                " tc.CourseName, " +
                " ts.CourseNum, " +
                " IFNULL(tc.UserCourseID, tc.CourseNum) AS theCourseNumber, " +
                " ts.ScedCode, " +
                " tc.RalvoBexCourseCode, " +
                " xw.RalvoBexTitle, " +
                " path.CareerPathwayTypeId, " +
                " path.CareerPathwayDescription, " +
                " NULL AS TwoPartYear " +
                ", st.TermCodeDescShort " +
                ", sgl.GradeLevelDescription " +
                " FROM " + studentsTable + " s " +
                "  JOIN " + transStudentsTable + " ts ON (s.StuRefNum = ts.StuRefNum) " +
                "  JOIN " + transcript_courses_table + " tc ON ts.CourseNum = tc.Coursenum AND ts.Year = tc.Year " +
                "  JOIN " + static_ralvobex_table + " xw ON tc.RalvoBexCourseCode = xw.code AND xw.YearAsOfFall = ts.Year - 1 " +
                "  JOIN " + course_map_table + " cp ON ( cp.BuildingNumber = " + buildingNumber +
                " AND cp.YearAsOfFall = ts.Year - 1 AND cp.CourseNum = ts.CourseNum ) " +
                "  JOIN " + static_career_pathway_table +
                " path ON (path.CareerPathwayTypeId = cp.CareerPathwayCode AND path.YearAsOfFall = cp.YearAsOfFall) " +
                "  JOIN " + transcriptGradesTable + " tg ON ( ts.GradeNumber = tg.GradeNumber AND ts.year = tg.year) " +
                " LEFT JOIN " + terms_static_table + " st ON ts.TermNumber = st.TermCode " +
                " LEFT JOIN " + gradelevel_static_table + " sgl ON sgl.GradeLevel = ts.GradeLevel " +
                " WHERE cp.CareerPathwayCode IS NOT NULL " +
                " AND tc.IsCourseInGCR >= 1 " +
                " AND ts.IsStudentInGCR >= 1 " + sqlFilter +
                " ORDER BY s.StuRefNum , path.CareerPathwayDescription , ts.Year, ts.TermNumber, ts.CourseNum; ";


            _dtTranscripts = DataAccess.RunSqlQuerywithDataTable(sSql);

            //Convert Transcript_Students.Year to TwoPartYear
            if (_dtTranscripts.Rows.Count > 0)
            {
                // Fills TwoPartYear from each course row's spring year.
                foreach (DataRow dr in _dtTranscripts.Rows)
                {
                    //dr_years are currently single Years
                    dr["TwoPartYear"] = Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["YearAsOfSpring"]));
                }
            }



            // Get Programs (CTE, Certified Career, and Non-Certified Career)
            var ProgramHistoryTablename = "ProgramHistory";
            var programStaticTablename = "static_programs_ralvobex";
            var cte_programAreas_static_table = "static_Programs_CTE_programAreas_WI";
            var iacCodes_static_table = "static_Programs_CTE_iacCodes_WI";
            var careerPathwayStatus_static_table = "static_Programs_CTE_careerPathwayStatus_WI";
            var certificatedProgramStatus_static_table = "static_Programs_CTE_certificatedProgramStatus_WI";
            var careerEducationProgramStatus_static_table = "static_programs_cte_careerEducationProgram_ralvobex_wi";


            // Get Program Data
            var sqlPgrms =
                "SELECT " +
                "h.AutoSequenceID " +
                ", cast(h.StuRefNum as SIGNED INTEGER) as StuRefNum" +
                ", h.BuildingNumber" +
                ", h.ProgramCode" +
                ", h.YearAsOfFall" +
                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate" +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate" +
                ", p.ProgramDescription" +
                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                ", h.UpdateUsername" +
                ", pt.ProgramName AS ProgramTypeDescription" +
                ", p_cte_cp.CareerPathwayTypeId" +
                ", p_cte_cp.CareerPathwayDescription" +
                ", h.CTEProgramCompletionIndicator" +
                ", h.PrimaryCTEProgramIndicator" +
                ", p_cte_cps.StatusDescription as PathwayStatusDescription" +
                ", p_cte_cert.StatusDescription as ProgramStatusDescription" +
                ", p_cte_pa1.ProgramAreaDescription AS ProgramAreaDescription1" +
                ", p_cte_pa2.ProgramAreaDescription AS ProgramAreaDescription2" +
                ", p_cte_pa3.ProgramAreaDescription AS ProgramAreaDescription3" +
                ", p_cte_pa4.ProgramAreaDescription AS ProgramAreaDescription4" +
                ", CONCAT(p_cte_iac.IacCode, '-',p_cte_iac.IacCodeDescription) AS IacCodeDescription" +
                ", h.ContinuationOfServicesReasonDescription" +
                ", Date_Format(h.EligibilityExpirationDate, '%c/%e/%Y') AS EligibilityExpirationDate" +
                ", h.PriorityForServices " +
                " ,NULL AS TwoPartYear " +
                "FROM " + ProgramHistoryTablename + " h " +
                "LEFT JOIN " + programStaticTablename +
                " p ON h.ProgramCode = p.ProgramCode " +
                "LEFT JOIN " + static_career_pathway_table +
                " p_cte_cp  ON IFNULL(h.CareerPathway, 0) = p_cte_cp.CareerPathwayTypeId " +
                "AND h.YearAsOfFall = p_cte_cp.YearAsOfFall " +
                "LEFT JOIN " + cte_programAreas_static_table +
                " p_cte_pa1 ON h.ProgramArea1 = p_cte_pa1.ProgramAreaCode " +
                "LEFT JOIN " + cte_programAreas_static_table +
                " p_cte_pa2 ON h.ProgramArea2 = p_cte_pa2.ProgramAreaCode " +
                "LEFT JOIN " + cte_programAreas_static_table +
                " p_cte_pa3 ON h.ProgramArea3 = p_cte_pa3.ProgramAreaCode " +
                "LEFT JOIN " + cte_programAreas_static_table +
                " p_cte_pa4 ON h.ProgramArea4 = p_cte_pa4.ProgramAreaCode " +
                "LEFT JOIN " + iacCodes_static_table +
                " p_cte_iac ON h.IacCode = p_cte_iac.IacCode " +
                "LEFT JOIN " + careerPathwayStatus_static_table +
                "  p_cte_cps ON h.CareerPathwayStatus = p_cte_cps.StatusCode " +
                "LEFT JOIN " + certificatedProgramStatus_static_table +
                " p_cte_cert ON h.CertificatedProgramStatus = p_cte_cert.StatusCode " +
                "JOIN " + careerEducationProgramStatus_static_table +
                " pt ON pt.ProgramID = h.ProgramType " +

                "WHERE p.ProgramDescription IN ( " +
                "'Career and Technical Education', 'Certified Career Education Program', " +
                "'Non Certified Career Education Program', 'State Endorsed Regional Career Pathway Program') ;";

            // The program query has no student or building filter; LoadPrograms narrows it to the
            // current student and pathway. The inner join on the program type table drops history
            // rows whose type has no match, and a missing CareerPathway is compared as 0.
            _dtPrograms = DataAccess.RunSqlQuerywithDataTable(sqlPgrms);

            //populate TwoPartYear
            if (_dtPrograms.Rows.Count > 0)
            {
                // Program years are fall years, so 1 is added to pass the same spring year the
                // transcript rows use: fall year Y becomes Y + 1.
                foreach (DataRow dr in _dtPrograms.Rows)
                {

                    //dr_years are currently single Years
                    dr["TwoPartYear"] = Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["YearAsOfFall"]) + 1);
                }
            }


            // Merge pathway data from transcript with pathway data from programs
            var dv = new DataView(_dtTranscripts);
            // Distinct student, pathway and description triples from the transcript rows seed the
            // pathway table.
            _dtPathwaysMaster = dv.ToTable(true, new string[]
                {"StuRefNum", "CareerPathwayTypeId", "CareerPathwayDescription"});

            // Assign primary keys in case of matches
            var keys1 = new DataColumn[2];
            keys1[0] = _dtPathwaysMaster.Columns["StuRefNum"];
            keys1[1] = _dtPathwaysMaster.Columns["CareerPathwayTypeId"];
            // With this two-column key, Merge below updates a row already present for the same
            // student and pathway instead of adding a second one. A pathway found in both courses
            // and programs therefore appears once.
            _dtPathwaysMaster.PrimaryKey = keys1;

            _dtPathwaysMaster.AcceptChanges();

            var dv2 = new DataView(_dtPrograms);
            // Takes the same distinct triples from the program rows.
            var dt2 = dv2.ToTable(true, new string[] {"StuRefNum", "CareerPathwayTypeId", "CareerPathwayDescription"});

            _dtPathwaysMaster.Merge(dt2);
            _dtPathwaysMaster.AcceptChanges();
        }

        /// <summary>
        /// Binds the pathways of the student in _stuRefNum, so _stuRefNum must be set first.
        /// </summary>
        protected void LoadPathwaysMaster(Repeater rptPathwayMaster)
        {
            var dtPathways = GetStudentPathways(_stuRefNum);

            rptPathwayMaster.DataSource = dtPathways;
            rptPathwayMaster.DataBind();
        }

        /// <summary>
        /// Builds the master student query for the current building, with the filter and order of
        /// the selected mode appended. The LEFT JOIN keeps students without a transcript base row,
        /// whose BaseCredits come back NULL; FORMAT returns the credits as text with three
        /// decimals.
        /// </summary>
        protected string GetMasterSQLQuery()
        {
            string sqlFilter;
            string orderBy;
            GetSQLFilter(out sqlFilter, out orderBy);

            return "SELECT s.StuRefNum " +
                   ", s.StudentID " +
                   ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                   ", s.Grade " +
                   ", s.Grade As GradYear " +
                   ", FORMAT(tb.CreditsEarned, 3) AS BaseCredits " +
                   "FROM " + studentsTable + " s " +
                   "LEFT JOIN " + transBaseTable + " tb ON s.StuRefNum = tb.StuRefNum " +
                   "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + sqlFilter + orderBy;
        }

        /// <summary>
        /// Turns the selection controls into a WHERE fragment starting with AND, plus an ORDER BY
        /// clause. Every input passes through ToSqlNumber first, so a blank or non-numeric bound
        /// becomes NULL, and BETWEEN against NULL matches no rows. For example, from "100" and to
        /// "abc" give "BETWEEN 100 AND NULL".
        /// </summary>
        protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
        {
            var gfrom = ToSqlNumber(ddl_grade_from.SelectedValue);
            var gto = ToSqlNumber(ddl_grade_to.SelectedValue);
            var sfrom = ToSqlNumber(txt_student_from.Text);
            var sto = ToSqlNumber(txt_student_to.Text);
            var afrom = ToSqlNumber(txt_advisor_from.Text);
            var ato = ToSqlNumber(txt_advisor_to.Text);

            var list_sublist = "";
            var sub_list = "";

            if (lbox_student_sub.Items.Count > 0)
            {
                for (var i = 0; i < lbox_student_sub.Items.Count; i++)
                {
                    list_sublist = ToSqlNumber(lbox_student_sub.Items[i].Value);
                    sub_list = sub_list + list_sublist + ",";
                }

                // Drops the trailing comma, so picks 12 and 7 give "12,7".
                sub_list = sub_list.Remove(sub_list.Length - 1, 1);
            }


            var search_selection = rbl_select.SelectedValue.ToString();

            // With an unknown mode both clauses stay empty and no filter or ordering is added.
            SQLFilter = "";
            OrderBy = "";

            //Loop through list of students and generate sql statement
            switch (search_selection)
            {
                case "S":
                    // The range modes S, G and A also require IsMember = 1; the picked-list mode
                    // does not.
                    SQLFilter = "AND s.StudentID BETWEEN " + sfrom + " AND " + sto + " AND s.IsMember = 1 ";
                    // Apostrophes are stripped from last names before sorting.
                    OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
                case "R":
                    SQLFilter = "AND s.StudentID IN (" + sub_list + ") ";
                    // FIND_IN_SET orders rows by their position in the picked list, so "12,7"
                    // lists student 12 before 7.
                    OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + sub_list + "');";
                    break;
                case "G":
                    SQLFilter = "AND s.Grade BETWEEN " + gfrom + " AND " + gto + " AND s.IsMember = 1 ";
                    OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
                case "A":
                    SQLFilter = "AND s.Homeroom BETWEEN " + afrom + " AND " + ato + " AND s.IsMember = 1 ";
                    OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
            }
        }

        /// <summary>
        /// Returns the integer in invariant digits, or the literal NULL when parsing fails.
        /// NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " 42 " gives
        /// "42", while "4.5" and "" give "NULL".
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }

        /// <summary>
        /// Copies one student's pathway rows into a table with the pathway schema; an unknown
        /// student yields an empty table.
        /// </summary>
        protected DataTable GetStudentPathways(string stuRefId)
        {
            var dtRows = _dtPathwaysMaster.Select("stuRefNum='" + stuRefId + "'");
            var dtResult = _dtPathwaysMaster.Clone();

            foreach (var dr in dtRows)
                dtResult.ImportRow(dr);

            return dtResult;
        }

        /// <summary>
        /// ProgramHeader is shown or hidden depending on whether the repeater already holds items
        /// when its header binds; the null checks let a header without that control pass.
        /// </summary>
        protected void rptPrograms_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var rptPrograms = (Repeater)sender;
            if (rptPrograms.Items.Count >= 1)
            {
                if (e.Item.ItemType == ListItemType.Header)
                {
                    var programHeader = (HtmlGenericControl)e.Item.FindControl("ProgramHeader");
                    if (programHeader != null) programHeader.Visible = true;

                }

            }
            else
            {
                if (e.Item.ItemType == ListItemType.Header)
                {

                    var programHeader = (HtmlGenericControl)e.Item.FindControl("ProgramHeader");
                    if (programHeader != null) programHeader.Visible = false;

                }

            }
        }
    }
