namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// Stati del corso: i valori sono gli Id della tabella T_STATOCORSO (StatoCorsoGet).
    /// </summary>
    public enum CMDENUTipoStatoCorso
    {
        InFiscalizzazione = 30
    }
}
