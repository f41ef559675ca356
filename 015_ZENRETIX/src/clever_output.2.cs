/*
 * Builds MySQL SELECT statements that yield flat student rows with demographic, lunch, login and
 * guardian-contact columns, in three variants that differ in columns, filters and how contacts and
 * phones multiply rows. Each method only assembles and returns the SQL text, and the caller is
 * left to run it. Each first resolves the year-specific Students and StudentLunch table names and
 * the state-ID column expression from yearXXYY, then splices them and LPAD_length directly into
 * the string. The variants repeat the same ethnicity, lunch, date and phone expressions, so a
 * change to one of them usually has to be made in every copy.
 */
using System.Data;

using FileHelpers;
using MySql.Data.MySqlClient;

using DalmeVia;
using Newtonsoft.Json;

public partial class clever_output
{
	/// <summary>
	/// Returns SQL for one row per StudentID over member students, joined to a type-1 contact
	/// reference, that contact's record, its first-ranked phone, the student's lunch row and the
	/// student's other-info row, with IEP_Status and Username in the output.
	/// </summary>
	protected string Melrolor_StudentsQuery(
		DataTable dt_buildings
		, int LPAD_length
		, string yearXXYY
		, MySqlConnection myConnection
		, int first_bldg_client_num
		)
	{
		
		// Students and StudentLunch resolve to per-year table names from yearXXYY; the four
		// contact and other-info tables below use one fixed name for every year.
		string allStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string contactsRefTable = "StuContactRef";
		string contactsTable = "Contacts";
		string contactsPhones = "ContactsPhones";
		string stuLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
		string stuContactOther = "StuContactRefOther";
		
		// The returned text is placed unquoted in the select list as the State_id column, so it
		// must be a valid expression against the aliases used in this query.
		string idColumn = Utilities.getStateIDColumn(yearXXYY, myConnection);
		
		DataTable bldgs = GetBuildingsIn(dt_buildings, false);
		
		// School_id left-pads the building number with zeros to LPAD_length, e.g. building 7 with
		// length 4 gives '0007'; MySQL LPAD also cuts longer values, so 12345 with length 4 gives
		// '1234'. Race adds the five ethnicity flags and returns 'M' when the sum exceeds 6, e.g.
		// flags 2,2,1,1,1 sum to 7; otherwise the first flag equal to 2, checked in the order
		// Asian or Pacific Islander, Black, Indian, White, decides the letter, and anything else
		// becomes 'W'.
		string qry =  
			"SELECT " +
			"LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id'" +
			",s.StuRefNum AS 'Student_id'" +
			",s.StudentID AS 'Student_number'" +
			"," + idColumn + " AS 'State_id'" +
			",s.LastName AS 'Last_name'" +
			",s.FirstName AS 'First_name'" +
			",IFNULL(s.MiddleName,'') AS 'Middle_Name'" +
			",s.gender AS 'Gender'" +
			",IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob'" +
			",s.Grade AS 'Grade'" +
			",(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' " +
				"WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' " +
				"WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race'" +
			",(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino'" +
			",(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'Frl_status'" +
			",(CASE WHEN s.IepStatus = 1 THEN 'Y' ELSE 'N' END) AS 'IEP_Status' " +
			",IFNULL(scro.EmailAddress,'') AS 'Student_email'" + 
			",CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name'" +
			",IFNULL(scr.Description,'Primary') AS 'Contact_type'" +
			",IFNULL(cp1.Number,'') AS 'Contact_phone'" +
			",IFNULL(c.Email,'') AS 'Contact_email'" +
			",IFNULL(scro.Username,'') AS 'Username'" +
			",IFNULL(scro.StudentPassword,'') AS 'Password'" +
			" FROM " + allStudents +" s " +
			"JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum " +
			"JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum " +
			"LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum " +
			"JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum " +
			"LEFT JOIN " + contactsPhones + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1) "
			;
					
		// Only member rows outside grade 98 whose contact reference has record type 1 are kept.
		// Contacts, contact references and the other-info table are inner joins, so a student
		// lacking a matching row in any of them is absent, while a missing lunch row only yields
		// 'N' and a contact with no phone yields an empty Contact_phone.
		string qry_where = "WHERE " +
						"s.IsMember=1 " +
						"AND s.Grade!=98 " +
						"AND scr.RecordType=1  ";
		
				
		// Grade 0 rows survive only when KindergartenGroup is outside 0, 3, 4 and 5, e.g. group 2
		// is kept and group 3 dropped; rows of any other grade pass whatever their
		// KindergartenGroup.
		qry_where += "AND ((grade = 0 and KindergartenGroup NOT IN (0,3,4,5)) OR (grade <> 0)) ";
				
		// A student with several type-1 contacts produces one joined row per contact; grouping on
		// StudentID collapses them to one row, and MySQL then takes the contact columns from one
		// of those rows with no defined choice, since they are neither aggregated nor ordered.
		string qry_end =  "GROUP BY s.StudentID";

	// The clauses are joined without separators, so the trailing spaces in qry and qry_where are
	// what keep FROM, WHERE and GROUP BY apart.
	qry = qry +  qry_where + qry_end;
	
	// Nothing is executed here; myConnection is used only to look up the state-ID column.
	return qry;	
	
	}

	/// <summary>
	/// Returns a variant of the first query without the IEP_Status and Username columns, with the
	/// same joins and one row per StudentID, and with a different student filter.
	/// </summary>
	protected string Lanlalix_StudentsQuery(
		DataTable dt_buildings
		, int LPAD_length
		, string yearXXYY
		, MySqlConnection myConnection
		, int first_bldg_client_num
		)
	{
		
		string allStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string contactsRefTable = "StuContactRef";
		string contactsTable = "Contacts";
		string contactsPhones = "ContactsPhones";
		string stuLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
		string stuContactOther = "StuContactRefOther";
		
		string idColumn = Utilities.getStateIDColumn(yearXXYY, myConnection);
		
		DataTable bldgs = GetBuildingsIn(dt_buildings, false);
		
		// The select list below also formats Dob as month/day/year, e.g. 2010-03-05 becomes
		// '03/05/2010', gives '' for a NULL date, and marks Hispanic_Latino 'Y' only when that
		// flag equals 2.
		string grade = "s.Grade AS 'Grade'";
		string contactEmail =  ", IFNULL(c.Email,'') AS 'Contact_email' ";
		string schoolID = " LPAD(s.BuildingNumber," + LPAD_length + ",'0')";
		// Frl_status keeps 'F' or 'R' and maps every other value, including the NULL from a
		// student with no lunch row, to 'N'. The phone join matches cp1.ID to a subquery that
		// orders the family's phones by Rank, then id, and takes the first (LIMIT 0,1 means offset
		// 0, count 1); as a LEFT JOIN it leaves Contact_phone as '' when the family has no phones.
		// Contact_name is a MySQL CONCAT of last and first name, so a NULL in either part makes
		// the whole name NULL.
		string qry =  
			"SELECT" +
			schoolID + " AS 'School_id'" +
			",s.StuRefNum AS 'Student_id'" +
			",s.StudentID AS 'Student_number'" +
			"," + idColumn + " AS 'State_id'" +
			",s.LastName AS 'Last_name'" +
			",s.FirstName AS 'First_name'" +
			",IFNULL(s.MiddleName,'') AS 'Middle_Name'" +
			",s.gender AS 'Gender'" +
			",IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob'" +
			"," + grade + 
			",(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' " +
				"WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' " +
				"WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race'" +
			",(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino'" +
			",(CASE WHEN sl.LunchStatus='F' THEN 'F' WHEN sl.LunchStatus='R' THEN 'R' ELSE 'N' END) AS 'Frl_status'" +
			",IFNULL(scro.EmailAddress,'') AS 'Student_email'" + 
			",CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name'" +
			",IFNULL(scr.Description,'Primary') AS 'Contact_type'" +
			",IFNULL(cp1.Number,'') AS 'Contact_phone'" +
			 contactEmail +
			",IFNULL(scro.StudentPassword,'') AS 'Password'" +
			" FROM " + allStudents +" s " +
			"JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum " +
			"JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum " +
			"LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum " +
			"JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum " +
			"LEFT JOIN " + contactsPhones + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1) "
			;
		
		
					
		// Unlike the first query, this filter drops students in home rooms 256 and 262 and every
		// student whose KindergartenGroup is 5 at any grade, while grade 0 with groups 0, 3 or 4
		// is kept. A NULL HomeRoom or KindergartenGroup makes its comparison unknown in SQL, which
		// also drops the row.
		string qry_where = "WHERE " +
						"s.IsMember=1 " +
						"AND s.Grade!=98 " +
						"AND scr.RecordType=1 " +
						"AND s.HomeRoom NOT IN (256,262) AND s.KindergartenGroup <> 5 ";
		
				
		string qry_end =  "GROUP BY s.StudentID";

		

	qry = qry + qry_where + qry_end;
	
	return qry;	
	
	}
	
	/// <summary>
	/// Returns a query that yields one row per student, contact and phone, covering up to the first
	/// eight phones of each contact, rather than one row per student.
	/// </summary>
	protected string Zalnotro_StudentsQuery(
		DataTable dt_buildings
		, int LPAD_length
		, string yearXXYY
		, MySqlConnection myConnection
		, int first_bldg_client_num
		)
	{
		
		string contactsRefTable = "StuContactRef";
		string contactsTable = "Contacts";
		string contactsPhones = "ContactsPhones";
		string stuContactOther = "StuContactRefOther";
		string allStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		string stuLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
		string idColumn = Utilities.getStateIDColumn(yearXXYY, myConnection);

		// The eight SELECTs differ only in the phone alias and the LIMIT offset, 0 through 7, of
		// their subquery, which picks the phone at that position when the family's phones are
		// ordered by Rank, then id. These phone joins are inner joins, so a branch returns nothing
		// for a family with fewer phones than its position: a family with three phones appears in
		// the first three branches and a family with none appears in no branch. UNION removes
		// exact duplicate rows, so two phones of one contact with the same Number collapse to one
		// row.
		string qry =  
			"SELECT LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp1.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp1 ON cp1.FamRefNum=c.FamRefNum AND cp1.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 0,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp2.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp2 ON cp2.FamRefNum=c.FamRefNum AND cp2.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 1,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp3.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp3 ON cp3.FamRefNum=c.FamRefNum AND cp3.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 2,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp4.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp4 ON cp4.FamRefNum=c.FamRefNum AND cp4.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 3,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp5.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp5 ON cp5.FamRefNum=c.FamRefNum AND cp5.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 4,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp6.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp6 ON cp6.FamRefNum=c.FamRefNum AND cp6.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 5,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp7.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp7 ON cp7.FamRefNum=c.FamRefNum AND cp7.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 6,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 UNION " +
			"SELECT  LPAD(s.BuildingNumber," + LPAD_length + ",'0') AS 'School_id',s.StuRefNum AS 'Student_id',s.StudentID AS 'Student_number'," + idColumn + " AS 'State_id',s.LastName AS 'Last_name',s.FirstName AS 'First_name',IFNULL(s.MiddleName,'') AS 'Middle_Name',s.gender AS 'Gender',IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob', s.Grade AS 'Grade' ,(CASE WHEN(scro.EthnicityIndian + scro.EthnicityAsian + scro.EthnicityBlack + scro.EthnicityPacificIslander + scro.EthnicityWhite) > 6 THEN 'M' WHEN scro.EthnicityAsian = 2 OR scro.EthnicityPacificIslander = 2 THEN 'A' WHEN scro.EthnicityBlack = 2 THEN 'B' WHEN scro.EthnicityIndian = 2 THEN 'I' WHEN scro.EthnicityWhite = 2 THEN 'W' ELSE 'W' END) AS 'Race',(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' ELSE 'N' END) AS 'Hispanic_Latino',(CASE WHEN sl.LunchStatus = 'F' THEN 'F' WHEN sl.LunchStatus = 'R' THEN 'R' ELSE 'N' END) AS 'Frl_status',IFNULL(scro.EmailAddress,'') AS 'Student_email',CONCAT(c.LastName,', ',c.FirstName) AS 'Contact_name',IFNULL(scr.Description,'Primary') AS 'Contact_type',IFNULL(cp8.Number,'') AS 'Contact_phone',IFNULL(c.Email,'') AS 'Contact_email', IFNULL(scro.Username,'') AS 'Username' ,IFNULL(scro.StudentPassword,'') AS 'Password' FROM " + allStudentsTable + " s JOIN " + contactsRefTable + " scr ON scr.StuRefNum=s.StuRefNum JOIN " + contactsTable + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + stuLunchTable + " sl ON sl.StuRefNum = s.StuRefNum JOIN " + stuContactOther + " scro ON scro.StuRefNum = s.StuRefNum JOIN " + contactsPhones + " cp8 ON cp8.FamRefNum=c.FamRefNum AND cp8.ID=(SELECT ID FROM " + contactsPhones + " WHERE FamRefNum=c.FamRefNum ORDER BY `Rank`,id LIMIT 7,1)"+
			"WHERE s.IsMember=1 AND s.Grade <> 98 AND scr.RecordType=1 ";

	// There is no GROUP BY and no kindergarten filter here, so a student with two type-1 contacts
	// having two phones each yields four rows. UNION needs matching column lists, so any column
	// added or changed must be made identically in all eight branches.
	return qry;	
	
	}
}
