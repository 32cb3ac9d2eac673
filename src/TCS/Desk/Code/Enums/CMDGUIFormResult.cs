namespace TCS.Desk.Code.Enums
{
    /// <summary>
    /// How a form was closed. The forms spell the same result in several ways; every spelling of
    /// one result has the same value. A form that has not been closed yet is Undefined (0).
    /// </summary>
    public enum CMDGUIFormResult
    {
        Undefined = 0,
        NoResult = Undefined,

        // The user confirmed: the record was entered, chosen or saved.
        OK = 1,
        Ok = OK,
        RS_OK = OK,
        RESULT_OK = OK,
        Confirm = OK,
        Confirmed = OK,
        Commit = OK,
        Success = OK,
        COMPLETED = OK,
        Save = OK,
        Result = OK,
        dgResult_Empty = OK,
        RefreshAndSelect = OK,

        // The user gave up, or the form could not go on (it is then not shown).
        Cancel = 2,
        Abort = Cancel,
        RS_CANCEL = Cancel,
        RESULT_CANCEL = Cancel,
        Goto = Cancel
    }
}
