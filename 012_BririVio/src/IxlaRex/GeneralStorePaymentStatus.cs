namespace IxlaRex
{
    public partial class GeneralStore
    {
        public partial class Detail
        {
            /// <summary>
            /// generalstore_orders.PaymentStatus of payments not settled yet: a deposit asked for
            /// (0) or waiting to sync (1), a reversal waiting (7, refund pending).
            /// </summary>
            public enum GeneralStorePaymentStatus
            {
                RequestPayment = 0,
                AwaitPaymentSync = 1,
                AwaitReversal = 7
            }
        }
    }
}
