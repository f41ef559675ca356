/*
 * Stores and reads file attachments in the uploadedfiles table, where each row is tied to a
 * student number and/or a source table name and key. It also keeps two per-year record tables,
 * medical emergency plans and health forms, in step with their attached files. Reader methods
 * build a SELECT with escaped literals, skip rows flagged isDeleted, add an ORDER BY from
 * GetOrderBy and pass the text to a shared query helper. The two SaveUpdate methods insert or
 * update the parent record, copy an earlier attachment onto a new record id, and then write any
 * uploaded bytes through parameterized INSERTs, with a RadAsyncUpload control taking precedence
 * over a FileUpload control. The load methods merge each parent row with its single matching
 * attachment into a fixed-shape DataTable, and the delete methods remove the attachment row before
 * the parent row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using MySql.Data.MySqlClient;
using System.Data;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using SolviVex;

namespace LanroVan
{
    public class FileAttachment
    {

        /// <summary>
        /// Chooses the column list GetOrderBy emits. The two yearAsOfFall entries sort the newest
        /// year first and then by the second column. Values are numbered explicitly so a cast
        /// integer maps to a fixed choice; an integer outside 0 to 4 falls to the default branch.
        /// </summary>
        public enum FileAttachment_ORDERBY
        {
            SortOrder = 0,
            FileName = 1,
            yearAsOfFall_desc_SortOrder = 2,
            yearAsOfFall_desc_FileName = 3,
            UpdateDate = 4
        }
        /// <summary>
        /// GetOrderBy applies this direction only to the last column of the chosen ORDER BY list.
        /// </summary>
        public enum FileAttachment_ORDER_DIRECTION
        {
            ASCENDING = 0,
            DESCENDING = 1
        }
        /// <summary>
        /// Builds the ORDER BY clause appended to the reader queries. The direction word goes after
        /// the whole list, so it affects only the last column. Example: yearAsOfFall_desc_FileName
        /// with DESCENDING gives " ORDER BY yearAsOfFall DESC, FileName  DESC ", and with ASCENDING
        /// the year still sorts descending. The leading and trailing spaces let the clause be
        /// concatenated directly after the WHERE conditions.
        /// </summary>
        private static string GetOrderBy(FileAttachment_ORDERBY vOrder, FileAttachment_ORDER_DIRECTION vDirection)
        {
            var FullOrderByState = "";

            switch (vOrder)
            {
                case FileAttachment_ORDERBY.SortOrder:
                    FullOrderByState = " ORDER BY SortOrder ";
                    break;
                case FileAttachment_ORDERBY.FileName:
                    FullOrderByState = " ORDER BY FileName ";
                    break;
                case FileAttachment_ORDERBY.yearAsOfFall_desc_SortOrder:
                    FullOrderByState = " ORDER BY yearAsOfFall DESC, SortOrder ";
                    break;
                case FileAttachment_ORDERBY.yearAsOfFall_desc_FileName:
                    FullOrderByState = " ORDER BY yearAsOfFall DESC, FileName ";
                    break;
                case FileAttachment_ORDERBY.UpdateDate:
                    FullOrderByState = " ORDER BY UpdateDate ";
                    break;
                // An undefined enum value, such as (FileAttachment_ORDERBY)9, gets the same
                // ordering as yearAsOfFall_desc_SortOrder.
                default:
                    FullOrderByState = " ORDER BY yearAsOfFall DESC, SortOrder ";
                    break;
            }

            if (vDirection == FileAttachment_ORDER_DIRECTION.ASCENDING)
            {
                FullOrderByState += " ASC ";
            }
            else
            {
                FullOrderByState += " DESC ";
            }
            return FullOrderByState;

        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal through
        /// MySqlHelper.EscapeString. Null passes through as null, and string concatenation turns it
        /// into nothing, so a null student number yields the condition StuRefNum = '' rather than
        /// an exception.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Returns every non-deleted attachment row for one student across all source tables,
        /// including the FileContent bytes, in GetOrderBy order. The two load methods below call
        /// this and then filter by TableName in memory.
        /// </summary>
        public static DataTable GetAllStudentsFiles(string pStuRefNum, MySqlConnection myConnection, FileAttachment_ORDERBY vOrder, FileAttachment_ORDER_DIRECTION vDirection)
        {
            string tablename = "uploadedfiles";

            string sql_cmd = "SELECT FileUploadID , FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, RefTableKey, SortOrder, yearAsOfFall, UpdateUserName, UpdateDate " +
                                  "FROM " + tablename + "  WHERE StuRefNum = '" + EscapeSql(pStuRefNum) + "'  AND isDeleted = 0 " + GetOrderBy(vOrder, vDirection) + ";";
            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_cmd, myConnection);
            return dataTable;
        }

        /// <summary>
        /// Same as GetAllStudentsFiles but limited to rows whose TableName matches, so only one
        /// record table's files come back.
        /// </summary>
        public static DataTable GetStudentsTableFiles(string pStuRefNum, string pTable_name, MySqlConnection myConnection, FileAttachment_ORDERBY vOrder, FileAttachment_ORDER_DIRECTION vDirection)
        {
            string tablename = "uploadedfiles";

            string sql_cmd = "SELECT FileUploadID , FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, RefTableKey, SortOrder, yearAsOfFall, UpdateUserName, UpdateDate " +
                                  "FROM " + tablename + " WHERE StuRefNum = '" + EscapeSql(pStuRefNum) + "' AND TableName='" + EscapeSql(pTable_name) + "'  AND isDeleted = 0 " + GetOrderBy(vOrder, vDirection) + ";";
            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_cmd, myConnection);
            return dataTable; ;
        }

        /// <summary>
        /// Narrows further to one ColumnName within that table; all three string filters are
        /// escaped and compared as quoted literals.
        /// </summary>
        public static DataTable GetStudentsColumnFiles(string pStuRefNum, string pTable_name, string pColumn_name, MySqlConnection myConnection, FileAttachment_ORDERBY vOrder, FileAttachment_ORDER_DIRECTION vDirection)
        {
            string tablename = "uploadedfiles";

            string sql_cmd = "SELECT FileUploadID , FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, RefTableKey, SortOrder, yearAsOfFall, UpdateUserName, UpdateDate " +
                             "FROM " + tablename + " WHERE StuRefNum = '" + EscapeSql(pStuRefNum) + "' AND TableName='" + EscapeSql(pTable_name) + "' AND ColumnName = '" + EscapeSql(pColumn_name) + "'  AND isDeleted = 0 " + GetOrderBy(vOrder, vDirection) + ";";
            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_cmd, myConnection);
            return dataTable; ;
        }

        /// <summary>
        /// Inserts every file held by a RadAsyncUpload control as a new attachment row for the
        /// student and returns how many inserts succeeded. New rows get SortOrder values that
        /// continue after the current maximum for the same student and table, and also the same
        /// column and year when those are given. The maximum query does not filter on isDeleted, so
        /// deleted rows still raise the starting number.
        /// </summary>
        private static int save_RadAsyncUpload_student(MySqlConnection myConnection, string pSturefnum, RadAsyncUpload files, string pUsername, string pTablename, int refTableKey, string pColumnname = null, string pYearasoffall = null)
        {
            string sql_cmd;
            int maxSortNum = 0;
            int uploadcount = 0;

            string tablename = "uploadedfiles";

            // The column and year conditions are added only when those arguments are non-empty, so
            // null or empty means any column or any year in the sort-number search.
            string strWhere_column = "";
            if (!string.IsNullOrEmpty(pColumnname))
            {
                strWhere_column = " AND ColumnName ='" + EscapeSql(pColumnname) + "'";
            }
            string strWhere_year = "";
            if (!string.IsNullOrEmpty(pYearasoffall))
            {
                strWhere_year = " AND yearAsOfFall ='" + EscapeSql(pYearasoffall) + "'";
            }
            string sql_command = "SELECT MAX(SortOrder) AS MaxSortNumber FROM " + tablename + "  WHERE StuRefNum = '" + EscapeSql(pSturefnum) +
                                 "' AND TableName = '" + EscapeSql(pTablename) + "'" + strWhere_column + strWhere_year + ";";

            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_command, myConnection);
            // MAX over no matching rows still returns one row holding NULL, which the DBNull test
            // catches; maxSortNum then stays 0 and the first file gets SortOrder 1.
            if (dataTable.Rows.Count > 0 && !(dataTable.Rows[0]["MaxSortNumber"] is DBNull))
            {
                maxSortNum = Convert.ToInt32(dataTable.Rows[0]["MaxSortNumber"]);
            }

            foreach (UploadedFile file in files.UploadedFiles)
            {

                // The counter advances before the try, so a file whose insert throws still uses up
                // its number. Example: with a stored maximum of 4 and three files, the files get
                // 5, 6 and 7; if the second one fails, the saved rows are 5 and 7.
                maxSortNum++;
                string sort_order = maxSortNum.ToString();

                // An exception while reading or inserting one file is caught and ignored, so the
                // remaining files are still attempted and the failed file is left out of the
                // count.
                try
                {

                    Stream fs = file.InputStream;
                    BinaryReader br = new BinaryReader(fs);
                    // Reads the whole upload into memory. The stream length is cast to Int32, so
                    // each file must fit in an int-sized byte array.
                    Byte[] bytes = br.ReadBytes((Int32)fs.Length);
                    br.Close();
                    fs.Close();

                    string file_name = file.FileName;
                    string file_Type = file.ContentType;

                    // make insert statement
                    sql_cmd = "INSERT INTO " + tablename + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName, yearAsOfFall, RefTableKey)  "
                              + "VALUES ( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName, @yearAsOfFall, @RefTableKey)";

                    // Values are bound as typed parameters rather than concatenated into the text,
                    // so file names and bytes need no escaping here.
                    using (MySqlCommand cmd = new MySqlCommand(sql_cmd, myConnection))
                    {
                        cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = file_name;
                        cmd.Parameters.Add("@FileContent", MySqlDbType.Blob).Value = bytes;
                        cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = pUsername;
                        cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                        cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sort_order;
                        cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = file_Type;
                        cmd.Parameters.Add("@StuRefNum", MySqlDbType.Int64, 50).Value = pSturefnum;
                        cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = pTablename;
                        cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = pColumnname;
                        cmd.Parameters.Add("@yearAsOfFall", MySqlDbType.VarChar, 50).Value = pYearasoffall;
                        cmd.Parameters.Add("@RefTableKey", MySqlDbType.Int16, 3).Value = refTableKey;

                        cmd.ExecuteNonQuery();
                        // The count rises only after ExecuteNonQuery returns, so the return value
                        // equals the number of rows actually inserted.
                        uploadcount++;
                    }

                }
                catch (Exception)
                {
                }
            }

            return uploadcount;
        }

        /// <summary>
        /// Inserts one file from a standard FileUpload control under a caller-chosen name and sort
        /// number, returning 1 on success and 0 if any step throws. Unlike the RadAsyncUpload path,
        /// it opens and closes myConnection itself, so the connection must be closed on entry;
        /// opening an already open MySqlConnection throws, which here just yields 0.
        /// </summary>
        private static int save_FileUpload_student(MySqlConnection myConnection, string pSturefnum, System.Web.UI.WebControls.FileUpload file, string pUsername, string pTablename, int refTableKey, int sort_order, string file_name, string pColumnname = null, string pYearasoffall = null)
        {
            string sql_cmd;
            int uploadcount = 0;

            string tablename = "uploadedfiles";

            try
            {
                // The stored name is the caller's file_name rather than PostedFile.FileName, so it
                // can differ from the name the browser sent.
                Stream fs = file.PostedFile.InputStream;
                BinaryReader br = new BinaryReader(fs);
                Byte[] bytes = br.ReadBytes((Int32)fs.Length);
                br.Close();
                fs.Close();
                string file_type = file.PostedFile.ContentType;

                myConnection.Open();
                sql_cmd = "INSERT INTO " + tablename + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName, yearAsOfFall, RefTableKey)  "
                          + "VALUES ( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName, @yearAsOfFall, @RefTableKey)";

                using (MySqlCommand cmd = new MySqlCommand(sql_cmd, myConnection))
                {
                    cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = file_name;
                    cmd.Parameters.Add("@FileContent", MySqlDbType.Blob).Value = bytes;
                    cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = pUsername;
                    cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sort_order;
                    cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = file_type;
                    cmd.Parameters.Add("@StuRefNum", MySqlDbType.Int64, 50).Value = pSturefnum;
                    cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = pTablename;
                    cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = pColumnname;
                    cmd.Parameters.Add("@yearAsOfFall", MySqlDbType.VarChar, 50).Value = pYearasoffall;
                    cmd.Parameters.Add("@RefTableKey", MySqlDbType.Int16, 3).Value = refTableKey;

                    cmd.ExecuteNonQuery();
                }

                myConnection.Close();
                // The count is raised only after the insert and Close have both completed; an
                // exception before this point leaves it at 0.
                uploadcount++;
            }
            catch (Exception ex)
            {
                // The exception message is read and then discarded; the caller sees only the 0
                // return.
                string _ = ex.Message;
            }

            return uploadcount;
        }

        /// <summary>
        /// Byte-array overload of the single-file insert, for content and MIME type that are
        /// already in memory. It opens, inserts, closes and returns 1 or 0 the same way as the
        /// FileUpload version.
        /// </summary>
        private static int save_FileUpload_student(MySqlConnection myConnection, string pSturefnum, byte[] file, string fileType, string pUsername, string pTablename, int refTableKey, int sort_order, string file_name, string pColumnname = null, string pYearasoffall = null)
        {
            string sql_cmd;
            int uploadcount = 0;
            string tablename = "uploadedfiles";
        
            try
            {
                Byte[] bytes = file;
                string file_type = fileType;
                myConnection.Open();
                sql_cmd = "INSERT INTO " + tablename + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, StuRefNum, TableName, ColumnName, yearAsOfFall, RefTableKey)  "
                          + "VALUES ( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @StuRefNum, @TableName, @ColumnName, @yearAsOfFall, @RefTableKey)";
                using (MySqlCommand cmd = new MySqlCommand(sql_cmd, myConnection))
                {
                    cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = file_name;
                    cmd.Parameters.Add("@FileContent", MySqlDbType.Blob).Value = bytes;
                    cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = pUsername;
                    cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                    cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sort_order;
                    cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = file_type;
                    cmd.Parameters.Add("@StuRefNum", MySqlDbType.Int64, 50).Value = pSturefnum;
                    cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = pTablename;
                    cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = pColumnname;
                    cmd.Parameters.Add("@yearAsOfFall", MySqlDbType.VarChar, 50).Value = pYearasoffall;
                    cmd.Parameters.Add("@RefTableKey", MySqlDbType.Int16, 3).Value = refTableKey;

                    cmd.ExecuteNonQuery();
                }

                myConnection.Close();
                uploadcount++;
            }
            catch (Exception ex)
            {
                string _ = ex.Message;
            }

            return uploadcount;
        }

        /// <summary>
        /// Reads attachments tied to a record by RefTableKey and TableName instead of by student,
        /// matching rows written by save_RadAsyncUpload_other. Deleted rows are skipped and the
        /// order comes from GetOrderBy.
        /// </summary>
        public static DataTable GetOtherTableFiles(string pReftablekey, string pTable_name, MySqlConnection myConnection, FileAttachment_ORDERBY vOrder, FileAttachment_ORDER_DIRECTION vDirection)
        {
            string tablename = "uploadedfiles";

            string sql_cmd = "SELECT FileUploadID , FileName, FileType, FileContent, StuRefNum, TableName, ColumnName, RefTableKey, SortOrder, yearAsOfFall, UpdateUserName, UpdateDate " +
                                  "FROM " + tablename + " WHERE RefTableKey = '" + EscapeSql(pReftablekey) + "' AND TableName='" + EscapeSql(pTable_name) + "'  AND isDeleted = 0 " + GetOrderBy(vOrder, vDirection) + ";";
            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_cmd, myConnection);
            return dataTable; ;
        }
        /// <summary>
        /// Instance counterpart of save_RadAsyncUpload_student for attachments owned by another
        /// record rather than a student. Sort numbers continue from the maximum for the same
        /// RefTableKey and table, and the INSERT leaves StuRefNum out. Counting, sort-number gaps
        /// after a failure and per-file exception handling work as in the student version.
        /// </summary>
        protected int save_RadAsyncUpload_other(MySqlConnection myConnection, string pReftablekey, RadAsyncUpload files, string pUsername, string pTablename, string pColumnname = null, string pYearasoffall = null)
        {
            string sql_cmd;
            int maxSortNum = 0;
            int uploadcount = 0;

            string tablename = "uploadedfiles";

            string strWhere_column = "";
            if (!string.IsNullOrEmpty(pColumnname))
            {
                strWhere_column = " AND ColumnName ='" + EscapeSql(pColumnname) + "'";
            }
            string strWhere_year = "";
            if (!string.IsNullOrEmpty(pYearasoffall))
            {
                strWhere_year = " AND yearAsOfFall ='" + EscapeSql(pYearasoffall) + "'";
            }
            // The sort-number search is keyed on RefTableKey here, so files of different students
            // under the same record share one numbering sequence.
            string sql_command = "SELECT MAX(SortOrder) AS MaxSortNumber FROM " + tablename + "  WHERE RefTableKey = '" + EscapeSql(pReftablekey) +
                                 "' AND TableName = '" + EscapeSql(pTablename) + "'" + strWhere_column + strWhere_year + ";";

            DataTable dataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_command, myConnection);
            if (dataTable.Rows.Count > 0 && !(dataTable.Rows[0]["MaxSortNumber"] is DBNull))
            {
                maxSortNum = Convert.ToInt32(dataTable.Rows[0]["MaxSortNumber"]);
            }

            foreach (UploadedFile file in files.UploadedFiles)
            {
                maxSortNum++;
                string sort_order = maxSortNum.ToString();
                try
                {

                    Stream fs = file.InputStream;
                    BinaryReader br = new BinaryReader(fs);
                    Byte[] bytes = br.ReadBytes((Int32)fs.Length);
                    br.Close();
                    fs.Close();

                    string file_name = file.FileName;
                    string file_Type = file.ContentType;

                    // make insert statement
                    sql_cmd = "INSERT INTO " + tablename + "( FileName, FileContent, UpdateUsername, UpdateDate, SortOrder, FileType, RefTableKey, TableName, ColumnName, yearAsOfFall)  "
                              + "VALUES ( @FileName, @FileContent, @UpdateUsername, @UpdateDate, @SortOrder, @FileType, @RefTableKey, @TableName, @ColumnName, @yearAsOfFall)";

                    using (MySqlCommand cmd = new MySqlCommand(sql_cmd, myConnection))
                    {
                        cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = file_name;
                        cmd.Parameters.Add("@FileContent", MySqlDbType.Blob).Value = bytes;
                        cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = pUsername;
                        cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                        cmd.Parameters.Add("@SortOrder", MySqlDbType.Int16, 3).Value = sort_order;
                        cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = file_Type;
                        cmd.Parameters.Add("@RefTableKey", MySqlDbType.Int64, 50).Value = pReftablekey;
                        cmd.Parameters.Add("@TableName", MySqlDbType.VarChar, 50).Value = pTablename;
                        cmd.Parameters.Add("@ColumnName", MySqlDbType.VarChar, 50).Value = pColumnname;
                        cmd.Parameters.Add("@yearAsOfFall", MySqlDbType.VarChar, 50).Value = pYearasoffall;

                        cmd.ExecuteNonQuery();
                        uploadcount++;
                    }

                }
                catch (Exception)
                {
                }
            }

            return uploadcount;
        }

        /// <summary>
        /// Creates or updates a medical emergency plan row in the current year's plans table, then
        /// stores any uploaded file against it and returns the new row id. old_reference_num
        /// selects the path: -1 means a brand-new plan; a positive id together with a non-empty
        /// original_entry_date inserts a replacement row that inherits the earlier file; any other
        /// value updates the row with that id in place. Example: 12 with a date inserts row 40,
        /// copies the file from key 12 to key 40 and returns 40, while 12 with an empty date
        /// updates row 12 and returns 0.
        /// </summary>
        public static int SaveUpdateMedicalEmergencyPlanFile(string stuRefNum, string user_entered_by, string file_description, bool is_shared_with_teachers, string original_entry_date, int sort_order, string file_name, bool is_active, int old_reference_num, RadAsyncUpload RadfileUploaded = null, System.Web.UI.WebControls.FileUpload fileUploaded = null)
        {
            string tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            string tableName2 = "uploadedfiles";

            // A fresh connection is created but not opened here; it is passed to the file savers,
            // and the FileUpload path opens and closes it itself.
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            int new_reference_num = 0;

            bool is_original = (old_reference_num > 0) && !string.IsNullOrEmpty(original_entry_date);
            bool is_new = old_reference_num == -1;

            if (is_original || is_new)
            {
                // Inserts the plan row through a transaction helper that returns the generated
                // identity. OriginalEntryDate is set to NOW() even for a replacement, so in this
                // method original_entry_date only selects the path. The bools render as True or
                // False, which MySQL reads as boolean literals.
                new_reference_num = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableName + " (StuRefNum, EnteredBy, DeletedBy, DateEntered, DateDeleted, Narrative, IsSharedWithTeachers, IsBeenDeleted, OriginalEntryDate, IsActive, UpdateDate) " +
                                                              "VALUES('" + EscapeSql(stuRefNum) + "', '" + EscapeSql(user_entered_by) + "', NULL, NOW(), NULL, '" + EscapeSql(file_description) + "', " + is_shared_with_teachers.ToString() + ", false, NOW(), " + is_active.ToString() + ", NOW());");

                // The name is cleaned before it is matched, the same way the delete methods clean
                // it, so both compare the same form.
                file_name = GalmeNia.Common_thread_safe.StringCleaner(file_name);
                // Copies each earlier attachment with this name, student and old key onto the new
                // plan, setting TableName, the new key, the user and NOW(). The INSERT ... SELECT
                // has no column list, so its select list must follow the column order of
                // uploadedfiles exactly. For a new plan the old key is -1, so only rows stored
                // under key -1 are copied.
                string file_cmd = "INSERT INTO " + tableName2 + " ( SELECT (SELECT MAX(FileuploadID) FROM " + tableName2 + ") + 1, FileName, FileType, FileContent, StuRefNum, '" + tableName + "', ColumnName, " + new_reference_num.ToString() + ", SortOrder, YearAsOfFall, '" + EscapeSql(user_entered_by) + "', NOW(), 0 FROM " + tableName2 + " WHERE FileName = '" + EscapeSql(file_name) + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND RefTableKey = " + old_reference_num.ToString() + ");";
              
                // The new row is marked as connected to itself, and this UPDATE runs in one batch
                // with the file copy once the identity is known, because both statements need
                // new_reference_num.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET MedicalPlanConnectedTo = " + new_reference_num.ToString() + " WHERE AutoSequenceID = " + new_reference_num.ToString() + ";" + file_cmd);

            }
            else
            {
                // In-place path: only the narrative, the sharing flag, the active flag and
                // UpdateDate change. new_reference_num stays 0, which is the key any file saved
                // below receives and the value the method returns.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " +
                                 "  Narrative = '" + EscapeSql(file_description) + "', IsSharedWithTeachers = " + is_shared_with_teachers.ToString() + ", UpdateDate = NOW(), IsActive = " + is_active.ToString() + " WHERE AutoSequenceID = " + old_reference_num.ToString() + ";");
            }

            // A RadAsyncUpload control wins over a FileUpload control. The Rad path chooses its
            // own names and sort numbers, so sort_order and file_name apply only to the FileUpload
            // path, and the save counts are not used.
            if (RadfileUploaded != null)
            {
                save_RadAsyncUpload_student(myConnection, stuRefNum, RadfileUploaded, user_entered_by, tableName, new_reference_num);
            }
            else
            {
                if (fileUploaded != null)
                {
                    save_FileUpload_student(myConnection, stuRefNum, fileUploaded, user_entered_by, tableName, new_reference_num, sort_order, file_name);
                }
            }

            return new_reference_num;
        }

        /// <summary>
        /// Health-form counterpart of SaveUpdateMedicalEmergencyPlanFile, with the same three paths
        /// chosen by old_reference_num, the same file copy and upload handling, and an added
        /// FormTypeID column. Unlike the plan version, a replacement row keeps original_entry_date
        /// as its OriginalEntryDate, and only brand-new forms get NOW().
        /// </summary>
        public static int SaveUpdateHealthForm(string stuRefNum, string user_entered_by, string file_description, bool is_shared_with_teachers, string original_entry_date, int sort_order, string file_name, bool is_active, int form_type, int old_reference_num, RadAsyncUpload RadfileUploaded = null, System.Web.UI.WebControls.FileUpload fileUploaded = null)
        {
            string tableName = SqlTableDefinitions.GetAYearTablename("student_health_forms");
            string tableName2 = "uploadedfiles";

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            int new_reference_num = 0;

            bool is_original = (old_reference_num > 0) && !string.IsNullOrEmpty(original_entry_date);
            bool is_new = old_reference_num == -1;

            if (is_original || is_new)
            {
                // original_entry_date is escaped and written as a quoted literal, so it must be in
                // a form MySQL accepts for the OriginalEntryDate column.
                new_reference_num = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableName + " (StuRefNum, EnteredBy, DeletedBy, DateEntered, DateDeleted, Narrative, IsSharedWithTeachers, IsBeenDeleted, OriginalEntryDate, IsActive, FormTypeID, UpdateDate) " +
                                                              "VALUES('" + EscapeSql(stuRefNum) + "', '" + EscapeSql(user_entered_by) + "', NULL, NOW(), NULL, '" + EscapeSql(file_description) + "', " + is_shared_with_teachers.ToString() + ", false, " + (is_original ? "'" + EscapeSql(original_entry_date) + "'" : "NOW()") + ", " + is_active.ToString() + ", " + form_type.ToString() + ", NOW());");

                file_name = GalmeNia.Common_thread_safe.StringCleaner(file_name);
                string file_cmd = "INSERT INTO " + tableName2 + " ( SELECT (SELECT MAX(FileuploadID) FROM " + tableName2 + ") + 1, FileName, FileType, FileContent, StuRefNum, '" + tableName + "', ColumnName, " + new_reference_num.ToString() + ", SortOrder, YearAsOfFall, '" + EscapeSql(user_entered_by) + "', NOW(), 0 FROM " + tableName2 + " WHERE FileName = '" + EscapeSql(file_name) + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND RefTableKey = " + old_reference_num.ToString() + ");";

                // HealthFormConnectedTo is set to the row's own id, and the file copy runs in the
                // same batch.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET HealthFormConnectedTo = " + new_reference_num.ToString() + " WHERE AutoSequenceID = " + new_reference_num.ToString() + ";" + file_cmd);

            }
            else
            {
                // The in-place path also rewrites FormTypeID; new_reference_num stays 0 for the
                // file save and the return value.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " +
                                 "  Narrative = '" + EscapeSql(file_description) + "', IsSharedWithTeachers = " + is_shared_with_teachers.ToString() + ", UpdateDate = NOW(), IsActive = " + is_active.ToString() + ", FormTypeID = " + form_type.ToString() + " WHERE AutoSequenceID = " + old_reference_num.ToString() + ";");
            }

            if (RadfileUploaded != null)
            {
                save_RadAsyncUpload_student(myConnection, stuRefNum, RadfileUploaded, user_entered_by, tableName, new_reference_num);
            }
            else
            {
                if (fileUploaded != null)
                {
                    save_FileUpload_student(myConnection, stuRefNum, fileUploaded, user_entered_by, tableName, new_reference_num, sort_order, file_name);
                }
            }

            return new_reference_num;
        }

        /// <summary>
        /// Stores an in-memory file against a visit-log row of the given school year, keyed by
        /// sequenceID. Nothing is written when file_name is empty or the bytes are null. Every path
        /// returns sequenceID unchanged and does not report whether the insert succeeded.
        /// </summary>
        public static int SaveUploadVistLogFile(string stuRefNum, string user_entered_by, int sort_order, string file_name, string file_Type, int sequenceID, string yearXXYY, byte[] fileUploaded = null)
        {
            // The value stored in TableName is built from yearXXYY, so later lookups of this file
            // must use the same year's table name.
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearXXYY);
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // A null file_name is not equal to "" and passes this test; the null check on the
            // bytes is then the only guard before the insert.
            if (file_name != "")
            {
                
                if (fileUploaded != null)
                {
                    save_FileUpload_student(myConnection, stuRefNum, fileUploaded, file_Type, user_entered_by, tablename, sequenceID, sort_order, file_name);
                }

                return sequenceID;
            }

            return sequenceID;
        }

        /// <summary>
        /// General form of SaveUploadVistLogFile in which the caller supplies the TableName value
        /// directly. The same empty-name and null-bytes guards apply, and sequenceID is returned as
        /// given.
        /// </summary>
        public static int SaveUploadFile(string stuRefNum, string user_entered_by, int sort_order, string file_name, string file_Type, int sequenceID, string tableName, string yearXXYY, byte[] fileUploaded = null)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            if (file_name != "")
            {

                if (fileUploaded != null)
                {
                    save_FileUpload_student(myConnection, stuRefNum, fileUploaded, file_Type, user_entered_by, tableName, sequenceID, sort_order, file_name);
                }

                return sequenceID;
            }

            return sequenceID;
        }

        /// <summary>
        /// Removes a plan row from the current year's plans table together with its matching
        /// attachment, and returns true only when an attachment was found. The attachment is looked
        /// up by cleaned file name, student, plan key and table, and only the first match's
        /// FileUploadID is deleted. Rows are deleted outright rather than flagged through
        /// isDeleted, and the plan row is deleted on both branches.
        /// </summary>
        public static bool DeleteMedicalEmergencyPlanFile(string stuRefNum, int file_sequence_id, string file_name)
        {
            string plans_table = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            string uploads_table = "uploadedfiles";
            file_name = GalmeNia.Common_thread_safe.StringCleaner(file_name);
            var tmp_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT FileUploadID FROM " + uploads_table + " WHERE TableName = '" + plans_table + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND FileName = '" + EscapeSql(file_name) + "' AND RefTableKey = " + file_sequence_id.ToString() + ";");

            if (tmp_table.Rows.Count > 0)
            {
                var delete_id = Convert.ToString(tmp_table.Rows[0]["FileUploadID"]);
                // The attachment is deleted before the plan row, in two separate transaction
                // calls; if the second call fails, the plan row remains without its file.
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + uploads_table + " WHERE TableName = '" + plans_table + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND FileName = '" + EscapeSql(file_name) + "' AND RefTableKey = " + file_sequence_id.ToString() + " AND FileUploadID = " + delete_id + ";");
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + plans_table + " WHERE AutoSequenceID = " + file_sequence_id.ToString() + ";");
                return true;
            }
            else
            {
                // No attachment matched: the plan row is still deleted, and false tells the caller
                // that no file was removed.
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + plans_table + " WHERE AutoSequenceID = " + file_sequence_id.ToString() + ";");
                return false;
            }
        }

        /// <summary>
        /// Same two-step removal for health forms: the first matching attachment (by cleaned name,
        /// student, key and table) is deleted, then the form row; the return value says whether an
        /// attachment existed.
        /// </summary>
        public static bool DeleteHealthForm(string stuRefNum, int file_sequence_id, string file_name)
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("student_health_forms");
            string tablename2 = "uploadedfiles";
            file_name = GalmeNia.Common_thread_safe.StringCleaner(file_name);
            var tmp_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID FROM " + tablename2 + " WHERE TableName = '" + tablename + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND FileName = '" + EscapeSql(file_name) + "' AND RefTableKey = " + file_sequence_id.ToString() + ";");

            if (tmp_table.Rows.Count > 0)
            {
                var delete_id = Convert.ToString(tmp_table.Rows[0]["FileUploadID"]);
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename2 + " WHERE TableName = '" + tablename + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND FileName = '" + EscapeSql(file_name) + "' AND RefTableKey = " + file_sequence_id.ToString() + " AND FileUploadID = " + delete_id + ";");
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = " + file_sequence_id.ToString() + ";");
                return true;
            }
            else
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE AutoSequenceID = " + file_sequence_id.ToString() + ";");
                return false;
            }
        }

        /// <summary>
        /// Builds a display table with one row per plan of the student in the given year, each
        /// merged with its attachment when exactly one exists. The column order set by the Add
        /// calls below must match the object array filled for each row. The FileUploadID column
        /// receives the plan's AutoSequenceID, not an upload id.
        /// </summary>
        public static DataTable LoadMedicalEmergencryPlans(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
        {
            DataTable tmp_table = new DataTable();

            DataColumn tmpColumn = new DataColumn();
            // The Int16 columns limit plan ids, sort numbers and connected ids to 32767; the
            // Convert.ToInt16 calls below throw OverflowException above that.
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "FileUploadID";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "FileName";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsShareWithTeacher";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "FileDescription";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "SortOrder";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "DateCreated";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "Creator";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsDeleted";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "FileConnectedTo";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsActive";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "HasFileAttached";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "LinkText";
            tmp_table.Columns.Add(tmpColumn);

            // Loads every non-deleted file of the student, bytes included, and then keeps only the
            // files whose TableName is this year's plans table.
            DataTable loadedFiles = GetAllStudentsFiles(stuRefNum, myConnection, FileAttachment_ORDERBY.SortOrder, FileAttachment_ORDER_DIRECTION.ASCENDING);

            string loadably_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("student_medical_emergency_plans", yearXXYY);
            List<DataRow> toDelete = new List<DataRow>();

            // Rows are collected first and removed afterwards, because removing them inside this
            // index loop would shift later rows down and skip some.
            for (int i = 0; i < loadedFiles.Rows.Count; i++)
            {
                if (loadedFiles.Rows[i]["TableName"].ToString() != loadably_table)
                {
                    toDelete.Add(loadedFiles.Rows[i]);
                }
            }

            foreach (DataRow delete in toDelete)
            {
                loadedFiles.Rows.Remove(delete);
            }

            // Plans come newest id first, and the date is formatted as month/day/two-digit year
            // with a 12-hour time and AM or PM. IsBeenDeleted is not filtered, so deleted plans
            // appear with IsDeleted true.
            DataTable narratives = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, Narrative, IsSharedWithTeachers, AutoSequenceID, " +
                                                                               "DATE_FORMAT(OriginalEntryDate, '%m/%d/%y %r') AS OriginalEntryDate, EnteredBy, " +
                                                                               "IsBeenDeleted, MedicalPlanConnectedTo, IsActive FROM " + loadably_table + " WHERE StuRefNum = '" + EscapeSql(stuRefNum) + "' ORDER BY AutoSequenceID DESC;");
            for (int i = 0; i < narratives.Rows.Count; i++)
            {
                Int16 refNum = Convert.ToInt16(narratives.Rows[i]["AutoSequenceID"]);
                Int16 sort = 1;
                string originalFileName = "";
                bool hasFile = false;

                // Finds this plan's attachment in memory through RefTableKey. Only exactly one
                // match counts; with no match or several, the row keeps sort 1, an empty file name
                // and HasFileAttached false.
                DataRow[] res = loadedFiles.Select("RefTableKey = '" + refNum.ToString() + "'");
                if (res.Length == 1)
                {
                    sort = Convert.ToInt16(res[0]["SortOrder"]);
                    originalFileName = res[0]["FileName"].ToString();
                    hasFile = true;
                }

                string fdesc = narratives.Rows[i]["Narrative"].ToString();

                bool share = Convert.ToBoolean(narratives.Rows[i]["IsSharedWithTeachers"]);
                string date = narratives.Rows[i]["OriginalEntryDate"].ToString();
                if (date.Contains(" 00:00"))
                {
                    date = date.Replace(" 00:00", "");
                }
                string enteredby = narratives.Rows[i]["EnteredBy"].ToString();
                bool deleted = Convert.ToBoolean(narratives.Rows[i]["IsBeenDeleted"]);
                // Convert.ToInt16 throws on a NULL MedicalPlanConnectedTo, so every plan row needs
                // that column set, as the SaveUpdate insert path does.
                Int16 connectedTo = Convert.ToInt16(narratives.Rows[i]["MedicalPlanConnectedTo"]);
                bool active = Convert.ToBoolean(narratives.Rows[i]["IsActive"]);

                // Rows that have a file get a link to file details; the others link to the full
                // narrative text.
                string linkText = hasFile ? "File Info" : "Full Text";

                // Values are positional and must stay in the same order as the twelve columns
                // defined above.
                tmp_table.Rows.Add(new object[] { refNum, originalFileName, share, fdesc, sort, date, enteredby, deleted, connectedTo, active, hasFile, linkText });
            }
            return tmp_table;
        }

        /// <summary>
        /// Health-form counterpart of LoadMedicalEmergencryPlans, with FormTypeID and FormTypeText
        /// placed before HasFileAttached. The type text comes from a LEFT JOIN on
        /// static_health_form_type, so a form whose type has no match still appears, with an empty
        /// text. Rows are not sorted by the query.
        /// </summary>
        public static DataTable LoadHealthForms(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
        {
            DataTable tmp_table = new DataTable();

            DataColumn tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "FileUploadID";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "FileName";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsShareWithTeacher";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "FileDescription";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "SortOrder";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "DateCreated";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "Creator";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsDeleted";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "FileConnectedTo";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "IsActive";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Int16");
            tmpColumn.ColumnName = "FormTypeID";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "FormTypeText";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.Boolean");
            tmpColumn.ColumnName = "HasFileAttached";
            tmp_table.Columns.Add(tmpColumn);

            tmpColumn = new DataColumn();
            tmpColumn.DataType = System.Type.GetType("System.String");
            tmpColumn.ColumnName = "LinkText";
            tmp_table.Columns.Add(tmpColumn);

            // Same in-memory narrowing as the plan loader: all of the student's non-deleted files,
            // then only those whose TableName is this year's health forms table.
            DataTable loadedFiles = GetAllStudentsFiles(stuRefNum, myConnection, FileAttachment_ORDERBY.SortOrder, FileAttachment_ORDER_DIRECTION.ASCENDING);
            string loadably_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("student_health_forms", yearXXYY);
            string compare_table = "static_health_form_type";
            List<DataRow> toDelete = new List<DataRow>();

            for (int i = 0; i < loadedFiles.Rows.Count; i++)
            {
                if (loadedFiles.Rows[i]["TableName"].ToString() != loadably_table)
                {
                    toDelete.Add(loadedFiles.Rows[i]);
                }
            }

            foreach (DataRow delete in toDelete)
            {
                loadedFiles.Rows.Remove(delete);
            }

            // The LEFT JOIN keeps forms whose FormTypeID has no row in the type table; ft.FormType
            // is then NULL and becomes an empty string through ToString.
            DataTable narratives = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT hf.AutoSequenceID, hf.Narrative, hf.IsSharedWithTeachers, hf.AutoSequenceID, " +
                                                                               "DATE_FORMAT(hf.OriginalEntryDate, '%m/%d/%y %r') AS OriginalEntryDate, hf.EnteredBy, " +
                                                                               "hf.IsBeenDeleted, hf.HealthFormConnectedTo, hf.IsActive, hf.FormTypeID, ft.FormType AS FormTypeText " +
                                                                               "FROM " + loadably_table + " hf " +
                                                                               " LEFT JOIN " + compare_table + " ft ON hf.FormTypeID = ft.ID " +
                                                                               " WHERE StuRefNum = '" + EscapeSql(stuRefNum) + "';");
            for (int i = 0; i < narratives.Rows.Count; i++)
            {
                Int16 refNum = Convert.ToInt16(narratives.Rows[i]["AutoSequenceID"]);
                Int16 sort = 1;
                string originalFileName = "";
                bool hasFile = false;

                // Same exactly-one-match rule as the plan loader; zero or several matches leave
                // the file fields at their defaults.
                DataRow[] res = loadedFiles.Select("RefTableKey = '" + refNum.ToString() + "'");
                if (res.Length == 1)
                {
                    sort = Convert.ToInt16(res[0]["SortOrder"]);
                    originalFileName = res[0]["FileName"].ToString();
                    hasFile = true;
                }

                string fdesc = narratives.Rows[i]["Narrative"].ToString();

                bool share = Convert.ToBoolean(narratives.Rows[i]["IsSharedWithTeachers"]);
                string date = narratives.Rows[i]["OriginalEntryDate"].ToString();
                if (date.Contains(" 00:00"))
                {
                    date = date.Replace(" 00:00", "");
                }
                string enteredby = narratives.Rows[i]["EnteredBy"].ToString();
                bool deleted = Convert.ToBoolean(narratives.Rows[i]["IsBeenDeleted"]);
                Int16 connectedTo = Convert.ToInt16(narratives.Rows[i]["HealthFormConnectedTo"]);
                bool active = Convert.ToBoolean(narratives.Rows[i]["IsActive"]);
                // FormTypeID must be non-null, because Convert.ToInt16 throws on DBNull.
                Int16 formtypeid = Convert.ToInt16(narratives.Rows[i]["FormTypeID"]);
                string formtypeText = narratives.Rows[i]["FormTypeText"].ToString();

                // Every health form row gets the file link text, whether or not a file is
                // attached.
                string linkText = "File Info";

                // Fourteen positional values that must follow the column order defined above,
                // including the two form type columns.
                tmp_table.Rows.Add(new object[] { refNum, originalFileName, share, fdesc, sort, date, enteredby, deleted, connectedTo, active, formtypeid, formtypeText, hasFile, linkText });
            }
            return tmp_table;
        }

        /// <summary>
        /// Checks whether a file with this name is already stored for the student under the given
        /// table, returning the RefTableKey of the first such row or -1 when none exists. -1 is
        /// also the value the SaveUpdate methods treat as a new record. The lookup does not filter
        /// on isDeleted, and the key goes through Convert.ToInt16, so keys above 32767 throw.
        /// </summary>
        protected static int CheckIfFileIsAlreadyThere(MySqlConnection myConnection, string stuRefNum, string file_name, string table_name)
        {
            string tablename = "uploadedfiles";
            DataTable loadedFiles = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RefTableKey FROM " + tablename + " WHERE FileName = '" + EscapeSql(file_name) + "' AND StuRefNum = '" + EscapeSql(stuRefNum) + "' AND TableName = '" + EscapeSql(table_name) + "';");

            if (loadedFiles.Rows.Count > 0)
            {
                return Convert.ToInt16(loadedFiles.Rows[0]["RefTableKey"]);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Stores an in-memory file in uploadedpendingfiles under file_key, without a student or
        /// record key. As in SaveUploadFile, an empty name or null bytes skips the insert, and
        /// sequenceID is returned unchanged whatever the insert does.
        /// </summary>
        public static int SaveUploadPendingFile(string file_key, string file_name, string file_Type, string user_entered_by, int sequenceID, byte[] fileUploaded = null)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            if (file_name != "")
            {

                if (fileUploaded != null)
                {
                    save_PendingFileUpload( myConnection, file_key, file_name, fileUploaded, file_Type, user_entered_by);
                }

                return sequenceID;
            }

            return sequenceID;
        }

        /// <summary>
        /// Single parameterized insert into the pending table. It opens and closes myConnection
        /// itself, so the connection must be closed on entry, and it returns 1 on success or 0 on
        /// any exception.
        /// </summary>
        private static int save_PendingFileUpload(MySqlConnection myConnection, string file_key, string file_name, byte[] file, string fileType, string pUsername)
        {
            string sql_cmd;
            int uploadcount = 0;
            string tablename = "uploadedpendingfiles";

            try
            {
                Byte[] bytes = file;
                string file_type = fileType;
                myConnection.Open();
                sql_cmd = "INSERT INTO " + tablename + "( FileKey, FileName, FileContent, FileType, UpdateUsername, UpdateDate)  "
                          + "VALUES ( @FileKey, @FileName, @FileContent, @FileType, @UpdateUsername, @UpdateDate)";
                using (MySqlCommand cmd = new MySqlCommand(sql_cmd, myConnection))
                {
                    // Of the columns written here, FileKey is the only value that links this
                    // pending row back to the caller.
                    cmd.Parameters.Add("@FileKey", MySqlDbType.VarChar, 200).Value = file_key;
                    cmd.Parameters.Add("@FileName", MySqlDbType.VarChar, 200).Value = file_name;
                    cmd.Parameters.Add("@FileContent", MySqlDbType.Blob).Value = bytes;
                    cmd.Parameters.Add("@FileType", MySqlDbType.VarChar, 50).Value = file_type;
                    cmd.Parameters.Add("@UpdateUsername", MySqlDbType.VarChar, 100).Value = pUsername;
                    cmd.Parameters.Add("@UpdateDate", MySqlDbType.DateTime).Value = DateTime.Now;
                 
                    cmd.ExecuteNonQuery();
                }

                myConnection.Close();
                uploadcount++;
            }
            catch (Exception ex)
            {
                string _ = ex.Message;
            }

            return uploadcount;
        }
    }
}
