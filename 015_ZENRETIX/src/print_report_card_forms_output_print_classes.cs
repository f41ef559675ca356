/*
 * Looks up report card data for one student, picked by _stuRefNum, and builds pieces of the report
 * card PDF. Student rows, contacts, grades, standards and benchmarks are kept in DataTables and
 * DataSets on the instance, and the Get methods read them as text for the layout. Siblings, lunch
 * status and enrollment history are each queried once, the first time they are needed, and then
 * reused. GetNumberAllowedClassesInBox works out how many class blocks fit in a layout box.
 * LoadImage returns either a library image or the student's photo, with a default image when
 * neither is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using TelmeLio;
using ZENRETIXShared;

public partial class print_report_card_forms_output
{
	/// <summary>
	/// Key of the student now being printed; most lookups below match rows against it as a string.
	/// </summary>
	private string _stuRefNum;
	/// <summary>
	/// When false, GetStdBenValue returns an empty string and does not read the standards or
	/// benchmark tables.
	/// </summary>
	private bool bStdsBenchmarks = false;

	// A -----	REPORT CARD DATA
	// B -----	REPORT CARD PDF 
	// C -----	REPORT CARD SPECIFIC CODE 


    #region A. Report Card Data - Functions
	private ArrayList arrLines = new ArrayList();
    /// <summary>
    /// Layout node lists; arrClass holds VelleLor.ClassNodes, which GetNumberAllowedClassesInBox
    /// groups by Type and GroupID.
    /// </summary>
    private ArrayList arrRectangles = new ArrayList();
	private ArrayList arrMailingLabel = new ArrayList();
	private ArrayList arrText = new ArrayList();
	private ArrayList arrStuInfo = new ArrayList();
	private ArrayList arrContacts = new ArrayList();
    private ArrayList arrContactTypes = new ArrayList();
	private ArrayList arrClass = new ArrayList();
    private ArrayList arrClassType = new ArrayList();
	private DataTable _dtStudents = new DataTable();
	private DataTable _dtStudentMain = new DataTable();
	private DataTable _dtAttendance = new DataTable();
    private DataTable _dtCurrStuGrades = new DataTable();
	private DataTable _dtStandards = new DataTable();
	private DataTable _dtBenchmarks = new DataTable();
	private DataSet _dsContacts = new DataSet();
	private DataSet _dsCustomStuData = new DataSet();
	private DataSet _dsHealthCustomstuData = new DataSet();
    /// <summary>
    /// Filled by GetSiblings the first time it runs (table 0 is students, table 1 is lunch rows)
    /// and reused for later students.
    /// </summary>
    private DataSet _dsSiblings = new DataSet();
	private DataSet _dsAttendence = new DataSet();
	/// <summary>
	/// Filled by GetIowaEnrollmentHistory the first time it runs and reused for later students.
	/// </summary>
	private DataSet _dsIowaEnrollmentHistory = new DataSet();
	
	private string end_date_1 = "";
	private string end_date_2 = "";
	private string end_date_3 = "";
	private string end_date_4 = "";
	private string end_date_5 = "";
	private string end_date_6 = "";

	private bool[] PrintGradeMessage = new bool[13];
	private String[] GradeMessage = new String[13];
	private String GradeMessageAll = "";

	private string currTermLong = "";
	private string currTermMed = "";
	private string currTermShort = "";


	/// <summary>
	/// Returns one line per sibling, "Last, First Middle Suffix (Grade)", joined by newlines;
	/// siblings are other students linked through RecordType "1" contact rows to any family number
	/// of the current student.
	/// </summary>
	protected string GetSiblings()
	{
		string returnStr = "";
		string famRefCurr = "";

		ArrayList arrFamRefNum = new ArrayList();
		ArrayList arrStuRefNum = new ArrayList();

		foreach (DataRow dr in _dsContacts.Tables[0].Rows)
		{
			if (dr["StuRefNum"].ToString() == _stuRefNum)
			{
				if (dr["RecordType"].ToString() == "1")
				{
					// A family number is added only when it differs from the previous matching
					// row's value, so only repeats that follow each other are dropped here.
					if (dr["FamRefNum"].ToString() != famRefCurr)
					{
						famRefCurr = dr["FamRefNum"].ToString();
						arrFamRefNum.Add(famRefCurr);
					}
				}
			}
		}

		foreach (string theFamRefNum in arrFamRefNum)
		{
			foreach (DataRow dr in _dsContacts.Tables[0].Rows)
			{
				if (theFamRefNum == dr["FamRefNum"].ToString())
				{
					if (dr["RecordType"].ToString() == "1")
					{
						if (dr["StuRefNum"].ToString() != _stuRefNum)
						{
							// The sibling list is kept free of duplicates, because a student can
							// share more than one family with the current student.
							if (arrStuRefNum.Count == 0)
							{
								arrStuRefNum.Add(dr["StuRefNum"].ToString());
							}
							else
							{
								bool matchFound = false;
								foreach (string theStuRefNum in arrStuRefNum)
								{
									if (theStuRefNum == dr["StuRefNum"].ToString())
									{
										matchFound = true;
									}
								}
								if (matchFound == false)
								{
									arrStuRefNum.Add(dr["StuRefNum"].ToString());
								}
							}
						}
					}
				}
			}
		}

        //  Get Lunch Status ------

        if (_dsSiblings.Tables.Count == 0)
        {
            string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string lunchTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");

            string sqlQuery = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + studentTableName + ";";
            string sqlQuery1 = "Select StuRefNum, LunchStatus From " + lunchTableName + ";";
            string[] dataSetTableNames = { studentTableName, lunchTableName };
            string[] queryArray = { sqlQuery, sqlQuery1 };
            _dsSiblings = DataAccess.RunSqlQuerywithDataSet(queryArray, dataSetTableNames);
        }

        foreach (string theStudRefNum in arrStuRefNum)
        {
            bool active = true;
            foreach (DataRow dr1 in _dsSiblings.Tables[1].Rows)
            {
                // A sibling with any lunch row whose status is "A" is left out of the result.
                if (dr1["StuRefNum"].ToString() == theStudRefNum && dr1["LunchStatus"].ToString() == "A")
                {
                    active = false;
                }
            }

            foreach (DataRow dr1 in _dsSiblings.Tables[0].Rows)
			{
                // Students whose grade is "98" are skipped.
                if (dr1["StuRefNum"].ToString() == theStudRefNum && dr1["Grade"].ToString() != "98")
                {
                    if (active == true)
                    {
                        returnStr = returnStr + dr1["LastName"].ToString() + ", " + dr1["FirstName"].ToString();
                        if (!string.IsNullOrEmpty(dr1["MiddleName"].ToString()))
                        {
                            returnStr = returnStr + " " + dr1["MiddleName"].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr1["SuffixName"].ToString()))
                        {
                            returnStr = returnStr + " " + dr1["SuffixName"].ToString();
                        }
                        returnStr = returnStr + " (" + dr1["Grade"].ToString() + ")\n";
                    }
                }
			}
		}
		if (returnStr.Length > 0)
		{
			// Removes the trailing newline, so a single sibling gives "Doe, Ann (3)" with no line
			// break after it.
			returnStr = returnStr.Remove((returnStr.Length - 1), 1);  // Remove last \n
		}
		return returnStr;
	}        

	/// <summary>
	/// Returns column nType from the current student's row in _dtStudents, or "" when no student is
	/// set or no row matches.
	/// </summary>
	protected string GetDisplayString (string nType)
	{
		string returnStr = "";
		if (_stuRefNum != null)
		{
			DataView dv = new DataView(_dtStudents);
			// The key is not quoted, so the filter compares it as a number; if several rows match,
			// the last one is returned.
			dv.RowFilter = "StuRefNum=" + _stuRefNum;
			if (dv.Count > 0)
			{
				foreach (DataRowView drv in dv)
				{
					returnStr = drv.Row[nType].ToString();
				}
			}
		}
		return returnStr;
	}

	/// <summary>
	/// Returns column nType from the last _dtStudentMain row for the current student, or "" if
	/// there is none.
	/// </summary>
	protected string GetCreditGPAString(string nType)
	{
		string returnStr = "";
		
		if (_dtStudentMain.Rows.Count > 0)
		{
			foreach (DataRow dr in _dtStudentMain.Rows)
			{
				if (dr["StuRefNum"].ToString() == _stuRefNum)
				{
					returnStr = dr[nType].ToString();
				}
			}
		}
		
		return returnStr;
	}

	/// <summary>
	/// Maps a layout node's TypeDescription to the matching grade, course, teacher or comment
	/// column of class row dr; an unknown type returns "".
	/// </summary>
	protected string GetClassGradeDisplayText (VelleLor.ClassNodes node, DataRow dr)
	{
		string typeDescription = node.TypeDescription;
		string strReturn = "";
		switch (typeDescription)
		{
			case "Course Name":
				strReturn = dr["CourseName"].ToString();
				break;

			case "Teacher":
				strReturn = dr["Teacher"].ToString();
				break;

			case "Q1Grade":
				strReturn = dr["Qtr1GradeName"].ToString();
				break;

			case "Q2Grade":
				strReturn = dr["Qtr2GradeName"].ToString();
				break;

			case "Q3Grade":
				strReturn = dr["Qtr3GradeName"].ToString();
				break;

			case "Q4Grade":
				strReturn = dr["Qtr4GradeName"].ToString();
				break;

			case "H1Grade":
				strReturn = dr["Hex1GradeName"].ToString();
				break;

			case "H2Grade":
				strReturn = dr["Hex2GradeName"].ToString();
				break;

			case "H3Grade":
				strReturn = dr["Hex3GradeName"].ToString();
				break;

			case "H4Grade":
				strReturn = dr["Hex4GradeName"].ToString();
				break;

			case "H5Grade":
				strReturn = dr["Hex5GradeName"].ToString();
				break;

			case "H6Grade":
				strReturn = dr["Hex6GradeName"].ToString();
				break;

			case "T1Grade":
				strReturn = dr["Tri1GradeName"].ToString();
				break;

			case "T1ExGrade":
				strReturn = dr["Tri1ExamGradeName"].ToString();
				break;

			case "T2Grade":
				strReturn = dr["Tri2GradeName"].ToString();
				break;

			case "T2ExGrade":
				strReturn = dr["Tri2ExamGradeName"].ToString();
				break;

			case "T3Grade":
				strReturn = dr["Tri3GradeName"].ToString();
				break;

			case "T3ExGrade":
				strReturn = dr["Tri3ExamGradeName"].ToString();
				break;

			case "S1ExGrade":
				strReturn = dr["Sem1ExamGradeName"].ToString();
				break;

			case "S1Grade":
				strReturn = dr["Sem1GradeName"].ToString();
				break;

			case "S2ExGrade":
				strReturn = dr["Sem2ExamGradeName"].ToString();
				break;

			case "S2Grade":
				strReturn = dr["Sem2GradeName"].ToString();
				break;

			case "YrExGrade":
				strReturn = dr["YearExamGradeName"].ToString();
				break;

			case "YrGrade":
				strReturn = dr["YearGradeName"].ToString();
				break;

			case "Comment":
				strReturn = dr["TheComment"].ToString();
				break;
            // Standard and benchmark cells are not read from dr; they are looked up by the row's
            // course number.
            case "BEN_RESULT":
            case "BEN_COMMENT":
                strReturn = GetStdBenValue(node, dr["CourseNum"].ToString());
                break;
            case "STD_RESULT":
            case "STD_COMMENT":
                strReturn = GetStdBenValue(node, dr["CourseNum"].ToString());
                break;

            case "SmrGrade":
                strReturn = dr["SummerGradeName"].ToString();
                break;
		}
		return strReturn;
	}
    /// <summary>
    /// Returns the newest Result ID or Comment recorded for the node's standard or benchmark in the
    /// given course, or "" when none matches or bStdsBenchmarks is off.
    /// </summary>
    protected string GetStdBenValue(VelleLor.ClassNodes node, string crsnum)
    {
        string typeDescription = node.TypeDescription;

        // The IDs are passed through CleanDataTableSelectLiterals before they go between quotes in
        // the RowFilter strings below.
        string std = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(node.StandardID);
        string subj = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(node.SubjectAreaID);
        string bengrp = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(node.BenchmarkGroupID);
        string ben = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(node.BenchmarkID);

        string crsfilter = "";
        string sortOrd = "";
        string term = node.StdBenchTerm.ToUpper();
        string ResultID = "";
        string Result = "";
        string Comment = "";
        string strReturn = "";

        if (bStdsBenchmarks)
        {
            // The instance ID is "C" plus the course number padded to three digits, so crsnum "7"
            // becomes "C007"; a course number that is not numeric throws here.
            string sInstance = "C" + (Convert.ToInt32(crsnum)).ToString().PadLeft(3, '0');
            // STD_ types are matched against _dtStandards by subject and standard; BEN_ types are
            // matched against _dtBenchmarks, which also needs the benchmark group and benchmark.
            if (typeDescription.Substring(0, 3) == "STD")
            {
                crsfilter = "SubjectAreaID='" + subj + "' AND StandardID='" + std + "' AND StandardInstanceID='" + sInstance + "'";
                // Term "ANY" adds no term filter; any other term adds Term='X' to the filter. Both
                // cases sort by Date DESC, so row 0 is the latest entry.
                if (term == "ANY")
                {
                    sortOrd = "Date DESC, Term";
                }
                else
                {
                    crsfilter = "Term='" + term + "' AND " + crsfilter;
                    sortOrd = "Date DESC, Term";
                }

                // This sets the filter and sort on the table's shared DefaultView; each call
                // replaces them before reading, and ToTable copies the matching rows in sorted
                // order.
                _dtStandards.DefaultView.RowFilter = crsfilter;
                _dtStandards.DefaultView.Sort = sortOrd;
                DataTable actualTbl = _dtStandards.DefaultView.ToTable();

                if (actualTbl.Rows.Count > 0)
                {
                    ResultID = actualTbl.Rows[0]["ResultID"].ToString();
                    Comment = actualTbl.Rows[0]["Comment"].ToString();
                }
            }
            else
            {
                crsfilter = "SubjectAreaID='" + subj + "' AND StandardID='" + std + "'";
                crsfilter = crsfilter + " AND BenchmarkGroupID='" + bengrp + "' AND BenchmarkID='" + ben + "' AND BenchmarkInstanceID='" + sInstance + "'";
                if (term == "ANY")
                {
                    sortOrd = "Date DESC, Term";
                }
                else
                {
                    crsfilter = "Term='" + term + "' AND " + crsfilter;
                    sortOrd = "Date DESC, Term";
                }

                _dtBenchmarks.DefaultView.RowFilter = crsfilter;
                _dtBenchmarks.DefaultView.Sort = sortOrd;
                DataTable actualTbl = _dtBenchmarks.DefaultView.ToTable();

                if (actualTbl.Rows.Count > 0)
                {
                    ResultID = actualTbl.Rows[0]["ResultID"].ToString();
                    Comment = actualTbl.Rows[0]["Comment"].ToString();
                }
            }
            switch (typeDescription)
            {

                case "BEN_COMMENT":
                    strReturn = Comment;
                    break;
                case "BEN_RESULT":
                    strReturn = ResultID;
                    break;
                case "STD_COMMENT":
                    strReturn = Comment;
                    break;
                case "STD_RESULT":
                    strReturn = ResultID;
                    break;

            }
        }
        else
        {
            strReturn = "";
        }
        return strReturn;

    }
	#endregion

	#region B. Report Card PDF - Generation Functions 

	/// <summary>
	/// Runs five SELECT * queries in one call and returns a DataSet whose tables are named, in
	/// order, StuContactRef, Contacts, static_contacttypes, ContactsPhones and static_phonetypes.
	/// </summary>
	protected DataSet FillContactsDataSet()
	{
		string ParentTable = "StuContactRef";
		string ChildTable = "Contacts";
		string ChildTablePhones = "ContactsPhones";
		string ChildListPhones = "static_phonetypes";
		string ChildListType = "static_contacttypes";

		string SQL = "SELECT * FROM " + ParentTable + ";";
		string SQL1 = "SELECT * FROM " + ChildTable + ";";
		string SQL2 = "SELECT * FROM " + ChildListType + ";";
		string SQL3 = "SELECT * FROM " + ChildTablePhones + ";";
		string SQL4 = "SELECT * FROM " + ChildListPhones + ";";

		string[] querys = { SQL, SQL1, SQL2, SQL3, SQL4 };
		string[] tables = { ParentTable, ChildTable, ChildListType, ChildTablePhones, ChildListPhones };

		DataSet ds_stock = new DataSet();
		ds_stock = DataAccess.RunSqlQuerywithDataSet(querys, tables);

		return ds_stock;
	}

	/// <summary>
	/// Measures the area taken by the non-BOX nodes of a class type and group, and returns that
	/// size plus how many copies fit across and down the group's BOX, with 3 points of spacing
	/// between copies.
	/// </summary>
	protected VelleLor.ContactBox GetNumberAllowedClassesInBox(VelleLor.ClassTypes ct)
	{
		VelleLor.ContactBox cb = new VelleLor.ContactBox();
		// Both counts default to 1, so at least one block is always allowed even if the box is too
		// small.
		cb.yNumAllowed = 1;
		cb.xNumAllowed = 1;

		double rectHeight = 0;		// Lines contained within the contact rectangle
		double rectWidth = 0;
		double rectMarginLeft = 0;
		double rectMarginTop = 0;

		// The left and top margins start high so the first node's position replaces them; right
		// and bottom start at 0.
		double nodeMarginLeft = 612;
		double nodeMarginRight = 0;
		double nodeMarginTop = 792;
		double nodeMarginBottom = 0;

		double nodeHeight = 0;
		double nodeWidth = 0;

		double actualVerticalLimit = 0;
		double actualHorizontalLimit = 0;
		
		foreach (VelleLor.ClassNodes node in arrClass)
		{
			if (node.TypeDescription == "BOX" && node.Type == ct.Type && node.GroupID == ct.GroupID)
			{
				// If more than one BOX node matches, the last one's size and position are used.
				rectHeight = node.Height;
				rectWidth = node.Width;
				rectMarginLeft = node.Left;
				rectMarginTop = node.Top;
			}
			else if (node.TypeDescription != "BOX" && node.Type == ct.Type && node.GroupID == ct.GroupID)		
			{
				if (node.Left < nodeMarginLeft)
				{
					nodeMarginLeft = node.Left;
				}
				if ((node.Left + node.Width) > nodeMarginRight)
				{
					nodeMarginRight = node.Left + node.Width;
				}
				if ((node.Top + node.Height) > nodeMarginBottom)
				{
					nodeMarginBottom = node.Top + node.Height;
				}
				if (node.Top < nodeMarginTop)
				{
					nodeMarginTop = node.Top;
				}
			}
		}
		nodeWidth = (nodeMarginRight - nodeMarginLeft);
		nodeHeight = (nodeMarginBottom - nodeMarginTop);
		
		cb.Width = nodeWidth;
		cb.Height = nodeHeight;

		cb.xOffset = nodeWidth + 3;
		cb.yOffset = nodeHeight + 3;

		// The gap between the box's top or left edge and the first node is taken off the space
		// that is left for repeats.
		actualVerticalLimit = (nodeMarginTop - rectMarginTop);
		actualHorizontalLimit = (nodeMarginLeft - rectMarginLeft);
		
		// Example: box height 200 at top 100, nodes from top 110 to bottom 150, so height 40,
		// yOffset 43 and gap 10; (200-1-10)/43 is about 4.4, which is floored to 4 rows. A ratio
		// of 1 or less keeps the count at 1.
		if ((rectHeight - 1 - actualVerticalLimit) / cb.yOffset > 1)
		{
			cb.yNumAllowed = (int)Convert.ToInt16((Math.Floor((((rectHeight - 1) - (actualVerticalLimit))) / (cb.yOffset))));
		}

		if ((rectWidth - 1 - (actualHorizontalLimit)) / cb.xOffset > 1)
		{
			cb.xNumAllowed = (int) Convert.ToInt16((Math.Floor(((rectWidth - 1) - ((actualHorizontalLimit))) / (cb.xOffset))));
		}
		return cb;
	}

	/// <summary>
	/// Returns fieldName from the current student's enrollment history row with the highest
	/// SequenceID, or "" if the student has none.
	/// </summary>
	protected string GetIowaEnrollmentHistory(string fieldName)
	{
		if (_dsIowaEnrollmentHistory.Tables.Count == 0)
		{
			string tablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
			string sqlQuery = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + tablename + " e "
				+ "ORDER BY e.SequenceID DESC;";

			string[] dataSetTableNames = { tablename };
			string[] queryArray = { sqlQuery };
			_dsIowaEnrollmentHistory = DataAccess.RunSqlQuerywithDataSet(queryArray, dataSetTableNames);
		}

		string returnStr = "";
		foreach (DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows)
		{
			if (dr["StuRefNum"].ToString() == _stuRefNum)
			{
				returnStr = dr[fieldName].ToString();
				break;
			}
		}	
		
		return returnStr;
	}

	/// <summary>
	/// Starts with the default no-Image picture and replaces it with the library file named by
	/// DisplayText when the node type is "&lt;&lt;Image&gt;&gt;", or with the current student's
	/// photo for any other type.
	/// </summary>
	protected iTextSharp.text.Image LoadImage(VelleLor.TextNodes node)
	{
		iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(new Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));
		
		if (node.Type.ToString() == "<<Image>>")
		{
			if (node.DisplayText.ToString().Length > 0)
			{
				// The file name is escaped with MySqlHelper.EscapeString before it goes into the
				// query; the first matching row's bytes are used.
				DataTable thedt = DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';");
				if (thedt.Rows.Count > 0)
				{
					jpg = iTextSharp.text.Image.GetInstance((Byte[])thedt.Rows[0]["FileContent"]);
				}
			}
		}
		else
		{
			string PhotoFilePathUrl = "";
			if (_stuRefNum != null)
			{
				DataView dv = new DataView(_dtStudents);
				dv.RowFilter = "StuRefNum=" + _stuRefNum;
				if (dv.Count > 0)
				{
					foreach (DataRowView drv in dv)
					{
						PhotoFilePathUrl = drv.Row["PhotoFilePath"].ToString();
					}
				}
			}

			if (PhotoFilePathUrl.Length > 0)
			{
				// The stored path starts with "~", so it is removed and the rest is put after the
				// site root to make an absolute Uri, whose query string then gives the SchoolYear,
				// building and image values.
				string updatedPhotoFilePathUrl = PhotoFilePathUrl.Replace("~", "");

				System.Uri uri = new Uri(GetSiteRoot() + updatedPhotoFilePathUrl);
				string schoolYear = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("SchoolYear");
				string building = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("building");
				string imageName = System.Web.HttpUtility.ParseQueryString(uri.Query).Get("image");
				
				// The photo table is chosen by the year and building taken from the photo URL.
				string imageTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(building));
				DataTable thedt = DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + imageTable + " WHERE FileName = '" + MySqlHelper.EscapeString(imageName ?? "") + "';");
				if (thedt.Rows.Count > 0)
				{
					System.Drawing.Image reducedImage;
					MemoryStream ms = new MemoryStream((Byte[])thedt.Rows[0]["PictureData"]);
					// The stored picture is decoded with System.Drawing and saved again as JPEG
					// before iTextSharp loads it, so iTextSharp always receives JPEG bytes
					// whatever format was stored.
					reducedImage = System.Drawing.Image.FromStream(ms);

					Byte[] arrayByte;
					using (MemoryStream stream = new MemoryStream())
					{
						reducedImage.Save(stream, ImageFormat.Jpeg);
						arrayByte = stream.ToArray();
					}
					jpg = iTextSharp.text.Image.GetInstance(arrayByte);
					
				}
			}
		}
		
		return jpg;

	}

	private static string GetSiteRoot()
	{
		string port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
		if (port == null || port == "80" || port == "443")
			port = "";
		else
			port = ":" + port;

		string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
		// A missing or "0" SERVER_PORT_SECURE gives http, any other value gives https.
		if (protocol == null || protocol == "0")
			protocol = "http://";
		else
			protocol = "https://";

		string sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;

		// An application at the root gives a path of "/", so the slash is removed to avoid a
		// double slash when a path starting with "/" is added.
		if (sOut.EndsWith("/"))
			sOut = sOut.Substring(0, sOut.Length - 1);

		return sOut;
	}
	#endregion

}
