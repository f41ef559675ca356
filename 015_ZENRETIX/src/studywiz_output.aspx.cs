using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

using DalmeVia;
using TelmeLio;
using NorleTroClasses;

public partial class studywiz_output : System.Web.UI.Page
	{
	protected void Page_Load(object sender, EventArgs e)
		{
		string DistrictDefinedStudentTable = SqlTableDefinitions.GetAYearTablename("Students");
		string DistrictCustomsTable = "StuContactRefOther";
		string DistrictDefinedStudentScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string DistrictDefinedCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string DistrictDefinedCourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string DistrictDefinedTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string DistrictDefinedTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
		string StaticTermsTable = "Static_Terms";

		////////////////////////
		// Check for district-specific mods
		string state = (Lic_Specs.GetABuildingSpecsByIndex(0)).lic_State;
		int buildingnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

		string stateIDAlias = "";
		string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(state, ref stateIDAlias);

		////////////////////////
		// Make sure we came from studywiz.aspx
		if(this.Page.PreviousPage == null)
			{
			HttpContext.Current.Response.Redirect("~/studywiz.aspx");
			}

		ContentPlaceHolder content = (ContentPlaceHolder) this.Page.PreviousPage.Master.FindControl("contentplaceholder_main");

		////////////////////////
		// Make Teachers file
		if(Request["file"] == "teachers")
			{
			// Set download filename
			string file_name = "Teachers.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("TeacherID,FirstName,LastName,LoginName,TeacherPassword,Email\r\n");
			// Get the teachers' info
			string tqry = "SELECT t.TeacherNumber , '' AS FirstName , t.Teacher AS LastName , t.Username , " +
			              "t.TeacherPassword , t.Email FROM " + DistrictDefinedTeachersTable + " t " +
			              "JOIN " + DistrictDefinedTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber " +
			              "WHERE tb.BuildingNumber = " + buildingnum + " AND t.Teacher IS NOT NULL AND t.Teacher <> '' " +
			              "ORDER BY t.TeacherNumber;";
			System.Data.DataTable tdt = DataAccess.RunSqlQuerywithDataTable(tqry);

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');
			string empnum = "00";

			//write out a dummy teacher that will be used to populate class teacher when none exists
			outfile.Write(schoolnum + empnum + ",\"\",No Teacher,\"\",\"\",\"\"\r\n");
			for(int i = 0; i < tdt.Rows.Count; i ++)
				{
				empnum = tdt.Rows[i]["TeacherNumber"].ToString().PadLeft(2, '0');

				outfile.Write(schoolnum + empnum + ",");
				outfile.Write("\"" + tdt.Rows[i]["FirstName"].ToString() + "\",");
				outfile.Write("\"" + tdt.Rows[i]["LastName"].ToString() + "\",");
				outfile.Write("\"" + tdt.Rows[i]["Username"].ToString() + "\",");
				outfile.Write("\"" + tdt.Rows[i]["TeacherPassword"].ToString() + "\",");
				outfile.Write("\"" + tdt.Rows[i]["Email"].ToString() + "\"\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		///////////////////////
		// Make School_Classes file
		if(Request["file"] == "school_classes")
			{
			// Set download filename
			string file_name = "School_Classes.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("SchoolID,ClassID\r\n");
			// Get the courses' info
			string cqry = "SELECT c.CourseNum,cs.SectionID FROM " + DistrictDefinedCoursesTable + " c " +
			              "JOIN " + DistrictDefinedCourseSectionsTable + " cs ON c.CourseNum=cs.CourseNum " +
			              "WHERE c.CourseName!='' AND c.CourseTermType!=0 AND cs.TermCode!=0 " +
			              "ORDER BY c.CourseName,cs.SectionID;";
			System.Data.DataTable cdt = DataAccess.RunSqlQuerywithDataTable(cqry);

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');

			for(int i = 0; i < cdt.Rows.Count; i ++)
				{
				// Violet Area, Insert School Number Here
				outfile.Write(schoolnum);
				// end Violet Area

				outfile.Write(",");

				// Violet Area, Insert Section ID here
				outfile.Write(schoolnum + "-");
				outfile.Write(cdt.Rows[i]["CourseNum"].ToString().PadLeft(3, '0'));
				outfile.Write(cdt.Rows[i]["SectionID"].ToString().PadLeft(2, '0'));
				// End Violet Area

				outfile.Write("\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		///////////////////////////
		// Make Classes file
		if(Request["file"] == "classes")
			{
			// Set download filename
			string file_name = "Classes.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("ClassID,ClassName\r\n");
			// Get the courses' info
			string cqry = "SELECT c.CourseNum, cs.SectionID, CONCAT(c.CourseName,' - ',t.TermCodeDescShort,' - P',cs.Period) AS CourseName " +
			              "FROM " + DistrictDefinedCoursesTable + " c " +
			              "JOIN " + DistrictDefinedCourseSectionsTable + " cs ON c.CourseNum=cs.CourseNum " +
			              "JOIN " + StaticTermsTable + " t ON t.TermCode = cs.TermCode " +
			              "WHERE c.CourseName!='' AND c.CourseTermType!=0 AND cs.TermCode!=0 " +
			              "ORDER BY CourseName,cs.SectionID;";
			System.Data.DataTable cdt = DataAccess.RunSqlQuerywithDataTable(cqry);

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');

			for(int i = 0; i < cdt.Rows.Count; i ++)
				{
				// Violet Area, Insert School Number Here
				// Violet Area, Insert Section ID here
				outfile.Write(schoolnum + "-");
				outfile.Write(cdt.Rows[i]["CourseNum"].ToString().PadLeft(3, '0'));
				outfile.Write(cdt.Rows[i]["SectionID"].ToString().PadLeft(2, '0'));
				// End Violet Area

				outfile.Write(",");

				// Violet Area, Insert Course/Section Name Here
				outfile.Write("\"" + cdt.Rows[i]["CourseName"].ToString() + "\"");
				// End Violet Area

				outfile.Write("\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		////////////////////////
		// Make ClassTeachers file
		if(Request["file"] == "class_teachers")
			{
			// Set download filename
			string file_name = "Class_Teachers.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("TeacherID,ClassID\r\n");

			// Get the courses' info
			string cqry = "SELECT c.CourseNum,cs.SectionID,cs.Teacher FROM " + DistrictDefinedCoursesTable + " c " +
			              "JOIN " + DistrictDefinedCourseSectionsTable + " cs ON c.CourseNum=cs.CourseNum " +
			              "WHERE c.CourseName!='' AND c.CourseTermType!=0 AND cs.TermCode!=0 " +
			              "ORDER BY c.CourseName,cs.SectionID;";
			System.Data.DataTable cdt = DataAccess.RunSqlQuerywithDataTable(cqry);

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');

			for(int i = 0; i < cdt.Rows.Count; i ++)
				{
				// Teacher
				outfile.Write(schoolnum + cdt.Rows[i]["Teacher"].ToString().PadLeft(2, '0'));
				outfile.Write(",");

				// Violet Area, Insert SchoolNumber, CourseNum and SectionID Queue Here
				outfile.Write(schoolnum + "-");
				outfile.Write(cdt.Rows[i]["CourseNum"].ToString().PadLeft(3, '0'));
				outfile.Write(cdt.Rows[i]["SectionID"].ToString().PadLeft(2, '0'));
				// End Violet Area

				outfile.Write("\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		////////////////////////
		// Make class_students file
		if(Request["file"] == "class_students")
			{
			// Set download filename
			string file_name = "Class_Students.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("StudentID,ClassID\r\n");

			// Get the courses' info
			string cqry = "SELECT s.StuRefNum, " + stateIDColumn + " AS StateId,  ssg.Courses, ssg.Sections" +
			              " FROM " + DistrictDefinedStudentTable + " s " +
			              " JOIN " + DistrictDefinedStudentScheduleGradesTable + " ssg ON s.StuRefNum=ssg.StuRefNum" + stateIDAlias +
			              " WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IsMember=1 " +
			              " AND " + stateIDColumn + " IS NOT NULL " +
			              " AND " + stateIDColumn + "!='' AND ssg.Courses!=0 AND ssg.Sections!=0" +
			              " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, ssg.Courses, ssg.Sections;";
			System.Data.DataTable cdt = DataAccess.RunSqlQuerywithDataTable(cqry);

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');

			for(int i = 0; i < cdt.Rows.Count; i ++)
				{

				// Student ID
				if(state == "IA")
					outfile.Write(cdt.Rows[i]["StateId"].ToString());
				else
					outfile.Write(cdt.Rows[i]["StuRefNum"].ToString());

				outfile.Write(",");

				// Violet Area, Insert SchoolNumber, CourseNum and SectionID Queue Here
				outfile.Write(schoolnum + "-");
				outfile.Write(cdt.Rows[i]["Courses"].ToString().PadLeft(3, '0'));
				outfile.Write(cdt.Rows[i]["Sections"].ToString().PadLeft(2, '0'));
				// End Violet Area
				outfile.Write("\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		////////////////////////
		// Make Students File
		if(Request["file"] == "students")
			{
			// Set download filename
			string file_name = "Students.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("StudentID,FirstName,LastName,LoginName,StudentPassword,Email,DateOfBirth\r\n");
			// Get the students' info
			string sqry = "SELECT s.StuRefNum, " + stateIDColumn + " AS StateId,  s.FirstName, s.LastName, scro.Username, scro.StudentPassword, scro.EmailAddress, DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS Birth" +
			              " FROM " + DistrictDefinedStudentTable + " s " +
			              " JOIN " + DistrictCustomsTable + " scro ON s.StuRefNum=scro.StuRefNum" +
			              " WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IsMember=1 " +
			              " AND " + stateIDColumn + " IS NOT NULL " +
			              " AND " + stateIDColumn + "!=''" +
			              " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
			System.Data.DataTable sdt = DataAccess.RunSqlQuerywithDataTable(sqry);

			// Write values
			for(int i = 0; i < sdt.Rows.Count; i ++)
				{
				// ID
				if(state == "IA")
					outfile.Write(sdt.Rows[i]["StateId"].ToString());
				else
					outfile.Write(sdt.Rows[i]["StuRefNum"].ToString());

				outfile.Write(",");

				// FirstName
				outfile.Write("\"" + sdt.Rows[i]["FirstName"].ToString() + "\",");

				// Last Name
				outfile.Write("\"" + sdt.Rows[i]["LastName"].ToString() + "\",");

				// LoginName
				outfile.Write("\"" + sdt.Rows[i]["Username"].ToString() + "\",");

				// Password
				outfile.Write("\"" + sdt.Rows[i]["StudentPassword"].ToString() + "\",");

				// Email
				outfile.Write("\"" + sdt.Rows[i]["EmailAddress"].ToString() + "\",");

				// DOB
				outfile.Write(sdt.Rows[i]["Birth"].ToString());

				// End Row
				outfile.Write("\r\n");
				}

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}

		///////////////////////////
		// Make Schools File
		if(Request["file"] == "schools")
			{
			// Set download filename
			string file_name = "Schools.csv";
			// Create temp file location
			string path = System.IO.Path.GetTempFileName();
			// Create file
			StreamWriter outfile = new StreamWriter(new FileStream(path, FileMode.Create));

			// Write header
			outfile.Write("SchoolID,SchoolName\r\n");

			// Write values
			string schoolnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(4, '0');

			// ID
			outfile.Write(schoolnum);
			outfile.Write(",");

			// Name
			outfile.Write("\"" + Lic_Specs.CurrentBuildingSpecs().lic_Name + "\"");

			// End Row
			outfile.Write("\r\n");

			// Close File
			outfile.Close();

			// send file to browser
			FileInfo targetFile = new FileInfo(path);
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
			Response.ContentType = "application/octet-stream";
			Response.WriteFile(targetFile.FullName);
			Response.Flush();
			targetFile.Delete();
			Response.End();
			}
		}
	}
