/*
 * Boots the Web API site: Application_Start loads log4net settings, registers the Web API
 * configuration, schedules AlertaTrasladoJob through Quartz on the cron expression in the
 * AlertaTrasladoCron app setting, and logs the start; Application_End stops that scheduler.
 */
using System.Configuration;
using System.Web.Http;
using Calmevia.NSIIR.Integrations.WebApi.CronJobs;
using log4net;
using Quartz;
using Quartz.Impl;

namespace Calmevia.NSIIR.Integrations.WebApi
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WebApiApplication));
        /// <summary>
        /// Set only by IniciarTareasProgramadas and null until it runs, so Application_End checks
        /// it before shutting down.
        /// </summary>
        private static IScheduler vScheduler;

        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            IniciarTareasProgramadas();
            Logger.Info("Sitio Calmevia NSIIR iniciado");
        }

        protected void Application_End()
        {
            if (vScheduler != null)
            {
                // Passing true waits for running jobs to complete, and Wait blocks until the
                // shutdown task ends.
                vScheduler.Shutdown(true).Wait();
            }
        }

        /// <summary>
        /// Alerta semanal de traslados por aprobar (el job cubre los últimos siete días), con el cron de AlertaTrasladoCron.
        /// </summary>
        private static void IniciarTareasProgramadas()
        {
            vScheduler = new StdSchedulerFactory().GetScheduler().Result;
            var vJob = JobBuilder.Create<AlertaTrasladoJob>().WithIdentity("AlertaTrasladoJob").Build();
            var vTrigger = TriggerBuilder.Create().WithIdentity("AlertaTrasladoTrigger")
                .WithCronSchedule(ConfigurationManager.AppSettings["AlertaTrasladoCron"]).Build();
            // ScheduleJob yields the trigger's first fire time, which is used only in the log line
            // below.
            var vProxima = vScheduler.ScheduleJob(vJob, vTrigger).Result;
            vScheduler.Start().Wait();
            Logger.Info("Alerta de traslados programada, próxima ejecución: " + vProxima.ToLocalTime());
        }
    }
}
