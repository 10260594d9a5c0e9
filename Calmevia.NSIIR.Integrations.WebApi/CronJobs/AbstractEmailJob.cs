/*
 * Base for Quartz jobs that mail each regional a PDF rendered from a template. Quartz calls the
 * explicit IJob.Execute, which runs the subclass's Execute and then commits, or rolls back, logs
 * and rethrows on error. Inside Execute a subclass can use ForEachRegional to loop,
 * FindNombreRegional and FindDireccionCoordinador to address each mail, GetFile to render and
 * SendMail to send. ParametricasBLL and FuncionariosBLL are public settable properties and must be
 * assigned before the helpers that use them run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using CALMEVIA.Utilities;
using Calmevia.NSIIR.Business.Api.IBusiness;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Tx;
using Calmevia.Utilities.Exceptions;
using Quartz;

namespace Calmevia.NSIIR.Integrations.WebApi.CronJobs
{
    /// <summary>
    /// Base de los jobs que envían por correo a cada regional un PDF hecho con una plantilla.
    /// Quartz llama IJob.Execute, que ejecuta el job como una transacción (libera el contexto del hilo al terminar).
    /// </summary>
    public abstract class AbstractEmailJob : IJob
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AbstractEmailJob));

        public IParametricasBLL ParametricasBLL { get; set; }

        public IFuncionariosBLL FuncionariosBLL { get; set; }

        public abstract void Execute(IJobExecutionContext pContext);

        /// <summary>
        /// Commit runs only after the subclass returns without throwing. On any exception Rollback
        /// runs first, and the error is logged and wrapped in JobExecutionException so Quartz
        /// records a failed run.
        /// </summary>
        Task IJob.Execute(IJobExecutionContext pContext)
        {
            try
            {
                Execute(pContext);
                TransactionManager.Instance.Commit();
            }
            catch (Exception ex)
            {
                TransactionManager.Instance.Rollback();
                Logger.Error("Error ejecutando el job " + GetType().Name, ex);
                throw new JobExecutionException(ex);
            }
            // The work has already run synchronously, so an already completed task is returned.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ejecuta la acción para cada regional activa, con la lista de todas; el error de una regional no detiene las demás.
        /// </summary>
        public void ForEachRegional(Action<CODREGIONAL, List<CODREGIONAL>> pAccion)
        {
            // The regionals are fetched once, and that same list goes to every call, so
            // FindNombreRegional can look up names without new queries.
            var vRegionales = ParametricasBLL.GetRegionales();
            foreach (var vRegional in vRegionales)
            {
                try
                {
                    pAccion(vRegional, vRegionales);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error en el job " + GetType().Name + " para la regional " + vRegional.NOMREG, ex);
                }
            }
        }

        /// <summary>
        /// Nombre de la regional del código; el mismo código si no es una regional activa.
        /// </summary>
        public string FindNombreRegional(List<CODREGIONAL> pRegionales, string pCodigoRegional)
        {
            // Matches CODREG exactly, including case, and falls back to the code itself: an
            // unknown code "X9" comes back as "X9".
            return pRegionales.FirstOrDefault(x => x.CODREG == pCodigoRegional)?.NOMREG ?? pCodigoRegional;
        }

        public byte[] GetFile(string pPlantilla, Hashtable pModelo)
        {
            // TemplateManager merges pModelo's values into the template and renders the result as
            // PDF bytes.
            return TemplateManager.Instance.MergeAsPdf(pPlantilla, pModelo);
        }

        /// <summary>
        /// Correo del coordinador entre los funcionarios de la regional.
        /// </summary>
        public string FindDireccionCoordinador(string pNombreRegional)
        {
            // Takes the first officer whose job title contains COORDINADOR in any case and who has
            // a non-empty email. If there is none, a UserInterfaceException names the regional.
            var vCoordinador = FuncionariosBLL.GetFuncionariosSIREC(pNombreRegional)
                .FirstOrDefault(x => x.Cargo != null && x.Cargo.ToUpper().Contains("COORDINADOR") && !string.IsNullOrEmpty(x.CorreoElectronico));
            if (vCoordinador == null)
            {
                throw new UserInterfaceException("No se encuentra el correo del coordinador de la regional " + pNombreRegional);
            }
            return vCoordinador.CorreoElectronico;
        }

        public void SendMail(string pPara, string pAsunto, string pCuerpo, byte[] pArchivo, string pNombreArchivo, string pTipoMime)
        {
            try
            {
                using (var vCorreo = new MailMessage())
                using (var vSmtp = new SmtpClient())
                {
                    // Sender, credentials, host, port and SSL all come from appSettings. A missing
                    // or malformed puerto or EnableSsl makes Parse throw, and that error is
                    // wrapped as GenericException.
                    vCorreo.From = new MailAddress(ConfigurationManager.AppSettings["correoEmisor"]);
                    vCorreo.To.Add(pPara);
                    vCorreo.Subject = pAsunto;
                    vCorreo.SubjectEncoding = System.Text.Encoding.UTF8;
                    vCorreo.Body = pCuerpo;
                    // UTF8Encoding(false) leaves the byte order mark out of the body.
                    vCorreo.BodyEncoding = new System.Text.UTF8Encoding(false);
                    if (pArchivo != null)
                    {
                        // Disposing the MailMessage at the end of the using block also disposes
                        // its attachments and so their MemoryStream.
                        vCorreo.Attachments.Add(new Attachment(new MemoryStream(pArchivo), pNombreArchivo, pTipoMime));
                    }

                    // This must come before Credentials: setting UseDefaultCredentials replaces
                    // the credentials, so assigning it afterwards would clear the ones read from
                    // appSettings.
                    vSmtp.UseDefaultCredentials = false;
                    vSmtp.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["usuario"], ConfigurationManager.AppSettings["passwordEmail"]);
                    vSmtp.Host = ConfigurationManager.AppSettings["host"];
                    vSmtp.Port = int.Parse(ConfigurationManager.AppSettings["puerto"]);
                    vSmtp.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["EnableSsl"]);
                    vSmtp.Send(vCorreo);
                }
            }
            catch (UserInterfaceException)
            {
                // UserInterfaceException passes through unchanged; every other error becomes
                // GenericException.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
    }
}
