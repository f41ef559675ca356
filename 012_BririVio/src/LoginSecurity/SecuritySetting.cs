/*
 * Holds plain settings objects with field defaults. One holds password-strength options, whose
 * weightings and descriptions are semicolon-separated strings. The other holds the per-application
 * password minimums that Security.LoadAppSecuritySettings fills from the database.
 */
namespace LoginSecurity
{
    public class PasswordStrengthSettings
    {
        public int MinimumSymbolCharacters = 0;
        public bool ShowIndicator = true;
        public int PreferredPasswordLength = 6;
        public int MinimumLowerCaseCharacters = 1;
        public int MinimumNumericCharacters = 1;
        public int MinimumUpperCaseCharacters = 1;
        public bool RequiresUpperAndLowerCaseCharacters = true;
        public string CalculationWeightings = "39;30;30;1;";
        public string TextStrengthDescriptions = "Very Weak;Weak;Weak;Weak;Very Strong";
    }

    public class AppSecuritySettings
    {
        /// <summary>
        /// These defaults are what LoadAppSecuritySettings returns, and inserts, when an
        /// application has no stored row.
        /// </summary>
        public int MinPasswordLength = 4;
        public int MinNumericCharacters = 0;
        public int MinSymbolCharacters = 0;
        public int MinUpperCaseCharacters = 0;
        public int MinLowerCaseCharacters = 0;

        public static int AppMinPasswordLength = 4;
        public static int MaxPasswordLength = 50;
    }
}
