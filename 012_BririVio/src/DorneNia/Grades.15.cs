/*
 * Checks a client number against a fixed switch of ten values and returns true only for those;
 * every other number yields false.
 */
using MySql.Data.MySqlClient;
using System.Collections.Concurrent;
using System.Data.SqlClient;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {

        public static bool IsUnweightedCumAndRankClient(int ClientNum)
        {
            // Starts as false, so any unlisted number, including zero or negatives, returns false.
            bool bReturn = false;

            switch (ClientNum)
            {
                // These labels all fall through to the one true assignment, so adding a client
                // needs only another case label.
                case 1212:
                case 1340:
                case 1422:
                case 1645:
                case 2322:
                case 2692:
                case 2697:
                case 7043:
                case 7045:
                case 7185:
                    bReturn = true;
                    break;
            }

            return bReturn;
        }

    }
}
