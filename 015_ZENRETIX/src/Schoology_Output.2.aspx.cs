/*
 * Helper members of a page class that prepare exported data. They map a term code to the term
 * codes it covers, flag certain client numbers, and remove exempt building rows from a table. They
 * also rewrite teacher IDs in enrollment rows to the matching user IDs and build the SQL that
 * pairs students with family contacts. The DataTable helpers change the tables passed to them in
 * place rather than working on copies.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


public partial class schoology_output : System.Web.UI.Page
{
                protected string GetTermCodeList(int default_term_code)
                {
                    // Starts empty so any term code outside 4 through 10 returns an empty list.
                    var term_code_list = "";
                    // Each known code maps to a fixed list that contains the code itself and
                    // always includes 1 and 17. For example, 6 yields "1,3,6,9,10,14,15,17".
                    switch (default_term_code)
                    {
                        case 4:
                                term_code_list = "1,2,4,8,11,12,17";
                            break;
                        case 5:
                                term_code_list = "1,2,5,8,9,12,13,17";
                            break;
                        case 6:
                                term_code_list = "1,3,6,9,10,14,15,17";
                            break;
                        case 7:
                                term_code_list = "1,3,7,10,15,16,17";
                            break;
                        case 8:
                                term_code_list = "1,2,4,5,8,11,12,17";
                            break;
                        case 9:
                                term_code_list = "1,2,3,5,6,9,13,14,17";
                            break;
                        case 10:
                                term_code_list = "1,3,6,7,10,15,16,17";
                            break;

                    }
                    return term_code_list;
                }

                protected bool SectionCodeIsCourseAndSection_Client(int first_bldg_client_number) 
                {
                    // Only the five client numbers listed below give true; every other number,
                    // including zero or negative ones, gives false.
                    bool returnVal = false;
                    switch (first_bldg_client_number)
                    { 
                        case 260:
                        case 1145:
                        case 1190:
                        case 1191:
                        case 1342:
                            returnVal = true;
                            break;

                    }
                    return returnVal;
                }

                protected DataTable FilterOutExemptBuildings(DataTable dt_in, int first_bldg_client_number)
                {
                    short[] exempt_bldgs;
                    // The first client group gets no exempt buildings, and so does the default
                    // case. The second group exempts buildings 30, 70, 15 and 80.
                    switch (first_bldg_client_number)
                    {
                        case 202:
                        case 2737:
                        case 2738:
                        case 2739:
                        case 2740:
                        case 2741:
                        case 2989:
                        case 2990:
                        case 2991:
                        case 3012:
                            exempt_bldgs = new short[0];
                            break;
                        case 437:
                        case 1368:
                        case 1369:
                        case 2965:
                        case 2975:
                        case 7017:
                                    exempt_bldgs = new short[4];
                                    exempt_bldgs[0] = 30;
                                    exempt_bldgs[1] = 70;
                                    exempt_bldgs[2] = 15;
                                    exempt_bldgs[3] = 80;
                                    break;
                        default:
                                    exempt_bldgs = new short[0];
                                    break;

                    }
                    for (int j = 0; j < exempt_bldgs.Length; j++)
                    {
                        // A zero entry is skipped, so zero never acts as an exempt building
                        // number.
                        if (exempt_bldgs[j] != 0)
                        {
                            for (Int32 x = 0; x < dt_in.Rows.Count; x++)
                            {
                                short bldg_num_temp = Convert.ToInt16(dt_in.Rows[x]["BuildingNumber"]);
                                if (exempt_bldgs[j] == bldg_num_temp)
                                {
                                    dt_in.Rows[x].Delete();
                                    // The loop stops after the first match, so each exempt
                                    // building number marks at most one row per call.
                                    break;
                                }

                            }
                        }

                    }

                    // Client 1498 is handled apart from the array. Every row with building 10 is
                    // deleted, not just the first.
                    if(first_bldg_client_number == 1498)
                    {
                        for (Int32 x = 0; x < dt_in.Rows.Count; x++)
                        {
                            if(Convert.ToInt16(dt_in.Rows[x]["BuildingNumber"])==10)
                            {
                                 dt_in.Rows[x].Delete();//Regional Office
                            }
                        }
                    }
                    // Delete only marks rows; AcceptChanges removes them from Rows, so the
                    // returned table holds only the remaining rows.
                    dt_in.AcceptChanges();
                    return dt_in;
                }

                protected void ConvertTeacherIDs(DataTable dt_enrollment, DataTable dt_users)
                {
                    // Remembers the last teacher ID handled, so consecutive rows with the same ID
                    // are looked up only once. The same ID appearing again later is processed
                    // again.
                    string ProcessedLastXTeacherID = "";
                    for (Int32 enrollmentRowCount = 0; enrollmentRowCount < dt_enrollment.Rows.Count; enrollmentRowCount++)
                    {

                         if(dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString()!="" && dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString()!=ProcessedLastXTeacherID)
                         {
                             ProcessedLastXTeacherID = dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString();
                             // Single quotes are doubled so the ID can sit inside a quoted
                             // DataTable filter expression. This collects every enrollment row for
                             // the teacher.
                             DataRow[] foundUsers = dt_enrollment.Select("xTeacherID = '"+dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString().Replace("'", "''")+"'");
                             // Takes UserUniqueID from the first user row whose xTeacherID
                             // matches.
                             string actualUniqueID = dt_users.Select("xTeacherID = '"+dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString().Replace("'", "''")+"'")[0]["UserUniqueID"].ToString();
                             // Values are compared after trimming, so IDs that differ only by
                             // surrounding spaces are treated as equal and left unchanged.
                             if (dt_enrollment.Rows[enrollmentRowCount]["xTeacherID"].ToString().Trim() != actualUniqueID.Trim())
                             {  
                                        // Writes the user's ID into every enrollment row for this
                                        // teacher, not only the current one.
                                        for (int h = 0; h < foundUsers.Length; h++)
                                        {
                                            foundUsers[h]["UserUniqueID"] = actualUniqueID;
                                        }

                             }
                         }
                    }
                 }
    protected string OneBuildingParentQuery_Default(string yearXXYY, int bldgNum)
               {
                // The student table name comes from the helper for "Students" and the given year.
                // The contact tables use fixed names.
                string Contacts_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students",yearXXYY);
                string Contacts_TableName_new = "Contacts";
                string StuContactRef = "StuContactRef";
                string query_current_parent = "";
                // Each student is linked to a family reference through StuContactRef rows with
                // RecordType 1. Only students with IsMember = 1 and a grade other than 98 are
                // returned, paired as child ID and parent ID.
                query_current_parent = query_current_parent + "SELECT s.StudentID AS ChildUserUniqueID, c.FamRefNum AS ParentUserUniqueID FROM " + Contacts_TableName + " s JOIN " + StuContactRef + " stu ON stu.StuRefNum = s.StuRefNum AND stu.RecordType = 1 JOIN " + Contacts_TableName_new + " c ON c.FamRefNum = stu.FamRefNum WHERE s.IsMember = 1 AND s.Grade <> 98 ";
                return query_current_parent;
                }
    

}
