namespace QuavaLia
{
    partial class FormConfigurarLectoras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigurarLectoras));
            this.chklistPaneles = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listLectoras = new System.Windows.Forms.ListBox();
            this.listConteo = new System.Windows.Forms.ListBox();
            this.listSalida = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAgregarConteo = new System.Windows.Forms.Button();
            this.btnQuitarConteo = new System.Windows.Forms.Button();
            this.btnAgregarSalida = new System.Windows.Forms.Button();
            this.btnQuitarSalida = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rEADERBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.aCCESSCONTROLDataSet = new QuavaLia.ACCESSCONTROLDataSet();
            this.rEADERTableAdapter = new QuavaLia.ACCESSCONTROLDataSetTableAdapters.READERTableAdapter();
            this.accesspaneTableAdapter1 = new QuavaLia.ACCESSCONTROLDataSetTableAdapters.ACCESSPANETableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.rEADERBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCCESSCONTROLDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // chklistPaneles
            // 
            this.chklistPaneles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chklistPaneles.CheckOnClick = true;
            this.chklistPaneles.FormattingEnabled = true;
            this.chklistPaneles.IntegralHeight = false;
            this.chklistPaneles.Location = new System.Drawing.Point(12, 25);
            this.chklistPaneles.Name = "chklistPaneles";
            this.chklistPaneles.Size = new System.Drawing.Size(164, 295);
            this.chklistPaneles.TabIndex = 5;
            this.toolTip1.SetToolTip(this.chklistPaneles, "Marque los paneles que correspondan al sitio, area o predio");
            this.chklistPaneles.SelectedIndexChanged += new System.EventHandler(this.chklistPaneles_SelectedIndexChanged);
            this.chklistPaneles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklistPaneles_ItemCheck);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Paneles del Predio";
            // 
            // listLectoras
            // 
            this.listLectoras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listLectoras.FormattingEnabled = true;
            this.listLectoras.IntegralHeight = false;
            this.listLectoras.Location = new System.Drawing.Point(182, 25);
            this.listLectoras.Name = "listLectoras";
            this.listLectoras.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listLectoras.Size = new System.Drawing.Size(164, 295);
            this.listLectoras.TabIndex = 7;
            this.toolTip1.SetToolTip(this.listLectoras, "Aqui se muestran las lectoras de los paneles del sitio. Seleccione para configurar" +
                    "las como \"conteo\" o \"salida\"");
            // 
            // listConteo
            // 
            this.listConteo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listConteo.FormattingEnabled = true;
            this.listConteo.Location = new System.Drawing.Point(409, 25);
            this.listConteo.Name = "listConteo";
            this.listConteo.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listConteo.Size = new System.Drawing.Size(161, 134);
            this.listConteo.TabIndex = 11;
            this.toolTip1.SetToolTip(this.listConteo, "Lectoras que funcionan como puntos de conteo en caso de evacuación");
            // 
            // listSalida
            // 
            this.listSalida.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listSalida.FormattingEnabled = true;
            this.listSalida.IntegralHeight = false;
            this.listSalida.Location = new System.Drawing.Point(409, 178);
            this.listSalida.Name = "listSalida";
            this.listSalida.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listSalida.Size = new System.Drawing.Size(161, 142);
            this.listSalida.TabIndex = 15;
            this.toolTip1.SetToolTip(this.listSalida, "Lectoras que funcionan como lectoras de salida del sitio, área o predio");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(179, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Lectoras disponibles";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(406, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Lectoras de conteo";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(405, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Lectoras de salida";
            // 
            // btnAgregarConteo
            // 
            this.btnAgregarConteo.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarConteo.Image")));
            this.btnAgregarConteo.Location = new System.Drawing.Point(354, 61);
            this.btnAgregarConteo.Name = "btnAgregarConteo";
            this.btnAgregarConteo.Size = new System.Drawing.Size(48, 23);
            this.btnAgregarConteo.TabIndex = 8;
            this.btnAgregarConteo.UseVisualStyleBackColor = true;
            this.btnAgregarConteo.Click += new System.EventHandler(this.btnAgregarConteo_Click);
            // 
            // btnQuitarConteo
            // 
            this.btnQuitarConteo.Image = ((System.Drawing.Image)(resources.GetObject("btnQuitarConteo.Image")));
            this.btnQuitarConteo.Location = new System.Drawing.Point(354, 90);
            this.btnQuitarConteo.Name = "btnQuitarConteo";
            this.btnQuitarConteo.Size = new System.Drawing.Size(48, 23);
            this.btnQuitarConteo.TabIndex = 9;
            this.btnQuitarConteo.UseVisualStyleBackColor = true;
            this.btnQuitarConteo.Click += new System.EventHandler(this.btnQuitarConteo_Click);
            // 
            // btnAgregarSalida
            // 
            this.btnAgregarSalida.Image = ((System.Drawing.Image)(resources.GetObject("btnAgregarSalida.Image")));
            this.btnAgregarSalida.Location = new System.Drawing.Point(352, 209);
            this.btnAgregarSalida.Name = "btnAgregarSalida";
            this.btnAgregarSalida.Size = new System.Drawing.Size(48, 23);
            this.btnAgregarSalida.TabIndex = 12;
            this.btnAgregarSalida.UseVisualStyleBackColor = true;
            this.btnAgregarSalida.Click += new System.EventHandler(this.btnAgregarSalida_Click);
            // 
            // btnQuitarSalida
            // 
            this.btnQuitarSalida.Image = ((System.Drawing.Image)(resources.GetObject("btnQuitarSalida.Image")));
            this.btnQuitarSalida.Location = new System.Drawing.Point(352, 238);
            this.btnQuitarSalida.Name = "btnQuitarSalida";
            this.btnQuitarSalida.Size = new System.Drawing.Size(48, 23);
            this.btnQuitarSalida.TabIndex = 13;
            this.btnQuitarSalida.UseVisualStyleBackColor = true;
            this.btnQuitarSalida.Click += new System.EventHandler(this.btnQuitarSalida_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAceptar.Location = new System.Drawing.Point(414, 326);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 16;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(495, 326);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 17;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // rEADERBindingSource
            // 
            this.rEADERBindingSource.DataMember = "READER";
            this.rEADERBindingSource.DataSource = this.aCCESSCONTROLDataSet;
            // 
            // aCCESSCONTROLDataSet
            // 
            this.aCCESSCONTROLDataSet.DataSetName = "ACCESSCONTROLDataSet";
            this.aCCESSCONTROLDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rEADERTableAdapter
            // 
            this.rEADERTableAdapter.ClearBeforeFill = true;
            // 
            // accesspaneTableAdapter1
            // 
            this.accesspaneTableAdapter1.ClearBeforeFill = true;
            // 
            // FormConfigurarLectoras
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(582, 361);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnQuitarSalida);
            this.Controls.Add(this.btnAgregarSalida);
            this.Controls.Add(this.btnQuitarConteo);
            this.Controls.Add(this.btnAgregarConteo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listSalida);
            this.Controls.Add(this.listConteo);
            this.Controls.Add(this.listLectoras);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chklistPaneles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigurarLectoras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de lectoras";
            this.Load += new System.EventHandler(this.FormConfigurarLectoras_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rEADERBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCCESSCONTROLDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ACCESSCONTROLDataSet aCCESSCONTROLDataSet;
        private System.Windows.Forms.BindingSource rEADERBindingSource;
        private QuavaLia.ACCESSCONTROLDataSetTableAdapters.READERTableAdapter rEADERTableAdapter;
        private System.Windows.Forms.CheckedListBox chklistPaneles;
        private QuavaLia.ACCESSCONTROLDataSetTableAdapters.ACCESSPANETableAdapter accesspaneTableAdapter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listLectoras;
        private System.Windows.Forms.ListBox listConteo;
        private System.Windows.Forms.ListBox listSalida;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnAgregarConteo;
        private System.Windows.Forms.Button btnQuitarConteo;
        private System.Windows.Forms.Button btnAgregarSalida;
        private System.Windows.Forms.Button btnQuitarSalida;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
