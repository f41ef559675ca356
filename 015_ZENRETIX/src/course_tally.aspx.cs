using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public class report_course_tally : System.Web.UI.Page
{
    const short grMin = 0;
    const short grMax = 1;

    const short smallestGradeLevel = 0;
    const short largestGradeLevel = 13;

    const short NO_MATCH = -1;

    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_overall;
    protected System.Web.UI.WebControls.Panel pnl_sortby_selection;
    protected System.Web.UI.WebControls.RadioButton rb_byNumber;
    protected System.Web.UI.WebControls.RadioButton rb_byName;
    protected System.Web.UI.WebControls.CheckBox cb_splitByGender;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.GridView gv_main;

    public short school_year_as_of_fall
    {
        // This throws if ViewState has no value. It is filled on the first load and used to choose
        // how each school year is handled.
        get => (short)this.ViewState["school_year_as_of_fall"];
        set => this.ViewState["school_year_as_of_fall"] = value;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Export writes a file to the response, which an asynchronous UpdatePanel postback cannot
        // deliver. Registering the button makes it do a full postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if(this.Page.IsPostBack == false)
        {
            // only allow access to level 2 and above
            CurrentUserSettings.GetCurrentUserPriv(2);

            // This sets the school year for the rest of the page's postbacks.
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        } // end if

    } // end page_load


// ------------------------------------------------------
// Actions
// ------------------------------------------------------



	protected void btn_export_Click(object sender, EventArgs e)
	{
		System.Data.DataTable dt = search(true);

		Session["ExportFileName"] = "Course_Tally.csv";
		Session["ExportFileDelimiter"] = ",";

		// This removes constraints named Constraint1 to ConstraintN. Count shrinks as each one is
		// removed, so the loop bound is re-evaluated on every pass.
		for(int i = 1; i <= dt.Constraints.Count; i++)
		{
			string myString = "Constraint" + i.ToString();
			dt.Constraints.Remove(myString);
		} // end for

            // Course number and name are moved to the front of the CSV. The renames below are the
            // export headers only.
            dt.Columns["Course Number"].SetOrdinal(0);
            dt.Columns["Course Name"].SetOrdinal(1);

            dt.Columns["Course Number"].ColumnName = "Crs #";
            dt.Columns["NumSections"].ColumnName = "# of Sections";
            dt.Columns["AvgSectionSize"].ColumnName = "Average Section Size";
            dt.Columns["TermsOffered"].ColumnName = "Terms";
            dt.Columns["TotalStudentsInCourse"].ColumnName = "Total";
                
            // Gender is only needed for the split display rows. Export uses the "  F" and "  M"
            // columns instead.
            dt.Columns.Remove("Gender");

            if (cb_splitByGender.Checked == false)
            {
                // These totals are shown only when the results are split by sex.
                dt.Columns.Remove("Total F");
                dt.Columns.Remove("Total M");
            }

            // A header row count of "0" and the other Session keys are read by ExportFile_To_Text,
            // so they must be set before it is called.
            Session["ExportFileHeaderRowCount"] = "0";
		Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();
	} // end button method

    protected void btn_load_Click(object sender, EventArgs e)
    {
        // search binds gv_main in display mode, so the result value is not used here. Refreshing
        // the panel shows the newly bound grid.
        System.Data.DataTable dt = search(false);

        update_panel_overall.Update();
    }

    // Note: gv_main is NOT rebound when exporting.
    protected System.Data.DataTable search(bool export)
    {
        DataTable students = GetData_Students();
        DataTable scheduled = GetData_ScheduleGrades();
        DataTable courses = GetData_Courses();
        DataTable sections = GetData_CourseSections();
        DataTable sectionTerms = GetData_CourseSectionsTerms();

        short[] limits = GetGradeRange(students);
        // This is filled with grid column indexes, one for each grade from 0 to 12.
        short[] gradesCols = new short[largestGradeLevel];

        bool splitFM = cb_splitByGender.Checked;

        // 37 entries are passed to BuildConstTermNames, which fills all three arrays through ref.
        string[] crsTermNames = new string[37];
        string[] crsTermAbbrevs = new string[37];
        string[] crsTermDescriptions = new string[37];
        ElsaVo.Courses.BuildConstTermNames(ref crsTermNames, ref crsTermAbbrevs, ref crsTermDescriptions);


        System.Data.DataTable dt = new System.Data.DataTable();

        #region set up columns in 'dt'

        System.Data.DataColumn dc;

        // Create a column for each grade level from smallest to largest. 
        for (short i = smallestGradeLevel; i < largestGradeLevel; i++)
        {
            // Split columns are created only for export. The split display uses separate female
            // and male rows with the plain GrN columns.
            if (splitFM && export == true)
            {
                // Create column for each grade.
                dc = new System.Data.DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.DefaultValue = null;
                dc.ColumnName = "Gr" + i.ToString() + "  F";
                dc.Caption = "Grade " + i.ToString() + " for students in this building.";
                dt.Columns.Add(dc);


                // Create column for each grade.
                dc = new System.Data.DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.DefaultValue = null;
                dc.ColumnName = "Gr" + i.ToString() + "  M";
                dc.Caption = "Grade " + i.ToString() + " for students in this building.";
                dt.Columns.Add(dc);
            }
            else
            {
                dc = new System.Data.DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.DefaultValue = null;
                dc.ColumnName = "Gr" + i.ToString();
                dc.Caption = "Grade " + i.ToString() + " for students in this building.";
                dt.Columns.Add(dc);
            } // end else
        } // end for

        // Create column for sex.
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.Char");
        dc.DefaultValue = null;
        dc.ColumnName = "Gender";
        dc.Caption = "Female/Male";
        dt.Columns.Add(dc);

        // Create column for the course number.
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // Default 0 on a string column becomes "0" for any row that leaves the course number
        // unset.
        dc.DefaultValue = 0;
        dc.ColumnName = "Course Number"; // don't change the name of this column.
        dc.Caption = "Course number.";
        dt.Columns.Add(dc);

        // course name
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Course Name";
        dc.Caption = "Course name.";
        dt.Columns.Add(dc);

        // Total F
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Total F";
        dt.Columns.Add(dc);

        // Total M
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "Total M";
        dt.Columns.Add(dc);

        // count of students in course
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "TotalStudentsInCourse";
        dc.Caption = "Total number of member students in this building who are scheduled to take this course.";
        dt.Columns.Add(dc);

        // num of sections
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "NumSections";
        dc.Caption = "Number of sections offered by the course per term.";
        dt.Columns.Add(dc);

        // average section size
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "AvgSectionSize";
        dc.Caption = "Average section size.";
        dt.Columns.Add(dc);

        // terms offered
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.DefaultValue = null;
        dc.ColumnName = "TermsOffered";
        dc.Caption = "Term list that the course is offered.";
        dt.Columns.Add(dc);
        #endregion

        // Tally students grades in each course by their grade.
        // How many grades will be tallied?
        short grValue;
        // These start reversed (12 and 0) so that the first student replaces both. If there are no
        // students, min stays above max and the grade loops below do not run.
        short minGr = 12; // expect no students in grades this high.
        short maxGr = 0; // expect no students in grades this low.

        // Get grade-level value for each student.
        short numStudents = Convert.ToInt16(students.Rows.Count);

        // Tally indexed as [grade, course number, sex, term column]. The grade is used directly as
        // an index, so every grade value must lie in 0..12. The course number is also used
        // directly and must be below the second dimension. Sex is 0 for female and 1 for male.
        // Term column 0 holds courses not locked to a term; columns 1 to 6 hold locked terms.
        short[,,,] scheduleTally;
        bool[] flagCourseOffered;

        // From school year 2021 on, the tally allows up to 2999 course numbers and the
        // offered-flag array is sized by the course count. Earlier years use a fixed 600 for both.
        if (school_year_as_of_fall >= 2021)
        {
            scheduleTally = new short[largestGradeLevel, 3000, 2, 7];
            flagCourseOffered = new bool[courses.Rows.Count + 1];
        }
        else
        {
            scheduleTally = new short[largestGradeLevel, 600, 2, 7];
            flagCourseOffered = new bool[600];
        }

        for (short i = 0; i < numStudents; i++)
        {
            grValue = Convert.ToInt16(students.Rows[i]["Grade"]);

            // keep track of smallest and largest grade values.
            if (grValue > maxGr)
                maxGr = grValue;
            if (grValue < minGr)
                minGr = grValue;

            /*
             *	[][][][]
             *	Grade Level - low to high
             *	course - 1 to num of entries
             *	sex - f,m
             *	term - yr1,sem1,sem2,tri1,tri2,tri3,full
             */

            // Tally the course by its term. (The user cannot choose a course number
            //       equal to zero, so index zero is available.)

            // we only want to report a course once
            if(school_year_as_of_fall >= 2021)
            {
                // The loop starts at 1000 and stops at the course count, so only course numbers in
                // that span are cleared here and tallied further down.
                for(short crsNum = 1000; crsNum <= courses.Rows.Count; crsNum++)
                    flagCourseOffered[crsNum] = false;
            }
            else
            {
                for (short crsNum = 1; crsNum <= 599; crsNum++)
                    flagCourseOffered[crsNum] = false;
            }

            // 0 = female, 1 = male
            short sex = Convert.ToInt16(Convert.ToChar(students.Rows[i]["Gender"]) == 'M');

            uint id = Convert.ToUInt32(students.Rows[i]["StuRefNum"]);

            // The Select filter is built from the numeric id, so quoting is not needed.
            DataRow[] scheduleRows = scheduled.Select("StuRefnum = " + id);

            for (short j = 0; j < scheduleRows.Count<DataRow>(); j++)
            {
                // This will tell us what term the course has been locked into.
                short crsLockByte = Convert.ToInt16(scheduleRows[j]["SectionLock"]);

                short crsNum = Convert.ToInt16(scheduleRows[j]["Courses"]);

                // Course number 0 means nothing is scheduled in this row and is skipped.
                if (crsNum > 0) // a course has been scheduled or found to force schedule
                {
                    if (StuTermIsLocked(crsLockByte))
                    {
                        short crsSecNum = Convert.ToInt16(scheduleRows[j]["Sections"]); // the prescheduled course section number

                        short crsTerm; // The course term we are actually tallying

                        // Lock value 99 means both term and period are locked, so the term comes
                        // from the section's prescheduled TermCode rather than from the lock
                        // value.
                        if (StuTermAndPeriodAreLocked(crsLockByte))
                        {
                            // The time block is locked.
                            // We need to look at the original, pre-scheduled terms and see what
                            // terms theses sections will be scheduled in.
                            crsTerm = (short)TermScheduledFor(crsNum, crsSecNum, sections);

                            // The above may give us '0', which is not a possible term. If so, ignore it.
                        }
                        else
                        {
                            // Use the course lock byte for the course term we wish to tally.
                            crsTerm = crsLockByte;
                        } // end if-else, Time block lock

                        if (crsTerm != 0)
                        {
                            // Locked rows land in term columns 1 to 6 because MapTermToArrayColumn
                            // is shifted by one, which keeps column 0 free for courses not locked
                            // to a term. A locked term of 0 was skipped above, so it never reaches
                            // here.
                            scheduleTally[grValue, crsNum, sex, ElsaVo.Courses.MapTermToArrayColumn(crsTerm) + 1]++;
                        } // end if, (crsTerm != 0)
          
                    } // end if, not locked start

                    else
                    {
                        // Since this crsNum is not locked by the registrar, we do not know what term the course will
                        // be scheduled in. So, flag this course number to be tallied later once we check what terms the
                        // course is eligible to run, adhering to the terms it is offered in is independent of the number of sections
                        // per term. If we tally in each term the course is eligible in, then this course will be counted 2 or
                        // more times. The preschedule tool considered sections when considering to force schdule. So the
                        // numbers in this report have to align with that.
                        
                        if( 
                        (school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearSem_2021_2022(crsNum, courses) == false) ||
                        (school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearSem(crsNum, courses) == false)
                        )
                        {
                            if( 
                            (school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearTri_2021_2022(crsNum, courses) == false) ||
                            (school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearTri(crsNum, courses) == false)
                            )
                            {
                                scheduleTally[grValue, crsNum, sex, 0]++;
                            }
                            else
                            {
                                // It's a year triad course.
                                flagCourseOffered[(int)crsNum] = true;
                            } // end if, CourseIsYearTri
                        }
                        else
                        {
                            // It's a year semester course.
                            flagCourseOffered[(int)crsNum] = true;
                        } // end if, CourseIsYearSem
                    } // end if-else, StuTermIsLocked()
                } // end if
            } // end for

            // Now that the courses are tallied, tally year semester and triad courses
            // in term column zero.
            if(school_year_as_of_fall >= 2021)
            {
                // This must use the same range as the clearing loop above, or flags left over from
                // an earlier student would be counted again.
                for (short crsNum = 1000; crsNum <= courses.Rows.Count; crsNum++)
                {
                    if (flagCourseOffered[crsNum])
                    {
                        scheduleTally[grValue, crsNum, sex, 0]++;
                    } // end if
                }// end for
            }
            else
            {
                for (short crsNum = 1; crsNum <= 599; crsNum++)
                {
                    if (flagCourseOffered[crsNum])
                    {
                        scheduleTally[grValue, crsNum, sex, 0]++;
                    } // end if
                }// end for
            } // end if-else
            
        } // end for

        // tally course counts
        short totalF = 0;
        short totalM = 0;
        short crsCount = 0;

        // Get the course number from the table, not the index, as the number won't align for the online school.
        // Although almost all of the time the number will match the index in most schools.

        string idNumberInDataTable;
        short rowI, termCol;
        string 
            // this is the course name that will be displayed for the user
            courseIDNumber = "",
            yearTermAbbrev = "",
            stringBuilder = "";

        bool[] termsList;
        for (rowI = 0; rowI < courses.Rows.Count; rowI++)
        {
            DataRow singleCrsTable = Get_OneCourse_ByIndex(rowI, courses);

            short crsNum = Convert.ToInt16(singleCrsTable["CourseNum"]);

            if(school_year_as_of_fall >= 2021)
            {
                idNumberInDataTable = singleCrsTable["UserCourseID"].ToString();
            }
            else
            {
                idNumberInDataTable = singleCrsTable["CourseNum"].ToString(); // this number is how the school will see the course
            }

            DataRow aRow;
            DataRow female;
            DataRow male;

            // term columns 0 to 6.
            for (termCol = 0; termCol < 7; termCol++)
            {
                // gender, 0=f,1=m
                totalF = 0;
                totalM = 0;

                // grades
                for (grValue = minGr; grValue <= maxGr; grValue++)
                {
                    totalF += scheduleTally[grValue, crsNum, 0, termCol];
                    totalM += scheduleTally[grValue, crsNum, 1, termCol];
                } // end for

                // The counts are shorts, so this sum is limited to 32767 students.
                crsCount = (short)(totalF + totalM);

                // Don't put rows in the datatable unless students are actually scheduled into the course in some term.
                if (crsCount > 0)
                {

                    aRow = dt.NewRow();
                    female = dt.NewRow();
                    male = dt.NewRow();

                    courseIDNumber = Convert.ToString(singleCrsTable["CourseName"]);
                    bool splitBySex = cb_splitByGender.Checked;

                    // When split, the display adds a female row and then a male row. Export
                    // instead puts both sexes into aRow using the "GrN  F" and "GrN  M" columns.
                    // Course totals and section figures go on the male row; the female row is left
                    // blank.
                    if (splitBySex == true)
                    {
                        // set key values
                        aRow["Course Number"] = idNumberInDataTable;
                        aRow["Course Name"] = courseIDNumber;
                        aRow["TotalStudentsInCourse"] = totalF + totalM;
                        male["Course Number"] = female["Course Number"] = idNumberInDataTable;
                        male["Course Name"] = female["Course Name"] = courseIDNumber;
                        female["TotalStudentsInCourse"] = "";
                        male["TotalStudentsInCourse"] = totalF + totalM;
                        male["Total F"] = female["Total F"] = totalF.ToString();
                        male["Total M"] = female["Total M"] = totalM.ToString();
                        male["Gender"] = "M";
                        female["Gender"] = "F";

                        for (grValue = limits[grMin]; grValue <= limits[grMax]; grValue++)
                        {
                            yearTermAbbrev = "Gr" + grValue.ToString();

                            ///// female
                            if (scheduleTally[grValue, crsNum, 0, termCol] == 0)
                            {
                                // "." marks a zero count so that empty cells stand out from real
                                // numbers.
                                if (export == false)
                                    female[yearTermAbbrev] = ".";
                                else
                                    aRow[yearTermAbbrev + "  F"] = ".";
                            }
                            else
                            {
                                if (export == false)
                                    female[yearTermAbbrev] = scheduleTally[grValue, crsNum, 0, termCol];
                                else
                                    aRow[yearTermAbbrev + "  F"] = scheduleTally[grValue, crsNum, 0, termCol];
                            } // end else

                            //// male
                            if (scheduleTally[grValue, crsNum, 1, termCol] == 0)
                            {
                                if (export == false)
                                    male[yearTermAbbrev] = ".";
                                else
                                    aRow[yearTermAbbrev + "  M"] = ".";
                            }
                            else
                            {
                                if (export == false)
                                    male[yearTermAbbrev] = scheduleTally[grValue, crsNum, 1, termCol];
                                else
                                    aRow[yearTermAbbrev + "  M"] = scheduleTally[grValue, crsNum, 1, termCol];
                            } // end else
                        } // end for

                        aRow["Total M"] = totalM.ToString();
                        aRow["Total F"] = totalF.ToString();
                    } // end if
                    else
                    {
                        ///////// don't split by sex
                        aRow["Total M"] = totalM.ToString();
                        aRow["Total F"] = totalF.ToString();

                        aRow["Course Number"] = idNumberInDataTable;
                        aRow["Course Name"] = courseIDNumber;
                        aRow["TotalStudentsInCourse"] = totalF + totalM;

                        // don't split, yielding one row of data
                        for (grValue = limits[grMin]; grValue <= limits[grMax]; grValue++)
                        {
                            yearTermAbbrev = "Gr" + grValue.ToString();

                            if ((scheduleTally[grValue, crsNum, 0, termCol] + scheduleTally[grValue, crsNum, 1, termCol]) == 0)
                            {
                                aRow[yearTermAbbrev] = ".";
                            }
                            else
                            {
                                aRow[yearTermAbbrev] = scheduleTally[grValue, crsNum, 0, termCol] + scheduleTally[grValue, crsNum, 1, termCol];
                            } // end else
                        } // end for gr

                    } // end else

                    //    
                    // Here we grab the number of sections and the term list. To take care of the year sem and tri courses,
                    // we have to do a bit more work.
                    //
                    double numOfSections;
                    // Term columns 1 to 6 map back to real terms through termCol - 1. Open courses
                    // (CourseTermType 0) are matched against term 0, so they count sections that
                    // have no TermCode.
                    if (termCol > 0) // The first term is column 1, not column 0.
                    {
                        // Index zero is the empty term.
                        short matchTerm = 0;

                        // termCol minus one is the index zero-based array.
                        if (Convert.ToInt16(singleCrsTable["CourseTermType"]) == 0)
                        {
                            matchTerm = 0;
                        }
                        else
                        {
                            matchTerm = ElsaVo.Courses.MapArrayColumnToTerm(crsNum, (short)(termCol - 1), courses);
                        } // end else

                        // This will grab the number of sections of the course offered in this term. Term is stored as a 
                        // 1-based index, index zero empty.
                        numOfSections = GetListOfPreScheduledSectionsInTerm(crsNum, matchTerm, sections);

                        // Flooring only drops a fractional part; the section count from this
                        // helper is already whole.
                        short scream = Convert.ToInt16(Math.Floor(numOfSections)); // avoid a cast exception

                        if (splitBySex == true && export == false)
                        {
                            female["NumSections"] = "";
                            male["NumSections"] = scream;
                        } // end if
                        else // splitBySex == false or export == true
                        {
                            aRow["NumSections"] = scream;
                        }
                    } // end if
                    else
                    {
                        // Term column zero: check if we are dealing with semester or triad courses.
                        if (school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearSem_2021_2022(crsNum, courses) ||
                        school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearSem(crsNum, courses))
                        {
                            // Term codes 2 and 3 are passed as the two semesters, and 8, 9 and 10
                            // below as the three trimesters. The shown text is the per-term
                            // counts, such as "3/2".
                            short sem1 = GetListOfPreScheduledSectionsInTerm(crsNum, 2, sections);
                            short sem2 = GetListOfPreScheduledSectionsInTerm(crsNum, 3, sections);

                            // Example: 3 sections in Sem 1 and 2 in Sem 2 give 2.5 sections. With
                            // 25 students, the average below is floor(25 / 2.5) = 10.
                            numOfSections = (sem1 + sem2) / 2.0;

                            if (splitBySex == true && export == false)
                            {
                                female["NumSections"] = "";
                                male["NumSections"] = sem1.ToString() + "/" + sem2.ToString();
                            } // end if
                            else
                            {
                                aRow["NumSections"] = sem1.ToString() + "/" + sem2.ToString();
                            } // end else

                        } // end if
                        else if 
                        (school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearTri_2021_2022(crsNum, courses) || 
                        school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearTri(crsNum, courses))
                        {
                            // this course is eligible in all trimesters

                            short tri1, tri2, tri3;

                            tri1 = GetListOfPreScheduledSectionsInTerm(crsNum, 8, sections);
                            tri2 = GetListOfPreScheduledSectionsInTerm(crsNum, 9, sections);
                            tri3 = GetListOfPreScheduledSectionsInTerm(crsNum, 10, sections);

                            // Example: 4/3/2 sections give 3.0. With 20 students, the average is
                            // floor(20 / 3.0) = 6.
                            numOfSections = (tri1 + tri2 + tri3) / 3.0;

                            if (splitBySex == true && export == false)
                            {
                                female["NumSections"] = "";
                                male["NumSections"] = tri1.ToString() + "/" + tri2.ToString() + "/" + tri3.ToString();
                            } // end if
                            else
                            {
                                aRow["NumSections"] = tri1.ToString() + "/" + tri2.ToString() + "/" + tri3.ToString();
                            } // end else
                        } // end if
                        else // year course
                        {
                            // This will grab the number of sections of the course.
                            numOfSections = GetNumOfSectionsInCourse(crsNum, sections);

                            short scream = Convert.ToInt16(Math.Floor(numOfSections)); // avoid a cast exception

                            if (splitBySex == true && export == false)
                            {
                                female["NumSections"] = "";
                                male["NumSections"] = scream;
                            } // end if
                            else // splitBySex == false or export == true
                            {
                                aRow["NumSections"] = scream;
                            }
                        } // end else, year course
                    } // end else, termCol > 0

                    // Done with terms.

                    if (numOfSections > 0)
                    {
                        short avgSectionSize = Convert.ToInt16(Math.Floor
                            (Convert.ToDouble((totalF + totalM) / numOfSections)));

                        if (splitBySex == true && export == false)
                        {
                            male["AvgSectionSize"] = avgSectionSize;
                            female["AvgSectionSize"] = "";
                        } // end if
                        else
                        {
                            aRow["AvgSectionSize"] = avgSectionSize;
                        } // end else
                    } // end if
                    else
                    {
                        if (splitBySex == true && export == false)
                        {
                            male["AvgSectionSize"] = "-";
                            female["AvgSectionSize"] = "";
                        } // end if
                        else
                        {
                            aRow["AvgSectionSize"] = "-";
                        } // ned else
                    } // end else


                    // Tally Term List
                    if (termCol == 0)
                    {
                        // Get the terms available for this course and add to the list.

                        if (
                            school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearSem_2021_2022(crsNum, courses) ||
                            school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearSem(crsNum, courses))
                        {
                            // crsTermNames is filled by BuildConstTermNames. Indexes 1 and 17 give
                            // the year-semester and year-trimester labels, and index 0 is used for
                            // open courses and when no term matched.
                            stringBuilder = crsTermNames[1];
                        } // end if
                        else if(
                            school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearTri_2021_2022(crsNum, courses) ||
                            school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearTri(crsNum, courses))
                        {
                            // will be a tri course
                            stringBuilder = crsTermNames[17];
                        } // end if
                        else
                        {
                            // if Open
                            if (Convert.ToInt16(singleCrsTable["CourseTermType"]) == 0)
                            {
                                stringBuilder = crsTermNames[0];
                            } // end if
                            else
                            {
                                // it's not a year course, or tri course, or open, start building the term list
                                stringBuilder = "";
                                short termMatches = 0;

                                termsList = ElsaVo.Courses.GetCoursePreScheduledTermPossibilities(crsNum, singleCrsTable, sections, sectionTerms);

                                // Only the first six term flags are checked when deciding whether
                                // any term matched.
                                for (short termI = 0; termI < 6; termI++)
                                    if (termsList[termI] == true)
                                        termMatches++;

                                if (termMatches > 0)
                                {
                                    short courseType = Convert.ToInt16(singleCrsTable["CourseTermType"]);

                                    // Course types 1 and 2 only read the first two flags, as Sem 1
                                    // and Sem 2. Other types take their names from the
                                    // eligible-terms table, with a 1-based term index.
                                    if (courseType == 1 || courseType == 2)
                                    {
                                        if (termsList[0] == true)
                                        {
                                            stringBuilder += "Sem 1 ";
                                        } // end if

                                        if (termsList[1] == true)
                                        {
                                            stringBuilder += "Sem 2 ";
                                        } // end if
                                    } // end if
                                    else
                                    {
                                        short numEligTerms = ElsaVo.Courses.GetEligTermsNum(courseType);

                                        for (short term = 1; term <= numEligTerms; term++)
                                        {
                                            // does the course use the eligTermsGrid?
                                            if (termsList[term-1] == true)
                                            {
                                                // match it to the term name.
                                                yearTermAbbrev = ElsaVo.Courses.GetEligTermsNameByIndex(courseType, term);

                                                stringBuilder += yearTermAbbrev + " ";
                                            } // end if such term exists in the eligTermsGrid
                                        } // end for
                                    } // end else
                                } // end if termMatches
                                else
                                {
                                    stringBuilder = crsTermNames[0]; // no sections prescheduled.
                                } // end else
                            } // end else
                            
                        }   // end if-else
                    } // end if
                    else
                    {
                        // If we are here, the course section has been locked into a term.
                        if (
                            school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearSem_2021_2022(crsNum, courses) ||
                            school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearSem(crsNum, courses))
                        {
                            // The only possibilities at this point are SEM1 and SEM2.
                            if (termCol == 1)
                            {
                                stringBuilder = "Sem 1";
                            } // end if
                            else // termCol == 2
                            {
                                stringBuilder = "Sem 2";
                            } // end else
                        } // end if
                        else if(
                            school_year_as_of_fall >= 2021 && ElsaVo.Courses.CourseIsYearTri_2021_2022(crsNum, courses) ||
                            school_year_as_of_fall < 2021 && ElsaVo.Courses.CourseIsYearTri(crsNum, courses))
                        {
                            // The only possibilties at this point are TRIAD1, TRIAD2 and TRIAD3.


                            if (termCol == 1)
                            {
                                stringBuilder = "Tri 1";
                            } // end if
                            else if (termCol == 2)
                            {
                                stringBuilder = "Tri 2";
                            } // end else if
                            else
                            {
                                stringBuilder = "Tri 3";
                            } // end else
                        } // end if
                        else
                        {
                            // no exclusives
                            if (Convert.ToInt16(singleCrsTable["CourseTermType"]) == 0)
                            {
                                // Open
                                stringBuilder = crsTermNames[0];
                            }
                            else
                            {
                                // It's not triad, sem12, or year course and it's not open.
                                short courseType = Convert.ToInt16(singleCrsTable["CourseTermType"]);

                                // For types 1 and 2, term columns above 2 leave the text that was
                                // built for the previous row in place.
                                if(courseType == 1 || courseType == 2)
                                {
                                    if (termCol == 1)
                                    {
                                        stringBuilder = "Sem 1";
                                    } // end if
                                    else if (termCol == 2)
                                    {
                                        stringBuilder = "Sem 2";
                                    } // end else if
                                } // end if
                                else 
                                {
                                    // Assume, that the number of terms, or columns, is less than or equal to the number of eligible terms for the course type
                                    short numEligTerms = ElsaVo.Courses.GetEligTermsNum(courseType);

                                    // If termCol is greater than the number of eligible terms for
                                    // the type, the text from the previous row is kept as well.
                                    if (termCol <= numEligTerms)
                                    {
                                        // match it to the term name.
                                        yearTermAbbrev = ElsaVo.Courses.GetEligTermsNameByIndex(courseType, termCol);

                                        stringBuilder = yearTermAbbrev;
                                    } // end if 
                                } // end else


                            } // end else
                        } // end else
    


                        // Section is prescheduled to a certain term
                        stringBuilder += " forced";
                    } // end else


                    // On the display with the split, the totals and term text are on the male row,
                    // which comes second. The female row is added first so it appears above it.
                    if (splitBySex == true && export == false)
                    {
                        female["TermsOffered"] = "";
                        male["TermsOffered"] = stringBuilder;

                        // add each row to the collumn.
                        dt.Rows.Add(female);
                        dt.Rows.Add(male);
                    } // end if
                    else
                    {
                        aRow["TermsOffered"] = stringBuilder;

                        // add row to the collumn.
                        dt.Rows.Add(aRow);
                    } // end else



                } // end if, course count > 0
            } // end for terms
        } // end for courses



        #region bind data to gridview

        // Bind datatable to grid only in display mode.
        if (export == false)
        {
            gv_main.DataSource = dt;

            gv_main.DataBind();

            // Enable print button once query is executed
            btn_print.Enabled = true;
        } // end if
        #endregion        







        #region Crop Unused Table Columns for Display

        /*
            * Hide any unused grade columns from the report.
            */

        // Column names by grid view column index.
        string[] colNamesMatch = {"Course Number", "Course Name", "TotalStudentsInCourse", "Gender",  
		"Gr0", "Gr1", "Gr2", "Gr3", "Gr4", "Gr5", "Gr6",
		"Gr7", "Gr8", "Gr9", "Gr10", "Gr11", "Gr12", "NumSections", "AvgSectionSize", "TermsOffered"
		};

        // The grade headers of the grid are expected to be the bare grade numbers ("0" to "12"). A
        // grade with no matching header stays NO_MATCH and is skipped.
        for (short gr = 0; gr < largestGradeLevel; gr++)
        {
            gradesCols[gr] = NO_MATCH;

            string column = Convert.ToString(gr);
            for (short grIndex = 0; grIndex < gv_main.Columns.Count; grIndex++)
            {
                string columnIdentifier = gv_main.Columns[grIndex].HeaderText;

                if (columnIdentifier.Equals(column))
                {
                    // The index of the corresponding grade label in the grid view.
                    gradesCols[gr] = grIndex;
                    break;
                } // end if
            } // end for gv columns
        } // end for grades



        for (short gr = 0; gr < largestGradeLevel; gr++)
        {
            // Grade lies outside the range of grades found among the students.
            if (gr < limits[grMin] || gr > limits[grMax])
            {
                short gvColIDX = gradesCols[gr];

                if (gvColIDX != NO_MATCH)
                {
                    gv_main.Columns[gvColIDX].Visible = false;

                    // The export with the split has only the "  F" and "  M" columns for each
                    // grade, not the plain "GrN" column.
                    if (cb_splitByGender.Checked == true && export == true)
                    {
                        // Sex was asked to split results into male and female sub rows.
                        dt.Columns.Remove(dt.Columns[colNamesMatch[gvColIDX] + "  F"]);
                        dt.Columns.Remove(dt.Columns[colNamesMatch[gvColIDX] + "  M"]);
                    }
                    else
                    {
                        dt.Columns.Remove(dt.Columns[colNamesMatch[gvColIDX]]);

                    } // end else
                }
            } // end if
        } // end for

        // The template field 'Gender' must not be set for the visible property, but it should appear
        // in the data table should physical printing or export be required.
        for (short gvIndex = 0; gvIndex < gv_main.Columns.Count; gvIndex++)
        {
            string columnIdentifier = gv_main.Columns[gvIndex].HeaderText;

            // Only the first column headed "Gender" is considered. It is hidden when the rows are
            // not split.
            if (columnIdentifier.Equals("Gender"))
            {
                if (cb_splitByGender.Checked == true)
                {
                    break;
                }
                else
                {
                    // Sex not being split into rows. Turn off this label. The grid view automatically adjusts width space.
                    gv_main.Columns[gvIndex].Visible = false;
                    break;
                } // end else
            } // end if
        } // end for

        #endregion








        return dt;
    } // end search method

    protected void rb_byNumber_CheckedChanged(object sender, EventArgs e)
    {
        rb_byNumber.Checked = true;
        rb_byName.Checked = false;
    }
    protected void rb_byName_CheckedChanged(object sender, EventArgs e)
    {
        rb_byNumber.Checked = false;
        rb_byName.Checked = true;
    }

// ------------------------------------------------------
// Helper Methods
// ------------------------------------------------------


    /*
	 * Get the grade-level range of students in this schools building from
	 * the datatable of students.
	 */
    private short[] GetGradeRange(DataTable dt_students)
    {
        // This throws when the student table is empty, because there is no row 0. Sorting twice
        // gives the lowest and highest Grade values.
        short[] limits = new short[2];

        DataRow[] smallestGr = dt_students.Select("", "Grade ASC"); // returns rows sorted ascending
        DataRow[] largestGr = dt_students.Select("", "Grade DESC");

        limits[grMin] = Convert.ToInt16(smallestGr[0]["Grade"]);
        limits[grMax] = Convert.ToInt16(largestGr[0]["Grade"]);

        return limits;
    }

    private System.Data.DataTable GetData_Students()
    {
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");

        // Only member students of the current building are included. Grade 98 is excluded here and
        // in the schedule query, so the two stay consistent.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT StuRefNum , Grade , Gender FROM " + stuTableName +
            " WHERE IsMember = 1" +
            " AND DbBuildingNumber = " + bldgNum.ToString() + " AND Grade != 98;");
    }

    private System.Data.DataTable GetData_ScheduleGrades()
    {
        string schTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT schgr.StuRefNum , schgr.Courses , schgr.Sections , schgr.SectionLock FROM " + schTableName +
                " schgr JOIN " + stuTableName + " stu ON stu.StuRefNum = schgr.StuRefNum" +
                " WHERE stu.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + 
                " AND stu.Grade != 98;");
    }

    private System.Data.DataTable GetData_Courses()
    {
        string orderBy = "";
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        // The row order here becomes the report order, because rows are emitted course by course
        // in table order.
        if (rb_byName.Checked == true)
        {
            orderBy = "CourseName";
        }
        else
        {
            if (rb_byNumber.Checked == true)
            {
                if(school_year_as_of_fall >= 2021)
                {
                    orderBy = "UserCourseID";
                }
                else
                {
                    orderBy = "CourseNum";
                }
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Invalid radio button selection.");
                orderBy = "CourseNum";
            } // end else
        } // end else

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable
        ("SELECT CourseNum , CAST(UserCourseID AS SIGNED) AS UserCourseID , CourseName , CourseTermType FROM "
        + tableName + " ORDER BY " + orderBy + " ASC;");
    }

    private System.Data.DataTable GetData_CourseSections()
    {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable
        ("SELECT CourseNum , SectionID , TermCode FROM " + tableName + ";");
    }

    private System.Data.DataTable GetData_CourseSectionsTerms()
    {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable
        ("SELECT CourseNum , SectionID , TermCode , IsEligible FROM " + tableName + ";");
    }

    /*
     * Return the course data table result as a datarow. If the index is
     * out of range, the first course in the list is returned instead.
     */
    private System.Data.DataRow Get_OneCourse_ByIndex(short index, DataTable dt_courses)
    {
        // Callers pass indexes below the row count. An out-of-range index falls back to the first
        // course, which still throws if the table is empty.
        if (index < dt_courses.Rows.Count)
        {
            return dt_courses.Rows[index];
        }

        // Show programmer alert. This should never happen.
        SqlGenericFunctions.PromptProgrammer("Index out of bounds.");

        return dt_courses.Rows[0];
    }

    /*
     * Any non-zero lock byte means the student's course term is locked.
     */
    protected bool StuTermIsLocked(short stuLockedByte)
    {
        // Any non-zero value counts as locked, including 99, which is checked separately.
        return (stuLockedByte != 0);
    }

    /*
     * Compare the locked byte against a constant the database uses to imply
     * a locked start and period.
     */
    protected bool StuTermAndPeriodAreLocked(short stuLockedByte)
    {
        return (stuLockedByte == 99);
    }

    /*
     * If the section is in use for the course,
     * return the term that course and section number has been prescheduled to.
     */
    private short TermScheduledFor(short crsNum, short in_sectionID, DataTable dt_courseSections)
    {
        // 0 is returned when the section is not in use, does not match, or has a null TermCode.
        // The caller treats 0 as "not tallied".
        short crsTermMatch = 0;

        if (ElsaVo.Courses.SectionInUse((int)crsNum, in_sectionID, dt_courseSections) == true)
        {
            System.Data.DataRow sectionTerms_Matching = ElsaVo.Courses.GrabOneCourseSection((int)crsNum, in_sectionID, dt_courseSections);
            if (Convert.ToInt16(sectionTerms_Matching["SectionID"]) == in_sectionID)
            {
                // The term code this section has been prescheduled to.
                crsTermMatch = Convert.IsDBNull(sectionTerms_Matching["TermCode"]) ? ((short)0) : Convert.ToInt16(sectionTerms_Matching["TermCode"]);
            } // end if
        } // end if

        return crsTermMatch;
    }


    private short GetNumOfSectionsInCourse(short in_crsNum, DataTable dt_courseSections)
    {
        DataRow[] sectionInCourse = dt_courseSections.Select("CourseNum = " + in_crsNum.ToString());

        return (short)sectionInCourse.Count<DataRow>();
    } // end GetNumOfSectionsInCourse()

    private short GetListOfPreScheduledSectionsInTerm(short in_crsNum, short matchTerm, DataTable dt_courseSections)
    {
        // Gathering number of prescheduled sections into a specified term.
        short count = 0;

        // Get the number of sections that matched each term.
        short sectionID;
        // The matched IDs are stored but never returned. A course with more than 200 sections
        // matching one term would overrun this array.
        short[] sectionsMatchedTerm_Num = new short[200]; // Cannot be more than total number of sections

        // Reset our counters.
        count = 0;

        DataRow[] sectionInCourse = dt_courseSections.Select("CourseNum = " + in_crsNum.ToString());
        for (short i = 0; i < sectionInCourse.Count<DataRow>(); i++)
        {
            // check sections
            sectionID = Convert.ToInt16(sectionInCourse[i]["SectionID"]);

            if (ElsaVo.Courses.SectionInUse((int)in_crsNum, sectionID, dt_courseSections) == true)
            {
                DataRow sectionTerms_Matching = ElsaVo.Courses.GrabOneCourseSection((int)in_crsNum, sectionID, dt_courseSections);

                if (Convert.ToInt16(sectionTerms_Matching["SectionID"]) == sectionID) // check the section we got is what we looked for.
                {

                    // The term the section has been prescheduled to.
                    short sectionTerms = Convert.IsDBNull(sectionTerms_Matching["TermCode"]) ? ((short)0) : Convert.ToInt16(sectionTerms_Matching["TermCode"]);

                    // If the section runs in the term passed in to the function,
                    // tag it and count it.
                    if (sectionTerms == matchTerm)
                    {
                        sectionsMatchedTerm_Num[count] = sectionID;
                        count++;
                    } // end if       
                } // end if
            } // end if
        } // end for

        // This is the number of in-use sections whose prescheduled term equals matchTerm.
        return count;
    }
}
