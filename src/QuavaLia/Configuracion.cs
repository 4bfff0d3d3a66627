/*
 * Keeps the program's shared static state: the chosen exit readers, count readers and site panels,
 * the two tolerances and the sort order. This state is loaded from and saved to application
 * settings as comma-separated strings. CargarDatos loads the settings through ObtenerTodo and
 * reads the reader and panel tables. It refreshes stored names from those tables and drops entries
 * the database no longer has. The three GetCommand methods append a time bound and reader or panel
 * filters to comando_base, then the ORDER BY clause chosen by tipo_orden. The lists must be loaded
 * before commands are built, since an empty list adds no filter. GuardarLectoras writes the lists
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

namespace QuavaLia
{
    static class Configuracion
    {
        public static Boolean PrimeraVez = true;
        public static string VersionPreferidaDB = "6.4.500";
        public static string VersionDB = "";
        public static Boolean LoginOK = false;
        /// <summary>
        /// Selects the ORDER BY clause in GetOrdenSql; ObtenerTodo overwrites this default from
        /// settings.
        /// </summary>
        public static int tipo_orden = 0;
        /// <summary>
        /// Window, in minutes before the reference time, used for count readers.
        /// </summary>
        public static int minutos_tolerancia = 10;
        /// <summary>
        /// Window, in days before the reference time, used for exit readers and for the whole site
        /// query.
        /// </summary>
        public static int dias_tolerancia = 10;
        
        /// <summary>
        /// Each reader list is keyed by the panel id and reader id pair; the Agregar methods skip a
        /// pair that is already present.
        /// </summary>
        public static List<ClassLectora> LectorasSalida = new List<ClassLectora>();
        public static List<ClassLectora> LectorasConteo = new List<ClassLectora>();
        /// <summary>
        /// Only cleared by ObtenerLectorasTotales; nothing shown here fills it.
        /// </summary>
        public static List<ClassLectora> LectorasTotales = new List<ClassLectora>();
        public static List<ClassPanel> PanelesPredio = new List<ClassPanel>();
        /// <summary>
        /// Reader and panel tables last read by CargarDatos.
        /// </summary>
        public static ACCESSCONTROLDataSet.READERDataTable lectoras;
        public static ACCESSCONTROLDataSet.ACCESSPANEDataTable paneles;

        /// <summary>
        /// Maps tipo_orden to an ORDER BY clause that refers to the aliases in comando_base; for
        /// example, 6 sorts by reader, then last name, then first name.
        /// </summary>
        private static string GetOrdenSql()
        {
            string sql = " order by ";
            switch (Configuracion.tipo_orden)
            {
                /*
                 * 
                 * ordenar por las horas
                */
                case 0:
                    sql += "lastlocation.event_time_utc";
                    break;
                case 1:
                    sql += "emp.lastname, emp.firstname";
                    break;
                case 2:
                    sql += "emp.firstname, emp.lastname";
                    break;
                case 3:
                    sql += "lastlocation.cardnum";
                    break;
                case 4:
                    sql += "reader.readerdesc, lastlocation.event_time_utc";
                    break;
                case 5:
                    sql += "reader.readerdesc, lastlocation.cardnum";
                    break;
                case 6:
                    sql += "reader.readerdesc, emp.lastname, emp.firstname";
                    break;
                case 7:
                    sql += "reader.readerdesc, emp.firstname, emp.lastname";
                    break;
                // Cases 8 to 11 are cases 0 to 3 in descending order.
                case 8:
                    sql += "lastlocation.event_time_utc desc";
                    break;
                case 9:
                    sql += "emp.lastname desc, emp.firstname desc";
                    break;
                case 10:
                    sql += "emp.firstname desc, emp.lastname desc";
                    break;
                case 11:
                    sql += "lastlocation.cardnum desc";
                    break;
                // Cases 12 to 15 reverse only the reader description, while the later keys stay
                // ascending.
                case 12:
                    sql += "reader.readerdesc desc, lastlocation.event_time_utc";
                    break;
                case 13:
                    sql += "reader.readerdesc desc, lastlocation.cardnum";
                    break;
                case 14:
                    sql += "reader.readerdesc desc, emp.lastname, emp.firstname";
                    break;
                case 15:
                    sql += "reader.readerdesc desc, emp.firstname, emp.lastname";
                    break;
            }

            return sql;
        }

        /// <summary>
        /// Selects one row per lastlocation record, joined to employee, badge, reader (on both
        /// panel and reader id) and panel. It keeps only rows with eventid 0 and access_flag 1.
        /// Hora shifts the UTC event time to server local time by adding the millisecond gap
        /// between GETDATE and GETUTCDATE. Callers append clauses that begin with "and".
        /// </summary>
        public static string comando_base = "select reader.readerdesc as nomlectora, DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc) AS Hora, lastlocation.event_time_utc, badge.id as Credencial, emp.lastname as Apellido, emp.firstname as Nombre, lastlocation.readerid as idlectora, lastlocation.panelid as idpanel " +
        " from lastlocation " +
        " inner join emp on lastlocation.empid = emp.id " +
        " inner join badge on lastlocation.cardnum = badge.id " +
        " inner join reader on lastlocation.readerid = reader.readerid and lastlocation.panelid = reader.panelid " +
        " inner join accesspane on lastlocation.panelid = accesspane.panelid " +
        " where " +
        " lastlocation.eventid = 0 and lastlocation.access_flag = 1 ";

        /// <summary>
        /// Builds the query for recent passes at count readers, meaning those at or after dt minus
        /// minutos_tolerancia.
        /// </summary>
        public static string GetCommandConteo(DateTime dt)
        {
            string comando = comando_base;
            // For example, dt 10:30 with a 10-minute tolerance gives a lower bound of 10:20,
            // compared against local time.
            dt = dt.AddMinutes( -minutos_tolerancia );
            // The date format comes from settings, and the text is compared with the shifted local
            // time, so that format must be one the server parses.
            string fechahora = dt.ToString(QuavaLia.Properties.Settings.Default.formatofecha);
            comando += " and (DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc)>='" + fechahora + "') ";

            // With no count readers selected, no reader filter is added, so passes at every reader
            // qualify.
            if (LectorasConteo.Count > 0)
            {
                comando += " and (";
                for (int i = 0; i < LectorasConteo.Count; i++)
                {
                    comando = comando + "(lastlocation.readerid = " + LectorasConteo[i].readerid.ToString() + " and lastlocation.panelid = " + LectorasConteo[i].panelid.ToString() + ")";
                    // Joins the (reader and panel) pairs with "or", so an event at any selected
                    // reader matches.
                    if (i < LectorasConteo.Count - 1) comando += " or ";
                }

                comando += ")";
            }

            return comando + GetOrdenSql();

        }

        /// <summary>
        /// Builds the query for passes at exit readers within the last dias_tolerancia days, with
        /// the same reader filter pattern as GetCommandConteo.
        /// </summary>
        public static string GetCommandFuera(DateTime dt)
        {
            string comando = comando_base;
            dt = dt.AddDays( -dias_tolerancia );
            string fechahora = dt.ToString(QuavaLia.Properties.Settings.Default.formatofecha);
            comando += " and (DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc)>='" + fechahora + "') ";

            if (LectorasSalida.Count > 0)
            {
                comando += " and (";
                for (int i = 0; i < LectorasSalida.Count; i++)
                {
                    comando = comando + "(lastlocation.readerid = " + LectorasSalida[i].readerid.ToString() + " and lastlocation.panelid = " + LectorasSalida[i].panelid.ToString() + ")";
                    if (i < LectorasSalida.Count - 1) comando += " or ";
                }
                comando += ")";
            }


            return comando + GetOrdenSql();

        }

        /// <summary>
        /// Builds the query for people still on site. It keeps passes within the last
        /// dias_tolerancia days on the selected panels, drops passes at exit readers, and drops
        /// count-reader passes newer than minutos_tolerancia.
        /// </summary>
        public static string GetCommandDentro(DateTime dt)
        {
            string comando = comando_base;
            // Two bounds from one dt: dtmas (minutes back) separates fresh count passes, and dt
            // (days back) is the overall lower bound.
            DateTime dtmas = dt.AddMinutes( -minutos_tolerancia );
            dt = dt.AddDays(-dias_tolerancia);
            string fechahoraquedan = dt.ToString(QuavaLia.Properties.Settings.Default.formatofecha);
            string fechahorapasan = dtmas.ToString(QuavaLia.Properties.Settings.Default.formatofecha);
            comando += " and (DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc)>='" + fechahoraquedan + "') ";

            // Panels are joined with "or", so a pass on any selected site panel qualifies; with no
            // panels, every panel does.
            if (PanelesPredio.Count > 0)
            {
                comando += " and (";
                for (int i = 0; i < PanelesPredio.Count; i++)
                {
                    comando = comando + "(lastlocation.panelid = " + PanelesPredio[i].panelid.ToString() + ")";
                    if (i < PanelesPredio.Count - 1) comando += " or ";
                }
                comando += ")";
            }

            // A chain of "not (...)" joined with "and" excludes every exit reader pair.
            if (LectorasSalida.Count > 0)
            {
                comando += " and (";
                for (int i = 0; i < LectorasSalida.Count; i++)
                {
                    comando = comando + "not (lastlocation.readerid = " + LectorasSalida[i].readerid.ToString() + " and lastlocation.panelid = " + LectorasSalida[i].panelid.ToString() + ")";
                    if (i < LectorasSalida.Count - 1) comando += " and ";
                }
                comando += ")";
            }

            
            // Emits ((not any count reader) or (count reader and older than dtmas)). With dt 10:30
            // and a 10-minute tolerance, a count pass at 10:25 is dropped and one at 10:15 is
            // kept.
            if (LectorasConteo.Count > 0)
            {
                
                comando += " and ((";
                for (int i = 0; i < LectorasConteo.Count; i++)
                {
                    comando = comando + "not (lastlocation.readerid = " + LectorasConteo[i].readerid.ToString() + " and lastlocation.panelid = " + LectorasConteo[i].panelid.ToString() + ")";
                    if (i < LectorasConteo.Count - 1) comando += " and ";
                }
                comando += ")";
                //conteo tolerancia
                comando = comando + " or (lastlocation.eventid = 0 and lastlocation.access_flag = 1  and DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc) >= '" + fechahoraquedan + "' and (";
                for (int i = 0; i < LectorasConteo.Count; i++)
                {
                    comando = comando + "(lastlocation.readerid = " + LectorasConteo[i].readerid.ToString() + " and lastlocation.panelid = " + LectorasConteo[i].panelid.ToString() + " and DATEADD(ms,DATEDIFF(ms,GETUTCDATE(),GETDATE()),lastlocation.event_time_utc) < '" + fechahorapasan + "')";
                    if (i < LectorasConteo.Count - 1) comando += " or ";
                }
                comando += "))) ";
            }

            return comando + GetOrdenSql();
        }

        /// <summary>
        /// Removes the first panel with this id; an unknown id leaves the list unchanged.
        /// </summary>
        public static void QuitarPanel(short panelid)
        {
            int pos = -1;
            for (int i = 0; i < PanelesPredio.Count; i++)
            {
                if (PanelesPredio[i].panelid == panelid)
                {
                    pos = i;
                    break;
                }
            }
            if(pos >= 0) PanelesPredio.RemoveAt(pos);
        }

        /// <summary>
        /// GetConteo also replaces the description of an existing entry, so adding a known pair
        /// renames it instead of adding a duplicate.
        /// </summary>
        public static void AgregarLectoraConteo(short panelid, short readerid, string desc)
        {
            ClassLectora lectora = GetConteo(panelid, readerid, desc);
            if (lectora == null) LectorasConteo.Add(new ClassLectora(desc, panelid, readerid));
        }

        /// <summary>
        /// Removes the first entry matching both ids; does nothing if none matches.
        /// </summary>
        public static void QuitarLectoraConteo(short panelid, short readerid)
        {
            int pos = -1;
            for (int i = 0; i < LectorasConteo.Count; i++)
            {
                if (LectorasConteo[i].panelid == panelid && LectorasConteo[i].readerid == readerid)
                {
                    pos = i;
                    break;
                }
            }
            if (pos >= 0) LectorasConteo.RemoveAt(pos);
        }

        public static void QuitarLectoraSalida(short panelid, short readerid)
        {
            int pos = -1;
            for (int i = 0; i < LectorasSalida.Count; i++)
            {
                if (LectorasSalida[i].panelid == panelid && LectorasSalida[i].readerid == readerid)
                {
                    pos = i;
                    break;
                }
            }
            if (pos >= 0) LectorasSalida.RemoveAt(pos);
        }

        /*
         * Borra las lectoras que ya no existen en la base de datos
         */
        public static void SincronizarLectoras(QuavaLia.ACCESSCONTROLDataSet.READERDataTable lectoras)
        {
            
            // Keeps only the entries whose panel and reader pair appears in the given table, in
            // their current order.
            List<ClassLectora> listasalidanueva = new List<ClassLectora>();
            List<ClassLectora> listaconteonueva = new List<ClassLectora>();
            
            for (int i = 0; i < LectorasSalida.Count; i++)
            {
                foreach (QuavaLia.ACCESSCONTROLDataSet.READERRow row in lectoras)
                {
                        // Unboxing with (short) requires the columns to hold Int16 values; any
                        // other type throws InvalidCastException.
                        if ((short)row["PANELID"] == LectorasSalida[i].panelid && (short)row["READERID"] == LectorasSalida[i].readerid)
                            listasalidanueva.Add(LectorasSalida[i]);
                }
            }
            // Clears and refills the same list instance, so other references to LectorasSalida see
            // the pruned contents.
            LectorasSalida.Clear();
            for (int i = 0; i < listasalidanueva.Count; i++)
                LectorasSalida.Add(listasalidanueva[i]);

            for (int i = 0; i < LectorasConteo.Count; i++)
            {
                foreach (QuavaLia.ACCESSCONTROLDataSet.READERRow row in lectoras)
                {
                    if ((short)row["PANELID"] == LectorasConteo[i].panelid && (short)row["READERID"] == LectorasConteo[i].readerid)
                        listaconteonueva.Add(LectorasConteo[i]);
                }
            }
            LectorasConteo.Clear();
            for (int i = 0; i < listaconteonueva.Count; i++)
                LectorasConteo.Add(listaconteonueva[i]);

            
        }

        public static void SincronizarPaneles(QuavaLia.ACCESSCONTROLDataSet.ACCESSPANEDataTable paneles)
        {

            // Keeps only the site panels whose id appears in the given table, refilling the same
            // list instance.
            List<ClassPanel> panelesnuevo = new List<ClassPanel>();

            for (int i = 0; i < PanelesPredio.Count; i++)
            {
                foreach (System.Data.DataRow row in paneles)
                {
                    if ((short)row["PANELID"] == PanelesPredio[i].panelid)
                        panelesnuevo.Add(PanelesPredio[i]);
                }
            }
            PanelesPredio.Clear();
            for (int i = 0; i < panelesnuevo.Count; i++)
                PanelesPredio.Add(panelesnuevo[i]);

        }

         
        /// <summary>
        /// GetSalida also replaces the description of an existing pair, so repeated adds rename it
        /// instead of duplicating.
        /// </summary>
        public static void AgregarLectoraSalida(short panelid, short readerid, string desc)
        {
            ClassLectora lectora = GetSalida(panelid, readerid, desc);
            if( lectora == null) LectorasSalida.Add(new ClassLectora( desc, panelid, readerid) );
        }

        /// <summary>
        /// Finds a site panel by id and, as a side effect, overwrites its name with desc; returns
        /// null if the panel is not selected.
        /// </summary>
        public static ClassPanel GetPanel( short panel, string desc )
        {
            for (int i = 0; i < PanelesPredio.Count; i++)
            {
                if (PanelesPredio[i].panelid == panel)
                {
                    PanelesPredio[i].name = desc;
                    return PanelesPredio[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Checks membership only and changes nothing, unlike GetPanel.
        /// </summary>
        public static Boolean ExistePanel( short panel )
        {
            for (int i = 0; i < PanelesPredio.Count; i++)
            {
                if (PanelesPredio[i].panelid == panel)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Finds an exit reader by both ids and overwrites its description with desc; returns null
        /// if none matches.
        /// </summary>
        public static ClassLectora GetSalida(short panel, short reader, string desc)
        {
            for (int i = 0; i < LectorasSalida.Count; i++)
            {
                if (LectorasSalida[i].panelid == panel && LectorasSalida[i].readerid == reader)
                {
                    LectorasSalida[i].readerdesc = desc; 
                    return LectorasSalida[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup and rename as GetSalida, applied to the count reader list.
        /// </summary>
        public static ClassLectora GetConteo(short panel, short reader, string desc)
        {
            for (int i = 0; i < LectorasConteo.Count; i++)
            {
                if (LectorasConteo[i].panelid == panel && LectorasConteo[i].readerid == reader)
                {
                    LectorasConteo[i].readerdesc = desc; 
                    return LectorasConteo[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Each entry is read as "desc,panelid,readerid". The ids are the last two fields, so a
        /// description may contain commas.
        /// </summary>
        public static List<ClassLectora> ObtenerLectorasSalida()
        {
            // Rebuilds the list from settings, discarding any entries held in memory.
            LectorasSalida.Clear();
            if (QuavaLia.Properties.Settings.Default.LectorasSalida != null)
            {
                for (int i = 0; i < QuavaLia.Properties.Settings.Default.LectorasSalida.Count; i++)
                {
                    char[] charSeparators = new char[] { ',' };
                    string s = QuavaLia.Properties.Settings.Default.LectorasSalida[i];
                    string[] result;
                    result = s.Split(charSeparators);
                    // "Main, door,3,7" gives description "Main, door", panel 3 and reader 7. An
                    // entry with fewer than two commas makes the index negative and throws, and
                    // ids that are not numbers throw FormatException.
                    AgregarLectoraSalida( short.Parse(result[result.Length - 2]), short.Parse(result[result.Length - 1]), String.Join(",", result, 0, result.Length - 2) );
                }
            }
            return LectorasSalida;
        }

        public static List<ClassLectora> ObtenerLectorasConteo()
        {
            LectorasConteo.Clear();
            if (QuavaLia.Properties.Settings.Default.LectorasConteo != null)
            {
                for (int i = 0; i < QuavaLia.Properties.Settings.Default.LectorasConteo.Count; i++)
                {
                    char[] charSeparators = new char[] { ',' };
                    string s = QuavaLia.Properties.Settings.Default.LectorasConteo[i];
                    string[] result;
                    result = s.Split(charSeparators);
                    // Same parsing as for exit readers: panel id second to last, reader id last.
                    AgregarLectoraConteo(short.Parse(result[result.Length - 2]), short.Parse(result[result.Length - 1]), String.Join(",", result, 0, result.Length - 2) );
                }
            }
            return LectorasConteo;
        }

        /// <summary>
        /// Rebuilds the site panels from settings entries written as "panelid,name".
        /// </summary>
        public static List<ClassPanel> ObtenerPanelesPredio()
        {
            PanelesPredio.Clear();
            if (QuavaLia.Properties.Settings.Default.PanelesPredio != null)
            {
                for (int i = 0; i < QuavaLia.Properties.Settings.Default.PanelesPredio.Count; i++)
                {
                    char[] charSeparators = new char[] { ',' };
                    string s = QuavaLia.Properties.Settings.Default.PanelesPredio[i];
                    string[] result = s.Split( charSeparators );
                    // Only the second field becomes the name, so "4,Gate,North" gives "Gate".
                    // Unlike readers, entries are added without a duplicate check.
                    ClassPanel panel = new ClassPanel(Int16.Parse(result[0]), result[1], "");
                    PanelesPredio.Add( panel );
                }
            }
            return PanelesPredio;
        }

        /// <summary>
        /// Loads every setting into the static fields; call it before building any command.
        /// </summary>
        public static void ObtenerTodo()
        {
            ObtenerLectorasConteo();
            ObtenerLectorasSalida();
            ObtenerLectorasTotales();
            ObtenerPanelesPredio();
            // The tolerance settings are cast to int and replace the defaults above.
            dias_tolerancia = (int)QuavaLia.Properties.Settings.Default.tolerancia_salida;
            minutos_tolerancia = (int)QuavaLia.Properties.Settings.Default.tolerancia_conteo;
            tipo_orden = QuavaLia.Properties.Settings.Default.orden;
        }

        /// <summary>
        /// Loads the settings, then the reader and panel tables. It refreshes the stored names from
        /// the database and finally removes selections that no longer exist.
        /// </summary>
        public static void CargarDatos()
        {
            ObtenerTodo(); 
            QuavaLia.ACCESSCONTROLDataSetTableAdapters.READERTableAdapter DataLectora = new QuavaLia.ACCESSCONTROLDataSetTableAdapters.READERTableAdapter();
            QuavaLia.ACCESSCONTROLDataSetTableAdapters.ACCESSPANETableAdapter DataPanel = new QuavaLia.ACCESSCONTROLDataSetTableAdapters.ACCESSPANETableAdapter();
            // Both tables are kept in the static fields lectoras and paneles.
            lectoras = DataLectora.GetData();  
            paneles = DataPanel.GetData();  

            short panelid;
            short readerid;
            string txtdesc;

            // GetPanel is called only for its renaming side effect; panels not already selected
            // are not added.
            foreach (QuavaLia.ACCESSCONTROLDataSet.ACCESSPANERow row in paneles)
            {
                panelid = (short)row["PANELID"];
                txtdesc = row["NAME"].ToString().Trim();
                Configuracion.GetPanel(panelid, txtdesc);
            }

            foreach (QuavaLia.ACCESSCONTROLDataSet.READERRow row in lectoras)
            {
                panelid = (short)row["PANELID"];
                readerid = (short)row["READERID"];
                txtdesc = row["READERDESC"].ToString().Trim();
                // Updates the description in whichever list already holds this reader; readers in
                // neither list are not added.
                Configuracion.GetSalida(panelid, readerid, txtdesc);
                Configuracion.GetConteo(panelid, readerid, txtdesc);
            }

            // Pruning runs after renaming, so the surviving entries carry the current database
            // names.
            SincronizarLectoras(lectoras);
            SincronizarPaneles(paneles);

        }
        
        /// <summary>
        /// Only clears LectorasTotales and returns it empty.
        /// </summary>
        public static List<ClassLectora> ObtenerLectorasTotales()
        {
            LectorasTotales.Clear();
            return LectorasTotales;
        }

        /// <summary>
        /// Replaces the three settings collections with the current lists and persists them. Each
        /// format matches what the Obtener methods parse.
        /// </summary>
        public static void GuardarLectoras()
        {
            // Fresh collections are assigned first, so the Add calls below work even if a setting
            // was null.
            QuavaLia.Properties.Settings.Default.LectorasConteo = new System.Collections.Specialized.StringCollection();
            QuavaLia.Properties.Settings.Default.LectorasSalida = new System.Collections.Specialized.StringCollection();
            QuavaLia.Properties.Settings.Default.PanelesPredio = new System.Collections.Specialized.StringCollection();
            QuavaLia.Properties.Settings.Default.LectorasConteo.Clear();
            QuavaLia.Properties.Settings.Default.LectorasSalida.Clear();
            QuavaLia.Properties.Settings.Default.PanelesPredio.Clear();

            for (int i = 0; i < LectorasSalida.Count; i++)
            {
                // Writes "desc,panelid,readerid", the order ObtenerLectorasSalida reads back from
                // the last two fields.
                QuavaLia.Properties.Settings.Default.LectorasSalida.Add(LectorasSalida[i].readerdesc + "," + LectorasSalida[i].panelid.ToString() + "," + LectorasSalida[i].readerid.ToString());
            }

            for (int i = 0; i < LectorasConteo.Count; i++)
            {
                QuavaLia.Properties.Settings.Default.LectorasConteo.Add(LectorasConteo[i].readerdesc + "," + LectorasConteo[i].panelid.ToString() + "," + LectorasConteo[i].readerid.ToString() );
            }

            for (int i = 0; i < PanelesPredio.Count; i++)
            {
                // Writes "panelid,name", the order ObtenerPanelesPredio reads back.
                QuavaLia.Properties.Settings.Default.PanelesPredio.Add(PanelesPredio[i].panelid.ToString() + ',' + PanelesPredio[i].name);
            }

            // Persists the settings, so ObtenerTodo reloads these lists in the next session.
            QuavaLia.Properties.Settings.Default.Save();

        }

    }
}
