namespace Fennotra
{
    partial class fmResumoDistribuicao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.panCentral = new System.Windows.Forms.Panel();
            this.dtgMetrica = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operador1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operador2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numRegistros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numElementos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.labMinimo = new System.Windows.Forms.Label();
            this.txtMinimo = new System.Windows.Forms.TextBox();
            this.lkabMaximo = new System.Windows.Forms.Label();
            this.txtMaximo = new System.Windows.Forms.TextBox();
            this.txtFaixas = new System.Windows.Forms.TextBox();
            this.btnNovo = new System.Windows.Forms.Button();
            this.btnVerElementos = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnTodos = new System.Windows.Forms.Button();
            this.labMedia = new System.Windows.Forms.Label();
            this.labMediana = new System.Windows.Forms.Label();
            this.labDesvio = new System.Windows.Forms.Label();
            this.txtMedia = new System.Windows.Forms.TextBox();
            this.txtMediana = new System.Windows.Forms.TextBox();
            this.txtDesvio = new System.Windows.Forms.TextBox();
            this.btnRegistros = new System.Windows.Forms.Button();
            this.btnFaixas = new System.Windows.Forms.Button();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.cboChart = new System.Windows.Forms.ComboBox();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.crtMetrica = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMetrica)).BeginInit();
            this.tblControles.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtMetrica)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgMetrica);
            this.panCentral.Dock = System.Windows.Forms.DockStyle.Left;
            this.panCentral.Location = new System.Drawing.Point(0, 70);
            this.panCentral.Margin = new System.Windows.Forms.Padding(5);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new System.Drawing.Size(755, 488);
            this.panCentral.TabIndex = 43;
            // 
            // dtgMetrica
            // 
            this.dtgMetrica.AllowUserToAddRows = false;
            this.dtgMetrica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMetrica.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.operador1,
            this.Valor1,
            this.Operador2,
            this.Valor2,
            this.numRegistros,
            this.numElementos,
            this.valTotal,
            this.indTotal});
            this.dtgMetrica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMetrica.Location = new System.Drawing.Point(0, 0);
            this.dtgMetrica.Margin = new System.Windows.Forms.Padding(5);
            this.dtgMetrica.MultiSelect = false;
            this.dtgMetrica.Name = "dtgMetrica";
            this.dtgMetrica.ReadOnly = true;
            this.dtgMetrica.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgMetrica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgMetrica.Size = new System.Drawing.Size(755, 488);
            this.dtgMetrica.TabIndex = 1;
            this.dtgMetrica.TabStop = false;
            this.dtgMetrica.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgMetrica_CellContentClick);
            this.dtgMetrica.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgMetrica_CellDoubleClick);
            this.dtgMetrica.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgMetrica_Scroll);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 35;
            // 
            // txtCodigo
            // 
            this.txtCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Faixa";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Width = 66;
            // 
            // operador1
            // 
            this.operador1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.operador1.DataPropertyName = "operador1";
            this.operador1.HeaderText = "OP";
            this.operador1.Name = "operador1";
            this.operador1.ReadOnly = true;
            this.operador1.Width = 52;
            // 
            // Valor1
            // 
            this.Valor1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Valor1.DataPropertyName = "Valor1";
            this.Valor1.HeaderText = "Mínimo";
            this.Valor1.Name = "Valor1";
            this.Valor1.ReadOnly = true;
            this.Valor1.Width = 80;
            // 
            // Operador2
            // 
            this.Operador2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Operador2.DataPropertyName = "Operador2";
            this.Operador2.HeaderText = "OP";
            this.Operador2.Name = "Operador2";
            this.Operador2.ReadOnly = true;
            this.Operador2.Width = 52;
            // 
            // Valor2
            // 
            this.Valor2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Valor2.DataPropertyName = "Valor2";
            this.Valor2.HeaderText = "Máximo";
            this.Valor2.Name = "Valor2";
            this.Valor2.ReadOnly = true;
            this.Valor2.Width = 84;
            // 
            // numRegistros
            // 
            this.numRegistros.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numRegistros.DataPropertyName = "numRegistros";
            this.numRegistros.HeaderText = "Registros";
            this.numRegistros.Name = "numRegistros";
            this.numRegistros.ReadOnly = true;
            this.numRegistros.Width = 89;
            // 
            // numElementos
            // 
            this.numElementos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numElementos.DataPropertyName = "numElementos";
            this.numElementos.HeaderText = "Elementos";
            this.numElementos.Name = "numElementos";
            this.numElementos.ReadOnly = true;
            this.numElementos.Width = 99;
            // 
            // valTotal
            // 
            this.valTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valTotal.DataPropertyName = "valTotal";
            this.valTotal.HeaderText = "Total";
            this.valTotal.MinimumWidth = 150;
            this.valTotal.Name = "valTotal";
            this.valTotal.ReadOnly = true;
            // 
            // indTotal
            // 
            this.indTotal.DataPropertyName = "indTotal";
            this.indTotal.HeaderText = "indTotal";
            this.indTotal.Name = "indTotal";
            this.indTotal.ReadOnly = true;
            this.indTotal.Visible = false;
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 15;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.948512F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.144928F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.149489F));
            this.tblControles.Controls.Add(this.btnRetornar, 14, 0);
            this.tblControles.Controls.Add(this.btnFiltrar, 7, 0);
            this.tblControles.Controls.Add(this.btnImprimir, 13, 0);
            this.tblControles.Controls.Add(this.labMinimo, 0, 0);
            this.tblControles.Controls.Add(this.txtMinimo, 1, 0);
            this.tblControles.Controls.Add(this.lkabMaximo, 2, 0);
            this.tblControles.Controls.Add(this.txtMaximo, 3, 0);
            this.tblControles.Controls.Add(this.txtFaixas, 5, 0);
            this.tblControles.Controls.Add(this.btnNovo, 6, 0);
            this.tblControles.Controls.Add(this.btnVerElementos, 10, 0);
            this.tblControles.Controls.Add(this.btnExportar, 11, 0);
            this.tblControles.Controls.Add(this.btnExcel, 12, 0);
            this.tblControles.Controls.Add(this.btnTodos, 8, 0);
            this.tblControles.Controls.Add(this.labMedia, 0, 1);
            this.tblControles.Controls.Add(this.labMediana, 2, 1);
            this.tblControles.Controls.Add(this.labDesvio, 4, 1);
            this.tblControles.Controls.Add(this.txtMedia, 1, 1);
            this.tblControles.Controls.Add(this.txtMediana, 3, 1);
            this.tblControles.Controls.Add(this.txtDesvio, 5, 1);
            this.tblControles.Controls.Add(this.btnRegistros, 9, 0);
            this.tblControles.Controls.Add(this.btnFaixas, 4, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 558);
            this.tblControles.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 2;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.Size = new System.Drawing.Size(1322, 66);
            this.tblControles.TabIndex = 41;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(1221, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.tblControles.SetRowSpan(this.btnRetornar, 2);
            this.btnRetornar.Size = new System.Drawing.Size(100, 64);
            this.btnRetornar.TabIndex = 66;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Enabled = false;
            this.btnFiltrar.Location = new System.Drawing.Point(563, 1);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.tblControles.SetRowSpan(this.btnFiltrar, 2);
            this.btnFiltrar.Size = new System.Drawing.Size(92, 64);
            this.btnFiltrar.TabIndex = 60;
            this.btnFiltrar.Text = "Filtrar";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Location = new System.Drawing.Point(1127, 1);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.tblControles.SetRowSpan(this.btnImprimir, 2);
            this.btnImprimir.Size = new System.Drawing.Size(92, 64);
            this.btnImprimir.TabIndex = 65;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // labMinimo
            // 
            this.labMinimo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMinimo.AutoSize = true;
            this.labMinimo.Location = new System.Drawing.Point(4, 8);
            this.labMinimo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labMinimo.Name = "labMinimo";
            this.labMinimo.Size = new System.Drawing.Size(70, 17);
            this.labMinimo.TabIndex = 67;
            this.labMinimo.Text = "Mínimo:";
            this.labMinimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMinimo
            // 
            this.txtMinimo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMinimo.Location = new System.Drawing.Point(79, 5);
            this.txtMinimo.Margin = new System.Windows.Forms.Padding(1);
            this.txtMinimo.Name = "txtMinimo";
            this.txtMinimo.Size = new System.Drawing.Size(76, 23);
            this.txtMinimo.TabIndex = 54;
            // 
            // lkabMaximo
            // 
            this.lkabMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lkabMaximo.AutoSize = true;
            this.lkabMaximo.Location = new System.Drawing.Point(160, 8);
            this.lkabMaximo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lkabMaximo.Name = "lkabMaximo";
            this.lkabMaximo.Size = new System.Drawing.Size(70, 17);
            this.lkabMaximo.TabIndex = 68;
            this.lkabMaximo.Text = "Máximo:";
            this.lkabMaximo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaximo
            // 
            this.txtMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaximo.Location = new System.Drawing.Point(235, 5);
            this.txtMaximo.Margin = new System.Windows.Forms.Padding(1);
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.Size = new System.Drawing.Size(76, 23);
            this.txtMaximo.TabIndex = 55;
            // 
            // txtFaixas
            // 
            this.txtFaixas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFaixas.Location = new System.Drawing.Point(391, 5);
            this.txtFaixas.Margin = new System.Windows.Forms.Padding(1);
            this.txtFaixas.Name = "txtFaixas";
            this.txtFaixas.Size = new System.Drawing.Size(76, 23);
            this.txtFaixas.TabIndex = 58;
            this.txtFaixas.Text = "10";
            // 
            // btnNovo
            // 
            this.btnNovo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNovo.Location = new System.Drawing.Point(469, 1);
            this.btnNovo.Margin = new System.Windows.Forms.Padding(1);
            this.btnNovo.Name = "btnNovo";
            this.tblControles.SetRowSpan(this.btnNovo, 2);
            this.btnNovo.Size = new System.Drawing.Size(92, 64);
            this.btnNovo.TabIndex = 70;
            this.btnNovo.Text = "Novo";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnVerElementos
            // 
            this.btnVerElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerElementos.Location = new System.Drawing.Point(845, 1);
            this.btnVerElementos.Margin = new System.Windows.Forms.Padding(1);
            this.btnVerElementos.Name = "btnVerElementos";
            this.tblControles.SetRowSpan(this.btnVerElementos, 2);
            this.btnVerElementos.Size = new System.Drawing.Size(92, 64);
            this.btnVerElementos.TabIndex = 71;
            this.btnVerElementos.Text = "Ver Elementos";
            this.btnVerElementos.UseVisualStyleBackColor = true;
            this.btnVerElementos.Click += new System.EventHandler(this.btnVerElementos_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Location = new System.Drawing.Point(939, 1);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.tblControles.SetRowSpan(this.btnExportar, 2);
            this.btnExportar.Size = new System.Drawing.Size(92, 64);
            this.btnExportar.TabIndex = 72;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Location = new System.Drawing.Point(1033, 1);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcel.Name = "btnExcel";
            this.tblControles.SetRowSpan(this.btnExcel, 2);
            this.btnExcel.Size = new System.Drawing.Size(92, 64);
            this.btnExcel.TabIndex = 73;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnTodos
            // 
            this.btnTodos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTodos.Location = new System.Drawing.Point(657, 1);
            this.btnTodos.Margin = new System.Windows.Forms.Padding(1);
            this.btnTodos.Name = "btnTodos";
            this.tblControles.SetRowSpan(this.btnTodos, 2);
            this.btnTodos.Size = new System.Drawing.Size(92, 64);
            this.btnTodos.TabIndex = 74;
            this.btnTodos.Text = "Marcar Todos";
            this.btnTodos.UseVisualStyleBackColor = true;
            this.btnTodos.Click += new System.EventHandler(this.btnMarcarTodos_Click);
            // 
            // labMedia
            // 
            this.labMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMedia.AutoSize = true;
            this.labMedia.Location = new System.Drawing.Point(1, 41);
            this.labMedia.Margin = new System.Windows.Forms.Padding(1);
            this.labMedia.Name = "labMedia";
            this.labMedia.Size = new System.Drawing.Size(76, 17);
            this.labMedia.TabIndex = 75;
            this.labMedia.Text = "Média:";
            this.labMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMediana
            // 
            this.labMediana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMediana.AutoSize = true;
            this.labMediana.Location = new System.Drawing.Point(157, 41);
            this.labMediana.Margin = new System.Windows.Forms.Padding(1);
            this.labMediana.Name = "labMediana";
            this.labMediana.Size = new System.Drawing.Size(76, 17);
            this.labMediana.TabIndex = 76;
            this.labMediana.Text = "Mediana:";
            this.labMediana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDesvio
            // 
            this.labDesvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDesvio.AutoSize = true;
            this.labDesvio.Location = new System.Drawing.Point(313, 41);
            this.labDesvio.Margin = new System.Windows.Forms.Padding(1);
            this.labDesvio.Name = "labDesvio";
            this.labDesvio.Size = new System.Drawing.Size(76, 17);
            this.labDesvio.TabIndex = 77;
            this.labDesvio.Text = "Desvio P.:";
            this.labDesvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMedia
            // 
            this.txtMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMedia.Location = new System.Drawing.Point(79, 38);
            this.txtMedia.Margin = new System.Windows.Forms.Padding(1);
            this.txtMedia.Name = "txtMedia";
            this.txtMedia.ReadOnly = true;
            this.txtMedia.Size = new System.Drawing.Size(76, 23);
            this.txtMedia.TabIndex = 78;
            // 
            // txtMediana
            // 
            this.txtMediana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMediana.Location = new System.Drawing.Point(235, 38);
            this.txtMediana.Margin = new System.Windows.Forms.Padding(1);
            this.txtMediana.Name = "txtMediana";
            this.txtMediana.ReadOnly = true;
            this.txtMediana.Size = new System.Drawing.Size(76, 23);
            this.txtMediana.TabIndex = 79;
            // 
            // txtDesvio
            // 
            this.txtDesvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesvio.Location = new System.Drawing.Point(391, 38);
            this.txtDesvio.Margin = new System.Windows.Forms.Padding(1);
            this.txtDesvio.Name = "txtDesvio";
            this.txtDesvio.ReadOnly = true;
            this.txtDesvio.Size = new System.Drawing.Size(76, 23);
            this.txtDesvio.TabIndex = 80;
            // 
            // btnRegistros
            // 
            this.btnRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRegistros.Location = new System.Drawing.Point(751, 1);
            this.btnRegistros.Margin = new System.Windows.Forms.Padding(1);
            this.btnRegistros.Name = "btnRegistros";
            this.tblControles.SetRowSpan(this.btnRegistros, 2);
            this.btnRegistros.Size = new System.Drawing.Size(92, 64);
            this.btnRegistros.TabIndex = 81;
            this.btnRegistros.Text = "Registros";
            this.btnRegistros.UseVisualStyleBackColor = true;
            this.btnRegistros.Click += new System.EventHandler(this.btnRegistros_Click);
            // 
            // btnFaixas
            // 
            this.btnFaixas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFaixas.BackColor = System.Drawing.SystemColors.Control;
            this.btnFaixas.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFaixas.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFaixas.Location = new System.Drawing.Point(317, 5);
            this.btnFaixas.Margin = new System.Windows.Forms.Padding(5);
            this.btnFaixas.Name = "btnFaixas";
            this.btnFaixas.Size = new System.Drawing.Size(68, 23);
            this.btnFaixas.TabIndex = 82;
            this.btnFaixas.Text = "Faixas";
            this.btnFaixas.UseVisualStyleBackColor = false;
            this.btnFaixas.Click += new System.EventHandler(this.btnFaixas_Click);
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 2;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblSuperior.Controls.Add(this.cboChart, 0, 1);
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.cboItem, 1, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 2;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1322, 70);
            this.tblSuperior.TabIndex = 42;
            // 
            // cboChart
            // 
            this.cboChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(1124, 42);
            this.cboChart.Margin = new System.Windows.Forms.Padding(1);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(197, 25);
            this.cboChart.TabIndex = 1;
            this.cboChart.SelectedIndexChanged += new System.EventHandler(this.cboChart_SelectedIndexChanged);
            this.cboChart.Click += new System.EventHandler(this.cboChart_Click);
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.ForeColor = System.Drawing.Color.Navy;
            this.labFuncionalidade.Location = new System.Drawing.Point(5, 27);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.tblSuperior.SetRowSpan(this.labFuncionalidade, 2);
            this.labFuncionalidade.Size = new System.Drawing.Size(1113, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Distribuição";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboItem
            // 
            this.cboItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(1124, 7);
            this.cboItem.Margin = new System.Windows.Forms.Padding(1);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(197, 25);
            this.cboItem.TabIndex = 2;
            this.cboItem.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.cboItem.Click += new System.EventHandler(this.cboItem_Click);
            // 
            // crtMetrica
            // 
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea1.Name = "ChartArea1";
            this.crtMetrica.ChartAreas.Add(chartArea1);
            this.crtMetrica.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 5.274725F;
            legend1.Position.Width = 26.64016F;
            legend1.Position.X = 70.35984F;
            legend1.Position.Y = 3F;
            this.crtMetrica.Legends.Add(legend1);
            this.crtMetrica.Location = new System.Drawing.Point(755, 70);
            this.crtMetrica.Name = "crtMetrica";
            this.crtMetrica.Size = new System.Drawing.Size(567, 488);
            this.crtMetrica.TabIndex = 44;
            this.crtMetrica.TabStop = false;
            this.crtMetrica.Text = "chart1";
            // 
            // fmResumoDistribuicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1322, 624);
            this.Controls.Add(this.crtMetrica);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmResumoDistribuicao";
            this.Text = "fmResumoDistribuicao";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmResumoDistribuicao_FormClosing);
            this.Load += new System.EventHandler(this.fmResumoDistribuicao_Load);
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgMetrica)).EndInit();
            this.tblControles.ResumeLayout(false);
            this.tblControles.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtMetrica)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panCentral;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.TextBox txtMinimo;
        private System.Windows.Forms.TextBox txtMaximo;
        private System.Windows.Forms.TextBox txtFaixas;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.Label labMinimo;
        private System.Windows.Forms.Label lkabMaximo;
        private System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.Button btnVerElementos;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.ComboBox cboChart;
        private System.Windows.Forms.DataGridView dtgMetrica;
        private System.Windows.Forms.DataVisualization.Charting.Chart crtMetrica;
        private System.Windows.Forms.ComboBox cboItem;
        private System.Windows.Forms.Button btnTodos;
        private System.Windows.Forms.Label labMedia;
        private System.Windows.Forms.Label labMediana;
        private System.Windows.Forms.Label labDesvio;
        private System.Windows.Forms.TextBox txtMedia;
        private System.Windows.Forms.TextBox txtMediana;
        private System.Windows.Forms.TextBox txtDesvio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chbSelecionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn operador1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Operador2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor2;
        private System.Windows.Forms.DataGridViewTextBoxColumn numRegistros;
        private System.Windows.Forms.DataGridViewTextBoxColumn numElementos;
        private System.Windows.Forms.DataGridViewTextBoxColumn valTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTotal;
        private System.Windows.Forms.Button btnRegistros;
        private System.Windows.Forms.Button btnFaixas;
    }
}
