/*
 * Sends e-mail through SMTP using settings held in static fields. ConfigureMail stores the sender,
 * host and credentials, and SendMail fills any field still null with a built-in default before
 * building the message. SendMail sets an HTML body, may add one file attachment, and connects on
 * port 587 with SSL. It reports failure by returning false instead of throwing.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Support2
{
    internal static class MailService
    {

        #region Variabili
        private static string _userEmail { get; set; }
        private static string _userName { get; set; }
        private static string _smtpHost { get; set; }
        private static string _smtpUser { get; set; }
        private static string _smtpPassword { get; set; }
        private static string _extraParam { get; set; }
        private static string _destinatari { get; set; }
        #endregion Variabili

        #region Costanti
        private const string _thisClassName = "ParamComplete";
        #endregion Costanti
        #region Funzioni
        public static void ConfigureMail(string mail, string username, string smtpHost, string smtpUser, string password)
        {
            _userEmail = mail;
            _userName = username;
            _smtpHost = smtpHost;
            _smtpUser = smtpUser;
            _smtpPassword = password;
            // The extra parameter comes from the resource lookup; SendMail does not read it.
            _extraParam = ResourceLookup.GetString(65744);
        }

        public static bool SendMail(string oggetto, string messaggio, string AttachmentPath)
        {
            bool ret = true;
            MailMessage objEmail = new MailMessage();
            // The defaults are written back into the fields, so they also apply to later calls
            // until ConfigureMail replaces them.
            _userName = _userName ?? "RailLogger";
            _userEmail = _userEmail ?? "log@mailer.example";
            _smtpHost = _smtpHost ?? "smtp.gmail.com";
            _smtpUser = _smtpUser ?? "";
            _smtpPassword = _smtpPassword ?? "<SMTP_PASSWORD>";
            // The recipient list is reset on every call, whatever was configured, and is split on
            // '+' below, so two addresses joined by '+' give two To entries.
            _destinatari = "support@recipient.example";
            try
            {
                objEmail.From = new System.Net.Mail.MailAddress(_userEmail, _userName);
                String[] allDestinatari = _destinatari.Split('+');
                for (int i = 0; i < allDestinatari.Length; i++)
                {
                    String EmailDestinatario = allDestinatari[i];
                    objEmail.To.Add(EmailDestinatario);
                }
                objEmail.Subject = oggetto;
                objEmail.Body = messaggio;
                objEmail.IsBodyHtml = true;
                // A null or empty path sends the mail without an attachment; a path that cannot be
                // read throws and ends in the false result.
                if (AttachmentPath != null  && AttachmentPath != "")
                {
                    objEmail.Attachments.Add(new System.Net.Mail.Attachment(AttachmentPath));
                }
                System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(_smtpHost, 587);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.EnableSsl = true;
                // Credentials are set only for a non-empty SMTP user; otherwise the client keeps
                // its default credential settings.
                if (_smtpUser.Length > 0)
                {
                    System.Net.NetworkCredential networkCredential = new System.Net.NetworkCredential(_smtpUser, _smtpPassword);
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = networkCredential;
                }
                smtpClient.Send(objEmail);
                objEmail.Dispose();
            }
            catch (Exception)
            {
                // Any failure, whether from a bad address, a missing attachment or the send
                // itself, returns false, and the exception details are not kept.
                ret = false;
            }

            return ret;
        }
        #endregion Funzioni

    }
}
