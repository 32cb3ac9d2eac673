namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// How a first-page message is shown on the site.
    /// </summary>
    public enum CMDDATMsgVisualizationType
    {
        Standard = 1,
        Avanzata = 2
    }
}
