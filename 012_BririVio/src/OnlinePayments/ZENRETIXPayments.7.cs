/*
 * Adds a ChargeToken overload that builds a new MySqlConnection from DataAccess.ConnectionString()
 * and passes it, with all twelve arguments unchanged, to the overload that takes a connection.
 */
using TelmeLio;
using MySql.Data.MySqlClient;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        public static ChargeReturnObject ChargeToken(string token, string charge_amount, string deposit_amount,
            string email, string onlinePaymentType, string famRefNum, string stuRefNum, string generalStoreUserID,
            string familyName, string yearXXYY, string feeItems, string fee_Payment_type)

        {
            // Each call creates its own connection object; this method neither opens nor disposes
            // it afterwards.
            return ChargeToken(token, charge_amount, deposit_amount, email, onlinePaymentType, famRefNum, stuRefNum, generalStoreUserID, familyName, yearXXYY, feeItems, fee_Payment_type, new MySqlConnection(DataAccess.ConnectionString()));
        }
    }
}
