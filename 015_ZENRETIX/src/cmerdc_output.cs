using System;
using System.Data;
using System.IO;
using Ionic.Zip;
using MySql.Data.MySqlClient;
using KellermanSoftware.NetFtpLibrary;
using KellermanSoftware.NetSFtpLibrary;
using System.Collections.Generic;
using GalmeNia;
using DorneNia;
using TelveRen;

public class cmerdc_output
{
    private static Object s_logfile_lock = new Object();

    private const string exportSubfolderName = "cmERDC";
    

    /// <summary>
    /// Runs the daily export for every building, but only when the first licensed spec's state is
    /// MN and the building is due according to its existing zip file and the given time.
    /// </summary>
    public void CreateExport(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
    {
        DataTable dt = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        if (dt.Rows.Count > 0)
        {
            // Get info about the passed in state
            short num_ZENRETIX_buildings_licensed = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            theSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out num_ZENRETIX_buildings_licensed, myConnection);

            string state = theSpecs[0].lic_State.ToString();
            if (state == "MN")
            {
                for (short buildingIdx = 0; buildingIdx < dt.Rows.Count; buildingIdx++)
                {
                    short building_number = Convert.ToInt16(dt.Rows[buildingIdx]["BuildingNumber"]);
                    // Run once a day, at the proper hours/mins for the building/district
                    if (IsTimeToCreateExport(yearXXYY, building_number, write_hour, write_minute, myConnection))
                    {
                        CreateExport(yearXXYY, building_number, myConnection, state, GetABuildingSpecsByBldgNum(building_number, num_ZENRETIX_buildings_licensed, theSpecs), ftp_creds);
                    }
                }
            }
        }
    }

    protected bool IsTimeToCreateExport(string yearXXYY, int bldgNum, int write_hour, int write_minute, MySqlConnection myConnection)
    {
        return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(GetExportPathAndFilename(yearXXYY, bldgNum, myConnection), write_hour, write_minute);
    }
    public string GetExportPathAndFilename(string yearXXYY, int bldgNum, MySqlConnection myConnection)
    {
        String zipFile;
        zipFile = String.Format("{0}-{1}-{2}.zip", exportSubfolderName, yearXXYY, bldgNum.ToString());

        return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + zipFile);
    }


    public string CreateExport(string yearXXYY, int bldgNum, MySqlConnection myConnection, string state, Lic_Specs_thread_safe.SchoolSpecsData specsForThisBldg, ExportUtilities_thread_safe.FTPExportCredentials ftp_creds)
    {
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string stuRefOtherTablename = "StuContactRefOther";
        string studentGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string gradesOtherTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", yearXXYY);
        string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string courseSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string teacherListingTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string districtTeachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string roomsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, bldgNum);
        string reasonsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);
        string violationsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearXXYY, bldgNum);
        string consequencesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearXXYY, bldgNum);
        string phoneTypesTablename = "static_phonetypes";
        string lkupStuContactRefTablename = "StuContactRef";
        string lkupContactsTablename = "Contacts";
        string lkupContactsPhonesTablename = "ContactsPhones";
        string lkupTermsTablename = "Static_Terms";
        string gradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, bldgNum);
        string lkupGradingSchemesTablename = "static_gradingschemes";
        string mn4Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string sysInfoSchoolDataTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, bldgNum);
        string lkupMarssGradelevelsTablename = "static_marssgradelevels";
        string lkupDayNumbersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string disciplineTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, bldgNum);
        string attendanceTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string periodAttendanceTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);
        string lkupCountriesTablename = "Static_Countries";

        string localtablename_terms = "Static_Terms";

        int clientNum = specsForThisBldg.lic_ClientNum;
        string buildingNumStr = specsForThisBldg.lic_Number;

        // lic_yearAsOfFall is stored as a two-digit year, for example 23 becomes 2023. The next
        // year, schoolYear_int + 1, is written alongside it as the end of the school year.
        int schoolYear_int = specsForThisBldg.lic_yearAsOfFall + 2000;

        int gpaRoundingLevel = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
        string sqlquery;

        //*** create the export directory 
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(cmerdc_output.exportSubfolderName, myConnection);

        DataTable sqlresults1;

        //create a list of the files to add to the zip
        //The key is the value of the path and name of the actual file
        // The value of the dictionary entry will be the name of the file once we add it to the compressed folder
        Dictionary<string, string> fileEntries = new Dictionary<string, string>();

        //***************************************
        //* get pathname for the Zip file
        //***************************************
        String strAttachSAU = GetExportPathAndFilename(yearXXYY, bldgNum, myConnection);


        //***************************************
        //* ZIP FILE
        //***************************************
        //attach files to one zip file
        using (ZipFile zip = new ZipFile())
        {
            //***************************************
            //* FILE #1 - lookups.txt
            //***************************************
            string newFilename1 = "Lookups.txt";
            string tempFile1 = Path.GetTempFileName();

            System.IO.FileStream fss1 = new System.IO.FileStream(tempFile1, System.IO.FileMode.Create);
            StreamWriter outw1 = new StreamWriter(fss1);

            //AddressTypeCode	Header	Trailer	PageHeader	PageFooter	Default	RestrictedView and Entrysensor Only
            outw1.Write("AddressTypeCode\tPrimary1\tPrimary1\t\t\tY\r\n");
            outw1.Write("AddressTypeCode\tPrimary2\tPrimary2\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary3\tPrimary3\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary4\tPrimary4\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary5\tPrimary5\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary6\tPrimary6\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary7\tPrimary7\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary8\tPrimary8\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary9\tPrimary9\t\t\tN\r\n");
            outw1.Write("AddressTypeCode\tPrimary10\tPrimary10\t\t\tN\r\n");
            // these mappings are static, no need to base them on ZENRETIX codes necessarily
            outw1.Write("AttendanceCategory\tExcused\tExcused\t\t\tY\r\n");
            outw1.Write("AttendanceCategory\tUnexcused\tUnexcused\t\t\t\r\n");
            /*
             * AttendanceCode	Header	Trailer	PageHeader	PageFooter	AttendanceCategory	RestrictedView and Entrysensor Only
             * 1      At Home
	2       A
	3       Counseling
	4       Office
	5       Nurse
	6       Hall
	8       Other
	9       Truancy
	10      Illness
             * 
             * but ZENRETIX only knows: AM Absence / PM Absence / AM Tardy / PM Tardy 
             * */
            if (specsForThisBldg.lic_PERIOD_ATT)
            {
                // LineNumber 0 is always included and marked as the default, even when it has no
                // reason text.
                sqlquery = @"SELECT r.LineNumber,r.Reasons,(CASE WHEN LineNumber=0 THEN 'Y' ELSE '' END) AS xDefault FROM " + reasonsTablename + @" r WHERE (r.Reasons IS NOT NULL AND r.Reasons!='') OR r.LineNumber=0 ORDER BY LineNumber;";
                sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

                for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
                {
                    outw1.Write("AttendanceCode\t" + sqlresults1.Rows[otheridx]["LineNumber"].ToString() + "\t");
                    outw1.Write(sqlresults1.Rows[otheridx]["Reasons"].ToString() + "\t\t\t");
                    outw1.Write(sqlresults1.Rows[otheridx]["xDefault"].ToString() + "\r\n");
                }
            }
            else
            {
                outw1.Write("AttendanceCode\tAM Absence\tAM Absence\t\t\t\r\n");
                outw1.Write("AttendanceCode\tAM Tardy\tAM Tardy\t\t\t\r\n");
                outw1.Write("AttendanceCode\tPM Absence\tPM Absence\t\t\t\r\n");
                outw1.Write("AttendanceCode\tPM Tardy\tPM Tardy\t\t\t\r\n");
            }

            /*
             * AttendanceType	Header	Trailer	PageHeader	PageFooter		
AbsenceMinutes	Available minutes for absence class periods
AttendedMinutes	Available minutes for class periods attended
Absence	Counting only absence class periods and days
Tardy	Counting only tardy class periods and days
Maximum Minutes Enrolled	Total available minutes for enrolled class periods
Minimum Minutes Enrolled	Minimum of total class period minutes or school day minutes
             * 
             * ZENRETIX only knows: AM Absence / PM Absence / AM Tardy / PM Tardy 
             * */
            if (specsForThisBldg.lic_PERIOD_ATT)
            {
                outw1.Write("AttendanceType\tAbsence\tAbsence\t\t\tY\r\n");
                outw1.Write("AttendanceType\tTardy\tTardy\t\t\t\r\n");
            }
            else
            {
                outw1.Write("AttendanceType\tAM Absence\tAM Absence\t\t\t\r\n");
                outw1.Write("AttendanceType\tAM Tardy\tAM Tardy\t\t\t\r\n");
                outw1.Write("AttendanceType\tPM Absence\tPM Absence\t\t\t\r\n");
                outw1.Write("AttendanceType\tPM Tardy\tPM Tardy\t\t\t\r\n");
            }
            /*
             * AttendanceTimeUnits	Header	Trailer	PageHeader	PageFooter		
Hours	Hourly attendance amounts
Minutes	Minutes attendance amounts
             */
            if (specsForThisBldg.lic_PERIOD_ATT)
            {
                outw1.Write("AttendanceTimeUnits\tPeriod\tPeriod\t\t\tY\r\n");
            }
            else
            {
                outw1.Write("AttendanceTimeUnits\tHalf Day\tHalf Day\t\t\tY\r\n");
            }
            /*
             * ContactCode	Header	Trailer	PageHeader	PageFooter	Default		
Missing	No contact to choose OR Missing contact
             */
            outw1.Write("ContactCode\tPrimary\tPrimary\t\t\tY\r\n");
            /*
             * County	Header	Trailer	PageHeader	PageFooter		
N/A	Not Available	Not Available (Home Schooled or Non-Public School City)
12 Counties
76 Addresses
             */
            outw1.Write("County\tN/A\tNot Available\t\t\tY\r\n");

            /*
             * DisciplineCode	Header	Trailer	PageHeader	PageFooter	Default	Restricted View and Entrysensor Only	
1-93 (set by ZENRETIX DB)	
             */
            if (specsForThisBldg.lic_Discipline)
            {
                string behavCoreTable = "";
                string behavRALVOBEXDescCol = "";
                string behavDescCol = "";
                string behavIsActiveCriteria = "";
                string behavIsActiveCol = "";
                string behavOtherCol = "";
                Discipline.GetBehaviorTableAndFieldNames(state, schoolYear_int, ref behavCoreTable, ref behavRALVOBEXDescCol, ref behavDescCol, ref behavIsActiveCriteria, ref behavIsActiveCol, ref behavOtherCol, "");

                sqlquery = "SELECT " + behavRALVOBEXDescCol + " as dvalue , " + behavDescCol + " as dtext "
                          + " FROM " + behavCoreTable + " " + behavIsActiveCriteria
                          + " UNION "
                          + " SELECT ViolationNumber as dvalue , Violation as dtext "
                          + " FROM " + violationsTablename + " "
                          + " WHERE Violation <> ''; "
                        ;

                sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

                // Code 0 is written as the default before the queried codes, and UNION removes
                // duplicate code/text pairs from the two sources.
                outw1.Write("DisciplineCode\t0\t\t\t\tY\r\n");
                for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
                {
                    outw1.Write("DisciplineCode\t" + sqlresults1.Rows[otheridx]["dvalue"].ToString() + "\t");
                    outw1.Write(sqlresults1.Rows[otheridx]["dtext"].ToString() + "\t\t\tN\r\n");
                }
            }

            /*
             * DispositionCode	Header	Trailer	PageHeader	PageFooter	Default	Restricted View and Entrysensor Only	
1-30 (set by ZENRETIX DB)	
        
             */
            if (specsForThisBldg.lic_Discipline)
            {
                string actionCoreTable = "";
                string actionRALVOBEXDescCol = "";
                string actionDescCol = "";
                string actionIsActiveCol = "";
                string actionIsActiveCriteria = "";
                Discipline.GetActionTableAndFieldNames(state, schoolYear_int, ref actionCoreTable, ref actionRALVOBEXDescCol, ref actionDescCol, ref actionIsActiveCol, ref actionIsActiveCriteria, "");

                sqlquery = " SELECT " + actionRALVOBEXDescCol + " as dvalue , " + actionDescCol + " as dtext "
                          + " FROM " + actionCoreTable + "  "
                          + " WHERE ActionCode <> 0 " + actionIsActiveCriteria
                          + " UNION "
                          + " SELECT ConsequenceNumber as dvalue , Consequence as dtext "
                          + " FROM " + consequencesTablename + "  "
                          + " WHERE Consequence <> ''; "
                        ;

                sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

                outw1.Write("DispositionCode\t0\t\t\t\tY\r\n");
                for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
                {
                    outw1.Write("DispositionCode\t" + sqlresults1.Rows[otheridx]["dvalue"].ToString() + "\t");
                    outw1.Write(sqlresults1.Rows[otheridx]["dtext"].ToString() + "\t\t\tN\r\n");
                }

            }

            /*
             * EntryCode	Header	Trailer	PageHeader	PageFooter		
Missing	No entry code specified
             */
            outw1.Write("EntryCode\t00\t00\t\t\tY\r\n");

            for (int otheridx = 1; otheridx <= 99; otheridx++)
            {
                outw1.Write(string.Format("EntryCode\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }

            /*
             * EthnicityCode	Header	Trailer	PageHeader	PageFooter		
1	American Indian or Alaskan Native
2	Asian or Pacific Islander
3	Hispanic
4	Black, not of Hispanic Origin
5	White, not of Hispanic Origin
             */
            outw1.Write("EthnicityCode\t1\tAmerican Indian or Alaskan Native\t\t\t\r\n");
            outw1.Write("EthnicityCode\t2\tAsian or Pacific Islander\t\t\t\r\n");
            outw1.Write("EthnicityCode\t3\tHispanic\t\t\t\r\n");
            outw1.Write("EthnicityCode\t4\tBlack, not of Hispanic Origin\t\t\t\r\n");
            outw1.Write("EthnicityCode\t5\tWhite, not of Hispanic Origin\t\t\t\r\n");
            /*
             * Gender	Header	Trailer	PageHeader	PageFooter		
F	Female
M	Male
             */
            outw1.Write("Gender\tF\tFemale\t\t\t\r\n");
            outw1.Write("Gender\tM\tMale\t\t\t\r\n");
            /*
             * Gifted	Header	Trailer	PageHeader	PageFooter		
Y	Yes
N	No
             */
            outw1.Write("Gifted\tY\tYes\t\t\t\r\n");
            outw1.Write("Gifted\tN\tNo\t\t\t\r\n");
            /*
             * GradeMark	Header	Trailer	PageHeader	PageFooter	Default
 (Not Given)        
K
PK
01
1....9
             */
            if (!specsForThisBldg.lic_ATTENDANCE_ONLY)
            {
                // The default grade mark is two spaces, matching the SPACE(2) placeholder used for
                // grades with no name.
                outw1.Write("GradeMark\t  \t\t\t\tY\r\n");
                sqlquery = "SELECT Name AS xdesc FROM " + gradesTablename + " WHERE LineNumber>0 AND Name!='';";
                sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
                for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
                {
                    outw1.Write(string.Format("GradeMark\t{0}\t{0}\t\t\t\r\n", sqlresults1.Rows[otheridx]["xdesc"].ToString()));
                }
            }
            /*
             * InstructionalSetting	Header	Trailer	PageHeader	PageFooter	Default		
  00-99
             */
            outw1.Write("InstructionalSetting\t00\t00\t\t\tY\r\n");
            for (int otheridx = 1; otheridx <= 99; otheridx++)
            {
                outw1.Write(string.Format("InstructionalSetting\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }
            /*
             * JobCode	Header	Trailer	PageHeader	PageFooter	Default		
  Teacher
             */
            outw1.Write("JobCode\tTeacher\tTeacher\t\t\tY\r\n");
            /*
             * Language	Header	Trailer	PageHeader	PageFooter		
           01-103
             */
            for (int otheridx = 1; otheridx <= 103; otheridx++)
            {
                outw1.Write(string.Format("Language\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }
            /*
             * LEP	Header	Trailer	PageHeader	PageFooter		
Y	Yes
N	No
             */
            if (GalmeNia.Common_thread_safe.IsAnELL_YN_State(specsForThisBldg.lic_State))
            {
                outw1.Write("LEP\tY\tYes\t\t\t\r\n");
                outw1.Write("LEP\tN\tNo\t\t\t\r\n");
            }
            /*
             * MigrantIndicator	Header	Trailer	PageHeader	PageFooter		
Y	Yes
N	No
             */
            outw1.Write("MigrantIndicator\tY\tYes\t\t\t\r\n");
            outw1.Write("MigrantIndicator\tN\tNo\t\t\t\r\n");
            /*
             * PhoneType	Header	Trailer	PageHeader	PageFooter	Default		
Work
Home	Home is our only contact phone type
Mobile
             */
            sqlquery = "SELECT PhoneTypeDescription AS xdesc FROM " + phoneTypesTablename + ";";
            sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
            for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
            {
                // Only the "Home" phone type is flagged as the default.
                outw1.Write(string.Format("PhoneType\t{0}\t{0}\t\t\t{1}\r\n", sqlresults1.Rows[otheridx]["xdesc"].ToString(), (sqlresults1.Rows[otheridx]["xdesc"].ToString().Equals("Home") ? "Y" : "")));
            }
            /*
             * Promotion	Header	Trailer	PageHeader	PageFooter	Default		
N/A	Not Available	Not Available (HomeSchool or Non-Public School City)
             */
            outw1.Write("Promotion\tN/A\tNot Available\t\t\tY\r\n");
            /*
             * School	Header	Trailer	PageHeader	PageFooter		
6 Buildings
             */
            sqlquery = "SELECT DISTINCT sd.BuildingNumber FROM " + studentsTablename + @" s JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum JOIN " + sysInfoSchoolDataTablename + @" sd ON m.Grade=sd.LineNumber WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98;";
            DataTable myBLTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
            for (int otheridx = 0; otheridx < myBLTable.Rows.Count; otheridx++)
            {
                outw1.Write(string.Format("School\t{0:000}\t{0:000}\t\t\t\r\n", Convert.ToInt32(myBLTable.Rows[otheridx]["BuildingNumber"])));
            }
            /*
             * SchoolAreaName	Header	Trailer	PageHeader	PageFooter		
<school name>	Only if building is NOT a Traditional Building type
1-12 	Only used at State level
N/A	Not Available
             */
            outw1.Write("SchoolAreaName\tN/A\tNot Available\t\t\tY\r\n");
            /*
             * SchoolLevelName	Header	Trailer	PageHeader	PageFooter		
Early Education
Elementary
Middle
High
Other
             */
            outw1.Write("SchoolLevelName\tHigh School\tHigh School\t\t\t\r\n");

            /*
             * SchoolYear	Header	Trailer	PageHeader	PageFooter		
Ten consecutive years	One mandatory column per extract
             */
            for (int otheridx = 0; otheridx < 10; otheridx++)
            {
                // Lists ten years counting down from the school year's end year; for example, 2023
                // gives 2024 back to 2015.
                outw1.Write(string.Format("SchoolYear\t{0}\t{0}\t\t\t\r\n", schoolYear_int + 1 - otheridx));
            }
            /*
             * SpecEdFlag	Header	Trailer	PageHeader	PageFooter		
Y	Yes
N	No
             */
            outw1.Write("SpecEdFlag\tY\tYes\t\t\t\r\n");
            outw1.Write("SpecEdFlag\tN\tNo\t\t\tY\r\n");
            /*
             * SpecialEdDisability	Header	Trailer	PageHeader	PageFooter	Default		
01-99	Numeric
             */
            outw1.Write("SpecialEdDisability\t00\t00\t\t\tY\r\n");
            for (int otheridx = 1; otheridx <= 99; otheridx++)
            {
                outw1.Write(string.Format("SpecialEdDisability\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }
            /*
             * SpecialEdEvaluation	Header	Trailer	PageHeader	PageFooter	Default		
0	None
1	Parent requested evaluation by the school district that was completed within 40 school calendar days
2	School district requested initial evaluation with parental consent, completed within 40 school calendar days
3	Independent initial evaluation at public expense
4-9	Numeric
             */
            outw1.Write("SpecialEdEvaluation\t0\t0\t\t\tY\r\n");
            for (int otheridx = 1; otheridx <= 9; otheridx++)
            {
                outw1.Write(string.Format("SpecialEdEvaluation\t{0}\t{0}\t\t\t\r\n", otheridx));
            }

            /*
             * StateAidCategory	Header	Trailer	PageHeader	PageFooter	Default		
00-99	Numeric
             */
            outw1.Write("StateAidCategory\t00\t00\t\t\tY\r\n");
            for (int otheridx = 1; otheridx <= 99; otheridx++)
            {
                outw1.Write(string.Format("StateAidCategory\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }

            /*
             * StudentStatus	Header	Trailer	PageHeader	PageFooter	Default		
A	Active
I	Inactive
             */
            outw1.Write("EnrollmentStudentStatus\tA\tActive\t\t\tY\r\n");
            outw1.Write("EnrollmentStudentStatus\tI\tInactive\t\t\t\r\n");


            /*
             * SubjectNameType	Header	Trailer	PageHeader	PageFooter	Default		
Expanded Course Listing	Use Expanded Course Listing from the State
Not Available	Not Available
             */
            outw1.Write("Area/Department\tN/A\tNot Available\t\t\tY\r\n");

            /*
             * TermCode	Header	Trailer	PageHeader	PageFooter		
1 Funding 1..8 Annual
             */
            sqlquery = "SELECT TermCodeDesc AS xdesc FROM " + lkupTermsTablename + ";";
            sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
            for (int otheridx = 0; otheridx < sqlresults1.Rows.Count; otheridx++)
            {
                outw1.Write(string.Format("TermCode\t{0}\t{0}\t\t\t\r\n", sqlresults1.Rows[otheridx]["xdesc"].ToString()));
            }

            /*
             * Title1			
Y	Yes			
N	No			
             */
            outw1.Write("Title1\tY\tYes\t\t\t\r\n");
            outw1.Write("Title1\tN\tNo\t\t\t\r\n");

            /*
             * WardOfState	Header	Trailer	PageHeader	PageFooter		
Y	Yes
N	No
             */
            outw1.Write("WardOfState\tY\tYes\t\t\t\r\n");
            outw1.Write("WardOfState\tN\tNo\t\t\t\r\n");

            /*
             * WithdrawalTypeCode	Header	Trailer	PageHeader	PageFooter	Default		
Missing	No withdrawal code specified
1-86 (ZENRETIX DB dependent)				
             */
            
            outw1.Write("WithdrawalTypeCode\t00\t00\t\t\tY\r\n");
            for (int otheridx = 1; otheridx <= 99; otheridx++)
            {
                outw1.Write(string.Format("WithdrawalTypeCode\t{0:00}\t{0:00}\t\t\t\r\n", otheridx));
            }
            
            outw1.Close();
            zip.AddFile(tempFile1).FileName = newFilename1;
            fileEntries.Add(tempFile1, newFilename1);

            //***************************************
            //* FILE #2 - ZENRETIX_User_File.txt
            //***************************************
            string newFilename2 = "ZENRETIX_User_File.txt";
            string tempFile2 = Path.GetTempFileName();

            System.IO.FileStream fss2 = new System.IO.FileStream(tempFile2, System.IO.FileMode.Create);
            StreamWriter outw2 = new StreamWriter(fss2);

            sqlquery = "SELECT DISTINCT sd.BuildingNumber FROM " + studentsTablename + @" s JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum 
                        JOIN " + sysInfoSchoolDataTablename + @" sd ON m.Grade=sd.LineNumber 
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98;";

            DataTable sqlresult3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            // Teacher numbers are reduced modulo 200, so for example 205 and 5 give the same staff
            // ID. Combined with the school, this forms a four-digit school, two-digit teacher ID
            // such as 004005.
            sqlquery = "SELECT MOD(t.TeacherNumber,200) AS TeacherNumber , t.Teacher , t.FirstName , t.LastName , t.FileFolder , t.Email FROM " + teacherListingTablename + " t JOIN " + districtTeachersTablename + " tb ON t.TeacherNumber = tb.TeacherNumber "
                     + " WHERE t.Teacher <> '' AND tb.BuildingNumber = " + bldgNum.ToString() + "; ";

            DataTable sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            // Every teacher, course and section row is repeated once for each school found among
            // the building's reported students, so a building that serves two school numbers gives
            // two copies.
            for (int schoolIdx = 0; schoolIdx < sqlresult3.Rows.Count; schoolIdx++)
            {
                int schoolNum = Convert.ToInt32(sqlresult3.Rows[schoolIdx]["BuildingNumber"]);
                for (int teacherIdx = 0; teacherIdx < sqlresult.Rows.Count; teacherIdx++)
                {
                    outw2.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                    outw2.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                    outw2.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                    outw2.Write(string.Format("{0:0000}{1:00}\t", schoolNum, Convert.ToInt32(sqlresult.Rows[teacherIdx]["TeacherNumber"])));
                    outw2.Write(string.Format("{0}\t", sqlresult.Rows[teacherIdx]["FileFolder"].ToString()));
                    outw2.Write(string.Format("{0:000}\tTeacher\t{1}\t{2}\t{3}\t{4}\r\n", schoolNum, sqlresult.Rows[teacherIdx]["LastName"].ToString(), sqlresult.Rows[teacherIdx]["FirstName"].ToString(), sqlresult.Rows[teacherIdx]["Teacher"].ToString(), sqlresult.Rows[teacherIdx]["Email"].ToString()));
                }
            }

            outw2.Close();
            zip.AddFile(tempFile2).FileName = newFilename2;
            fileEntries.Add(tempFile2, newFilename2);

            //***************************************
            //* FILE #3 - Course_File.txt
            //***************************************
            string newFilename3 = "Course_File.txt";
            string tempFile3 = Path.GetTempFileName();

            System.IO.FileStream fss3 = new System.IO.FileStream(tempFile3, System.IO.FileMode.Create);
            StreamWriter outw3 = new StreamWriter(fss3);

            sqlquery = "SELECT DISTINCT sd.BuildingNumber FROM " + studentsTablename + @" s JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum 
                        JOIN " + sysInfoSchoolDataTablename + @" sd ON m.Grade=sd.LineNumber 
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98;";

            sqlresult3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            // yearXXYY is the two start digits followed by the two end digits, so 2122 and later
            // compare numerically as newer years. From then on, courses are identified and sorted
            // by the numeric value of UserCourseID instead of CourseNum.
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                sqlquery = "SELECT UserCourseID AS CourseNum , CourseName , Weight FROM " + coursesTablename + " WHERE CourseName != '' AND CourseTermType != 0 ORDER BY CAST(UserCourseID AS SIGNED);";
            }
            else
            {
                sqlquery = "SELECT CourseNum , CourseName , Weight FROM " + coursesTablename + " WHERE CourseName != '' AND CourseTermType != 0 ORDER BY CourseNum;";
            }

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int schoolIdx = 0; schoolIdx < sqlresult3.Rows.Count; schoolIdx++)
            {
                int schoolNum = Convert.ToInt32(sqlresult3.Rows[schoolIdx]["BuildingNumber"]);
                for (int courseIdx = 0; courseIdx < sqlresult.Rows.Count; courseIdx++)
                {
                    outw3.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                    outw3.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                    outw3.Write(string.Format("{0:000}\t", schoolNum));
                    outw3.Write(string.Format("{0:000}-{1}\t", schoolNum, Convert.ToInt32(sqlresult.Rows[courseIdx]["CourseNum"])));
                    outw3.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                    outw3.Write(string.Format("{0}\t{0}\t\t", sqlresult.Rows[courseIdx]["CourseName"].ToString()));
                    outw3.Write(string.Format("{0:0.000}\t\t\r\n", Convert.ToDouble(sqlresult.Rows[courseIdx]["Weight"])));
                }
            }

            outw3.Close();
            zip.AddFile(tempFile3).FileName = newFilename3;
            fileEntries.Add(tempFile3, newFilename3);

            //***************************************
            //* FILE #4 - Section_File.txt
            //***************************************
            string newFilename4 = "Section_File.txt";
            string tempFile4 = Path.GetTempFileName();

            System.IO.FileStream fss4 = new System.IO.FileStream(tempFile4, System.IO.FileMode.Create);
            StreamWriter outw4 = new StreamWriter(fss4);

            sqlquery = "SELECT DISTINCT sd.BuildingNumber FROM " + studentsTablename + @" s JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum 
                        JOIN " + sysInfoSchoolDataTablename + @" sd ON m.Grade=sd.LineNumber 
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98;";

            sqlresult3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                sqlquery = "SELECT c.UserCourseID AS CourseNum , st.TermCodeDesc,cs.Period,cs.SectionID,c.BlockLength,r.Room,c.Weight FROM " + coursesTablename + " c JOIN "
                                + courseSectionsTablename + " cs ON c.CourseNum = cs.CourseNum JOIN "
                                + lkupTermsTablename + " st ON cs.TermCode = st.TermCode JOIN "
                                + roomsTablename + " r ON cs.Room = r.RoomNumber "
                                + " WHERE c.CourseName != '' AND c.CourseTermType != 0 AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                                + " ORDER BY CAST(c.UserCourseID AS SIGNED), cs.SectionID;";
            }
            else
            {
                sqlquery = "SELECT c.CourseNum , st.TermCodeDesc,cs.Period,cs.SectionID,c.BlockLength,r.Room,c.Weight FROM " + coursesTablename + " c JOIN "
                                + courseSectionsTablename + " cs ON c.CourseNum = cs.CourseNum JOIN "
                                + lkupTermsTablename + " st ON cs.TermCode = st.TermCode JOIN "
                                + roomsTablename + " r ON cs.Room = r.RoomNumber "
                                + " WHERE c.CourseName != '' AND c.CourseTermType != 0 AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                                + " ORDER BY c.CourseNum, cs.SectionID;";
            }

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int schoolIdx = 0; schoolIdx < sqlresult3.Rows.Count; schoolIdx++)
            {
                int schoolNum = Convert.ToInt32(sqlresult3.Rows[schoolIdx]["BuildingNumber"]);
                for (int courseIdx = 0; courseIdx < sqlresult.Rows.Count; courseIdx++)
                {
                    outw4.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                    outw4.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                    outw4.Write(string.Format("{0:000}\t", schoolNum));
                    // The section ID is the course number padded to three digits followed by the
                    // section padded to two, for example course 12 section 3 gives 01203.
                    outw4.Write(string.Format("{0:000}{1:00}\t", Convert.ToInt32(sqlresult.Rows[courseIdx]["CourseNum"]), Convert.ToInt32(sqlresult.Rows[courseIdx]["SectionID"])));
                    outw4.Write(string.Format("{0:000}-{1}\t", schoolNum, Convert.ToInt32(sqlresult.Rows[courseIdx]["CourseNum"])));
                    outw4.Write(string.Format("{0}\t", sqlresult.Rows[courseIdx]["TermCodeDesc"].ToString()));
                    outw4.Write(string.Format("{0}\t{1}\t\t\t\t", schoolYear_int, schoolYear_int + 1));
                    outw4.Write(string.Format("{0}\t\t", sqlresult.Rows[courseIdx]["Room"].ToString()));
                    // The ending period is the start period plus BlockLength, for example period 2
                    // with a block length of 1 gives 3.
                    outw4.Write(string.Format("{0}\t{1}\t", Convert.ToInt32(sqlresult.Rows[courseIdx]["Period"]), Convert.ToInt32(sqlresult.Rows[courseIdx]["Period"]) + Convert.ToInt32(sqlresult.Rows[courseIdx]["BlockLength"])));
                    outw4.Write(string.Format("{0:0.000}\t\t\r\n", Convert.ToDouble(sqlresult.Rows[courseIdx]["Weight"])));
                }
            }

            outw4.Close();
            zip.AddFile(tempFile4).FileName = newFilename4;
            fileEntries.Add(tempFile4, newFilename4);

            //***************************************
            //* FILE #5 - Section_Staff_File.txt
            //***************************************
            string newFilename5 = "Section_Staff_File.txt";
            string tempFile5 = Path.GetTempFileName();

            System.IO.FileStream fss5 = new System.IO.FileStream(tempFile5, System.IO.FileMode.Create);
            StreamWriter outw5 = new StreamWriter(fss5);

            sqlquery = "SELECT DISTINCT sd.BuildingNumber FROM " + studentsTablename + @" s JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum 
                        JOIN " + sysInfoSchoolDataTablename + @" sd ON m.Grade=sd.LineNumber 
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98;";

            sqlresult3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                sqlquery = "SELECT c.UserCourseID AS CourseNum ,cs.SectionID ,MOD(cs.Teacher,200) AS TeacherNumber,t.FirstName,t.LastName FROM " + coursesTablename + " c JOIN "
                         + courseSectionsTablename + " cs ON c.CourseNum = cs.CourseNum JOIN "
                         + teacherListingTablename + " t ON cs.Teacher = t.TeacherNumber "
                         + "WHERE c.CourseName != '' AND c.CourseTermType != 0 AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                         + " ORDER BY CAST(c.UserCourseID AS SIGNED), cs.SectionID;";
            }
            else
            {
                sqlquery = "SELECT c.CourseNum ,cs.SectionID ,MOD(cs.Teacher,200) AS TeacherNumber,t.FirstName,t.LastName FROM " + coursesTablename + " c JOIN "
                         + courseSectionsTablename + " cs ON c.CourseNum = cs.CourseNum JOIN "
                         + teacherListingTablename + " t ON cs.Teacher = t.TeacherNumber "
                         + "WHERE c.CourseName != '' AND c.CourseTermType != 0 AND cs.TermCode != 0 AND cs.Period != 255 AND cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL "
                         + " ORDER BY c.CourseNum,cs.SectionID;";
            }

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int schoolIdx = 0; schoolIdx < sqlresult3.Rows.Count; schoolIdx++)
            {
                int schoolNum = Convert.ToInt32(sqlresult3.Rows[schoolIdx]["BuildingNumber"]);
                for (int courseIdx = 0; courseIdx < sqlresult.Rows.Count; courseIdx++)
                {
                    outw5.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                    outw5.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                    outw5.Write(string.Format("{0:000}\t", schoolNum));
                    outw5.Write(string.Format("{0:0000}{1:00}\t", schoolNum, Convert.ToInt32(sqlresult.Rows[courseIdx]["TeacherNumber"])));
                    outw5.Write(string.Format("{0:0000}{1:00}\t", schoolNum, Convert.ToInt32(sqlresult.Rows[courseIdx]["TeacherNumber"])));
                    outw5.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                    outw5.Write(string.Format("{0:000}{1:00}\t", Convert.ToInt32(sqlresult.Rows[courseIdx]["CourseNum"]), Convert.ToInt32(sqlresult.Rows[courseIdx]["SectionID"])));
                    outw5.Write(string.Format("{0:000}-{1}\t\tY\t", schoolNum, Convert.ToInt32(sqlresult.Rows[courseIdx]["CourseNum"])));
                    outw5.Write(string.Format("{0}\t\t{1}\r\n", sqlresult.Rows[courseIdx]["LastName"].ToString(), sqlresult.Rows[courseIdx]["FirstName"].ToString()));
                }
            }

            outw5.Close();
            zip.AddFile(tempFile5).FileName = newFilename5;
            fileEntries.Add(tempFile5, newFilename5);

            //***************************************
            //* FILE #6 - Section_Student_File.txt
            //***************************************
            string newFilename6 = "Section_Student_File.txt";
            string tempFile6 = Path.GetTempFileName();

            System.IO.FileStream fss6 = new System.IO.FileStream(tempFile6, System.IO.FileMode.Create);
            StreamWriter outw6 = new StreamWriter(fss6);

            /*
             Supplemental Data File 1 Enrolled Students
Below are the fields and descriptions for the Supplemental Data File 1 Enrolled Students.

Regarding ZENRETIX Data Fields, by default they are open to use as needed.

Field Name	Format	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
SchoolNumber	9(3)	3 digit school code. The site provides the new values if schools are added/removed.	Yes	Students - Building Number
CourseNumber	X(20)	Local course code - alphanumeric, up to 20 characters.	Yes	Courses - Course Number
SectionID	X(20)	Section code - alphanumeric, up to 20 characters.	Yes	Course Sections - Section ID
StaffID	9(8) (4 digits school/4-digit teacher)	4 digit school code followed by 4 digit teacher number.
(The system will discard any leading “zeroes” in the ID)	Yes	
 */

            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                sqlquery = "SELECT sch.BuildingNumber AS SchoolData_BuildingNumber,s.StuRefNum,scro.MarssAlternateID AS MARSSID,s.BuildingNumber AS Stu_BuildingNumber,s.StudentID,mgr.marssgradedescription AS Marss_Grade,c.UserCourseID AS CourseNum,sg.Sections AS SectionID FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum = m.StuRefNum AND m.SequenceID = 1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum = scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade = sch.LineNumber
                        JOIN " + lkupMarssGradelevelsTablename + @" mgr ON m.Grade = mgr.MarssGradeType
                        JOIN " + studentGradesTablename + @" sg ON s.StuRefNum = sg.StuRefNum AND sg.Courses != 0 AND sg.Sections != 0
                        JOIN " + coursesTablename + @" c ON sg.Courses = c.CourseNum
                        WHERE s.DbBuildingNumber = " + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting = 1 AND s.Grade != 98
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName, CAST(c.UserCourseID AS SIGNED), sg.Sections;";
            }
            else
            {
                sqlquery = "SELECT sch.BuildingNumber AS SchoolData_BuildingNumber,s.StuRefNum,scro.MarssAlternateID AS MARSSID,s.BuildingNumber AS Stu_BuildingNumber,s.StudentID,mgr.marssgradedescription AS Marss_Grade,sg.Courses AS CourseNum,sg.Sections AS SectionID FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum = m.StuRefNum AND m.SequenceID = 1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum = scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade = sch.LineNumber
                        JOIN " + lkupMarssGradelevelsTablename + @" mgr ON m.Grade = mgr.MarssGradeType
                        JOIN " + studentGradesTablename + @" sg ON s.StuRefNum = sg.StuRefNum AND sg.Courses != 0 AND sg.Sections != 0
                        WHERE s.DbBuildingNumber = " + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting = 1 AND s.Grade != 98
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName, sg.Courses, sg.Sections;";
            }

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                outw6.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw6.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw6.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"]))); // School Number
                outw6.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                outw6.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                outw6.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                outw6.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                outw6.Write(string.Format("{0:000}{1:00}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["CourseNum"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["SectionID"])));
                outw6.Write(string.Format("{0:000}-{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["CourseNum"])));
                outw6.Write(string.Format("{0}\t\t\t\t\r\n", sqlresult.Rows[studentIdx]["Marss_Grade"].ToString()));
            }

            outw6.Close();
            zip.AddFile(tempFile6).FileName = newFilename6;
            fileEntries.Add(tempFile6, newFilename6);

            //***************************************
            //* FILE #7 - Student_Base_File.txt
            //***************************************
            string newFilename7 = "Student_Base_File.txt";
            string tempFile7 = Path.GetTempFileName();

            System.IO.FileStream fss7 = new System.IO.FileStream(tempFile7, System.IO.FileMode.Create);
            StreamWriter outw7 = new StreamWriter(fss7);

            /*
             * Below are the fields and descriptions for the Supplemental Data File 2 Demographic Details:

Field Name	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
Data	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
Student_ID	9(7)	Numbers: 2000000 - 9999999	Yes	
ExtractStudentID	9(7)	Numbers: 2000000 - 9999999	Yes	
UniqueID_StateAssigned	X(35)	Numbers: 2000000 - 9999999	Yes	
LocalStudentID	X(35)	Numbers: 2000000 - 9999999	Yes	
SchoolNumber	9(3)	3 digit school code. The site provides the new values if schools are added/removed.	Yes	Students - Building Number
SchoolYear	9(4)	4 digit school year	Yes	Establishments - School Year
ExtractSchoolYear	9(4)	Four digit grading period code - site provides it.	Yes	Establishments - School Year
GradePeriodCode	9(3)	Same or less than Extract School Year	Yes	Establishments - School Year
GradeLevel	X(2)	K, PK, 01, 02 - 12 or state defined (ZENRETIX DB has 0-12, K, PK as defined)	Yes	Students - Grade
YearOfGraduation	9(4)	Year in which the student is expected to graduate from the school or district.	No	Students - Grad Std Year
EnrollmentStatus	X(1)	A (Active), I (Inactive)	Yes	Students - Is Member
              
             */

            sqlquery = "SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, s.Race, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.Gender, s.SocialSecurityNumber, (CASE WHEN s.GradStandardYear IS NOT NULL THEN s.GradStandardYear ELSE " + schoolYear_int.ToString() + @"+1+(12-s.Grade) END) AS GSY, (CASE WHEN s.IsMember THEN 'A' ELSE 'I' END) AS StudentStatus, s.LastName, s.MiddleName, s.FirstName, CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.MiddleName,'')) AS FullName, scro.LastSchoolAttended, scro.BirthCountry, countries.CountryName, scro.Birthplace, mgr.marssgradedescription AS Marss_Grade, scro.EmailAddress
                        FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + lkupMarssGradelevelsTablename + @" mgr ON m.Grade=mgr.MarssGradeType
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                        JOIN " + lkupCountriesTablename + @" countries ON countries.CountryShortName=scro.BirthCountry
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName;";

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                outw7.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw7.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw7.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                outw7.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                outw7.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                outw7.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                outw7.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                outw7.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Marss_Grade"].ToString()));
                outw7.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["GSY"].ToString()));
                outw7.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["StudentStatus"].ToString()));

                outw7.Write(string.Format("{0}\t{1}\t{2}\t\t\t{3}\t\t", sqlresult.Rows[studentIdx]["LastName"].ToString(), sqlresult.Rows[studentIdx]["MiddleName"].ToString(), sqlresult.Rows[studentIdx]["FirstName"].ToString(), sqlresult.Rows[studentIdx]["FullName"].ToString()));
                outw7.Write(string.Format("{0}\t\t{1}\t\t", sqlresult.Rows[studentIdx]["LastSchoolAttended"].ToString(), sqlresult.Rows[studentIdx]["BirthDate"].ToString()));
                outw7.Write(string.Format("{0}\t{1}\t{2}\t\t", sqlresult.Rows[studentIdx]["Gender"].ToString(), sqlresult.Rows[studentIdx]["SocialSecurityNumber"].ToString(), sqlresult.Rows[studentIdx]["Birthplace"].ToString()));
                outw7.Write(string.Format("{0}\t{1}\t", sqlresult.Rows[studentIdx]["CountryName"].ToString(), sqlresult.Rows[studentIdx]["Race"].ToString()));
                outw7.Write(string.Format("{0}\r\n", sqlresult.Rows[studentIdx]["EmailAddress"].ToString()));
            }

            outw7.Close();
            zip.AddFile(tempFile7).FileName = newFilename7;
            fileEntries.Add(tempFile7, newFilename7);

            //***************************************
            //* FILE #8 - Student_Enrollment_File.txt
            //***************************************
            string newFilename8 = "Student_Enrollment_File.txt";
            string tempFile8 = Path.GetTempFileName();

            System.IO.FileStream fss8 = new System.IO.FileStream(tempFile8, System.IO.FileMode.Create);
            StreamWriter outw8 = new StreamWriter(fss8);

            /*
Data Type	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
Student_ID	9(7)	Numbers: 2000000-9999999	Yes	
ExtractStudentID	9(7)	Numbers: 2000000-9999999	Yes	
UniqueID_StateAssigned	X(35)	Numbers: 2000000-9999999	Yes	
LocalStudentID	X(35)	Numbers: 2000000-9999999	Yes	
SchoolNumber			Yes	Students - Building Number
CodedGrade	X(2)	K, PK, 01, 02 - 12 per State definition	Yes	Students - Grade
StartDate	9(8)	Date Format: CCYYMMDD	Yes	Student (Yearly Table/Grd List tab) - Status Start Date
EndDate	9(8)	Date Format: CCYYMMDD	Yes	Student - Status End Date
DaysAttended	9(5)	Number: 0-99999	Yes	Student - Days Attended
DaysEnrolled	9(5)	Number: 0-99999	Yes	Student - Days Member
PostSecondaryFlag	X(1)	Y, N	No	Student - Post Secondary


             * */

            sqlquery = "SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, s.Race, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.Gender, mgr.marssgradedescription AS Marss_Grade, (CASE WHEN m.ResidentDistrictNumber=" + specsForThisBldg.lic_DistNum + @" THEN sch.BuildingNumber ELSE IFNULL(s.AccountableBuilding,0) END) AS RES_BUILDING_NUM, s.LepPart, (CASE WHEN s.EllPlacementDate IS NOT NULL THEN CAST(Date_Format(s.EllPlacementDate, '%m/%d/%Y') AS CHAR) ELSE '' END) AS LEP_START_DATE, (CASE WHEN s.IsGifted THEN 'Y' ELSE 'N' END) AS Gifted, CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) As HomeLanguage, s.MN_EconomicIndicator, (CASE WHEN s.MN_MigrantIndicator THEN 'Y' ELSE 'N' END) AS MN_MigrantIndicator, (CASE WHEN sch.TitleOne='A' THEN 'N' WHEN sch.TitleOne='C' THEN 'Y' WHEN MN_TitleOneParticipation=1 THEN 'Y' ELSE 'N' END) AS TitleI, (CASE WHEN m.Homeless>0 THEN 'Y' ELSE 'N' END) AS Homeless, (CASE WHEN s.MN_WardOfState>0 THEN 'Y' ELSE 'N' END) AS WardOfState, (CASE WHEN m.IsIndependentStudy>0 THEN 'Y' ELSE 'N' END) AS MN_IndependentStudy, (CASE WHEN s.SupplementalEducationServices>0 THEN FORMAT(s.SupplementalEducationServices,0) ELSE '' END) AS SupplementalEducationServices, (CASE WHEN m.MembershipDays != 0 THEN FORMAT(m.DaysAttended/10.0,1) ELSE '' END) AS DaysAttended, (CASE WHEN m.MembershipDays != 0 THEN FORMAT(m.MembershipDays,0) ELSE '' END) AS MembershipDays, (CASE WHEN d1.DayDate IS NOT NULL THEN CAST(Date_Format(d1.DayDate, '%Y%m%d') AS CHAR) ELSE '' END) AS StartDate, (CASE WHEN d2.DayDate IS NOT NULL THEN CAST(Date_Format(d2.DayDate, '%Y%m%d') AS CHAR) ELSE '' END) AS EndDate, m.LastLocationOfAttendance, m.StatusEndCode, m.ResidentDistrictNumber, m.DistrictType, m.StateAidCategory, m.PercentEnrolled, (CASE WHEN m.IsPSEOParticipation THEN 'Y' ELSE 'N' END) AS Post_Sec, m.PSEOHours, (CASE WHEN m.IsHomeBound THEN 'Y' ELSE 'N' END) AS Homebound, m.SpecialEdEvalStatus, m.SpecialEdInstrSetting, m.TransportationCode, m.PrimaryDisability, m.TransportingDistNum, m.TransportingDistType, (CASE WHEN SpecialEdEvalStatus>=4 THEN 'Y' ELSE 'N' END) AS SpecialEdFlag, (CASE WHEN IsHas504Plan>0 THEN 'Y' ELSE 'N' END) AS x504Plan, t.Teacher AS Advisor, (CASE WHEN scro.EthnicityHispanic=2 THEN 'Y' ELSE 'N' END) AS EthnicityHispanic, (CASE WHEN scro.EthnicityIndian=2 THEN 'Y' ELSE 'N' END) AS EthnicityIndian, (CASE WHEN scro.EthnicityAsian=2 THEN 'Y' ELSE 'N' END) AS EthnicityAsian, (CASE WHEN scro.EthnicityBlack=2 THEN 'Y' ELSE 'N' END) AS EthnicityBlack, (CASE WHEN scro.EthnicityPacificIslander=2 THEN 'Y' ELSE 'N' END) AS EthnicityPacificIslander, (CASE WHEN scro.EthnicityWhite=2 THEN 'Y' ELSE 'N' END) AS EthnicityWhite, (CASE WHEN scro.ImmigrantFirstEnrollDate IS NOT NULL THEN CAST(Date_Format(scro.ImmigrantFirstEnrollDate, '%m/%d/%Y') AS CHAR) ELSE '' END) AS FirstUSSchoolEntryDate
                        FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + lkupMarssGradelevelsTablename + @" mgr ON m.Grade=mgr.MarssGradeType
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                        LEFT JOIN " + lkupDayNumbersTablename + @" d1 ON m.StatusStartDate=d1.DayNumber
                        LEFT JOIN " + lkupDayNumbersTablename + @" d2 ON m.StatusEndDate=d2.DayNumber
                        LEFT JOIN " + teacherListingTablename + @" t ON s.Homeroom=t.TeacherNumber
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName;";

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                outw8.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw8.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw8.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                outw8.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                outw8.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                outw8.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                outw8.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));

                outw8.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Marss_Grade"].ToString()));
                outw8.Write(string.Format("{0}\t{1}\t", sqlresult.Rows[studentIdx]["StartDate"].ToString(), sqlresult.Rows[studentIdx]["EndDate"].ToString()));
                // LastLocationOfAttendance is written here and again in the next line; the file
                // layout expects both positions.
                outw8.Write(string.Format("{0:00}\t{1:00}\t{2:0000}\t{3:00}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["LastLocationOfAttendance"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StatusEndCode"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["ResidentDistrictNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["DistrictType"])));
                outw8.Write(string.Format("{0:000}\t{1:00}\t{2:00}\t{3:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["RES_BUILDING_NUM"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StateAidCategory"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["LastLocationOfAttendance"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["PercentEnrolled"])));
                outw8.Write(string.Format("{0}\t{1}\t", sqlresult.Rows[studentIdx]["DaysAttended"].ToString(), sqlresult.Rows[studentIdx]["MembershipDays"].ToString()));
                outw8.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4:00}\t", sqlresult.Rows[studentIdx]["Post_Sec"].ToString(), sqlresult.Rows[studentIdx]["PSEOHours"].ToString(), sqlresult.Rows[studentIdx]["Homebound"].ToString(), sqlresult.Rows[studentIdx]["SpecialEdEvalStatus"].ToString(), Convert.ToInt32(sqlresult.Rows[studentIdx]["SpecialEdInstrSetting"])));

                // ELL yes/no states report LepPart as Y or N; other states report the raw number.
                // The same choice is repeated further down the row.
                if (GalmeNia.Common_thread_safe.IsAnELL_YN_State(specsForThisBldg.lic_State))
                {
                    outw8.Write(string.Format("{0}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["LepPart"]) > 0 ? "Y" : "N"));
                }
                else
                {
                    outw8.Write(string.Format("{0}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["LepPart"])));
                }
                outw8.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["LEP_START_DATE"].ToString()));
                outw8.Write(string.Format("{0}\t{1}\t", sqlresult.Rows[studentIdx]["Gifted"].ToString(), sqlresult.Rows[studentIdx]["Gender"].ToString()));
                outw8.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Race"].ToString()));
                outw8.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["BirthDate"].ToString()));
                outw8.Write(string.Format("{0:000}\t{1:00}\t{2:00}\t{3}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["HomeLanguage"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["PrimaryDisability"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["TransportationCode"]), sqlresult.Rows[studentIdx]["MN_EconomicIndicator"].ToString()));
                outw8.Write(string.Format("{0}\t{1}\t{2}\t{3:0000}\t{4:00}\t", sqlresult.Rows[studentIdx]["MN_MigrantIndicator"].ToString(), sqlresult.Rows[studentIdx]["TitleI"].ToString(), sqlresult.Rows[studentIdx]["Homeless"].ToString(), Convert.ToInt32(sqlresult.Rows[studentIdx]["TransportingDistNum"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["TransportingDistType"])));
                outw8.Write(string.Format("{0}\t{1}\t{2}\t", sqlresult.Rows[studentIdx]["WardOfState"].ToString(), sqlresult.Rows[studentIdx]["MN_IndependentStudy"].ToString(), sqlresult.Rows[studentIdx]["SupplementalEducationServices"].ToString()));

                outw8.Write(string.Format("\t\t{0}\t{1}\t", sqlresult.Rows[studentIdx]["SpecialEdFlag"].ToString(), sqlresult.Rows[studentIdx]["x504Plan"].ToString()));
                outw8.Write(string.Format("\t\tN/A\t\tA\t\t\t\t\t\t\t{0}\t\t", sqlresult.Rows[studentIdx]["Advisor"].ToString()));

                if (GalmeNia.Common_thread_safe.IsAnELL_YN_State(specsForThisBldg.lic_State))
                {
                    outw8.Write(string.Format("{0}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["LepPart"]) > 0 ? "Y" : "N"));
                }
                else
                {
                    outw8.Write(string.Format("\t"));
                }

                outw8.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", sqlresult.Rows[studentIdx]["EthnicityHispanic"].ToString(), sqlresult.Rows[studentIdx]["EthnicityIndian"].ToString(), sqlresult.Rows[studentIdx]["EthnicityAsian"].ToString(), sqlresult.Rows[studentIdx]["EthnicityBlack"].ToString(), sqlresult.Rows[studentIdx]["EthnicityPacificIslander"].ToString(), sqlresult.Rows[studentIdx]["EthnicityWhite"].ToString()));

                outw8.Write(string.Format("{0}\t\r\n", sqlresult.Rows[studentIdx]["FirstUSSchoolEntryDate"].ToString()));
            }

            outw8.Close();
            zip.AddFile(tempFile8).FileName = newFilename8;
            fileEntries.Add(tempFile8, newFilename8);


            //***************************************
            //* FILE #9 - Address_Contact_File.txt
            //***************************************
            string newFilename9 = "Address_Contact_File.txt";
            string tempFile9 = Path.GetTempFileName();

            System.IO.FileStream fss9 = new System.IO.FileStream(tempFile9, System.IO.FileMode.Create);
            StreamWriter outw9 = new StreamWriter(fss9);

            /*

Supplemental Data File 4 Address and Contact Information:
            
Below are the fields and descriptions for the Supplemental Data File 4 Address and Contact Information.

Regarding ZENRETIX Data Fields, by default they are open to use as needed.

Field Name	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
Student_ID	9(7)	Numbers: 2000000 - 9999999	Yes	
ExtractStudentID	9(7)	Numbers: 2000000 - 9999999	Yes	
UniqueID_StateAssigned	X(35)	Numbers: 2000000 - 9999999	Yes	
LocalStudentID	X(35)	Numbers: 2000000 - 9999999	Yes	
SchoolNumber	9(3)	3 digit school code. The site provides the new values if schools are added/removed.	Yes	Students - Building Number
ExtractSchoolYear	9(4)	Four digit grading period code - site provides it.	No	Establishments - School Year
GradePeriodCode	X(35)	Same or less than Extract School Year	Yes	Establishments - School Year
AddressType	X(30)	Valid Code: MN State Defined Address codes: (“AddressTypeCode.txt”. used to track address locations for students and/or staff.)	Yes	Stu Cons - Relationship
County	X(35)	Valid Code: Code - MN State Defined County and City Codes (“CountyCode.txt”.	Yes	SCONS-Name, Address, City, State, Zip
MailingCity	X(30)	Mail service is no longer accepting the two-character alphanumeric county code, instead requiring the city name - state defined list.	Yes	SCONS-Name, Address, City, State, Zip
MailingState		State of extract (MN).		
MailingZip		Five-digit alphanumeric zip code - based on location	Yes	SCONS-Name, Address, City, State, Zip
MailingAddress1		Street/rural route address or post office box address	Yes	SCONS-Name, Address, City, State, Zip
MailingAddress2		Alternate form of address and/or address line two.	Yes	SCONS-Name, Address, City, State, Zip
PhysicalCity		Optional city field filled in if physical address same as mailing.	Yes	SCONS-Name, Address, City, State, Zip
PhysicalState		Optional state field filled in if physical address same as mailing.		
PhysicalZip		Optional field filled in if physical address same as mailing.	Yes	SCONS-Name, Address, City, State, Zip
PhysicalAddress1		Optional street/rural route address filled in if physical address same as mailing.	Yes	SCONS-Name, Address, City, State, Zip
PhysicalAddress2		Optional alternate form of address and/or address line two filled in if physical address same as mailing.	Yes	SCONS-Name, Address, City, State, Zip
ContactType	X(30)	MN State Defined Contact values: Primary, Secondary, or Emergency Contact	Yes	SCONS-Name, Address, City, State, Zip
Relationship	X(30)	MN State Defined Contact values: Student’s Relationship to the Contact	Yes	 Stu Cons - Relationship
FirstName	X(35)	Free Alpha-text, 35 character maximum per line	Yes	SCONS-Name, Address, City, State, Zip
LastName	X(35)	Free Alpha-text, 35 character maximum per line	Yes	SCONS-Name, Address, City, State, Zip
FullName		Free Alpha-text, 35 character maximum per line		
PhoneNumber1	X(10)	Ten-digit numeric phone number for contact. There are up to three phone numbers to utilize fields. Free Alpha-numeric text, 35 character maximum.	Yes	SCONS-Name, Address, City, State, Zip
PhoneType1	X(30)	Phone Type #1 (State Defined. i.e. Home, Work, Mobile/Cell, Other)	No	SCONS-Name, Address, City, State, Zip
PhoneNumber2	X(10)	Ten-digit numeric phone number for contact. There are up to three phone numbers to utilize fields. Free Alpha-numeric text, 35 character maximum.	No	SCONS-Name, Address, City, State, Zip
PhoneType2	X(30)	Phone Type #1 (State Defined. i.e. Home, Work, Mobile/Cell, Other)	No	SCONS-Name, Address, City, State, Zip
PhoneNumber3	X(10)	Ten-digit numeric phone number for contact. There are up to three phone numbers to utilize fields. Free Alpha-numeric text, 35 character maximum.	No	SCONS-Name, Address, City, State, Zip
PhoneType3	X(30)	Phone Type #1 (State Defined. i.e. Home, Work, Mobile/Cell, Other)	No	SCONS-Name, Address, City, State, Zip
Email	X(50)	Free Alpha-text, 30 character maximum	No	SCONS-Email
ContactID	X(30)	Free Alpha-text, 30 character maximum	Yes	SCONS-ContactID

            */

            sqlquery = @"SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, c.firstname AS ContactFirstName, c.lastname AS ContactLastName, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName, scr.FamilyNumber, c.Address, c.Address2, c.City, c.State, c.Zip,  (CASE WHEN scr.Description IS NOT NULL THEN scr.Description ELSE '' END) AS Relation, (CASE WHEN p1.number IS NOT NULL THEN p1.number ELSE '' END) as Phone1, (CASE WHEN pt1.PhoneTypeDescription IS NOT NULL THEN pt1.PhoneTypeDescription ELSE '' END) as Phone1Type , (CASE WHEN p2.number IS NOT NULL THEN p2.number ELSE '' END) as Phone2, (CASE WHEN pt2.PhoneTypeDescription IS NOT NULL THEN pt2.PhoneTypeDescription ELSE '' END) as Phone2Type , (CASE WHEN p3.number IS NOT NULL THEN p3.number ELSE '' END) as Phone3, (CASE WHEN pt3.PhoneTypeDescription IS NOT NULL THEN pt3.PhoneTypeDescription ELSE '' END) as Phone3Type, (CASE WHEN c.email IS NOT NULL THEN c.email ELSE '' END) as Email, c.FamRefNum
                        FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum = scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + lkupStuContactRefTablename + @" scr ON s.sturefnum=scr.sturefnum AND scr.recordtype=1 AND scr.isincludeinmailings=1
                        JOIN " + lkupContactsTablename + @" c ON scr.famrefnum=c.famrefnum
                        LEFT JOIN " + lkupContactsPhonesTablename + @" p1 ON p1.famrefnum=c.famrefnum AND p1.id=(SELECT id FROM " + lkupContactsPhonesTablename + @" WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 0,1)
                        LEFT JOIN " + phoneTypesTablename + @" pt1 ON pt1.PhoneType=p1.Type
                        LEFT JOIN " + lkupContactsPhonesTablename + @" p2 ON p2.famrefnum=c.famrefnum AND p2.id=(SELECT id FROM " + lkupContactsPhonesTablename + @" WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 1,1)
                        LEFT JOIN " + phoneTypesTablename + @" pt2 ON pt2.PhoneType=p2.Type
                        LEFT JOIN " + lkupContactsPhonesTablename + @" p3 ON p3.famrefnum=c.famrefnum AND p3.id=(SELECT id FROM " + lkupContactsPhonesTablename + @" WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 2,1)
                        LEFT JOIN " + phoneTypesTablename + @" pt3 ON pt3.PhoneType=p3.Type
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98
                        GROUP BY s.StuRefNum, c.FamRefNum
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName, scr.FamilyNumber ASC;";

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                string tempPhysicalAddress = sqlresult.Rows[studentIdx]["Address2"].ToString();

                // For these client numbers, a contact with a second address line gets two rows.
                // The first uses Address2 with the contact's names; the second uses Address2 again
                // with the Address column placed in the name fields.
                if (clientNum == 1079 || clientNum == 1332 || clientNum == 388 || clientNum == 2912)
                {
                    if (tempPhysicalAddress.Length > 0)
                    {
                        outw9.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                        outw9.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                        outw9.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                        outw9.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                        outw9.Write(string.Format("\t"));
                        outw9.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                        // The address type becomes "Primary" plus the family number, for example
                        // FamilyNumber 2 gives "Primary2", which must match the AddressTypeCode
                        // values Primary1 to Primary10 written to Lookups.txt.
                        outw9.Write(string.Format("{0}{1}\t", "Primary", Convert.ToInt32(sqlresult.Rows[studentIdx]["FamilyNumber"])));
                        outw9.Write(string.Format("{0}\t\t\t", sqlresult.Rows[studentIdx]["Address2"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{1}\t{2}\t\t\t", sqlresult.Rows[studentIdx]["City"].ToString(), sqlresult.Rows[studentIdx]["State"].ToString(), sqlresult.Rows[studentIdx]["Zip"].ToString()));
                        outw9.Write(string.Format("{0}\t\t\t\t", sqlresult.Rows[studentIdx]["Relation"].ToString()));
                        outw9.Write(string.Format("{0}\t\t{1}\t{2}\t", sqlresult.Rows[studentIdx]["ContactFirstName"].ToString(), sqlresult.Rows[studentIdx]["ContactLastName"].ToString(), sqlresult.Rows[studentIdx]["ContactFullName"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", sqlresult.Rows[studentIdx]["Phone1"].ToString(), sqlresult.Rows[studentIdx]["Phone2"].ToString(), sqlresult.Rows[studentIdx]["Phone3"].ToString()
                            , sqlresult.Rows[studentIdx]["Phone1Type"].ToString(), sqlresult.Rows[studentIdx]["Phone2Type"].ToString(), sqlresult.Rows[studentIdx]["Phone3Type"].ToString()));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Email"].ToString()));
                        outw9.Write(string.Format("{0}\r\n", sqlresult.Rows[studentIdx]["FamRefNum"].ToString()));

                        outw9.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                        outw9.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                        outw9.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                        outw9.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                        outw9.Write(string.Format("\t"));
                        outw9.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                        outw9.Write(string.Format("{0}{1}\t", "Primary", Convert.ToInt32(sqlresult.Rows[studentIdx]["FamilyNumber"])));
                        outw9.Write(string.Format("{0}\t\t\t", sqlresult.Rows[studentIdx]["Address2"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{1}\t{2}\t\t\t", sqlresult.Rows[studentIdx]["City"].ToString(), sqlresult.Rows[studentIdx]["State"].ToString(), sqlresult.Rows[studentIdx]["Zip"].ToString()));
                        outw9.Write(string.Format("{0}\t\t\t\t", sqlresult.Rows[studentIdx]["Relation"].ToString()));
                        outw9.Write(string.Format("{0}\t\t{1}\t{2}\t", sqlresult.Rows[studentIdx]["Address"].ToString(), "", sqlresult.Rows[studentIdx]["Address"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", sqlresult.Rows[studentIdx]["Phone1"].ToString(), sqlresult.Rows[studentIdx]["Phone2"].ToString(), sqlresult.Rows[studentIdx]["Phone3"].ToString()
                            , sqlresult.Rows[studentIdx]["Phone1Type"].ToString(), sqlresult.Rows[studentIdx]["Phone2Type"].ToString(), sqlresult.Rows[studentIdx]["Phone3Type"].ToString()));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Email"].ToString()));
                        outw9.Write(string.Format("{0}\r\n", sqlresult.Rows[studentIdx]["FamRefNum"].ToString()));
                    }
                    else
                    {
                        outw9.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                        outw9.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                        outw9.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                        outw9.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                        outw9.Write(string.Format("\t"));
                        outw9.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                        outw9.Write(string.Format("{0}{1}\t", "Primary", Convert.ToInt32(sqlresult.Rows[studentIdx]["FamilyNumber"])));
                        outw9.Write(string.Format("{0}\t\t\t", sqlresult.Rows[studentIdx]["Address"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{1}\t{2}\t\t\t", sqlresult.Rows[studentIdx]["City"].ToString(), sqlresult.Rows[studentIdx]["State"].ToString(), sqlresult.Rows[studentIdx]["Zip"].ToString()));
                        outw9.Write(string.Format("{0}\t\t\t\t", sqlresult.Rows[studentIdx]["Relation"].ToString()));
                        outw9.Write(string.Format("{0}\t\t{1}\t{2}\t", sqlresult.Rows[studentIdx]["ContactFirstName"].ToString(), sqlresult.Rows[studentIdx]["ContactLastName"].ToString(), sqlresult.Rows[studentIdx]["ContactFullName"].ToString()));
                        outw9.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", sqlresult.Rows[studentIdx]["Phone1"].ToString(), sqlresult.Rows[studentIdx]["Phone2"].ToString(), sqlresult.Rows[studentIdx]["Phone3"].ToString()
                            , sqlresult.Rows[studentIdx]["Phone1Type"].ToString(), sqlresult.Rows[studentIdx]["Phone2Type"].ToString(), sqlresult.Rows[studentIdx]["Phone3Type"].ToString()));
                        outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Email"].ToString()));
                        outw9.Write(string.Format("{0}\r\n", sqlresult.Rows[studentIdx]["FamRefNum"].ToString()));
                    }
                }
                else
                {
                    outw9.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                    outw9.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                    outw9.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                    outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                    outw9.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                    outw9.Write(string.Format("\t"));
                    outw9.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                    outw9.Write(string.Format("{0}{1}\t", "Primary", Convert.ToInt32(sqlresult.Rows[studentIdx]["FamilyNumber"])));
                    outw9.Write(string.Format("{0}\t\t\t", sqlresult.Rows[studentIdx]["Address"].ToString()));
                    outw9.Write(string.Format("{0}\t{1}\t{1}\t{2}\t\t\t", sqlresult.Rows[studentIdx]["City"].ToString(), sqlresult.Rows[studentIdx]["State"].ToString(), sqlresult.Rows[studentIdx]["Zip"].ToString()));
                    outw9.Write(string.Format("{0}\t\t\t\t", sqlresult.Rows[studentIdx]["Relation"].ToString()));
                    outw9.Write(string.Format("{0}\t\t{1}\t{2}\t", sqlresult.Rows[studentIdx]["ContactFirstName"].ToString(), sqlresult.Rows[studentIdx]["ContactLastName"].ToString(), sqlresult.Rows[studentIdx]["ContactFullName"].ToString()));
                    outw9.Write(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", sqlresult.Rows[studentIdx]["Phone1"].ToString(), sqlresult.Rows[studentIdx]["Phone2"].ToString(), sqlresult.Rows[studentIdx]["Phone3"].ToString()
                            , sqlresult.Rows[studentIdx]["Phone1Type"].ToString(), sqlresult.Rows[studentIdx]["Phone2Type"].ToString(), sqlresult.Rows[studentIdx]["Phone3Type"].ToString()));
                    outw9.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Email"].ToString()));
                    outw9.Write(string.Format("{0}\r\n", sqlresult.Rows[studentIdx]["FamRefNum"].ToString()));
                }
            }

            outw9.Close();
            zip.AddFile(tempFile9).FileName = newFilename9;
            fileEntries.Add(tempFile9, newFilename9);

            //***************************************
            //* FILE #10 - Student_Discipline_File.txt
            //***************************************
            string newFilename10 = "Student_Discipline_File.txt";
            string tempFile10 = Path.GetTempFileName();

            System.IO.FileStream fss10 = new System.IO.FileStream(tempFile10, System.IO.FileMode.Create);
            StreamWriter outw10 = new StreamWriter(fss10);

            /*
Supplemental Data File 5 Discipline Information

Below are the fields and descriptions for the optional Supplemental Data File 5 Discipline Information.

Regarding ZENRETIX Data Fields, by default they are open to use as needed.

Field Name	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
Student_ID	9(7)	Numbers: 2000000 - 9999999	Yes	
ExtractStudentID	9(7)	Numbers: 2000000 - 9999999	Yes	
UniqueID_StateAssigned	X(35)	Numbers: 2000000 - 9999999	Yes	
LocalStudentID	X(35)	Numbers: 2000000 - 9999999	Yes	
SchoolNumber	9(3)	3 digit school code. The site provides the new values if schools are added/removed.	Yes	Students - Building Number
ExtractSchoolYear	9(4)	Four digit grading period code - site provides it.	Yes	Establishments - School Year
GradePeriodCode	X(35)	Same or less than Extract School Year	Yes	Establishments - School Year
IncidentNumber	X(16)	Blank – you may use State defined Fields 22-24 (discipline incidents, outcomes, and/or actions) unless you have needed information for this particular district.  If needed, provide unique number	No	(ZENRETIX data)
Committed=Y	X(1)	Blank	No	(ZENRETIX data)
DisciplinaryAction_Outcome *per ZENRETIX visit, they need to get spec for how many entries allowed, 4, support 20, default to 4.	X(30) *For each of 20 occurrences	Blank – you may use this field to send any of the State-defined incident commit reasons, discipline incidents, discipline actions, and outcomes if needed for a specific local discipline issue.	No	Discipline/Decision
DisciplineIncidentCode	X(30)	Valid MN Code. Documentation provided of new codes as they become available. Blank – you may use State defined fields 22-24 (discipline incidents, outcomes, and/or actions) unless you have needed information for this particular district. (Free Text Not Allowed)	Yes	Discipline - IncidentID
*Description_Behavior	X(30)	N/A per ZENRETIX.	No	
IncidentDate	X(8)	Date of Incident: MM/DD/CCYY -OR- CCYYMMDD	Yes	Discipline/Date & Time Stamp
*Description_Dispinition		N/A per ZENRETIX.	No	
*EmergencyFlag=Y		N/A per ZENRETIX.	No	
*Offender_Victim		N/A per ZENRETIX.	No	
ReducedDays		N/A per ZENRETIX.	No	
ResponseActionCode	X(02)	Response Provided to Act of Discipline.	No	(ZENRETIX data)
ResolutionOutcomeCode	X(2)	Result of Disciplinary Act.	No	Consequences, Consequences 2, Decision

            */

            sqlquery = @"SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, d.ViolationCode, d.ConsequenceCode1, DATE_FORMAT(d.DateAndTime,'%m/%d/%Y') AS Date
                        FROM " + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + disciplineTablename + @" d ON s.StuRefNum=d.StuRefNum
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98 AND d.IsFinished = 1
                        ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName, d.DateAndTime ASC;";

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                outw10.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw10.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw10.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                outw10.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                outw10.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                outw10.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                outw10.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                outw10.Write(string.Format("{0}\t", "Incident"));
                outw10.Write(string.Format("\t"));
                outw10.Write(string.Format("\t"));
                outw10.Write(string.Format("{0}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["ViolationCode"])));
                outw10.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Date"].ToString()));
                outw10.Write(string.Format("{0}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["ConsequenceCode1"])));
                outw10.Write(string.Format("\t"));
                outw10.Write(string.Format("\t"));
                outw10.Write(string.Format("\r\n"));
            }

            outw10.Close();
            zip.AddFile(tempFile10).FileName = newFilename10;
            fileEntries.Add(tempFile10, newFilename10);

            //***************************************
            //* FILE #11 - Student_Attendance_File.txt
            //***************************************
            string newFilename11 = "Student_Attendance_File.txt";
            string tempFile11 = Path.GetTempFileName();

            System.IO.FileStream fss11 = new System.IO.FileStream(tempFile11, System.IO.FileMode.Create);
            StreamWriter outw11 = new StreamWriter(fss11);

            /*
Supplemental Data File 6 Attendance Information

Below are the fields and descriptions for the Supplemental Data File 6 Attendance Information.

Regarding ZENRETIX Data Fields, by default they are open to use as needed.

Field Name	Format/Specification	Description	Restricted/Required	ZENRETIX Data Field
DistrictNumber	9(4)	4 digit district identification number.	Yes	Establishments - District Number
DistrictType	9(2)	2 digit district code - website provides values.	Yes	Establishments - District Type
Student_ID	9(7)	Numbers: 2000000 - 9999999	Yes	
ExtractStudentID	9(7)	Numbers: 2000000 - 9999999	Yes	
UniqueID_StateAssigned	X(35)	Numbers: 2000000 - 9999999	Yes	
LocalStudentID	X(35)	Numbers: 2000000 - 9999999	Yes	
SchoolNumber	9(3)	3 digit school code. The site provides the new values if schools are added/removed.	Yes	Students - Building Number
ExtractSchoolYear	9(4)	Four digit grading period code - site provides it.	Yes	Establishments - School Year
GradePeriodCode	X(35)	Same or less than Extract School Year	Yes	Establishments - School Year
AttendanceTimeUnit	X(15)	DEFAULT values: “AbsenceMinutes”, “AttendedMinutes”, “Absence”, “Tardy”, “Maximum Minutes Enrolled”, “Minimum Minutes Enrolled” DEFINED values: All possible values that appear in the AttendanceTimeUnit.txt file	Yes	(ZENRETIX data)
Attendance_Period	9(1)	Period value	No	(ZENRETIX data)
AttendanceCategory	X(10)	Excused, Unexcused	Yes	(ZENRETIX Data)
AttendanceType	X(12)	DEFAULT values: “AbsenceMinutes”, “AttendedMinutes”, “Absence”, “Tardy”, “Maximum Minutes Enrolled”, “Minimum Minutes Enrolled” DEFINED values: All possible values that appear in the AttendanceTimeUnit.txt file	Yes	(ZENRETIX Data)
AttendanceCode	X(10)	DEFAULT values: Blank – you may use the “Attendance_Period” field (not a State defined field when this field is blank.  Or, you may use State defined fields 25-27 unless you have needed information for this for this particular attendance issue. DEFINED values: All values that appear in the AttendedMinutes.txt file	No	Period Attendance/Attendance Codes
AttendanceDate	9(8)	MM/DD/CCYY	Yes	Attendance tab/Date
PeriodCode	9(1)	Period Code 0-9	No	
AttendanceMinutes	9(6)	Minutes attended	No	

            */
            if (specsForThisBldg.lic_PERIOD_ATT)
            {
                sqlquery = "";
                // Builds one SELECT for each period column Per00 to Per09, joined by UNION; the
                // ORDER BY added after the loop then sorts the combined result.
                for (int p = 0; p <= 9; p++)
                {
                    // Codes 1 and 3 are written as excused and 1 and 2 as absences, so 2 is an
                    // unexcused absence, 3 an excused tardy and 4 an unexcused tardy.
                    sqlquery += "SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, s.LastName, s.FirstName, s.MiddleName, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, 'Period' AS AttendanceTimeUnit, (CASE WHEN pa.Per0" + p.ToString() + "AttendCode IN (1,3) THEN 'Excused' ELSE 'Unexcused' END) AS AttendanceCategory, (CASE WHEN pa.Per0" + p.ToString() + "AttendCode IN (1,2) THEN 'Absence' ELSE 'Tardy' END) AS AttendanceType, pa.Per0" + p.ToString() + "Reason AS AttendanceCode, d.DayNumber, DATE_FORMAT(d.DayDate, '%Y%m%d') AS Date, '" + p.ToString() + "' AS PeriodCode FROM " + studentsTablename + @" s
                    JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                    JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                    JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                    JOIN " + periodAttendanceTablename + @" pa ON pa.StuRefNum=s.StuRefNum AND pa.Per0" + p.ToString() + @"AttendCode IN (1,2,3,4)
                    JOIN " + lkupDayNumbersTablename + @" d ON d.DayNumber=pa.DayNum
                    WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98 AND s.IncludeInAttendance=1";
                    // No UNION is added after the last period, so the ORDER BY attaches to the
                    // full union.
                    if (p < 9)
                        sqlquery += " UNION ";
                }
                sqlquery += " ORDER BY DayNumber, PeriodCode, LastName, FirstName, MiddleName;";
            }
            else
            {
                // Without period attendance, each day can give up to two rows, one AM and one PM;
                // AMorPM is selected only so the union can be sorted by it.
                sqlquery = @"SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, s.LastName, s.FirstName, s.MiddleName, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, 'Half Day' AS AttendanceTimeUnit,
            (CASE WHEN a.AMcode=1 THEN 'Excused' WHEN a.AMcode=3 THEN 'Excused' ELSE 'Unexcused' END) AS AttendanceCategory,
            (CASE WHEN a.AMcode=1 THEN 'AM Absence' WHEN a.AMcode=2 THEN 'AM Absence' ELSE 'AM Tardy' END) AS AttendanceType,
            (CASE WHEN a.AMcode=1 THEN 'AM Absence' WHEN a.AMcode=2 THEN 'AM Absence' ELSE 'AM Tardy' END) AS AttendanceCode, d.daynumber, DATE_FORMAT(d.DayDate, '%Y%m%d') AS Date, 'AM' AS AMorPM, '' AS PeriodCode FROM "
                + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + attendanceTablename + @" a ON a.StuRefNum=s.StuRefNum
                        JOIN " + lkupDayNumbersTablename + @" d ON d.DayNumber=a.DayNumber
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98 AND s.IncludeInAttendance=1 AND a.AMcode IN (1,2,3,4)
                        UNION
                        SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, s.LastName, s.FirstName, s.MiddleName, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID, 'Half Day' AS AttendanceTimeUnit,
            (CASE WHEN a.PMcode=1 THEN 'Excused' WHEN a.PMcode=3 THEN 'Excused' ELSE 'Unexcused' END) AS AttendanceCategory,
            (CASE WHEN a.PMcode=1 THEN 'PM Absence' WHEN a.PMcode=2 THEN 'PM Absence' ELSE 'PM Tardy' END) AS AttendanceType,
            (CASE WHEN a.PMcode=1 THEN 'PM Absence' WHEN a.PMcode=2 THEN 'PM Absence' ELSE 'PM Tardy' END) AS AttendanceCode, d.daynumber, DATE_FORMAT(d.DayDate, '%Y%m%d') AS Date, 'PM' AS AMorPM, '' AS PeriodCode FROM "
                + studentsTablename + @" s
                        JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                        JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                        JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                        JOIN " + attendanceTablename + @" a ON a.StuRefNum=s.StuRefNum
                        JOIN " + lkupDayNumbersTablename + @" d ON d.DayNumber=a.DayNumber
                        WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98 AND s.IncludeInAttendance=1 AND a.PMcode IN (1,2,3,4)
                        ORDER BY DayNumber, LastName, FirstName, MiddleName, AMorPM;";
            }

            sqlresult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            for (int studentIdx = 0; studentIdx < sqlresult.Rows.Count; studentIdx++)
            {
                outw11.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw11.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw11.Write(string.Format("{0}\t", Convert.ToInt64(sqlresult.Rows[studentIdx]["StuRefNum"])));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["MARSSID"].ToString()));
                outw11.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresult.Rows[studentIdx]["StudentID"])));
                outw11.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                outw11.Write(string.Format("{0:000}\t", Convert.ToInt32(sqlresult.Rows[studentIdx]["SchoolData_BuildingNumber"])));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["AttendanceTimeUnit"].ToString()));
                outw11.Write(string.Format("\t"));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["AttendanceCategory"].ToString()));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["AttendanceType"].ToString()));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["AttendanceCode"].ToString()));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["Date"].ToString()));
                outw11.Write(string.Format("{0}\t", sqlresult.Rows[studentIdx]["PeriodCode"].ToString()));
                outw11.Write(string.Format("\t"));
                outw11.Write(string.Format("\t"));
                outw11.Write(string.Format("\t"));
                outw11.Write(string.Format("\r\n"));
            }

            outw11.Close();
            zip.AddFile(tempFile11).FileName = newFilename11;
            fileEntries.Add(tempFile11, newFilename11);
            
            //***************************************
            //* FILE #12 - Student_GPA_File.txt
            //***************************************
            string newFilename12 = "Student_GPA_File.txt";
            string tempFile12 = Path.GetTempFileName();

            System.IO.FileStream fss12 = new System.IO.FileStream(tempFile12, System.IO.FileMode.Create);
            StreamWriter outw12 = new StreamWriter(fss12);

            DataTable dt_gradeNames = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradesTablename + ";", myConnection);

            // Account for city wide kids
            sqlquery = @"SELECT sch.BuildingNumber AS SchoolData_BuildingNumber, s.StuRefNum, scro.MarssAlternateID AS MARSSID, s.BuildingNumber AS Stu_BuildingNumber, s.StudentID FROM " + studentsTablename + @" s
                    JOIN " + mn4Table + @" m ON s.StuRefNum=m.StuRefNum AND m.SequenceID=1
                    JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum=scro.StuRefNum
                    JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade=sch.LineNumber
                    WHERE s.DbBuildingNumber=" + specsForThisBldg.lic_Number + @" AND s.IsIncludeInStateReporting=1 AND s.Grade!=98
                    ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, s.MiddleName ASC;";

            sqlresults1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);

            // Term type 7 selects which term codes are counted toward the GPA. The same value is
            // passed to the GPA and credit calculations so all three use the same terms.
            int termTypeMN = 7;
            // GPA
            string subterm_filter_criteria = "AND cs.TermCode IN ("
                + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(termTypeMN)
                + ")";

            for (int studentIdx = 0; studentIdx < sqlresults1.Rows.Count; studentIdx++)
            {
                Int64 studentID = Convert.ToInt64(sqlresults1.Rows[studentIdx]["StudentID"]);

                DataTable studentInfoDt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , s.Grade , IFNULL(sgo.Earned,0) AS PrevCreditEarned , IFNULL(sgo.Attempted,0) AS PrevCreditAttempted , IFNULL(sgo.GradePoints,0) AS PrevGradePoints , IFNULL(sgo.PrevNumRaisedGrades,0) AS PrevNumRaisedGrades FROM " + studentsTablename + " s "
                        + " LEFT JOIN " + gradesOtherTablename + " sgo ON s.StuRefNum = sgo.StuRefNum "
                        + " WHERE s.DbBuildingNumber = " + buildingNumStr + " AND s.StudentID = " + studentID.ToString() + ";", myConnection);

                DataTable sg_dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.GradingScale , cs.SectionID , cs.Period , cs.TermCode , x.TermCodeDesc , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.AutoSequenceID , sg.ExamGrade , SPACE(2) AS ExamGradeName , sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName , sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , sg.Sem1Grade , SPACE(2) AS Sem1GradeName , sg.Sem2Grade , SPACE(2) AS Sem2GradeName , sg.Tri1Grade , SPACE(2) AS Tri1GradeName , sg.Tri2Grade , SPACE(2) AS Tri2GradeName , sg.Tri3Grade , SPACE(2) AS Tri3GradeName , sg.Hex1Grade , SPACE(2) AS Hex1GradeName , sg.Hex2Grade , SPACE(2) AS Hex2GradeName , sg.Hex3Grade , SPACE(2) AS Hex3GradeName , sg.Hex4Grade , SPACE(2) AS Hex4GradeName , sg.Hex5Grade , SPACE(2) AS Hex5GradeName , sg.Hex6Grade , SPACE(2) AS Hex6GradeName , sg.SummerGrade , SPACE(2) AS SummerGradeName , sg.YearGrade , SPACE(2) AS YearGradeName , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride FROM " + studentsTablename + " s JOIN " + studentGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + courseSectionsTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + coursesTablename + " c ON c.CourseNum = cs.CourseNum JOIN " + lkupGradingSchemesTablename + " gs ON gs.GradingSchemeID = c.GradingSchemeID JOIN " + localtablename_terms + " x ON cs.TermCode = x.TermCode "
                        + " WHERE s.DbBuildingNumber = " + buildingNumStr + " AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 AND cs.Period IS NOT NULL AND cs.Period<>255 AND s.StudentID = " + studentID.ToString() + " " + subterm_filter_criteria + ";", myConnection);

                for (int xIdx = 0; xIdx < sg_dt.Rows.Count; xIdx++)
                {
                    // Fills each term's grade-name column by matching the stored grade number to
                    // the grade table's LineNumber; a grade with no match keeps the two-space
                    // placeholder from SPACE(2).
                    for (int xIdx2 = 0; xIdx2 < dt_gradeNames.Rows.Count; xIdx2++)
                    {
                        int gradeLineNumber = Convert.ToInt32(dt_gradeNames.Rows[xIdx2]["LineNumber"]);
                        string gradeName = dt_gradeNames.Rows[xIdx2]["Name"].ToString();
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["ExamGrade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["ExamGradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["YearGrade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["YearGradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Qtr1Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Qtr1GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Qtr2Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Qtr2GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Qtr3Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Qtr3GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Qtr4Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Qtr4GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Sem1Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Sem1GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Sem2Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Sem2GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Tri1Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Tri1GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Tri2Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Tri2GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Tri3Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Tri3GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex1Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex1GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex2Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex2GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex3Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex3GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex4Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex4GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex5Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex5GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["Hex6Grade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["Hex6GradeName"] = gradeName;
                        if (Convert.ToInt32(sg_dt.Rows[xIdx]["SummerGrade"]) == gradeLineNumber)
                            sg_dt.Rows[xIdx]["SummerGradeName"] = gradeName;
                    }
                }

                // studentInfoDt is filtered by building and StudentID, and Rows[0] assumes at
                // least one match; an empty result throws here.
                int grade = Convert.ToInt32(studentInfoDt.Rows[0]["Grade"]);
                int resident_status = Convert.ToInt32(studentInfoDt.Rows[0]["ResidentStatus"]);
                double prevCreditEarned = Convert.ToDouble(studentInfoDt.Rows[0]["PrevCreditEarned"]);
                prevCreditEarned = Math.Round(prevCreditEarned, 3, MidpointRounding.AwayFromZero);
                double prevCreditAttempted = Convert.ToDouble(studentInfoDt.Rows[0]["PrevCreditAttempted"]);
                prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);
                double prevGradePoints = Convert.ToDouble(studentInfoDt.Rows[0]["PrevGradePoints"]);
                prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);
                int numRaisedGrades = Convert.ToInt32(studentInfoDt.Rows[0]["PrevNumRaisedGrades"]);

                // Calculate QPA hrs
                double allCohortCreditAttempted = 0F;
                double allCohortGradePoints = 0F;
                bool has_incomplete = false;

                DataTable stuHistDataTable = new DataTable();

                DorneNia.Grades.CalculateYearCumGPA(true, true, sg_dt, dt_gradeNames,
                    grade, termTypeMN, clientNum, schoolYear_int, resident_status, prevGradePoints,
                    prevCreditAttempted, numRaisedGrades,
                    ref has_incomplete, ref allCohortGradePoints, ref allCohortCreditAttempted, ref stuHistDataTable);

                // CalculateYearCumGPA includes the previous-year totals, so subtracting them
                // leaves the current-year figures. The previous totals are added back below as a
                // separate "Previous Year(s):" row.
                allCohortGradePoints -= prevGradePoints;
                allCohortCreditAttempted -= prevCreditAttempted;

                DataTable sortedDt = stuHistDataTable.Copy();

                DataRow dr = sortedDt.NewRow();
                dr["CourseName"] = "Previous Year(s):";
                dr["EffectiveWeight"] = prevCreditAttempted;
                dr["EffectiveWeightFormatted"] = prevCreditAttempted.ToString("N3");
                dr["GradePoints"] = prevGradePoints;
                dr["GradePointsFormatted"] = prevGradePoints.ToString("N3");
                dr["HasIncomplete"] = false;
                // 9999 marks the synthetic previous-years row so it can be told apart from real
                // course rows.
                dr["CreditsAttempted"] = 9999;
                dr["NotInGPAReason"] = 0;
                sortedDt.Rows.Add(dr);

                double cohortEarningCreds = Grades.CalculateCumCredit(sg_dt, dt_gradeNames, grade, termTypeMN, prevCreditEarned);

                //  should plan with MARSS for scenario where there are more than 2 decimal places in the GPA values
                string cohortGPApointsFormatted = "0.000";

                double totalCredsAtt = 0F;
                double totalGradePts = 0F;
                double cumGradePtAvg = 0F;
                // An empty history table makes Compute return DBNull, so the sums are only taken
                // when rows exist.
                if (sortedDt.Rows.Count > 0)
                {
                    totalCredsAtt = Convert.ToDouble(sortedDt.Compute("Sum(EffectiveWeight)", ""));
                    totalGradePts = Convert.ToDouble(sortedDt.Compute("Sum(GradePoints)", ""));
                }
                // Guards against dividing by zero. A student with no attempted credits is reported
                // as 0.000 whatever the rounding setting.
                if (totalCredsAtt > 0)
                {
                    // The GPA is total grade points divided by total weighted credits; for
                    // example, 14.4 points over 4.000 credits gives 3.6, shown as 3.600 when
                    // gpaRoundingLevel is 3.
                    cumGradePtAvg = (totalGradePts / totalCredsAtt);
                    cumGradePtAvg = Math.Round(cumGradePtAvg, gpaRoundingLevel, System.MidpointRounding.AwayFromZero);
                    cohortGPApointsFormatted = cumGradePtAvg.ToString("N" + gpaRoundingLevel.ToString());
                    totalCredsAtt = Math.Round(totalCredsAtt, 3, MidpointRounding.AwayFromZero);
                }
                else cohortGPApointsFormatted = "0.000";

                outw12.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                outw12.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                outw12.Write(string.Format("{0}\t", Convert.ToInt64(sqlresults1.Rows[studentIdx]["StuRefNum"])));
                outw12.Write(string.Format("{0}\t", sqlresults1.Rows[studentIdx]["MARSSID"].ToString()));
                outw12.Write(string.Format("{0:000}{1}\t", Convert.ToInt32(sqlresults1.Rows[studentIdx]["Stu_BuildingNumber"]), Convert.ToInt32(sqlresults1.Rows[studentIdx]["StudentID"])));
                outw12.Write(string.Format("{0}\t", cohortEarningCreds.ToString("N3")));
                outw12.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                outw12.Write(string.Format("{0}\t", cohortGPApointsFormatted));
                outw12.Write(string.Format("\t"));
                outw12.Write(string.Format("{0}\t", "High School"));
                outw12.Write(string.Format("\r\n"));
            }

            outw12.Close();
            zip.AddFile(tempFile12).FileName = newFilename12;
            fileEntries.Add(tempFile12, newFilename12);

            //***************************************
            //* FILE #13 - Student_Grades_File.txt
            //***************************************
            string newFilename13 = "Student_Grades_File.txt";
            string tempFile13 = Path.GetTempFileName();

            System.IO.FileStream fss13 = new System.IO.FileStream(tempFile13, System.IO.FileMode.Create);
            StreamWriter outw13 = new StreamWriter(fss13);

            /*
                
StudentDataTable               
addRow("DistrictNumber"	,	"9(4)"	,	"4 digit district identification number.")
addRow("DistrictType","	9(2)	","2 digit district code - website provides values.")
addRow("Student_ID"	,	"9(7)	",	"Numbers: 2000000 - 9999999")
addRow("ExtractStudentID	,	"9(7)	",	"Numbers: 2000000 - 9999999")
addRow("UniqueID_StateAssigned"	,	"X(35)	",	"Numbers: 2000000 - 9999999")
addRow("LocalStudentID"	,	"X(35)	",	"Numbers: 2000000 - 9999999")
addRow("SchoolNumber"	,	"9(3)	",	"3 digit school code. The site provides the new values if schools are added/removed.")
addRow("ExtractSchoolYear"	,	"9(4)	",	"Four digit grading period code - site provides it.")
addRow("GradePeriodCode"	,	"X(35)	",	"Same or less than Extract School Year")
addRow("CourseNumber"	,	"X(20)	",	"Local course code - alphanumeric, up to 20 characters.")
addRow("SectionID"	,	"X(20)	",	"Section code - alphanumeric, up to 20 characters.")
addRow("SemesterNumber"	,	"X(1)	",	"First course semester - TermCode from ZENRETIX database minus one value entry")
addRow("MarkingPeriod"	,	"X(2)	",	"State defined; three characters with period indicated and added course number")
addRow("GradeLevel"	,	"X(35)	",	"K, PK, 01, 02 .. 12")
addRow("GradeAwardGiven"	,	"X(2)	",	"State defined, format 000; local or state")
addRow("GradeInGPA"	,	"N(3,1)	",	"Local grade in GPA. Column has format id (N(3,1) with 1 decimal place; e.g. 099)")
addRow("GradeInGPAOverride"	,	"N(3,1)	",	"Blank")
addRow("GradeCategory"	,	"X(20)	",	"Alphanumeric identifier for course type - describes course type (ZENRETIX Data: CourseName)")
addRow("GradeWeight"	,	"N(3,1)	",	"Number, 3 characters with 1 decimal place; e.g. 090	")
addRow("StudentGradingStatus"	,	"X(1) ",	"Y = Earns Credits, I = Incomplete, N = No Credits Earned, N/A =	Not Available")
addRow("Missing"	,	"X(1)",	"Value: Y or N; denotes no grade assigned")
                
            */
            sqlquery = @"SELECT  s.LastName, s.FirstName, s.MiddleName, s.SuffixName, s.Grade as GradeLevel, s.Gender, Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate , s.StuRefNum, scro.MarssAlternateID as MARSSID, s.BuildingNumber AS Stu_BuildingNumber , s.StudentID , sch.BuildingNumber AS SchoolData_BuildingNumber, mgr.marssgradedescription AS MARSS_Grade";
            if (Convert.ToInt32(yearXXYY) >= 2122)
            {
                sqlquery += ", c.UserCourseID AS CourseNum ";
            }
            else
            {
                sqlquery += ", c.CourseNum ";
            }
            // CourseWeight is the course weight divided by the grading-scheme divisor, formatted
            // to three places; for example, a weight of 1 with a divisor of 2 gives 0.500 per
            // graded term.
            sqlquery += @", c.CourseName, c.Weight, c.CourseTermType, c.GradCreditVal, c.GpaVal, cs.SectionID, cs.TermCode, cs.Period, gs.IsSubTerm1Gr, gs.IsSubTerm3Gr, gs.IsTermGrade, gs.IsYearSem1Gr, gs.Divisor ,
                            Format(c.Weight/Divisor,3) As CourseWeight ,
                            sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade
                            FROM " + studentGradesTablename + " sg JOIN " + studentsTablename + @" s ON sg.StuRefNum = s.StuRefNum JOIN " + courseSectionsTablename + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN " + coursesTablename + @" c ON cs.CourseNum = c.CourseNum JOIN " + lkupGradingSchemesTablename + @" gs ON c.GradingSchemeID = gs.GradingSchemeID JOIN " + mn4Table + @" m ON s.StuRefNum = m.StuRefNum AND m.SequenceID = 1 JOIN " + stuRefOtherTablename + @" scro ON s.StuRefNum = scro.StuRefNum JOIN " + lkupMarssGradelevelsTablename + @" mgr ON m.Grade = mgr.MarssGradeType JOIN " + sysInfoSchoolDataTablename + @" sch ON m.Grade = sch.LineNumber
                            WHERE s.DbBuildingNumber = " + buildingNumStr + @" AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) ORDER BY REPLACE(s.LastName, '\'', ''), s.FirstName, cs.TermCode, cs.Period;";

            DataTable dt_stu = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlquery, myConnection);
            DataTable dt_gradeNames2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber, Name as GradeName, IsCredit, IsInGPA FROM " + gradesTablename + ";", myConnection);

            // 35 is the summer term code. It is also the last term code listed in the grades query
            // filter and maps to "Smr" in GetTermType.
            int y_termcode = 35;

            int creditsRoundingLevel = 0;
            int gpaGradeLevel = 0;

            foreach (DataRow dr2 in dt_stu.Rows)
            {
                int[] gradesTerms = new int[6];
                int[] termCodes = new int[6];
                int courseTermType1 = (dr2["CourseTermType"].ToString() == "") ? 0 : Convert.ToInt32(dr2["CourseTermType"]);
                int termNum1 = (dr2["TermCode"].ToString() == "") ? 0 : Convert.ToInt32(dr2["TermCode"]);
                bool bIsYearSem = (dr2["IsYearSem1Gr"].ToString() == "") ? false : Convert.ToBoolean(dr2["IsYearSem1Gr"]);
                bool bIsTerm = (dr2["IsTermGrade"].ToString() == "") ? false : Convert.ToBoolean(dr2["IsTermGrade"]);
                bool bIsSubTerm13 = (dr2["IsSubTerm1Gr"].ToString() == "") ? false : Convert.ToBoolean(dr2["IsSubTerm1Gr"]);
                bool bIsSubTerm31 = (dr2["IsSubTerm3Gr"].ToString() == "") ? false : Convert.ToBoolean(dr2["IsSubTerm3Gr"]);

                int grade = Convert.ToInt16(dr2["GradeLevel"]);
                creditsRoundingLevel = Convert.ToInt16(dr2["GradCreditVal"]);
                gpaGradeLevel = Convert.ToInt16(dr2["GpaVal"]);

                Int64 studentID = Convert.ToInt64(dr2["StudentID"]);
                Int64 myStuRefNum_local = Convert.ToInt64(dr2["StuRefNum"]);
                string studentMARSSID = dr2["MARSSID"].ToString();
                int referenceSchoolNum = Convert.ToInt32(dr2["Stu_BuildingNumber"]);
                int courseNum = Convert.ToInt32(dr2["CourseNum"]);
                int admin_school_num = Convert.ToInt32(dr2["SchoolData_BuildingNumber"]);
                string student_marss_grade = dr2["MARSS_Grade"].ToString();
                string student_course_name = dr2["CourseName"].ToString();

                // get the grade terms for this course
                Grades.GetCumGPACourse(y_termcode, courseTermType1, termNum1, bIsYearSem, bIsTerm, bIsSubTerm13, bIsSubTerm31, ref gradesTerms, ref termCodes);
                // termCodes runs parallel to gradesTerms, so slot g_idx + 1 of both arrays refers
                // to the same grading term.
                for (int g_idx = 0; g_idx < gradesTerms[0]; g_idx++)
                {
                    // gradesTerms[0] holds the count of grade slots filled by GetCumGPACourse, and
                    // slots 1..count hold grade-column codes in the 100-117 range that
                    // GetGradeNumber maps to columns of the row.
                    int grade_ofthis_studentcourse = GetGradeNumber(gradesTerms[g_idx + 1], dr2);
                    // A grade number of 0 means no grade was entered for that term, so no row is
                    // written for it.
                    if (grade_ofthis_studentcourse != 0)
                    {
                        string gradeName = GetGradeName(dt_gradeNames2
                            , grade_ofthis_studentcourse
                            , out var bGradeGetsCredit
                            , out var bGradeInGPA
                            );
                       
                        decimal course_credits = 0M;
                        // A GradCreditVal of 13 means no student grade level qualifies for credit,
                        // so credits stay at 0.000. Otherwise the student's grade must be at least
                        // that level to earn the course weight.
                        if (bGradeGetsCredit && (grade >= creditsRoundingLevel) && (creditsRoundingLevel != 13))
                        {
                            if (creditsRoundingLevel != 13)
                            {
                                course_credits = Convert.ToDecimal(dr2["CourseWeight"]);
                            }
                        }
                        string s_credits = course_credits.ToString("N3");


                        decimal course_points = 0M;
                        // A GpaVal of 13 or 14 excludes the course from GPA points for every grade
                        // level. Otherwise the student's grade must reach GpaVal before the points
                        // are counted.
                        if (bGradeInGPA && (grade >= gpaGradeLevel) && (gpaGradeLevel != 13) && (gpaGradeLevel != 14))
                        {
                            course_points = Convert.ToDecimal(dr2["CourseWeight"]);
                        }
                        string s_points = course_points.ToString("N3");


                        int gradeLinenumber = termCodes[g_idx + 1];
                        string termNumber = GetTermNumber(gradeLinenumber).ToString();
                        string termDescription = GetTermType(gradeLinenumber);


                        outw13.Write(string.Format("{0:0000}\t", Convert.ToInt32(specsForThisBldg.lic_DistNum)));
                        outw13.Write(string.Format("{0:00}\t", Convert.ToInt32(specsForThisBldg.lic_DistType)));
                        outw13.Write(string.Format("{0}\t", myStuRefNum_local));
                        outw13.Write(string.Format("{0}\t", studentMARSSID));
                        outw13.Write(string.Format("{0:000}{1}\t", referenceSchoolNum, studentID));
                        outw13.Write(string.Format("{0:000}-{1}\t", admin_school_num, courseNum));
                        // Combines the term type label, which already has a trailing space, with
                        // the term's ordinal, for example term code 5 becomes "Qtr 2" and 35
                        // becomes "Smr 1".
                        outw13.Write(string.Format("{0}{1}\t", termDescription, termNumber));
                        outw13.Write(string.Format("{0}\t", "N/A"));
                        // Pads single-character grade descriptions to two characters, so "K"
                        // becomes "0K" while "PK" and "12" are unchanged.
                        outw13.Write(string.Format("{0}\t", student_marss_grade.PadLeft(2, '0')));
                        outw13.Write(string.Format("{0}\t", s_credits));
                        outw13.Write(string.Format("{0}\t", s_points));
                        outw13.Write(string.Format("{0}\t", gradeName));
                        outw13.Write(string.Format("{0}\t{1}\t", schoolYear_int, schoolYear_int + 1));
                        outw13.Write(string.Format("{0:000}\t", admin_school_num));
                        outw13.Write(string.Format("{0}\r\n", student_course_name));

                    }
                }
            }

            outw13.Close();
            zip.AddFile(tempFile13).FileName = newFilename13;
            fileEntries.Add(tempFile13, newFilename13);
            //*********************************************************************************
            //* WRITE ZIP FILE
            //*********************************************************************************
            zip.Save(strAttachSAU);
        }

        //****************************************
        //* FTP IF NEEDED
        //***************************************
        if (ftp_creds.isFtpEnabled)
        {
            try
            {
                // Each building's files are uploaded into a folder named by the three-digit
                // building number, for example building 7 goes to "007", and the folder is created
                // when missing.
                string zeddir = bldgNum.ToString().PadLeft(3, '0');

                // A new connection is opened and closed for every file. An exception stops the
                // remaining uploads, is logged, and does not prevent the temp files from being
                // deleted below.
                foreach (KeyValuePair<string, string> entry in fileEntries)
                {
                    if (ftp_creds.protocol.Equals("FTP") || ftp_creds.protocol.Equals("FTPS"))
                    {
                        //***************************************
                        //* FTP to their server
                        //***************************************
                        KellermanSoftware.NetFtpLibrary.FTP ftp1 = new KellermanSoftware.NetFtpLibrary.FTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_old, ExportUtilities_thread_safe.KELLERMAN_FTP_LICENSE);

                        ftp1.HostAddress = ftp_creds.host;
                        ftp1.UserName = ftp_creds.username;
                        ftp1.Password = ftp_creds.password;

                        // A port of 0 keeps the library's default port.
                        if (ftp_creds.port != 0)
                        {
                            ftp1.Port = ftp_creds.port;
                        }

                        // create an ftps connection
                        if (ftp_creds.protocol.Equals("FTPS"))
                            ftp1.EnableSSL = true;
                        ftp1.Connect();

                        if (!ftp1.DirectoryExists(zeddir))
                        {
                            ftp1.CreateDirectory(zeddir);
                        }

                        ftp1.CurrentDirectory = zeddir;

                        // upload the file from temp to inside a folder
                        ftp1.UploadFile(entry.Key, entry.Value);

                        ftp1.Disconnect();
                    }
                    else if (ftp_creds.protocol.Equals("SFTP"))
                    {
                        KellermanSoftware.NetSFtpLibrary.SFTP sftp = new KellermanSoftware.NetSFtpLibrary.SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);

                        sftp.HostAddress = ftp_creds.host;
                        sftp.UserName = ftp_creds.username;
                        sftp.Password = ftp_creds.password;

                        if (ftp_creds.port != 0)
                        {
                            sftp.Port = ftp_creds.port;
                        }

                        sftp.Connect();

                        if (!sftp.DirectoryExists(zeddir))
                        {
                            sftp.CreateDirectory(zeddir);
                        }

                        sftp.CurrentDirectory = zeddir;

                        // upload the file from temp to inside a folder
                        sftp.UploadFile(entry.Key, entry.Value);

                        sftp.Disconnect();
                    }
                }
            }
            catch (Exception oExc)
            {
                sWriteToExceptionLogFile(DateTime.Now.ToString("g") + "An exception occurred during the ftp process. " + oExc.Message, myConnection);
            }
        }
        //****************************************

        //Clean up
        List<string> filelist_to_delete = new List<string>(fileEntries.Keys);

        // Only the temp text files are deleted; the saved zip stays at the returned path.
        foreach (String filetodelete in filelist_to_delete)
        {
            FileInfo myFileInfo = new FileInfo(filetodelete);
            myFileInfo.Delete();
        }

        //return the zip's path
        return strAttachSAU;
    } //CreateExport

    /// <summary>
    /// Maps a term code to its ordinal within its term family: Year 1; Sem 2-3; Qtr 4-7; Tri 8-10;
    /// Hex 11-16; summer 35. Codes not listed return 0.
    /// </summary>
    protected int GetTermNumber(int grading_term)
    {
        int termNum = 0;
        switch (grading_term)
        {
            case 0: termNum = 0; break;
            case 1:
            case 2:
            case 4:
            case 8:
            case 11:
            case 35: termNum = 1; break;

            case 3:
            case 5:
            case 9: 
            case 12: termNum = 2; break;
            case 6:
            case 13:
            case 10: termNum = 3; break;
            case 7: 
            case 14: termNum = 4; break;
            case 15: termNum = 5; break;
            case 16: termNum = 6; break;
        }
        return termNum;
    } //GetTermNumber

    /// <summary>
    /// Returns the term family label with a trailing space so GetTermNumber's result can be
    /// appended directly. Codes not listed return a single space.
    /// </summary>
    protected string GetTermType(int grading_term)
    {
        string termType = "";
        switch (grading_term)
        {
            case 0: 
                termType = " ";  
                break;
            case 1:
                termType = "Year "; 
                break;
            case 2:
            case 3:
                termType = "Sem "; 
                break;
            case 8:
            case 9:
            case 10:
                termType = "Tri "; 
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                termType = "Qtr "; 
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                termType = "Hex "; 
                break;
            case 35:
                termType = "Smr "; 
                break;
            default:
                termType = " ";
                break;
        }
        return termType;
    } //GetTermType

    /// <summary>
    /// The 100-117 codes select the grade column for one term. No case exists for 115, so it falls
    /// into the default and yields 0, the same as "no grade".
    /// </summary>
    protected int GetGradeNumber(int gradeTerms, DataRow r)
    {
        int gradeNumber = 0;
        switch (gradeTerms)
        {
            case 100:
                gradeNumber = Convert.ToInt32(r["Sem1Grade"]);
                break;
            case 101:
                gradeNumber = Convert.ToInt32(r["Sem2Grade"]);
                break;
            case 102:
                gradeNumber = Convert.ToInt32(r["Qtr1Grade"]);
                break;
            case 103:
                gradeNumber = Convert.ToInt32(r["Qtr2Grade"]);
                break;
            case 104:
                gradeNumber = Convert.ToInt32(r["Qtr3Grade"]);
                break;
            case 105:
                gradeNumber = Convert.ToInt32(r["Qtr4Grade"]);
                break;
            case 106:
                gradeNumber = Convert.ToInt32(r["Tri1Grade"]);
                break;
            case 107:
                gradeNumber = Convert.ToInt32(r["Tri2Grade"]);
                break;
            case 108:
                gradeNumber = Convert.ToInt32(r["Tri3Grade"]);
                break;
            case 109:
                gradeNumber = Convert.ToInt32(r["Hex1Grade"]);
                break;
            case 110:
                gradeNumber = Convert.ToInt32(r["Hex2Grade"]);
                break;
            case 111:
                gradeNumber = Convert.ToInt32(r["Hex3Grade"]);
                break;
            case 112:
                gradeNumber = Convert.ToInt32(r["Hex4Grade"]);
                break;
            case 113:
                gradeNumber = Convert.ToInt32(r["Hex5Grade"]);
                break;
            case 114:
                gradeNumber = Convert.ToInt32(r["Hex6Grade"]);
                break;
            case 117:
                gradeNumber = Convert.ToInt32(r["SummerGrade"]);
                break;
            case 116:
                gradeNumber = Convert.ToInt32(r["YearGrade"]);
                break;
            default:
                gradeNumber = 0;
                break;
        }
        return gradeNumber;
    }

    /// <summary>
    /// When gradeNumber is not found in the table, both flags stay false and an empty name is
    /// returned, so the term earns neither credits nor GPA points.
    /// </summary>
    protected string GetGradeName(DataTable dt_gradeNames, int gradeNumber, out bool GradeGetsCredit, out bool GradeInGPA)
    {
        string strRet = "";
        GradeGetsCredit = false;
        GradeInGPA = false;

        // dt_gradeNames must carry the GradeNumber alias given in the dt_gradeNames2 query; the
        // raw LineNumber column would not match this filter.
        DataRow[] dt_gradeName = dt_gradeNames.Select("GradeNumber = " + gradeNumber.ToString());
        if (dt_gradeName.Length != 0)
        {
            strRet = dt_gradeName[0]["GradeName"].ToString();
            GradeGetsCredit = Convert.ToBoolean(dt_gradeName[0]["IsCredit"]);
            GradeInGPA = Convert.ToBoolean(dt_gradeName[0]["IsInGPA"]);
        }
        return strRet;
    }

    //this function gets the result from the matching building number in the array. If no match is found it returns results from the first element
    protected Lic_Specs_thread_safe.SchoolSpecsData GetABuildingSpecsByBldgNum(string bldgNumStr, short numOfZENRETIX_Buildings, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
    {
        // Falls back to index 0 when no licensed building matches, so an unmatched building
        // silently receives the first building's specs, including its district number, state flags
        // and licensed features.
        short zenretixSpecsIdx = 0; //this should be equal to the building num - 1, but we loop thru the specs data to be safe
        for (short sIdx = 0; sIdx < numOfZENRETIX_Buildings; sIdx++)
        {
            // lic_Number is compared as a string, which is why the int overload pads the building
            // number to three digits; an unpadded "7" would never match "007".
            if (theSpecs[sIdx].lic_Number == bldgNumStr)
            {
                zenretixSpecsIdx = sIdx;
                break;
            }
        }

        return theSpecs[zenretixSpecsIdx];
    }

    protected Lic_Specs_thread_safe.SchoolSpecsData GetABuildingSpecsByBldgNum(int bldgNum, short numOfZENRETIX_Buildings, Lic_Specs_thread_safe.SchoolSpecsData[] theSpecs)
    {
        // Pads to three digits so the lookup matches lic_Number as stored, for example 7 becomes
        // "007".
        return (GetABuildingSpecsByBldgNum(bldgNum.ToString().PadLeft(3, '0'), numOfZENRETIX_Buildings, theSpecs));
    }

    public static void sWriteToExceptionLogFile(string message, MySqlConnection myConnection)
    {
        string db_name = myConnection.Database;
        bool NO_ERRORS = true;

        // create the subfolder if needed
        try
        {
            string the_subfolder = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name);
            if (!Directory.Exists(the_subfolder))
            {
                Directory.CreateDirectory(the_subfolder);
            }
        }
        catch (Exception ex)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            NO_ERRORS = false;
        }

        if (NO_ERRORS)
        {
            try
            {
                string path = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + db_name + "/Exception.txt");

                // This text is added only once to the file.
                if (!File.Exists(path))
                {
                    // Create a file to write to.
                    File.Create(path).Close();
                }
                // s_logfile_lock is static, so appends from every instance in the process are
                // serialized.
                lock (s_logfile_lock)
                {
                    using (StreamWriter w = File.AppendText(path))
                    {
                        w.WriteLine(message);
                        w.Flush();
                        w.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
            }
        }
    }
}
