/*
 * Sends an HTML mail over SMTP, reading the sender, host, port, SSL flag and credentials from app
 * settings. It can attach one file, which GetStreamFile reads fully into memory. Any failure other
 * than UserInterfaceException is wrapped in GenericException.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Configuration;
using System.IO;
using Calmevia.Utilities.Exceptions;

namespace Calmevia.NSIIR.Utilities
{
    public class NotificacionesCorreo
    {
        /// <summary>
        /// pAdjunto must not be null; an empty string means no attachment. A missing setting, a
        /// port that is not an integer, or an EnableSsl value other than True or False (case
        /// ignored) throws, and the catch below wraps that exception.
        /// </summary>
        public void EnviarCorreo(string[] pDestinatario, string pAsunto, string pContenido, string pAdjunto)
        {
            try
            {
                string correoEmisor = ConfigurationManager.AppSettings["correoEmisor"].ToString(); //correo del emisor
                string host = ConfigurationManager.AppSettings["host"].ToString(); //host a utilizar
                string puerto = ConfigurationManager.AppSettings["puerto"].ToString(); //puerto para el host a utilizar
                string enableSsl = ConfigurationManager.AppSettings["EnableSsl"].ToString(); //esta habilitado el SSL valores 'True' o 'False'
                string usuarioCorreo = ConfigurationManager.AppSettings["usuario"].ToString(); //Usuario de correo
                string passwordCorreo = ConfigurationManager.AppSettings["passwordEmail"].ToString(); //Contraseña de correo

                using MailMessage mail = new MailMessage();
                for (int i = 0; i < pDestinatario.Length; i++) //destinatarios
                {
                    mail.To.Add(pDestinatario[i]);
                }
                mail.Subject = pAsunto; //Asunto
                mail.SubjectEncoding = Encoding.UTF8;
                mail.Body = pContenido;
                mail.BodyEncoding = Encoding.UTF8;
                mail.IsBodyHtml = true; //si el contenido es Html o no 
                mail.From = new MailAddress(correoEmisor);

                if (!pAdjunto.Equals(string.Empty))
                {
                    // The attachment is always labelled application/pdf and is named by its file
                    // name alone, without folders.
                    mail.Attachments.Add(new Attachment(GetStreamFile(pAdjunto), Path.GetFileName(pAdjunto), "application/pdf"));                    
                }
                using SmtpClient smtp = new SmtpClient();
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(usuarioCorreo, passwordCorreo); //Cuenta Valida          
                smtp.Host = host;
                smtp.Port = int.Parse(puerto); //este puerto depende del proveedor de correos.
                smtp.EnableSsl = bool.Parse(enableSsl);

                smtp.Send(mail);
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Copies the whole file into a MemoryStream sized to the file length. The stream is left
        /// at position 0, so it is read from the start. The caller owns the stream; in EnviarCorreo
        /// it is disposed together with the MailMessage's attachments.
        /// </summary>
        public Stream GetStreamFile(string pFilePath)
        {
            using (FileStream fs = File.OpenRead(pFilePath))
            {
                MemoryStream ms = new MemoryStream();
                ms.SetLength(fs.Length);
                fs.Read(ms.GetBuffer(), 0, (Int32)fs.Length);
                return ms;
            }
        }
    }
}
