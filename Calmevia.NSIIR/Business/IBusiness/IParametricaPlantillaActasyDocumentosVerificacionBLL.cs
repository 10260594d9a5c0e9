/*
 * Declares PADV template operations. The queries return object, the listing takes a nullable
 * document id and three plain bool state flags, and CrearPADV takes a PlantillaReporte and returns
 * an int.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IParametricaPlantillaActasyDocumentosVerificacionBLL
    {
        object ConsultaPADV(int? pNombreDocumento, Boolean pEstadoTodos, Boolean pEstadoInactivos, Boolean pEstadoActivos);

        object DetallePADV(int pId);

        object ObtieneSecionesPADV();

        object ObtenerEtiquetas();

        int CrearPADV(PlantillaReporte pA);
    }
}
