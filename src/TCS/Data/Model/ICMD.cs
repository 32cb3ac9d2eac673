namespace TCS.Data.Model
{
    /// <summary>
    /// A record that saves itself and tells why it could not.
    /// </summary>
    public interface ICMD
    {
        bool Save();
        string LastError { get; }
    }

    /// <summary>
    /// The base of the records keyed by a numeric Id (0 for a record not saved yet).
    /// </summary>
    public abstract class CMDBaseId : ICMD
    {
        public int Id { get; set; }
        public string LastError { get; protected set; }

        public abstract bool Save();
    }
}
