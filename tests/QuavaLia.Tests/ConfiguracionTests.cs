/*
 * Checks the SQL text that Configuracion builds for the evacuation lists from the user settings.
 * Each test writes Settings.Default through Cargar, which then calls Configuracion.ObtenerTodo so
 * that the static reader and panel lists are read again. The tests then inspect the strings from
 * GetCommandConteo, GetCommandFuera and GetCommandDentro for the fixed moment Ahora. Parallel runs
 * are turned off because these tests and the dialog tests write the same Settings.Default and read
 * the same static lists.
 */
using System;
using System.Collections.Specialized;
using QuavaLia.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuavaLia.Tests
{
    public class ConfiguracionTests
    {
        static readonly DateTime Ahora = new DateTime(2026, 1, 20, 12, 0, 0);

        /// <summary>
        /// A tolerance of 5 for counting and 2 for exits, with the format yyyy-MM-dd HH:mm, gives
        /// cutoffs that the asserts can match as plain text.
        /// </summary>
        static void Cargar(int orden, string[] conteo, string[] salida, string[] paneles)
        {
            Settings.Default.tolerancia_conteo = 5;
            Settings.Default.tolerancia_salida = 2;
            Settings.Default.orden = orden;
            Settings.Default.formatofecha = "yyyy-MM-dd HH:mm";
            Settings.Default.LectorasConteo = Coleccion(conteo);
            Settings.Default.LectorasSalida = Coleccion(salida);
            Settings.Default.PanelesPredio = Coleccion(paneles);
            Configuracion.ObtenerTodo();
        }

        internal static StringCollection Coleccion(string[] valores)
        {
            StringCollection coleccion = new StringCollection();
            coleccion.AddRange(valores);
            return coleccion;
        }

        /// <summary>
        /// Takes the text from the last " order by " to the end, so two queries with the same sort
        /// keys compare equal whatever filters come before.
        /// </summary>
        static string Orden(string sql)
        {
            return sql.Substring(sql.LastIndexOf(" order by ", StringComparison.Ordinal));
        }

        [Fact]
        public void ConsultasDeEvacuacionFiltranPorLectorasFechasYOrden()
        {
            // Reader descriptions may hold commas, and only the last two fields are read as panel
            // and reader: "Puerta A, planta baja,1,2" is reader 2 on panel 1, as the filter
            // asserted below shows.
            Cargar(3, new[] { "Puerta A, planta baja,1,2" }, new[] { "Salida, norte,1,3" }, new[] { "1,Edificio" });
            Assert.Equal("Puerta A, planta baja", Configuracion.LectorasConteo[0].readerdesc);
            Assert.Equal("Salida, norte", Configuracion.LectorasSalida[0].readerdesc);

            // The count cutoff is 5 minutes before Ahora (tolerancia_conteo), while the outside
            // and inside queries use 2 days before it (tolerancia_salida).
            string conteo = Configuracion.GetCommandConteo(Ahora);
            Assert.Contains(">='2026-01-20 11:55'", conteo);
            Assert.Contains("(lastlocation.readerid = 2 and lastlocation.panelid = 1)", conteo);
            Assert.DoesNotContain("readerid = 3", conteo);
            Assert.EndsWith(" order by lastlocation.cardnum", conteo);

            string fuera = Configuracion.GetCommandFuera(Ahora);
            Assert.Contains(">='2026-01-18 12:00'", fuera);
            Assert.Contains("(lastlocation.readerid = 3 and lastlocation.panelid = 1)", fuera);
            Assert.DoesNotContain("readerid = 2", fuera);

            // The inside query keeps the site's panel, leaves out both the exit reader and the
            // count reader, and adds the 5-minute count cutoff for readings on panel 1.
            string dentro = Configuracion.GetCommandDentro(Ahora);
            Assert.Contains(">='2026-01-18 12:00'", dentro);
            Assert.Contains("(lastlocation.panelid = 1)", dentro);
            Assert.Contains("not (lastlocation.readerid = 3 and lastlocation.panelid = 1)", dentro);
            Assert.Contains("not (lastlocation.readerid = 2 and lastlocation.panelid = 1)", dentro);
            Assert.Contains("lastlocation.panelid = 1 and DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc) < '2026-01-20 11:55'", dentro);
        }

        [Fact]
        public void OrdenDescendenteYDesconocido()
        {
            // Orden values 0 to 7 sort ascending, and each value plus 8 sorts by the same keys
            // with desc; 16 falls in neither range and leaves the order by clause empty.
            for (int orden = 0; orden < 8; orden++)
            {
                Cargar(orden, new string[0], new string[0], new string[0]);
                string ascendente = Orden(Configuracion.GetCommandConteo(Ahora));
                Cargar(orden + 8, new string[0], new string[0], new string[0]);
                string descendente = Orden(Configuracion.GetCommandConteo(Ahora));
                Assert.Contains(" desc", descendente);
                Assert.Equal(ascendente, descendente.Replace(" desc", ""));
            }

            Cargar(16, new string[0], new string[0], new string[0]);
            Assert.EndsWith(" order by ", Configuracion.GetCommandFuera(Ahora));
        }

        [Fact]
        public void SinLectorasNiPanelesNoHayFiltros()
        {
            Cargar(0, new string[0], new string[0], new string[0]);

            foreach (string sql in new[] { Configuracion.GetCommandConteo(Ahora), Configuracion.GetCommandFuera(Ahora), Configuracion.GetCommandDentro(Ahora) })
            {
                // comando_base is the prefix shared by all three queries, so everything after it
                // is filtering.
                string filtros = sql.Substring(Configuracion.comando_base.Length);
                Assert.DoesNotContain("lastlocation.readerid", filtros);
                Assert.DoesNotContain("lastlocation.panelid", filtros);
            }
        }
    }
}
