using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using MySql.Data.MySqlClient;

/// <summary>
/// The office user signed in, kept in Session["currUserObject"]: who the user is and the user's
/// privilege in each area for the building selected (Session["buildingIndex"]). A privilege is
/// 1 (edit), 2 (view) or 3 (none), as stored in the privs columns PrivBldgNN_Area.
/// </summary>
[Serializable]
public class CurrentUserSettings
{
    public const string SESSION_KEY = "currUserObject";

    /// <summary>
    /// Privilege areas in the order GetCurrentUserPriv numbers them (1 = Attendance ... 19 =
    /// GeneralStore); the name is the area part of the privs column.
    /// </summary>
    public static readonly string[] PrivilegeAreas = {
        "Attendance", "Schedules", "Grades", "PeriodAttendance", "Health", "Discipline", "StateRpt", "StuGenData",
        "Lunch", "Activities", "Passwords", "Sensitive", "Standards", "Fee", "Communication", "MessageCenter",
        "WebPOS", "Administrator", "GeneralStore" };

    public const int CON_PRIV_SCHEDULES = 2;
    public const int CON_PRIV_GRADES = 3;

    public static class PrivilegeIDs { public const int Integrations = 8; }
    public static class LicenseSpecificFunctions { public const int Can_Contact_Maintenance = 8; }
    public static class priv_level { public const int ADVISER = 7; }
    public static class privPrograms { public const int Tuition_and_Fees = 14; }
    public static class ePageId { public const int frmIntegrationDataExport = 8; }
    public static class UsrPrivs { public const int addEdit = 7; }
    public static class UserPrivilegeCategories { public const int PRIV_IMMUNIZATION = 5; }
    public static class UserPrivilege { public const int Data_Entry = 5; }
    public static class Security { public const int Immunization = 5; }
    public static class Privs { public const int Fees = 14; }
    public static class PrivilegeType { public const int EditStudentInformation = 8; }
    public static class PrivilegeAction { public const int EditConfigurationSettings = 18; }
    public static class Privilege { public const int sys_utilities = 18; }
    public static class Priv { public const int FEE_PRICES_PRIV = 14; }
    public static class FilterBy { public const int Student_ID = 2; }
    public static class CurrentUserPrivs { public const int lnch_pre_processing = 9; public const int lnch_main_menu = 9; }
    public static class AppServices { public const int Schedules = 2; }
    public static class AccessRights { public const int EditSensitiveData = 12; }

    public int UserID { get; set; }
    public string UserName { get; set; }
    public string EmailAddress { get; set; }
    public string DisplayName { get; set; }
    public string UserAccessEmail { get; set; }
    public short YearAsOfFall { get; set; }

    public short AttendancePriv { get; set; }
    public short SchedulesPriv { get; set; }
    public short GradesPriv { get; set; }
    public short PeriodAttendancePriv { get; set; }
    public short HealthPriv { get; set; }
    public short DisciplinePriv { get; set; }
    public short StateRptPriv { get; set; }
    public short StuGenDataPriv { get; set; }
    public short LunchPriv { get; set; }
    public short ActivitiesPriv { get; set; }
    public short PasswordsPriv { get; set; }
    public short SensitivePriv { get; set; }
    public short StandardsPriv { get; set; }
    public short FeePriv { get; set; }
    public short CommunicationPriv { get; set; }
    public short MessageCenterPriv { get; set; }
    public short WebPOSPriv { get; set; }
    public short AdministratorPriv { get; set; }
    public short GeneralStorePriv { get; set; }

    public CurrentUserSettings()
    {
        UserName = "";
        EmailAddress = "";
        DisplayName = "";
        UserAccessEmail = "";
        SetAllPrivileges(3);
    }

    /// <summary>
    /// The privilege level (1, 2 or 3) of an area numbered as in PrivilegeAreas.
    /// </summary>
    public short GetPrivilege(int area)
    {
        switch (area)
        {
            case 1: return AttendancePriv;
            case 2: return SchedulesPriv;
            case 3: return GradesPriv;
            case 4: return PeriodAttendancePriv;
            case 5: return HealthPriv;
            case 6: return DisciplinePriv;
            case 7: return StateRptPriv;
            case 8: return StuGenDataPriv;
            case 9: return LunchPriv;
            case 10: return ActivitiesPriv;
            case 11: return PasswordsPriv;
            case 12: return SensitivePriv;
            case 13: return StandardsPriv;
            case 14: return FeePriv;
            case 15: return CommunicationPriv;
            case 16: return MessageCenterPriv;
            case 17: return WebPOSPriv;
            case 18: return AdministratorPriv;
            case 19: return GeneralStorePriv;
            default: return 3;
        }
    }

    private void SetPrivilege(int area, short level)
    {
        switch (area)
        {
            case 1: AttendancePriv = level; break;
            case 2: SchedulesPriv = level; break;
            case 3: GradesPriv = level; break;
            case 4: PeriodAttendancePriv = level; break;
            case 5: HealthPriv = level; break;
            case 6: DisciplinePriv = level; break;
            case 7: StateRptPriv = level; break;
            case 8: StuGenDataPriv = level; break;
            case 9: LunchPriv = level; break;
            case 10: ActivitiesPriv = level; break;
            case 11: PasswordsPriv = level; break;
            case 12: SensitivePriv = level; break;
            case 13: StandardsPriv = level; break;
            case 14: FeePriv = level; break;
            case 15: CommunicationPriv = level; break;
            case 16: MessageCenterPriv = level; break;
            case 17: WebPOSPriv = level; break;
            case 18: AdministratorPriv = level; break;
            case 19: GeneralStorePriv = level; break;
        }
    }

    private void SetAllPrivileges(short level)
    {
        for (int a = 1; a <= PrivilegeAreas.Length; a++) SetPrivilege(a, level);
    }

    /// <summary>
    /// Loads the user of privs row recordNumber for the building selected in the session
    /// (Session["buildingIndex"], 0 when none). -1 is the district administrator account, which
    /// has every privilege. False when the user does not exist.
    /// </summary>
    public bool LoadNewUser(int recordNumber, int yearAsOfFall)
    {
        int buildingIndex = 0;
        if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session["buildingIndex"] != null)
            buildingIndex = Convert.ToInt32(HttpContext.Current.Session["buildingIndex"]);
        using (var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            return LoadNewUser(recordNumber, yearAsOfFall, buildingIndex, conn);
    }

    public bool LoadNewUser(int recordNumber, int yearAsOfFall, int buildingIndex, MySqlConnection myConnection)
    {
        YearAsOfFall = (short)yearAsOfFall;
        if (recordNumber == -1)
        {
            UserID = -1;
            UserName = "JMCADMIN";
            DisplayName = "Administrator";
            SetAllPrivileges(1);
            return true;
        }
        var cmd = new MySqlCommand("SELECT * FROM privs WHERE RecordNum = @r;");
        cmd.Parameters.AddWithValue("@r", recordNumber);
        DataTable dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, myConnection);
        if (dt.Rows.Count == 0) return false;
        LoadFromPrivsRow(dt.Rows[0], buildingIndex);
        return true;
    }

    /// <summary>
    /// Fills the user from a privs row: the privileges of building index buildingIndex (column
    /// PrivBldg{buildingIndex + 1:00}_Area; a missing or empty column is no access).
    /// </summary>
    public void LoadFromPrivsRow(DataRow row, int buildingIndex)
    {
        DataColumnCollection cols = row.Table.Columns;
        string Text(string c) => cols.Contains(c) && row[c] != DBNull.Value ? row[c].ToString() : "";
        UserID = Convert.ToInt32(row["RecordNum"]);
        UserName = Text("Username");
        EmailAddress = Text("EmailAddress");
        UserAccessEmail = EmailAddress;
        string name = (Text("FirstName") + " " + Text("LastName")).Trim();
        DisplayName = name != "" ? name : UserName;
        string prefix = "PrivBldg" + (buildingIndex + 1).ToString("00") + "_";
        for (int a = 1; a <= PrivilegeAreas.Length; a++)
            SetPrivilege(a, short.TryParse(Text(prefix + PrivilegeAreas[a - 1]), out short level) ? level : (short)3);
    }

    /// <summary>
    /// The user kept in the session; a user with no privileges when nobody is signed in.
    /// </summary>
    public static CurrentUserSettings GetCurrentUserSettings()
    {
        var user = HttpContext.Current?.Session?[SESSION_KEY] as CurrentUserSettings;
        return user ?? new CurrentUserSettings();
    }

    /// <summary>
    /// The signed-in user's privilege in an area (see PrivilegeAreas). A user with no access (3)
    /// is sent to NotAuth.aspx. Read as bool: the user may edit (1); as int: the level.
    /// </summary>
    public static PrivilegeLevel GetCurrentUserPriv(int area)
    {
        PrivilegeLevel level = GetCurrentUserPrivLevel(area);
        if (level.Level == 3 && HttpContext.Current != null)
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx", false);
        return level;
    }

    /// <summary>
    /// As GetCurrentUserPriv, without sending the user away.
    /// </summary>
    public static PrivilegeLevel GetCurrentUserPrivNoRedirect(int area)
    {
        return GetCurrentUserPrivLevel(area);
    }

    private static PrivilegeLevel GetCurrentUserPrivLevel(int area)
    {
        return new PrivilegeLevel(GetCurrentUserSettings().GetPrivilege(area));
    }

    /// <summary>
    /// Signed in from outside by a support technician (SetZENRETIXTechPermissions).
    /// </summary>
    public bool IsRemoteZENRETIXTech { get; set; }

    /// <summary>
    /// Makes this the account of a support technician who signed in from outside: the district
    /// account (-1) under the technician's name, every privilege editable when the technician
    /// may make changes, else view only.
    /// </summary>
    public void SetZENRETIXTechPermissions(string techName, bool canMakeChanges)
    {
        UserID = -1;
        UserName = techName ?? "";
        DisplayName = UserName;
        IsRemoteZENRETIXTech = true;
        SetAllPrivileges(canMakeChanges ? (short)1 : (short)2);
    }

    #region health history preferences

    /// <summary>
    /// The user's health history code preferences (HealthHistoryPreferences: RecordNum,
    /// RecordType, Enabled, Reversed): code -> {enabled, reversed}. Read once, changed in memory,
    /// written by SaveUpdatedHealthPrefs.
    /// </summary>
    private Dictionary<int, short[]> healthPrefs;

    private Dictionary<int, short[]> HealthPrefs
    {
        get
        {
            if (healthPrefs != null) return healthPrefs;
            healthPrefs = new Dictionary<int, short[]>();
            DataTable codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM static_healthhistorycodes;");
            foreach (DataRow r in codes.Rows) healthPrefs[Convert.ToInt32(r["RecordType"])] = new short[] { 1, 0 };
            var cmd = new MySqlCommand("SELECT RecordType, Enabled, Reversed FROM HealthHistoryPreferences WHERE RecordNum = @u;");
            cmd.Parameters.AddWithValue("@u", UserID);
            foreach (DataRow r in TelmeLio.DataAccess.RunQueryCommandwithDataTable(cmd).Rows)
                healthPrefs[Convert.ToInt32(r["RecordType"])] = new short[] { Convert.ToInt16(r["Enabled"]), Convert.ToInt16(r["Reversed"]) };
            return healthPrefs;
        }
    }

    /// <summary>
    /// 1 when the user shows the health code, else 0 (a code without a saved row is shown).
    /// </summary>
    public int HealthCodeActive(int healthCode)
    {
        return HealthPrefs.TryGetValue(healthCode, out short[] p) ? p[0] : 1;
    }

    /// <summary>
    /// 1 when the two fields of the health code are shown the other way round for the user.
    /// </summary>
    public int HealthCodeReversed(int healthCode)
    {
        return HealthPrefs.TryGetValue(healthCode, out short[] p) ? p[1] : 0;
    }

    public void SetHealthCodeActive(int healthCode, short active)
    {
        Pref(healthCode)[0] = active;
    }

    public void SetHealthCodeReversed(int healthCode, int reversed)
    {
        Pref(healthCode)[1] = (short)reversed;
    }

    public void SetAllHealthPrefsEnabled()
    {
        foreach (short[] p in HealthPrefs.Values) p[0] = 1;
    }

    public void SetNoneHealthPrefsEnabled()
    {
        foreach (short[] p in HealthPrefs.Values) p[0] = 0;
    }

    private short[] Pref(int healthCode)
    {
        if (!HealthPrefs.TryGetValue(healthCode, out short[] p)) HealthPrefs[healthCode] = p = new short[] { 1, 0 };
        return p;
    }

    /// <summary>
    /// Writes the user's health code preferences.
    /// </summary>
    public void SaveUpdatedHealthPrefs()
    {
        var commands = new List<MySqlCommand>();
        foreach (var kv in HealthPrefs)
        {
            var cmd = new MySqlCommand("REPLACE INTO HealthHistoryPreferences (RecordNum, RecordType, Enabled, Reversed, UpdateDate) VALUES (@u, @t, @e, @r, NOW());");
            cmd.Parameters.AddWithValue("@u", UserID);
            cmd.Parameters.AddWithValue("@t", kv.Key);
            cmd.Parameters.AddWithValue("@e", kv.Value[0]);
            cmd.Parameters.AddWithValue("@r", kv.Value[1]);
            commands.Add(cmd);
        }
        using (var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            SolviVex.DataAccess_thread_safe.SendMySQLCommands(commands, conn, out DataTable _);
    }

    #endregion

    /// <summary>
    /// A privilege level that callers test as a bool (may edit), read as the number (or its
    /// text), or take the signed-in user it was checked for from.
    /// </summary>
    [Serializable]
    public struct PrivilegeLevel
    {
        public short Level { get; }

        public PrivilegeLevel(short level)
        {
            Level = level;
        }

        public static implicit operator bool(PrivilegeLevel p) => p.Level == 1;
        public static implicit operator int(PrivilegeLevel p) => p.Level;
        public static implicit operator byte(PrivilegeLevel p) => (byte)p.Level;
        public static implicit operator string(PrivilegeLevel p) => p.Level.ToString();
        public static implicit operator CurrentUserSettings(PrivilegeLevel p) => GetCurrentUserSettings();
        public static implicit operator PrireTia.Common.PrivLevels(PrivilegeLevel p) => (PrireTia.Common.PrivLevels)p.Level;
    }
}
