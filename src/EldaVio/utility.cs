/*
 * Sends mail through the System.Web.Mail API, supplying server, port, SSL and login settings as
 * message configuration fields. With usePEC, settings come from the SMTPPEC keys through
 * CMDCommon.Getkey, and the caller's From, Cc and Bcc are kept. Otherwise, settings come from
 * app.config, the configured user name becomes the sender, and POWFakeAddress can replace the
 * recipients. Failures are returned as false with text in ErrorMessage rather than thrown.
 */
using System;
using System.Web.Mail;


using PDTLibrary.Model;

namespace EldaVio
{
    public class utility
    {
        /// <summary>
        /// Overload for callers without a CCN list; it forwards an empty CCN, which the PEC path
        /// assigns to Bcc.
        /// </summary>
        public static Boolean MandaMail(String messaggio, String from, String to, String CC, String subject, String Allegato, Boolean IsBodyHtml, Boolean usePEC, ref String ErrorMessage)
        {
            return MandaMail(messaggio, from, to, CC, "", subject, Allegato, IsBodyHtml, usePEC, ref ErrorMessage);
        }

        /// <summary>
        /// Returns true once SmtpMail.Send returns. Attachments that fail to load are dropped
        /// without notice, so true does not mean every listed file was sent.
        /// </summary>
        public static Boolean MandaMail(String messaggio, String from, String to, String CC, String CCN, String subject, String Allegato, Boolean IsBodyHtml, Boolean usePEC, ref String ErrorMessage)
        {

            // Configuration field names keyed into MailMessage.Fields, through which
            // System.Web.Mail receives the server, port, sending mode, SSL and login settings.
            string urlsmtpserver = "http://schemas.microsoft.com/cdo/configuration/smtpserver";
            string urlsmtpserverport = "http://schemas.microsoft.com/cdo/configuration/smtpserverport";
            string urlsendusing = "http://schemas.microsoft.com/cdo/configuration/sendusing";
            string urlsmtpusessl = "http://schemas.microsoft.com/cdo/configuration/smtpusessl";
            string urlsmtpauthenticate = "http://schemas.microsoft.com/cdo/configuration/smtpauthenticate";
            string urlsendusername = "http://schemas.microsoft.com/cdo/configuration/sendusername";
            string urlsendpassword = "http://schemas.microsoft.com/cdo/configuration/sendpassword";
            
            int SMTPServerPort = 25;
            try
            {
                SMTPServerPort = Convert.ToInt32(CMDCommon.Getkey("SMTPPort"));
            }
            catch { }
            String SMTPCredentialPassword = CMDCommon.Getkey("SMTPCredentialPassword");
            String SMTPServer = CMDCommon.Getkey("SMTPServer");
            
            String messaggio_def = messaggio;
            try
            {
                if (usePEC)
                {
                    
                    // The PEC port stays 25 only when converting SMTPPECPort throws, for example
                    // on text such as "abc".
                    int SMTPPECServerPort = 25;
                    try
                    {
                        SMTPPECServerPort = Convert.ToInt32(CMDCommon.Getkey("SMTPPECPort"));
                    }
                    catch { }
                    String SMTPCredentialUserName = CMDCommon.Getkey("SMTPPECCredentialUserName").ToString();
                    String SMTPCredentialPassword2 = CMDCommon.Getkey("SMTPPECCredentialPassword").ToString();
                    String SMTPServer2 = CMDCommon.Getkey("SMTPPECServer");
                    
                    MailMessage mailMessage_Pec = new MailMessage();
                    mailMessage_Pec.Fields[urlsmtpserver] = SMTPServer2;
                    mailMessage_Pec.Fields[urlsmtpserverport] = SMTPPECServerPort;
                    // Sending mode 2 sends over the network to the named server; SSL and basic
                    // authentication with the PEC user name and password are switched on.
                    mailMessage_Pec.Fields[urlsendusing] = 2;
                    mailMessage_Pec.Fields[urlsmtpusessl] = "true";
                    mailMessage_Pec.Fields[urlsmtpauthenticate] = "1";
                    mailMessage_Pec.Fields[urlsendusername] = SMTPCredentialUserName;
                    mailMessage_Pec.Fields[urlsendpassword] = SMTPCredentialPassword2;
                    mailMessage_Pec.From = from;
                    mailMessage_Pec.To = to;
                    mailMessage_Pec.Subject = subject;
                    mailMessage_Pec.Cc = CC;
                    mailMessage_Pec.Bcc = CCN;
                    
                    // Allegato is a ';'-separated list of paths, so "a.pdf;b.xlsx" gives two
                    // attachments; it must not be null. Every piece, including an empty one from a
                    // trailing ';', goes to MailAttachment, and any failure is swallowed.
                    if (Allegato.Length > 0)
                    {
                        String[] Allegati = Allegato.Split(';');
                        int i = 0;
                        foreach (String FileAllegato in Allegati)
                        {
                            try
                            {
                                mailMessage_Pec.Attachments.Add(new MailAttachment(FileAllegato));
                            }
                            catch (Exception)
                            {
                            }
                            i++;
                        }

                    }
                    if (IsBodyHtml)
                    {
                        mailMessage_Pec.BodyFormat = MailFormat.Html;

                    }
                    else
                    {
                        mailMessage_Pec.BodyFormat = MailFormat.Text;

                    }
                    mailMessage_Pec.Body = messaggio_def;

                    SmtpMail.Send(mailMessage_Pec);
                    
                }
                else
                {
                    // On this path, settings come straight from app.config; a missing user name or
                    // password key throws at ToString and ends in the general catch with false.
                    String SMTPCredentialUserName = System.Configuration.ConfigurationManager.AppSettings["SMTPCredentialUserName"].ToString();
                    String SMTPCredentialPassword2 = System.Configuration.ConfigurationManager.AppSettings["SMTPCredentialPassword"].ToString();
                    String SMTPServer2 = System.Configuration.ConfigurationManager.AppSettings["SMTPServer"];
                    String SMTPServerPort2 = System.Configuration.ConfigurationManager.AppSettings["SMTPPort"];

                    MailMessage mailMessage_Pec = new MailMessage();
                    mailMessage_Pec.Fields[urlsmtpserver] = SMTPServer2;
                    // The port is passed as the raw config string, whereas the PEC path converts
                    // it to an int.
                    mailMessage_Pec.Fields[urlsmtpserverport] = SMTPServerPort2;
                    mailMessage_Pec.Fields[urlsendusing] = 2;
                    mailMessage_Pec.Fields[urlsmtpusessl] = "true";
                    mailMessage_Pec.Fields[urlsmtpauthenticate] = "1";
                    mailMessage_Pec.Fields[urlsendusername] = SMTPCredentialUserName;
                    mailMessage_Pec.Fields[urlsendpassword] = SMTPCredentialPassword2;
                    // The sender is the configured user name, so the from argument has no effect
                    // here, and Cc and Bcc are not set.
                    mailMessage_Pec.From = SMTPCredentialUserName;
                    String POWFakeAddress = "";
                    try
                    {
                        // A missing key makes ToString throw, and the catch leaves the value
                        // empty; a non-empty value replaces to, so every message on this path goes
                        // to that address.
                        POWFakeAddress = System.Configuration.ConfigurationManager.AppSettings["POWFakeAddress"].ToString();
                    }
                    catch { }
                    if (POWFakeAddress.Length > 0)
                    {
                        to = POWFakeAddress;

                    }

                    mailMessage_Pec.To = to;
                    mailMessage_Pec.Subject = subject;
                    // Empty pieces are skipped here before MailAttachment, so "a.pdf;" adds one
                    // file and tries nothing else.
                    if (Allegato != "")
                    {
                        String[] Allegati = Allegato.Split(';');
                        int i = 0;
                        foreach (String FileAllegato in Allegati)
                        {
                            if (FileAllegato != "")
                            {
                                try 
                                { 
                                    mailMessage_Pec.Attachments.Add(new System.Web.Mail.MailAttachment(FileAllegato));
                                }
                                catch (Exception)
                                {
                                }
                            }
                            i++;
                        }

                    }
                    if (IsBodyHtml)
                    {
                        mailMessage_Pec.BodyFormat = MailFormat.Html;

                    }
                    else
                    {
                        mailMessage_Pec.BodyFormat = MailFormat.Text;

                    }
                    mailMessage_Pec.Body = messaggio_def;

                    SmtpMail.Send(mailMessage_Pec);
                    
                }
                return true;
            }
            catch (System.FormatException ex)
            {
                ErrorMessage = "Errore nel Formato della Mail " + ex.Message;
                return false;
                
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                ErrorMessage = "Errore nell'invio della Mail " + ex.Message;
                return false;

            }
            catch (Exception ex)
            {
                ErrorMessage = "Errore Imprevisto " + ex.Message;
                return false;
            }
           
        }
    
    }
}
