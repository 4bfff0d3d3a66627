/*
 * Drives the reader configuration dialog against a live database and checks what its lists show.
 * Each test stores panels and readers in Settings.Default with Guardar, opens the form with Abrir
 * and works its controls by name. chklistPaneles lists every panel and listLectoras the readers of
 * the checked panels that are in neither chosen list; listConteo and listSalida hold the chosen
 * readers. The expected names are the rows stored in the database that the connection string
 * reaches.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using QuavaLia.Properties;
using Xunit;

namespace QuavaLia.Tests
{
    /// <summary>
    /// The reader configuration dialog against the SQL Server stand-in (stubs/with-server.sh).
    /// </summary>
    public class FormConfigurarLectorasTests
    {
        public FormConfigurarLectorasTests()
        {
            // Fails at once when the database can't be reached, where the dialog would block on its message box.
            using (SqlConnection conexion = new SqlConnection(Settings.Default.ACCESSCONTROLConnectionString))
                conexion.Open();
        }

        /// <summary>
        /// Entries use the formats Configuracion parses: panels as id,name and readers as
        /// description,panel,reader.
        /// </summary>
        static void Guardar(string[] paneles, string[] conteo, string[] salida)
        {
            Settings.Default.PanelesPredio = ConfiguracionTests.Coleccion(paneles);
            Settings.Default.LectorasConteo = ConfiguracionTests.Coleccion(conteo);
            Settings.Default.LectorasSalida = ConfiguracionTests.Coleccion(salida);
        }

        static string[] Marcados(Form form)
        {
            return ((CheckedListBox)form.Controls["chklistPaneles"]).CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static FormConfigurarLectoras Abrir()
        {
            FormConfigurarLectoras form = new FormConfigurarLectoras();
            // Show, not ShowDialog, so the call returns at once; the tests read the lists right
            // after it, so they are filled by then.
            form.Show();
            return form;
        }

        static ListBox Lista(Form form, string nombre)
        {
            return (ListBox)form.Controls[nombre];
        }

        static string[] Textos(Form form, string nombre)
        {
            return Lista(form, nombre).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static void Seleccionar(Form form, string nombre, string texto)
        {
            ListBox lista = Lista(form, nombre);
            // FindStringExact gives -1 for a text that is not in the list, and SetSelected then
            // throws, so a misspelt name fails the test at once.
            lista.SetSelected(lista.FindStringExact(texto), true);
        }

        static void Pulsar(Form form, string boton)
        {
            ((Button)form.Controls[boton]).PerformClick();
        }

        [Fact]
        public void AbrirListaPanelesYLectorasSegunLaConfiguracion()
        {
            // Panels 1 and 3 are stored, so those two of the three panels are checked; Hall
            // Entrada and Molinete Egreso appear only in their chosen lists and are left out of
            // listLectoras.
            Guardar(new[] { "1,Edificio Central", "3,Portería" }, new[] { "Hall Entrada,1,1" }, new[] { "Molinete Egreso,3,2" });
            using (FormConfigurarLectoras form = Abrir())
            {
                Assert.Equal(new[] { "Edificio Central", "Depósito", "Portería" }, Textos(form, "chklistPaneles"));
                Assert.Equal(new[] { "Edificio Central", "Portería" }, Marcados(form));
                Assert.Equal(new[] { "Hall Salida", "Comedor", "Molinete Ingreso" }, Textos(form, "listLectoras"));
                Assert.Equal(new[] { "Hall Entrada" }, Textos(form, "listConteo"));
                Assert.Equal(new[] { "Molinete Egreso" }, Textos(form, "listSalida"));
            }
        }

        [Fact]
        public void MarcarPanelMuestraSusLectoras()
        {
            Guardar(new[] { "1,Edificio Central" }, new string[0], new string[0]);
            using (FormConfigurarLectoras form = Abrir())
            {
                CheckedListBox paneles = (CheckedListBox)form.Controls["chklistPaneles"];
                // Checking item 1, the second panel, adds its two readers; unchecking item 0 then
                // takes away the three readers of the first panel.
                paneles.SetItemChecked(1, true);
                Assert.Equal(new[] { "Hall Entrada", "Hall Salida", "Comedor", "Depósito Norte", "Depósito Sur" }, Textos(form, "listLectoras"));
                paneles.SetItemChecked(0, false);
                Assert.Equal(new[] { "Depósito Norte", "Depósito Sur" }, Textos(form, "listLectoras"));
            }
        }

        [Fact]
        public void LectorasPasanAConteoYSalidaYVuelven()
        {
            Guardar(new[] { "1,Edificio Central" }, new string[0], new string[0]);
            using (FormConfigurarLectoras form = Abrir())
            {
                // Both readers are selected before a single click, so both move to the count list
                // together.
                Seleccionar(form, "listLectoras", "Hall Entrada");
                Seleccionar(form, "listLectoras", "Comedor");
                Pulsar(form, "btnAgregarConteo");
                Seleccionar(form, "listLectoras", "Hall Salida");
                Pulsar(form, "btnAgregarSalida");
                Assert.Empty(Textos(form, "listLectoras"));
                Assert.Equal(new[] { "Hall Entrada", "Comedor" }, Textos(form, "listConteo"));
                Assert.Equal(new[] { "Hall Salida" }, Textos(form, "listSalida"));

                Seleccionar(form, "listConteo", "Comedor");
                Pulsar(form, "btnQuitarConteo");
                Seleccionar(form, "listSalida", "Hall Salida");
                Pulsar(form, "btnQuitarSalida");
                // Readers that come back appear in the order the dialog first showed them, not in
                // the order they were removed: Comedor left first, yet it follows Hall Salida.
                Assert.Equal(new[] { "Hall Salida", "Comedor" }, Textos(form, "listLectoras"));
                Assert.Equal(new[] { "Hall Entrada" }, Textos(form, "listConteo"));
                Assert.Empty(Textos(form, "listSalida"));
            }
        }

        [Fact]
        public void AceptarGuardaYCancelarDescarta()
        {
            Guardar(new[] { "1,Edificio Central" }, new string[0], new string[0]);
            using (FormConfigurarLectoras form = Abrir())
            {
                ((CheckedListBox)form.Controls["chklistPaneles"]).SetItemChecked(2, true);
                Seleccionar(form, "listLectoras", "Comedor");
                Pulsar(form, "btnAgregarConteo");
                Seleccionar(form, "listLectoras", "Molinete Egreso");
                Pulsar(form, "btnAgregarSalida");
                Pulsar(form, "btnAceptar");
            }
            // Reload reads the stored values again, so the second dialog sees only what Aceptar
            // saved, not edits left in memory.
            Settings.Default.Reload();
            using (FormConfigurarLectoras form = Abrir())
            {
                Assert.Equal(new[] { "Edificio Central", "Portería" }, Marcados(form));
                Assert.Equal(new[] { "Comedor" }, Textos(form, "listConteo"));
                Assert.Equal(new[] { "Molinete Egreso" }, Textos(form, "listSalida"));

                Seleccionar(form, "listLectoras", "Hall Entrada");
                Pulsar(form, "btnAgregarConteo");
                ((CheckedListBox)form.Controls["chklistPaneles"]).SetItemChecked(0, false);
                Pulsar(form, "btnCancelar");
            }
            // Cancelar must leave both Configuracion's lists and the stored settings as Aceptar
            // left them: Hall Entrada stays out and panel 1 stays checked.
            Assert.Equal(new[] { "Comedor" }, Configuracion.LectorasConteo.Select(l => l.readerdesc).ToArray());
            Assert.Equal(new short[] { 1, 3 }, Configuracion.PanelesPredio.Select(p => p.panelid).ToArray());
        }

        [Fact]
        public void AbrirQuitaLoQueLaBaseNoTieneYRenueva()
        {
            // The stored names are stale and id 9 matches no panel or reader: opening keeps only
            // the entries whose panel and reader exist, renames them from the database and updates
            // Configuracion, so "Entrada vieja,1,1" becomes Hall Entrada and both entries naming 9
            // go.
            Guardar(new[] { "1,Nombre viejo", "9,Panel borrado" }, new[] { "Entrada vieja,1,1", "Borrada,1,9" }, new[] { "Salida borrada,9,1" });
            using (FormConfigurarLectoras form = Abrir())
            {
                Assert.Equal(new[] { "Edificio Central" }, Configuracion.PanelesPredio.Select(p => p.name).ToArray());
                Assert.Equal(new[] { "Hall Entrada" }, Configuracion.LectorasConteo.Select(l => l.readerdesc).ToArray());
                Assert.Empty(Configuracion.LectorasSalida);
                Assert.Equal(new[] { "Hall Entrada" }, Textos(form, "listConteo"));
            }
        }
    }
}
