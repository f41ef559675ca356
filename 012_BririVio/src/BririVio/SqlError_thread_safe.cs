/*
 * Turns the MySQL error number saved in DataAccess_thread_safe.DatabaseErrorNumber into one of two
 * short codes, so callers can tell a duplicate-key failure from any other database error.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Security.Principal;
using System.Net.Sockets;
using System.Net.Mail;
using GalmeNia;
using System.Web.Hosting;
using SolviVex;
using System.Runtime.CompilerServices;
using static CurrentUserSettings;
using System.Reflection.Emit;
using System.Web.UI.WebControls.Expressions;
using Google.Api;
using Google.Cloud.Translate.V3;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Google.Api.Gax.ResourceNames;
using Newtonsoft.Json;
using static BririVio.ExportUtilities_thread_safe;
using System.Security.Cryptography;

namespace BririVio
{
    public class SqlError_thread_safe
    {

        /// <summary>
        /// Not readonly, so assigning either field changes what GetNativeError returns for every
        /// caller.
        /// </summary>
        public static short DuplicateEntry = 1;
        public static short OtherError = 99;

        public static int GetNativeError()
        {
            // 1062 is MySQL's duplicate-entry error; every other value, including 0, falls through
            // to OtherError (99).
            if (DataAccess_thread_safe.DatabaseErrorNumber == 1062)
            {
                return DuplicateEntry;
            }
            else
            {
                return OtherError;
            }
        }
    }
}
