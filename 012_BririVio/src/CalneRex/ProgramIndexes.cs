namespace CalneRex
{
    /// <summary>
    /// Where a message was sent from, as logged in ExternalCommunicationDetailLog.SendLocation
    /// (10 the office message center, 24 the teacher message center).
    /// </summary>
    public enum ProgramIndexes : short
    {
        ASP = 10,
        ZENRETIX = 24
    }
}
