using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;

public partial class credit_check_overview : System.Web.UI.Page
{
	private string credReqSubAreasTable = "creditrequirements_subjectareas";
	private string credReqSubGroupsTable = "creditrequirements_subgroups";
	private string credReqGradYears = "creditrequirements_graduationyears";
	private string credReqCourses = "creditrequirements_courses";
	private string studentsTable;
	private string transBaseTable;
	private string transStudentsTable;
	private string transCoursesTable;
	private string transGradesTable;
	/// <summary>
	/// Filled by CalculateSubGroupStudentCount and read back by rptMaster_OnItemDataBound, so it
	/// has to be filled before rptMaster is bound. It lives only for one request.
	/// </summary>
	private DataTable dtDeficientStudents = new DataTable();
	private int _gradeLevel;
	private int _gradYear;
	private bool _assumePass;

	/// <summary>
	/// These values go in the DeficiencyType column of dtDeficientStudents and of the overall
	/// table, and they pick which heading a student is listed under.
	/// </summary>
	private const short DeficientValue = 1;
	private const short PotentiallyDeficientValue = 2;

	protected void Page_Load(object sender, EventArgs e)
	{
		//Reset Table names
		studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
		transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
		transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
		transCoursesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
		transGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");

		if (!IsPostBack)
		{
			if (!Lic_Specs.LoggedIntoDistrict())  //not logged in to district, show not in district
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else //logged into district database, show page
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;

				//check user priv level
				CurrentUserSettings.GetCurrentUserPriv(3);  //3 is the bldg priv item
				LoadGradYear();
				// Print stays off until LoadMasterRepeater finds at least one subject area for the
				// chosen year.
				btnPrint.Enabled = false;
			}
		}
	}

	protected void LoadGradYear()
	{
		DataTable dtGradYears = new DataTable();
		dtGradYears = Common.LoadGraduationYears();

		this.ddlGradYear.DataTextField = "GradYear";
		this.ddlGradYear.DataValueField = "GradYear";
		this.ddlGradYear.DataSource = dtGradYears;
		this.ddlGradYear.DataBind();
	}

	protected void btnOK_Click(object sender, EventArgs e)
	{
		_gradYear = Convert.ToInt32(ddlGradYear.SelectedItem.Value);
		// The student query filters on this grade level, not on the graduation year itself.
		_gradeLevel = Common.CalculateGradeLevel(_gradYear);
		_assumePass = ckbPassedCourses.Checked;
		LoadMasterRepeater();
	}

	protected void LoadMasterRepeater()
	{
		// The columns are added on every call, so this method can run only once per page instance,
		// or the second call would add duplicate columns.
		dtDeficientStudents.Clear();
		dtDeficientStudents.Columns.Add("SubjectID", typeof(string));
		dtDeficientStudents.Columns.Add("SubGroupNumber", typeof(int));
		dtDeficientStudents.Columns.Add("DeficiencyType", typeof(int));
		dtDeficientStudents.Columns.Add("StudentName", typeof(string));

		DataTable dtSubjectAreas = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
			"crsa.SubjectID , " +
			"crsa.SubjectName , " +
			"crsa.SubjectName AS SubjectNameNumber , " +
			"crsa.CreditsRequired AS SubAreaCreditsReq , " +
			"crsg.SubjectID , " +
			"crsg.SubGroupNumber , " +
			"crsg.SubGroupNumber AS SubGroupCount_Deficient , " +
			"crsg.SubGroupNumber AS SubGroupCount_PotentiallyDeficient , " +
			"crsg.CreditsRequired AS SubGroupCreditsReq " +
			"FROM " + credReqSubAreasTable + " crsa " +
			"JOIN " + credReqSubGroupsTable + " crsg ON crsa.subjectid = crsg.subjectid AND crsg.GraduationYear = crsa.GraduationYear " +
			"WHERE crsa.graduationyear = " + _gradYear.ToString() + " " +
			"ORDER BY crsa.subjectid, crsg.subgroupnumber;");

		// With no subject areas the subgroup repeater binds an empty table and Print stays
		// disabled. The overall section is still computed.
		if (dtSubjectAreas.Rows.Count > 0)
		{
			foreach (DataRow dr in dtSubjectAreas.Rows)
			{
				// Builds the display label from the subject name and subgroup number, for example
				// "English" and 2 give "English 2".
				dr["SubjectNameNumber"] = dr["SubjectName"].ToString() + " " + dr["SubGroupNumber"].ToString();
			}
			btnPrint.Enabled = true;
		}

		DataTable dtSubGroupCourses = DataAccess.RunSqlQuerywithDataTable("SELECT " +
			"SubjectID, " +
			"SubGroupNumber, " +
			"CourseNumber, " +
			"TranscriptYear " +
			"FROM " + credReqCourses + " " +
			"WHERE GraduationYear = " + _gradYear.ToString() + ";");

		//Build Datatable of students in this graduation year
		DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT " +
			"s.StuRefNum , " +
			"s.StudentID , " +
			"CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
			"s.Grade , " +
			"tb.CreditsEarned As BaseCredits " +
			"FROM " + studentsTable + " s " +
			"LEFT JOIN " + transBaseTable + " tb ON s.StuRefNum = tb.StuRefNum " +
			"WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
			"AND s.Grade = " + _gradeLevel.ToString() + " " +
			"AND s.IsMember = 1 " +
			"ORDER BY FullName;");

		//Load all the student courses from the current enrollment year,
		//Week out by where the student's graduation year does not match the current selected graduation year
		//OR the course isn't in GCR
		//OR the grade isn't in GCR
		//OR the overall class isn't in GCR 
		//Do this by linking tables
		//Transcript_Students, Credit_Requirements_Course
		//Transcript_Grades,
		//Transcript_Courses,
		//Students
		DataTable dtTransStudents = DataAccess.RunSqlQuerywithDataTable(
			"SELECT DISTINCT " +
			"ts.StuRefNum, " +
			"ts.AutoSequenceID, " +
			"ts.CourseNum, " +
			"ts.TermNumber, " +
			"ts.GradeNumber, " +
			"ts.IsStudentInGCR, " +
			"ts.GradeLevel, " +
			"ts.Year , " +
			"FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride , " +
			"IFNULL((tc.CourseWeight/tc.Divisor), 0) As CourseWeight , " +
			"IFNULL(tc.IsCourseInGCR, 0) AS IsCourseInGCR , " +
			"tg.IsGradeInGCR " +
			"FROM " + studentsTable + " s " +
			"JOIN " + transStudentsTable + " ts ON s.StuRefNum = ts.StuRefNum " +
			"LEFT JOIN " + transCoursesTable + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year " +
			"LEFT JOIN " + transGradesTable + " tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year " +
			"WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
			"AND s.Grade = " + _gradeLevel.ToString() + " " +
			"ORDER BY ts.StuRefNum, ts.Year, ts.CourseNum, ts.TermNumber;");

		//If student passed flag is checked set the missing grade number to passing
		if(_assumePass)
        {
			// In assume-pass mode, ungraded rows (GradeNumber 0) are marked as passing before
			// either calculation reads them, so both the subgroup totals and the overall totals
			// treat them as passed.
			foreach(DataRow dr in dtTransStudents.Rows)
			{
				if(Convert.ToInt16(dr["GradeNumber"]) == 0)
                {
					dr["IsGradeInGCR"] = true;
                }
            }
        }

		//Calculate how many students are counted under the subgroups, remove those that aren't
		DataTable dtAreas = CalculateSubGroupStudentCount(dtSubjectAreas, dtStudents, dtTransStudents, dtSubGroupCourses);

		// CalculateSubGroupStudentCount must run before this bind, because each item's nested list
		// is read from dtDeficientStudents during ItemDataBound.
		rptMaster.DataSource = dtAreas;
		rptMaster.DataBind();

		// The overall totals use every transcript row of the student, not only the courses listed
		// under a subgroup.
		DataTable dtOverall = CalculateOverallStudentCount(dtStudents, dtTransStudents);
		rptOverallCred.DataSource = dtOverall;
		rptOverallCred.DataBind();


		update_panel_report.Update();
	}

	/// <summary>
	/// Returns one row per subject and subgroup that has at least one deficient or potentially
	/// deficient student. The SubGroupCount_* columns come from the query holding the subgroup
	/// number and are overwritten here with the counts. A side effect is that one
	/// dtDeficientStudents row is added per flagged student per subgroup.
	/// </summary>
	protected DataTable CalculateSubGroupStudentCount(DataTable dt, DataTable dtStudents, DataTable dtTransStudents, DataTable dtCourses)
	{
		//Create our datatable for counting
		DataTable dtReport = dt.Clone();
		DataRow drArea;
		bool remove = false;

		for (int i = 0; i < dt.Rows.Count; i++)
		{
			dtReport.ImportRow(dt.Rows[i]);
		}

		for (int i = 0; i < dtReport.Rows.Count; i++)
		{
			drArea = dtReport.Rows[i];

			int intDeficientStudentCount = 0;
			int intPotentiallyDeficientStudentCount = 0;
			// The requirement is rounded to 3 places, half away from zero, for example 2.0005
			// becomes 2.001.
			double dblCredReq = Math.Round(Convert.ToDouble(drArea["SubGroupCreditsReq"]), 3, MidpointRounding.AwayFromZero);

			//Get count of students in this area, account for num of courses needed to receive credit
			foreach (DataRow student in dtStudents.Rows)
			{
				uint studentID = Convert.ToUInt32(student["StuRefNum"]);
				// A student with no transcript rows gets a total of 0, so any subgroup with a
				// positive requirement flags them as deficient.
				DataRow[] filteredTrans = dtTransStudents.Select("StuRefNum = " + studentID);


				//creates a table out of filtered transcripts
				DataTable dtFilteredTrans = dtTransStudents.Clone();
				
				foreach (DataRow dr in filteredTrans)
				{
					dtFilteredTrans.ImportRow(dr);
				}

				double dblTotalCredFromClasses = 0;
				double dblTotalCredFromClasses_assumePass = 0;

				foreach (DataRow dr in dtCourses.Rows)
				{
					//if both subject area id and subgroup number match the current area we're on
					if (drArea["SubjectID"].ToString() == dr["SubjectId"].ToString() &&
						Convert.ToInt32(drArea["SubGroupNumber"]) == Convert.ToInt32(dr["SubGroupNumber"]))
					{
						//Pick up the courses that match it
						int intCourseNumber = Convert.ToInt32(dr["CourseNumber"]);
						DataRow[] filteredRows = dtFilteredTrans.Select("CourseNum = " + intCourseNumber);

						for (int i2 = 0; i2 < filteredRows.Length; i2++)
						{
							//if the transcript courses year matches the transcript course requirement
							if (Convert.ToInt16(filteredRows[i2]["Year"]) == Convert.ToInt16(dr["TranscriptYear"]))
							{
								double dblCourseCredits = Convert.ToDouble(filteredRows[i2]["CourseWeight"]);

								//If the credits earned override were to have a value
								double dblOveride = Convert.ToDouble(filteredRows[i2]["CreditsEarnedOverride"]);
								// The override is formatted to 3 decimals and a NULL override
								// becomes 0, so only a positive override replaces the course
								// weight. An override of 0 still leaves the weight in place.
								if(dblOveride > 0)
                                {
									dblCourseCredits = dblOveride;
                                }


								// In assume-pass mode only the first total grows. The potentially
								// deficient check is skipped in this mode, so the second total is
								// never read here.
								if (_assumePass)
								{
									// When a flag is NULL its text is empty, and that row adds no
									// credit.
									if (filteredRows[i2]["IsStudentInGCR"].ToString() != "" &&
									filteredRows[i2]["IsGradeInGCR"].ToString() != "" &&
									filteredRows[i2]["IsCourseInGCR"].ToString() != "" &&
									Convert.ToBoolean(filteredRows[i2]["IsStudentInGCR"]) == true &&
									((Convert.ToBoolean(filteredRows[i2]["IsGradeInGCR"]) == true) || Convert.ToInt16(filteredRows[i2]["GradeNumber"]) == 0) &&
									Convert.ToBoolean(filteredRows[i2]["IsCourseInGCR"]) == true)
									{
										dblTotalCredFromClasses += dblCourseCredits;
									}
								}
								else
								{
									//Original if the student took this course
									if (Convert.ToInt16(filteredRows[i2]["GradeNumber"]) == 0)
									{
										//As long as the happens if the student took zero credits
										if (Convert.ToBoolean(filteredRows[i2]["IsStudentInGCR"]) == true &&
										Convert.ToBoolean(filteredRows[i2]["IsCourseInGCR"]) == true)
										{
											// Ungraded courses count toward the full total only.
											// Graded passing courses also go into the graded-only
											// total below.
											dblTotalCredFromClasses += dblCourseCredits;
										}
									}
									else
									{
										//But if the student DOES have a GradeNumber
										//As long as the year course exists
										if (Convert.ToBoolean(filteredRows[i2]["IsStudentInGCR"]) == true)
										{
											//As long as the grade was a passing grade
											if (Convert.ToBoolean(filteredRows[i2]["IsGradeInGCR"]) == true ||
											Convert.ToInt16(filteredRows[i2]["GradeNumber"]) == 0)
											{
												//IsCourseInGCR
												if (Convert.ToBoolean(filteredRows[i2]["IsCourseInGCR"]) == true)
												{
													dblTotalCredFromClasses += dblCourseCredits;
													// The graded-only total is what "potentially
													// deficient" compares against. For example, with 3
													// required, 2 graded passing and 1 ungraded, the
													// full total is 3, so the student is not deficient,
													// but the graded-only total is 2, so they are
													// potentially deficient.
													dblTotalCredFromClasses_assumePass += dblCourseCredits;
												}
											}
										}
									}
								}
							}
						}
					}
				}

				// Check to see what students DON'T fit credit requirements, and are to be excluded
				if (dblTotalCredFromClasses < dblCredReq)
				{
					intDeficientStudentCount++;
					dtDeficientStudents.Rows.Add(drArea["SubjectID"].ToString(), Convert.ToInt16(drArea["SubGroupNumber"]), DeficientValue, student["FullName"].ToString());
				}
				else if (dblTotalCredFromClasses_assumePass < dblCredReq && !_assumePass)
				{
					intPotentiallyDeficientStudentCount++;
					dtDeficientStudents.Rows.Add(drArea["SubjectID"].ToString(), Convert.ToInt16(drArea["SubGroupNumber"]), PotentiallyDeficientValue, student["FullName"].ToString());
				}

			}

			// Subgroups with nobody flagged are dropped from the report.
			if ((intDeficientStudentCount + intPotentiallyDeficientStudentCount) == 0)
			{
				dtReport.Rows[i].Delete();
				remove = true;
			}
			else
			{
				drArea["SubGroupCount_Deficient"] = intDeficientStudentCount;
				drArea["SubGroupCount_PotentiallyDeficient"] = intPotentiallyDeficientStudentCount;
			}
		}

		//commit removed rows
		if (remove)
		{
			// Commits the deletions so that the deleted rows are not bound to the repeater.
			dtReport.AcceptChanges();
		}

		return dtReport;
	}

	protected DataTable CalculateOverallStudentCount(DataTable dtStudents, DataTable dtTransStudents)
	{
		DataTable dt = new DataTable();
		dt.Clear();
		dt.Columns.Add("StudentName", typeof(string));
		dt.Columns.Add("DeficiencyType", typeof(int));

		//Get Overall Credit Requirement for current graduation year
		DataTable dt_CredRequired = DataAccess.RunSqlQuerywithDataTable("SELECT CreditsRequired " +
			"FROM " + credReqGradYears + " " +
			"WHERE GraduationYear=" + _gradYear.ToString() + ";");

		double dblOverallCredit = 0;
		try
		{
			// When no requirement row exists for the year, an alert is shown and the requirement
			// stays 0. Then no student can fall below it unless their credits are negative.
			dblOverallCredit = Convert.ToDouble(dt_CredRequired.Rows[0]["CreditsRequired"]);
		}
		catch (Exception excep)
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No graduation requirements have been created for this graduation year. " + excep.Message + "'); </script>", false);
		}

		//Get count of students in this area, account for num of courses needed to receive credit
		int intStudentCount = 0;
		int intStudentCount_Potential = 0;
		foreach (DataRow student in dtStudents.Rows)
		{
			double dblTotalCredFromClasses = 0;
			double dblTotalCredFromClasses_assumePass = 0;

			//Get list of courses that this student has taken
			DataRow[] filteredTrans = dtTransStudents.Select("StuRefNum = " + student["StuRefNum"].ToString());
			for(int i = 0; i < filteredTrans.Length; i++)
			{

				double dblCourseCredits = System.Convert.ToDouble(filteredTrans[i]["CourseWeight"]);

				//if credits override has value use it
				double dblCourseCredits_Override = Convert.ToDouble(filteredTrans[i]["CreditsEarnedOverride"]);
				if(dblCourseCredits_Override > 0)
                {
					dblCourseCredits = dblCourseCredits_Override;
                }

				if(_assumePass)
                {
					if (filteredTrans[i]["IsStudentInGCR"].ToString() != "" &&
						filteredTrans[i]["IsGradeInGCR"].ToString() != "" &&
						filteredTrans[i]["IsCourseInGCR"].ToString() != "" &&
						Convert.ToBoolean(filteredTrans[i]["IsStudentInGCR"]) == true &&
						((Convert.ToBoolean(filteredTrans[i]["IsGradeInGCR"]) == true) || Convert.ToInt16(filteredTrans[i]["GradeNumber"]) == 0) &&
						Convert.ToBoolean(filteredTrans[i]["IsCourseInGCR"]) == true)
					{
						dblTotalCredFromClasses += dblCourseCredits;
					}
				}
				else
                {
					//Original if the student took this course
					if (Convert.ToInt16(filteredTrans[i]["GradeNumber"]) == 0)
					{
						//As long as the happens if the student took zero credits
						if (Convert.ToBoolean(filteredTrans[i]["IsStudentInGCR"]) == true &&
						Convert.ToBoolean(filteredTrans[i]["IsCourseInGCR"]) == true)
						{
							dblTotalCredFromClasses += dblCourseCredits;
						}
					}
					else
					{
						//But if the student DOES have a GradeNumber
						//As long as the year course exists
						if (Convert.ToBoolean(filteredTrans[i]["IsStudentInGCR"]) == true)
						{
							//As long as the grade was a passing grade
							if (Convert.ToBoolean(filteredTrans[i]["IsGradeInGCR"]) == true ||
							Convert.ToInt16(filteredTrans[i]["GradeNumber"]) == 0)
							{
								//IsCourseInGCR
								if (Convert.ToBoolean(filteredTrans[i]["IsCourseInGCR"]) == true)
								{
									dblTotalCredFromClasses += dblCourseCredits;
									dblTotalCredFromClasses_assumePass += dblCourseCredits;
								}
							}
						}
					}
				}
			}

			

			//If base credits have been entered add base credit amount
			//Do rounding before using this value, should round exactly how the credit ends
			double CreditsEarned = 0;
			double CreditsEarned_AssumePass = 0;
			// BaseCredits comes through a LEFT JOIN, so it is NULL (empty text) for students
			// without a base record. They are then judged on course credits alone.
			if (student["BaseCredits"].ToString() != "")
			{
				// Base credits are rounded to 3 places, half away from zero, before being added,
				// for example 12.3455 becomes 12.346.
				CreditsEarned = dblTotalCredFromClasses + Math.Round(Convert.ToDouble(student["BaseCredits"]), 3, MidpointRounding.AwayFromZero);
				CreditsEarned_AssumePass = dblTotalCredFromClasses_assumePass + Math.Round(Convert.ToDouble(student["BaseCredits"]), 3, MidpointRounding.AwayFromZero);
			}
			else
			{
				CreditsEarned = dblTotalCredFromClasses;
				CreditsEarned_AssumePass = dblTotalCredFromClasses_assumePass;
			}

			// The same two-tier rule as in the subgroups applies. A student below the requirement
			// with ungraded courses counted is deficient. A student below it only on graded
			// courses is potentially deficient.
			if (CreditsEarned < dblOverallCredit)
			{
				intStudentCount++;
				dt.Rows.Add(student["FullName"].ToString(), DeficientValue);
			}
			else if(CreditsEarned_AssumePass < dblOverallCredit && !_assumePass)
            {
				intStudentCount_Potential++;
				dt.Rows.Add(student["FullName"].ToString(), PotentiallyDeficientValue);
			}

		}

		lblOverallCount_deficient.Text = intStudentCount.ToString();
		lblOverallCount_potentiallyDeficient.Text = intStudentCount_Potential.ToString();

		pnlOverall.Visible = true;

		//Sort through and build a table for the push button print
		DataTable dtReport = dt.Clone();
		bool deficientFound = false;
		bool potDeficientFound = false;

		//Check which types of deficiencies exist
		foreach(DataRow dr in dt.Rows)
        {
			short drValue = Convert.ToInt16(dr["DeficiencyType"]);
			if(drValue == DeficientValue)
            {
				deficientFound = true;
            }
			if(drValue == PotentiallyDeficientValue)
            {
				potDeficientFound = true;
            }

			if(deficientFound && potDeficientFound) { break; }
        }

		if (deficientFound)
		{
			// Heading rows share the StudentName column with the names, and their DeficiencyType
			// is left empty.
			dtReport.Rows.Add("Deficient Students:");
			foreach (DataRow dr in dt.Rows)
			{
				if (Convert.ToInt16(dr["DeficiencyType"]) == DeficientValue)
				{
					dtReport.Rows.Add(dr["StudentName"].ToString());
				}
			}
		}

		if (potDeficientFound)
		{
			//Add Space
			if(deficientFound)
            {
				// Two blank rows separate the two sections, and they are added only when both
				// sections are present.
				dtReport.Rows.Add("");
				dtReport.Rows.Add("");
			}
			dtReport.Rows.Add("Potentially Deficient Students:");
			foreach (DataRow dr in dt.Rows)
			{
				if (Convert.ToInt16(dr["DeficiencyType"]) == PotentiallyDeficientValue)
				{
					dtReport.Rows.Add(dr["StudentName"].ToString());
				}
			}
		}

		return dtReport;
	}

	protected void rptMaster_OnItemDataBound(Object sender,
		RepeaterItemEventArgs e)
	{
		if (e.Item.ItemType == ListItemType.Header)
		{
			//Give the grad year text box the year
			Label lblGradYear = (Label)e.Item.FindControl("lblGradYear");
			lblGradYear.Text = ddlGradYear.SelectedItem.Text;
		}
		if (e.Item.ItemType == ListItemType.Item ||
		e.Item.ItemType == ListItemType.AlternatingItem)
		{
			//Get the nested repeater control that represents the drop down menu
			//Allows you to bind data for the specifically selected dropdown
			HiddenField hdnSubjId = (HiddenField)e.Item.FindControl("hdnSubjId");
			HiddenField hdnSubGroupNum = (HiddenField)e.Item.FindControl("hdnSubGroupNum");
			Repeater rptSubgroupStudents = (Repeater)e.Item.FindControl("rptSubgroupStudents");

			string SubjId = hdnSubjId.Value;
			// The hidden fields hold the row's SubjectID and SubGroupNumber, which are the keys
			// used to pick this subgroup's students out of dtDeficientStudents.
			int SubGroup = Convert.ToInt16(hdnSubGroupNum.Value);
			LoadSubGroupStudentList(SubjId, SubGroup, rptSubgroupStudents);
		}

		return;
	}

	/// <summary>
	/// Builds a printable list for one subgroup. It gives the "Deficient Students:" heading and
	/// names first, then the potentially deficient section, and an empty table when the subgroup
	/// has nobody.
	/// </summary>
	protected void LoadSubGroupStudentList(string subjID, int subGroup, Repeater rptSubgroupStudents)
	{
		DataTable dt = new DataTable();
		dt.Clear();
		dt.Columns.Add("StudentName", typeof(string));

		bool deficientFound = false;
		bool potDeficientFound = false;

		//Check which types of deficiencies exist
		foreach (DataRow dr in dtDeficientStudents.Rows)
		{
			if (dr["SubjectID"].ToString() == subjID && Convert.ToInt16(dr["SubGroupNumber"]) == subGroup)
			{
				short drValue = Convert.ToInt16(dr["DeficiencyType"]);
				if (drValue == DeficientValue)
				{
					deficientFound = true;
				}
				if (drValue == PotentiallyDeficientValue)
				{
					potDeficientFound = true;
				}
			}

			if (deficientFound && potDeficientFound) { break; }
		}

		//Load found deficiency types
		if (deficientFound)
		{
			dt.Rows.Add("Deficient Students:");
			foreach (DataRow dr in dtDeficientStudents.Rows)
			{
				if (dr["SubjectID"].ToString() == subjID && Convert.ToInt16(dr["SubGroupNumber"]) == subGroup &&
					Convert.ToInt16(dr["DeficiencyType"]) == DeficientValue)
				{
					dt.Rows.Add(dr["StudentName"].ToString());
				}
			}
		}

		if (potDeficientFound)
		{
			//Add Space
			if (deficientFound)
			{
				dt.Rows.Add("");
				dt.Rows.Add("");
			}
			dt.Rows.Add("Potentially Deficient Students:");
			foreach (DataRow dr in dtDeficientStudents.Rows)
			{
				if (dr["SubjectID"].ToString() == subjID && Convert.ToInt16(dr["SubGroupNumber"]) == subGroup &&
					Convert.ToInt16(dr["DeficiencyType"]) == PotentiallyDeficientValue)
				{
					dt.Rows.Add(dr["StudentName"].ToString());
				}
			}
		}

		rptSubgroupStudents.DataSource = dt;
		rptSubgroupStudents.DataBind();
	}
}
