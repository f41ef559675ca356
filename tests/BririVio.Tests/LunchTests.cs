/*
 * Checks the lunch helpers by fixed inputs and expected outputs, each assertion a worked example
 * of one static method on Lunch.
 */
using SelroTro;
using Xunit;

namespace BririVio.Tests
{
    // The lunch rules a meal-status change and the account history rest on: which meal code a
    // purchase moves to, how the status reaches SQL, and how deposits are labelled.
    public class LunchTests
    {
        [Fact]
        public void StatusChangeMovesAMealToTheSameMealUnderTheNewStatus()
        {
            // Each call passes an existing meal code and a one-letter status, and the result stays
            // in the same hundred: 200 under "F" becomes 202, and 102 under "P" becomes 100.
            Assert.Equal(202, Lunch.GetNewMealTransactionType(200, "F"));
            Assert.Equal(201, Lunch.GetNewMealTransactionType(202, "R"));
            Assert.Equal(104, Lunch.GetNewMealTransactionType(100, "A"));
            Assert.Equal(100, Lunch.GetNewMealTransactionType(102, "P"));
        }

        [Fact]
        public void AlternateMealsHaveNoAdultCodeAndMilkOnlySplitsAdults()
        {
            // Under "A", 208 lands on 206 rather than on a separate adult code, while 103 does
            // move to 105.
            Assert.Equal(206, Lunch.GetNewMealTransactionType(208, "A"));
            Assert.Equal(203, Lunch.GetNewMealTransactionType(205, "F"));
            Assert.Equal(105, Lunch.GetNewMealTransactionType(103, "A"));
        }

        [Fact]
        public void CodesOutsideEveryMealFamilyFallBackToPaidLunch()
        {
            // 224 belongs to no family the method recognises, so it comes back as 200 whatever the
            // status.
            Assert.Equal(200, Lunch.GetNewMealTransactionType(224, "F"));
        }

        [Fact]
        public void LunchStatusBecomesOneQuotedLiteral()
        {
            // The surrounding spaces and the embedded quote are both gone, leaving one character
            // between the quotes; null still gives a literal, the empty one.
            Assert.Equal("'F'", Lunch.LunchStatusSqlLiteral(" F' "));
            Assert.Equal("''", Lunch.LunchStatusSqlLiteral(null));
        }

        [Fact]
        public void DepositLabelsNameKindPaymentAndCheck()
        {
            // The carryover case ignores the check number "99", and the case with the first and
            // last flags set keeps the trailing space after "Online".
            Assert.Equal("Deposit - Check # 1234", Lunch.BuildDepositLabel(false, (int)Lunch.LunchTransactionTypes.Deposit, false, Lunch.Status_Check, "1234", false));
            Assert.Equal("Student Account Failed Deposit - Online ", Lunch.BuildDepositLabel(true, (int)Lunch.LunchTransactionTypes.PendingDeposit, false, Lunch.Status_OnlinePayment, "", true));
            Assert.Equal("Carryover from last year", Lunch.BuildDepositLabel(false, (int)Lunch.LunchTransactionTypes.Deposit, false, Lunch.Status_Carryover, "99", false));
        }
    }
}
