namespace TCS.Desk.Code.Enums
{
    /// <summary>
    /// The mode a form is opened in. The forms spell the same mode in several ways; every
    /// spelling of one mode has the same value. Edit is the default (0).
    /// </summary>
    public enum CMDGUIFormMode
    {
        // The record is changed.
        Edit = 0,
        EDIT = Edit,
        toEdit = Edit,
        Update = Edit,
        MODIFY = Edit,

        // A new record is entered.
        Insert = 1,
        toInsert = Insert,
        NAVIGATION = Insert,

        // The record is only shown.
        Read = 2,
        ReadOnly = Read,
        toView = Read,
        Show = Read,
        ENTERING = Read,

        // A browser is opened to pick a record.
        Select = 3,
        FM_SELECT = Select,
        dgMode_Select = Select,
        IMPORTSELECT = Select,

        // A new record is entered as a copy of an existing one.
        NEWCLONE = 4
    }
}
