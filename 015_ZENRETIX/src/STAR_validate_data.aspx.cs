/*
 * Checks staff data for the school tables that SqlTableDefinitions names and lists every rule
 * violation on the page. Page_Load runs only on the first request and shows one of two panels,
 * depending on whether the user is logged into a district. The e_Validate handler then makes three
 * passes, each adding rows to one in-memory error table: licensed staff fields, each licensed
 * person's assignments, and nonlicensed staff fields. After the passes it binds that table to a
 * repeater and refreshes its update panel. Every message starts with a section prefix and the
 * person's "Last,First" name, so the list reads grouped by section and then alphabetically.
 */
using TelmeLio;
using Telerik.Web.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.IO;

public partial class STAR_validate_data : System.Web.UI.Page
{
    /// <summary>
    /// Does its work only on the first GET. Postbacks from the validate button skip this, so the
    /// panel choice made here persists through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Page.IsPostBack == false)
        {
            // In a district, the in-district panel is shown and the method returns at once. The
            // privilege call below is therefore reached only on the not-in-district branch.
            if (Lic_Specs.LoggedIntoDistrict()) //Logged into district
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else //Not logged into district
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // Runs only after the not-in-district panel has been made visible. The argument is
            // passed as is.
            CurrentUserSettings.GetCurrentUserPriv(7);
        }
    }

    /// <summary>
    /// Builds a one-column error table from three sequential passes, then shows it. The order of
    /// the passes fixes the order of messages: licensed fields, then licensed assignments, then
    /// nonlicensed fields. No query result is cached, so each click re-reads the current database
    /// contents.
    /// </summary>
    protected void e_Validate(Object sender, EventArgs e)
    {
        // Each row holds one finished message string in the ERRORS column. The repeater is bound
        // to this column at the end.
        DataTable DT_errors = new DataTable();
        DataColumn DC = new DataColumn();

        DC = new DataColumn();
        DC.DataType = System.Type.GetType("System.String");
        DC.ColumnName = "ERRORS";
        DT_errors.Columns.Add(DC);
      

         // Holds the section prefix for the licensed passes. It is reassigned to the nonlicensed
         // prefix before the third pass, so the assignment pass must stay ahead of that
         // reassignment.
         string base_error = "Lic Staff: ";
         string new_error_msg = "";
        

        //This code creates DataTable containing any edits errors
        string staff_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
        // A missing session value converts to 0, which puts a request without a chosen year on the
        // pre-2026 teaching-mode rules further down.
        Int16 selected_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The SQL formats Birthdate as an eight-character year-month-day string and turns NULL
        // into an empty string. This lets the birth date check below rely on string length alone.
        // Rows come back sorted by last name, then first name.
        DataTable lic_staff = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, StaffLastName, StaffFirstName, StaffMiddleName, FileFolderNum, SSN, Gender, (CASE WHEN Birthdate IS NOT NULL THEN CAST(DATE_FORMAT(Birthdate, '%Y%m%d') AS CHAR) ELSE '' END) AS Birthdate, EthnicityNum, NewLicStaffNum, InacTerminateNum, BaseSalaryNum, HighEducLvlNum, WeeksWorkedNum, YrsSuperNum, YrsPrincNum, YrsClassTeacherNum, YrsOtherNum, OutOfDistAssg, FullOrPartTime, ZENRETIXTeacher, ZENRETIXTeacherNum, EthnicityHispanic, EthnicityIndian, EthnicityAsian, EthnicityBlack, EthnicityPacificIslander, EthnicityWhite, UpdateDate  FROM " + staff_tablename + "  ORDER BY StaffLastName, StaffFirstName;");
        
        int i;
        // Each licensed staff row is tested against every field rule independently, so one person
        // can produce several messages. A row with no errors adds nothing.
        for (i = 0; i < lic_staff.Rows.Count; i++)
        {
            string lic_last = lic_staff.Rows[i]["StaffLastName"].ToString();
            string lic_first = lic_staff.Rows[i]["StaffFirstName"].ToString();
            // Builds the identifier shared by every message for this person, for example
            // "Last,First - ", which is then followed by the rule text.
            string lic_staff_id = lic_last + "," + lic_first + " - ";

            string ffn = lic_staff.Rows[i]["FileFolderNum"].ToString();
            // A file folder number is accepted only if it has six or seven characters. "12345"
            // fails and "123456" passes.
            if (ffn.Length < 6 || ffn.Length > 7)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid File Folder #";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            // Only the length of the SSN is checked, not its content, so any nine characters pass.
            if (lic_staff.Rows[i]["SSN"].ToString().Length != 9)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Soc Sec #";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string gender = lic_staff.Rows[i]["Gender"].ToString();
            // Gender must be exactly "M" or "F". Lowercase values and empty values both produce an
            // error.
            if (gender != "M" && gender != "F")
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Gender";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            // A NULL birth date comes back as an empty string of length 0 and is reported here.
            if (lic_staff.Rows[i]["Birthdate"].ToString().Length != 8)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Birth Date";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            // Convert.ToInt32 throws on DBNull or on non-numeric text. Such a value stops the
            // whole handler instead of adding a message. The same applies to every numeric
            // conversion below.
            int ethnic = Convert.ToInt32(lic_staff.Rows[i]["EthnicityNum"]);
            if (ethnic < 1 || ethnic > 5)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Ethnicity Numeric Code";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int new_staff = Convert.ToInt32(lic_staff.Rows[i]["NewLicStaffNum"]);
            // Accepts 0 through 8 but excludes 7. For example, 6 and 8 pass, while 7 and 9 fail.
            if (new_staff < 0 || new_staff > 8 || new_staff == 7)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid New Lic Staff ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string inac_track = lic_staff.Rows[i]["InacTerminateNum"].ToString();
            // Only the listed codes fall through without a message. Any other string, including an
            // empty one, reaches the default branch and is reported.
            switch (inac_track)
            {
                case "0": break; case "21": break; case "22": break; case "23": break; case "24": break; case "25": break; case "26": break; case "28": break; case "29": break; case "30": break; case "46": break; case "47": break; case "49": break; case "50": break; case "51": break; case "52": break; case "54": break; case "57": break; case "59": break; case "60": break;
                default:
                    {
                        DataRow DR = DT_errors.NewRow();
                         new_error_msg = base_error + lic_staff_id + "Invalid Inac/Tran/Ter Code ";
                         DR["ERRORS"] = new_error_msg;
                         DT_errors.Rows.Add(DR);
                        }
                    break;
            }

            int bs = Convert.ToInt32(lic_staff.Rows[i]["BaseSalaryNum"]);
            // The base salary must fit in zero to six digits, from 0 up to 999999.
            if (bs < 0 || bs > 999999)
            {
                DataRow DR = DT_errors.NewRow();
                 new_error_msg = base_error + lic_staff_id + "Invalid Base Salary ";
                 DR["ERRORS"] = new_error_msg;
                 DT_errors.Rows.Add(DR);
            }

            string highest_educ = lic_staff.Rows[i]["HighEducLvlNum"].ToString();
            // Works like the inactive code check: values outside the explicit list, including an
            // empty one, produce an error.
            switch (highest_educ)
            {
                case "1": break; case "2": break; case "3": break; case "4": break; case "5": break; case "6": break; case "7": break; case "8": break; case "9": break; case "10": break; case "11": break; case "12": break; case "13": break; case "14": break; case "98": break; case "99": break;
                default:
                    {
                        DataRow DR = DT_errors.NewRow();
                        new_error_msg = base_error + lic_staff_id + "Invalid Highest Educ Lvl ";
                        DR["ERRORS"] = new_error_msg;
                        DT_errors.Rows.Add(DR);
                    }
                    break;
            }

            int worked = Convert.ToInt32(lic_staff.Rows[i]["WeeksWorkedNum"]);
            // The weeks-worked column is checked against 1 to 265, but the message calls it
            // contract days. A value of 0 is rejected.
            if (worked < 1 || worked > 265)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Contract Days ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int super = Convert.ToInt32(lic_staff.Rows[i]["YrsSuperNum"]);
            // The four years-of-experience columns share the range 0 to 99, and each is checked
            // and reported on its own.
            if (super < 0 || super > 99)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Yrs Exp - Superintendent ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int prin = Convert.ToInt32(lic_staff.Rows[i]["YrsPrincNum"]);
            if (prin < 0 || prin > 99)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Yrs Exp - Principal ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int teacher = Convert.ToInt32(lic_staff.Rows[i]["YrsClassTeacherNum"]);
            if (teacher < 0 || teacher > 99)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Yrs Exp - Teacher ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int other = Convert.ToInt32(lic_staff.Rows[i]["YrsOtherNum"]);
            if (other < 0 || other > 99)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Yrs Exp - Other ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string out_dist = lic_staff.Rows[i]["OutOfDistAssg"].ToString();
            // Only the first character is tested, so "Yes" and "No" both pass. An empty string
            // fails.
            if (!out_dist.StartsWith("Y") && !out_dist.StartsWith("N"))
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Out of Dist Assign";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string full_part = lic_staff.Rows[i]["FullOrPartTime"].ToString();
            // Uses the same first-character test, so values starting with F or P pass.
            if (!full_part.StartsWith("F") && !full_part.StartsWith("P"))
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + "Invalid Full/Part Time";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }
          
            string ethn_hisp = lic_staff.Rows[i]["EthnicityHispanic"].ToString();
            string ethn_ind = lic_staff.Rows[i]["EthnicityIndian"].ToString();
            string ethn_asian = lic_staff.Rows[i]["EthnicityAsian"].ToString();
            string ethn_black = lic_staff.Rows[i]["EthnicityBlack"].ToString();
            string ethn_pac = lic_staff.Rows[i]["EthnicityPacificIslander"].ToString();
            string ethn_white = lic_staff.Rows[i]["EthnicityWhite"].ToString();
            // At least one of the six race flag columns must hold exactly "2". If all six hold
            // other values, including empty ones, one message is added.
            if (ethn_hisp != "2" && ethn_ind != "2" && ethn_asian != "2" && ethn_black != "2" && ethn_pac != "2" && ethn_white != "2")
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + lic_staff_id + " Need to select at least one race. ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }
          

        }

        // These table names are resolved once, outside the loop, and reused in every per-person
        // assignment query.
        string assignment_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Assignments");
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        
        // This second pass walks the same licensed rows again and runs one query per person. The
        // number of queries therefore equals the number of licensed staff.
        for (int i_staff = 0; i_staff < lic_staff.Rows.Count; i_staff++)
        {
            long currAutoSeqID = Convert.ToInt64(lic_staff.Rows[i_staff]["AutoSequenceID"]);


            // The WHERE clause on the joined staff ID keeps only this person's assignments. They
            // are ordered by period, course name and record number, which fixes the assignment
            // numbers shown in messages.
            DataTable assignments = DataAccess.RunSqlQuerywithDataTable("SELECT a.RecordNum, a.ParentStaffRecNum, a.DistOfServNum, a.DistOfServType, GradeLevel, SchoolNumber, a.AssignCode, a.TeachingMode, a.PeriodsPerWeek, a.PeriodLength, a.NumberOfPupils, a.FromCourseNum, a.FromPeriodNum, a.FromSectionID, l.StaffLastName, l.StaffFirstName FROM " + assignment_tablename + " a LEFT JOIN " + staff_tablename + " l ON a.ParentStaffRecNum = l.AutoSequenceID LEFT JOIN " + courses_tablename + " c ON a.FromCourseNum = c.CourseNum WHERE l.AutoSequenceID = " + currAutoSeqID.ToString() + " ORDER BY a.FromPeriodNum, c.CourseName, a.RecordNum;");

            for (int i_assign = 0; i_assign < assignments.Rows.Count; i_assign++)
            {
                string c_staff_last = assignments.Rows[i_assign]["StaffLastName"].ToString();
                string c_staff_first = assignments.Rows[i_assign]["StaffFirstName"].ToString();
                // Numbers the assignments from 1 in query order, so a message reads "Last,First -
                // Assign # 2 - ..." for the second row returned.
                string lic_other = c_staff_last + "," + c_staff_first + " - Assign # " + (i_assign + 1) + " - ";

                int dist_of_service_num = Convert.ToInt32(assignments.Rows[i_assign]["DistOfServNum"]);
                // The district-of-service number must be between 1 and 9999. Zero is rejected.
                if (dist_of_service_num < 1 || dist_of_service_num > 9999)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid Dist of Serv #";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }

                String dist_of_service_type = assignments.Rows[i_assign]["DistOfServType"].ToString();
                // Only the listed service type strings are accepted. The nonlicensed contract type
                // check uses the same set.
                switch (dist_of_service_type)
                {
                    case "1": break; case "3": break; case "6": break; case "7": break; case "50": break; case "51": break; case "52": break; case "53": break; case "61": break; case "62": break; case "70": break; case "83": break;
                    default:
                        {
                            DataRow DR = DT_errors.NewRow();
                            new_error_msg = base_error + lic_other + "Invalid Dist of Serv Type";
                            DR["ERRORS"] = new_error_msg;
                            DT_errors.Rows.Add(DR);
                        }
                        break;
                }

                int harmony = Convert.ToInt32(assignments.Rows[i_assign]["SchoolNumber"]);
                // School number accepts 0 to 999, so a zero school number passes here.
                if (harmony < 0 || harmony > 999)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid School # of Assign";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }

                int assignCode = Convert.ToInt32(assignments.Rows[i_assign]["AssignCode"]);
                // The assignment code must be between 1 and 999999.
                if (assignCode < 1 || assignCode > 999999)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid Assignment Code";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }

                String grade = assignments.Rows[i_assign]["GradeLevel"].ToString();
                // Grade level must match one of the listed strings. An empty or unlisted value is
                // reported.
                switch (grade)
                {
                    case "1": break; case "2": break; case "3": break; case "4": break; case "5": break; case "6": break; case "7": break; case "8": break; case "9": break; case "10": break; case "11": break; case "12": break; case "15": break; case "16": break; case "17": break; case "18": break; case "19": break; case "24": break; case "26": break; case "27": break; case "28": break; case "30": break; case "37": break; case "40": break; case "41": break; case "99": break;
                    default:
                        {
                            DataRow DR = DT_errors.NewRow();
                            new_error_msg = base_error + lic_other + "Invalid Grade Level";
                            DR["ERRORS"] = new_error_msg;
                            DT_errors.Rows.Add(DR);
                        }
                        break;
                }

                String mode_of_teaching = assignments.Rows[i_assign]["TeachingMode"].ToString();
                // An empty teaching mode skips the mode check entirely. A non-empty value is
                // judged only by its first character.
                if (mode_of_teaching.Length > 0)
                {
                    // The allowed first characters depend on the session year. For example, "T" is
                    // valid when the year is below 2026 and reported from 2026 on, while "C" is
                    // the reverse.
                    if (selected_year < 2026)
                    {
                        String mode_one = mode_of_teaching.Substring(0, 1);
                        switch (mode_one)
                        {
                            case " ": break; case "I": break; case "T": break; case "X": break; case "A": break;
                            default:
                                {

                                    DataRow DR = DT_errors.NewRow();
                                    new_error_msg = base_error + lic_other + "Invalid Mode of Teaching";
                                    DR["ERRORS"] = new_error_msg;
                                    DT_errors.Rows.Add(DR);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // This is the list for 2026 and later years. A leading space is valid in
                        // both lists.
                        String mode_one = mode_of_teaching.Substring(0, 1);
                        switch (mode_one)
                        {
                            case " ": break; case "C": break; case "I": break; case "L": break; case "M": break; case "P": break; case "S": break; case "X": break;
                            default:
                                {
                                    DataRow DR = DT_errors.NewRow();
                                    new_error_msg = base_error + lic_other + "Invalid Mode of Teaching";
                                    DR["ERRORS"] = new_error_msg;
                                    DT_errors.Rows.Add(DR);
                                }
                                break;
                        }
                    }
                }

                // Periods per week must be between 1 and 60.
                int pw = Convert.ToInt32(assignments.Rows[i_assign]["PeriodsPerWeek"]);
                if (pw < 1 || pw > 60)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid Periods Per Week";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }

                int period_len = Convert.ToInt32(assignments.Rows[i_assign]["PeriodLength"]);
                // Period length and pupil count both accept 0 to 999, so zero is allowed for each.
                if (period_len < 0 || period_len > 999)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid Length of Period";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }

                int num_pupil = Convert.ToInt32(assignments.Rows[i_assign]["NumberOfPupils"]);
                if (num_pupil < 0 || num_pupil > 999)
                {
                    DataRow DR = DT_errors.NewRow();
                    new_error_msg = base_error + lic_other + "Invalid Number of Pupils";
                    DR["ERRORS"] = new_error_msg;
                    DT_errors.Rows.Add(DR);
                }
            }
        }





        string tablenameNo_suffix = "Staff_Nonlicensed";
        string tablenameMain = SqlTableDefinitions.GetYearAndBuildingNumTablename(tablenameNo_suffix);
        // Uses the same birth date formatting and name ordering as the licensed query. The
        // FullName column is selected but not read below.
        DataTable nonlic_staff = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, StaffLastName, StaffFirstName, StaffMiddleName, SSN, EthnicityNum, Gender, (CASE WHEN Birthdate IS NOT NULL THEN CAST(DATE_FORMAT(Birthdate, '%Y%m%d') AS CHAR) ELSE '' END) AS Birthdate, FullOrPartTime, NewNonLicStaffNum, EmployClassNum, HrsPerWkNum, DistOfContrNum, DistContrTypNum, SchlOfAssignNum, EthnicityHispanic, EthnicityIndian, EthnicityAsian, EthnicityBlack, EthnicityPacificIslander, EthnicityWhite, UpdateDate , CONCAT(StaffLastName, ', ', StaffFirstName) AS FullName  FROM " + tablenameMain + "  ORDER BY StaffLastName, StaffFirstName;");

        // From here on, every message carries the nonlicensed prefix.
        base_error = "NonLic Staff: ";
        for (i = 0; i < nonlic_staff.Rows.Count; i++)
        {
            string other_last = nonlic_staff.Rows[i]["StaffLastName"].ToString();
            string other_first = nonlic_staff.Rows[i]["StaffFirstName"].ToString();
            // Builds the same "Last,First - " identifier used in the licensed pass, without an
            // assignment number.
            string nonlic_dist = other_last + "," + other_first + " - ";

            // The district of contract number uses the same 1 to 9999 range as the licensed
            // district of service.
            int dist_of_contract = Convert.ToInt32(nonlic_staff.Rows[i]["DistOfContrNum"]);
            if (dist_of_contract < 1 || dist_of_contract > 9999)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Dist of Contract";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            String dist_cont_type = nonlic_staff.Rows[i]["DistContrTypNum"].ToString();
            // Accepts the same set of type strings as the licensed district of service type.
            switch (dist_cont_type)
            {
                case "1": break; case "3": break; case "6": break; case "7": break; case "50": break; case "51": break; case "52": break; case "53": break; case "61": break; case "62": break; case "70": break; case "83": break;
                default:
                    {
                        DataRow DR = DT_errors.NewRow();
                        new_error_msg = base_error + nonlic_dist + "Invalid Dist of Contract Type";
                        DR["ERRORS"] = new_error_msg;
                        DT_errors.Rows.Add(DR);
                    }
                    break;
            }

            int harmony = Convert.ToInt32(nonlic_staff.Rows[i]["SchlOfAssignNum"]);
            if (harmony < 0 || harmony > 999)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid School # of Assign";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            // The SSN, gender, birth date and ethnicity checks repeat the licensed rules exactly.
            if (nonlic_staff.Rows[i]["SSN"].ToString().Length != 9)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Soc Sec #";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string gender = nonlic_staff.Rows[i]["Gender"].ToString();
            if (gender != "M" && gender != "F")
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Gender";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            if (nonlic_staff.Rows[i]["Birthdate"].ToString().Length != 8)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Birth Date";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int ethnic = Convert.ToInt32(nonlic_staff.Rows[i]["EthnicityNum"]);
            if (ethnic < 1 || ethnic > 5)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Ethnicity Numeric Code";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string new_staff = nonlic_staff.Rows[i]["NewNonLicStaffNum"].ToString();
            // Only the exact strings "0" and "20" are accepted. For example, "00" and "2" both
            // fail.
            if (new_staff != "0" && new_staff != "20")
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid New Nonlic Staff";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string full_part = nonlic_staff.Rows[i]["FullOrPartTime"].ToString();
            if (!full_part.StartsWith("F") && !full_part.StartsWith("P"))
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Full/Part Time";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            int worked = Convert.ToInt32(nonlic_staff.Rows[i]["HrsPerWkNum"]);
            // Hours per week must be between 1 and 50, so 0 fails.
            if (worked < 1 || worked > 50)
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + "Invalid Hrs Worked Per Week";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

            string ethn_hisp = nonlic_staff.Rows[i]["EthnicityHispanic"].ToString();
            string ethn_ind = nonlic_staff.Rows[i]["EthnicityIndian"].ToString();
            string ethn_asian = nonlic_staff.Rows[i]["EthnicityAsian"].ToString();
            string ethn_black = nonlic_staff.Rows[i]["EthnicityBlack"].ToString();
            string ethn_pac = nonlic_staff.Rows[i]["EthnicityPacificIslander"].ToString();
            string ethn_white = nonlic_staff.Rows[i]["EthnicityWhite"].ToString();
            // Repeats the licensed rule: at least one race flag column must equal "2".
            if (ethn_hisp != "2" && ethn_ind != "2" && ethn_asian != "2" && ethn_black != "2" && ethn_pac != "2" && ethn_white != "2")
            {
                DataRow DR = DT_errors.NewRow();
                new_error_msg = base_error + nonlic_dist + " Need to select at least one race. ";
                DR["ERRORS"] = new_error_msg;
                DT_errors.Rows.Add(DR);
            }

        }

        // The results panel is made visible and printing is enabled only when at least one error
        // exists. With no errors, neither is changed here.
        if (DT_errors.Rows.Count > 0)
        {
            pnl_student.Visible = true;
            bn_print.Enabled = true;
        }
      
        // The repeater is bound even when the table is empty, which clears any rows from an
        // earlier run.
        rpt_student.DataSource = DT_errors;
        rpt_student.DataBind();
        // Tells the update panel to re-render, so the newly bound repeater reaches the browser
        // during the partial postback.
        update_panel_student.Update();
    }

       
}
