/*
 * Declares, inside the page class, a nested holder of five double totals with plain get/set
 * properties; it computes nothing, so any summing is left to whatever code fills it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;


namespace IWantApp.Web
{
    public partial class print_student_forms_output : System.Web.UI.Page
    {
        /// <summary>
        /// Being protected and nested, this type is reachable only from this page class and classes
        /// derived from it; a new instance starts with every value at zero.
        /// </summary>
        protected class PeriodSums
        {
            private double __Per6Count;
            private double __Per7Count;
            private double __Per8Count;
            private double __Per9Count;
            /// <summary>
            /// Nothing links this field to the four counts, so PerTotal keeps whatever was last
            /// assigned, even if that differs from their sum.
            /// </summary>
            private double __PerTotal;

            /// <summary>
            /// Each setter stores any double unchecked, including negative, NaN or infinite values.
            /// </summary>
            public double Per6Count
            {
                get
                {
                    return __Per6Count;
                }
                set
                {
                    __Per6Count = value;
                }
            }

            public double Per7Count
            {
                get
                {
                    return __Per7Count;
                }
                set
                {
                    __Per7Count = value;
                }
            }

            public double Per8Count
            {
                get
                {
                    return __Per8Count;
                }
                set
                {
                    __Per8Count = value;
                }
            }

            public double Per9Count
            {
                get
                {
                    return __Per9Count;
                }
                set
                {
                    __Per9Count = value;
                }
            }

            public double PerTotal
            {
                get
                {
                    return __PerTotal;
                }
                set
                {
                    __PerTotal = value;
                }
            }
        }
    }
}
