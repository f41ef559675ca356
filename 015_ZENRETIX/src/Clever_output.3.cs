/*
 * Builds MySQL SELECT text that lists the teachers of one building for a given school year;
 * nothing here runs the query. OneBuildingTeachersQuery picks a per-client builder by switching on
 * first_bldg_client_num, and every builder but Multiple_fourth resolves the year-specific teacher
 * and teacher-building table names through SqlTableDefinitions_Thread_Safe. Each builder joins
 * teachers to their building links, drops rows with a blank Teacher or LastName, and aliases
 * columns to names such as School_id, Teacher_id, Teacher_Number, Last_name and First_name. The
 * methods share no state: everything arrives through parameters, and the single result is the
 * returned string.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Web;
using System.Web.Http;
using System.Web.UI;
using System.Web.UI.WebControls;

//image editing
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

//Database
using System.Data.OleDb;
using System.Data.Common;

//xml and excel writing
using System.Xml.Xsl;
using System.Xml.Serialization;

//External DLL's
using Owin;
using Ionic.Zip;
using Ionic.Zlib;

using System.Web.Security;
using Telerik.Licensing;

using MySql.Data;
using MySql.Data.MySqlClient;


public partial class clever_output : System.Web.UI.UserControl
{
    #region One Building Teachers Query Methods

    /// <summary>
    /// Entry point for the per-building teacher query; the caller supplies the year suffix, the
    /// building as shown on output (bldgNum), the building as stored in the link table
    /// (dbBuildingNumber), padding width, pass number and the building list.
    /// </summary>
    protected string OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, int dbBuildingNumber, string aldeno_teacher_filter, DataTable dt_buildings, int loop_number)//
    {
        // The callees take their parameters in different positional orders, for example
        // dt_buildings before or after first_bldg_client_num, so any new case has to match its
        // target's signature exactly.
        switch (first_bldg_client_num)
        {
            case 1105: return Multiple_fourth_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dbBuildingNumber);
            case 2410: return ALDENO_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, dbBuildingNumber, aldeno_teacher_filter);
            // Client 1036 ignores the caller's LPAD_length and passes 2, so its School_id comes
            // out two characters wide.
            case 1036: return Multiple_OneBuildingTeachersQuery(yearXXYY, bldgNum, 2, special_client_id, sql_having, dbBuildingNumber, dt_buildings, first_bldg_client_num);
            case 1001:
            // Clients 1001 and 1339 fall through to the same builder.
            case 1339: return Multiple_Second_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dbBuildingNumber, dt_buildings, loop_number, first_bldg_client_num);
            // For client 1266 the caller's HAVING text is cleared before the call, so any filter
            // passed in for this client never reaches the query.
            case 1266: sql_having = ""; return FenmetixAlrotra_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dbBuildingNumber, dt_buildings, first_bldg_client_num);
            case 1034:
            case 3077:
            case 1025:
            case 1032:
            case 1079:
            case 2322:
            case 2588:
            case 2647:
            case 2693:
            case 2835:
            case 1945:
            case 2977:
            case 7189:
            case 7212:
            case 7231:
            case 7155:
            case 1789:
            case 7170:
            case 1130:
            case 1203:
            case 1998:
            case 7193:
            case 1369:
            case 7029:
            case 1773:
            case 1445:
            case 7252:
            case 7152:
            case 7133:
            case 7264:
            case 1407:
            case 1496:
            case 1508:
            case 1511:
            case 1858:
            case 2697:
            case 1121:
            case 2278:
            case 1665:
            case 1717:
            case 1160:
            case 1163:
            case 1165:
            case 7079:
            case 1301:
            case 7218:
            case 2985:
            case 1479:
            case 1539:
            case 1616:
            case 1617:
            case 1621:
            case 1632:
            case 1076:
            case 1869:
            case 2291:
            case 2639:
            case 2656:
                // Every client number listed in this group shares the multi-building builder that
                // groups by teacher and appends sql_having.
                return Default_w_Having_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dt_buildings, loop_number, first_bldg_client_num, dbBuildingNumber);
            case 1785: return RenmeVik_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings,
                dbBuildingNumber, loop_number);
            case 1410: return Riverside_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
            case 1439: return Solrivik_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
            case 1069: return JALREMEX_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
            case 2196: return SuperiorNE_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dbBuildingNumber, dt_buildings, first_bldg_client_num);
            case 1259: return Northeast_QuameRa_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dbBuildingNumber, dt_buildings, first_bldg_client_num);
            case 1198: return ALROLIN_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
            case 1928: return Alta_Belnolia_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, dt_buildings, loop_number, first_bldg_client_num, dbBuildingNumber);
            case 1173: return PriteroTalvalix_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber, loop_number);
            case 7018: return Modern_Montessori_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
            case 7035: return Norlanix_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);

            // Any client number not matched above, including 1868, 7054, 7225, 7221 and 2056
            // handled inside the default builder, lands here.
            default: return Default_OneBuildingTeachersQuery(yearXXYY, bldgNum, LPAD_length, special_client_id, sql_having, first_bldg_client_num, dt_buildings, dbBuildingNumber);
        }

    }

    /// <summary>
    /// Default builder: one row for each teacher link in a single building, without grouping. Some
    /// client numbers widen the building filter or change which building number feeds School_id and
    /// the teacher ID.
    /// </summary>
    protected string Default_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)
    {
        // Both table names depend only on the year; GetAYearTablename maps the base name plus
        // yearXXYY to the physical table.
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string sql = "SELECT ";
        // The normal filter limits rows to the stored building number, which can differ from the
        // displayed bldgNum.
        string addl_where = "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";
        if (first_bldg_client_num == 2196)
        {
            // The literals 001 and 005 are numeric in MySQL, so they match building numbers 1 and
            // 5.
            addl_where = "AND tb.BuildingNumber IN (001,005) ";
        }
        else if (first_bldg_client_num == 1868)
        {
            // GetBuildingsIn's result is appended straight after IN, so it must supply the whole
            // parenthesised list itself.
            String GreenHills_In = GetBuildingsIn(dt_buildings, true);
            addl_where = "AND tb.BuildingNumber IN " + GreenHills_In;
        }
        else if (first_bldg_client_num == 7054)
        {
            String sigKeo_In = GetBuildingsIn(dt_buildings, true);
            addl_where = "AND tb.BuildingNumber IN " + sigKeo_In;
        }
        else if (first_bldg_client_num == 7225)
        {
            // Here the stored building number replaces the displayed one for both School_id and
            // the teacher ID. With bldgNum 12 and dbBuildingNumber 300, School_id becomes '300'.
            bldgNum_str = dbBuildingNumber.ToString();
        }
        else if (first_bldg_client_num == 7221)
        {
            bldgNum_str = dbBuildingNumber.ToString();
        }
        // GetTeacherIDFieldForClient returns an SQL expression, not a value. It is spliced in
        // twice below, so Teacher_id and Teacher_Number always come out equal in this builder.
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // Only for client 2056 at building 409 is the teacher ID built from the stored building
        // number. School_id still shows '409'.
        if (first_bldg_client_num == 2056 && bldgNum == 409)
        {
            teacherIDField = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);
        }
        // MySQL LPAD left-pads to the given width and cuts longer input down to that width. With
        // bldgNum 7 and width 3 the School_id is '007'; with '1234' and width 3 it is '123'. A
        // blank first name is output as '_'.
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' " + addl_where;

        return sql;
    }

    /// <summary>
    /// Norlanix splits teachers between building "2" and the rest of the district's buildings. The
    /// comparison on bldgNum_str is against the unpadded number.
    /// </summary>
    protected string Norlanix_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        // Norlanix builder: the displayed building "2" gets its own teachers minus anyone also
        // linked to another district building, and every other building gets teachers from all
        // non-002 buildings.
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        string bldgNum_str = bldgNum.ToString();
        string sql = "SELECT ";
        string addl_where = "";
        string Norlanix_In = "";
        string building_num = "";
        string not_str = "";

        // School_id values in dt_buildings are compared as padded text, so "002" is excluded here,
        // while bldgNum_str below is compared unpadded.
        foreach (DataRow building in dt_buildings.Rows)
        {
            building_num = building["School_id"].ToString();
            if (building_num != "002")
                Norlanix_In = Norlanix_In + building_num + ",";
        }
        // Trims the trailing comma. The list must hold at least one building besides 002; with
        // none, the length passed to Substring is -1 and the call throws.
        Norlanix_In = Norlanix_In.Substring(0, (Norlanix_In.Length - 1));
        not_str = "";
        // For building 2 the query keeps rows for that stored building only and negates the IN
        // list built above. Each joined row is then tested against both conditions.
        if (bldgNum_str == "2")
        {
            addl_where += "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";
            not_str = "NOT";
        }
        // Other buildings get no single-building filter, so the result covers every listed
        // building. The extra condition on TeacherNumber 200 in the WHERE clause below applies to
        // both branches.
        addl_where += "AND tb.BuildingNumber " + not_str + " IN (" + Norlanix_In + ") ";
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.TeacherNumber <> 200 " + addl_where;

        return sql;
    }

    /// <summary>
    /// Same shape as the default single-building query, except that Username is taken from the
    /// teacher's email, or empty when Email is NULL.
    /// </summary>
    protected string Modern_Montessori_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        string bldgNum_str = bldgNum.ToString();
        string sql = "SELECT ";
        string addl_where = "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";

        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Email,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' " + addl_where;

        return sql;
    }

    /// <summary>
    /// Multi-building query that groups by teacher; the building part of the teacher ID is padded
    /// to LPAD_length.
    /// </summary>
    protected string PriteroTalvalix_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber, int loop_num)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // The IN list comes from dt_buildings, so this query covers every listed building,
        // whatever bldgNum is.
        String In_Str = GetBuildingsIn(dt_buildings, false);
        string bldgNum_str = bldgNum.ToString();
        string left_str = "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0')";
        // On pass 0 every row is labelled with the displayed building. On later passes each row
        // shows its own linked building, padded to LPAD_length.
        if (loop_num > 0)
        {
            left_str = "LPAD(tb.BuildingNumber," + LPAD_length.ToString() + ",'0')";
        }
        string sql = "SELECT ";
        // Builds the teacher ID from building and teacher number. With LPAD_length 3, building 9
        // and teacher 42 it yields '009042'.
        string teacherNumberField = "CONCAT(LPAD(tb.BuildingNumber," + LPAD_length.ToString() + ",'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
        // GROUP BY t.TeacherNumber keeps one row for a teacher linked to several listed buildings.
        // Building-dependent columns then come from one of those links, and sql_having is appended
        // after the GROUP BY.
        sql += left_str + " AS 'School_id' , " + teacherNumberField +
                " AS 'Teacher_id' , " + teacherNumberField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND tb.BuildingNumber IN " + In_Str + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    /// <summary>
    /// ALROLIN builder: a fixed pair of stored buildings, 109 and 172, is reported under the single
    /// School_id 109.
    /// </summary>
    protected string ALROLIN_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();

        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // School_id is the unpadded numeric literal 109. DISTINCT merges a teacher linked to both
        // buildings only when every selected value matches, and teachers with a blank first name
        // are excluded.
        string sql = "SELECT DISTINCT 109 AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN (109,172)";

        return sql;
    }

    /// <summary>
    /// JALREMEX builder: the displayed building 150 reads stored building 100 and is also reported
    /// as '100'.
    /// </summary>
    protected string JALREMEX_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        // This changes only the local copy, so from here on School_id, the filter and the teacher
        // ID all use 100 for displayed building 150.
        if (bldgNum == 150)
        {
            dbBuildingNumber = 100;
        }
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = dbBuildingNumber.ToString();
        string sql = "SELECT ";

        string addl_where = "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' " + addl_where;

        return sql;
    }

    /// <summary>
    /// Solrivik builder: displayed building 209 reads teacher links stored under 409, but keeps 209
    /// as School_id and for the teacher ID.
    /// </summary>
    protected string Solrivik_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string sql = "SELECT ";
        // The remap is a text comparison against the unpadded displayed number.
        if (bldgNum_str == "209")
        {
            dbBuildingNumber = 409;
        }

        string addl_where = "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' " + addl_where;

        return sql;
    }

    /// <summary>
    /// Shared multi-building builder for the listed client group: all buildings from dt_buildings
    /// are grouped by teacher and sql_having is appended.
    /// </summary>
    protected string Default_w_Having_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        DataTable dt_buildings, int loop_number, Int32 first_bldg_client_num, int dbBuildingNumber)
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        // Client numbers 1785 and 1439 swap the generated building list for fixed stored-building
        // lists.
        string Server_In = GetBuildingsIn(dt_buildings, false);

        if (first_bldg_client_num == 1785)
        {
            Server_In = "(109,209,409)";
        }
        else if (first_bldg_client_num == 1439)
        {
            Server_In = "(172,209)";
        }

        // On pass 0 School_id is the displayed building at LPAD_length.
        string left_str = "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') ";
        // On later passes each row shows its own linked building padded to width 3, regardless of
        // LPAD_length, except for client 1773, which keeps the displayed building on every pass.
        if (loop_number != 0 && first_bldg_client_num != 1773)
        {
            left_str = "LPAD(tb.BuildingNumber,3,'0') ";
        }

        if (first_bldg_client_num == 1928)
        {
            bldgNum_str = dbBuildingNumber.ToString();
        }

        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // For these two clients the teacher ID is building plus teacher number, using the row's
        // linked building, so it follows whichever link the GROUP BY keeps.
        if (first_bldg_client_num == 1160 || first_bldg_client_num == 1369)
        {
            teacherIDField = "CONCAT(LPAD(tb.BuildingNumber," + LPAD_length.ToString() + ",'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
        }
        // The School_id alias has no AS; MySQL accepts an alias written directly after the
        // expression.
        string sql = "SELECT " + left_str + " 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username', IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND tb.BuildingNumber IN " + Server_In + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    /// <summary>
    /// Alta_Belnolia builder: stored buildings 172, 109 and 409 are grouped by teacher, and
    /// Teacher_Number comes from FileFolder rather than the generated ID.
    /// </summary>
    protected string Alta_Belnolia_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        DataTable dt_buildings, int loop_number, Int32 first_bldg_client_num, int dbBuildingNumber)
    {

        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string Server_In = "(172,109,409)";
        // On pass 0 every row is labelled '172'.
        string left_str = "LPAD('172',3,'0') ";
        if (loop_number != 0)
        {
            // On later passes each row shows its own building, except that stored building 109 is
            // shown as '209'; for example, a row linked to 109 gets School_id '209'.
            left_str = "LPAD((CASE WHEN tb.BuildingNumber = 109 THEN 209 ELSE tb.BuildingNumber END),3,'0') ";
        }

        // The dispatcher sends only client 1928 here, so on that path the teacher ID is always
        // built from the stored building number.
        if (first_bldg_client_num == 1928)
        {
            bldgNum_str = dbBuildingNumber.ToString();
        }
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // Teacher_Number and State_teacher_id both read FileFolder, empty when NULL. Teachers with
        // a blank first name are excluded.
        string sql = "SELECT " + left_str + " AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , IFNULL(t.FileFolder,'') AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username', IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + Server_In + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    /// <summary>
    /// Northeast_QuameRa builder: all listed buildings, grouped by teacher, with a 'T'-prefixed
    /// teacher ID and no State_teacher_id column.
    /// </summary>
    protected string Northeast_QuameRa_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        int dbBuildingNumber, DataTable dt_buildings, int first_building_client_num)
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string In_str = GetBuildingsIn(dt_buildings, false);
        // Teacher 7 becomes 'T007'. No building part is included, so the ID does not change with
        // the building.
        string teacherNumberField = "CONCAT('T',LPAD(t.TeacherNumber,3,'0'))";
        // School_id always comes from the row's own linked building at width 3, whatever
        // LPAD_length is.
        string sql = "SELECT LPAD(tb.BuildingNumber,3,'0') AS 'School_id' , " + teacherNumberField +
                " AS 'Teacher_id' , " + teacherNumberField +
                " AS 'Teacher_Number' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username', IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + In_str + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    /// <summary>
    /// RenmeVik builder: all listed buildings, grouped by teacher; the output has no
    /// State_teacher_id, Username or Password columns.
    /// </summary>
    protected string RenmeVik_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber, int loop_number)
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string WS_in = GetBuildingsIn(dt_buildings, false);
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        string left_str = "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0')";
        // Only pass 1 labels rows with their own linked building; pass 0 and any pass above 1 use
        // the displayed building.
        if (loop_number == 1)
        {
            left_str = "LPAD(tb.BuildingNumber,3,'0')";
        }
        string sql = "SELECT " + left_str + " AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + WS_in + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    /// <summary>
    /// Riverside builder: three displayed buildings read teacher links stored under other numbers
    /// while keeping their displayed School_id.
    /// </summary>
    protected string Riverside_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 first_bldg_client_num, DataTable dt_buildings, int dbBuildingNumber)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string sql = "SELECT ";

        // Because this is an else-if chain each displayed number is remapped once: 427 goes to 418
        // and not on to 209. Other numbers keep the caller's dbBuildingNumber.
        if (bldgNum_str == "109")
        {
            dbBuildingNumber = 172;
        }
        else if (bldgNum_str == "418")
        {
            dbBuildingNumber = 209;
        }
        else if (bldgNum_str == "427")
        {
            dbBuildingNumber = 418;
        }

        string addl_where = "AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " ";
        // The teacher ID is built from the remapped stored number, so displayed building 109 gets
        // IDs based on 172 while School_id stays '109'.
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, dbBuildingNumber.ToString(), LPAD_length);
        sql += "LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' " + addl_where;

        return sql;
    }

    /// <summary>
    /// ALDENO builder: one stored building plus a caller-supplied filter; the output has no
    /// Password or State_teacher_id column.
    /// </summary>
    protected string ALDENO_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, int dbBuildingNumber,
        string teacher_filter)//
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // teacher_filter is appended raw after the building condition, so it must be empty or
        // start with a connective such as AND.
        string sql = "SELECT LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber = " + dbBuildingNumber.ToString() + " " + teacher_filter + " ";

        return sql;
    }

    /// <summary>
    /// Single stored building query that excludes blank first names; sql_having is not used by it.
    /// </summary>
    protected string Multiple_fourth_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 dbBuildingNumber)
    {
        string students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string courses_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
        string courseSects_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string teacherIDField = GetTeacherIDFieldForClient(special_client_id, bldgNum_str, LPAD_length);
        // The building filter is the last text in the query, with no trailing space, so anything
        // appended later must begin with a space.
        string sql = "SELECT LPAD('" + bldgNum_str + "'," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherIDField +
                " AS 'Teacher_id' , " + teacherIDField +
                " AS 'Teacher_Number' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' " +
                ", t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb " +
                "ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber = " + dbBuildingNumber.ToString();

        return sql;
    }

    /// <summary>
    /// Multi-building builder used for client 1036: all listed buildings, grouped by teacher, with
    /// Teacher_Number and State_teacher_id both taken from FileFolder.
    /// </summary>
    protected string Multiple_OneBuildingTeachersQuery(string yearXXYY, Int32 bldgNum, Int32 LPAD_length, Int32 special_client_id, string sql_having,
        Int32 dbBuildingNumber, DataTable dt_buildings, int first_building_client_num)
    {
        string teachers_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teachersBuildings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string bldgNum_str = bldgNum.ToString();
        string In_str = GetBuildingsIn(dt_buildings, false);
        // The building part is padded to 3 here even when School_id is narrower. With LPAD_length
        // 2, building 5 and teacher 12, School_id is '05' and Teacher_id is '005012'.
        string teacherNumberField = "CONCAT(LPAD(tb.BuildingNumber,3,'0'),LPAD(CAST(t.TeacherNumber AS CHAR),3,'0'))";
        // School_id reflects each row's own linked building; after GROUP BY a teacher in several
        // listed buildings yields a single row, followed by sql_having.
        string sql = "SELECT LPAD(tb.BuildingNumber," + LPAD_length.ToString() + ",'0') AS 'School_id' , " + teacherNumberField +
                " AS 'Teacher_id' , IFNULL(t.FileFolder,'') AS 'Teacher_Number' , IFNULL(t.FileFolder,'') AS 'State_teacher_id' , t.LastName AS 'Last_name' , (CASE WHEN t.FirstName = '' THEN '_' ELSE t.FirstName END) AS 'First_name' , t.Email AS 'Teacher_email' , IFNULL(t.Username,'') AS 'Username' , IFNULL(t.TeacherPassword, '') AS 'Password' " +
            "FROM " + teachers_table_name + " t JOIN " + teachersBuildings_table_name + " tb ON t.TeacherNumber = tb.TeacherNumber " +
            "WHERE t.Teacher <> '' AND t.LastName <> '' AND t.FirstName <> '' AND tb.BuildingNumber IN " + In_str + " GROUP BY t.TeacherNumber " + sql_having;

        return sql;
    }

    #endregion
}
