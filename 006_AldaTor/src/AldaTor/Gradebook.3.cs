/*
 * Maps a default grade term code to a comma-separated string of term codes in one of two ways: one
 * method passes the code straight to ScheduleUtils_thread_safe, and the other looks it up in a
 * fixed switch table. Both methods are static and keep no state, so they can be called in any
 * order.
 */
using System.Web;
using AldaTorDatabaseUtils;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using FileHelpers;
using System.Data.SqlClient;
using GradebookActivities;
using System.Net.Mail;


namespace AldaTor
{
    public partial class Gradebook
    {
        #region GRADES
        #region TERM CODE SELECTIONS
        public static string GetGradeTermCodeListFromDefaultTermCodeNoExams(int default_term_code)
        {
            // The result comes entirely from ScheduleUtils_thread_safe; this method does no
            // checking or reshaping of its own.
            return ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(default_term_code);
        }

        public static string GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(int default_term_code)
        {
            // This stays the empty string for any code without a case, such as 0 or 18, so callers
            // must handle an empty list.
            string term_code_list = "";

            switch (default_term_code)
            {
                // Codes 1 and 17 share the full ascending run from 1 to 34.
                case 1:
                case 17:
                    term_code_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34";
                    break;
                // Each list for codes 2 to 16 contains the code itself plus 1, 17, 18 and 34. For
                // example, code 11 gives 1,2,4,8,11,17,18,19,21,25,28,34.
                case 2:
                    term_code_list = "1,2,4,5,8,9,11,12,13,17,18,19,21,22,25,26,28,29,30,34";
                    break;
                case 3:
                    term_code_list = "1,3,6,7,9,10,14,15,16,17,18,20,34";
                    break;
                case 4:
                    term_code_list = "1,2,4,8,11,12,17,18,19,21,25,28,29,34";
                    break;
                case 5:
                    term_code_list = "1,2,5,8,9,12,13,17,18,19,22,25,26,29,30,34";
                    break;
                case 6:
                    term_code_list = "1,3,6,9,10,14,15,17,18,20,23,26,27,31,32,34";
                    break;
                case 7:
                    term_code_list = "1,3,7,10,15,16,17,18,20,24,27,32,33,34";
                    break;
                case 8:
                    term_code_list = "1,2,4,5,8,11,12,17,18,19,21,22,25,28,29,34";
                    break;
                case 9:
                    term_code_list = "1,2,3,5,6,9,13,14,17,18,19,20,22,23,26,30,31,34";
                    break;
                case 10:
                    term_code_list = "1,3,6,7,10,15,16,17,18,20,23,24,27,32,33,34";
                    break;
                case 11:
                    term_code_list = "1,2,4,8,11,17,18,19,21,25,28,34";
                    break;
                case 12:
                    term_code_list = "1,2,4,5,8,12,17,18,19,21,22,25,29,34";
                    break;
                case 13:
                    term_code_list = "1,2,5,9,13,17,18,19,22,26,30,34";
                    break;
                case 14:
                    term_code_list = "1,3,6,9,14,17,18,20,23,26,31,34";
                    break;
                case 15:
                    term_code_list = "1,3,6,7,10,15,17,18,20,23,24,27,32,34";
                    break;
                case 16:
                    term_code_list = "1,3,7,10,16,17,18,20,24,27,33,34";
                    break;
                // Code 35 stands apart: its list holds only 35 and 36 and none of the codes from 1
                // to 34.
                case 35:
                    term_code_list = "35,36";
                    break;
            }

            return term_code_list;
        }
        #endregion
        #endregion
    }
}
