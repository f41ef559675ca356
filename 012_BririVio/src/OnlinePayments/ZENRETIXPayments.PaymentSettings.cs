namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// One OnlinePayment_settings row, as LoadPaymentSettings reads it: the dates are
        /// MM/DD/YYYY text and the amounts whole numbers.
        /// </summary>
        public class PaymentSettings
        {
            public short IsEnabled { get; set; }
            public short paymentType { get; set; }
            public string private_key { get; set; }
            public string public_key { get; set; }
            public long ConvenienceFeePecent { get; set; }
            public long ConvenienceFeeFlat { get; set; }
            public long MinDepositAmount { get; set; }
            public long MaxDepositAmount { get; set; }
            public short IsFeeItemsOnly { get; set; }
            public short AllowRecurringPayments { get; set; }
            public string LastSettledDateCheck { get; set; }
            public string LastMissingDateCheck { get; set; }
        }
    }
}
