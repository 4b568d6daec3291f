/*
 * Draws the rows of the DataGridView passed in Tag as a diagram of named nodes on panCentral.
 * determinaEstrutura walks every row except the last, from the last column back to column 1, and
 * fills temasGraf with node positions and link endpoints. The paint handler rebuilds that list on
 * each call, then draws a dot, a label and a link line for each node through the shared canvas.
 * Key handlers shift the whole drawing and clicking near a node opens fmAcervoDic for it. Load
 * must run before any drawing, because it sets dtg and canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;
using FenraTec;


namespace Fennotra {
	public partial class fmEstruturaTemasGrafica : Modelos.fmModeloAlteracao {
		/// <summary>
		/// One diagram node: its top-left position and the point its link line runs to, which is
		/// the parent node's position or its own position for a root.
		/// </summary>
		public class EstruturaGraficaTemas {
			public string NumRota { get; set; }
			public string Tema { get; set; }
			public int NumOrdem { get; set; }
			public int PosX { get; set; }
			public int PosY { get; set; }
			public int LnkX { get; set; }
			public int LnkY { get; set; }

			public EstruturaGraficaTemas(string numRota,  string tema, int numOrdem, int posX, int posY, int lnkX, int lnkY) {
				NumRota=numRota;
				Tema=tema; NumOrdem=numOrdem;
				PosX=posX; PosY=posY; LnkX=lnkX; LnkY=lnkY;
			}
		}

		DataGridView dtg;
		Graphics canvas;
		int passoHorizontalMin=50;
		int passoVerticalMin=60;
		int passoHorizontal=50;
		int passoVertical=60;
		int passoTexto=12;
		int iniX=70; int iniY=20;
		int retanguloX=16; int retanguloY=16;
		/// <summary>
		/// Average label length plus a third, set in Load; while it stays 0, labels are never
		/// truncated.
		/// </summary>
		int comptoTexto=0;
		int deslocaHorizontal=0, deslocaVertical=0; 
		int delta=20;

		Pen lapis = new Pen(Color.Navy);
		Font fonte = new Font(FontFamily.GenericSansSerif,9,FontStyle.Bold);
		SolidBrush brocha = new SolidBrush(Color.Navy);
		SolidBrush brochaFiltro = new SolidBrush(Color.Red);
		List<EstruturaGraficaTemas> temasGraf = new List<EstruturaGraficaTemas>();

		/// <summary>
		/// The {0} placeholder receives the theme name with single quotes doubled.
		/// </summary>
		String qryTema="select TE.codTema from fennotra.Tema TE where upper(TE.txtNome) = upper('{0}') ";

		public fmEstruturaTemasGrafica() {
			InitializeComponent();
		}

		private void fmEstruturaTemasGrafica_Load(object sender, EventArgs e) {
			String conteudo="";

			labCombo.Text=clDicionario.palModeloFennotra+":";
			btnAlterar.Visible=false; btnIncluir.Visible=false; btnExcluir.Visible=false;
			labDescricao.Text=clDicionario.palTeclasDesloca;

			// Every later method reads the grid through dtg, so Tag must hold a DataGridView
			// before Load runs.
			dtg=(DataGridView)Tag;

			int comprimentoTotal=0;
			int comprimentoQtd=0;
			// Averages the label length over rows whose second-to-last cell is "{top}", skipping
			// column 0; the last two characters of each cell are dropped, as in
			// determinaEstrutura.
			for (int i=0; i<dtg.Rows.Count-1; i++) {	
				if (dtg.Rows[i].Cells[(dtg.Columns.Count-2)].Value.ToString()=="{top}") {
					for (int j=dtg.Columns.Count-3; j>0; j--) {	
						if (dtg.Rows[i].Cells[j].Value==null) conteudo="";
						else conteudo=dtg.Rows[i].Cells[j].Value.ToString();
						if (conteudo!="") {
							conteudo=conteudo.Substring(0,conteudo.Length-2).Trim();
							comprimentoTotal+=conteudo.Length;
							comprimentoQtd++;
						}
					}
				}
			}
			if (comprimentoQtd>0) {
				// For example, an average of 12 gives 12+4=16, so passoHorizontalMin becomes 112.
				comptoTexto=comprimentoTotal/comprimentoQtd;
				comptoTexto+=comptoTexto/3;
				passoHorizontalMin=comptoTexto*7;
			}

			cboPesquisa.Refresh();
			cboPesquisa.Items.Add(clUsoGeral.contexto.AcervoNome);
			cboPesquisa.Text=clUsoGeral.contexto.AcervoNome;
			cboPesquisa.Enabled=false;

			// All drawing goes through this one Graphics, which the Resize handler recreates.
			canvas=panCentral.CreateGraphics();
			this.KeyPreview=true;
			btnImprimir.Enabled=true;
		}

		private void fmEstruturaTemasGrafica_Paint(object sender, PaintEventArgs e) {
			// The layout is recomputed on every paint so spacing follows the current form size.
			determinaEstrutura();

			string tema="";
			canvas.Clear(Control.DefaultBackColor);
			int posX=0; int posY=0;
			bool parteDoFiltro=false;
			for (int i=0; i<temasGraf.Count; i++) {
				// Stored positions are top-left corners; adding the offsets and half the 16-pixel
				// dot gives the dot's centre.
				posX=temasGraf[i].PosX+deslocaHorizontal+retanguloX/2;
				posY=temasGraf[i].PosY+deslocaVertical+retanguloY/2;
				tema=temasGraf[i].Tema;
				parteDoFiltro=false;
				// Case-insensitive substring match against txtPalavra; matching labels are drawn
				// in red.
				if (txtPalavra.Text.Trim()!="" && txtPalavra.Text.Length<=tema.Length && tema.ToUpper().IndexOf(txtPalavra.Text.ToUpper())>-1) parteDoFiltro=true;
				// For example, with comptoTexto 16 a 20-character name becomes its first 15
				// characters plus "...".
				if (comptoTexto>0 && temasGraf[i].NumOrdem!=(dtg.Rows.Count-1) && tema.Length>comptoTexto) tema=tema.Substring(0,comptoTexto-1)+"...";
				canvas.FillEllipse(brocha, posX-retanguloX/2, posY-retanguloY/2, retanguloX, retanguloY);
				if (parteDoFiltro) canvas.DrawString(tema, fonte, brochaFiltro, new Point(posX+retanguloX/2+passoTexto, posY-passoTexto));
				else canvas.DrawString(tema, fonte, brocha, new Point(posX+retanguloX/2+passoTexto, posY-passoTexto));
				// Roots link to their own position, so their line has zero length.
				canvas.DrawLine(lapis, new Point(posX, posY), new Point(temasGraf[i].LnkX+deslocaHorizontal+retanguloX/2, temasGraf[i].LnkY+deslocaVertical+retanguloY/2));
			}
		}

		public void determinaEstrutura() {
			// For example, Width 1252 with 10 rows gives 125, which is above the minimum and is
			// used; the vertical step divides Height by the column count minus one.
			if (Width/dtg.Rows.Count>passoHorizontalMin) passoHorizontal=Width/dtg.Rows.Count; else passoHorizontal=passoHorizontalMin;
			if (Height/(dtg.Columns.Count-1)>passoVerticalMin) passoVertical=Height/(dtg.Columns.Count-1); else passoVertical=passoVerticalMin;
			String conteudo="";
			String tema="";
			String numRota="";
			// Starts one step left and up so the first increments land on iniX and iniY.
			int posX=iniX-passoHorizontal;
			int posY=iniY-passoVertical;
			int posYant=0;
			bool primeiraVezTema=true;

			temasGraf.Clear();
			EstruturaGraficaTemas graf;
			for (int i=0; i<dtg.Rows.Count-1; i++) {	
				numRota=dtg.Rows[i].Cells[0].Value.ToString();
				for (int j=dtg.Columns.Count-1; j>0; j--) {	
					if (dtg.Rows[i].Cells[j].Value==null) conteudo="";
					else conteudo=dtg.Rows[i].Cells[j].Value.ToString();
					// "{top}" starts a new column: the next node lands at iniY and, as a root,
					// links to itself.
					if (conteudo=="{top}") {
						primeiraVezTema=true;
						posY=iniY-passoVertical;
						posX+=passoHorizontal;
						conteudo="";
					}
					// An all-digit cell also starts a new column, but the next node lands one step
					// below iniY.
					if (conteudo.Trim()!="" && conteudo.ToCharArray().All(char.IsDigit)) {
						posY=iniY;
						posX+=passoHorizontal;
						conteudo="";
					}
					if (conteudo!="") {	
						tema=conteudo.Substring(0,conteudo.Length-2).Trim();
						// Nodes are matched by name only, so a theme already placed from an
						// earlier row or column is reused.
						graf = temasGraf.FirstOrDefault(x1 => x1.Tema==tema);
						if (graf==null) {
							posYant=posY;
							// A new node goes one step below the previous one and links to it
							// through posYant.
							posY+=passoVertical;
							if (primeiraVezTema) temasGraf.Add(new EstruturaGraficaTemas(numRota, tema, i, posX, posY, posX, posY));
							else temasGraf.Add(new EstruturaGraficaTemas(numRota, tema, i, posX, posY, posX, posYant));
							primeiraVezTema=false;
						} else {
							// For a known theme, the next cell to the left is consumed here and
							// placed one step below the known node. Together with the loop's own
							// decrement, that cell is not read again.
							j--;
							// Stops when no cell remains or the text is too short to drop two
							// characters.
							if (j<1 || dtg.Rows[i].Cells[j].Value==null || dtg.Rows[i].Cells[j].Value.ToString().Length<2) continue;
							conteudo=dtg.Rows[i].Cells[j].Value.ToString();
							tema=conteudo.Substring(0,conteudo.Length-2).Trim();
							posY=graf.PosY+passoVertical;
							temasGraf.Add(new EstruturaGraficaTemas(numRota, tema, i, posX, posY, graf.PosX, graf.PosY));
							primeiraVezTema=false;
						}
					}
				}
			}
		}

		public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e) {
			base.cboPesquisa_SelectedIndexChanged(sender, e);
			determinaEstrutura();
		}

		/// <summary>
		/// The drawing objects are released only after the base handler has run.
		/// </summary>
		public override void btnRetornar_Click(object sender, EventArgs e) {
			base.btnRetornar_Click(sender, e);
			brocha.Dispose();
			lapis.Dispose();
			fonte.Dispose();
			canvas.Dispose();
		}

		private void fmEstruturaTemasGrafica_Resize(object sender, EventArgs e) {
			base.fmModeloAlteracao_Resize(sender, e);
			// Resize can fire before Load creates canvas.
			if (canvas==null) return;

			canvas.Dispose();
			canvas=panCentral.CreateGraphics();
		}

		public override void btnFiltrar_Click(object sender, EventArgs e) {
			base.btnFiltrar_Click(sender, e);
			clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
			Rectangle r=new Rectangle(panCentral.Location.X, panCentral.Location.Y, panCentral.Width, panCentral.Height);
			// The paint handler ignores these arguments and draws through canvas.
			PaintEventArgs pe=new PaintEventArgs(canvas, r);
			fmEstruturaTemasGrafica_Paint(sender, pe);
			btnImprimir.Enabled=true;
		}

		private void fmEstruturaTemasGrafica_KeyPress(object sender, KeyPressEventArgs e) {
			bool desloca=true;
			clUsoGeral.fnRegistrarDadosAcesso(this, "Arrow Key");
			switch (e.KeyChar) {
				// These characters share their codes with the arrow key values in KeyUp (40, 38,
				// 37, 39); Esc (27) resets both offsets.
				case '('://para cima
					deslocaVertical-=passoVertical;
					break;
				case '&'://para baixo
					deslocaVertical+=passoVertical;
					break;
				case '%'://para esquerda
					// Moving left raises the offset, which shifts the drawing right.
					deslocaHorizontal+=passoHorizontal;
					break;
				case (char)39://para direita
					deslocaHorizontal-=passoHorizontal;
					break;
			  case (char)27://para inicializar os deslocamentos
					deslocaHorizontal=0; deslocaVertical=0;
					break;
				default:
					desloca=false;
					break;
			} 

			if (desloca) {
				Rectangle r=new Rectangle(panCentral.Location.X, panCentral.Location.Y, panCentral.Width, panCentral.Height);
				PaintEventArgs pe=new PaintEventArgs(canvas, r);
				fmEstruturaTemasGrafica_Paint(sender, pe);
			}
		}

		public override void btnImprimir_Click(object sender, EventArgs e) {
			base.btnImprimir_Click(sender, e);
			clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
			MemoryStream imageStampa = new MemoryStream();
			ScreenCapture sc = new ScreenCapture();
			Image imageScr = sc.CaptureScreen();
			Point position = new Point();
			// Crops a full-screen capture to the panel's on-screen area, using the form location
			// plus fixed corrections.
			position.X = Location.X+panCentral.Location.X+8;
			position.Y = Location.Y+panCentral.Location.Y+tblSuperior.Height-65;
			Size area = new Size();
			area.Width = panCentral.Width;
			area.Height = panCentral.Height;
			Rectangle sourceRectangle = new Rectangle(position, area);       
			Bitmap bmpPage = new Bitmap(panCentral.Width, panCentral.Height); 
			using (Graphics grPage = Graphics.FromImage(bmpPage)) 
				grPage.DrawImage(imageScr, new Rectangle(0, 0, panCentral.Width, panCentral.Height), sourceRectangle,  GraphicsUnit.Pixel);
				// The image is saved as GIF into the memory stream that is sent to fnImprimeModelo
				// together with the grid.
				bmpPage.Save(imageStampa, ImageFormat.Gif);      
			clUsoGeral.fnImprimeModelo(labFuncionalidade.Text+"."+clDicionario.palModeloFennotra.ToUpper(), (DataGridView)Tag, imageStampa);
		}

		private void fmEstruturaTemasGrafica_KeyUp(object sender, KeyEventArgs e) {
			bool desloca=true;
			clUsoGeral.fnRegistrarDadosAcesso(this, "Arrow Key");
			switch (e.KeyValue) {
				// Each step moves the drawing by one current spacing unit; Esc clears both
				// offsets.
				case 40://para cima
					deslocaVertical-=passoVertical;
					break;
				case 38://para baixo
					deslocaVertical+=passoVertical;
					break;
				case 37://para esquerda
					deslocaHorizontal+=passoHorizontal;
					break;
				case 39://para direita
					deslocaHorizontal-=passoHorizontal;
					break;
			  case 27://para inicializar os deslocamentos
					deslocaHorizontal=0; deslocaVertical=0;
					break;
				default:
					desloca=false;
					break;
			} 

			if (desloca) {
				Rectangle r=new Rectangle(panCentral.Location.X, panCentral.Location.Y, panCentral.Width, panCentral.Height);
				PaintEventArgs pe=new PaintEventArgs(canvas, r);
				fmEstruturaTemasGrafica_Paint(sender, pe);
			}
		}

		private void panCentral_MouseClick(object sender, MouseEventArgs e) {
			string tema="";
			string id="";
			for (int i=0; i<temasGraf.Count; i++) {
				// The hit box is ±20 pixels around the node's top-left corner, not its dot centre.
				// For example, a node at PosX 70 with no offset accepts clicks with X between 50
				// and 90. Every node that matches opens its own dialog.
				if (e.X<temasGraf[i].PosX+deslocaHorizontal+delta && e.X>temasGraf[i].PosX+deslocaHorizontal-delta &&
					 e.Y<temasGraf[i].PosY+deslocaVertical+delta && e.Y>temasGraf[i].PosY+deslocaVertical-delta) {
					tema=temasGraf[i].Tema;
					id=clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryTema, tema.Replace("'", "''")));
					fmAcervoDic formX=new fmAcervoDic();
					formX.Owner=this;
					formX.Tag=id;
					formX.ShowDialog();
				}
			}
		}

		private void panCentral_Paint(object sender, PaintEventArgs e) {
			// Each panel repaint goes through the filter button, so it also logs an access record
			// before redrawing.
			btnFiltrar_Click(btnFiltrar, e);
		}
	}
}
