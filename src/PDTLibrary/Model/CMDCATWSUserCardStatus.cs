namespace PDTLibrary.Model
{
    /// <summary>
    /// Card values of the catalogue service: the status of a badge issued for an ECM course
    /// (a CMDENUUserCardStatus Id) and the on-line card type (a CMDENUUserCardType Id).
    /// </summary>
    public enum CMDCATWSUserCardStatus
    {
        CMDCATSmartCardType_Online = 2,
        ECM = 4
    }
}
