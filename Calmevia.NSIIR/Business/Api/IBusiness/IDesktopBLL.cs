/*
 * Declares the operations a desktop client calls: a ping and version check, a database returned as
 * bytes for given programming ids and user, the scheduled visits of a regional and user, and
 * upload of database bytes returning strings.
 */
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.DataAccess;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Ionic.Zip;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;
using System;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface IDesktopBLL
    {
        bool Ping();

        string Version();

        byte[] Database(int[] pIdsProg, UsuarioDesktop pUsr);

        List<VisitaVerificacionItemDTO> GetVisitasProgramadas(string pIdRegional, long pIdUsuario);

        string[] PostUpdateDatabase(byte[] pArchivo, string pLogin, long pIdUsuario);
    }
}
