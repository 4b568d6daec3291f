/*
 * Shows a read-only list of database operation log rows and can export it to a text file. Load
 * reads the DataTable passed in through Tag and turns each row into two lines, which are kept in
 * the shared list linha. The text box and the export both read from that list, so export relies on
 * Load having run first. The export writes a header, the lines and a closing marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Modelos;
using FenraTec;

namespace Fennotra
{
	public class fmRegistroAcessoSql : Modelos.fmModeloAlteracaoDetalhe
	{
		private System.Windows.Forms.TextBox txtSql;

		//Declaração de variáveis locais.
		//--------------------------------
		List<string> linha = new List<string>();

		private System.ComponentModel.IContainer components = null;

		public fmRegistroAcessoSql()
		{
			// Essa chamada pelo designer requerido.
			InitializeComponent();
		}

		public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
		{
			// The operation code is zero-padded to 15 digits, so 42 becomes "000000000000042 -
			// date - description - connection".
			string linhaSQL1 = "{0:000000000000000} - {1} - {2} - {3} ";
			string linhaSQL2 = "   => {0}";

			base.fmModeloAlteracaoDetalhe_Load(sender, e);

			this.btnSalvar.Visible = false;

			this.btnFuncao2.Text = clDicionario.palExportar;
			this.btnFuncao2.Visible = true;

			// The caller must put a DataTable in Tag before the form loads, or this cast fails.
			DataTable tbl = (DataTable)Tag;

			long lng = 0;
			string str = "";
			
			foreach (DataRow rpt in tbl.Rows)
			{
				// The code is converted through its string form, so a non-numeric value throws
				// here.
				lng = Convert.ToInt64(rpt["codOperacaoBD"].ToString());
				str = clUsoGeral.fnRecuperaOperacoesBDFormulario(lng);
				linha.Add(string.Format(linhaSQL1, lng
					, rpt["txtData"].ToString()
					, rpt["txtDescricao"].ToString()
					, rpt["txtConexao"].ToString()
					));
				linha.Add(string.Format(linhaSQL2, str));
			}
			this.txtSql.Lines = linha.ToArray();

			// Export is only offered when at least one row produced lines.
			this.btnFuncao2.Enabled = linha.Count > 0;

			labFuncionalidade.Text = "ID: " + labFuncionalidade.Tag.ToString();
		}

		public override void btnFuncao2_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlgSave = new SaveFileDialog();
			{
				dlgSave.Title = clDicionario.palArquivoTexto;
				dlgSave.Filter = clDicionario.palArquivoTexto + " | *.csv";
				dlgSave.FileName = clUsoGeral.menuFennotra
					+ " - " + clUsoGeral.itemMenuFennotra
					+ " - ID - "
					+ labFuncionalidade.Tag.ToString()
				    ;
			}
			if (dlgSave.ShowDialog() == DialogResult.Cancel)
				return;

			// Stops without writing when clUsoGeral.arquivoEmUso returns true for the chosen file.
			if (clUsoGeral.arquivoEmUso(dlgSave))
				return;

			clUsoGeral.mensagemAguarde();

			// The false argument overwrites any existing file instead of appending to it.
			System.IO.StreamWriter tg = new System.IO.StreamWriter(dlgSave.FileName, false, System.Text.Encoding.UTF8);

			int j = 0;

			//Gerar o arquivo correspondente.
			//--------------------------------

			tg.WriteLine(clUsoGeral.entidadeUsuaria);
			tg.WriteLine(clDicionario.palAcervo + ": " + clUsoGeral.contexto.AcervoNome);
			tg.WriteLine(clUsoGeral.usrNome);
			tg.WriteLine(clUsoGeral.usrPerfil);
			tg.WriteLine("ID - " + labFuncionalidade.Tag.ToString());
			tg.Write("\n");
			j = 0;
			for (j = 0; j < this.linha.Count; j++)
			{
				tg.WriteLine(this.linha[j]);
			}
			tg.WriteLine();
			tg.WriteLine(clDicionario.palFimExtracao);

			// The file is flushed and closed before the success message is shown.
			tg.Flush();
			tg.Close();

			clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override void btnRetornar_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Overrides the base closing handler without calling it.
		/// </summary>
		public override void fmModeloAlteracaoDetalhe_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Every command key goes to clUsoGeral.abortarFennotra before normal key handling.
			clUsoGeral.abortarFennotra(keyData);

			return base.ProcessCmdKey(ref msg, keyData);
		}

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
			this.txtSql = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtSql
			// 
			this.txtSql.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSql.Location = new System.Drawing.Point(0, 54);
			this.txtSql.Multiline = true;
			this.txtSql.Name = "txtSql";
			this.txtSql.ReadOnly = true;
			this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSql.Size = new System.Drawing.Size(956, 368);
			this.txtSql.TabIndex = 51;
			this.txtSql.WordWrap = false;
			// 
			// fmRegistroAcessoSql
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(956, 485);
			this.Controls.Add(this.txtSql);
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "fmRegistroAcessoSql";
			this.Text = "fmRegistroAcessoSql";
			this.Controls.SetChildIndex(this.txtSql, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
