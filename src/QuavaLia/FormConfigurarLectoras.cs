/*
 * Lets the user pick the site's panels and sort their readers into counting readers, exit readers
 * and unassigned readers. On load, Configuracion.CargarDatos fills the shared Configuracion state,
 * and the two fill methods build the lists from it. Every check toggle and every add or remove
 * button changes Configuracion first, then rebuilds the reader lists from it. Nothing is kept in
 * the list boxes themselves. Aceptar persists through GuardarLectoras, and Cancelar reloads
 * through ObtenerTodo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QuavaLia
{
    public partial class FormConfigurarLectoras : Form
    {
        public FormConfigurarLectoras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the panel checklist from every row in Configuracion.paneles. A panel is checked
        /// only when Configuracion.GetPanel returns an object for its id and name, and the list
        /// then holds that same object. Otherwise a new, unchecked ClassPanel is created with an
        /// empty third argument.
        /// </summary>
        void LlenarListaPaneles()
        {
            this.chklistPaneles.Items.Clear();
            short iPid;
            string sPanelName;
            ClassPanel panel;

            foreach (DataRow row in Configuracion.paneles)
            {
                // The unboxing cast needs the column to hold a short exactly. Any other type
                // throws InvalidCastException, which the Load handler reports.
                iPid = (short)row["PANELID"];
                sPanelName = row["NAME"].ToString().Trim();
                panel = Configuracion.GetPanel(iPid, sPanelName);
                if (panel != null)
                {
                    this.chklistPaneles.Items.Add(panel, true);
                }
                else
                {
                    this.chklistPaneles.Items.Add(new ClassPanel(iPid, sPanelName, ""), false);
                }
            }
        }
        /// <summary>
        /// Sorts every row of Configuracion.lectoras into one of three lists, clearing all three
        /// first. Rows whose panel fails ExistePanel are skipped, so readers of unchecked panels
        /// vanish from the form. A counting assignment takes priority over an exit one, so a reader
        /// found in both appears only under conteo.
        /// </summary>
        void LlenarListaLectoras()
        {
            listSalida.Items.Clear();
            listConteo.Items.Clear();
            listLectoras.Items.Clear();
            short iPid, iRid;
            string sReaderDesc;
            ClassLectora lectora;
            bool existe;

            foreach (DataRow row in Configuracion.lectoras)
            {
                iPid = (short)row["PANELID"];
                iRid = (short)row["READERID"];
                sReaderDesc = row["READERDESC"].ToString().Trim();
                existe = Configuracion.ExistePanel(iPid);
                if (existe)
                {
                    lectora = Configuracion.GetConteo(iPid, iRid, sReaderDesc);
                    if (lectora != null)
                    {
                        listConteo.Items.Add(lectora);
                        continue;
                    }

                    lectora = Configuracion.GetSalida(iPid, iRid, sReaderDesc);
                    if (lectora != null)
                    {
                        listSalida.Items.Add(lectora);
                        continue;
                    }

                    // A reader with no assignment gets a fresh ClassLectora, so the items in
                    // listLectoras never share identity across refreshes.
                    listLectoras.Items.Add(new ClassLectora(sReaderDesc, iPid, iRid));
                    continue;
                }
            }
           
        }

        /// <summary>
        /// The order matters: the reader list relies on ExistePanel, which reflects the panel state
        /// loaded by CargarDatos. If any step throws, the later lists stay unfilled and an error
        /// box is shown instead.
        /// </summary>
        private void FormConfigurarLectoras_Load(object sender, EventArgs e)
        {
            try
            {
                Configuracion.CargarDatos();
                LlenarListaPaneles();
                LlenarListaLectoras();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error de conexión a la base de datos",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch(System.InvalidCastException ex)
            {
                MessageBox.Show(ex.Message, "Error de conversión de datos",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excepción al cargar configuración: " + ex.Message, "Excepción genérica en configuración.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            
               
         
        }

        private void chklistPaneles_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// ItemCheck is raised before the checkbox state changes, so e.NewValue, not the current
        /// check state, tells which way the toggle goes. Configuracion is updated directly, which
        /// lets the refresh at the end already see the new panel set.
        /// </summary>
        private void chklistPaneles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
          
            ClassPanel panel;
            if (e.NewValue == CheckState.Checked)
            {
                // agrega el panel
                panel = (ClassPanel)this.chklistPaneles.Items[e.Index];
                // Skipping panels that already exist keeps PanelesPredio free of duplicate panel
                // ids.
                if (!Configuracion.ExistePanel(panel.panelid))
                {
                    Configuracion.PanelesPredio.Add(panel);
                    
                }
          
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                // quita los panelesl
                panel = (ClassPanel)this.chklistPaneles.Items[e.Index];
                Configuracion.QuitarPanel(panel.panelid);
               
            }
            // Runs for every toggle, including an Indeterminate state that neither branch handles.
            LlenarListaLectoras();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after saving. If GuardarLectoras
        /// throws, that exception is not caught here.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // guarda los datos de cofiguracion de lectoras
            Configuracion.GuardarLectoras();
        }

        /// <summary>
        /// Reloads the configuration so that unsaved changes made in this dialog are discarded from
        /// the shared state.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // actualiza por si acaso
            Configuracion.ObtenerTodo();
        }

        /// <summary>
        /// Each selected available reader is registered as a counting reader. The refresh then
        /// moves it to listConteo.
        /// </summary>
        private void btnAgregarConteo_Click(object sender, EventArgs e)
        {
            // agrega los items de la lsita de lectoras a la configuracion como de conteo
            if (listLectoras.SelectedItems.Count > 0)
            {
                ClassLectora lectora;
                foreach (object obj in listLectoras.SelectedItems)
                {
                    lectora = (ClassLectora)obj;
                    Configuracion.AgregarLectoraConteo(lectora.panelid, lectora.readerid, lectora.readerdesc);
                }
                // The refresh runs after the loop because it clears listLectoras, and clearing the
                // list while SelectedItems is still being enumerated would break the iteration.
                LlenarListaLectoras();
            }
            else
            {
                MessageBox.Show("Debe seleccionar lectoras.");
            }
        }

        /// <summary>
        /// Each selected available reader is registered as an exit reader, then the lists are
        /// rebuilt so it moves to listSalida.
        /// </summary>
        private void btnAgregarSalida_Click(object sender, EventArgs e)
        {
            
            // agrega los items de la lsita de lectoras a la configuracion como de salida
            if (listLectoras.SelectedItems.Count > 0)
            {
                ClassLectora lectora;
                foreach (object obj in listLectoras.SelectedItems)
                {
                    lectora = (ClassLectora)obj;
                    Configuracion.AgregarLectoraSalida(lectora.panelid, lectora.readerid, lectora.readerdesc);
                }
                LlenarListaLectoras();
            }
            else
            {
                MessageBox.Show("Debe seleccionar lectoras.");
            }
        }

        /// <summary>
        /// Removal goes by panel id and reader id only. After the refresh, each removed reader
        /// falls back to the available list, unless it is also an exit reader.
        /// </summary>
        private void btnQuitarConteo_Click(object sender, EventArgs e)
        {
           

            if (listConteo.SelectedItems.Count > 0)
            {
                ClassLectora lectora;
                foreach (object obj in listConteo.SelectedItems)
                {
                    lectora = (ClassLectora)obj;
                    Configuracion.QuitarLectoraConteo(lectora.panelid, lectora.readerid);
                }
                LlenarListaLectoras();
            }
            else
            {
                MessageBox.Show("Debe seleccionar lectoras.");
            }

            
        }

        /// <summary>
        /// Removes each selected reader's exit assignment. Once the lists are rebuilt, the reader
        /// returns to the available list.
        /// </summary>
        private void btnQuitarSalida_Click(object sender, EventArgs e)
        {


            if (listSalida.SelectedItems.Count > 0)
            {
                ClassLectora lectora;
                foreach (object obj in listSalida.SelectedItems)
                {
                    lectora = (ClassLectora)obj;
                    Configuracion.QuitarLectoraSalida(lectora.panelid, lectora.readerid);
                }
                LlenarListaLectoras();
            }
            else
            {
                MessageBox.Show("Debe seleccionar lectoras.");
            }
          
        }

    }
}
