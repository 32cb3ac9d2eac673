namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// The kind of record an attachment belongs to. The CMDAllegati_RifN names are the numeric
    /// spellings of the same members.
    /// </summary>
    public enum CMDDATReferenceAllegato
    {
        CorsoCV = 1,
        IdItem = 2,
        MaterialeDidattico = 3,
        FirstMessage = 4,
        OperazioniSuMaterialeCorsi = 5,
        Session = 6,
        Corso = 7,
        UserCard = 8,
        CMDAllegati_Rif8 = 8,
        CMDDATUserCard = 9,
        SmartCard = 10,
        CMDAllegati_Rif10 = 10
    }
}
