/*
 * Pins down three sign-in helpers by worked examples: the message shown when sign-in attempts are
 * throttled, the sentence that lists the password rules in force, and the count of a password's
 * characters that fall in a given set.
 */
using LoginSecurity;
using Xunit;

namespace BririVio.Tests
{
    // The sign-in rules every portal's login page applies before and after it checks a password.
    public class LoginSecurityTests
    {
        [Fact]
        public void ThrottleMessageRoundsTheWaitUpToWholeMinutes()
        {
            // Zero seconds still reads as one minute in the singular, 61 seconds rounds up to two
            // minutes, and 120 stays at two, so the minute count is rounded up and never falls
            // below one.
            Assert.Equal("Too many sign-in attempts. Please wait 1 minute and try again.", new LoginThrottleResult { RetryAfterSeconds = 0 }.Message);
            Assert.Equal("Too many sign-in attempts. Please wait 2 minutes and try again.", new LoginThrottleResult { RetryAfterSeconds = 61 }.Message);
            Assert.Equal("Too many sign-in attempts. Please wait 2 minutes and try again.", new LoginThrottleResult { RetryAfterSeconds = 120 }.Message);
        }

        [Fact]
        public void PasswordRequirementsNameEachRuleThatIsSet()
        {
            // A rule whose count is zero is left out of the sentence and the length clause comes
            // last after "and be"; with an empty password every nonzero rule is listed, and
            // all-zero rules give an empty string.
            Assert.Equal("Passwords must contain 2 numbers, 1 special character, 1 uppercase character and be 8 characters long.",
                Security.CheckPasswordRequirements("", 8, 1, 2, 0, 1));
            Assert.Equal("Passwords must be 1 character long.", Security.CheckPasswordRequirements("", 1, 0, 0, 0, 0));
            Assert.Equal("", Security.CheckPasswordRequirements("", 0, 0, 0, 0, 0));
        }

        [Fact]
        public void CharactersAreCountedAgainstTheirClass()
        {
            // Each character of the first string is tested against the set in the second: "1" and
            // "9" are the digits, and "!" is the only one found in the symbol set.
            Assert.Equal(2, Security.countContain("Ab1!x9", "0123456789"));
            Assert.Equal(1, Security.countContain("Ab1!x9", "!@#$%^&*?_~+=-"));
        }
    }
}
