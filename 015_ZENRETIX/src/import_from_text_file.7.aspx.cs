/*
 * Imports rows from a parsed text table into the school database. The page's dt_columnDecisions
 * table drives every step: it maps each source column title to a target variable type, a target
 * table, a contact flag and a user-selected variable name. CombinePhoneNumsDescriptionsAndTypes_v2
 * folds each row's number, description and type cells into one '*'-separated list of
 * "number^description%type" entries, and the Number handling in the insert methods splits entries
 * of that form back apart. InsertStudentAndContactNewSchoolData creates students together with
 * their contacts, InsertStudentData creates students only, and InsertContactData creates or
 * updates contacts only. Each insert method gets reference numbers from helpers, inserts skeleton
 * rows, then issues one UPDATE per mapped non-blank cell, so the skeleton rows must exist before
 * the column loop writes to them.
 */
using System;
using System.Data;
using System.Linq;
using GalmeNia;
using ZENRETIXClub;
using NorleTro;
using TelmeLio;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using BririVio;
public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    #region Functions

    /// <summary>
    /// Rewrites phone data in place. For each row of dt from index 1 onward, it walks
    /// dt_columnDecisions in order and collects the current number, description and type cells.
    /// When IsSetPhoneNumColumn reports a complete group, it appends "number^description%type*" to
    /// a per-row list, which is then stored in the first NUMBER column. Example: number 5551234,
    /// description Home and type 2 give "5551234^Home%2*".
    /// </summary>
    protected void CombinePhoneNumsDescriptionsAndTypes_v2(DataTable dt)
    {
        // colType and col are declared outside the row loop. col keeps the first NUMBER column
        // title found and reuses it for every later row.
        string colType = "";
        string col = "";
        string colTitle;
        // These totals count decision rows whose upper-cased type is exactly NUMBER, DESCRIPTION
        // or TYPE, with no suffix removed. IsSetPhoneNumColumn uses the description and type
        // totals to decide whether a number must wait for a description or type before its group
        // is recorded.
        int amountOfRanksThatExist = 0;
        int amountOfDescsThatExist = 0;
        int amountOfTypesThatExist = 0;
        for (int i = 0; i < dt_columnDecisions.Rows.Count; i++)
        {
            string varType = dt_columnDecisions.Rows[i]["zenretix Variable Type"].ToString().ToUpper();
            if (varType == "NUMBER")
            {
                amountOfRanksThatExist++;
            }
            else if (varType == "DESCRIPTION")
            {
                amountOfDescsThatExist++;
            }
            else if (varType == "TYPE")
            {
                amountOfTypesThatExist++;
            }
        }
        // num, desc and type carry over between decision rows and between data rows. A NUMBER
        // column clears desc and type, so a new group does not inherit the previous group's text.
        string num = "";
        string desc = "";
        string type = "";
        // Starting at index 1 leaves row 0 of dt unchanged.
        for (int i = 1; i < dt.Rows.Count; i++)
        {
            // The hit counters restart for each data row and again each time a group is recorded.
            int num_column_hit_counter = 0;
            int desc_column_hit_counter = 0;
            int type_column_hit_counter = 0;

            // Holds this row's groups. The '*' after each entry is the separator the insert
            // methods split on.
            string lstRanks = "";
            for (int j = 0; j < dt_columnDecisions.Rows.Count; j++)
            {
                colType = dt_columnDecisions.Rows[j]["zenretix Variable Type"].ToString().ToUpper();
                // Drops the last two characters before comparing, so a value such as "NUMBERC1"
                // becomes "NUMBER". A value shorter than two characters makes Substring throw.
                colType = colType.Substring(0, colType.Length - 2);
                // This if is separate from the chain below, so a NUMBER column also reaches the
                // IsSetPhoneNumColumn check in the same pass. When no description or type columns
                // are counted, the number is recorded at once.
                if (colType == "NUMBER")
                {
                    num_column_hit_counter++;
                    colTitle = dt_columnDecisions.Rows[j]["Column Titles"].ToString();
                    num = dt.Rows[i][colTitle].ToString();
                    // Only the first NUMBER column title ever seen becomes the target column for
                    // the combined list.
                    if (String.IsNullOrEmpty(col))
                    {
                        col = colTitle;
                    }
                    desc = "";
                    type = "";
                }
                // Description and type cells only overwrite desc and type. Their group is recorded
                // on a later decision row that is neither description nor type.
                if (colType == "DESCRIPTION")
                {
                    desc_column_hit_counter++;
                    colTitle = dt_columnDecisions.Rows[j]["Column Titles"].ToString();
                    desc = dt.Rows[i][colTitle].ToString();
                }
                else if(colType == "TYPE")
                {
                    type_column_hit_counter++;
                    colTitle = dt_columnDecisions.Rows[j]["Column Titles"].ToString();
                    type = dt.Rows[i][colTitle].ToString();
                }
                else if (IsSetPhoneNumColumn(num_column_hit_counter, desc_column_hit_counter, type_column_hit_counter, amountOfRanksThatExist, amountOfDescsThatExist, amountOfTypesThatExist))
                {
                    // Contains is a substring test over the whole list, so a number already
                    // recorded is not appended again. A number that appears inside a longer
                    // recorded entry is also skipped. Example: with "5551234^Home%2*" recorded,
                    // "1234" is not added.
                    if (!lstRanks.Contains(num))
                    {
                        lstRanks = lstRanks + num + "^" + desc + "%" + type + "*";
                    }
                    // Resetting the counters lets the next number start a fresh group.
                    num_column_hit_counter = 0;
                    desc_column_hit_counter = 0;
                    type_column_hit_counter = 0;
                }
            }
            // A cell already holding '^' keeps its content and gets the new list appended after
            // it. Otherwise the raw number text is discarded first.
            if (!dt.Rows[i][col].ToString().Contains("^"))//That means that no column include the Rank in it.
            {
                dt.Rows[i][col] = "";
            }
            // When the row produced no complete group, lstRanks is empty and the cleared cell
            // stays empty.
            dt.Rows[i][col] = dt.Rows[i][col]?.ToString() + lstRanks;
        }
    }
    /// <summary>
    /// Returns true when at least one number was hit and, separately for descriptions and types,
    /// either none are counted in the mapping or at least one was hit in the current group.
    /// Example: with one description column and no type columns, a number alone gives false, while
    /// a number plus a description gives true.
    /// </summary>
    protected bool IsSetPhoneNumColumn(int num_column_hit_counter, int desc_column_hit_counter, int type_column_hit_counter, int amount_of_num_columns, int amount_of_desc_columns, int amount_of_type_columns)
    {
        bool isToCounting = false;
        // The four branches cover these cases: number only; number and description; number and
        // type; and number, description and type.
        if (num_column_hit_counter > 0 && amount_of_desc_columns == 0 && amount_of_type_columns == 0)
        {
            isToCounting = true;
        }
        else if (num_column_hit_counter > 0 && desc_column_hit_counter > 0 && amount_of_type_columns == 0)
        {
            isToCounting = true;
        }
        else if (num_column_hit_counter > 0 && amount_of_desc_columns == 0 && type_column_hit_counter > 0)
        {
            isToCounting = true;
        }
        else if (num_column_hit_counter > 0 && desc_column_hit_counter > 0 && type_column_hit_counter > 0)
        {
            isToCounting = true;
        }
        return isToCounting;
    }
    /// <summary>
    /// Returns the Column Titles value of the first decision row whose UserSelectedVariable matches
    /// typeWanted, ignoring case, or "" when nothing matches. Callers test for "" to see whether a
    /// field was mapped at all.
    /// </summary>
    protected string GetColumnNameByName(string typeWanted)
    {
        string colname = "";
        for (int colCount = 0; colCount < dt_columnDecisions.Rows.Count; colCount++)
        {
            if (dt_columnDecisions.Rows[colCount]["UserSelectedVariable"].ToString().ToUpper() == typeWanted.ToUpper())
            {
                colname = dt_columnDecisions.Rows[colCount]["Column Titles"].ToString();
                break;
            }
        }
        return colname;
    }
    /// <summary>
    /// Main student-plus-contact import. Each row with at least five non-blank cells takes one of
    /// two branches. In the single-contact branch (CheckIfMultipleContacts false), the contact and
    /// student are matched or created and every mapped column is written. In the other branch,
    /// '*'-separated contact fields are split into several contacts linked to one new student. Rows
    /// that finish either branch add a "Student Inserted" row to dt_result, and the StuRefNums
    /// gathered are shown as "(a,b,c)" in lbl_stuRefNums_data. Returns false only when dt has no
    /// rows.
    /// </summary>
    protected bool InsertStudentAndContactNewSchoolData(DataTable dt, DataTable dt_result)
    {
        // Year-specific table names come from GetAYearTablename. The contact tables use fixed
        // names.
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string fameTable = "Contacts";
        string famePhoneTable = "ContactsPhones";
        string stuContactTable = "StuContactRefOther";
        string StuContactRefTable = "StuContactRef";
        string stuLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string gradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string attLastLocTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        // The cast expects a CurrentUserSettings object in Session under "currUserObject". The
        // user name is stamped into the lunch, grades and last-location inserts.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The building license number, as text, fills both DbBuildingNumber and BuildingNumber in
        // the student row.
        string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        // Starts the list with "(". Each StuRefNum is appended with a trailing comma, which is
        // removed after the loop.
        string all_studentRefNumsImported = "(";
        bool isSuccess = true;
        if (dt.Rows.Count != 0)
        {
            //Let's move though each row and find the family number, create a new one if it does not exist.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Counts the cells that are blank after trimming.
                int emptyColumCounter = 0;
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    if (row[k].ToString().Trim() == "")
                    {
                        emptyColumCounter++;
                    }
                }
                // A row is processed only when fewer than Columns.Count - 4 cells are blank,
                // meaning at least five are filled. Example: with 12 columns, 7 blank cells pass
                // (7 < 8) but 8 blank cells skip the row.
                if (emptyColumCounter < (dt.Columns.Count - 4))
                {
                    // The single-contact branch reads contact fields directly from the row. The
                    // other branch splits them on '*' into one contact per position.
                    if (!CheckIfMultipleContacts(row))
                    {
                        bool contactRefFamilyExists = false;
                        // A result of 0 means no existing contact was found, which is handled
                        // next.
                        long famRefNum = CheckIfContactExists(row, false, "", "", "", out contactRefFamilyExists);

                        string sql_contact = "";
                        if (famRefNum == 0)//contact does not exist
                        {
                            // The Contacts insert is only built here. It runs inside the student
                            // batch further down, so it executes only when that batch does.
                            famRefNum = CreateNewFamRefNum();
                            if (famRefNum != 0)
                            {
                                sql_contact = "INSERT INTO " + fameTable + "(FamRefNum, UpdateDate) VALUES(" + famRefNum + ", NOW());";
                            }
                        }

                        bool studRefNumsExists = false;
                        // Returns the matched StuRefNum or 0, and sets studRefNumsExists. The
                        // skeleton inserts below depend on that flag, not on whether a new number
                        // was created.
                        long studRefNum = CheckIfStudentExists(row, out studRefNumsExists);


                        if (studRefNum == 0)//we need to make a new studentRefNum
                        {
                            // CreateNewStuRefNum can return 0. In that case the row gets no
                            // inserts or column updates.
                            studRefNum = CreateNewStuRefNum();
                        }
                        // Both reference numbers must be non-zero before anything is written for
                        // this row.
                        if (studRefNum != 0 && famRefNum != 0)
                        {
                            // Only students whose reference numbers were both valid join the
                            // displayed list.
                            all_studentRefNumsImported = all_studentRefNumsImported + studRefNum + ",";
                            // The skeleton student, link, lunch, grades and last-location rows are
                            // inserted only when studRefNumsExists is true. Otherwise the column
                            // updates below target rows that already exist.
                            if (studRefNumsExists)
                            {
                                // The skeleton student has Grade 0 and has IsMember and
                                // IncludeInAttendance set to 1. buildingNum is inserted once as
                                // text and once through Convert.ToInt32, which throws if it is not
                                // numeric.
                                string sql_student = "INSERT INTO " + stuTable + "(StuRefNum, DbBuildingNumber, Grade, BuildingNumber, UpdateDate, IsMember, IncludeInAttendance) Values(" + studRefNum + ", " + buildingNum + ", 0, " + Convert.ToInt32(buildingNum) + ", NOW(), 1, 1);";
                                string sql_otherStu = "INSERT INTO " + stuContactTable + "(StuRefNum, UpdateDate) VALUES(" + studRefNum + ", NOW());";
                                // One string carries three inserts: lunch with status 'P' and
                                // charges allowed, zeroed grade totals, and last location 0, each
                                // stamped with userName.
                                string sql_stuLunch = "INSERT INTO " + stuLunchTable + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 'P', 1,'" + userName + "', NOW()); INSERT INTO " + gradesTable + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + userName + "', NOW()); INSERT INTO " + attLastLocTable + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0, '" + userName + "', NOW());";
                                // Links the student to the contact as family number 1: used,
                                // included in reports and mailings, without lunch or fee access,
                                // with RecordType 1.
                                string sql_StuContactRef = "INSERT INTO " + StuContactRefTable + "(StuRefNum, FamilyNumber, FamRefNum, UpdateDate, IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess, HasFeesAccess, RecordType) VALUES(" + studRefNum + ", 1, " + famRefNum + ", NOW(), 1, 1, 1, 0, 0, 1);";
                                // The student row comes first in the batch. sql_contact is empty
                                // when the contact already existed, so only the link is added for
                                // that contact.
                                DataAccess.RunNonQueryTransaction(sql_student + sql_contact + sql_otherStu + sql_StuContactRef + sql_stuLunch);
                            }

                            // One pass per mapping row. The cell under Column Titles is cleaned
                            // and written to TableNameForInsert, keyed by StuRefNum for student
                            // fields and by FamRefNum for contact fields.
                            for (int column = 0; column < dt_columnDecisions.Rows.Count; column++)
                            {
                                string zenretix_varType = dt_columnDecisions.Rows[column]["zenretix Variable Type"].ToString();
                                // Uses the same two-character suffix removal as the phone
                                // combiner, but without upper-casing. The comparisons below are
                                // therefore case-sensitive, for example "DateOfBirth".
                                zenretix_varType = zenretix_varType.Substring(0, zenretix_varType.Length - 2);
                                string colTitle = dt_columnDecisions.Rows[column]["Column Titles"].ToString();
                                string tableName = dt_columnDecisions.Rows[column]["TableNameForInsert"].ToString();
                                bool isContact = false;
                                try
                                {
                                    // A missing or unconvertible IsContact value leaves isContact
                                    // false, so the column is treated as a student field.
                                    isContact = Convert.ToBoolean(dt_columnDecisions.Rows[column]["IsContact"]);
                                }
                                catch { }

                                string notCleaned = row[colTitle].ToString();
                                // Blank cells are skipped, so the import never clears a value
                                // already stored.
                                if (notCleaned != "")
                                {
                                    string cleaned = Common_thread_safe.StringCleaner(notCleaned);
                                    // Mappings without a type or target table are never written.
                                    // Neither are the StuRefNum and FamRefNum columns themselves.
                                    if (zenretix_varType != "" && tableName != "" && zenretix_varType != "StuRefNum" && zenretix_varType != "FamRefNum")
                                    {
                                        if (!isContact)
                                        {
                                            if (zenretix_varType == "DateOfBirth")
                                            {
                                                // Birth dates pass through ReformatDateForMySQL
                                                // before they are stored.
                                                cleaned = Common_thread_safe.ReformatDateForMySQL(cleaned);
                                            }
                                            if (zenretix_varType == "Gender")
                                            {
                                                // The test uses the raw cell and is case-sensitive.
                                                // Only "Male" or "M" give M, so "male", "m", a blank
                                                // after cleaning, or anything else give F.
                                                cleaned = "F";
                                                if(notCleaned == "Male" || notCleaned == "M")
                                                {
                                                    cleaned = "M";
                                                }
                                            }
                                            if (zenretix_varType == "StudentPassword")
                                            {
                                                // Student passwords are stored through
                                                // AESEncryption.EcryptPassword with the Students key
                                                // id, not as typed.
                                                cleaned = AESEncryption.EcryptPassword(cleaned, Convert.ToInt16(AESEncryption.AppAESIDs.Students));
                                            }
                                            // A transform above can yield an empty string. An
                                            // empty result is not written.
                                            if (!String.IsNullOrEmpty(cleaned))
                                            {
                                                DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + zenretix_varType + " ='" + MySqlHelper.EscapeString(cleaned) + "' WHERE StuRefNum = " + studRefNum + ";");
                                            }
                                        }
                                        else if (zenretix_varType == "Number")
                                        {
                                            // A Number cell carries the "number^description%type"
                                            // list. Each valid entry becomes one row in the
                                            // family's phone table.
                                            string sql = "";
                                            //Ranking
                                            string[] ranking = cleaned.Split('*');
                                            //Pull down the current records for this family.
                                            DataTable dt_currentRecords = DataAccess.RunSqlQuerywithDataTable("SELECT Number, ID FROM " + tableName + " WHERE FamRefNum = " + famRefNum + ";");
                                            // New IDs start after the count of existing rows.
                                            // Example: a family with two phone rows starts at 3.
                                            int id = dt_currentRecords.Rows.Count + 1;
                                            for (int rankCount = 0; rankCount < ranking.Length; rankCount++)
                                            {
                                                string num = ranking[rankCount];
                                                int descIndex = num.IndexOf("^");
                                                // descIndex > 0 skips the empty piece after the
                                                // final '*' and any entry whose number part is
                                                // empty.
                                                if (descIndex > 0)
                                                {
                                                    int typeIndex = num.IndexOf("%");
                                                    string number = num.Substring(0, descIndex);
                                                    // The description is the text between '^' and '%',
                                                    // and the type is the text after '%'. Example:
                                                    // "5551234^Home%2" gives number 5551234, description
                                                    // Home and type 2.
                                                    string desc = num.Substring((descIndex + 1), (typeIndex - (descIndex + 1)));
                                                    string type = num.Substring((typeIndex + 1), (num.Length - (typeIndex + 1)));
                                                    try
                                                    {
                                                        // The conversion is only a check. A type that is not
                                                        // a valid Int16 is stored as "0".
                                                        Convert.ToInt16(type);
                                                    }
                                                    catch
                                                    {
                                                        type = "0";
                                                    }
                                                    if (number != "" )
                                                    {
                                                        //Need to find the next row to use.
                                                        if(dt_currentRecords.Select("ID = " + id.ToString()).Length != 0)
                                                        {
                                                            // A candidate ID that is already taken is bumped by
                                                            // one step per entry. Example: existing IDs 1 and 3
                                                            // give a count of 2, so the start is 3, which is
                                                            // taken, so 4 is used.
                                                            id++;
                                                        }
                                                        // Quotes are doubled for the DataTable filter
                                                        // expression. An entry whose number already exists
                                                        // for the family is skipped.
                                                        DataRow[] check = dt_currentRecords.Select("Number = '" + number.Replace("'", "''") + "'");
                                                        // IDs of 9 or more are never inserted, so this path
                                                        // stores at most eight numbers per family. Rank
                                                        // always receives the same value as ID.
                                                        if (id < 9 && check.Length == 0)
                                                        {
                                                            sql = sql + "INSERT INTO " + tableName + " (FamRefNum, ID, `Rank`, Type, Number, Description) VALUES(" + famRefNum + ",'" + id + "','" + id + "','" + MySqlHelper.EscapeString(type) + "','" + MySqlHelper.EscapeString(number) + "', '" + MySqlHelper.EscapeString(desc) + "');";
                                                            id++;
                                                        }

                                                    }
                                                }
                                            }
                                            // All accepted entries go to the database in a single
                                            // call.
                                            if (sql != "")
                                            {
                                                DataAccess.RunNonQueryTransaction(sql);
                                            }
                                        }
                                        else if (zenretix_varType.Contains("Email"))
                                        {
                                            // Email cells hold '*'-separated addresses. The first
                                            // goes to the column named by the type, and later ones
                                            // go to that name plus their position, for example
                                            // Email, Email2, Email3.
                                            int rank = 1;
                                            string sql = "";
                                            foreach (string email in cleaned.Split('*'))
                                            {
                                                string emailNum = zenretix_varType;
                                                if (rank != 1)
                                                {
                                                    emailNum = zenretix_varType + rank.ToString();
                                                }
                                                // Each address is escaped. The statements are
                                                // concatenated and run together after the loop.
                                                sql = sql + "UPDATE " + tableName + " SET " + emailNum + " = '" + MySqlHelper.EscapeString(email) + "' WHERE FamRefNum = " + famRefNum + ";";
                                                rank++;
                                            }
                                            DataAccess.RunNonQueryTransaction(sql);
                                        }
                                        else if (zenretix_varType != "Description" && zenretix_varType != "Type")
                                        {
                                            // Description and Type mappings fall through without
                                            // any write, because their values already travel
                                            // inside the Number entries. Any other contact field
                                            // updates its table by FamRefNum.
                                            if (!String.IsNullOrEmpty(cleaned))
                                            {
                                                DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + zenretix_varType + " ='" + MySqlHelper.EscapeString(cleaned) + "' WHERE FamRefNum = " + famRefNum + ";");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Grade and KindergartenGroup are read back for the student. Rows[0]
                        // requires the student row to exist.
                        DataTable dt_gradKinderGroup = DataAccess.RunSqlQuerywithDataTable("SELECT Grade, KindergartenGroup FROM " + stuTable + " WHERE StuRefNum = " + studRefNum + ";");
                        string grade = dt_gradKinderGroup.Rows[0]["Grade"].ToString();
                        string kindergartenGroup = dt_gradKinderGroup.Rows[0]["KindergartenGroup"].ToString();
                        // Homeless defaults to "0" unless a homeless type whose Text contains "Not
                        // Applicable" is found. In that case its Value is used.
                        DataTable dt_homelessTypes = Student.LoadHomelessTypes();
                        string value = "0";
                        for (int typeCounter = 0; typeCounter < dt_homelessTypes.Rows.Count; typeCounter++)
                        {
                            if (dt_homelessTypes.Rows[typeCounter]["Text"].ToString().Contains("Not Applicable"))
                            {
                                value = dt_homelessTypes.Rows[typeCounter]["Value"].ToString();
                                break;
                            }
                        }
                        // The state comes from the column the user mapped as "Statec1".
                        string stateWanted = "Statec1";
                        string stateCol = GetColumnNameByName(stateWanted);
                        string stateVal = row[stateCol].ToString();
                        string sqlToRunEnd = "";
                        // IA and WI students also get an LEPPart value. Students in other states
                        // keep their current LEPPart.
                        if (stateVal == "IA")
                        {
                            // Selects the ELL status row whose Value is '99' and uses that Value.
                            // Indexing [0] requires such a row to exist.
                            string LEPPart = Student.LoadEllStatus().Select("Value = '99'")[0]["Value"].ToString();
                            sqlToRunEnd = ", LEPPart = " + LEPPart + " ";
                        }
                        else if (stateVal == "WI")
                        {
                            sqlToRunEnd = ", LEPPart = 7 ";
                        }
                        // Sets the final flags: Homeless, included in state reporting, ranked and
                        // honor roll. sqlToRunEnd starts with a comma, so it slots in before
                        // WHERE.
                        DataAccess.RunNonQueryTransaction("UPDATE " + stuTable + " SET Homeless = '" + value + "', IsIncludeInStateReporting = '1', IsRanked = '1', IsInHonorRoll = '1' " + sqlToRunEnd + "WHERE StuRefNum = " + studRefNum + ";");
                        // Records the student in the caller's result table with the message
                        // "Student Inserted".
                        DataRow dr_res = dt_result.NewRow();
                        dr_res["Student"] = studRefNum;
                        dr_res["Error"] = "Student Inserted";
                        dt_result.Rows.Add(dr_res);
                    }
                    else
                    {
                        // In the multi-contact branch the student is never looked up. Every row
                        // gets a new StuRefNum, which is listed even if nothing else is written.
                        long studRefNum = CreateNewStuRefNum();

                        all_studentRefNumsImported = all_studentRefNumsImported + studRefNum + ",";

                        // familyNumber counts only the contacts created for this student. It fills
                        // FamilyNumber on each link and marks which one is first.
                        int familyNumber = 1;

                        //Make up the contact ref number now.
                        string fName1 = "FirstNamec1"; string fName1Col = GetColumnNameByName(fName1);
                        string lName1 = "LastNamec1"; string lName1Col = GetColumnNameByName(lName1);
                        string addr1 = "Addressc1"; string addr1Col = GetColumnNameByName(addr1);
                        string addr2 = "Address 2c1"; string addr2Col = GetColumnNameByName(addr2);
                        string email1 = "Emailc1"; string email1Col = GetColumnNameByName(email1);
                        string num1 = "Numberc1"; string num1Col = GetColumnNameByName(num1);
                        string city1 = "Cityc1"; string city1Col = GetColumnNameByName(city1);
                        string state1 = "Statec1"; string state1Col = GetColumnNameByName(state1);
                        string zip1 = "Zipc1"; string zip1Col = GetColumnNameByName(zip1);

                        // Nothing is written for the row unless first name, last name and address
                        // are all mapped.
                        if (fName1Col != "" && lName1Col != "" && addr1Col != "")
                        {
                            // Position k of each '*'-separated field belongs to contact k, and the
                            // first names set the count. Example: "Ann*Bob" with "Lee*Ray" gives
                            // contacts Ann Lee and Bob Ray.
                            string[] fname = row[fName1Col].ToString().Split('*');
                            string[] lname = new string[] { "" };
                            if (lName1Col != "")
                            {
                                lname = row[lName1Col].ToString().Split('*');
                            }
                            string[] addr = new string[] { "" };
                            if (addr1Col != "")
                            {
                                addr = row[addr1Col].ToString().Split('*');
                            }

                            string[] addr2c1 = new string[] { "" };
                            if (addr2Col != "")
                            {
                                addr2c1 = row[addr2Col].ToString().Split('*');
                            }

                            string[] email = new string[] { "" };
                            if (email1Col != "")
                            {
                                email = row[email1Col].ToString().Split('*');
                            }


                            string[] num_desc_type = new string[] { "" };
                            if (num1Col != "")
                            {
                                num_desc_type = row[num1Col].ToString().Split('*');
                            }

                            // Zip, state and city are not split, so every contact in the row gets
                            // the same values.
                            string zip = "";
                            if (zip1Col != "")
                            {
                                zip = row[zip1Col].ToString();
                            }

                            string state = "";
                            if (state1Col != "")
                            {
                                state = row[state1Col].ToString();
                            }

                            string city = "";
                            if (city1Col != "")
                            {
                                city = row[city1Col].ToString();
                            }

                            for (int fNameCount = 0; fNameCount < fname.Length; fNameCount++)
                            {
                                string fname_val = fname[fNameCount];
                                string lname_val = "";
                                // A shorter array leaves the missing position as "" because the
                                // index error is swallowed.
                                try
                                {
                                    lname_val = lname[fNameCount];
                                }
                                catch { }
                                string addr_val = "";
                                try
                                {
                                    addr_val = addr[fNameCount];
                                }
                                catch { }
                                string email_val = "";
                                try
                                {
                                    email_val = email[fNameCount];
                                }
                                catch { }
                                string num_desc_type_val = "";
                                try
                                {
                                    num_desc_type_val = num_desc_type[fNameCount];
                                }
                                catch { }

                                bool contactRefFamilyExists = false;
                                // Matches this contact by its own name and address. A result of 0
                                // means the contact is new.
                                long famRefNum = CheckIfContactExists(row, true, fname_val, lname_val, addr_val, out contactRefFamilyExists);
                                // Only new contacts are inserted and linked. The phone and email
                                // handling below also runs only for new contacts.
                                if (famRefNum == 0)
                                {
                                    famRefNum = CreateNewFamRefNum();
                                    // Both reference numbers must be non-zero for the contact and
                                    // link rows.
                                    if (famRefNum != 0 && studRefNum != 0)
                                    {
                                        string sql_contact = "INSERT INTO " + fameTable + "(FamRefNum, FirstName, LastName, Address, City, State, Zip, Email, UpdateDate) VALUES(" + famRefNum + ", '" + MySqlHelper.EscapeString(fname_val) + "', '" + MySqlHelper.EscapeString(lname_val) + "', '" + MySqlHelper.EscapeString(addr_val) + "', '" + MySqlHelper.EscapeString(city) + "', '" + MySqlHelper.EscapeString(state) + "', '" + MySqlHelper.EscapeString(zip) + "', '" + MySqlHelper.EscapeString(email_val) + "', NOW());";
                                        // Values land by position: IsUsed 1, IsIncludeInReports
                                        // from isUsed, IsIncludeInMailings from isReport, both
                                        // access flags 0, and RecordType from isMail. The first
                                        // new contact therefore gets 1, 1, 1 and later ones get 0,
                                        // 0, 6.
                                        int isUsed = 0;
                                        int isReport = 0;
                                        int isMail = 6;
                                        if (familyNumber == 1)
                                        {
                                            isUsed = 1;
                                            isReport = 1;
                                            isMail = 1;
                                        }
                                        string sql_StuContactRef = "INSERT INTO " + StuContactRefTable + "(StuRefNum, FamilyNumber, FamRefNum, UpdateDate, IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess, HasFeesAccess, RecordType) VALUES(" + studRefNum + ", " + familyNumber + ", " + famRefNum + ", NOW(), 1, " + isUsed + ", " + isReport + ", 0, 0, " + isMail + ");";
                                        DataAccess.RunNonQueryTransaction(sql_contact + sql_StuContactRef);
                                        // familyNumber advances only when a contact was actually
                                        // inserted.
                                        familyNumber++;
                                    }

                                    if (num_desc_type_val != "")
                                    {
                                        DataTable dt_contactsphone = DataAccess.RunSqlQuerywithDataTable("SELECT Number, ID FROM " + famePhoneTable + " WHERE FamRefNum = " + famRefNum + ";");

                                        // Each contact has one phone entry. It must contain both
                                        // '^' and '%', because an IndexOf result of -1 makes
                                        // Substring throw.
                                        int firstConcat = num_desc_type_val.IndexOf("^");
                                        int secondConcat = num_desc_type_val.IndexOf("%");
                                        string number = num_desc_type_val.Substring(0, firstConcat);
                                        string desc = num_desc_type_val.Substring((firstConcat + 1), (secondConcat - (firstConcat + 1)));
                                        string type = num_desc_type_val.Substring((secondConcat + 1), (num_desc_type_val.Length - (secondConcat + 1)));
                                        try
                                        {
                                            Convert.ToInt16(type);
                                        }
                                        catch
                                        {
                                            type = "0";
                                        }
                                        //Check if number exists already
                                        bool insert = true;
                                        // A number that already exists for the family is skipped.
                                        // Otherwise the new row takes ID and Rank equal to the
                                        // existing count plus one, so two existing rows give 3.
                                        for (int numCount = 0; numCount < dt_contactsphone.Rows.Count; numCount++)
                                        {
                                            if (dt_contactsphone.Rows[numCount]["Number"].ToString() == number)
                                            {
                                                insert = false;
                                                break;
                                            }
                                        }
                                        if (insert)
                                        {
                                            string sql = "INSERT INTO " + famePhoneTable + " (FamRefNum, ID, `Rank`, Type, Number, Description) VALUES(" + famRefNum + ",'" + (dt_contactsphone.Rows.Count + 1) + "','" + (dt_contactsphone.Rows.Count + 1) + "','" + type + "','" + MySqlHelper.EscapeString(number) + "', '" + MySqlHelper.EscapeString(desc) + "');";
                                            if (sql != "")
                                            {
                                                DataAccess.RunNonQueryTransaction(sql);
                                            }
                                        }
                                    }

                                    if (email_val != "")
                                    {
                                        // The CASE picks the first of Email through Email8 that is
                                        // NULL. When all eight are filled it falls back to Email,
                                        // which is then overwritten.
                                        DataTable dt_emails = DataAccess.RunSqlQuerywithDataTable("SELECT CASE WHEN Email IS NULL THEN 'Email' WHEN Email2 IS NULL THEN 'Email2' WHEN Email3 IS NULL THEN 'Email3' WHEN Email4 IS NULL THEN 'Email4' WHEN Email5 IS NULL THEN 'Email5' WHEN Email6 IS NULL THEN 'Email6' WHEN Email7 IS NULL THEN 'Email7' WHEN Email8 IS NULL THEN 'Email8' ELSE 'Email' END AS EmailToInsertTo FROM " + fameTable + " WHERE FamRefNum = " + famRefNum + ";");
                                        string sql = "UPDATE " + fameTable + " SET " + dt_emails.Rows[0]["EmailToInsertTo"].ToString() + " = '" + MySqlHelper.EscapeString(email_val) + "' WHERE FamRefNum = " + famRefNum + ";";
                                        DataAccess.RunNonQueryTransaction(sql);
                                    }
                                }
                            }

                            // The student skeleton rows are written after the contact links.
                            // Unlike the single-contact branch, IsMember and IncludeInAttendance
                            // are not set here.
                            string sql_student = "INSERT INTO " + stuTable + "(StuRefNum, DbBuildingNumber, Grade, BuildingNumber, UpdateDate) Values(" + studRefNum + ", " + buildingNum + ", 0, " + buildingNum + ", NOW());";
                            string sql_otherStu = "INSERT INTO " + stuContactTable + "(StuRefNum, UpdateDate) VALUES(" + studRefNum + ", NOW());";
                            string sql_stuLunch = "INSERT INTO " + stuLunchTable + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 'P', 1,'" + userName + "', NOW()); INSERT INTO " + gradesTable + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + userName + "', NOW()); INSERT INTO " + attLastLocTable + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0, '" + userName + "', NOW());";
                            DataAccess.RunNonQueryTransaction(sql_student + sql_otherStu + sql_stuLunch);

                            // Contact fields were written above, so only non-contact mappings are
                            // applied here. Reference-number types are not excluded in this loop,
                            // and an empty transformed value is still written.
                            for (int column = 0; column < dt_columnDecisions.Rows.Count; column++)
                            {
                                string zenretix_varType = dt_columnDecisions.Rows[column]["zenretix Variable Type"].ToString();
                                zenretix_varType = zenretix_varType.Substring(0, zenretix_varType.Length - 2);
                                string colTitle = dt_columnDecisions.Rows[column]["Column Titles"].ToString();
                                string tableName = dt_columnDecisions.Rows[column]["TableNameForInsert"].ToString();
                                bool isContact = false;
                                try
                                {
                                    isContact = Convert.ToBoolean(dt_columnDecisions.Rows[column]["IsContact"]);
                                }
                                catch { }

                                string notCleaned = row[colTitle].ToString();
                                if (notCleaned != "")
                                {
                                    string cleaned = Common_thread_safe.StringCleaner(notCleaned);
                                    if (zenretix_varType != "" && tableName != "")
                                    {
                                        if (!isContact)
                                        {
                                            if (zenretix_varType == "DateOfBirth")
                                            {
                                                cleaned = Common_thread_safe.ReformatDateForMySQL(cleaned);
                                            }
                                            if (zenretix_varType == "Gender")
                                            {
                                                cleaned = "F";
                                                if (notCleaned == "Male" || notCleaned == "M")
                                                {
                                                    cleaned = "M";
                                                }
                                            }
                                            if (zenretix_varType == "StudentPassword")
                                            {
                                                cleaned = AESEncryption.EcryptPassword(cleaned, Convert.ToInt16(AESEncryption.AppAESIDs.Students));
                                            }
                                            // Student fields update the mapped table by StuRefNum.
                                            // The skeleton student row inserted just before must
                                            // already exist for the update to hit a row.
                                            DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + zenretix_varType + " ='" + MySqlHelper.EscapeString(cleaned) + "' WHERE StuRefNum = " + studRefNum + ";");
                                        }
                                    }
                                }
                            }

                            // Applies the same finishing step as the single-contact branch. Here
                            // the state comes from the unsplit Statec1 value read earlier.
                            DataTable dt_gradKinderGroup = DataAccess.RunSqlQuerywithDataTable("SELECT Grade, KindergartenGroup FROM " + stuTable + " WHERE StuRefNum = " + studRefNum + ";");
                            string grade = dt_gradKinderGroup.Rows[0]["Grade"].ToString();
                            string kindergartenGroup = dt_gradKinderGroup.Rows[0]["KindergartenGroup"].ToString();
                            DataTable dt_homelessTypes = Student.LoadHomelessTypes();
                            string value = "0";
                            for (int typeCounter = 0; typeCounter < dt_homelessTypes.Rows.Count; typeCounter++)
                            {
                                if (dt_homelessTypes.Rows[typeCounter]["Text"].ToString().Contains("Not Applicable"))
                                {
                                    value = dt_homelessTypes.Rows[typeCounter]["Value"].ToString();
                                    break;
                                }
                            }
                            string sqlToRunEnd = "";
                            // Only IA and WI change LEPPart. Any other state, including an empty
                            // one, adds nothing to the update.
                            if (state == "IA")
                            {
                                string LEPPart = Student.LoadEllStatus().Select("Value = '99'")[0]["Value"].ToString();
                                sqlToRunEnd = ", LEPPart = " + LEPPart + " ";
                            }
                            else if (state == "WI")
                            {
                                sqlToRunEnd = ", LEPPart = 7 ";
                            }
                            DataAccess.RunNonQueryTransaction("UPDATE " + stuTable + " SET Homeless = '" + value + "', IsIncludeInStateReporting = '1', IsRanked = '1', IsInHonorRoll = '1' " + sqlToRunEnd + "WHERE StuRefNum = " + studRefNum + ";");
                            // Adds one result row per student created in this branch.
                            DataRow dr_res = dt_result.NewRow();
                            dr_res["Student"] = studRefNum;
                            dr_res["Error"] = "Student Inserted";
                            dt_result.Rows.Add(dr_res);
                        }
                    }
                }
            }
        }
        else
        {
            isSuccess = false;
        }
        // Example: references 12 and 15 give "(12,15," and then "(12,15)". When no student was
        // added, the lone "(" is removed and the result is ")".
        all_studentRefNumsImported = all_studentRefNumsImported.Substring(0, all_studentRefNumsImported.Length - 1);//Takes out the last ","
        all_studentRefNumsImported = all_studentRefNumsImported + ")";

        // Shows the collected list of imported students on the page.
        lbl_stuRefNums_data.Text = all_studentRefNumsImported;

        return isSuccess;
    }
    /// <summary>
    /// Student-only import. Every row with at least one non-blank cell gets a new StuRefNum,
    /// skeleton rows, and a write for each mapped non-contact column. It then gets a StudentID from
    /// CreateNewStudentID based on its grade and kindergarten group. Returns false only for an
    /// empty table.
    /// </summary>
    protected bool InsertStudentData(DataTable dt)
    {
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactTable = "StuContactRefOther";
        string stuLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string gradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string attLastLocTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        bool isSuccess = true;
        if (dt.Rows.Count != 0)
        {
            //Let's move though each row and find the family number, create a new one if it does not exist.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                int emptyColumCounter = 0;
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    if (row[k].ToString().Trim() == "")
                    {
                        emptyColumCounter++;
                    }
                }
                // A row is processed when at least one cell is not blank after trimming.
                if (emptyColumCounter != dt.Columns.Count)
                {

                    // There is no existing-student lookup, so every processed row creates a new
                    // student.
                    long studRefNum = CreateNewStuRefNum();

                    if (studRefNum != 0)
                    {
                        // Builds the same skeleton rows as the main import: a student with Grade
                        // 0, a contact-other row, lunch, zeroed grades and last location.
                        string sql_student = "INSERT INTO " + stuTable + "(StuRefNum, DbBuildingNumber, Grade, BuildingNumber, UpdateDate, IsMember, IncludeInAttendance) Values(" + studRefNum + ", " + buildingNum + ", 0, " + Convert.ToInt32(buildingNum) + ", NOW(), 1, 1);";
                        string sql_otherStu = "INSERT INTO " + stuContactTable + "(StuRefNum, UpdateDate) VALUES(" + studRefNum + ", NOW());";
                        string sql_stuLunch = "INSERT INTO " + stuLunchTable + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 'P', 1,'" + userName + "', NOW()); INSERT INTO " + gradesTable + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + userName + "', NOW()); INSERT INTO " + attLastLocTable + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + studRefNum + ", 0, '" + userName + "', NOW());";
                        DataAccess.RunNonQueryTransaction(sql_student + sql_otherStu + sql_stuLunch);

                        for (int column = 0; column < dt_columnDecisions.Rows.Count; column++)
                        {
                            string zenretix_varType = dt_columnDecisions.Rows[column]["zenretix Variable Type"].ToString();
                            // Uses the same two-character suffix removal as the other methods. A
                            // value shorter than two characters throws here.
                            zenretix_varType = zenretix_varType.Substring(0, zenretix_varType.Length - 2);
                            string colTitle = dt_columnDecisions.Rows[column]["Column Titles"].ToString();
                            string tableName = dt_columnDecisions.Rows[column]["TableNameForInsert"].ToString();
                            bool isContact = false;
                            try
                            {
                                isContact = Convert.ToBoolean(dt_columnDecisions.Rows[column]["IsContact"]);
                            }
                            catch { }

                            string notCleaned = row[colTitle].ToString();
                            if (notCleaned != "")
                            {
                                string cleaned = Common_thread_safe.StringCleaner(notCleaned);
                                // Contact mappings are ignored here. Only student-side columns
                                // with a target table are written, keyed by StuRefNum.
                                if (zenretix_varType != "" && tableName != "" && !isContact)
                                {
                                    if (zenretix_varType == "DateOfBirth")
                                    {
                                        cleaned = Common_thread_safe.ReformatDateForMySQL(cleaned);
                                    }
                                    if (zenretix_varType == "Gender")
                                    {
                                        cleaned = "F";
                                        if (notCleaned == "Male" || notCleaned == "M")
                                        {
                                            cleaned = "M";
                                        }
                                    }
                                    DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + zenretix_varType + " ='" + MySqlHelper.EscapeString(cleaned) + "' WHERE StuRefNum = " + studRefNum + ";");
                                }
                            }
                        }
                    }
                    // Grade and KindergartenGroup are read back after the column updates, so a
                    // mapped grade column affects the generated StudentID.
                    DataTable dt_gradKinderGroup = DataAccess.RunSqlQuerywithDataTable("SELECT Grade, KindergartenGroup FROM " + stuTable + " WHERE StuRefNum = " + studRefNum + ";");
                    string grade = dt_gradKinderGroup.Rows[0]["Grade"].ToString();
                    string kindergartenGroup = dt_gradKinderGroup.Rows[0]["KindergartenGroup"].ToString();

                    // CreateNewStudentID receives 0 together with the grade and kindergarten
                    // group, and its result is stored as the StudentID.
                    int id = CreateNewStudentID(0, grade, kindergartenGroup);
                    DataAccess.RunNonQueryTransaction("UPDATE " + stuTable + " SET StudentID = " + id + " WHERE StuRefNum = " + studRefNum + ";");
                }
            }
        }
        else
        {
            isSuccess = false;
        }
        return isSuccess;
    }
    /// <summary>
    /// Contact-only import. Each non-empty row is matched to an existing contact, or gets a new
    /// FamRefNum and a bare Contacts row. Then every mapped column is written against that
    /// FamRefNum. Returns true in every case.
    /// </summary>
    protected bool InsertContactData(DataTable dt, DataTable results)
    {
        string fameTable = "Contacts";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow row = dt.Rows[i];
            int emptyColumCounter = 0;

            for (int k = 0; k < dt.Columns.Count; k++)
            {
                if (row[k].ToString().Trim() == "")
                {
                    emptyColumCounter++;
                }
            }
            if (emptyColumCounter != dt.Columns.Count)
            {

                bool contactRefFamilyExists = false;
                // A result of 0 means no existing contact was found. A new FamRefNum and an empty
                // Contacts row are then created.
                long famRefNum = CheckIfContactExists(row, false, "", "", "", out contactRefFamilyExists);

                if (famRefNum == 0)//contact does not exist
                {
                    famRefNum = CreateNewFamRefNum();
                    // When CreateNewFamRefNum returns 0, no Contacts row is inserted.
                    if (famRefNum != 0)
                    {
                        string sql_contact = "INSERT INTO " + fameTable + "(FamRefNum, UpdateDate) VALUES(" + famRefNum + ", NOW());";
                        DataAccess.RunNonQueryTransaction(sql_contact);
                    }
                }

                for (int column = 0; column < dt_columnDecisions.Rows.Count; column++)
                {
                    string zenretix_varType = dt_columnDecisions.Rows[column]["zenretix Variable Type"].ToString();
                    zenretix_varType = zenretix_varType.Substring(0, zenretix_varType.Length - 2);
                    string colTitle = dt_columnDecisions.Rows[column]["Column Titles"].ToString();
                    string tableName = dt_columnDecisions.Rows[column]["TableNameForInsert"].ToString();
                    bool isContact = false;
                    try
                    {
                        isContact = Convert.ToBoolean(dt_columnDecisions.Rows[column]["IsContact"]);
                    }
                    catch { }

                    string notCleaned = row[colTitle].ToString();
                    if (notCleaned != "")
                    {
                        string cleaned = Common_thread_safe.StringCleaner(notCleaned);
                        // IsContact is not tested here, so every mapped column with a target table
                        // is written keyed by FamRefNum.
                        if (zenretix_varType != "" && tableName != "")
                        {
                            if (zenretix_varType == "Number")
                            {
                                string sql = "";
                                //Ranking
                                string[] ranking = cleaned.Split('*');

                                //Pull down the current records for this family.
                                DataTable dt_currentRecords = DataAccess.RunSqlQuerywithDataTable("SELECT Number, ID FROM " + tableName + " WHERE FamRefNum = " + famRefNum + ";");
                                // New phone IDs start after the count of the family's existing
                                // rows, as in the main import.
                                int id = dt_currentRecords.Rows.Count + 1;
                                for (int rankCount = 0; rankCount < ranking.Length; rankCount++)
                                {
                                    string num = ranking[rankCount];
                                    // Empty pieces, such as the one after the trailing '*', are
                                    // skipped. A non-empty entry without both '^' and '%' makes
                                    // Substring throw.
                                    if (!String.IsNullOrEmpty(num))
                                    {
                                        int descIndex = num.IndexOf("^");
                                        int typeIndex = num.IndexOf("%");
                                        string number = num.Substring(0, descIndex);
                                        string desc = num.Substring((descIndex + 1), (typeIndex - (descIndex + 1)));
                                        string type = num.Substring((typeIndex + 1), (num.Length - (typeIndex + 1)));
                                        try
                                        {
                                            Convert.ToInt16(type);
                                        }
                                        catch
                                        {
                                            type = "0";
                                        }
                                        if (number != "")
                                        {
                                            //Need to find the next row to use.
                                            if (dt_currentRecords.Select("ID = " + id.ToString()).Length != 0)
                                            {
                                                // A taken candidate ID is bumped by one step per
                                                // entry before the duplicate-number check.
                                                id++;
                                            }
                                            DataRow[] check = dt_currentRecords.Select("Number = '" + number.Replace("'", "''") + "'");
                                            // IDs of 9 or more are never inserted, capping this
                                            // path at eight numbers per family. Rank always
                                            // mirrors ID.
                                            if (id < 9 && check.Length == 0)
                                            {
                                                sql = sql + "INSERT INTO " + tableName + " (FamRefNum, ID, `Rank`, Type, Number, Description) VALUES(" + famRefNum + ",'" + id + "','" + id + "','" + MySqlHelper.EscapeString(type) + "','" + MySqlHelper.EscapeString(number) + "', '" + MySqlHelper.EscapeString(desc) + "');";
                                                id++;
                                            }

                                        }
                                    }
                                }
                                if (sql != "")
                                {
                                    DataAccess.RunNonQueryTransaction(sql);
                                }
                            }
                            else if (zenretix_varType == "Email")
                            {
                                // Only a type of exactly "Email" takes this path. A type such as
                                // "Email2" falls through to the generic update below.
                                int rank = 1;
                                string sql = "";
                                foreach (string email in cleaned.Split('*'))
                                {
                                    string emailNum = zenretix_varType;
                                    //the first email is actually just email and not 1.
                                    if (rank != 1)
                                    {
                                        emailNum = zenretix_varType + rank.ToString();
                                    }
                                    sql = sql + "UPDATE " + tableName + " SET " + emailNum + " = '" + MySqlHelper.EscapeString(email) + "' WHERE FamRefNum = " + famRefNum + ";";
                                    rank++;
                                }
                                DataAccess.RunNonQueryTransaction(sql);
                            }
                            else
                            {
                                // Every other field, including Description and Type mappings,
                                // updates its mapped table column by FamRefNum.
                                DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + zenretix_varType + " ='" + MySqlHelper.EscapeString(cleaned) + "' WHERE FamRefNum = " + famRefNum + ";");
                            }
                        }
                    }
                }
            }
        }
        return true;
    }
    #endregion
}
