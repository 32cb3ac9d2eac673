/*
 * Uploads a local file to an FTP server while keeping the old copy: it deletes any leftover
 * name~temp, stores the file as name~temp, deletes any name.bak, renames the current name to
 * name.bak and finally renames name~temp to name. Each step is a separate FtpWebRequest in passive
 * binary mode with no keep-alive and no proxy. Failures of the two deletes are ignored, a failed
 * backup rename is logged and the upload continues, and any other failure is logged and makes the
 * method return false.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
namespace EldaVio
{
    public class FTPClient
    {

        /// <summary>
        /// Upload file
        /// </summary>
        /// <param name="ftpAddress">es: 203.0.113.10:21</param>
        /// <param name="ftpSubFolder">es: "pdtcache"</param>
        /// <param name="filePath">local file Path: es: c:\\caches\\afa.cache.rar</param>
        public static bool Upload(string ftpAddress, string ftpUsername, string ftpPassword, string ftpSubFolder, string filePath)
        {
            // Passing null controls turns off every progress and message update in the full
            // overload.
            ProgressBar pbStep = null;
            Label Message = null;
            return Upload(ftpAddress, ftpUsername, ftpPassword, ftpSubFolder, filePath,ref pbStep,ref Message);
        }

        /// <summary>
        /// Upload file on FTP server
        /// </summary>
        /// <param name="ftpAddress">es: 203.0.113.10:21</param>
        /// <param name="ftpSubFolder">es: "pdtcache"</param>
        /// <param name="filePath">local file Path: es: c:\\caches\\afa.cache.rar</param>
        internal static bool Upload(string ftpAddress, string ftpUsername, string ftpPassword, string ftpSubFolder, string filePath, ref ProgressBar pbStep, ref Label Message)
        {
            string youFileAddress = "";
            FtpWebRequest reqFTP = null;
            FtpWebResponse response = null;
            // Message texts are written only when pbStep is given, so Message must be non-null
            // whenever pbStep is.
            bool UsaProgressbar = (pbStep != null);
            try
            {
                #region cancella il .temp se esiste
                try
                {
                    youFileAddress = ftpAddress + "/" + ftpSubFolder + (ftpSubFolder.Length > 0 ? "/" : string.Empty) + Path.GetFileName(filePath) + "~temp";
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(youFileAddress);
                    reqFTP.Method = "DELE";
                    reqFTP.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                    reqFTP.UsePassive = true;
                    reqFTP.UseBinary = true;
                    reqFTP.KeepAlive = false;
                    reqFTP.Proxy = null;
                    // A missing temp file makes GetResponse throw, which the empty catch swallows
                    // so the upload still starts.
                    response = (FtpWebResponse)reqFTP.GetResponse();
                    if (UsaProgressbar)
                        Message.Text = "Inizio Upload del file " + Path.GetFileName(filePath) + "~tempsul server";
                }catch{}
                
                #endregion
                #region upload del .temp
                youFileAddress = ftpAddress + "/" + ftpSubFolder + (ftpSubFolder.Length>0?"/":string.Empty) + Path.GetFileName(filePath) + "~temp";
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(youFileAddress);
                reqFTP.Method = "STOR";
                reqFTP.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                reqFTP.UsePassive = true;
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;
                reqFTP.Proxy = null;
                FileStream fs = File.OpenRead(filePath);
                int block = 1024;
                Byte[] buffer = new Byte[block];
                // The file is sent in 1024-byte blocks followed by the remainder: a 2500-byte file
                // gives nStep 2 and nResto 452.
                long nStep = fs.Length / Convert.ToInt64(block);
                int nResto = Convert.ToInt32(fs.Length - nStep * block);
                if (pbStep != null)
                {
                    pbStep.Minimum = 0;
                    // The bar counts whole blocks only and reaches nStep minus one; a file under
                    // 1024 bytes leaves the maximum at zero.
                    pbStep.Maximum = Convert.ToInt32(nStep);
                    pbStep.Value = 0;
                }
                Stream strm = reqFTP.GetRequestStream();
                for (int i = 0; i < nStep; i++)
                {
                    fs.Read(buffer, 0, buffer.Length);
                    strm.Write(buffer, 0, buffer.Length);
                    if (pbStep != null)
                        pbStep.Value = i;
                    // DoEvents processes pending window messages so the form repaints between
                    // blocks.
                    Application.DoEvents();
                }
                if (nResto > 0)
                {
                    fs.Read(buffer, 0, nResto);
                    strm.Write(buffer, 0, nResto);
                }
                // Closing the request stream ends the data sent for the STOR command.
                strm.Close();
                fs.Close();
                if (UsaProgressbar)
                    Message.Text = "File " + (Path.GetFileName(filePath) + "~temp") + " correttamente trasferito, creazione del backup in corso ...";
                Application.DoEvents();
                #endregion
                #region cancella il .bak se esiste
                try
                {
                    youFileAddress = ftpAddress + "/" + ftpSubFolder + (ftpSubFolder.Length > 0 ? "/" : string.Empty) + Path.GetFileName(filePath) + ".bak";
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(youFileAddress);
                    reqFTP.Method = "DELE";
                    reqFTP.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                    reqFTP.UsePassive = true;
                    reqFTP.UseBinary = true;
                    reqFTP.KeepAlive = false;
                    reqFTP.Proxy = null;
                    response = (FtpWebResponse)reqFTP.GetResponse();
                }
                catch { }
                #endregion
                #region rinomina il vecchio .extesion in .bak se esiste
                try
                {
		            youFileAddress =  ftpAddress + "/" + ftpSubFolder + (ftpSubFolder.Length>0?"/":string.Empty) +Path.GetFileName(filePath);
            		reqFTP = (FtpWebRequest)FtpWebRequest.Create(youFileAddress);
            		reqFTP.Method = "RENAME";
            		// RenameTo holds a bare file name, so the backup stays in the same folder as
            		// the original.
            		reqFTP.RenameTo = Path.GetFileName(filePath) + ".bak";
            		reqFTP.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
            		reqFTP.UsePassive = true;
            		reqFTP.UseBinary = true;
            		reqFTP.KeepAlive = false;
            		reqFTP.Proxy = null;
            		if (UsaProgressbar)
                        Message.Text = "Cancellazione Vecchio Backup e copia del file attualmente utilizzato in .bak"; 
                    Application.DoEvents();
            		response = (FtpWebResponse)reqFTP.GetResponse();
                }
                catch (Exception ex)
                {
                    // A failed backup rename, for example when no file of that name exists yet on
                    // a first upload, is only logged; the temp file is still renamed below.
                    TCS.Desk.Code.Utils.LogUtils.Instance.ReportError("Attenzione il file è stato trasferito ma non è stato possibile effettuare il backup del vecchio file per la seguente causa: " + ex.Message + " E' Necessario eseguire nuovamente il trasferimento !", null);
                }
                #endregion
                #region rinomina il .temp nel .extenzion
                try
                
                {
		            youFileAddress =  ftpAddress + "/" + ftpSubFolder + (ftpSubFolder.Length>0?"/":string.Empty) + Path.GetFileName(filePath) + "~temp";
            		reqFTP = (FtpWebRequest)FtpWebRequest.Create(youFileAddress);
            		reqFTP.Method = "RENAME";
            		reqFTP.RenameTo = Path.GetFileName(filePath);
            		reqFTP.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
            		reqFTP.UsePassive = true;
            		reqFTP.UseBinary = true;
            		reqFTP.KeepAlive = false;
            		reqFTP.Proxy = null;
            		if (UsaProgressbar)
                        Message.Text = "Scrittura del nuovo File ";
            		response = (FtpWebResponse)reqFTP.GetResponse();
                }
                catch (Exception ex)
                {
                    // A failed final rename leaves the data under name~temp; the wrapped exception
                    // reaches the outer catch, which logs it and returns false.
                    throw new Exception("Attenzione il file è stato trasferito ma non è stato possibile assegnare il nome corretto per la seguente causa :" + ex.Message + " E' Necessario eseguire nuovamente il trasferimento !");
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
                return false;
            }
            
        }
    }
}
