namespace PDTLibrary.Model
{
    /// <summary>The operator's grants on the executives' cards (CMDDATOperatorGrant.GrantId).</summary>
    public enum CMDGrantType
    {
        InsertMSNPRG = 3
    }

    /// <summary>The operator's grants on the site cards (CMDDATOperatorGrant.GrantId).</summary>
    public enum CMDGDOGrantType
    {
        CMDPubblicaTuttiMessaggi = 2
    }
}
