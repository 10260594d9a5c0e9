/*
 * A Quartz job that emails each regional a PDF listing its traslados from the last seven days. For
 * each regional passed in by the inherited ForEachRegional helper, it queries ReportesBLL and, if
 * there are results, swaps regional codes for names. It then renders the list with GetFile and
 * sends the file to the coordinator address looked up by regional name.
 */
using Calmevia.NSIIR.Business;
using System;
using System.Collections;
using Quartz;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Integrations.WebApi.CronJobs
{
    public class AlertaTrasladoJob : AbstractEmailJob
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AlertaTrasladoJob));
        private readonly IReportesBLL reportesBLL;

        public AlertaTrasladoJob()
        {
            // A single UnitOfWork is shared by the three BLL instances built here.
            var work = new UnitOfWork();
            ParametricasBLL = new ParametricasBLL(work);
            reportesBLL = new ReportesBLL(work);
            FuncionariosBLL = new FuncionariosBLL(work);
        }

        public override void Execute(IJobExecutionContext pContext)
        {
            Logger.Info("Ejecutando job de alerta de traslado...");
            // The cutoff date is DateTime.Today minus seven days, so a run on day 10 asks for
            // traslados from day 3 onward.
            ForEachRegional((regional, regionales) =>
            {
                // Buscar traslados
                var traslados = reportesBLL.TrasladosEmail(regional.CODREG, DateTime.Today.AddDays(-7));
                if (traslados == null || traslados.Count == 0)
                    return; // No notificar a esta regional si no existen traslados pendientes

                // Cambiar ID por nombre de regional
                foreach (var traslado in traslados)
                {
                    // The code is overwritten in place, so the PDF shows names taken from the
                    // regionales list passed to this callback.
                    traslado.RegionalOrigen = FindNombreRegional(regionales, traslado.RegionalOrigen);
                    traslado.RegionalDestino = FindNombreRegional(regionales, traslado.RegionalDestino);
                }

                // Crear PDF
                var attributes = new Hashtable {{"resultados", traslados}};
                // The list goes to GetFile under the "resultados" key.
                var file = GetFile("email-traslados", attributes);

                // Enviar mail
                var to = FindDireccionCoordinador(regional.NOMREG);
                var subject = "Alerta de traslados por aprobar - Regional " + regional.NOMREG;
                SendMail(to, subject,
                    "Se informa que tiene pendiente por aprobar los siguientes traslados que se han efectuado para su regional.\n" +
                    "Este correo fue enviado por un sistema automático, por favor no responder a este correo"
                    , file, "email-traslados.pdf", "application/pdf");
                // Logged only after SendMail returns without throwing.
                Logger.Info($"Correo enviado a {to}: {subject}");
            });
        }
       
    }
}
