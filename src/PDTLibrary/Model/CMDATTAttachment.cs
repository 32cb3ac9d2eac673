/*
 * Stores an attachment file through the catalogue web service and records which record it belongs
 * to, along two paths chosen by TypeCode. For CMD the reference is a message: Save registers the
 * file with AllegatiSet and appends its name to the message's '|'-separated PictureName, and
 * Disassocia removes both. For other types the link is one CMDATTAttachment row per type,
 * reference type and reference code. SetRecordFile also writes or clears the file name in the
 * matching course, session, material or speaker column. SpoolFolder chooses the folder the content
 * is sent to.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using PDTLibrary.Model.Types;
using PDTLibrary.PDTWS;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Un allegato: il file (salvato nella cartella AttachmentSpoolRoot) e il suo legame con il
    /// record a cui appartiene. The attachments of a site record (TypeCode CMD, ReferenceCode =
    /// message id) are rows of CMDDATAllegati and names in the message's PictureName; every other
    /// link is a row of CMDATTAttachment keyed by type, reference type and reference code.
    /// </summary>
    public class CMDATTAttachment : CMDBaseId
    {
        #region Proprietà
        public CMDDATTipoAllegati TypeCode { get; set; }
        public CMDDATReferenceAllegato ReferenceTypeCode { get; set; }
        public string ReferenceCode { get; set; }
        /// <summary>The name of the file under its spool folder.</summary>
        public string FileName { get; set; }
        public string Description { get; set; }
        /// <summary>The content to store; null keeps the file already in the spool folder.</summary>
        public byte[] Attachment { get; set; }
        /// <summary>The '|'-separated names of a record's attachments.</summary>
        public string AttachmentFileName { get; set; }
        public string IdCorso { get; set; }
        public DateTime PubblicationDate { get; set; }
        /// <summary>
        /// Passed unchanged to AllegatiSet for CMD attachments; the other path does not use it.
        /// </summary>
        public int MSDId { get; set; }

        /// <summary>
        /// Read-only access to the inherited LastError, which Save and Disassocia set when they
        /// fail.
        /// </summary>
        public string GetLastError
        {
            get { return LastError; }
        }

        /// <summary>The folder under AttachmentSpoolRoot that holds this kind of file.</summary>
        private string SpoolFolder
        {
            // The folder is computed on every read, and for sessions it queries ACS each time, so
            // ReferenceCode must then be a session id. For session 12 of course 5 the result is
            // Corsi\5\Sessione_12\Materiale.
            get
            {
                // A session's material goes where the course wall reads it.
                if (ReferenceTypeCode == CMDDATReferenceAllegato.Session)
                    return "Corsi\\" + DbHelper.Scalar("SELECT IdCorso FROM ACS WHERE Id = @p0", Convert.ToInt32(ReferenceCode)) + "\\Sessione_" + ReferenceCode + "\\Materiale";
                // Session references are handled before this switch, so the type matters only for
                // other references. CMD files go straight into the spool root, both photo types
                // share one folder, and any other type uses its enum name.
                switch (TypeCode)
                {
                    case CMDDATTipoAllegati.CMD: return string.Empty;
                    case CMDDATTipoAllegati.FotoSmartCart:
                    case CMDDATTipoAllegati.FotoUserCard: return "Foto SmartCard";
                    default: return TypeCode.ToString();
                }
            }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// Defaults to a CMD attachment with a CorsoCV reference and empty texts.
        /// </summary>
        public CMDATTAttachment()
            : this(CMDDATTipoAllegati.CMD, string.Empty, string.Empty, CMDDATReferenceAllegato.CorsoCV, string.Empty)
        {
        }

        public CMDATTAttachment(CMDDATTipoAllegati typeCode, string fileName, string description, CMDDATReferenceAllegato referenceTypeCode, string referenceCode)
        {
            TypeCode = typeCode;
            // Null texts become empty strings, so later IsNullOrEmpty checks and SQL parameters
            // see empty values.
            FileName = fileName ?? string.Empty;
            Description = description ?? string.Empty;
            ReferenceTypeCode = referenceTypeCode;
            ReferenceCode = referenceCode ?? string.Empty;
            AttachmentFileName = string.Empty;
            IdCorso = string.Empty;
            // MinValue stands for no date; Save then uses the current time as the publication
            // date.
            PubblicationDate = DateTime.MinValue;
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        /// <summary>Stores the file (when Attachment holds one) and links it to its record.</summary>
        public override bool Save()
        {
            try
            {
                // Both paths need a file name, since it names the spool file and the link.
                if (string.IsNullOrEmpty(FileName))
                {
                    LastError = "Nessun file indicato.";
                    return false;
                }
                CMDCATWebService ws = new CMDCATWebService();
                // The upload happens before any link is written, so a failed upload (a non-zero
                // ErrorCode) returns before the database is touched.
                if (Attachment != null)
                {
                    CMDWSXResponse stored = ws.AttachmentSet(FileName, SpoolFolder, Attachment);
                    if (stored.ErrorCode != 0)
                    {
                        LastError = stored.ErrorDescription;
                        return false;
                    }
                }

                if (TypeCode == CMDDATTipoAllegati.CMD)
                {
                    CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                    // ReferenceCode must be a numeric message id; a non-numeric value throws and
                    // ends in the catch.
                    if (!message.Load(Convert.ToInt32(ReferenceCode)))
                    {
                        LastError = message.LastError;
                        return false;
                    }
                    // The description falls back to the file name, and the publication date falls
                    // back to the current time. The operator's user name is recorded with the
                    // entry.
                    CMDWSXResponse response = ws.AllegatiSet(0, message.Id, MSDId, "FILE",
                        string.IsNullOrEmpty(Description) ? FileName : Description, FileName,
                        PubblicationDate == DateTime.MinValue ? DateTime.Now : PubblicationDate, new CMDDATOperator().UserName);
                    if (response.ErrorCode != 0)
                    {
                        LastError = response.ErrorDescription;
                        return false;
                    }
                    // The new entry's Id is read from column id of the first row the service
                    // returns.
                    Id = (int)response.DataSet.Tables[0].Rows[0]["id"];
                    // Names are appended with '|': a PictureName of a.pdf plus FileName b.pdf
                    // becomes a.pdf|b.pdf, and an empty list becomes just b.pdf.
                    message.PictureName = string.IsNullOrEmpty(message.PictureName) ? FileName : message.PictureName + "|" + FileName;
                    if (!message.Save())
                    {
                        LastError = message.LastError;
                        return false;
                    }
                    return true;
                }

                // The previous link for the same type, reference type and code is deleted first.
                // This keeps one row per combination, so saving again replaces the earlier file.
                DbHelper.Execute("DELETE FROM CMDATTAttachment WHERE TypeCode = @p0 AND ReferenceTypeCode = @p1 AND ReferenceCode = @p2",
                    (int)TypeCode, (int)ReferenceTypeCode, ReferenceCode);
                // The Id is the highest existing Id plus one, or 1 on an empty table.
                Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDATTAttachment"));
                DbHelper.Execute(
                    "INSERT INTO CMDATTAttachment (Id, TypeCode, ReferenceTypeCode, ReferenceCode, FileName, Description, IdCorso, InsertDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    Id, (int)TypeCode, (int)ReferenceTypeCode, ReferenceCode, FileName, Description ?? "", IdCorso ?? "", DateTime.Now);
                // The record column is updated only after the link row has been inserted.
                SetRecordFile(FileName);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Writes the given names as the attachment list (PictureName) of the record ReferenceCode.</summary>
        public bool Save(string[] fileNames)
        {
            try
            {
                CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                if (!message.Load(Convert.ToInt32(ReferenceCode)))
                {
                    LastError = message.LastError;
                    return false;
                }
                // The whole list is replaced, not appended to: an empty array gives an empty
                // PictureName. Rows in CMDDATAllegati are left as they are, and a null array
                // throws into the catch.
                message.PictureName = string.Join("|", fileNames);
                if (!message.Save())
                {
                    LastError = message.LastError;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Unlinks the file from its record; the file stays in the spool folder.</summary>
        public bool Disassocia()
        {
            try
            {
                if (TypeCode == CMDDATTipoAllegati.CMD)
                {
                    CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                    if (!message.Load(Convert.ToInt32(ReferenceCode)))
                    {
                        LastError = message.LastError;
                        return false;
                    }
                    // The CMDDATAllegati entries of this message with this path are removed first,
                    // then the name is taken out of PictureName.
                    DbHelper.Execute("DELETE FROM CMDDATAllegati WHERE AllMessageSpoolerId = @p0 AND AllPath = @p1", message.Id, FileName);
                    // Splitting on '|' drops empty names and every occurrence of FileName:
                    // removing a from a|b||a gives b.
                    message.PictureName = string.Join("|", Array.FindAll((message.PictureName ?? "").Split('|'), n => n != "" && n != FileName));
                    if (!message.Save())
                    {
                        LastError = message.LastError;
                        return false;
                    }
                    return true;
                }

                DbHelper.Execute("DELETE FROM CMDATTAttachment WHERE TypeCode = @p0 AND ReferenceTypeCode = @p1 AND ReferenceCode = @p2",
                    (int)TypeCode, (int)ReferenceTypeCode, ReferenceCode);
                // Passing null clears the record column that showed the file. FileName is then
                // emptied, so this instance no longer names a file.
                SetRecordFile(null);
                FileName = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes the file name (null: none) into the column of the course record that shows it:
        /// the course's documents, a session's material, a material's file, a speaker's curriculum.
        /// </summary>
        private void SetRecordFile(string fileName)
        {
            // table and column stay null for any combination not listed below, and then nothing is
            // written. They only ever take the literal names in this switch before being joined
            // into the UPDATE.
            string table = null, column = null;
            switch (ReferenceTypeCode)
            {
                case CMDDATReferenceAllegato.Session: table = "ACS"; column = "Attachments"; break;
                case CMDDATReferenceAllegato.OperazioniSuMaterialeCorsi: table = "ACM"; column = "FileName"; break;
                // IdItem maps to a speaker's curriculum only when the type is ARS.
                case CMDDATReferenceAllegato.IdItem: if (TypeCode == CMDDATTipoAllegati.ARS) { table = "ARS"; column = "FileCurriculum"; } break;
                case CMDDATReferenceAllegato.Corso:
                    table = "ANC";
                    // Only these six types have a column in ANC; any other type with a Corso
                    // reference leaves column null.
                    switch (TypeCode)
                    {
                        case CMDDATTipoAllegati.FileBrochure: column = "FileBrochure"; break;
                        case CMDDATTipoAllegati.DichiarazioneAssenzaFinanziamenti: column = "DichiarazioneAssenzaFinanziamenti"; break;
                        case CMDDATTipoAllegati.DichiarazioneAssenzaConflittoInteresse: column = "FileDichiarazioneAssenzaConflittoInteresse"; break;
                        case CMDDATTipoAllegati.Regolamento: column = "FileRegolamento"; break;
                        case CMDDATTipoAllegati.SchedaIscrizione: column = "FileSchedaIscrizione"; break;
                        case CMDDATTipoAllegati.Programma: column = "FileProgramma"; break;
                    }
                    break;
            }
            // ReferenceCode is the Id of the row in the chosen table and must parse as an integer.
            if (column != null)
                DbHelper.Execute("UPDATE " + table + " SET " + column + " = @p0 WHERE Id = @p1", fileName, Convert.ToInt32(ReferenceCode));
        }
        #endregion
    }
}
