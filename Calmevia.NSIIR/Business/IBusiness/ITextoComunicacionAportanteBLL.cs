/*
 * Declares TextoComunicacionAportante operations per verification type. They provide a filtered
 * listing of DTOs, lookup by id, and insert and modify operations that return the entity. The
 * listing's three state flags are nullable bools, unlike the plain bools of ConsultaPADV.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface ITextoComunicacionAportanteBLL
    {
        List<TextoComunicacionAportanteDTO> ConsultarTextoComunicacionAportante(int pIdTipoVerificacion, bool? pEstadoTodos, bool? pEstadoInactivos, bool? pEstadoActivos);

        TextoComunicacionAportante ConsultarTextoComunicacionAportantePorId(int pIdTextoComunicacionAportante);

        TextoComunicacionAportante InsertarTextoComunicacionAportante(TextoComunicacionAportante pInformacion);

        TextoComunicacionAportante ModificarTextoComunicacionAportante(TextoComunicacionAportante pInformacion);
    }
}
