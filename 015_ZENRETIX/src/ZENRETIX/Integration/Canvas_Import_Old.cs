using System.Web;



namespace ZENRETIX.Integration
{
    public class Canvas_Import_Old : System.Web.UI.Page
    {
         //-- 35 is outside of USA terms, simple and kept in DB as a default (35)
        //-- 1 =  Fall 2A
        //-- 2 =  Fall 2B
        //-- 3 =  Spring (1B)
        //-- 4 =  Trimester 1A
        //-- 5 =  Trimester 1B
        //-- 6 =  Trimester 2A
        //-- 7 =  Trimester 2B
        //-- 8 =  Trimester 3A
        //-- 9 =  Trimester 3B
        //-- 10 = Quarter 2B
        //-- 11 = Quarter 1A
        //-- 12 = Quarter 1B
        //-- 13 = Quarter 3B
        //-- 14 = Quarter 4A
        //-- 15 = Quarter 4B
        //-- 16 = Quarter 3A
        //-- 17 = Full Year 
        //-- 35 = school default

        protected string GetTermCodeList(int default_term_code)
        {
            // An empty string is returned for any code without a case, including 1 to 3 and 11 to
            // 17, so callers must handle an empty list.
            string term_list = "";

            // Each case maps a school's default term to a comma-separated list of term codes; 35
            // maps only to itself.
            switch (default_term_code)
            {
                case 4:
                    term_list = "1,2,4,8,11,12,17";
                    break;
                case 5:
                    term_list = "1,2,5,8,9,12,13,17";
                    break;
                case 6:
                    term_list = "1,3,6,9,10,14,15,17";
                    break;
                case 7:
                    term_list = "1,3,7,10,15,16,17";
                    break;
                case 8:
                    term_list = "1,2,4,5,8,11,12,17";
                    break;
                case 9:
                    term_list = "1,2,3,5,6,9,13,14,17";
                    break;
                case 10:
                    term_list = "1,3,6,7,10,15,16,17";
                    break;
                // The non-USA default of 35 never expands to other codes.
                case 35:
                    term_list = "35";
                    break;
                default:
                    break;
            }

            return term_list;
        }

    }
}
