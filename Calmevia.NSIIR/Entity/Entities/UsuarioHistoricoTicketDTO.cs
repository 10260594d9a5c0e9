/*
 * Flat copy of a ticket history row with the user's Login added, so that results can be passed
 * around without loading the Usuario navigation.
 */
using System;

namespace Calmevia.NSIIR.Entity.Entities
{
    public class UsuarioHistoricoTicketDTO
    {
        public Int64 IdHistoricoTicket { get; set; }

        public Int64 IdUsuario { get; set; }

        public DateTime FechaCrea { get; set; }

        public string NoTicket { get; set; }

        public string Comentario { get; set; }

        public string UsuarioCrea { get; set; }

        public string Login { get; set; }
    }
}
