namespace PDTLibrary.Model
{
    /// <summary>
    /// The application's configuration; the settings themselves are read through CMDCommon.Getkey.
    /// </summary>
    public class CMDCFGConfiguration
    {
    }
}
