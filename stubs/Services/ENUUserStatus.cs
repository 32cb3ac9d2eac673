// Stand-in for a type of the remote catalogue web service (PDTLibrary.PDTWS, a SOAP proxy type
// in the original program): the registration state of a web-portal user.
namespace PDTLibrary.PDTWS
{
    /// <summary>
    /// 0: registered, e-mail address not confirmed yet.
    /// </summary>
    public enum ENUUserStatus
    {
        REGISTRAZIONECONFERMATA = 1,
        ATTIVO = 2
    }
}
