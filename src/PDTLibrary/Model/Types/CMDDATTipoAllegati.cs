namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// The kind of file an attachment holds. The CMDAllegati_TipoN names are the numeric
    /// spellings of the same members.
    /// </summary>
    public enum CMDDATTipoAllegati
    {
        CMD = 1,
        ARS = 2,
        EsercitazioneViaggio = 3,
        FileSecondarioGenerico = 4,
        FileMaterialeUlteriore = 5,
        TipoDocumentoMaterialeDidatticoCorso = 6,
        Invito = 7,
        FileBrochure = 8,
        DichiarazioneAssenzaFinanziamenti = 9,
        Regolamento = 10,
        SchedaIscrizione = 11,
        FotoUserCard = 12,
        CMDAllegati_Tipo12 = 12,
        Programma = 13,
        SmartCardVirtuale = 14,
        CMDAllegati_Tipo14 = 14,
        DichiarazioneAssenzaConflittoInteresse = 15,
        FotoSmartCart = 16
    }
}
