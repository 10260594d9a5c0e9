/*
 * Turns an HTTP request into a reflective business call: the bizComponent route value names a
 * type, another loaded type assignable to it is built with a new UnitOfWork, and its public method
 * named by bizMethod is invoked. Arguments come from the JSON body for POST and DELETE, matched by
 * parameter name, and then from query-string pairs, which win over a body value of the same name.
 * Values pass through two conversion steps before the call. The return value is sent as 200 OK,
 * and any exception is logged and returned as 500.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using log4net;
using Newtonsoft.Json.Linq;
using System.Web.Http.Routing;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.ExpressCrossLayer
{
    public class ExpressCrossLayerController : ApiController
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(ExpressCrossLayerController));
        
        
        
        /// <summary>
        /// One action serves GET, POST and DELETE; only POST and DELETE read arguments from the
        /// body.
        /// </summary>
        [HttpGet]
        [HttpPost]
        [HttpDelete]
        public IHttpActionResult HandleMessage()
        {
            try
            {
                IHttpRouteData routeData = Request.GetRouteData();
                string bizComponent = routeData.Values["bizComponent"] as string;
                string bizMethod = routeData.Values["bizMethod"] as string;

                Logger.Info(string.Format("Express invocado: bizComponent={0}, bizMethod={1}", bizComponent, bizMethod));

                // The lookup compares only the simple type name, so the first match across all
                // loaded assemblies wins.
                Type bizInterface = _FindInterface(bizComponent);
                if (bizInterface == null)
                {
                    throw new Exception(string.Format("No se encontró interfaz para {0}", bizComponent));
                }

                Type bizImplementation = _GetImpl(bizInterface);
                if (bizImplementation == null)
                {
                    throw new Exception(string.Format("No se encontró implementación para {0}", bizComponent));
                }

                // The implementation needs a public constructor that accepts one UnitOfWork
                // argument, or CreateInstance throws and the request ends as a 500.
                object bizInstance = Activator.CreateInstance(bizImplementation, new object[] { new Calmevia.NSIIR.Business.UnitOfWork.UnitOfWork() });
                // GetMethod by name alone throws AmbiguousMatchException when the method is
                // overloaded.
                MethodInfo bizMethodInfo = bizImplementation.GetMethod(bizMethod);

                if (bizMethodInfo == null)
                {
                    throw new Exception(string.Format("No se encontró método en la implementación para {0}", bizComponent));
                }

                // An empty body becomes "{}" so JObject.Parse succeeds; a body that is not a JSON
                // object makes Parse throw.
                string parameterString = Request.Content.ReadAsStringAsync().Result;
                if (string.IsNullOrEmpty(parameterString))
                {
                    parameterString = "{}";
                }
                dynamic parameterObject = JObject.Parse(parameterString);
                
                ParameterInfo[] pInfos = bizMethodInfo.GetParameters();
                // Methods without parameters skip all argument binding.
                if (pInfos.Length == 0)
                {
                    object returnValue = bizMethodInfo.Invoke(bizInstance, new object[] {});
                    return Ok(returnValue);
                }

                object[] callParameters = new object[pInfos.Length];
                for (int i = 0; i < callParameters.Length; i++)
                {
                    ParameterInfo p = pInfos[i];

                    if (Request.Method == HttpMethod.Post || Request.Method == HttpMethod.Delete)
                    {
                        JValue vl = null;
                        JToken vlt = null;
                        // Enumerating the JObject yields its properties, and names are compared
                        // case-sensitively with the C# parameter name.
                        foreach (dynamic pair in parameterObject as IEnumerable)
                        {
                            string prop = pair.Name;
                            if (p.Name == prop)
                            {
                                object pro = parameterObject[prop];
                                if (pro == null)
                                {
                                    break;
                                }
                                else if (pro is JValue)
                                {
                                    vl = pro as JValue;
                                    break;
                                }
                                else if (pro is JToken)
                                {
                                    vlt = pro as JToken;
                                    break;
                                }
                            }

                        }
                        // Both plain values and nested objects or arrays are converted with
                        // ToObject to the declared type, e.g. {"id":5} for a long id gives 5L.
                        if ((vl != null))
                        {
                            callParameters[i] = vl.ToObject(pInfos[i].ParameterType);
                        }
                        if ((vlt != null))
                        {
                            callParameters[i] = vlt.ToObject(pInfos[i].ParameterType);
                        }

                    }

                    // Query pairs are checked for every verb, and the first matching pair's string
                    // replaces any body value, e.g. ?id=7 stores the string "7" for later
                    // conversion.
                    var ien = Request.GetQueryNameValuePairs().Where(x => x.Key == p.Name);
                    if (ien.Count() > 0)
                    {
                        callParameters[i] = ien.First().Value;
                    }
                    
                }

                // Parameters that got no value stay null here, and ConvertParamValue then turns
                // them into false or 0 for bool, int, long and decimal targets.
                _ConvertValues(callParameters, pInfos.Select(x => x.ParameterType).ToArray());
                for (int i = 0; i < callParameters.Length; i++)
                {
                    callParameters[i] = ConvertParamValue(callParameters[i],
                                            bizMethodInfo.GetParameters()[i].ParameterType);
                }
                object response = bizMethodInfo.Invoke(bizInstance, callParameters);
                return Ok(response);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);
            }
        }


        


        /// <summary>
        /// Converts through the value's string form, so "42" becomes 42L for an Int64 target and
        /// "true" becomes true; text that does not parse throws FormatException. Other types,
        /// nullable ones included, pass through unchanged.
        /// </summary>
        private object ConvertParamValue(object value, Type type)
        {
            if (type == typeof(bool))
            {
                return Convert.ToBoolean(value?.ToString());
            }
            if (type == typeof(Int32))
            {
                return Convert.ToInt32(value?.ToString());
            }
            if (type == typeof(Int64))
            {
                return Convert.ToInt64(value?.ToString());
            }
            if (type == typeof(decimal))
            {
                return Convert.ToDecimal(value?.ToString());
            }
            return value;
        }


        /// <summary>
        /// Handles only int and int? targets, turning a string such as "7" into a boxed 7; null
        /// entries are left as they are.
        /// </summary>
        private void _ConvertValues(object[] callParameters, Type[] types)
        {
            for (int i = 0; i < callParameters.Length; i++)
            {
                if (callParameters[i] != null)
                {
                    if (types[i] == typeof(int?) && callParameters[i] != null)
                    {
                        callParameters[i] = Convert.ToInt32(callParameters[i]);
                    }
                    if (types[i] == typeof(int))
                    {
                        callParameters[i] = Convert.ToInt32(callParameters[i]);
                    }
                }
            }
        }

        


        /// <summary>
        /// GetTypes throws ReflectionTypeLoadException if an assembly's types cannot all be loaded,
        /// which surfaces as a 500.
        /// </summary>
        private Type _FindInterface(string bizComponent)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                                        .SelectMany(s => s.GetTypes())
                                        .Where(p => p.Name == bizComponent)
                                        .FirstOrDefault();

        }


        /// <summary>
        /// Any assignable type whose simple name differs from the interface's qualifies, and the
        /// first found in assembly order is used.
        /// </summary>
        private Type _GetImpl(Type bizInterface)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                                        .SelectMany(s => s.GetTypes())
                                        .Where(p => bizInterface.IsAssignableFrom(p) && p.Name != bizInterface.Name)
                                        .FirstOrDefault();

        }


        void _PopulateAssemblies(List<Assembly> assemblies, Assembly assembly)
        {
            assemblies.Add(assembly);
            foreach (Module module in assembly.Modules)
            {
                _PopulateAssemblies(assemblies, module.Assembly);
            }
        }

    }

}
