using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class moveup_selfserve : System.Web.UI.Page
{
    // Is this password right: the ZENRETIX password (date hash, upper case too, checked
    // against every building) or the admin password, or the password of a user record.
    protected bool PasswordMatches(int userID, string password)
    {
        // An empty password is refused before any lookup, so it never matches an empty stored
        // value.
        if (string.IsNullOrEmpty(password))
        {
            return false;
        }
        // -1 asks for the district-wide passwords; any other value below 1 is refused below.
        if (userID == -1)
        {
            // A missing session value converts to 0, so no building hash is tried.
            int numberOfBuildings = System.Convert.ToInt32(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            for (int i = 0; i < numberOfBuildings; i++)
            {
                string licClientNum = Lic_Specs.GetABuildingSpecsByIndex(i).lic_ClientNum;
                string zenretixHash = LoginSecurity.Security.DateHash("JMCADMIN", licClientNum);
                // A hash that matches any building's client number is enough. The typed text and
                // its upper-case form are both tried, so a password typed in lower case still
                // matches.
                if (password.Equals(zenretixHash) || password.ToUpper().Equals(zenretixHash))
                {
                    return true;
                }
            }
            // the admin password kept for this school year
            string currentSqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            string adminTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentSqlYear, 0);
            System.Data.DataTable adminTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AdminPassword FROM " + adminTablename + ";");
            // No admin row, or an empty stored password, refuses rather than comparing against
            // nothing.
            if (adminTable.Rows.Count == 0)
            {
                return false;
            }
            string adminPassword = adminTable.Rows[0]["AdminPassword"].ToString();
            if (adminPassword.Length == 0)
            {
                return false;
            }
            // The hash bytes are read as ASCII text and compared with the stored text.
            string storedHash = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword("JMCADMIN", password));
            string upperStoredHash = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword("JMCADMIN", password.ToUpper()));
            return storedHash.Equals(adminPassword) || upperStoredHash.Equals(adminPassword);
        }
        if (userID <= 0)
        {
            return false;
        }
        System.Data.DataTable tb = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Username, password FROM " + "privs" + " WHERE RecordNum = " + userID.ToString() + ";");
        if (tb.Rows.Count == 0)
        {
            return false;
        }
        // The user name, in upper case, is the first hash input, so the same password gives a
        // different hash for each user.
        string userName = tb.Rows[0]["Username"].ToString().ToUpper();
        string userPassword = tb.Rows[0]["password"].ToString();
        // A user with no name or no stored password can't sign in.
        if (userName.Length == 0 || userPassword.Length == 0)
        {
            return false;
        }
        string userHash = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(userName, password));
        string upperUserHash = Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(userName, password.ToUpper()));
        return userHash.Equals(userPassword) || upperUserHash.Equals(userPassword);
    }

    // Does the site monitor allow the self-serve move up to next year?
    protected bool SiteMonitorSaysOpen(out string reason)
    {
        try
        {
            return ZENRETIXSiteMonitor.SiteMonitor.MoveUpSelfServeAllowed(NextYearXXYY(), out reason);
        }
        catch (Exception ex)
        {
            // no answer from the site monitor counts as not allowed
            reason = "not_heard";
            // The out value has to be set before returning; "not_heard" marks that the site
            // monitor gave no answer.
            return false;
        }
    }

    // Is next year past the newest year these pages are set up for (2027)?
    protected bool NextYearNotOpenYet()
    {
        // For example, a next year starting in 2028 isn't open yet.
        return NextYearAsOfFall() > 2027;
    }

    // Does the "Move up" menu item show: asks the site monitor about the year after
    // the school specs year.
    public static bool MenuShows()
    {
        try
        {
            // With a school specs year of 2024 this asks about "2526". Any error hides the menu
            // item.
            int nextStartYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            string reason;
            return ZENRETIXSiteMonitor.SiteMonitor.MoveUpSelfServeAllowed(
                string.Format("{0:00}{1:00}", nextStartYear % 100, (nextStartYear + 1) % 100), out reason);
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    // Next year's school year as 24-25
    protected string NextYearText()
    {
        // A school specs year of 2024 gives "25-26".
        int nextStartYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        return string.Format("{0:00}-{1:00}", nextStartYear % 100, (nextStartYear + 1) % 100);
    }

    // a text that changes whenever the grid's choices or today's plan change
    protected string GridSignature()
    {
        System.Data.DataTable dt = (System.Data.DataTable) Session["MoveUp_UI"];
        StringBuilder signature = new StringBuilder();
        foreach (System.Data.DataRow row in dt.Rows)
        {
            // Rows are written in grid order, so the same choices in a different order give a
            // different text.
            signature.Append(row["MoveUp"] + "|" + row["ToBuildingNum"] + "|" + row["ToGrade"] + ";");
        }
        StagePlan plan = PlanForToday();
        signature.Append("today:" + NumbersText(plan.Buildings) + ";moved:" + NumbersText(plan.MovedBefore) + ";");
        return signature.ToString();
    }

    // How many students are in a building and grade. Preschool is told apart by State
    // Aid categories 41 to 45; kindergarten by its kindergarten group.
    protected int CountStudentsForRow(int fromBldgNum, string fromGrade)
    {
        // everyone in the building and grade
        return CountStudentsForRow(fromBldgNum, fromGrade, false);
    }

    // the same count; onlyNew leaves out students already in next year's students table
    protected int CountStudentsForRow(int fromBldgNum, string fromGrade, bool onlyNew)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string marssTable = SqlTableDefinitions.GetAYearTablename("Marss");
        // The state reporting value is read from the license record at index 1.
        bool stateRpting = Lic_Specs.GetABuildingSpecsByIndex(1).lic_StateRpting == 1;
        // Both ref values start here; whatever the parse leaves in them goes into the WHERE.
        int gradeNum = 100, kinderGroup = 0;
        GetGradeAndGroupFromGradeString(fromGrade, ref gradeNum, ref kinderGroup);
        string gradeWhere = " AND Grade=" + gradeNum;
        if (fromGrade == "PS")
        {
            // Categories are compared as text.
            gradeWhere += " AND StuRefNum IN (SELECT StuRefNum FROM " + marssTable + " WHERE StateAidCategory>='41' AND StateAidCategory<='45')";
            // but not those with a grade 0 to 6 record outside those categories
            gradeWhere += " AND StuRefNum NOT IN (SELECT StuRefNum FROM " + marssTable + " WHERE Grade IN ('0','1','2','3','4','5','6') AND (StateAidCategory<'41' OR StateAidCategory>'45'))";
        }
        else if (gradeNum == 0)
        {
            gradeWhere += " AND KindergartenGroup=" + kinderGroup;
            if (stateRpting)
            {
                // Under state reporting 1 this is the reverse of the preschool filter, so a grade
                // 0 student is counted as preschool or as kindergarten, not both.
                gradeWhere += " AND (StuRefNum NOT IN (SELECT StuRefNum FROM " + marssTable + " WHERE StateAidCategory>='41' AND StateAidCategory<='45') OR StuRefNum IN (SELECT StuRefNum FROM " + marssTable + " WHERE Grade IN ('0','1','2','3','4','5','6') AND (StateAidCategory<'41' OR StateAidCategory>'45')))";
            }
        }
        // leave out students already in next year's table
        string nextYearStudentsTable = SqlTableDefinitions.GetANextYearTablename("Students");
        // With no next year's students table, onlyNew counts everyone in the building and grade.
        if (onlyNew && SqlGenericFunctions.TableExists("", nextYearStudentsTable))
        {
            // The alias stu comes from the query below; everything added to gradeWhere runs
            // against that alias.
            gradeWhere += " AND stu.StuRefNum NOT IN (SELECT ny.StuRefNum FROM " + nextYearStudentsTable + " ny)";
        }
        System.Data.DataTable tb = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT stu.StuRefNum FROM " + studentsTable + " stu " +
            "WHERE stu.DbBuildingNumber=" + fromBldgNum + gradeWhere + ";");
        int count = tb.Rows.Count;
        // in Wisconsin, students who exited with exit codes 6 to 8 or 13 aren't counted
        if (Lic_Specs.GetABuildingSpecsByIndex(1).lic_StateRpting == 4 && fromGrade != "Adult")
        {
            string ehTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                int exitCode = GetExitCode(tb.Rows[i]["StuRefNum"].ToString(), ehTable);
                if ((exitCode >= 6 && exitCode <= 8) ||
                    exitCode == 13)
                {
                    // One student is taken off for each exit code 6, 7, 8 or 13.
                    count--;
                }
            }
        }
        return count;
    }

    // the preschool and kindergarten group grades
    protected static bool IsGroupGrade(string gradeLabel)
    {
        return gradeLabel == "EC" || gradeLabel == "KC" ||
            gradeLabel == "HK" || gradeLabel == "KA" ||
            gradeLabel == "KB" || gradeLabel == "KD" ||
            gradeLabel == "PS";
    }

// which modules a license record has turned on (keys from ModuleChoices)
protected static bool HasModule(Lic_Specs_thread_safe.SchoolSpecsData specs, string key)
{
    switch (key)
    {
        case "PERIOD_ATT": return specs.lic_PERIOD_ATT;
        case "Health": return specs.lic_Health;
        case "Discipline": return specs.lic_Discipline;
        case "Lunch": return specs.lic_Lunch;
        case "StdsAndBenchmarks": return specs.lic_StdsAndBenchmarks;
        case "TeacherConferenceScheduler": return specs.lic_TeacherConferenceScheduler;
        case "CommunityMessenger": return specs.lic_CommunityMessenger;
        case "TuitionFees": return specs.lic_TuitionFees;
        case "Activities": return specs.lic_Activities;
        case "GeneralStore": return specs.lic_GeneralStore;
    }
    // An unknown key reads as already on, so it is never turned on and never fails the check after
    // saving.
    return true;
}

// turn a license record's module on
protected static void TurnOnModule(ref Lic_Specs_thread_safe.SchoolSpecsData specs, string key)
{
    switch (key)
    {
        // The caller passes specs[i] by ref, so the change is made on the array element itself.
        case "PERIOD_ATT": specs.lic_PERIOD_ATT = true; break;
        case "Health": specs.lic_Health = true; break;
        case "Discipline": specs.lic_Discipline = true; break;
        case "Lunch": specs.lic_Lunch = true; break;
        case "StdsAndBenchmarks": specs.lic_StdsAndBenchmarks = true; break;
        case "TeacherConferenceScheduler": specs.lic_TeacherConferenceScheduler = true; break;
        case "CommunityMessenger": specs.lic_CommunityMessenger = true; break;
        case "TuitionFees": specs.lic_TuitionFees = true; break;
        case "Activities": specs.lic_Activities = true; break;
        case "GeneralStore": specs.lic_GeneralStore = true; break;
    }
}

// the module's name, as the page asks
protected static string ModuleName(string key)
{
    foreach (ModuleChoice choice in ModuleChoices)
    {
        if (choice.Key == key)
        {
            return choice.Name;
        }
    }
    // An unknown key is shown as the key itself.
    return key;
}

// The modules in use: key "NNN|moduleKey" for a building, "000|moduleKey" for the
// district. Tuition and fees from the fee tables, activities from the activity tables.
protected System.Collections.Generic.HashSet<string> ReadModulesInUse()
{
    System.Collections.Generic.HashSet<string> inUse = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
    string thisYear = Session["currentSQLYear"].ToString();
    string lastYear = Session["lastSQLYear"].ToString();
    int thisYearStart = ThisYearAsOfFall();
    // the tables this needs that are actually there, in one query
    System.Collections.Generic.HashSet<string> existing = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
    foreach (System.Data.DataRow tbRow in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT table_name AS t FROM information_schema.tables WHERE table_schema = DATABASE() AND (table_name IN ('" + thisYear + "_studentfeetransactions', '" + thisYear + "_contactfeetransactions', '" + thisYear + "_fees', '" + thisYear + "_students', '" + lastYear + "_studentfeetransactions', '" + lastYear + "_contactfeetransactions', '" + lastYear + "_students') OR table_name REGEXP '^[0-9]{3}_activities_student$' OR table_name REGEXP '^[0-9]{3}_activities_yearspecificdefs$' OR table_name REGEXP '^[0-9]{3}_" + thisYear + "_coursefees$');").Rows)
    {
        // Names are stored in lower case; the set also compares without regard to case.
        existing.Add(tbRow["t"].ToString().ToLower());
    }
    const string liveBillingWhere = "IFNULL(IsBeenDeleted,0) = 0";
    // Like live rows, but a row with TransactionType 0 and FeeStatus 'I' doesn't count.
    const string nonCurrentWhere = liveBillingWhere + " AND NOT (TransactionType = 0 AND IFNULL(FeeStatus,'') = 'I')";
    List<string> checks = new List<string>();
    // this year's fee transactions: any live row
    foreach (string table in new string[] { thisYear + "_studentfeetransactions", thisYear + "_contactfeetransactions" })
    {
        if (existing.Contains(table))
        {
            checks.Add("SELECT 'TF' AS l, '000' AS b, EXISTS(SELECT 1 FROM " + table + " WHERE " + liveBillingWhere + ") AS v");
        }
    }
    // last year's fee transactions, leaving out the current rows
    foreach (string table in new string[] { lastYear + "_studentfeetransactions", lastYear + "_contactfeetransactions" })
    {
        if (existing.Contains(table))
        {
            checks.Add("SELECT 'TF', '000', EXISTS(SELECT 1 FROM " + table + " WHERE " + nonCurrentWhere + ")");
        }
    }
    // this year's fee definitions
    if (existing.Contains(thisYear + "_fees"))
    {
        checks.Add("SELECT 'TF', '000', EXISTS(SELECT 1 FROM " + thisYear + "_fees)");
    }
    // per building: students with fee transactions this year or last year
    foreach (string year in new string[] { thisYear, lastYear })
    {
        string studentBillingTable = year + "_studentfeetransactions";
        string studentsTableForYear = year + "_students";
        if (existing.Contains(studentBillingTable) && existing.Contains(studentsTableForYear))
        {
            // The building number is padded to three digits to match the "NNN" prefix keys;
            // building 7 gives "007". GROUP BY gives one row per building that has live rows, and
            // none for the others.
            checks.Add("SELECT 'TF', LPAD(s.DbBuildingNumber, 3, '0'), 1 FROM " + studentBillingTable + " t JOIN " + studentsTableForYear + " s ON s.StuRefNum = t.StuRefNum WHERE IFNULL(t.IsBeenDeleted,0) = 0 AND NOT (t.TransactionType = 0 AND IFNULL(t.FeeStatus,'') = 'I') GROUP BY s.DbBuildingNumber");
        }
    }
    // Every table found is matched against each pattern; the course fees pattern only takes this
    // year's tables.
    foreach (string courseTable in existing)
    {
        // a building's course fees
        System.Text.RegularExpressions.Match coursesMatch = System.Text.RegularExpressions.Regex.Match(courseTable, "^([0-9]{3})_" + thisYear + "_coursefees$");
        if (coursesMatch.Success)
        {
            checks.Add("SELECT 'TF', '" + coursesMatch.Groups[1].Value + "', EXISTS(SELECT 1 FROM " + courseTable + ")");
        }
        // a building's activity students for this year or last year
        System.Text.RegularExpressions.Match usedMatch = System.Text.RegularExpressions.Regex.Match(courseTable, "^([0-9]{3})_activities_student$");
        if (usedMatch.Success)
        {
            // Activity students count for this year's start and the one before, for example 2024
            // and 2023.
            checks.Add("SELECT 'ACT', '" + usedMatch.Groups[1].Value + "', EXISTS(SELECT 1 FROM " + courseTable + " WHERE Year IN (" + thisYearStart.ToString() + ", " + (thisYearStart - 1).ToString() + "))");
        }
        // a building's activity definitions for this year
        usedMatch = System.Text.RegularExpressions.Regex.Match(courseTable, "^([0-9]{3})_activities_yearspecificdefs$");
        if (usedMatch.Success)
        {
            checks.Add("SELECT 'ACTDEF', '" + usedMatch.Groups[1].Value + "', EXISTS(SELECT 1 FROM " + courseTable + " WHERE SchoolYear = " + thisYearStart.ToString() + ")");
        }
    }
    // With no table to check, no query is run and nothing is in use.
    if (checks.Count == 0)
    {
        return inUse;
    }
    // MySQL names a union's columns after its first SELECT; each row is read by l, b and v, and v
    // is 0 or 1.
    foreach (System.Data.DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(string.Join(" UNION ALL ", checks) + ";").Rows)
    {
        if (System.Convert.ToInt32(row["v"]) == 0)
        {
            continue;
        }
        string label = row["l"].ToString();
        string building = row["b"].ToString();
        if (label == "TF")
        {
            // Any fee row marks both the district and the row's building; a district row adds
            // "000" twice, which the set keeps once.
            inUse.Add("000" + "|" + "TuitionFees");
            inUse.Add(building + "|" + "TuitionFees");
        }
        else
        {
            // Any activity row marks the district; an activity definitions row marks the building
            // only when that building also has an activity students table.
            inUse.Add("000" + "|" + "Activities");
            // the building's own, when it has activity students
            if (label == "ACT" || existing.Contains(building + "_activities_student")) { inUse.Add(building + "|" + "Activities"); }
        }
    }
    return inUse;
}

    // the modules in use, computed once when first needed
    protected System.Collections.Generic.HashSet<string> ModulesInUse()
    {
        // Worked out once per page instance; on an error it is logged and the page goes on as if
        // nothing is in use.
        if (this.modulesInUse == null)
        {
            try
            {
                this.modulesInUse = ReadModulesInUse();
            }
            catch (Exception ex)
            {
                // log it and go on as if no module is in use
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Move up (self-serve) could not check which modules are in use: " + ex.Message);
                this.modulesInUse = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }
        }
        return this.modulesInUse;
    }

    // next year's license records by building number, read once
    protected System.Collections.Generic.Dictionary<string, Lic_Specs_thread_safe.SchoolSpecsData> NextYearLicense()
    {
        if (this.nextYearLicense == null)
        {
            this.nextYearLicense = new System.Collections.Generic.Dictionary<string, Lic_Specs_thread_safe.SchoolSpecsData>();
            // With no next year's Nugget table the dictionary stays empty.
            if (SqlGenericFunctions.TableExists(SqlTableDefinitions.GetANextYearTablename("Nugget")))
            {
                short numBuildings;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs = Lic_Specs.GetNuggetSpecs(NextYearXXYY(), out numBuildings);
                for (int i = 0; i < numBuildings; i++)
                {
                    // When a building number appears twice, the first record is kept.
                    if (!this.nextYearLicense.ContainsKey(specs[i].lic_Number))
                    {
                        this.nextYearLicense[specs[i].lic_Number] = specs[i];
                    }
                }
            }
        }
        return this.nextYearLicense;
    }

    // Turns on next year's modules: tuition and fees or activities where they are in
    // use this year, and the modules asked for per building. The license is saved and
    // checked; if that fails, it is put back as it was.
    protected void TurnOnNextYearModules(List<VellaRio.MoveUpModuleRequest> moduleRequests)
    {
        string nuggetTable = SqlTableDefinitions.GetANextYearTablename("Nugget");
        short numBuildings;
        Lic_Specs_thread_safe.SchoolSpecsData[] specs = Lic_Specs.GetNuggetSpecs(NextYearXXYY(), out numBuildings);
        // Read again instead of using the cached set, so an error here stops the turn-on rather
        // than passing for "no module in use".
        System.Collections.Generic.HashSet<string> moduleInUse = ReadModulesInUse();
        List<string> turnedOn = new List<string>();
        List<string> inUseTurnedOn = new List<string>();
        List<string> addedTurnedOn = new List<string>();
        // modules in use this year that aren't on yet
        for (int i = 0; i < numBuildings; i++)
        {
            foreach (string key in new string[] { "TuitionFees", "Activities" })
            {
                // This only matches when lic_Number is written like the three-digit building keys.
                if (moduleInUse.Contains(specs[i].lic_Number + "|" + key) && !HasModule(specs[i], key))
                {
                    TurnOnModule(ref specs[i], key);
                    // The array index is recorded, not the building number, so the check after
                    // saving reads the same position in the license read back.
                    turnedOn.Add(i + "|" + key);
                    inUseTurnedOn.Add(specs[i].lic_Number + " " + ModuleName(key));
                }
            }
        }
        // the modules asked for
        foreach (VellaRio.MoveUpModuleRequest module in moduleRequests)
        {
            bool included = false;
            for (int i = 0; i < numBuildings; i++)
            {
                // Every license record with this number is changed, not just the first.
                if (specs[i].lic_Number != module.Number)
                {
                    continue;
                }
                included = true;
                foreach (VellaRio.MoveUpModule flag in module.Modules)
                {
                    if (HasModule(specs[i], flag.Key))
                    {
                        continue;
                    }
                    TurnOnModule(ref specs[i], flag.Key);
                    turnedOn.Add(i + "|" + flag.Key);
                    addedTurnedOn.Add(specs[i].lic_Number + " " + flag.Name);
                }
            }
            if (!included)
            {
                // A building missing from next year's license is logged and skipped, not an error.
                WriteRunLog("MODULES NOT TURNED ON", module.Number + " isn't in next year's license: " + ModuleNamesText(module));
            }
        }
        // With nothing to turn on, the license is not read or written.
        if (turnedOn.Count == 0)
        {
            return;
        }
        // keep the license as it is, so it can be put back
        System.Data.DataTable raw = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + "LicenseData" + " FROM " + nuggetTable + ";");
        // Anything but exactly one row throws before anything is written, so the license is never
        // changed.
        if (raw.Rows.Count != 1)
        {
            throw new System.ApplicationException(nuggetTable + " has " + raw.Rows.Count + " rows; expected 1. No module was turned on.");
        }
        // The bytes as read, written back as they are if saving or checking fails.
        byte[] originalData = (byte[]) raw.Rows[0]["LicenseData"];
        string problem = "";
        try
        {
            if (!Lic_Specs.SetNuggetSpecs(NextYearXXYY(), numBuildings, specs))
            {
                problem = "the license wasn't saved";
            }
            else
            {
                short verifyCount;
                Lic_Specs_thread_safe.SchoolSpecsData[] verify = Lic_Specs.GetNuggetSpecs(NextYearXXYY(), out verifyCount);
                if (verifyCount != numBuildings)
                {
                    problem = "the license has " + verifyCount + " buildings after saving, not " + numBuildings;
                }
                foreach (string turnKey in turnedOn)
                {
                    string[] parts = turnKey.Split('|');
                    // The count check comes first so verify is never indexed by position once it
                    // holds a different number of buildings.
                    if (problem.Length == 0 && !HasModule(verify[System.Convert.ToInt32(parts[0])], parts[1]))
                    {
                        problem = ModuleName(parts[1]) + " isn't on after saving";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any error while saving or checking counts as a problem and leads to the license
            // being put back.
            problem = ex.Message;
        }
        if (problem.Length > 0)
        {
            // put the license back as it was
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + nuggetTable + ";");
            MySql.Data.MySqlClient.MySqlCommand repair = new MySql.Data.MySqlClient.MySqlCommand() { CommandText = "INSERT INTO " + nuggetTable + " (" + "LicenseData" + ") VALUES (@LicenseData);" };
            repair.Parameters.AddWithValue("@LicenseData", originalData);
            TelmeLio.DataAccess.SendMySQLCommand(repair);
            throw new System.ApplicationException("Next year's modules weren't turned on (" + problem + "); the license was put back as it was.");
        }
        // These logs are written only after the license was saved and checked.
        if (inUseTurnedOn.Count > 0)
        {
            WriteRunLog("TURNED ON - IN USE", string.Join(", ", inUseTurnedOn));
        }
        if (addedTurnedOn.Count > 0)
        {
            WriteRunLog("TURNED ON - ADDED", string.Join(", ", addedTurnedOn));
        }
    }

    // shows a view and the step dots at the top
    protected void ShowStep(int viewIndex, int stepNumber)
    {
        mv_steps.ActiveViewIndex = viewIndex;
        pnl_feedback.Visible = false;
        pnl_feedback_thanks.Visible = false;
        List<StepDot> steps = new List<StepDot>();
        // A stepNumber of 0 or less builds no dots, and the step row is hidden.
        for (int i = 1; stepNumber > 0 && i <= StepNames.Length; i++)
        {
            StepDot dot = new StepDot();
            dot.Number = i;
            dot.Name = StepNames[i - 1];
            if (i < stepNumber || (i == stepNumber && i == StepNames.Length))
            {
                dot.State = "done";
            }
            else if (i == stepNumber)
            {
                dot.State = "now";
            }
            else
            {
                dot.State = "todo";
            }
            steps.Add(dot);
        }
        rpt_steps.DataSource = steps;
        rpt_steps.DataBind();
        rpt_steps.Visible = steps.Count > 0;
        // Refreshes the panel, so the new view shows on an asynchronous postback.
        update_panel_controls.Update();
        if (IsPostBack)
        {
            // the new page comes up at the top, not halfway down the old one
            ScriptManager.RegisterStartupScript(update_panel_controls, typeof(System.Web.UI.Page), "MoveUpShowTop", "setTimeout(function () { MoveUpShowTop(); }, 0);", true);
        }
    }

    // The Get ready step, or the screen that takes its place when the move up
    // already happened, is past, or isn't open yet.
    protected void ShowReadyStep()
    {
        bool blocked;
        VellaRio.MoveUpRunRecord latest;
        List<ReadyCheck> checks = ReadinessChecks(out blocked, out latest);
        // The order sets which screen wins: a past year first, then a recorded run, then all
        // buildings moved, then a year that isn't open yet.
        if (IsPastYear(ThisYearAsOfFall()))
        {
            ShowPastYear();
            return;
        }
        if (latest != null)
        {
            ShowAlready(latest);
            return;
        }
        // All moved means at least one building moved, none waiting, no run in progress and no run
        // to next year.
        if (MovedBuildings().Count > 0 && WaitingToMoveUp().Count == 0 && !RunInProgress && RunsToNextYear().Count == 0)
        {
            // every building has been moved up already
            ShowAlready(null);
            return;
        }
        if (NextYearNotOpenYet())
        {
            ShowNotYet();
            return;
        }
        lbl_title.Text = "Move up to " + YearLongText(NextYearAsOfFall());
        lbl_subtitle.Text = "Set up the " + YearLongText(NextYearAsOfFall()) + " school year for " + H(DistrictName()) + ".";
        ShowChecks(checks, blocked);
    }

    // the Get ready step, with its checks and its two questions
    protected void ShowChecks(List<ReadyCheck> checks, bool blocked)
    {
        rpt_checks.DataSource = checks;
        rpt_checks.DataBind();
        int canFix = 0;
        int mustCall = 0;
        foreach (ReadyCheck c in checks)
        {
            // Only items that stop the move up are counted; the others don't change the message.
            if (c.Stop && c.CanFix)
            {
                canFix++;
            }
            else if (c.Stop)
            {
                mustCall++;
            }
        }
        // the help line, with a link
        string zenretixLine = "call zenretix at <a href=\"tel:+15550100199\">(555) 010-0199</a>.";
        // When nothing stops the move up, this text is set but its panel is hidden below.
        if (mustCall == 0)
        {
            lbl_ready_stop_what.Text = (canFix == 1 ? "Please do what the item marked in red says." : "Please do what the items marked in red say.") + " When that's done, press <b>Check again</b>.";
        }
        else if (canFix == 0)
        {
            lbl_ready_stop_what.Text = "This isn't something you can change on this page. " + (mustCall == 1 ? "The item marked in red says" : "The items marked in red say") + " what to do next. If you're not sure, " + zenretixLine;
        }
        else
        {
            lbl_ready_stop_what.Text = "Please do what the items marked in red say, then press <b>Check again</b>. If you're not sure what to do, " + zenretixLine;
        }
        pnl_ready_stop.Visible = blocked;
        btn_ready_again.Visible = blocked;
        ShowSharing(blocked);
        ShowScope(blocked);
        ShowStep(0, 1);
    }

    // the whole grade sharing question - always shown; Yes stops this page
    protected void ShowSharing(bool blocked)
    {
        string sharing = SharingAnswer();
        rbl_sharing.ClearSelection();
        if (sharing.Length > 0)
        {
            // A RadioButtonList throws when SelectedValue is set to a value it doesn't list;
            // SharingAnswer only ever returns a listed choice or empty.
            rbl_sharing.SelectedValue = sharing;
        }
        pnl_sharing.CssClass = "mw_card mw_question";
        lbl_sharing_missing.Visible = false;
        bool zenretixSheet = GetAccess().Kind == "zenretix";
        ph_sharing_district.Visible = !zenretixSheet;
        ph_sharing_zenretix.Visible = zenretixSheet;
        pnl_sharing_stop.Visible = sharing == Sharing_Yes;
        // Next stays shown while the question is unanswered; only a blocking check or a Yes hides
        // it.
        btn_ready_next.Visible = !blocked && sharing != Sharing_Yes;
    }

    // the saved answer, empty when the question hasn't been answered
    protected string SharingAnswer()
    {
        string answer = (Session["MoveUp_Sharing"] ?? "").ToString();
        // Any other saved value reads as unanswered.
        return (answer == Sharing_No || answer == Sharing_Yes) ? answer : "";
    }

    // reads the whole grade sharing answer from the form and keeps it in the session
    protected void ReadSharingAnswer()
    {
        string answer = Request.Form[rbl_sharing.UniqueID] ?? "";
        if (answer.Length == 0)
        {
            return;
        }
        // A value that isn't one of the choices is logged, cut to 20 characters, and the saved
        // answer stays as it was.
        if (answer != Sharing_No && answer != Sharing_Yes)
        {
            WriteRunLog("SHARING ANSWER LEFT OUT", VellaRio.MoveUpSignature.Clean(answer, 20) + ": not one of the choices of the whole grade sharing question");
            return;
        }
        // log the answer when it changes
        if (answer == Sharing_Yes && SharingAnswer() != Sharing_Yes)
        {
            WriteRunLog("STOPPED: WHOLE GRADE SHARING", "answered Yes on Get ready, so this page won't move up; zenretix moves up districts with whole grade sharing");
        }
        else if (answer == Sharing_No && SharingAnswer() == Sharing_Yes)
        {
            WriteRunLog("WHOLE GRADE SHARING", "changed the answer from Yes to No on Get ready");
        }
        Session["MoveUp_Sharing"] = answer;
    }

    // marks the unanswered Get ready questions and scrolls to the first one
    protected void ShowReadyMissing(bool sharing, bool scope)
    {
        if (sharing)
        {
            MarkSharingMissing();
        }
        if (scope)
        {
            MarkScopeMissing();
        }
        update_panel_controls.Update();
        // Both questions are marked, but the page scrolls only to the first, sharing before scope.
        if (sharing)
        {
            ShowMissing(pnl_sharing, rbl_sharing.ClientID + "_0");
            return;
        }
        if (scope)
        {
            ShowMissing(pnl_scope, cbl_scope.ClientID + "_0");
        }
    }

    protected void MarkSharingMissing()
    {
        pnl_sharing.CssClass = "mw_card mw_question mw_missing";
        lbl_sharing_missing.Visible = true;
    }

    protected void MarkScopeMissing()
    {
        pnl_scope.CssClass = "mw_card mw_question mw_missing";
        lbl_scope_missing.Visible = true;
    }

    // "some buildings" was picked but none of them is chosen
    protected bool ScopeStillMissing()
    {
        return pnl_scope.Visible && ph_scope_question.Visible && ScopeAnswer() == Scope_Some && PlanForToday().Buildings.Count == 0;
    }

    // scrolls to a box that's missing an answer and puts the focus in it
    protected void ShowMissing(System.Web.UI.Control box, string focusID)
    {
        // setTimeout with 0 runs the call after the current script has finished.
        ScriptManager.RegisterStartupScript(update_panel_controls, typeof(System.Web.UI.Page), "MoveUpShowMissing",
            "MoveUpMissing = true; setTimeout(function () { MoveUpShowMissing('" + box.ClientID + "', '" + focusID + "'); }, 0);", true);
    }

    // keeps a question marked as missing while it still has no answer
    protected void KeepReadyMissing(bool sharingWasMissing, bool scopeWasMissing)
    {
        if (sharingWasMissing && SharingAnswer().Length == 0)
        {
            MarkSharingMissing();
        }
        if (scopeWasMissing && ScopeStillMissing())
        {
            MarkScopeMissing();
        }
    }

    // A click on one of the sharing question's choices: reads the answers again and
    // shows the questions.
    protected void rbl_sharing_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only postbacks from one of the list's own option buttons go on.
        if (!(Request.Form[postEventSourceID] ?? "").StartsWith(rbl_sharing.UniqueID + "$", System.StringComparison.Ordinal))
        {
            return;                                         // not one of the option buttons
        }
        if (!StillAllowed())
        {
            return;
        }
        // Read before ShowSharing runs, because ShowSharing hides the sharing missing label;
        // KeepReadyMissing puts the mark back while there is still no answer.
        bool sharingWasMissing = lbl_sharing_missing.Visible;
        bool scopeWasMissing = lbl_scope_missing.Visible;
        ReadSharingAnswer();
        ReadScopeAnswer();
        // The visible stop panel stands for whether a check is blocking.
        ShowSharing(pnl_ready_stop.Visible);
        ShowScope(pnl_ready_stop.Visible);
        KeepReadyMissing(sharingWasMissing, scopeWasMissing);
        update_panel_controls.Update();
        // keep the focus on the picked choice
        ScriptManager.RegisterStartupScript(update_panel_controls, typeof(System.Web.UI.Page), "MoveUpKeepFocus",
            "setTimeout(function () { MoveUpPicked(\"" + rbl_sharing.UniqueID + "\", '" + pnl_sharing_stop.ClientID + "'); }, 0);", true);
    }

    // StageBuildings: today's building numbers in the license's order, without 0 and
    // without repeats
    protected List<int> StageBuildings()
    {
        List<int> numbers = new List<int>();
        int numberOfBuildings = System.Convert.ToInt32(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
        for (int i = 0; i < numberOfBuildings; i++)
        {
            // Building 0 is left out, and a number that appears twice is kept once, where it first
            // appears.
            int bldgNum = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            if (bldgNum != 0 && !numbers.Contains(bldgNum))
            {
                numbers.Add(bldgNum);
            }
        }
        return numbers;
    }

    // MovedBuildings: the buildings already moved up to next year, read once
    protected List<int> MovedBuildings()
    {
        // Worked out once per page instance.
        if (movedBuildings != null)
        {
            return movedBuildings;
        }
        movedBuildings = new List<int>();
        foreach (int bldgNum in StageBuildings())
        {
            // Both values are converted to 16 bits; a number outside that range throws.
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(System.Convert.ToInt16(bldgNum), System.Convert.ToInt16(NextYearAsOfFall())))
            {
                movedBuildings.Add(bldgNum);
            }
        }
        return movedBuildings;
    }

    // StillOnThisYear: today's buildings still in this year (StageBuildings
    // minus the moved)
    protected List<int> StillOnThisYear()
    {
        List<int> still = new List<int>();
        foreach (int bldgNum in StageBuildings())
        {
            if (!MovedBuildings().Contains(bldgNum))
            {
                still.Add(bldgNum);
            }
        }
        return still;
    }

    // WaitingToMoveUp: the buildings still in this year that aren't spares
    protected List<int> WaitingToMoveUp()
    {
        List<int> waiting = new List<int>();
        foreach (int bldgNum in StillOnThisYear())
        {
            if (!IsSpareBuilding(bldgNum))
            {
                waiting.Add(bldgNum);
            }
        }
        return waiting;
    }

    // IsSpareBuilding: a building not set up this year that no grid row moves from or to
    protected bool IsSpareBuilding(int bldgNum)
    {
        // A building set up this year is never a spare.
        if (!NotSetUpThisYear().Contains(bldgNum))
        {
            return false;
        }
        System.Data.DataTable ui = (System.Data.DataTable) Session["MoveUp_UI"];
        if (ui == null)
        {
            // Without the grid in the session, no building counts as a spare.
            return false;
        }
        foreach (System.Data.DataRow row in ui.Rows)
        {
            if (System.Convert.ToInt32(row["FromBuildingNum"]) == bldgNum
                || System.Convert.ToInt32(row["ToBuildingNum"]) == bldgNum)
            {
                return false;
            }
        }
        return true;
    }

    // NotSetUpThisYear: today's buildings with no admin information row for this
    // school year, read once
    protected List<int> NotSetUpThisYear()
    {
        if (notSetUpThisYear != null)
        {
            return notSetUpThisYear;
        }
        notSetUpThisYear = new List<int>();
        string thisYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        foreach (int bldgNum in StageBuildings())
        {
            if (!HasAdminInfoRow(bldgNum, thisYearXXYY))
            {
                notSetUpThisYear.Add(bldgNum);
            }
        }
        return notSetUpThisYear;
    }

    // whether a building has an admin information row for a school year
    protected static bool HasAdminInfoRow(int bldgNum, string yearXXYY)
    {
        string adminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, bldgNum);
        if (!SqlGenericFunctions.TableExists(adminInfoTable))
        {
            return false;
        }
        // COUNT(*) always returns one row, so Rows[0] is there whenever the table exists.
        return System.Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS N FROM " + adminInfoTable + ";").Rows[0]["N"]) > 0;
    }

    // StillWaitingOf: of the given buildings, the ones still waiting to move up, spares left out
    protected List<VellaRio.MoveUpStageBuilding> StillWaitingOf(List<VellaRio.MoveUpStageBuilding> buildings)
    {
        List<VellaRio.MoveUpStageBuilding> waiting = new List<VellaRio.MoveUpStageBuilding>();
        foreach (VellaRio.MoveUpStageBuilding b in buildings ?? new List<VellaRio.MoveUpStageBuilding>())
        {
            int bldgNum;
            // A building number that doesn't parse is kept as waiting.
            if (!int.TryParse(b.Number, out bldgNum) || !IsSpareBuilding(bldgNum))
            {
                waiting.Add(b);
            }
        }
        return waiting;
    }

    // NamedBuildings: the given buildings, spares left out
    protected List<int> NamedBuildings(List<int> buildings)
    {
        List<int> named = new List<int>();
        foreach (int bldgNum in buildings)
        {
            if (!IsSpareBuilding(bldgNum))
            {
                named.Add(bldgNum);
            }
        }
        return named;
    }

    // Is the scope question asked: only when at least two buildings are waiting to move up
    protected bool ScopeOffered()
    {
        // With one building waiting or none, the question isn't asked.
        return WaitingToMoveUp().Count >= 2;
    }

    // the scope answer that counts: all buildings unless "some" was picked and the
    // question is offered
    protected string ScopeAnswer()
    {
        // "Some" saved earlier counts as all once the question is no longer offered.
        return ((Session["MoveUp_Scope"] ?? "").ToString() == Scope_Some && ScopeOffered())
             ? Scope_Some : Scope_All;
    }
}
