namespace PDTLibrary.Model
{
    /// <summary>
    /// The state of a mail in the mailbox queue.
    /// </summary>
    public enum CMDSVMailStatus
    {
        MAIL_TOSEND = 0
    }
}
