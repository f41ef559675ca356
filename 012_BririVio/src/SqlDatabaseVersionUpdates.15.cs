/*
 * Rebuilds a series of code-lookup tables, one table per method, each by dropping it if present,
 * creating it with fixed columns that end in StartYearAsOfFall and EndYearAsOfFall, and filling it
 * with literal rows. Every step goes through ExecuteChange with the table name, the value 1 and
 * two SQL fragments that form a statement only with the table name placed between them. A step
 * runs only while the previous call has returned true, and that same flag is returned, so the
 * first failure skips the remaining steps. The steps depend on their drop, create, insert order.
 */
using System.Data;
using MySqlX.XDevAPI;

public partial class SqlDatabaseVersionUpdates
{
	/// <summary>
	/// Rebuilds static_EllPlacementInstruments_ia. The table name is passed as a literal to all
	/// three ExecuteChange calls, so renaming the table means changing all three.
	/// </summary>
	private static bool DoUpdate_210224_8()
	{
		// output is both the guard for each step and the method's return value.
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		// Both fragments are reassigned before every call, so no text from one step carries into
		// the next.
		string appendEnd = "";

		// This first guard is always true, because output was just set to true.
		if (output)
		{
			// DROP TABLE IF EXISTS does not fail when the table is absent, so this update works on
			// a database without the table and can be run again; any existing rows are discarded
			// either way.
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			// If this returns false, output stays false, both later blocks are skipped and the
			// method returns false.
			output = ExecuteChange("static_EllPlacementInstruments_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			// The CREATE has no IF NOT EXISTS, so it depends on the drop above having run first;
			// with the steps swapped it would fail on an existing table.
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// No primary key or unique index is declared, so MySQL accepts repeated type codes;
			// several tables in this file hold more than one row for a single code.
			appendEnd = " ( `PlacementInstrumentType` smallint(5) unsigned NOT NULL,  `PlacementInstrumentTypeDescription` char(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_EllPlacementInstruments_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// The INSERT gives no column list, so each tuple binds by position to the four columns
			// created above: type, description, start year and end year. Adding a column to the
			// CREATE means widening every tuple. Only code 7 carries a start year (2012).
			appendEnd = " VALUES  (1, '1 - Language Assessment Scale', null, null), (2, '2 - IDEA Proficiency Test', null, null), (3, '3 - Other', null, null), (4, '4 - MAC II', null, null), (5, '5 - Woodcock Munoz Language Survey (WMLS)', null, null), (6, '6 - Kentucky Screener', null, null), (7, '7 - Tennessee English Language Placement Assessment (TELPA)', 2012, null), (99, '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_EllPlacementInstruments_ia", 1, appendStart, appendEnd);
		}

		// A false result can come after the drop has succeeded, in which case the table is left
		// missing or without rows.
		return output;
	}

	/// <summary>
	/// Rebuilds static_ellplacementproficiency_ia with the same drop, create and insert sequence.
	/// </summary>
	private static bool DoUpdate_210224_9()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_ellplacementproficiency_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// The longest inserted description is 31 characters, within the varchar(45) limit.
			appendEnd = " ( `PlacementProficiencyType` smallint(5) unsigned NOT NULL,  `PlacementProficiencyDescription` varchar(45) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_ellplacementproficiency_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Code 2 is the only row here with a year bound: it ends at 2014.
			appendEnd = " VALUES  (1, ' 1 - Non-proficient', null, null), (2, ' 2 - Limited English Proficient', null, 2014), (3, ' 3 - Proficient', null, null), (99, '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_ellplacementproficiency_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_EllStatus_ia.
	/// </summary>
	private static bool DoUpdate_210224_10()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_EllStatus_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// StatusType is an unsigned smallint, with a range of 0 to 65535, so every code up to
			// 99 fits.
			appendEnd = " ( `StatusType` smallint(6) unsigned NOT NULL,  `StatusDescription` varchar(60) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_EllStatus_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Codes 2, 5 and 6 each appear twice, with ranges that meet without overlapping. For
			// code 2, the first row ends at 2019 and the reworded row starts at 2020. Codes 7 and
			// 8 start in 2017 and 2018.
			appendEnd = " VALUES  (1, '1 - In An English Language Instructional Program', null, null), (2, '2 - Identified as ELL But Not In Program', null, 2019), (2, '2 - Identified as EL but parent waived LIEP services.', 2020, null), (3, '3 - Transitioned', null, 2014), (4, '4 - Exited', null, null), (5, '5 - Tested And Not Identified As ELL', null, 2019), (5, '5 - Tested And Not Identified As EL', 2020, null), (6, '6 - PK Potential English Language Learner (PELL)', null, 2019), (6, '6 - PK Potential English Learners', 2020, null), (7, '7 - Student served off site', 2017, null), (8, '8 - Pending', 2018, null), (99, '99 - Not applicable', null, null);";
			output = ExecuteChange("static_EllStatus_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_EnrollmentDestinationCodes_ia.
	/// </summary>
	private static bool DoUpdate_210224_11()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_EnrollmentDestinationCodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `EnrollDestinationCode` smallint(5) unsigned NOT NULL,  `EnrollDestinationCodeDescription` varchar(45) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_EnrollmentDestinationCodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Code 5 has two rows: one ends at 2009, and a reworded one covers 2010 to 2011. Codes
			// 3, 4, 7 and 12 end in different years, and codes 14 and 15 begin in 2017 and 2020.
			appendEnd = " VALUES  (1, '1 - Iowa public district', null, null), (2, '2 - Iowa accredited nonpublic school', null, null), (3, '3 - Community college program', null, 2011), (4, '4 - AEA program', null, 2009), (5, '5 - AEA school', null, 2009), (5, '5 - AEA school or AEA sponsored program', 2010, 2011), (6, '6 - DHS program or Board Of Regents school', null, null), (7, '7 - Private institution with contract', null, 2009), (8, '8 - Out-of-state', null, null), (9, '9 - Out-of-country', null, null), (10, '10 - Home school/non-accredited school', null, null), (11, '11 - Incarcerated', null, null), (12, '12 - Other', null, 2012), (13, '13 - Unknown', null, null), (14, '14 - Job Corps', 2017, null), (15, '15 - Bucksbaum Academy', 2020, null), (99, '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_EnrollmentDestinationCodes_ia", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds static_enrollmententrycodes_ia. Unlike the tables above, it starts with a RowOrder
	/// column.
	/// </summary>
	private static bool DoUpdate_210224_12()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_enrollmententrycodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// EnrollmentEntryCode has DEFAULT '0', and MySQL converts that quoted default to the
			// number 0 for a smallint column. Every tuple below supplies the code anyway, so the
			// default applies only to inserts that leave the column out.
			appendEnd = " ( `RowOrder` smallint(6) DEFAULT NULL,  `EnrollmentEntryCode` smallint(6) NOT NULL DEFAULT '0',  `EnrollmentEntryCodeDescription` varchar(255) DEFAULT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_enrollmententrycodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Each tuple has five values because RowOrder comes first, and in every row here
			// RowOrder equals the code, for example (40, 40, ...). Rows are in ascending code
			// order, and the codes skip values such as 20 and 24 to 26.
			appendEnd = " VALUES  (0, 0, '0 - Not Applicable', null, null), (1, 1, '1 - Enrolled', null, null), (2, 2, '2 - Open-Enrolled In', null, null), (3, 3, '3 - Tuitioned-In, Parent Paid', null, null), (4, 4, '4 - Tuitioned-In, District Paid', null, null), (5, 5, '5 - Whole Grade Sharing', null, null), (6, 6, '6 - CPI Dual-Enrolled', null, null), (7, 7, '7 - CPI Home-School Assistance', null, null), (8, 8, '8 - Non-Public, Shared Time', null, null), (9, 9, '9 - CPI Dual-Enrolled and CPI Home-School Assistance', null, null), (10, 10, '10 - Tuitioned-In, Non-Resident, Out-of-State', null, null), (11, 11, '11 - Foreign Exchange Student', null, null), (12, 12, '12 - Open-Enrolled In and CPI Dual-Enrolled', null, null), (13, 13, '13 - Open-Enrolled In and CPI Home-School Assistance', null, null), (14, 14, '14 - Open-Enrolled In and CPI Dual-Enrolled and CPI Home-School Assistance', null, null), (15, 15, '15 - Tuitioned-In, State Paid', null, null), (16, 16, '16 - Public Shared Time', null, null), (17, 17, '17 - Open-Enrolled In and Foreign Exchange Student', null, 2016), (18, 18, '18 - Within-District, Part-Time', null, null), (19, 19, '19 - Foreign Student On Visa', null, null), (21, 21, '21 - Tuitioned In and CPI Dual Enrolled', null, null), (22, 22, '22 - Tuitioned In and CPI Home-School Assistance', null, 2017), (23, 23, '23 - Tuitioned In and CPI Dual-Enrolled and CPI Home-School Assistance', null, 2017), (27, 27, '27 - Whole Grade Sharing and CPI Dual-Enrolled', null, null), (28, 28, '28 - Whole Grade Sharing and CPI Home-School Assistance', null, null), (29, 29, '29 - Whole Grade Sharing and CPI Dual-Enrolled and CPI Home-School Assistance', null, null), (30, 30, '30 - Whole Grade Sharing In and Foreign Exchange', 2013, 2016), (40, 40, '40 - Independent Private Instruction (IPI)', 2014, null), (51, 51, '51 - Open Enrolled Out - Co-Curricular', 2019, null), (81, 81, '81 - Enrolled in Nonpublic School', 2011, null), (82, 82, '82 - Nonpublic Shared Time for Nonpublic Schools', 2012, null);";
			output = ExecuteChange("static_enrollmententrycodes_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_enrollmentexitcodes_ia.
	/// </summary>
	private static bool DoUpdate_210224_13()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_enrollmentexitcodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// RowOrder is nullable and separate from EnrollmentExitCode, so sorting by RowOrder
			// can give a different order from sorting by code.
			appendEnd = " ( `RowOrder` smallint(6) DEFAULT NULL,  `EnrollmentExitCode` smallint(5) unsigned NOT NULL,  `EnrollmentExitCodeDescription` char(60) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_enrollmentexitcodes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			// In the rows below, RowOrder and code diverge. Code 28 has RowOrder 2, so it sorts
			// right after code 1. Code 29 has RowOrder 7, so it sorts between code 5 (RowOrder 6)
			// and code 6 (RowOrder 8).
			appendStart = "INSERT INTO ";
			// In the C# literal, \\' becomes \' in the SQL text. With its default escaping, MySQL
			// reads that as a quote inside the string, so the stored description reads parent's
			// request.
			appendEnd = " VALUES  (1, 1, '1 - Transferred Out of District', null, null), (3, 2, '2 - Open-Enrolled Out', null, null), (4, 3, '3 - Tuitioned-Out, District Paid', null, null), (5, 4, '4 - Dropout', null, null), (6, 5, '5 - Expelled', null, null), (8, 6, '6 - Reached Maximum Age', null, null), (9, 7, '7 - Deceased', null, null), (10, 8, '8 - Graduated From High School', null, null), (11, 9, '9 - Illness', null, null), (12, 10, '10 - Whole Grade Sharing Out To Another District', null, null), (13, 11, '11 - Tuitioned-Out, Parent Paid', null, null), (14, 13, '13 - No Show', null, null), (20, 14, '14 - End of Change Enrollment', null, null), (16, 27, '27 - Interim Placement', null, 2011), (2, 28, '28 - Transferred Within District', null, null), (7, 29, '29 - Expulsion Continuing From Previous Year', null, null), (17, 30, '30 - Withdrawn at parent\\'s request', 2014, null), (18, 31, '31 - Withdrawn at school\\'s request', 2014, null);";
			output = ExecuteChange("static_enrollmentexitcodes_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_IepTypes_ia.
	/// </summary>
	private static bool DoUpdate_210224_14()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_IepTypes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `IepType` smallint(6) NOT NULL,  `IepTypeDescription` varchar(256) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_IepTypes_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Codes 1 and 2 end in 2011 and codes 3 and 4 start in 2012, so the two pairs cover
			// adjacent years. Code 0 has neither bound.
			appendEnd = " VALUES  (0, '0 No', null, null), (1, '1 PK Instructional IEP or KG-12 any IEP', null, 2011), (2, '2 PK Support Services IEP', null, 2011), (3, '3 Instructional IEP', 2012, null), (4, '4 Support Services Only IEP', 2012, null);";
			output = ExecuteChange("static_IepTypes_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_KindergartenLiteracyAssessments_ia, which at seven columns is the widest
	/// table in this set.
	/// </summary>
	private static bool DoUpdate_210224_15()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_KindergartenLiteracyAssessments_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// Only AssessmentCode and AssessmentStateID are NOT NULL; the state code and both
			// descriptions default to NULL.
			appendEnd = " ( `AssessmentCode` smallint(6) NOT NULL,  `AssessmentStateID` varchar(80) NOT NULL,  `AssessmentStateCode` varchar(80) DEFAULT NULL,  `AssessmentShortDescription` varchar(80) DEFAULT NULL,  `AssessmentFullDescription` varchar(80) DEFAULT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_KindergartenLiteracyAssessments_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// AssessmentCode repeats: codes 1, 2, 3, 5 and 6 each appear once in a row ending 2013
			// and again in a row starting 2014. For example, code 1 is both '1 BRI' and '21 FAST'.
			// AssessmentStateID differs on every row. IDs and state codes are quoted because those
			// columns are varchar.
			appendEnd = " VALUES  (0, '99', '9999', '99 Not applicable', '99 Not applicable', null, null), (1, '1', '2000', '1 BRI', '1 BRI - Basic Reading Inventory', null, 2013), (2, '2', '2201', '2 PAT2', '2 PAT2 - Phonological Awareness Test 2', null, 2013), (3, '3', '2100', '3 Obs Survey', '3 Observation Survey', null, 2013), (5, '5', '2400', '5 Yopp-Singer', '5 Yopp-Singer Test of Phoneme Segmentation', null, 2013), (6, '6', '1040', '6 DIBELS', '6 DIBELS - Dynamic Indicators of Basic Early Literacy Skills', null, 2013), (8, '8', '7777', '8 Trans KG - NA', '8 Transitional Kindergarten; Not Assessed', null, 2013), (9, '9', '8888', '9 Other', '9 Other', null, null), (10, '10', '6666', '10 PAP', '10 PAP - Phonological Awareness Profile', null, 2013), (11, '11', '1111', '11 DIBELS Next', '11 DIBELS Next', 2011, 2013), (12, '12', '1212', '12 DRA', '12 Developmental Reading Assessment (DRA)', 2011, 2013), (13, '13', '1313', '13 Not Assessed', '13 Not Assessed', 2012, null), (1, '21', '8600', '21 FAST', '21 FAST', 2014, null), (2, '22', '11100004', '22 AIMSWeb LSF', '22 AIMSWeb - Letter Sounds Fluency', 2014, null), (3, '23', '11100002', '23 AIMSWeb LNF', '23 AIMSWeb - Letter Naming Fluency', 2014, null), (4, '24', '9100', '24 mClass:Reading 3D', '24 mClass:Reading 3D', 2014, null), (5, '25', '9110', '25 PALS-K', '25 Phonological Awareness and Literacy Screening (PALS-K)', 2014, null), (6, '26', '8500', '26 STAR Early Literacy', '26 STAR Early Literacy', 2014, null), (7, '27', '2300', '27 TPRI', '27 Texas Primary Reading Inventory (TPRI)', 2014, null);";
			output = ExecuteChange("static_KindergartenLiteracyAssessments_ia", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_preschool_attendance_ia.
	/// </summary>
	private static bool DoUpdate_210224_16()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_preschool_attendance_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `AttendanceType` smallint(5) unsigned NOT NULL,  `AttendanceDescription` varchar(45) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_preschool_attendance_ia", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Codes 2 and 3 end in 2017 and code 1 starts in 2018, so the single 'Yes' row picks
			// up where the split pair stops. Code 99 starts in 2015.
			appendEnd = " VALUES  (0, '0 - No', null, null), (1, '1 - Yes', 2018, null), (2, '2 - Yes, district sponsored', null, 2017), (3, '3 - Yes, non-district sponsored', null, 2017), (99, '99 - Not applicable', 2015, null);";
			output = ExecuteChange("static_preschool_attendance_ia", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds Static_PreschoolProgramOneTypes, whose name starts with a capital S. Whether MySQL
	/// treats it as the same table as a lower-case spelling depends on the server's
	/// lower_case_table_names setting.
	/// </summary>
	private static bool DoUpdate_210224_17()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("Static_PreschoolProgramOneTypes", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// ProgramType is signed here, unlike the unsigned type columns in several other
			// tables.
			appendEnd = " ( `ProgramType` smallint(6) NOT NULL,  `ProgramDescription` varchar(60) DEFAULT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("Static_PreschoolProgramOneTypes", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Code 1 ends at 2015 and no code 2 row is inserted, so the numbering runs 1, 3, 4, 5,
			// 99.
			appendEnd = " VALUES  (1, '1 Kindergarten', null, 2015), (3, '3 SWVPP', null, null), (4, '4 Preschool - Not SWVPP', null, null), (5, '5 Early Childhood Special Education only classroom', null, null), (99, '99 Not Applicable', null, null);";
			output = ExecuteChange("Static_PreschoolProgramOneTypes", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds Static_PreschoolProgramTwoTypes with the same columns and rows as the One table
	/// above, so a change meant for both tables must be made in both methods.
	/// </summary>
	private static bool DoUpdate_210224_18()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("Static_PreschoolProgramTwoTypes", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `ProgramType` smallint(6) NOT NULL,  `ProgramDescription` varchar(60) DEFAULT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("Static_PreschoolProgramTwoTypes", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			appendEnd = " VALUES  (1, '1 Kindergarten', null, 2015), (3, '3 SWVPP', null, null), (4, '4 Preschool - Not SWVPP', null, null), (5, '5 Early Childhood Special Education only classroom', null, null), (99, '99 Not Applicable', null, null);";
			output = ExecuteChange("Static_PreschoolProgramTwoTypes", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds static_primarydisCodes_WI.
	/// </summary>
	private static bool DoUpdate_210224_19()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_primarydisCodes_WI", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// CodeNumber is int(10) unsigned rather than the smallint used elsewhere. CodeID and
			// DisabilityDescriptor are NOT NULL, while DisabilityDesc may be null.
			appendEnd = " ( `CodeNumber` int(10) unsigned NOT NULL,  `CodeID` varchar(15) NOT NULL,  `DisabilityDesc` varchar(50) DEFAULT NULL,  `DisabilityDescriptor` varchar(100) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_primarydisCodes_WI", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// DisabilityDesc starts with the CodeID padded with spaces so the names line up, as in
			// 'CD  Cognitive Disability', while DisabilityDescriptor holds the name alone. Code 2
			// is the only row with an end year (2015).
			appendEnd = " VALUES  (0, 'N', 'N   Not IDEA Eligible or No Disability', 'No Disability', null, null), (1, 'A', 'A   Autism', 'Autism', null, null), (2, 'CD', 'CD  Cognitive Disability', 'Cognitive Disability', null, 2015), (3, 'DB', 'DB  Deaf-Blind', 'Deaf-Blind', null, null), (4, 'EBD', 'EBD Emotional Behavioral Disability', 'Emotional Behavioral Disability', null, null), (5, 'H', 'H   Hearing Impairment', 'Hearing Impairment', null, null), (6, 'LD', 'LD  Specific Learning Disability', 'Specific Learning Disability', null, null), (7, 'OHI', 'OHI Other Health Impairment', 'Other Health Impairment', null, null), (8, 'OI', 'OI  Orthopedic Impairment', 'Orthopedic Impairment', null, null), (9, 'SL', 'SL  Speech or Language Impairment', 'Speech or Language Impairment', null, null), (10, 'TBI', 'TBI Traumatic Brain Injury', 'Traumatic Brain Injury', null, null), (11, 'V', 'V   Visual Impairment', 'Visual Impairment', null, null), (12, 'SDD', 'SDD Significant Developmental Delay', 'Significant Developmental Delay', null, null), (13, 'ID', 'ID Intellectual Disability', 'Intelectual Disability', null, null);";
			output = ExecuteChange("static_primarydisCodes_WI", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds static_ProgramsFactCodes_ne.
	/// </summary>
	private static bool DoUpdate_210224_20()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_ProgramsFactCodes_ne", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// ID is nullable, and the code 0 row inserts null into it.
			appendEnd = " ( `code` smallint(6) NOT NULL,  `category` smallint(6) NOT NULL,  `ID` varchar(13) DEFAULT NULL,  `description` varchar(100) DEFAULT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_ProgramsFactCodes_ne", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Each code is the category times 100 plus a sequence number: 116 is category 1, entry
			// 16, and 401 is category 4, entry 1. Code 116 has two rows with different IDs and
			// names, one ending 2016 and the other starting 2017.
			appendEnd = " VALUES  (0, 0, null, 'None selected', null, null), (101, 1, 'CEAGFNRS', 'Career Education: Agriculture, Food, and Natural Resource Systems', null, null), (102, 1, 'CEARCCON', 'Career Education: Architicture and Construction', null, null), (103, 1, 'CEAVCOMM', 'Career Education: Arts, Audio-Visual, and Communication', null, null), (104, 1, 'CEBUSMGT', 'Career Education: Business Management and Administration', null, null), (105, 1, 'CEEDUCAT', 'Career Education: Education and Training', null, null), (106, 1, 'CEFINANC', 'Career Education: Finance', null, null), (107, 1, 'CEFOUND', 'Career Education: Foundation and Specialty', null, null), (108, 1, 'CEGOVTPA', 'Career Education: Government and Public Administration', null, null), (109, 1, 'CEHEALTH', 'Career Education: Health Sciences', null, null), (110, 1, 'CEHSPTOR', 'Career Education: Hospitality and Tourism', null, null), (111, 1, 'CEHUMAN', 'Career Education: Human Services', null, null), (112, 1, 'CEINFOTE', 'Career Education: Information Technology', null, null), (113, 1, 'CELPSSC', 'Career Education: Law, Public Safety, Security, and Corrections', null, null), (114, 1, 'CEMANUFA', 'Career Education: Manufacturing', null, null), (115, 1, 'CEMARKET', 'Career Education: Marketing', null, null), (116, 1, 'CESTEM', 'Career Education: Science, Technology, Engineering, and Mathematics', null, 2016), (116, 1, 'CEENEG', 'Career Education: Energy and Engineering', 2017, null), (117, 1, 'CETDWL', 'Career Education: Transportation, Distribution, Warehousing, and Logistics', null, null), (201, 2, 'ERLYCHLD', 'NDE Approved Early Childhood Education Program, not Head Start', null, null), (202, 2, 'ECHEADST', 'NDE Approved Early Childhood Education Program, Head Start', 2013, null), (301, 3, 'HOMELESS', 'Homeless', null, null), (401, 4, 'INTERIM', 'Rule 18 Interim Program', null, null);";
			output = ExecuteChange("static_ProgramsFactCodes_ne", 1, appendStart, appendEnd);
		}

		return output;
	}
	
	/// <summary>
	/// Rebuilds static_ReasonsNotAssessed_Math.
	/// </summary>
	private static bool DoUpdate_210224_21()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_ReasonsNotAssessed_Math", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// ReasonType and ReasonCode are both unsigned smallints and hold the same value in
			// every row inserted below.
			appendEnd = " ( `ReasonType` smallint(5) unsigned NOT NULL,  `ReasonCode` smallint(5) unsigned NOT NULL,  `ReasonTypeDescription` char(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_ReasonsNotAssessed_Math", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// The numbers are written as quoted strings such as '1', which MySQL converts to
			// integers when storing them in the smallint columns. Code 2 has three wordings over
			// three ranges: up to 2013, 2014 to 2016, and from 2017.
			appendEnd = " VALUES  ('1', '1', '1 - Invalid results, problems with testing process', null, null), ('2', '2', '2 - Exempt due to parental decision', null, 2013), ('2', '2', '2 - Excluded due to parental decision', 2014, 2016), ('2', '2', '2 - Parental Decision', 2017, null), ('3', '3', '3 - Absent during testing period', null, null), ('4', '4', '4 - Not enrolled in building during testing period', null, 2016), ('5', '5', '5 - Medical Emergency', null, null), ('6', '6', '6 - Transfer in student, already tested in Iowa', null, null), ('99', '99', '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_ReasonsNotAssessed_Math", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_ReasonsNotAssessed_Reading with the same columns as the Math table.
	/// </summary>
	private static bool DoUpdate_210224_22()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_ReasonsNotAssessed_Reading", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `ReasonType` smallint(5) unsigned NOT NULL,  `ReasonCode` smallint(5) unsigned NOT NULL,  `ReasonTypeDescription` char(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_ReasonsNotAssessed_Reading", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// The rows match the Math table's, plus code 8, which ends at 2016.
			appendEnd = " VALUES  ('1', '1', '1 - Invalid results, problems with testing process', null, null), ('2', '2', '2 - Exempt due to parental decision', null, 2013), ('2', '2', '2 - Excluded due to parental decision', 2014, 2016), ('2', '2', '2 - Parental Decision', 2017, null), ('3', '3', '3 - Absent during testing period', null, null), ('4', '4', '4 - Not enrolled in building during testing period', null, 2016), ('5', '5', '5 - Medical Emergency', null, null), ('6', '6', '6 - Transfer in student, already tested in Iowa', null, null), ('8', '8', '8 - First year ELL student in US, took Eng Lang Proficiency assessment', null, 2016), ('99', '99', '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_ReasonsNotAssessed_Reading", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_ReasonsNotAssessed_Science with the same columns as the Math and Reading
	/// tables.
	/// </summary>
	private static bool DoUpdate_210224_23()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_ReasonsNotAssessed_Science", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			appendEnd = " ( `ReasonType` smallint(5) unsigned NOT NULL,  `ReasonCode` smallint(5) unsigned NOT NULL,  `ReasonTypeDescription` char(75) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_ReasonsNotAssessed_Science", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Alongside the shared rows, code 7 has three wordings: up to 2013, 2014 to 2017, and
			// from 2018. That middle range ends a year later than code 2's 2014 to 2016.
			appendEnd = " VALUES  ('1', '1', '1 - Invalid results, problems with testing process', null, null), ('2', '2', '2 - Exempt due to parental decision', null, 2013), ('2', '2', '2 - Excluded due to parental decision', 2014, 2016), ('2', '2', '2 - Parental Decision', 2017, null), ('3', '3', '3 - Absent during testing period', null, null), ('4', '4', '4 - Not enrolled in building during testing period', null, 2016), ('5', '5', '5 - Medical Emergency', null, null), ('6', '6', '6 - Transfer in student, already tested in Iowa', null, null), ('7', '7', '7 - Alternate Assessment student in grade 3, 4, 6, or 7; test not offered', null, 2013), ('7', '7', '7 - Alternate Assessment student in grade 3, 4, 6, 7, or 10', 2014, 2017), ('7', '7', '7 - Alternate Assessment (DLM) not required in this grade', 2018, null), ('99', '99', '99 - Not Applicable', null, null);";
			output = ExecuteChange("static_ReasonsNotAssessed_Science", 1, appendStart, appendEnd);
		}

		return output;
	}

	/// <summary>
	/// Rebuilds static_RemovalReasons_IA, whose rows are keyed by a letter rather than a number.
	/// </summary>
	private static bool DoUpdate_210224_24()
	{
		var output = true;

		// declare the variables we are going to use in the query
		string appendStart = "";
		string appendEnd = "";

		if (output)
		{
			appendStart = "DROP TABLE IF EXISTS ";
			appendEnd = ";"; // make sure this is set as well
			output = ExecuteChange("static_RemovalReasons_IA", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "CREATE TABLE  "; // give it a space to make room for the next section
			// RemovalReason is char(1), so every key must be a single character. Every short
			// description must fit varchar(25); the longest one inserted, 'Phys fight no inj', is
			// 17 characters.
			appendEnd = " ( `RemovalReason` char(1) NOT NULL,  `RemovalReasonDescription` varchar(100) NOT NULL,  `RemovalReasonShortDescription` varchar(25) NOT NULL,  `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			output = ExecuteChange("static_RemovalReasons_IA", 1, appendStart, appendEnd);
		}

		if (output)
		{
			appendStart = "INSERT INTO ";
			// Rows F, Q and V each start in 2012; none of the other rows has a start year.
			appendEnd = " VALUES  ('D', 'Drug related', 'Drug rel.', null, null), ('F', 'Threat of Destruction or Harm', 'Threat', 2012, null), ('H', 'Physical fighting with injury', 'Phys fight w inj', null, null), ('I', 'Other violent behavior with injury', 'Vio behav w inj', null, null), ('L', 'Alchohol related', 'Alcohol rel.', null, null), ('N', 'Other', 'Other', null, null), ('O', 'Tobacco related', 'Tobacco rel.', null, null), ('R', 'Disruptive Behavior', 'Disrup. behav.', null, 2011), ('P', 'Physical fighting without injury', 'Phys fight no inj', null, null), ('Q', 'Special Education Administrative Law Judge Decision', 'Judge Decision', 2012, null), ('R', 'Disruptive Behavior', 'Disrup. behav.', null, null), ('S', 'Serious Bodily Injury', 'Serious inj', null, null), ('T', 'Attendance policy violation', 'Att. pol. viol.', null, null), ('V', 'Other violent behavior without injury', 'Vio behav no inj', 2012, null), ('W', 'Weapon related', 'Weapon rel.', null, null), ('Y', 'Property related', 'Property rel.', null, null);";
			output = ExecuteChange("static_RemovalReasons_IA", 1, appendStart, appendEnd);
		}

		return output;
	}
}
