namespace CallaVio
{
    /// <summary>
    /// Client numbers (Lic_Specs lic_ClientNum) that some rules treat on their own.
    /// </summary>
    public static class BLDG_CLIENT
    {
        public const int CClientNumber_Evterel_Davis_186 = 186;
        public const int CClientNumber_Garvirio_ISD_2569 = 2569;
        public const int CClientNumber_GalsaRa_2648 = 2648;
    }
}
