/*
 * Builds the data for one month's calendar view. The constructor stores the year, month and day
 * lists, then calls GetCalendar. GetCalendar walks the month's days and groups them into weeks of
 * seven DiaDTO slots starting on Sunday, marking each day against the holiday, programmed and
 * expired lists. The constructor also derives the Spanish month name and the year and month before
 * and after. The lists must be assigned before GetCalendar runs, since it reads them for every
 * day.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class CalendarioDTO
    {
        /// <summary>
        /// The three DiaDTO lists must not be null, because GetCalendar calls Any on each of them
        /// for every day.
        /// </summary>
        public CalendarioDTO(int pAnio, int pMes, List<DiaDTO> pListaDiasProgramados, List<DiaDTO> pListaFestivos, 
            List<DiaDTO> pListaDiasVencidos, List<ProgramacionVisitaDTO> pListaProgramacionVisita)
        {
            Anio = pAnio;
            Mes = pMes;
            var datetime = new System.DateTime(pAnio, pMes, 1);
            // Formats the first of the month with the "MMMM" pattern under the "es" culture and
            // then capitalises the name's first letter.
            NombreMEs = PrimeraLetraMayúscula(datetime.ToString("MMMM", System.Globalization.CultureInfo.CreateSpecificCulture("es")));

            ListaDiasProgramados = pListaDiasProgramados;
            ListaFestivos = pListaFestivos;
            ListaProgramacionVisita = pListaProgramacionVisita;
            ListaDiasVencidos = pListaDiasVencidos;
            Calendar = GetCalendar();

            // AddMonths carries the year over. For Mes 12 this gives MesNext 1 and AnioNext Anio +
            // 1; for Mes 1 it gives MesPrev 12 and AnioPrev Anio - 1.
            datetime = new System.DateTime(Anio, Mes, 1);
            datetime = datetime.AddMonths(1);
            MesNext = datetime.Month;
            datetime = new System.DateTime(Anio, Mes, 1);
            datetime = datetime.AddMonths(1);
            AnioNext = datetime.Year;
            datetime = new System.DateTime(Anio, Mes, 1);
            datetime = datetime.AddMonths(-1);
            MesPrev = datetime.Month;
            datetime = new System.DateTime(Anio, Mes, 1);
            datetime = datetime.AddMonths(-1);
            AnioPrev = datetime.Year;
        }

        /// <summary>
        /// Weeks in order, each indexed from Sunday at 0. Slots before day 1 hold null, and the
        /// last week holds only the remaining days.
        /// </summary>
        public List<List<DiaDTO>> Calendar { get; set; }
        public List<DiaDTO> ListaFestivos { get; set; }
        public List<DiaDTO> ListaDiasVencidos { get; set; }
        public List<DiaDTO> ListaDiasProgramados { get; set; }
        public int Anio { get; set; }
        public int Mes { get; set; }
        public int AnioNext { get; set; }
        public int MesNext { get; set; }
        public int AnioPrev { get; set; }
        public int MesPrev { get; set; }
        public string NombreMEs { get; }
        public List<ProgramacionVisitaDTO> ListaProgramacionVisita { get; set; }

        /// <summary>
        /// Upper-cases the first character and appends the rest unchanged, so the word needs at
        /// least one character.
        /// </summary>
        public string PrimeraLetraMayúscula(string pPalabra)
        {
            return pPalabra[0].ToString().ToUpper() + pPalabra.Substring(1, (pPalabra.Length - 1));
        }

        /// <summary>
        /// Example: if the 1st is a Wednesday, GetDiaInicio gives 3, so the first week gets three
        /// nulls plus day 1, and contador reaches 5. Days 2 to 4 fill the week to seven. At day 5
        /// contador is 8, so the week is stored and the count restarts.
        /// </summary>
        public List<List<DiaDTO>> GetCalendar()
        {
            var listaCalendario = new List<List<DiaDTO>>();
            List<DiaDTO> listaDias = null;
            int semanalmente = 7, contador = 1;
            var numDiasMes = System.DateTime.DaysInMonth(Anio, Mes);
            for (var d = 1; d <= numDiasMes; d++)
            {
                var vFecha = new System.DateTime(Anio, Mes, d);
                var diaSemana = vFecha.DayOfWeek;

                if (contador <= semanalmente)
                {
                    if (listaDias == null)
                    {
                        listaDias = new List<DiaDTO>();
                    }
                    if (d == 1)
                    {
                        var diaInicio = GetDiaInicio();

                        // Null padding counts toward contador, so after this loop contador is
                        // diaInicio + 2.
                        for (int h = 0; h <= diaInicio; h++)
                        {
                            if (h == diaInicio)
                            {
                                // EsDisponible takes the value of the first programmed day with
                                // the same date, or null if none matches. Dates are compared by
                                // Date, so the time of day is ignored.
                                listaDias.Add(new DiaDTO
                                {
                                    NombreDia = diaSemana.ToString(),
                                    EsFestivo = ListaFestivos.Any(x => x.Fecha.Date == vFecha.Date),
                                    Fecha = vFecha,
                                    NumeroDia = d,
                                    ValorDia = d.ToString(),
                                    EsDisponible = ListaDiasProgramados.Any(x => x.Fecha.Date == vFecha.Date) ?
                                        ListaDiasProgramados.FirstOrDefault(x => x.Fecha.Date == vFecha.Date).EsDisponible : (int?)null,
                                    EsHabil = EsHabil(diaSemana),
                                    EsVencida = ListaDiasVencidos.Any(x => x.Fecha.Date == vFecha.Date) ? 1: 0
                                });
                            }
                            else
                            {
                                listaDias.Add(null);
                            }
                            contador++;
                        }
                    }
                    else
                    {
                        listaDias.Add(new DiaDTO
                        {
                            NombreDia = diaSemana.ToString(),
                            EsFestivo = ListaFestivos.Any(x => x.Fecha.Date == vFecha.Date),
                            Fecha = vFecha,
                            NumeroDia = d,
                            ValorDia = d.ToString(),
                            EsDisponible = ListaDiasProgramados.Any(x => x.Fecha.Date == vFecha.Date) ?
                                ListaDiasProgramados.FirstOrDefault(x => x.Fecha.Date == vFecha.Date).EsDisponible : (int?)null,
                            EsHabil = EsHabil(diaSemana),
                            EsVencida = ListaDiasVencidos.Any(x => x.Fecha.Date == vFecha.Date) ? 1 : 0
                        });
                        contador++;
                    }
                }
                else
                {
                    listaCalendario.Add(listaDias);
                    contador = 1;
                    // Steps d back so the next pass re-handles this day, which was skipped because
                    // the week was full.
                    d--;
                    listaDias = null;
                }
            }
            // Stores the last week, which the loop never adds itself. It has no trailing nulls.
            listaCalendario.Add(listaDias);

            return listaCalendario;
        }

        /// <summary>
        /// Returns the 1st's column, from Sunday as 0 to Saturday as 6, by matching the English
        /// name of its DayOfWeek.
        /// </summary>
        private int GetDiaInicio()
        {
            var diaInicio = -1;
            var vFechaMes = new System.DateTime(Anio, Mes, 1);
            var dayOfweek = vFechaMes.DayOfWeek;
            switch (dayOfweek.ToString())
            {
                case "Sunday":
                    diaInicio = 0;
                    break;
                case "Monday":
                    diaInicio = 1;
                    break;
                case "Tuesday":
                    diaInicio = 2;
                    break;
                case "Wednesday":
                    diaInicio = 3;
                    break;
                case "Thursday":
                    diaInicio = 4;
                    break;
                case "Friday":
                    diaInicio = 5;
                    break;
                case "Saturday":
                    diaInicio = 6;
                    break;
                default:
                    break;
            }
            return diaInicio;
        }

        /// <summary>
        /// Returns true for any day, so every calendar day gets EsHabil true.
        /// </summary>
        private bool EsHabil(System.DayOfWeek pDia)
        {
            return true;
        }
    }
}
