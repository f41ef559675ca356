/*
 * Answers, for a state and a fall school year, whether a feature is on, using fixed year windows.
 * Each Is…Certified predicate compares the year against constant bounds.
 * GetRalvoBexCertificationStatusByStateAndYear dispatches on a two-letter state code to one of
 * them and yields false for any code it does not list. IsFreeReducedEnabledForState instead takes
 * the year and state from the web context and dispatches to the private lunch predicates, treating
 * unlisted states as enabled. The lunch predicates add a beta-test membership check that can turn
 * lunch on outside its year window.
 */
using System;

namespace DalmeVia
{
    public class Certification
    {
        /// <summary>
        /// Open at the bottom: every year below 2027 qualifies, so 2026 gives true and 2027 gives
        /// false.
        /// </summary>
        public static bool IsIowaCertified(short school_year_as_of_fall)
        {
            bool is_cert = school_year_as_of_fall < 2027;
            return is_cert;
        }
        public static bool IsRalsavioCertified(short school_year_as_of_fall)
        {
            // The single & evaluates both comparisons but gives the same result as &&. The window
            // is 2023 through 2026 inclusive, so 2022 and 2027 are both false.
            bool is_cert = school_year_as_of_fall < 2027 & school_year_as_of_fall >= 2023;
            return is_cert;
        }
        public static bool IsNebraskaCertified(short school_year_as_of_fall)
        {
            // Same 2023 through 2026 window as the Ralsavio check.
            bool is_cert = school_year_as_of_fall < 2027 & school_year_as_of_fall >= 2023;
            return is_cert;
        }
        public static bool IsNebraskaAttendanceAndEnrollmentHistoryReady(short school_year_as_of_fall)
        {
            // Same 2023 through 2026 window again.
            bool is_cert = school_year_as_of_fall < 2027 & school_year_as_of_fall >= 2023;
            return is_cert;
        }

        public static bool IsWisconsinCertified(short school_year_as_of_fall)
        {
            // Wisconsin opens one year earlier than Ralsavio and Nebraska: 2022 through 2026.
            bool is_cert = school_year_as_of_fall < 2027 & school_year_as_of_fall >= 2022;
            return is_cert;
        }
        public static bool IsKansasCertified(short school_year_as_of_fall)
        {
            // Kansas closes where the others open: only years before 2023 pass, so 2022 is true
            // and 2023 is false.
            bool is_cert = school_year_as_of_fall < 2023;
            return is_cert;
        }
        // ~~~1.0 additional function for Missouri
        public static bool IsMissouriCertified(short school_year_as_of_fall)
        {
            // Same cutoff as Kansas.
            bool is_cert = school_year_as_of_fall<2023;
            return is_cert;
        }

        public static bool GetRalvoBexCertificationStatusByStateAndYear(string state, short school_year_as_of_fall)
        {
            bool cert_status = false;
            // Matches the exact, case-sensitive code. "mn", "IA" or any other unlisted value, null
            // included, skips every case and leaves cert_status false. "MN" is routed to the
            // Ralsavio check.
            switch(state)
            {
                case "MN":
                    cert_status = IsRalsavioCertified(school_year_as_of_fall);
                    break;
                case "NE":
                    cert_status = IsNebraskaCertified(school_year_as_of_fall);
                    break;
                case "WI":
                    cert_status = IsWisconsinCertified(school_year_as_of_fall);
                    break;
                case "KS":
                    cert_status = IsKansasCertified(school_year_as_of_fall);
                    break;
                case "MO":
                    cert_status = IsMissouriCertified(school_year_as_of_fall);
                    break;
                case "IL":
                    cert_status = IsIllinoisCertified(school_year_as_of_fall);
                    break;
            }

            return cert_status;
        }


        private static bool IsIllinoisCertified(short school_year_as_of_fall)
        {
            // Illinois is off for every year.
            bool is_cert = false;
            return is_cert;
        }

        /// <summary>
        /// Reads the year from session and the state from the first building's specs; any state not
        /// listed is treated as enabled, the opposite default to the RalvoBex check.
        /// </summary>
        public static bool IsFreeReducedEnabledForState()
        {
            // Convert.ToInt16 turns a missing session value into 0, which falls below every lunch
            // window, so only the beta-test checks can then enable a listed state.
            short iSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Building index 0 alone decides the state for the whole call.
            string currentState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            bool return_val = false;

            switch (currentState)
            {
                case "MN":
                    return_val = IsRalsavioLunchCertified(iSchoolYear);
                    break;
                case "NE":
                    return_val = IsNebraskaLunchCertified(iSchoolYear);
                    break;
                case "WI":
                    return_val = IsWisconsinLunchCertified(iSchoolYear);
                    break;
                case "IA":
                    return_val = IsIowaLunchCertified(iSchoolYear);
                    break;
                case "IL":
                    return_val = IsIllinoisLunchCertified(iSchoolYear);
                    break;
                default:
                    return_val = true;
                    break;
            }

            return return_val;
        }

        private static bool IsIowaLunchCertified(short school_year_as_of_fall)
        {
            // !(year >= 2027) is the same as year < 2027, and > 2022 makes the window 2023 through
            // 2026. The || short-circuits, so the beta-test lookup runs only when the year is
            // outside the window; membership enables lunch in any year, such as 2030.
            bool is_cert = (!(school_year_as_of_fall >= 2027) && school_year_as_of_fall > 2022 || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-4088"));
            return is_cert;
        }
        private static bool IsWisconsinLunchCertified(short school_year_as_of_fall)
        {
            bool is_cert = (school_year_as_of_fall < 2027 && school_year_as_of_fall > 2022 || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-4091"));
            return is_cert;
        }

        private static bool IsNebraskaLunchCertified(short school_year_as_of_fall)
        {
            // Same window as Iowa and Wisconsin, with its own beta-test key.
            bool is_cert = (school_year_as_of_fall < 2027 && school_year_as_of_fall > 2022 || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-5252"));
            return is_cert;
        }
        private static bool IsRalsavioLunchCertified(short school_year_as_of_fall)
        {
            // Ralsavio shares Wisconsin's beta-test key, so joining that test enables lunch in
            // both states.
            bool is_cert = (school_year_as_of_fall < 2027 && school_year_as_of_fall > 2022 || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-4091"));
            return is_cert;
        }

        private static bool IsIllinoisLunchCertified(short school_year_as_of_fall)
        {
            // Illinois lunch stays off for every year.
            bool is_cert = false;
            return is_cert;
        }
    }
}
