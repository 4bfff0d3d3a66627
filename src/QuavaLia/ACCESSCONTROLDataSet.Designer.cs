namespace QuavaLia
{
    /// <summary>
    /// Typed data set of the access-control database: the READER and ACCESSPANE tables that the
    /// reader configuration reads.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ACCESSCONTROLDataSet : global::System.Data.DataSet
    {
        public ACCESSCONTROLDataSet()
        {
            this.DataSetName = "ACCESSCONTROLDataSet";
            this.Tables.Add(new READERDataTable());
            this.Tables.Add(new ACCESSPANEDataTable());
        }

        public partial class READERDataTable : global::System.Data.TypedTableBase<READERRow>
        {
            public READERDataTable()
            {
                this.TableName = "READER";
                this.Columns.Add("PANELID", typeof(short));
                this.Columns.Add("READERID", typeof(short));
                this.Columns.Add("READERDESC", typeof(string));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new READERRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(READERRow);
            }
        }

        public partial class ACCESSPANEDataTable : global::System.Data.TypedTableBase<ACCESSPANERow>
        {
            public ACCESSPANEDataTable()
            {
                this.TableName = "ACCESSPANE";
                this.Columns.Add("PANELID", typeof(short));
                this.Columns.Add("NAME", typeof(string));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new ACCESSPANERow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(ACCESSPANERow);
            }
        }

        public partial class READERRow : global::System.Data.DataRow
        {
            internal READERRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
            }
        }

        public partial class ACCESSPANERow : global::System.Data.DataRow
        {
            internal ACCESSPANERow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
            }
        }
    }
}

namespace QuavaLia.ACCESSCONTROLDataSetTableAdapters
{
    /// <summary>
    /// Reads the READER table over the ACCESSCONTROLConnectionString setting.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class READERTableAdapter : global::System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; }

        public virtual QuavaLia.ACCESSCONTROLDataSet.READERDataTable GetData()
        {
            QuavaLia.ACCESSCONTROLDataSet.READERDataTable dataTable = new QuavaLia.ACCESSCONTROLDataSet.READERDataTable();
            TableAdapterConexion.Llenar(dataTable, "SELECT PANELID, READERID, READERDESC FROM READER");
            return dataTable;
        }
    }

    /// <summary>
    /// Reads the ACCESSPANE table over the ACCESSCONTROLConnectionString setting.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ACCESSPANETableAdapter : global::System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; }

        public virtual QuavaLia.ACCESSCONTROLDataSet.ACCESSPANEDataTable GetData()
        {
            QuavaLia.ACCESSCONTROLDataSet.ACCESSPANEDataTable dataTable = new QuavaLia.ACCESSCONTROLDataSet.ACCESSPANEDataTable();
            TableAdapterConexion.Llenar(dataTable, "SELECT PANELID, NAME FROM ACCESSPANE");
            return dataTable;
        }
    }

    static class TableAdapterConexion
    {
        public static void Llenar(global::System.Data.DataTable dataTable, string commandText)
        {
            using (global::System.Data.SqlClient.SqlConnection connection = new global::System.Data.SqlClient.SqlConnection(QuavaLia.Properties.Settings.Default.ACCESSCONTROLConnectionString))
            using (global::System.Data.SqlClient.SqlDataAdapter adapter = new global::System.Data.SqlClient.SqlDataAdapter(commandText, connection))
            {
                adapter.Fill(dataTable);
            }
        }
    }
}
