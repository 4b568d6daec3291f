namespace Fennotra
{
    partial class fmSobreFennotra
    {
        /// <summary>
        ///  Required designer variable.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmSobreFennotra));
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.picFennotra = new System.Windows.Forms.PictureBox();
            this.labFennotra = new System.Windows.Forms.Label();
            this.labDireitos = new System.Windows.Forms.Label();
            this.labServicos = new System.Windows.Forms.Label();
            this.labSite = new System.Windows.Forms.Label();
            this.labTelefone = new System.Windows.Forms.Label();
            this.labEmail = new System.Windows.Forms.Label();
            this.labFantasia = new System.Windows.Forms.Label();
            this.tblCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFennotra)).BeginInit();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tblCentral.ColumnCount = 8;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.61303F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.61302F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.01007F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.0302F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.956376F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.38428F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.61302F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.61302F));
            this.tblCentral.Controls.Add(this.btnOk, 7, 9);
            this.tblCentral.Controls.Add(this.picFennotra, 2, 1);
            this.tblCentral.Controls.Add(this.labFennotra, 1, 5);
            this.tblCentral.Controls.Add(this.labDireitos, 3, 8);
            this.tblCentral.Controls.Add(this.labServicos, 2, 7);
            this.tblCentral.Controls.Add(this.labSite, 3, 9);
            this.tblCentral.Controls.Add(this.labTelefone, 2, 9);
            this.tblCentral.Controls.Add(this.labEmail, 4, 9);
            this.tblCentral.Controls.Add(this.labFantasia, 2, 6);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblCentral.Location = new System.Drawing.Point(0, 0);
            this.tblCentral.Margin = new System.Windows.Forms.Padding(4);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 10;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.Size = new System.Drawing.Size(1192, 422);
            this.tblCentral.TabIndex = 0;
            this.tblCentral.Paint += new System.Windows.Forms.PaintEventHandler(this.tblCentral_Paint);
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.Location = new System.Drawing.Point(1042, 382);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(146, 36);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picFennotra
            // 
            this.tblCentral.SetColumnSpan(this.picFennotra, 4);
            this.picFennotra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFennotra.Image = ((System.Drawing.Image)(resources.GetObject("picFennotra.Image")));
            this.picFennotra.Location = new System.Drawing.Point(304, 46);
            this.picFennotra.Margin = new System.Windows.Forms.Padding(4);
            this.picFennotra.Name = "picFennotra";
            this.tblCentral.SetRowSpan(this.picFennotra, 3);
            this.picFennotra.Size = new System.Drawing.Size(580, 118);
            this.picFennotra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFennotra.TabIndex = 1;
            this.picFennotra.TabStop = false;
            // 
            // labFennotra
            // 
            this.labFennotra.AutoSize = true;
            this.tblCentral.SetColumnSpan(this.labFennotra, 6);
            this.labFennotra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFennotra.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFennotra.Location = new System.Drawing.Point(154, 210);
            this.labFennotra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFennotra.Name = "labFennotra";
            this.labFennotra.Size = new System.Drawing.Size(880, 42);
            this.labFennotra.TabIndex = 2;
            this.labFennotra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labDireitos
            // 
            this.labDireitos.AutoSize = true;
            this.tblCentral.SetColumnSpan(this.labDireitos, 2);
            this.labDireitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labDireitos.Location = new System.Drawing.Point(470, 336);
            this.labDireitos.Name = "labDireitos";
            this.labDireitos.Size = new System.Drawing.Size(268, 42);
            this.labDireitos.TabIndex = 3;
            this.labDireitos.Text = "Todos os direitos reservados";
            this.labDireitos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labServicos
            // 
            this.labServicos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labServicos.AutoSize = true;
            this.tblCentral.SetColumnSpan(this.labServicos, 4);
            this.labServicos.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labServicos.Location = new System.Drawing.Point(303, 306);
            this.labServicos.Name = "labServicos";
            this.labServicos.Size = new System.Drawing.Size(582, 18);
            this.labServicos.TabIndex = 4;
            this.labServicos.Text = "Consultoria em Sistemas de Informação e Exploração de Dados";
            this.labServicos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSite
            // 
            this.labSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSite.AutoSize = true;
            this.labSite.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSite.Location = new System.Drawing.Point(470, 390);
            this.labSite.Name = "labSite";
            this.labSite.Size = new System.Drawing.Size(197, 20);
            this.labSite.TabIndex = 7;
            this.labSite.Text = "https://www.empresa.example";
            this.labSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTelefone
            // 
            this.labTelefone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTelefone.AutoSize = true;
            this.labTelefone.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTelefone.Location = new System.Drawing.Point(303, 390);
            this.labTelefone.Name = "labTelefone";
            this.labTelefone.Size = new System.Drawing.Size(161, 20);
            this.labTelefone.TabIndex = 5;
            this.labTelefone.Text = "+55 00 90000-0000";
            this.labTelefone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labEmail
            // 
            this.labEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labEmail.AutoSize = true;
            this.labEmail.CausesValidation = false;
            this.tblCentral.SetColumnSpan(this.labEmail, 2);
            this.labEmail.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labEmail.Location = new System.Drawing.Point(673, 390);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new System.Drawing.Size(212, 20);
            this.labEmail.TabIndex = 6;
            this.labEmail.Text = "contato@empresa.example ";
            this.labEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFantasia
            // 
            this.labFantasia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFantasia.AutoSize = true;
            this.tblCentral.SetColumnSpan(this.labFantasia, 4);
            this.labFantasia.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFantasia.Location = new System.Drawing.Point(303, 264);
            this.labFantasia.Name = "labFantasia";
            this.labFantasia.Size = new System.Drawing.Size(582, 18);
            this.labFantasia.TabIndex = 8;
            this.labFantasia.Text = "Nome Comercial";
            this.labFantasia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fmSobreFennotra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 422);
            this.Controls.Add(this.tblCentral);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmSobreFennotra";
            this.Text = "fmSobreFennotra";
            this.Load += new System.EventHandler(this.fmSobreFennotra_Load);
            this.Resize += new System.EventHandler(this.fmSobreFennotra_Resize);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFennotra)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox picFennotra;
        private System.Windows.Forms.Label labFennotra;
        private System.Windows.Forms.Label labDireitos;
        private System.Windows.Forms.Label labServicos;
        private System.Windows.Forms.Label labSite;
        private System.Windows.Forms.Label labTelefone;
        private System.Windows.Forms.Label labEmail;
        private System.Windows.Forms.Label labFantasia;
    }
}
