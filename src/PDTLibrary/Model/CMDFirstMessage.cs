/*
 * Saves and deletes rows of CMDFirstMessage, each linking a spooled message to how it is shown on
 * the first page and to its image, with failures reported through LastError instead of exceptions.
 * Save refuses a new record whose message is already on the first page, then assigns the next Id
 * and writes the row stamped with the current time.
 */
using System;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Un messaggio in prima pagina: the message (MessageSpoolerId), how it is shown and its image.
    /// </summary>
    public class CMDFirstMessage : CMDBaseId
    {
        #region Proprietà
        public int MessageSpoolerId { get; set; }
        /// <summary>A CMDDATMsgVisualizationType value; 0 as a search filter means any.</summary>
        public int VisualizationeType { get; set; }
        public string MessageImage { get; set; }
        #endregion

        #region Costruttori
        public CMDFirstMessage()
            : this(0, 0, 0, string.Empty)
        {
        }

        public CMDFirstMessage(int id, int messageSpoolerId, int visualizationType, string messageImage)
        {
            Id = id;
            MessageSpoolerId = messageSpoolerId;
            VisualizationeType = visualizationType;
            MessageImage = messageImage;
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        /// <summary>Puts the message on the first page; a message already there is refused.</summary>
        public override bool Save()
        {
            try
            {
                // The duplicate check runs only for a new record; saving an existing Id with
                // another MessageSpoolerId skips it. Convert.ToInt64 accepts whatever integer type
                // COUNT(*) comes back as.
                if (Id == 0 && Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM CMDFirstMessage WHERE MessageSpoolerId = @p0", MessageSpoolerId)) > 0)
                {
                    LastError = "Il messaggio è già in prima pagina.";
                    return false;
                }
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDFirstMessage"));
                // INSERT OR REPLACE rewrites the whole row, so InsertDate is reset to DateTime.Now
                // on every Save of an existing Id.
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDFirstMessage (Id, MessageSpoolerId, VisualizationType, MessageImage, InsertDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    Id, MessageSpoolerId, VisualizationeType, MessageImage ?? "", DateTime.Now);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public bool Delete(int id)
        {
            try
            {
                // Returns true even when no row has that id.
                DbHelper.Execute("DELETE FROM CMDFirstMessage WHERE Id = @p0", id);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
