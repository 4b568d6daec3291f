namespace Fennotra
{
    partial class fmApresenta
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
            this.tspBaixo = new System.Windows.Forms.ToolStripPanel();
            this.tspCima = new System.Windows.Forms.ToolStripPanel();
            this.tspDireita = new System.Windows.Forms.ToolStripPanel();
            this.tspEsquerda = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.panInferior = new System.Windows.Forms.Panel();
            this.tlpIngressar = new System.Windows.Forms.TableLayoutPanel();
            this.labLogin = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.labSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.btnAceitar = new System.Windows.Forms.Button();
            this.labMSG = new System.Windows.Forms.Label();
            this.txtMSG = new System.Windows.Forms.TextBox();
            this.panInferior.SuspendLayout();
            this.tlpIngressar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspBaixo
            // 
            this.tspBaixo.Location = new System.Drawing.Point(0, 0);
            this.tspBaixo.Name = "tspBaixo";
            this.tspBaixo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspBaixo.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspBaixo.Size = new System.Drawing.Size(0, 0);
            // 
            // tspCima
            // 
            this.tspCima.Location = new System.Drawing.Point(0, 0);
            this.tspCima.Name = "tspCima";
            this.tspCima.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspCima.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspCima.Size = new System.Drawing.Size(0, 0);
            // 
            // tspDireita
            // 
            this.tspDireita.Location = new System.Drawing.Point(0, 0);
            this.tspDireita.Name = "tspDireita";
            this.tspDireita.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspDireita.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspDireita.Size = new System.Drawing.Size(0, 0);
            // 
            // tspEsquerda
            // 
            this.tspEsquerda.Location = new System.Drawing.Point(0, 0);
            this.tspEsquerda.Name = "tspEsquerda";
            this.tspEsquerda.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspEsquerda.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspEsquerda.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.AutoScroll = true;
            this.ContentPanel.Size = new System.Drawing.Size(1254, 633);
            // 
            // panInferior
            // 
            this.panInferior.Controls.Add(this.tlpIngressar);
            this.panInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panInferior.Location = new System.Drawing.Point(0, 527);
            this.panInferior.Margin = new System.Windows.Forms.Padding(4);
            this.panInferior.Name = "panInferior";
            this.panInferior.Size = new System.Drawing.Size(1070, 52);
            this.panInferior.TabIndex = 0;
            // 
            // tlpIngressar
            // 
            this.tlpIngressar.ColumnCount = 7;
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.38318F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.476635F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.45794F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.663551F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.598131F));
            this.tlpIngressar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.24299F));
            this.tlpIngressar.Controls.Add(this.labLogin, 2, 0);
            this.tlpIngressar.Controls.Add(this.txtLogin, 3, 0);
            this.tlpIngressar.Controls.Add(this.labSenha, 4, 0);
            this.tlpIngressar.Controls.Add(this.txtSenha, 5, 0);
            this.tlpIngressar.Controls.Add(this.btnAceitar, 6, 0);
            this.tlpIngressar.Controls.Add(this.labMSG, 0, 0);
            this.tlpIngressar.Controls.Add(this.txtMSG, 1, 0);
            this.tlpIngressar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpIngressar.Location = new System.Drawing.Point(0, 8);
            this.tlpIngressar.Margin = new System.Windows.Forms.Padding(4);
            this.tlpIngressar.Name = "tlpIngressar";
            this.tlpIngressar.RowCount = 1;
            this.tlpIngressar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIngressar.Size = new System.Drawing.Size(1070, 44);
            this.tlpIngressar.TabIndex = 1;
            // 
            // labLogin
            // 
            this.labLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLogin.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labLogin.Location = new System.Drawing.Point(549, 5);
            this.labLogin.Margin = new System.Windows.Forms.Padding(5);
            this.labLogin.Name = "labLogin";
            this.labLogin.Size = new System.Drawing.Size(69, 34);
            this.labLogin.TabIndex = 2;
            this.labLogin.Text = "Login:";
            this.labLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLogin
            // 
            this.txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogin.Location = new System.Drawing.Point(628, 10);
            this.txtLogin.Margin = new System.Windows.Forms.Padding(5);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(132, 23);
            this.txtLogin.TabIndex = 3;
            // 
            // labSenha
            // 
            this.labSenha.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSenha.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSenha.Location = new System.Drawing.Point(769, 0);
            this.labSenha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSenha.Name = "labSenha";
            this.labSenha.Size = new System.Drawing.Size(73, 44);
            this.labSenha.TabIndex = 2;
            this.labSenha.Text = "Senha:";
            this.labSenha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSenha
            // 
            this.txtSenha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSenha.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSenha.Location = new System.Drawing.Point(851, 10);
            this.txtSenha.Margin = new System.Windows.Forms.Padding(5);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(81, 23);
            this.txtSenha.TabIndex = 5;
            // 
            // btnAceitar
            // 
            this.btnAceitar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAceitar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceitar.Location = new System.Drawing.Point(942, 5);
            this.btnAceitar.Margin = new System.Windows.Forms.Padding(5);
            this.btnAceitar.Name = "btnAceitar";
            this.btnAceitar.Size = new System.Drawing.Size(123, 34);
            this.btnAceitar.TabIndex = 6;
            this.btnAceitar.Text = "Aceitar";
            this.btnAceitar.Click += new System.EventHandler(this.btnAceitar_Click);
            // 
            // labMSG
            // 
            this.labMSG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMSG.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMSG.Location = new System.Drawing.Point(5, 5);
            this.labMSG.Margin = new System.Windows.Forms.Padding(5);
            this.labMSG.Name = "labMSG";
            this.labMSG.Size = new System.Drawing.Size(32, 34);
            this.labMSG.TabIndex = 0;
            this.labMSG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMSG
            // 
            this.txtMSG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMSG.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMSG.Location = new System.Drawing.Point(47, 10);
            this.txtMSG.Margin = new System.Windows.Forms.Padding(5);
            this.txtMSG.Name = "txtMSG";
            this.txtMSG.ReadOnly = true;
            this.txtMSG.Size = new System.Drawing.Size(492, 23);
            this.txtMSG.TabIndex = 1;
            this.txtMSG.TabStop = false;
            this.txtMSG.Text = "Informe os seus dados de acesso para trabalhar com o Fennotra";
            this.txtMSG.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fmApresenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = global::Fennotra.Properties.Resources.fennotra_DB_Explorer;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1070, 579);
            this.Controls.Add(this.panInferior);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmApresenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmApresenta_FormClosing);
            this.Load += new System.EventHandler(this.fmApresenta_Load);
            this.panInferior.ResumeLayout(false);
            this.tlpIngressar.ResumeLayout(false);
            this.tlpIngressar.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripPanel tspBaixo;
        private System.Windows.Forms.ToolStripPanel tspCima;
        private System.Windows.Forms.ToolStripPanel tspDireita;
        private System.Windows.Forms.ToolStripPanel tspEsquerda;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.TableLayoutPanel tlpIngressar;
        private System.Windows.Forms.Label labLogin;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label labSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Button btnAceitar;
        private System.Windows.Forms.Label labMSG;
        private System.Windows.Forms.TextBox txtMSG;
        private System.Windows.Forms.Panel panInferior;
    }
}
