using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Xml;
using System.Web.Configuration;
using DormeRel.Sdk;
using PrireTia;
using DalmeVia;
using TelmeLio;

public partial class print_student_forms_output : thread_safe_master_page_class
{
    private string _stuRefNum;
    private string _dbBuildingNumber;
    private ContentPlaceHolder cph;

    /// <summary>
    /// Reads one Tardies template element into _tardies. Child elements hold the filter settings
    /// and attributes hold the layout. Unknown child names are ignored. A bad number in any value
    /// throws a FormatException and stops the page.
    /// </summary>
    protected void ProcessTardies(XmlNode node)
    {
        // Attendance data loads lazily, only the first time a template holds an attendance
        // element. Tardies and Abs/Tardies elements share the same loaded set.
        if (_dsAttendance.Tables.Count == 0)
        {
            GetPeriodAttendanceData();
        }

        foreach (XmlNode nl in node.ChildNodes)
        {
            switch (nl.Name)
            {
                case "BeginDay":
                    _tardies.BeginDay = Convert.ToInt32(nl.InnerText);
                    break;
                case "EndDay":
                    _tardies.EndDay = Convert.ToInt32(nl.InnerText);
                    break;
                case "LessGreaterChoice":
                    // The comparison is carried by the name of the first child element, and the
                    // threshold by that child's text. A LessGreaterChoice element with no child
                    // throws NullReferenceException.
                    _tardies.LessGreaterChoice = nl.FirstChild.Name;
                    _tardies.LessGreaterValue = Convert.ToDouble(nl.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    // Any value other than "Exc" or "Unex", including empty, means both excused
                    // and unexcused.
                    switch (nl.InnerText)
                    {
                        case "Exc":
                            _tardies.ExcusedChoice = "Tardy Excused";
                            break;
                        case "Unex":
                            _tardies.ExcusedChoice = "Tardy Unexcused";
                            break;
                        default:
                            _tardies.ExcusedChoice = "Tardy Exc/Unexc";
                            break;
                    }
                    break;
                case "IncludeDetail":
                    _tardies.IncludeDetail = nl.InnerText;
                    break;
                case "IncludeSummary":
                    _tardies.IncludeSummary = nl.InnerText;
                    break;
                case "PeriodsToCheck":
                    // -1 means every period. Any other value must fit in a short.
                    if (nl.InnerText == "All")
                    {
                        _tardies.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _tardies.PeriodsToCheck = Convert.ToInt16(nl.InnerText);
                    }
                    break;
                case "SumType":
                    _tardies.SumType = nl.InnerText;
                    break;
                case "Reasons":
                    _tardies.Reasons = GetReasons(nl);
                    break;
            }
        }

        foreach (XmlAttribute att in node.Attributes)
        {
            switch (att.Name)
            {
                case "type":
                    _tardies.Type = att.Value;
                    break;
                case "top":
                    _tardies.Top = Convert.ToDouble(att.Value);
                    break;
                case "left":
                    _tardies.Left = Convert.ToDouble(att.Value);
                    break;
                case "height":
                    _tardies.Height = Convert.ToDouble(att.Value);
                    break;
                case "width":
                    _tardies.Width = Convert.ToDouble(att.Value);
                    break;
                case "fontAlignment":
                    _tardies.FontAlignment = att.Value;
                    break;
                case "frame":
                    _tardies.Frame = att.Value;
                    break;
                case "fontFamily":
                    _tardies.FontFamily = att.Value;
                    break;
                case "fontPtSize":
                    _tardies.FontPtSize = Convert.ToInt16(att.Value);
                    break;
                case "fontStyleBold":
                    // Any value except exactly "N" turns the style on, including "n" and empty.
                    _tardies.FontStyleBold = (att.Value != "N");
                    break;
                case "fontStyleItalic":
                    _tardies.FontStyleItalic = (att.Value != "N");
                    break;
                case "fontStyleUnderline":
                    _tardies.FontStyleUnderline = (att.Value != "N");
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// The same parsing as ProcessTardies, but filling _absTardies and its "Abs/Tdy" excused
    /// labels. A change to one method usually needs the same change in the other.
    /// </summary>
    protected void ProcessAbsTardies(XmlNode node)
    {
        if (_dsAttendance.Tables.Count == 0)
        {
            GetPeriodAttendanceData();
        }

        foreach (XmlNode nl in node.ChildNodes)
        {
            switch (nl.Name)
            {
                case "BeginDay":
                    _absTardies.BeginDay = Convert.ToInt32(nl.InnerText);
                    break;
                case "EndDay":
                    _absTardies.EndDay = Convert.ToInt32(nl.InnerText);
                    break;
                case "LessGreaterChoice":
                    _absTardies.LessGreaterChoice = nl.FirstChild.Name;
                    _absTardies.LessGreaterValue = Convert.ToDouble(nl.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    switch (nl.InnerText)
                    {
                        case "Exc":
                            _absTardies.ExcusedChoice = "Abs/Tdy Excused";
                            break;
                        case "Unex":
                            _absTardies.ExcusedChoice = "Abs/Tdy Unexcused";
                            break;
                        default:
                            _absTardies.ExcusedChoice = "Abs/Tdy Exc/Unexc";
                            break;
                    }
                    break;
                case "IncludeDetail":
                    _absTardies.IncludeDetail = nl.InnerText;
                    break;
                case "IncludeSummary":
                    _absTardies.IncludeSummary = nl.InnerText;
                    break;
                case "PeriodsToCheck":
                    if (nl.InnerText == "All")
                    {
                        _absTardies.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _absTardies.PeriodsToCheck = Convert.ToInt16(nl.InnerText);
                    }
                    break;
                case "SumType":
                    _absTardies.SumType = nl.InnerText;
                    break;
                case "Reasons":
                    _absTardies.Reasons = GetReasons(nl);
                    break;
            }
        }

        foreach (XmlAttribute att in node.Attributes)
        {
            switch (att.Name)
            {
                case "type":
                    _absTardies.Type = att.Value;
                    break;
                case "top":
                    _absTardies.Top = Convert.ToDouble(att.Value);
                    break;
                case "left":
                    _absTardies.Left = Convert.ToDouble(att.Value);
                    break;
                case "height":
                    _absTardies.Height = Convert.ToDouble(att.Value);
                    break;
                case "width":
                    _absTardies.Width = Convert.ToDouble(att.Value);
                    break;
                case "fontAlignment":
                    _absTardies.FontAlignment = att.Value;
                    break;
                case "frame":
                    _absTardies.Frame = att.Value;
                    break;
                case "fontFamily":
                    _absTardies.FontFamily = att.Value;
                    break;
                case "fontPtSize":
                    _absTardies.FontPtSize = Convert.ToInt16(att.Value);
                    break;
                case "fontStyleBold":
                    _absTardies.FontStyleBold = (att.Value != "N");
                    break;
                case "fontStyleItalic":
                    _absTardies.FontStyleItalic = (att.Value != "N");
                    break;
                case "fontStyleUnderline":
                    _absTardies.FontStyleUnderline = (att.Value != "N");
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fills _dsAttendance by running one batch of queries per licensed building and merging every
    /// batch. Callers only load it while _dsAttendance has no tables, so it runs once per request.
    /// </summary>
    protected void GetPeriodAttendanceData()
    {
        //Get list of all of the tables we need for our current year
        string sql_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string sql_AmpmCodes = "static_attendanceampmcodes";
        //Create our table and add one column
        DataTable dtBuildingNumbers = new DataTable();
        DataColumn colBuildingNumber = new DataColumn();
        colBuildingNumber.DataType = System.Type.GetType("System.String");
        colBuildingNumber.ColumnName = "building_number";

        //Add column to our datatable
        dtBuildingNumbers.Columns.Add(colBuildingNumber);

        //Now we need to add a row for each building number in the system
        //we can now get how many zenretix buildings there are by getting from the current spec id
        short num_of_schools = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        //go through each of the buildings and add a row to the row.
        for (short i = 0; i < num_of_schools; i++)
        {
            //Get the current building specs at i and get the license number
            int lic_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            // License number 0 is skipped, so that building gets no tables queried and no rows in
            // the list.
            if (lic_num != 0)   //This if statement should never trigger, but it is here just in case we make a specs mistake
            {
                string building_number_string = lic_num.ToString();
                //this string needs to be padded out with 0's to three characters
                building_number_string = building_number_string.PadLeft(3, '0');

                //Now add the row
                DataRow newRow = dtBuildingNumbers.NewRow();
                newRow["building_number"] = building_number_string;
                dtBuildingNumbers.Rows.Add(newRow);
            }
        }

        //We should now have a table with this year's table for this year with all of the building numbers attached.
        //Now we need to iterate through each of the rows and get the building number, and then grab each of the needed tables
        //and do the necessary inner join.

        for (int i = 0; i < dtBuildingNumbers.Rows.Count; i++)
        {
            //All we need to do for each of the rows is get the building number at the current row and get both the tables we need for that
            string building_number = dtBuildingNumbers.Rows[i]["building_number"].ToString();
            string sql_periodattendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", Convert.ToInt32(building_number));
            string sql_sysinfoadmininfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt32(building_number));
            string sql_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", Convert.ToInt32(building_number));

            //February 05, 2020 - The queries for static tables need to have no reference to the building number. The only table we need to be in the correct
            //  building number database is the other tables
            //We need to build where clause and pass it into the query as the where clause will be different dpending on the database we are in.
            string whereClause = "";
            // Only the first building's batch reads DayNames and the attendance AM/PM codes. These
            // tables hold no building number, so each later batch gets "WHERE 1 = 2" and returns
            // no rows. The tables still arrive in the result, so Merge stays happy, but their rows
            // are never added twice.
            if (i > 0)  //This if staache will mean when we are not in the first database, we need to disable this query
            {
                whereClause = " WHERE 1 = 2 ";
            }

            //now we just build the queries
            string sql_select_periodattendance = "SELECT '" + building_number + "' AS BuildingNumber, a.* FROM " + sql_periodattendance + " a;";
            string sql_SelectAdminInfo = "SELECT '" + building_number + "' AS BuildingNumber, p.* FROM " + sql_sysinfoadmininfo + " p;";
            string sql_SelectReasons = "SELECT '" + building_number + "' AS BuildingNumber, r.* FROM " + sql_reasons + " r;";
            string sql_Select_DayNames = "SELECT * FROM " + sql_DayNames + whereClause + ";";
            string sql_Select_AmpmCodes = "SELECT * FROM " + sql_AmpmCodes + whereClause + ";";

            // These names are matched to the five queries by position. The order here must follow
            // the order of the query array below, or Merge will put rows into the wrong tables.
            string[] tableNames = { "period_attendance", "periods", "reasons", "day_names", "att_ampm_codes" };

            DataSet dsAttendanceResults = DataAccess.RunSqlQuerywithDataSet(new string[] { sql_select_periodattendance,//our main query
                                                                                                                          sql_SelectAdminInfo,
                                                                                                                          sql_SelectReasons,
                                                                                                                          sql_Select_DayNames,
                                                                                                                          sql_Select_AmpmCodes}, tableNames);
            //Merge one with the next
            _dsAttendance.Merge(dsAttendanceResults);
        }
    }
    
    /// <summary>
    /// Builds one row per student and contact match for the current filter. It pulls profile,
    /// language, lunch, ethnicity and contact data, then decrypts passwords and adds advisor data.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        //At a minimum here we need a full list of all of our student information
        //Broken out into all of the subqueries that are needed to build to full query.

        //First we need all of the required tables.

        string sql_students = SqlTableDefinitions.GetAYearTablename("Students");
        //The following are the tables that are relevant to this query
        //The Static Kindergarden tables don't need to be filtered by year.
        string sql_stat_kgroups = "static_kindergartengroups";
        string sql_stat_langNces = "static_languages_nces";
        string sql_stat_langIso = "static_languages_iso";
        string sql_stat_langMn = "static_languages_mn";
        string sql_stu_contact_ref_other = "StuContactRefOther";
        string sql_studentlunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sql_studentcontactref = "StuContactRef";
        string sql_contacts = "Contacts";

        // filter starts with "AND" and ordr holds the ORDER BY with its closing semicolon. Both go
        // right after the building clause in the WHERE.
        string filter, ordr;
        GetSQLFilter(out filter, out ordr);

        //We do not want to do a full outer join.
        string SecondPortion = string.Empty;
        string thirdPieceofEightOuterJoinTable = string.Empty;

        //Since the Third Line of select is dependent upon current state and year some C# 
        //code needs to be embedded to build parts of the query. I think I am going to need to build this while I go.
        //First get our current state.

        short dtst_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string currentStateAbbreviation = Lic_Specs.CurrentBuildingSpecs().lic_State;
        //Because this query isn't dependent upon the building ID, we can just grab any building.
        //Now we set up the string to join.
        // choose join based upon bldg state

        switch (currentStateAbbreviation)
        {
            case "IA":
                SecondPortion = "LEFT JOIN " + sql_stat_langIso + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
                thirdPieceofEightOuterJoinTable = ",s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
                break;
            case "MN":
                // MN language codes are only valid in certain years. A row matches when the
                // school-specs year falls inside its start and end range, and a NULL bound means
                // open on that side.
                SecondPortion = "LEFT JOIN " + sql_stat_langMn + " s3  ON s.LanguageMN = s3.LanguageCodeMN " +
                                " AND (s3.StartYearAsOfFall IS NULL OR s3.StartYearAsOfFall <= " + dtst_year.ToString() + ") " +
                                " AND (s3.EndYearAsOfFall IS NULL OR s3.EndYearAsOfFall >= " + dtst_year.ToString() + ") ";
                thirdPieceofEightOuterJoinTable = ",s3.LanguageCodeMN AS PriL_Num, s3.LanguageNameMN AS PriL_Txt ";
                break;
            default:
                //CALL IS THE default any other state uses the NCES tables
                SecondPortion = "LEFT JOIN " + sql_stat_langNces + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
                thirdPieceofEightOuterJoinTable = ",s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
                break;
        }

        //Because of certain reasons, which involve sql subqueries we need to break out the clauses in the where clause that 
        //Need to be dependent upon what the dbbuildingNumber is.
        string stuDbBldNumCls;
        // A building login sees only its own students. A district login uses "1=1", so the WHERE
        // still has something in front of the filter's leading "AND".
        if (!Lic_Specs.LoggedIntoDistrict())
            stuDbBldNumCls = "s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        else
            //If we are logged into a district we need to remove any of the building number retrict clauses from the qeury
            //Keep in mind because the DbBuildingNumber is a field within the table it will still get back from the server.
            stuDbBldNumCls = " 1=1 ";
    
        //A sub query that can be added into the parent query on the join is the query for the contact reference table.
        string contactsTablequery = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + 
                                    sql_students + " s2 JOIN " +
                                    sql_studentcontactref + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " +
                                    sql_contacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        //The last thing to do is to add in a custom sql string for the StateId field. This one will be different depending on the state id we are in.
        string strStateID_Field = Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"]);
        //Now we can add this into our query.
        DataTable dtstu = DataAccess.RunSqlQuerywithDataTable(@"
SELECT IFNULL(scr.FamRefNum, 0) AS FamRefNum , IFNULL(scr.FamilyNumber, 0) AS FamilyNumber , s.StuRefNum, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.BuildingNumber AS Building, s.BusNumber AS Bus , s.LockerNumber as Locker, s.LockerCombination AS Combination, s.Grade, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , CONCAT(s.FirstName, ' ', s.LastName) AS FspaceLName , IFNULL(s.FirstName, '') AS FName , CONCAT(s.LastName, ', ', s.FirstName) AS LFName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName , IFNULL(s.LastName, '') AS LName , IFNULL(s.MiddleName, '') AS MName , CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName , scro.MarssAlternateID AS ID, s.StudentID AS StudentID, s.ResidentStatus AS ResidentStatus, s.Gender AS Sex , s.SocialSecurityNumber AS SSN , s.Transported AS Transported," //set the state ID here
+ strStateID_Field +
@" AS StateID, s.Race AS Ethnicity, s.County, s.ResidentDistrict AS ResidentDist , s.DbBuildingNumber, s.HomeRoom, SPACE(20) AS Advisor , SPACE(50) AS AdvisorEmail " +
//Use the third part of the outer join table here
thirdPieceofEightOuterJoinTable
+" , scro.Comments AS Comment, Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GradDate, scro.BirthCountry AS BirthCountry, scro.Birthplace AS Birthplace , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , scro.Username AS StuUsername , scro.StudentPassword AS StuPassword , Date_Format(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist, Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch, scro.LastSchoolAttended AS LastSchAttend , (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd , (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian , (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black , (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl , (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp , (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White , (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus , s.MN_EconomicIndicator , (CASE WHEN s.IsSpecialEducation = 1 THEN 'Y' ELSE 'N' END) AS IsSpecialEducation , (CASE WHEN s.IsHas504Plan = 1 THEN 'Y' ELSE 'N' END) AS IsHas504Plan , scr.FirstName AS ContactFirstName , scr.LastName AS ContactLastName , CONCAT(scr.LastName, ', ', scr.FirstName) AS ContactName , scr.Email AS ContactEmail1 , scr.Email2 AS ContactEmail2 , scr.Email3 AS ContactEmail3 , scr.Email4 AS ContactEmail4 , scr.Email5 AS ContactEmail5 , scr.Email6 AS ContactEmail6 , scr.Email7 AS ContactEmail7 , scr.Email8 AS ContactEmail8 , 0 AS ContactEmailSent , SPACE(40) AS ContactReason , 0 AS StudentEmailSent , SPACE(40) AS StudentReason , s.PhotoFilePath FROM " + sql_students + @" s LEFT JOIN " + sql_stu_contact_ref_other + @" scro ON s.StuRefNum = scro.StuRefNum " + SecondPortion +
"LEFT JOIN " + sql_stat_kgroups + @" kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + sql_studentlunch + @" sl ON s.StuRefNum = sl.StuRefNum LEFT JOIN (" + contactsTablequery + @") scr ON s.StuRefNum = scr.StuRefNum WHERE " + stuDbBldNumCls + " " + filter + ordr);

	//We have a table, now we need to check the stupass field within it.
	//One way to do this is to simply check all of the stupass fields within


	for(int i = 0; i < dtstu.Rows.Count; i++)
	{
		string pass = dtstu.Rows[i]["StuPassword"].ToString();

		// Empty passwords are left as they are. Every other value is replaced by its decrypted
		// text, so StuPassword holds plain text from here on.
		if(pass != "")
		{
			string decryptpass = AESEncryption.DecryptPassword(pass, (short)(AESEncryption.AppAESIDs.PP_MVC_Basic));
			dtstu.Rows[i]["StuPassword"] = decryptpass;
		}
	}

        //Moved where the advisor logic in case I need to use a join on a table that is dependent upon it
        dtstu = GetStudentAdvisorAndAdvisorEmail(dtstu);

        return dtstu;
    }

    /// <summary>
    /// Fills Advisor and AdvisorEmail by matching each student's DbBuildingNumber and HomeRoom to a
    /// teacher's BuildingNumber and TeacherNumber. When several teachers match, the first one wins.
    /// With no match, the reserved blank text stays.
    /// </summary>
    protected DataTable GetStudentAdvisorAndAdvisorEmail(DataTable dt_temp)
    {
        //Get just the teachers for this building
        string sql_sysinfoteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sql_sysinfoteachers_bldg = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        DataTable dtTeacher = DataAccess.RunSqlQuerywithDataTable("SELECT tb.BuildingNumber , t.TeacherNumber , t.Teacher , t.Email " +
                                                               "FROM " + sql_sysinfoteachers + " t JOIN " + sql_sysinfoteachers_bldg +
                                                               " tb ON t.TeacherNumber = tb.TeacherNumber;");

        //Now set up the data row as well/
        if (dtTeacher.Rows.Count > 0)
        {
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {
                //Get the current building number, then the current homeroom, then find the matching row in the table with
                //those two criteria and set the match
                int tmpDb = Convert.ToInt32(dt_temp.Rows[i]["DbBuildingNumber"]);
                int tmpHomeroom = Convert.ToInt32(dt_temp.Rows[i]["Homeroom"]);

                DataRow[] foundRows;
                string filterexpression = "BuildingNumber = " + tmpDb.ToString() + " AND TeacherNumber = " + tmpHomeroom.ToString();

                //does it exist in the data row
                foundRows = dtTeacher.Select(filterexpression);
                if (foundRows.Length > 0)
                {
                    dt_temp.Rows[i]["Advisor"] = foundRows[0]["Teacher"].ToString();
                    dt_temp.Rows[i]["AdvisorEmail"] = foundRows[0]["Email"].ToString();
                }
            }
        }

        return dt_temp;
    }

    /// <summary>
    /// Turns the selection radio button into a WHERE fragment that starts with "AND" and an ORDER
    /// BY ending in ";". Every number from the user passes through SqlNumber. An unknown choice
    /// leaves both strings empty.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        string strRadSelect = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        SQLFilter = "";
        OrderBy = "";

        switch (strRadSelect)
        {
            case "S": //Student
                //get numbers
                string strStudentFrom = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                string strStudentTo = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();
                SQLFilter = "AND s.StudentID BETWEEN " + SqlNumber(strStudentFrom) + " AND " + SqlNumber(strStudentTo) + " " +
                    "AND s.IsMember = 1 " +
                    "AND s.Grade != 98 ";
                // Apostrophes are stripped from last names before sorting, so O'Brien sorts as
                // OBrien.
                OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R": //Select from student list
                string student_list = "";
                ListBox ls_students = (ListBox)cph.FindControl("lbox_student_sub");
                if (ls_students.Items.Count > 0)
                {
                    for (int i = 0; i < ls_students.Items.Count; i++)
                    {
                        string student_id = SqlNumber(ls_students.Items[i].Value);
                        student_list += student_id + ",";
                    }
                }
                // An empty list leaves student_list as "", and Remove(-1, 1) then throws
                // ArgumentOutOfRangeException. At least one student must be chosen.
                student_list = student_list.Remove(student_list.Length - 1, 1);
                SQLFilter = "AND s.StudentID IN (" + student_list + ") ";
                // FIND_IN_SET keeps the forms in the order the list box shows, since the IN list
                // alone sets no order.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_list + "');";
                break;
            case "G": //Grade
                string strGradeFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                string strGradeTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
                SQLFilter = "AND s.IsMember = 1 ";

                bool sortKGroups;
                if (strGradeFrom.Contains("K") && strGradeTo.Contains("K"))
                {
                    //comparing kindergartens
                    //add results for ONLY kindergartens
                    string fromK = SqlNumber(strGradeFrom.Substring(1, 1)); //get # to right of K
                    string toK = SqlNumber(strGradeTo.Substring(1, 1));

                    // Group 0 is treated as last among the kindergarten groups. A range like K2 to
                    // K0 therefore means groups 2 to 6 plus group 0.
                    if (fromK != "0" && toK == "0") //Section added so ADK will show up
                        SQLFilter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + fromK + " AND 6) AND s.Grade = 0 ";
                    else
                        SQLFilter += "AND s.KindergartenGroup BETWEEN " + fromK + " AND " + toK + " AND s.Grade = 0 ";
                    sortKGroups = true;
                }
                else if (strGradeFrom.Contains("K") && !strGradeTo.Contains("K"))
                {
                    //start is kindergarten
                    //add results for kindergartens
                    string fromK = SqlNumber(strGradeFrom.Substring(1, 1)); //get # to right of K
                    // When the range starts at a kindergarten group other than 0, it takes groups
                    // from that group to 6, plus group 0, plus grades 1 up to the chosen end
                    // grade.
                    if (fromK != "0") //Section added so ADK count
                        SQLFilter += "AND (((s.KindergartenGroup BETWEEN " + fromK + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(strGradeTo) + ")) ";
                    else
                        SQLFilter += "AND ((s.KindergartenGroup = " + fromK + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(strGradeTo) + ")) ";

                    sortKGroups = true;
                }
                else
                {
                    //just grade levels other than kindergarten
                    SQLFilter += "AND s.Grade BETWEEN " + SqlNumber(strGradeFrom) + " AND " + SqlNumber(strGradeTo) + " ";
                    sortKGroups = false;
                }

                if (sortKGroups)
                    OrderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                else
                    OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A": //advisor
                string strAdvisorFrom = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                string strAdvisorTo = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();
                SQLFilter = "AND s.Homeroom BETWEEN " + SqlNumber(strAdvisorFrom) + " AND " + SqlNumber(strAdvisorTo) + " " +
                    "AND s.IsMember = 1 ";
                OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }   
    }

    //Only whole numbers are allowed into the filter, anything else becomes 0
    protected static string SqlNumber(string value)
    {
        long number;
        // "12" stays "12", while "", "1.5" or "12a" all become "0". The result is always digits
        // with an optional minus sign, so it can be joined into SQL text.
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Maps one template token, such as "&lt;&lt;Grade&gt;&gt;", to its text for the current
    /// student. Tokens it does not know give "". Custom field tokens carry their number inside the
    /// token, and that number is pulled out first.
    /// </summary>
    protected string GetDisplayText(string nodeType)
    {
        int fieldNum = 0;
        // "<<Custom Field 12>>" becomes field number 12, and then the generic token so the switch
        // below can match it. A number that is not valid shows a browser alert and keeps fieldNum
        // at 0.
        if (nodeType.IndexOf("<<Custom Field ") == 0)
        {
            //custom student field
            nodeType = nodeType.Replace("<<Custom Field ", "");
            nodeType = nodeType.Replace(">>", "");

            try
            {
                fieldNum = Convert.ToInt32(nodeType);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }

            nodeType = "<<Custom Field>>";
        }

        // The same number extraction applies to health custom fields. The earlier check has
        // already rewritten any plain custom field token, so at most one of these two branches
        // ever changes nodeType.
        if (nodeType.IndexOf("<<Health Custom Field ") == 0)
        {
            //custom student field
            nodeType = nodeType.Replace("<<Health Custom Field ", "");
            nodeType = nodeType.Replace(">>", "");

            try
            {
                fieldNum = Convert.ToInt32(nodeType);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }

            nodeType = "<<Health Custom Field>>";
        }

        string displayString = "";
        switch (nodeType)
        {
            case "<<Current Date>>":
                displayString = DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                displayString = Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                displayString = GetDisplayString("StudentID");
                break;
            case "<<Name (First Last)>>":
                displayString = GetDisplayString("FspaceLName");
                break;
            case "<<Name (First)>>":
                displayString = GetDisplayString("FName");
                break;
            case "<<Name (L,F)>>":
                displayString = GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                displayString = GetDisplayString("LFMName");
                break;
            case "<<Name (Last)>>":
                displayString = GetDisplayString("LName");
                break;
            case "<<Name (Middle)>>":
                displayString = GetDisplayString("MName");
                break;
            case "<<Legal Name>>":
                // Legal names are shown unless SensitivePriv is 3, and then the field prints
                // empty.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3) //view student sensitive
                    displayString = GetDisplayString("LegalName");
                else
                    displayString = "";
                break;
            case "<<Grade>>":
                displayString = GetDisplayString("GradeName");
                break;
            case "<<Sex>>":
                displayString = GetDisplayString("Sex");
                break;
            case "<<Locker>>":
                displayString = GetDisplayString("Locker");
                break;
            case "<<Combination>>":
                displayString = GetDisplayString("Combination");
                break;
            case "<<Bus #>>":
                displayString = GetDisplayString("Bus");
                break;
            case "<<Birth Date>>":
                displayString = GetDisplayString("BirthDate");
                break;
            case "<<Birthplace>>":
                displayString = GetDisplayString("Birthplace");
                break;
            case "<<Birth Country>>":
                displayString = GetDisplayString("BirthCountry");
                break;
            case "<<Last Sch Attend>>":
                displayString = GetDisplayString("LastSchAttend");
                break;
            case "<<Entry Date District>>":
                displayString = GetDisplayString("EntryDtDist");
                break;
            case "<<Entry Date School>>":
                displayString = GetDisplayString("EntryDtSch");
                break;
            case "<<Soc Sec #>>":
                displayString = GetDisplayString("SSN");
                break;
            case "<<ID #>>":
                displayString = GetDisplayString("ID");
                break;
            case "<<State ID>>":
                displayString = GetDisplayString("StateID");
                break;
            case "<<Building #>>":
                displayString = GetDisplayString("Building");
                break;
            case "<<Resident Dist>>":
                // For IA buildings, the resident district and county come from enrollment history
                // and not from the student row.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    displayString = GetIowaEnrollmentHistory("ResidentDistrict");
                else
                    displayString = GetDisplayString("ResidentDist");
                break;
            case "<<Advisor>>":
                displayString = GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                displayString = GetDisplayString("AdvisorEmail");
                break;
            case "<<County>>":
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    displayString = GetIowaEnrollmentHistory("ResidentCounty");
                else
                    displayString = GetDisplayString("County");
                break;
            case "<<Resident>>":
                displayString = GetDisplayString("ResidentStatus");
                break;
            case "<<Transported>>":
                displayString = GetDisplayString("Transported");
                break;
            case "<<Hispanic-Latino>>":
                displayString = GetDisplayString("Hisp");
                break;
            case "<<Am Indian - Alaskan>>":
                displayString = GetDisplayString("AmInd");
                break;
            case "<<Asian>>":
                displayString = GetDisplayString("Asian");
                break;
            case "<<Black - Afr Am>>":
                displayString = GetDisplayString("Black");
                break;
            case "<<Hawaiian - Pacif Isl>>":
                displayString = GetDisplayString("PacIsl");
                break;
            case "<<White>>":
                displayString = GetDisplayString("White");
                break;
            case "<<Ethnicity>>":
                displayString = GetDisplayString("Ethnicity");
                break;
            case "<<Prim Lang (Num)>>":
                displayString = GetDisplayString("PriL_Num");
                break;
            case "<<Prim Lang (Alpha)>>":
                displayString = GetDisplayString("PriL_Txt");
                break;
            // Home language uses the same PriL columns as primary language, so both tokens print
            // the same value.
            case "<<Home Lang (Num)>>":
                displayString = GetDisplayString("PriL_Num");
                break;
            case "<<Home Lang (Alpha)>>":
                displayString = GetDisplayString("PriL_Txt");
                break;
            case "<<Comment>>":
                displayString = GetDisplayString("Comment");
                break;
            case "<<Student Email1>>":
                displayString = GetDisplayString("StudentEmail1");
                break;
            case "<<Student Email2>>":
                displayString = GetDisplayString("StudentEmail2");
                break;
            case "<<Username>>":
                displayString = GetDisplayString("StuUsername");
                break;
            case "<<Password>>":
                // Passwords print in plain text unless PasswordsPriv is 3, and then five asterisks
                // print instead.
                if (CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv != 3) //view passwords
                {
                    displayString = GetDisplayString("StuPassword");
                }
                else
                {
                    displayString = "*****";
                }
                break;
            case "<<Graduation Date>>":
                displayString = GetDisplayString("GradDate");
                break;
            case "<<Lunch Status>>":
                displayString = GetDisplayString("LunchStatus");
                break;
            case "<<Economic Indicator>>":
                displayString = GetDisplayString("MN_EconomicIndicator");
                break;
            case "<<Special Education>>":
                displayString = GetDisplayString("IsSpecialEducation");
                break;
            case "<<504 Plan>>":
                displayString = GetDisplayString("IsHas504Plan");
                break;
            case "<<Siblings>>":
                displayString = GetSiblings();
                break;
            case "<<Last Physical Date>>":
                displayString = GetHealthHistory("HHLastPhys");
                break;
            case "<<Last Par Permission Date>>":
                displayString = GetHealthHistory("HHLastParPermiss");
                break;
            case "<<Health Hist - Conditions>>":
                displayString = GetHealthHistory("HHConditions");
                break;
            case "<<Health Hist - Insurance>>":
                displayString = GetHealthHistory("HHInsurance");
                break;
            case "<<Health Hist - Med Em Plan>>":
                displayString = GetHealthHistory("HHMedEmPlan");
                break;
            case "<<Health Hist - Medicines>>":
                displayString = GetHealthHistory("HHMedicines");
                break;
            case "<<Custom Field>>":
                displayString = GetCustomField(fieldNum);
                break;
            case "<<Health Custom Field>>":
                displayString = GetHealthCustomField(fieldNum);
                break;
            default:
                displayString = "";
                break;
        }
        return displayString;
    }

    /// <summary>
    /// Returns the DataField of custom field fieldNum for the current _stuRefNum and
    /// _dbBuildingNumber, or "" when there is none. Every building's custom data loads on the first
    /// call and is reused for later students.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string displayString = "";
        if (_dsCustomStuData.Tables.Count == 0)
        {
		//Instead of getting it from just this building, we get each of the tables from each of the building number files = each building number
		//will also need to be a column, so we can check this column when filtering the data after performing this query.
		
		//Get our list of building numbers

      //Create our table and add one column
        DataTable dtBuildingNumbers = new DataTable();
        DataColumn colBuildingNumber = new DataColumn();
        colBuildingNumber.DataType = System.Type.GetType("System.String");
        colBuildingNumber.ColumnName = "building_number";

        //Add column to our datatable
        dtBuildingNumbers.Columns.Add(colBuildingNumber);

        //Now we need to add a row for each building number in the system
        //we can now get how many zenretix buildings there are by getting from the current spec id
        short num_of_schools = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        //go through each of the buildings and add a row to the row.
        for (short i = 0; i < num_of_schools; i++)
        {
            //Get the current building specs at i and get the license number
            int lic_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            if (lic_num != 0)   //This if statement should never trigger, but it is here just in case we make a specs mistake
            {
                string building_number_string = lic_num.ToString();
                //this string needs to be padded out with 0's to three characters
                building_number_string = building_number_string.PadLeft(3, '0');

                //Now add the row
                DataRow newRow = dtBuildingNumbers.NewRow();
                newRow["building_number"] = building_number_string;
                dtBuildingNumbers.Rows.Add(newRow);
            }
        }
		
		//We should now have a table with this year's table for this year with all of the building numbers attached.
        //Now we need to iterate through each of the rows and get the building number, and then grab each of the needed tables
        //and do the necessary inner join.

        for (int i = 0; i < dtBuildingNumbers.Rows.Count; i++)
        {
            //All we need to do for each of the rows is get the building number at the current row and get both the tables we need for that
            string building_number = dtBuildingNumbers.Rows[i]["building_number"].ToString();
            // Each building has its own custom field table. The BuildingNumber literal added to
            // each row is what tells matching rows apart after the merge.
            string bldgnumber_customfields_studata = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", Convert.ToInt32(building_number));
          
            //now we just build the queries
            string sql_select_customfields_studata = "SELECT '" + building_number + "' AS BuildingNumber, cf.* FROM " + bldgnumber_customfields_studata + " cf;";

            string[] tableNames = { "custom_field_studata" };

            DataSet dsCustomStudataResult = DataAccess.RunSqlQuerywithDataSet(new string[] { sql_select_customfields_studata}, tableNames);
            //Merge one with the next
            _dsCustomStuData.Merge(dsCustomStudataResult);
        }
    }

        // Tables[0] only exists if at least one building was loaded. A student is matched by both
        // StuRefNum and building, since the same StuRefNum can appear in more than one building's
        // table. If several rows match, the last one wins.
        foreach (DataRow dr in _dsCustomStuData.Tables[0].Rows)
        {
            // The padded "007" and a plain 7 are both turned into integers here, so building
            // numbers compare as numbers and not as text.
            if (dr["StuRefNum"].ToString() == _stuRefNum && Convert.ToInt32(dr["CustomFieldNum"]) == fieldNum && Convert.ToInt32(dr["BuildingNumber"]) == Convert.ToInt32(_dbBuildingNumber))
            {
                displayString = dr["DataField"].ToString();
            }
        }
        return displayString;
    }
}
