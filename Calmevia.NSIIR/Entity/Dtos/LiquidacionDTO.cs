/*
 * Gathers a Liquidacion entity with its verification visit, company data, additional company data
 * and three salary-base lists; LiquidacionP.From reads only the Liquidacion and
 * DatosAdicionalesRazonSocial members.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class LiquidacionDTO
    {
        public Liquidacion Liquidacion { get; set; }
        public VerificacionRazonSocialDTO VisitaVerificacion { get; set; }
        public RazonSocialDTO RazonSocialDTO { get; set; }
        public DatosAdicionalesRazonSocial DatosAdicionalesRazonSocial { get; set; }
        public List<BasesSalarialesBalance> Balance { get; set; }
        public List<BasesSalarialesNomina> Nomina { get; set; }
        public List<BasesSalarialesEjecucion> Ejecucion { get; set; }
    }
}
