namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// The states of a user card; the values are the Ids of the CMDENUUserCardStatus rows, in
    /// their order. A printed card is an active card.
    /// </summary>
    public enum CMDENUTipoStatoUserCard
    {
        Emessa = 1,
        Attiva = 2,
        CMDENUTipoStato_Stampata = 2,
        Cessata = 3
    }
}
