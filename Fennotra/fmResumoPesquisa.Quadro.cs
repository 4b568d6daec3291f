/*
 * Builds a cross-tab summary grid for the selected survey and serves the actions that read it.
 * formatarQuadro lays out dtgExtracaoPesquisa with fixed Codigo and Descricao columns, one column
 * per value of the column attribute, a trailing total column, one row per value of the line
 * attribute and a trailing total row. Codes and descriptions come from clUsoGeral database
 * helpers, and the attribute class code (2, 3 or 4) picks how they are fetched. The chart, export,
 * print and element-view handlers rely on that shape: index 2 onward holds values, and the last
 * column and last row hold totals. The titCab helpers build the header lines shared by print,
 * export and chart.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenraTec;
using System.IO;
using System.Text;
using Modelos;

namespace Fennotra
{
	/// <summary>
	/// Descrição resumida de fmResumoPesquisa.
	/// </summary>
	public partial class fmResumoPesquisa : System.Windows.Forms.Form
	{
		

		#region Métodos

		#region Adiciona Registro na Tabela de Totais
		/// <summary>
		/// Returns false if any of the four selection combos is empty or a code lookup returns
		/// null; otherwise rebuilds the grid and returns true. Columns are built before rows
		/// because a DataGridView needs its columns before Rows.Add can place values.
		/// </summary>
		private Boolean formatarQuadro()
		{
			DataTable dadosExtracao=null;
			DataTable attLinha=null;

			// These checks come before any database work, because every later query is formatted
			// from these SelectedValue properties.
			if (cboPesquisa.SelectedValue==null)
			{
				return false;
			}
			if (cboAtributo.SelectedValue==null)
			{
				return false;
			}
			if (cboColunas.SelectedValue==null)
			{
				return false;
			}
			if (cboLinhas.SelectedValue==null)
			{
				return false;
			}

			labTotais.Text="";

			// The grid is cleared first so columns and rows from a previously chosen attribute do
			// not remain beside the new ones.
			if(dtgExtracaoPesquisa.Columns.Count!=0)
			{
				dtgExtracaoPesquisa.Columns.Clear();
			}
			if(dtgExtracaoPesquisa.Rows.Count!=0)
			{
				dtgExtracaoPesquisa.Rows.Clear();
			}

			
			
			// Codigo and Descricao are fixed at indices 0 and 1. CellClick ignores ColumnIndex
			// below 2, and btnGrafico starts its value loop at 2, so these two columns must stay
			// first.
			dtgExtracaoPesquisa.Columns.Add("Codigo","Codigo");
			dtgExtracaoPesquisa.Columns[0].SortMode=DataGridViewColumnSortMode.NotSortable;
			
			dtgExtracaoPesquisa.Columns.Add("Descricao","Descricao");
			dtgExtracaoPesquisa.Columns["Descricao"].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
			dtgExtracaoPesquisa.Columns[1].SortMode=DataGridViewColumnSortMode.NotSortable;
			

			labObserva.Text=truncaDescricaoPesquisa();

			#region identifica o tipo da dimensao de coluna

			// codObjeto is the attribute class code that selects the branch below. Convert.ToInt16
			// turns a null string into 0, which matches no case, so only the fixed and total
			// columns are built.
			string codObjeto=clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo ,cboColunas.SelectedValue.ToString()));					
			string colTipoColuna=clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna,String.Format(cboColunas.SelectedValue.ToString())));
			
			switch(Convert.ToInt16(codObjeto))
			{
				case 3:
					#region dimensões de data
					// Case 3 reads the occurrences stored in the extract under
					// nomeColunaExtratoPesquisa at the current cube level. The code serves as
					// column name, header and tooltip because this branch fetches no separate
					// description.
					dadosExtracao=clUsoGeral.bdInterfaceDataReader(string.Format(qryOcorrenciasDadosAtributoPesquisa,nomeColunaExtratoPesquisa,clUsoGeral.JCubo.indNivel));
					if(dadosExtracao==null) return false;
					foreach (DataRow dr in dadosExtracao.Rows)
					{
						dtgExtracaoPesquisa.Columns.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
						dtgExtracaoPesquisa.Columns[dr["codigo"].ToString()].ToolTipText=dr["codigo"].ToString();
						// ColumnCount-1 addresses the column just added, so each new column gets
						// right-aligned values, auto-width and no sorting.
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].SortMode=DataGridViewColumnSortMode.NotSortable;
					}
					break;
					#endregion dimensões de data
				case 4:
					#region campos virtuais
					// Case 4 lists the attribute's codes with their descriptions. The description
					// goes into the tooltip, which btnGrafico later copies as the label of each
					// detail row.
					dadosExtracao=clUsoGeral.bdInterfaceDataReader(string.Format(qryCodigosAtributoPesquisa,cboColunas.SelectedValue.ToString()));
					if(dadosExtracao==null) return false;
					foreach (DataRow dr in dadosExtracao.Rows)
					{
						dtgExtracaoPesquisa.Columns.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
						dtgExtracaoPesquisa.Columns[dr["codigo"].ToString()].ToolTipText=dr["descricao"].ToString();
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;
						dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].SortMode=DataGridViewColumnSortMode.NotSortable;
					}
					break;
					#endregion campos virtuais
				case 2:
					#region dimensões
					// Case 2 takes codes from the extract and descriptions from the dimension
					// table returned by obterDadosDimensao, matching them on codigo.
					dadosExtracao=clUsoGeral.bdInterfaceDataReader(string.Format(qryOcorrenciasDadosAtributoPesquisa,nomeColunaExtratoPesquisa,clUsoGeral.JCubo.indNivel));
					DataTable tbDimensao=obterDadosDimensao(cboColunas.SelectedValue.ToString());

					foreach (DataRow dr in dadosExtracao.Rows)
					{
						// An empty code still gets its own column, with tooltip "N/A", so extract
						// rows that have no dimension value keep a place in the grid.
						if (dr["codigo"].ToString()=="")
						{
							dtgExtracaoPesquisa.Columns.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
							dtgExtracaoPesquisa.Columns[dr["codigo"].ToString()].ToolTipText="N/A";							
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].SortMode=DataGridViewColumnSortMode.NotSortable;
							
						}
						else
						{
							dtgExtracaoPesquisa.Columns.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
							// The filter is built by wrapping the code in single quotes. Only the
							// first match supplies the description.
							DataRow[] drConfere=tbDimensao.Select("codigo = '" + dr["codigo"].ToString() + "'");
							dtgExtracaoPesquisa.Columns[dr["codigo"].ToString()].ToolTipText=drConfere[0]["descricao"].ToString();
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;
							dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].SortMode=DataGridViewColumnSortMode.NotSortable;
						}						
					}
					break;
					#endregion dimensões
			}
			

			codAtributoColuna=cboLinhas.SelectedValue.ToString();	
			// The total column is added last, so ColumnCount-1 identifies it in CellClick,
			// btnGrafico and the export loop.
			dtgExtracaoPesquisa.Columns.Add("codTotal",clDicionario.palTotal);
			dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;
			dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.ColumnCount-1].SortMode=DataGridViewColumnSortMode.NotSortable;

			#endregion identifica o tipo da dimensao de coluna

			
			
			

			if(dtgExtracaoPesquisa.Columns.Count ==0)
			{
				return false;
			}


			

			#region identifica o tipo da dimensao de linha

			// Headers are set only after the columns exist. The Descricao header takes the caption
			// of the line attribute.
			dtgExtracaoPesquisa.Columns["Codigo"].HeaderText=clDicionario.fnTraduzTexto("Código");
			dtgExtracaoPesquisa.Columns["Descricao"].HeaderText=cboLinhas.Text;
		
			labTotais.Text="";
			dtgExtracaoPesquisa.Columns["Codigo"].HeaderText=clDicionario.fnTraduzTexto("Código");
			dtgExtracaoPesquisa.Columns["Descricao"].HeaderText=cboLinhas.Text;
			// Rows are cleared again before the line attribute fills them.
			if(dtgExtracaoPesquisa.Rows!=null)dtgExtracaoPesquisa.Rows.Clear();
			
			// The class code is looked up again, this time for the line attribute, and drives the
			// same three-way choice for rows.
			codObjeto=clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo ,cboLinhas.SelectedValue.ToString()));					
			colTipoColuna=clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna,String.Format(cboLinhas.SelectedValue.ToString())));
			
			switch(Convert.ToInt16(codObjeto))
			{
				case 3:
					#region dimensões de data
					// Rows.Add with two values writes the code into both Codigo and Descricao, and
					// the next step blanks Descricao, because this branch has no descriptions.
					attLinha=clUsoGeral.bdInterfaceDataReader(string.Format(qryOcorrenciasDadosAtributoPesquisa,nomeLinhaExtratoPesquisa,clUsoGeral.JCubo.indNivel));
					if(attLinha==null) return false;
					foreach (DataRow dr in attLinha.Rows)
					{
						dtgExtracaoPesquisa.Rows.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
						dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count-1].Cells["descricao"].Value="" ;
					}
					break;
					#endregion dimensões de data
				case 4:
					#region campos virtuais
					// Case 4 writes the code into Codigo and the description from the attribute's
					// code list into Descricao.
					attLinha=clUsoGeral.bdInterfaceDataReader(string.Format(qryCodigosAtributoPesquisa,cboLinhas.SelectedValue.ToString()));
					if(attLinha==null) return false;
					foreach (DataRow dr in attLinha.Rows)
					{
						dtgExtracaoPesquisa.Rows.Add(dr["codigo"].ToString(),dr["codigo"].ToString());
						dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count-1].Cells["descricao"].Value=dr["descricao"].ToString() ;
					}
					break;
					#endregion campos virtuais
				case 2:
					#region dimensões
					// Case 2 adds each row with only its code. Descricao becomes "N/A" for an
					// empty code, or the description matched in the dimension table.
					attLinha=clUsoGeral.bdInterfaceDataReader(string.Format(qryOcorrenciasDadosAtributoPesquisa,nomeLinhaExtratoPesquisa,clUsoGeral.JCubo.indNivel));
					DataTable tbDimensao=obterDadosDimensao(cboLinhas.SelectedValue.ToString());				
					
					foreach (DataRow dr in attLinha.Rows)
					{
						if (dr["codigo"].ToString()=="")
						{
							dtgExtracaoPesquisa.Rows.Add(dr["codigo"].ToString());
							dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count-1].Cells["descricao"].Value="N/A";
						}
						else
						{
							dtgExtracaoPesquisa.Rows.Add(dr["codigo"].ToString());
							DataRow[] drConfere=tbDimensao.Select("codigo = '" + dr["codigo"].ToString() + "'");
							dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count-1].Cells["descricao"].Value=drConfere[0]["descricao"].ToString();
						}						
					}
					break;
					#endregion dimensões
			}
			
			codAtributoLinha=cboLinhas.SelectedValue.ToString();					
			// The total row is added last with an empty description, so RowCount-1 identifies it
			// in CellClick and btnGrafico.
			dtgExtracaoPesquisa.Rows.Add(clDicionario.palTotal,"");
			
			#endregion identifica o tipo da dimensao de linha

			
			// The summary label has the form "<lines>   X   <columns> => <label>: <value>". The
			// value is the cross attribute when chbSlice is checked and the total word when it is
			// not. This replaces the survey name set earlier in the method.
			if(chbSlice.Checked)labObserva.Text=cboLinhas.Text+ "   X   " + cboColunas.Text + " => " + clDicionario.palTransversal + ": " + cboAtributo.Text;
			else labObserva.Text=cboLinhas.Text+ "   X   " + cboColunas.Text  + " => " + clDicionario.palAtributo + ": " + clDicionario.palTotal;

			

			// The chart button is enabled only when the grid has both rows and columns.
			btnGrafico.Enabled=((dtgExtracaoPesquisa.Rows.Count>0) && (dtgExtracaoPesquisa.Columns.Count>0));
			setBotoes(false);

			btnGrafico.Enabled=((dtgExtracaoPesquisa.Rows.Count>0) && (dtgExtracaoPesquisa.Columns.Count>0));
			return true;
		}
		

		/*
		 * Metodo para acessar tabela DAD para obter os códigos de atributo
		 * */
		private DataTable obterDadosDimensao(string codAtributo)
		{
			// Resolves a dimension attribute to a table of codigo, chave and descricao. It reads
			// the dimension definition, then the server holding that dimension for the current
			// collection (Acervo), then selects from the physical table there. It shows an error
			// and returns null when no server is configured. Only the first definition row is
			// read.
			string stSql;
			// tbFrom appends the alias "TB<codTabelaBD>" to the physical table path. For example,
			// codTabelaBD 7 yields "<path> TB7 ", and fmtColuna combines that same code with each
			// column name.
			string tbFrom="{0} TB{1} ";
			string tbSelect="select {0} AS codigo,{1} AS chave,{2} AS descricao from {3}  order by 1";
			

			stSql=string.Format(qryObterDefinicaoDimensao,codAtributo);

			DataTable dadosDimensao=clUsoGeral.bdInterfaceDataReader(stSql);
			DataRow dr=dadosDimensao.Rows[0];
			

			// Looks up the server holding the dimension's object within the current Acervo.
			stSql= string.Format(qryObterServidorObjetoAcervo,2 ,dr["codDimensao"].ToString(),clUsoGeral.contexto.Acervo);
			string codServidor=clUsoGeral.bdInterfaceExecuteScalar(stSql);

			// Both a null and an empty scalar count as unconfigured.
			if (codServidor=="" || codServidor==null)
			{				
				clUsoGeral.mensagemFennotra(clUsoGeral.msgDimensãoNãoConfigurada,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return null;
			}
			

			
			string from=clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Coluna,dr["codCodigoTabela"].ToString(),clUsoGeral.ObjetoBD.Tabela,clUsoGeral.RepositorioObjeto.Fisico,codServidor);
			string fromWhere="";
			string tbCodigo=dr["codTabelaBD"].ToString();			
			
			from=string.Format(tbFrom,from,tbCodigo);
			string dim1=string.Format(fmtColuna,tbCodigo,dr["colCodigo"].ToString());
			string dim2=string.Format(fmtColuna,tbCodigo,dr["colDescricao"].ToString());						
			// chave is left empty when the definition has no key column.
			string chave=(dr["colChave"].ToString()=="")?"":string.Format(fmtColuna,tbCodigo,dr["colChave"].ToString());
			
			// "order by 1" sorts the result by the codigo expression.
			stSql=string.Format(tbSelect,dim1,chave,dim2,from);			
			// This query runs through the produto and conexao overload rather than the default
			// interface used by the other lookups.
			DataTable tbResult=clUsoGeral.bdInterfaceDataReader(produto,string.Format(stSql),conexao);
			tbResult.PrimaryKey=new DataColumn[] {tbResult.Columns["colCodigoDimensao"]};						
			return tbResult;
		}


		#endregion Adiciona Registro na Tabela de Totais

		#endregion Métodos

		#region Eventos


		/// <summary>
		/// Enables the chart button for a value cell in the total column or the total row, or for
		/// any value cell when operation index 5 is selected. Header rows and the two fixed columns
		/// return early with the button left disabled. Empty or zero values, including "0,00" with
		/// a comma decimal separator, disable it again.
		/// </summary>
		private void dtgExtracaoPesquisa_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			clUsoGeral.mensagemAguarde();

			btnGrafico.Enabled=false;
			if(e.RowIndex<0)return;
			if(e.ColumnIndex<2)return;
			if(e.ToString()=="" || e.ToString()=="0")return;
			if((e.ColumnIndex==dtgExtracaoPesquisa.Columns.Count-1) || (e.RowIndex==dtgExtracaoPesquisa.RowCount-1))btnGrafico.Enabled=true;
			if(cboOperacao.SelectedIndex==5)
			{
				btnGrafico.Enabled=true;
			}
			if (dtgExtracaoPesquisa.CurrentCell.Value.ToString()=="" || dtgExtracaoPesquisa.CurrentCell.Value.ToString()=="" || dtgExtracaoPesquisa.CurrentCell.Value.ToString()=="0" || dtgExtracaoPesquisa.CurrentCell.Value.ToString()=="0,00") btnGrafico.Enabled=false;
		}

		/// <summary>
		/// Needs at least one row in dtgMultiSelecao and at least one selected cell. It then clears
		/// the work table and rebuilds the extract inside a transaction. Each database step returns
		/// silently if it fails, so the element window opens only after all of them succeed.
		/// </summary>
		private void btnVerElementos_Click(object sender, System.EventArgs e)
		{
			string codLinhas="";
			int qtElementos=0;
			int qtAtributos=0;

			if(dtgMultiSelecao.RowCount==0)
			{
				clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado+"\n"+clDicionario.palSelecaoCelulas,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(dtgExtracaoPesquisa.SelectedCells.Count==0)return;

			clUsoGeral.fnRegistrarDadosAcesso(this,(Button)sender);

			// The clearing step runs before the transaction starts, outside it.
			if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparExtratoCadastroWRK)) return; 

			if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return; 
			if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryCriarExtratoCadastro)) return; 
			if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
			// The header lines and summary label are stored in the shared context so the opened
			// window can show them. The element type travels in Tag.
			clUsoGeral.contexto.Observacao=titCab1()+"\n"+titCab2()+"\n"+titCab3()+"\n"+labObserva.Text;
			fmExibeElementos fm=new fmExibeElementos();
			fm.Tag=cboTipoElemento.SelectedValue.ToString();
			fm.ShowDialog();
		}

		private void btnExcel_Click(object sender, System.EventArgs e)
		{
			// sender stays btnExcel, so btnExportar_Click chooses the tab delimiter and the Excel
			// title and filter.
			btnExportar_Click(sender, e);
		}

		// btnExcel writes the same file with tabs, as .xls for Excel.
		private void btnExportar_Click(object sender, System.EventArgs e)
		{
			string delimitador=sender==btnExcel ? "\t" : ";";
			if(dtgExtracaoPesquisa.Rows.Count==0)
			{
				clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				return;
			}

			clUsoGeral.fnRegistrarDadosAcesso(this,(Button)sender);

			SaveFileDialog sv=new SaveFileDialog();
			sv.Title=sender==btnExcel ? clDicionario.palExportarExcelTitulo : clDicionario.palArquivoTexto;
			sv.Filter=sender==btnExcel ? clDicionario.palExportarExcelFiltro : clDicionario.palArquivoTexto +" | *.csv";
			// Colons and slashes in the survey name become spaces, because Windows does not allow
			// those characters in file names.
			sv.FileName=truncaDescricaoPesquisa().Replace(':',' ').Replace('/',' ');

			if(sv.ShowDialog()==DialogResult.Cancel)return;
			if(clUsoGeral.arquivoEmUso(sv))return;
			
			clUsoGeral.mensagemAguarde();
			// The file is opened in overwrite mode (append is false) with UTF-8 encoding.
			StreamWriter sw = new StreamWriter(sv.FileName, false, Encoding.UTF8);

			int LinhasN;
			int ColunasN;
			ColunasN=0;
			LinhasN=0;
			// Institution, unit, collection and title lines come before the table. The embedded
			// "\n" characters add blank lines.
			sw.WriteLine(clUsoGeral.entidadeUsuaria);
			sw.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
			sw.WriteLine(clDicionario.palAcervo + " - " +clUsoGeral.contexto.AcervoNome);

			sw.WriteLine(titCab1()+"\n"+titCab2()+"\n"+titCab3()+"\n"+titCab5()+"\n");			


			//Cabeçalho tabela
			for(ColunasN=0; ColunasN <dtgExtracaoPesquisa.ColumnCount; ColunasN++)
			{				
				// Every header and cell is followed by the delimiter, so each line ends with one,
				// for example "Código;Região;2020;Total;". Table lines end with "\n" only.
				sw.Write(dtgExtracaoPesquisa.Columns[ColunasN].HeaderText.ToString() + delimitador);
			}
			sw.Write("\n");
			for(LinhasN=0; LinhasN<dtgExtracaoPesquisa.RowCount; LinhasN++)
			{
				for(ColunasN=0; ColunasN  <= dtgExtracaoPesquisa.ColumnCount -1; ColunasN++)
				{
					DataGridViewCell cel=dtgExtracaoPesquisa[ColunasN,LinhasN];
					// Every cell, including the total row and total column, is written as its
					// trimmed Value text.
					sw.Write(cel.Value.ToString().Trim() + delimitador);
				}
				sw.Write("\n");
			}
			sw.Write("\n");

			// The footer records the user, product, workstation and extraction end time.
			sw.WriteLine(clUsoGeral.codUsrLogin + " - "+ clUsoGeral.usrNome );
			sw.WriteLine(clUsoGeral.nomeProdutoFennotra+" - "+clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
			sw.WriteLine(clDicionario.palFimExtracao + ": " + txtDataExtracao.Text);

			sw.Flush();
			sw.Close();
			clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void btnImprimir_Click(object sender, System.EventArgs e)
		{
			string colunas=" :: ";
			string titulo ="";
			
			if(dtgExtracaoPesquisa.Rows.Count==0)
			{
				clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Hand);				
				return;
			}

			clUsoGeral.fnRegistrarDadosAcesso(this,(Button)sender);

			
			clUsoGeral.mensagemAguarde();
			if(dtgExtracaoPesquisa.Rows.Count==0) return;

			// The printed report takes the function label as its title line and the survey,
			// attribute and summary lines as its subtitle, along with the grid.
			clUsoGeral.fnImprimeModelo(labFuncionalidade.Text,titCab2(),"\n"+titCab3()+"\n"+ titCab5()  ,dtgExtracaoPesquisa,titulo);
		}

		private void dtgExtracaoPesquisa_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			clUsoGeral.fnRegistrarDadosAcesso(this);
		}

		/// <summary>
		/// Asks for confirmation only when the grid has rows. Yes clears the work extract at the
		/// current cube level, and No cancels the close. If the cleanup fails, the handler returns
		/// without setting Cancel, so the form still closes.
		/// </summary>
		private void fmResumoPesquisa_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			clUsoGeral.mensagemAguarde();
			clUsoGeral.fnRegistrarDadosAcesso(this,btnRetornar);

			if(dtgExtracaoPesquisa.Rows.Count>0)
			{
				if(clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida,"FENNOTRA",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes)
				{
					if(!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryLimparExtratoPesquisaWRK,clUsoGeral.JCubo.indNivel ,""))) return;				
						
				}
				else
				{
					e.Cancel=true;
				}
			}
		}

		#endregion Eventos

		

		/// <summary>
		/// Builds an off-screen DataGridView and passes it to fmGraficoPesquisa through Tag. Each
		/// selected total cell becomes a group numbered by codSelecao. Its first row has indTipo
		/// "0" and carries the total, and the following detail rows have indTipo "1". Empty detail
		/// values become "0". A selected cell outside the total row and total column aborts with an
		/// error.
		/// </summary>
		private void btnGrafico_Click(object sender, System.EventArgs e)
		{
			string valor="";
			int indice=0;
            clUsoGeral.mensagemAguarde();
			clUsoGeral.fnRegistrarDadosAcesso(this,btnGrafico);
			
			DataGridView graficoPesquisa=new DataGridView();
			graficoPesquisa.AllowUserToAddRows=false;			
			graficoPesquisa.Columns.Add("txtCodigo",clDicionario.fnTraduzTexto("Código"));
			graficoPesquisa.Columns.Add("txtDescricaoCod",clDicionario.fnTraduzTexto("Descrição"));
			// The value column is labelled "Elementos" when the first operation is selected and
			// "Valor" for any other.
			if(cboOperacao.SelectedIndex==0) graficoPesquisa.Columns.Add("numElementos",clDicionario.fnTraduzTexto("Elementos"));
			else graficoPesquisa.Columns.Add("numElementos",clDicionario.fnTraduzTexto(clDicionario.fnTraduzTexto("Valor")));			
			graficoPesquisa.Columns.Add("codSelecao","codSelecao");
			graficoPesquisa.Columns.Add("indTipo","indTipo");
			graficoPesquisa.Columns["codSelecao"].Visible=false;
			graficoPesquisa.Columns["indTipo"].Visible=false;

			foreach(DataGridViewCell cel in dtgExtracaoPesquisa.SelectedCells)
			{
				if(cel.RowIndex<dtgExtracaoPesquisa.Rows.Count-1 && cel.ColumnIndex<dtgExtracaoPesquisa.ColumnCount-1) 
				{
					clUsoGeral.mensagemFennotra(clUsoGeral.msgConfiguracaoInvalida ,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}

				if(cel.ColumnIndex==dtgExtracaoPesquisa.ColumnCount-1)
				{
					// For a total-column cell in row "SP" with three value columns, the group
					// holds "SP", "<Total>: <description>" and the row total, followed by three
					// detail rows labelled with column headers and tooltips.
					indice++;
					graficoPesquisa.Rows.Add(
						dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[0].Value.ToString() ,
						clDicionario.palTotal + ": " +dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[1].Value.ToString(),
						dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[cel.ColumnIndex].Value.ToString(),
						indice.ToString(),
						"0"
						);
				
					for (int j=2;j<dtgExtracaoPesquisa.ColumnCount-1;j++)
					{
						if(dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[j].Value.ToString()=="")valor="0";
						else valor=dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[j].Value.ToString();

						graficoPesquisa.Rows.Add(
							dtgExtracaoPesquisa.Columns[j].HeaderText,
							dtgExtracaoPesquisa.Columns[j].ToolTipText,
							valor,
							indice.ToString(),
							"1"
							);
					}
				}

				// A cell in the total row adds a group for its column: the column total, then
				// every row except the total row. The grand-total cell meets both conditions and
				// produces two groups.
				if(cel.RowIndex==dtgExtracaoPesquisa.RowCount-1)
				{
					indice++;
					graficoPesquisa.Rows.Add(
						dtgExtracaoPesquisa.Columns[cel.ColumnIndex].HeaderText,
						clDicionario.palTotal +": "+ dtgExtracaoPesquisa.Columns[cel.ColumnIndex].ToolTipText ,
						dtgExtracaoPesquisa.Rows[cel.RowIndex].Cells[cel.ColumnIndex].Value.ToString(),
						indice.ToString(),
						"0"
						);
				
					for (int j=0;j<dtgExtracaoPesquisa.RowCount-1;j++)
					{
						if(dtgExtracaoPesquisa.Rows[j].Cells[cel.ColumnIndex].Value.ToString()=="")
							valor="0";
						else 
							valor=dtgExtracaoPesquisa.Rows[j].Cells[cel.ColumnIndex].Value.ToString();
						
						graficoPesquisa.Rows.Add(
							dtgExtracaoPesquisa.Rows[j].Cells[0].Value.ToString(),
							dtgExtracaoPesquisa.Rows[j].Cells[1].Value.ToString(),
							valor,
							indice.ToString(),
							"1"
							);
					}
				}
			}
			clUsoGeral.contexto.Observacao=titCab1()+"\n"+titCab2()+"\n"+titCab3()+"\n"+labObserva.Text;
			fmGraficoPesquisa fm=new fmGraficoPesquisa();
			fm.Tag=graficoPesquisa;
			fm.ShowDialog();
		}


		/// <summary>
		/// Ignored until the form is initialised. Any change disables Extrair. For a type-3
		/// attribute it shows the date-type combo and resets it to the first item, then restarts
		/// the extraction. The early returns skip that restart, which leaves Extrair disabled.
		/// </summary>
		private void cboColunas_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			clUsoGeral.mensagemAguarde();
			if(!iniciado)return;
			btnExtrair.Enabled=false;
			if (cboAtributo.Text=="-")return;
			if (cboColunas.SelectedValue==null)return;

			string codObjeto=clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna,string.Format(cboColunas.SelectedValue.ToString())));		
			
			if(codObjeto==null)return;
			if(Convert.ToInt32(codObjeto)==3)
			{
				cboTipoDataColuna.Visible=true;
				cboTipoDataColuna.SelectedIndex=0;
			}
			else
			{
				cboTipoDataColuna.Visible=false;
			}			
			reiniciarExtracao();
		}

		/// <summary>
		/// Applies the same rules as cboColunas_SelectedIndexChanged, but for the line attribute
		/// and its date-type combo.
		/// </summary>
		private void cboLinhas_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			clUsoGeral.mensagemAguarde();
			if(!iniciado)return;
			btnExtrair.Enabled=false;
			if (cboAtributo.Text=="-")return;
			if (cboLinhas.SelectedValue==null)return;
			string codObjeto=clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna,string.Format(cboLinhas.SelectedValue.ToString())));		
			
			if(codObjeto==null)return;
			if(Convert.ToInt32(codObjeto)==3)
			{
				cboTipoDataLinha.Visible=true;
				cboTipoDataLinha.SelectedIndex=0;
			}
			else
			{
				cboTipoDataLinha.Visible=false;
			}
			reiniciarExtracao();
		}
		

		/// <summary>
		/// true locks the element type, survey and attribute combos, and false unlocks them.
		/// </summary>
		private void bloquearAlteracoes(Boolean acao)
		{			
			cboTipoElemento.Enabled=!acao;
			cboPesquisa.Enabled=!acao;
			cboAtributo.Enabled=!acao;
		}
		
		/// <summary>
		/// Names longer than 50 characters keep their first 50 and gain "...". A 60-character name
		/// becomes 53 characters.
		/// </summary>
		private string truncaDescricaoPesquisa()
		{
			if(cboPesquisa.Text.Length > 50) return cboPesquisa.Text.Substring(0,50)+"...";
			else return cboPesquisa.Text;
		}

		private string titCab1()
		{
			return labFuncionalidade.Text;
		}
		private string titCab2()
		{
			return labPesquisa.Text + " " + truncaDescricaoPesquisa() + " - " + labQtdElementos.Text + " " + cboTipoElemento.Text;
		}
		/// <summary>
		/// When chbPercent is checked, its caption is inserted in parentheses before the operation
		/// name.
		/// </summary>
		private string titCab3()
		{
			if(chbPercent.Checked) return labAtributo.Text + " " + clUsoGeral.contexto.AtributoNome + " - ("+ chbPercent.Text + ") "+cboOperacao.Text + " " + labTotais.Text;
			else return labAtributo.Text + " " + clUsoGeral.contexto.AtributoNome + " - " + cboOperacao.Text + " " + labTotais.Text;
		}

		/// <summary>
		/// titCab4 and titCab5 return the same text.
		/// </summary>
		private string titCab4()
		{
			return clDicionario.palResumo + ": " + labObserva.Text;
		}
		private string titCab5()
		{
			return clDicionario.palResumo+": " + labObserva.Text; ;
		}

		private string totCab()
		{
			return titCab1() + " \n" + 
				titCab2() + " \n" + 
				titCab3() + " \n" + 
				titCab4() + " \n" ;
		}

		

	}
}
