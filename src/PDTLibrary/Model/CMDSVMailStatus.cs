namespace PDTLibrary.Model
{
    /// <summary>
    /// The state of a mail in the mail box queue; a new mail is queued to be sent.
    /// </summary>
    public enum CMDSVMailStatus
    {
        MAIL_TOSEND = 0
    }
}
