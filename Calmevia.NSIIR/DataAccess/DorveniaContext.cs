/*
 * Internal context type deriving from Context that adds only a public parameterless constructor.
 */
using System.Collections.Concurrent;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using log4net;
using Calmevia.NSIIR.Entity;
using System.Data.Entity.Validation;

namespace Calmevia.NSIIR.DataAccess
{
	internal class DorveniaContext : Context
	{
		public DorveniaContext()
		{
		}
	}
}
