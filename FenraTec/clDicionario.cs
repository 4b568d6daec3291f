/*
 * Translates the Windows Forms interface into Portuguese, Spanish or English, using the language
 * code held in clUsoGeral.codIdioma. fnTraduzir walks one form's controls, going into panels,
 * table layouts, grids and two menu levels, and sends each caption to fnTraduzTexto. fnTraduzTexto
 * splits off a trailing ':' or '*' marker and finds the remaining word by binary search in textos.
 * textos is a key list copied from the Portuguese column of verbetes, and the carregar flag that
 * both methods share makes that copy happen on the first fnTraduzir call only. fnVerbete reads
 * verbetes directly with a case-insensitive scan. The properties in the Traduções region return
 * fixed phrases from their own switch on the same code and fall back to
 * clUsoGeral.msgNaoImplementada.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenraTec
{
    /// <summary>
    /// Static glossary that translates form captions, grid headers and menu items, plus fixed
    /// interface texts chosen by clUsoGeral.codIdioma. Codes "1", "2" and "3" select Portuguese,
    /// Spanish and English, which are columns 0, 1 and 2 of verbetes.
    /// </summary>
    public static class clDicionario
    {
        /// <summary>
        /// True until the search list textos has been built from verbetes. Only fnTraduzir checks
        /// it, so at least one fnTraduzir call has to come before fnTraduzTexto is used on its own.
        /// </summary>
        static bool carregar = true;
        /// <summary>
        /// Portuguese keys copied from column 0 of verbetes, in the same row order. A key's index
        /// here is the row index into verbetes.
        /// </summary>
        static List<string> textos = new List<String>();

        /// <summary>
        /// One row per term: Portuguese, Spanish, English. Rows must stay sorted by the Portuguese
        /// column in the order the default string comparer uses, because textos is searched with
        /// List.BinarySearch. A row out of order can make lookups of its neighbours fail. A row
        /// with an empty column translates to just the suffix, with no text in front of it.
        /// </summary>
        static string[,] verbetes = new string[,] {
            {"-","-","-" }, {"% E","% E","% E" }, {"% R","% R","% R" }, {"AAAA","AAAA","YYYY" }, {"AAAA/MM","AAAA/MM","YYYY/MM" },
            {"AAAA/MM/DD","AAAA/MM/DD","YYYY/MM/DD" }, {"Aceita Radical","Aceptar Radical","Accept Radical" }, {"Aceitos","Aceptado","Accepted" },
            {"Acervo","Colección","Collection" },{"Acesso","Acceso","Access" }, { "Acesso Total","Acceso Total","Full Access" }, {"Alias","Alias","Alias" },
            { "Alias da Descrição","Alias de la Descripción","Desciption Alias" }, { "Alias do Código","Alias del Código","Code Alias" }, {"Alteração de Senha","Cambio de contraseña","Password change" },
            { "ALTERAR SENHA DE ACESSO","CAMBIO DE CONTRASEÑA DE ACCESO","PASSWORD ACCESS CHANGE" },{ "Ambiente","Ambiente","Environment" }, {"Análise da Pesquisa","Análisis de la Investigación","Research Analysis" },
            { "Análise de Informação","Análisis de información","Information Analysis" }, {"Análise do J-Cubo","Análisis del J-Cubo","J-Cube Analysis" }, {"Apresentação","Apresentación","Overview" },
            { "Assumir Direitos do Acervo","Asumir derechos de la Colectión","Assume Collection Rights" },{ "Atributo","Atributo","Attribute" } ,
            { "Atributos","Atributos","Attributes" }, {"Auditoria","Auditoria","Audit" },
            { "Autenticação","Autenticación","Authentication" },{ "Autorização de Acervos","Autorización de Colección","Collection Authorization" },
            { "Banco de Dados","Base de Datos","Data Base" },{ "Base","Base","Base" }, {"BD","BD","DB" },
            { "Cadastro Base","Registro Base","Base Register" },{ "Cadastro de Perfis","Registro de Perfil","Profile Registration" } ,
            { "Cadastro de Unidades","Registro de Unidades","Unity Registration" },{ "Cadastro de Usuários","Registro de Usuarios","User Registration" },
            { "Caractere","Caractere","Character" }, {"Cardinalidade","Cardinalidad","Cardinality" }, {"Cardinalidade por Elemento","","" }, {"Chave da Tabela","Clave de Tabla","Table Key" },
            { "Cidade","Cidade","City" },{ "Classe","Classe","Class" }, {"CLO","CLO","CLO" }, {"Clonar Pesquisa","Clonar Investigación","Research Clone" },
            { "Código","Código","Code" }, {"Código Recebido","Codigo Recibido","Received Code" }, {"Coluna","Columna","Column" }, {"Coluna da Descrição","Columna de la Descripción","Description Column" },
            { "Coluna da Sigla","Columna de las Iniciales","Initialism Column" }, {"Coluna da Sigla por Extenso","Columna de las Iniciales Extendidas","Extended Initialism Column" },
            { "Coluna do Código","Columna del Código","Code Column" }, {"Colunas","Columnas","Columns" }, {"COM","COM","COM" }, {"Configuração","Configuración","Configuration" },
            { "Configuração do FENNOTRA","Configuracón del FENNOTRA","FENNOTRA Configuration" }, {"Consulta","Consulta","Consult" }, {"Consultoria em Sistemas de Informação e Exploração de Dados","Consultoria en Sistemas de Información e Explotación de Datos","Data Exploration and Information System Consulting" },
            { "Contrate a Versão Full. Sem limites e nome da sua Empresa identificando interfaces e relatórios.","Contrate la Version Full: Sin limites y nombre de su Empresa identificando interfaces y reportes. ","Contract Full Version: No limits and your's Company Name identifying interfaces and reports. " },
            { "Criar Pesquisa","Crear Investigación","Create Research" }, {"Dados do Download","Datos del Download","Downloaded Data" }, {"Data","Data","Date" }, {"Data Evento","Data Evento","Event Date" }, {"Date","Date","Date" },
            { "De Acesso","De Acceso","Access" },{ "De Uso","De Uso","Use" }, {"Definição de Acervo","Definición de colección","Definition of Collection" },
            { "Definição de Modelo","Definición del Modelo","Template Definition" },{ "DER","DER","DER" }, {"Derivação","Derivación","Derivation" },
            { "Derivação de Elemento","Derivación de Elementos","Element Derivation" }, {"Descrição","Descripción","Description" }, {"Desvio P.","Desviación","Desviation" },
            { "Detalhado","Detallado","Detailed" },{ "Dicionário do Acervo","Diccionario de Colección","Collection Dictionary" },{ "Dimensão","Dimensión","Dimension" },
            { "Distribuição","Distribución","Distribution" },{ "Eixo X","Eje X","X Axis" },{ "Eixo Y","Eje Y","Y Axis" }, {"Elemento","Elemento","Element" }, {"Elemento De","Elemento De","Element From" },
            { "Elemento Para","Elemento Para","Element To" },{ "Elementos","Elementos","Elements" }, {"Elementos De","Elementos De","Elements From" },
            { "Elementos Para","Elementos Para","Elements To" },{ "Em","En","In" }, {"EMail","EMail","EMail" }, {"EMail do Usuário","Correo electrónico del Usuario","User's email" },
            { "EMail do usuário usado como confirmação e para Login na versão DEMO.","Correo electrónico del usuario utilizado para la confirmación e inicio de sesión en la versión DEMO","User's email used for confirmation and Login in DEMO version." },
            { "Envio de nova Senha","Envio de nueva Contraseña","New Password Sent" },{ "Espanhol","Español","Spanish" }, {"Evento","Evento","Event" },
            { "Exportação","Exportación","Export" }, {"Extração","Extracción","Extraction" }, {"Extração da Pesquisa","Extracción de la Investigación","Research Extraction" },
            { "Extração de Informação","Extracción de Información","Information Extraction" }, {"Extraído em","Extraído en","Extracted on" }, {"Faixa","Franja","Range" },
            { "Faixas","Franjas","Ranges" }, {"Fechar Todos Formulários","Cerrar Todos Los Formularios","Close All Forms" }, {"FENNOTRA","FENNOTRA","FENNOTRA" }, {"FENNOTRA","FENNOTRA","FENNOTRA" }, {"Filtro","Filtro","Filter" },
            { "Fim","Fin","End" },{ "Fixo","Fijo","Fixed" }, {"Formulário","Formulário","Form" }, 
            { "GRÁFICO DOS ELEMENTOS DA PESQUISA","GRÁFICOS DE LOS ELEMENTOS DE INVESTIGACIÓN","RESEARCH ELEMENTS GRAPHIC" }, {"GRÁFICO DOS ELEMENTOS DA PESQUISA EM ELABORAÇÃO","GRÁFICOS DE LOS ELEMENTOS DE INVESTIGACIÓN EN ELABORACIÓN ","RESEARCH ELEMENTS GRAPHIC IN ELABORATIÓN" },
            { "Hiper Tema","","Hyper Theme" }, {"Histórico de Pesquisas","Histórial de Investigaciones","Research History" },
            { "ID","ID","ID" }, {"Idioma","Idioma","Language" }, {"IMP","IMP","IMP" }, {"Importação","Importar","Import" },
            { "Importar Pesquisa","Importar Investigatión","Import Research" }, {"Incluído em","Incluído en","Included on" },
            { "INFORME OS DADOS CADASTRAIS DA EMPRESA","INFORME LOS DATOS DE REGISTRO DE LA EMPRESA","PLEASE, INFORM THE COMPANY'S REGISTRATION DATA" },{ "Inglês","Inglês","English" },{ "Início","Início","Start" } ,
            { "Interseção","Intersección","Intersect" }, {"J-Cubo","J-Cubo","J-Cube" }, {"J-Cubo por","J-Cubo por","J-Cube by" },
            { "Lidos","Lidos","Read" }, {"Linhas","Líneas","Lines" }, {"Listar","Listar","List" }, {"Local","Local","Local" }, {"Login Acesso","Login Acceso","Acess Login" },
            { "Login Usuário","Login Usuario","User Login" }, {"MAN","MAN","MAN" }, {"Manual","Manual","Manual" }, {"Manual de Configuração","Manual de Configuración","Configuration Manual" },
            { "Manual de Instalação","Manual de Instalación","Instalation Manual" }, {"Manual do Usuário","Manual del Usuario","User Manual" }, {"Mapa de Temas","Mapa de Temas","Map of Themes" },
            { "Máximo","Máximo","Maximum" }, {"Máximo Elementos Pesquisáveis","Máximo de Elementos de Búsqueda","Maximum Searchable Elements" }, {"Média","Promédio","Average" }, 
            { "Mediana","Mediana","Median" }, {"Mesma Unidade e Acervo","Misma Unidad y Colección","Same Unit and Collection" }, {"Mesmo Acervo","Misma Colección","Same Collection" },
            { "Métrica","Métrica","Metrics" }, {"Minha Empresa","Mi Empresa","My Company" }, {"Mínimo","Mínimo","Minimum" }, {"Modelo","Modelo","Model" }, {"MySQL","MySQL","MySQL" },
            { "N","N","N" }, { "N/A","N/A","N/A" }, { "Na Faixa","En la Franja","In Range" }, { "Não","No","No" }, { "Não Vigente","No Vigente","Not Valid" },
            { "Navegação","Navegación","Navigation" }, {"Neste Acervo Usar o Servidor","En esta Colectión usar el Servidor","In these Collection use Server" },
            { "Nível","Nível","Level" }, {"NÍVEL DE AUTORIZAÇÃO DE ACESSO PARA OS MENUS E SEUS ITENS","NIVEL DE AUTORIZACIÓN DE ACCESO PARA MENÚS Y SUS ITENS","ACCESS AUTHORIZATION LEVEL FOR MENUS AND ITS ITEMS" }, {"Nome","Nombre","Name" },
            { "Nome Comercial","Nombre Comercial","Commercial Name" }, {"Nome da Empresa","Nombre de la Empresa","Company's Name" }, {"Nome do Ambiente FENNOTRA","Nombre del Ambiente FENNOTRA","FENNOTRA Environment Name" },
            { "Nome do Usuário","Nombre del Usuário","User's Name" }, {"Nome Modelo","Nombre Modelo","Template Name" }, {"Nome Pesquisa","Nombre Investigación","Research Name" },
            { "Nova","Nova","New" }, {"Nova Pesquisa","Nueva Investigacion","New Research" }, {"Nova Senha","Nueva Contraseña","New Password" }, {"Numérico","Numérico","Numeric" }, {"Número","Número","Number" },
            { "Número Máximo de Erros","Número Máximo de Errores","Maximum Number of Errors" }, {"Objeto","Objeto","Object" }, {"Observação","Nota","Note" }, {"Observações","Notas","Notes" },
            { "OP","OP","OP" }, {"Operação","Operación","Operation" }, {"Oracle","Oracle","Oracle" }, {"Ordem","Orden","Order" },
            { "País","País","Country" }, {"Parâmetro","Parámetro","Parameter" }, {"PARÂMETROS DE CONFIGURAÇÃO","PARÁMETROS DE CONFIGURACIÓN","CONFIGURATION PARAMETERS" },
            { "Parâmetros de Pesquisa","Parámetros de Investigacion","Research Parameters" }, {"Pasta Pública","Pasta Publica","Public Folder" }, {"Pasta UpLoad","Pasta UpLoad","UpLoad Folder" },
            { "Perfil","Perfil","Profile" }, {"Pertencem","Pertenecer a","Belong" }, {"Pesquisa","Investigación","Research" }, {"Pesquisa Atual","Investigación Actual","Current Research" }, 
            { "Pesquisa Base","Investigacion Base","Base Research" }, {"PgSql","PgSql","PgSql" }, {"Pivot","Pivot","Pivot" }, {"Pivotado","Pivotado","Pivoted" }, 
            { "Português","Portugués","Portuguese" }, {"PostgreSQL","PostgreSQL","PostgreSQL" }, {"Produto BD","Producto BD","DB Product" }, 
            { "Produto de Banco de Dados","Producto de Banco de Dados","Data Base Product" }, {"Quadro por","Cuadro por ","Summary by" }, {"Recursos Definidos no Tema","Recursos Definidos por Tema","Theme-Defined Resources" },
            { "Referência","Referencia","Reference" }, {"Refinada","Refinado","Refined" }, {"Registros","Registros","Records" }, 
            { "Reiniciar o FENNOTRA para assumir os valores alterados","Reinicie FENNOTRA para asumir los valores modificados","Restart FENNOTRA to use changed values" }, {"Rejeitados","Rechazados","Rejected" },
            { "Relatórios","Informes","Reporting" }, {"REP","REP","REP" }, {"Reprocessamento","Reprocesamiento","Reprocessing" }, {"Rota","Ruta","Route" }, {"Sair","Salir","Exit" }, {"Schema","Schema","Schema" },
            { "Schema BD","Schema BD","DB Schema" }, {"SEL","SEL","SEL" }, {"Seleção","Selección","Selection" }, {"Seleção de Informação","Selección de Información","Information Selection" },
            { "Selecione","Selecione","Select" }, {"Sem Acesso","Sin acceso","No Access" }, {"Senha Alterada","Contraseña Cambiada","Password Changed" }, {"Senha Atual","Contraseña Actual","Actual Password" }, 
            { "Senha com um mínimo de 4 dígitos numéricos.","Contraseña con un mínimo de 4 dígitos numéricos.","Password with a minimum of 4 numeric digits." }, {"Senha enviada para seu email","Contraseña enviada a su email","Password sent to you email" },
            { "Separador","Separador","Separator" }, {"Servidor","Servidor","Server" }, {"Servidor Acervo","Servidor Colectión","Collection Server" },
            { "Servidor BD","Servidor BD","DB Server" }, {"Servidor de Passagem","Servidor de Paso","Pass-Through Server" }, {"Servidor em Uso","Servidor en Uso","In Use Server" }, 
            { "Servidor Origem","Servidor Origen","Original Server" }, {"Sigla","Iniciales","Initialism" }, {"Sigla Elemento","Iniciales Elemento","Element Initialism" }, 
            { "Sigla por Extenso","Iniciales por Extenso","Initialism in Full" }, {"Sim","Si","Yes" }, {"Situação","Situación","Status" }, {"Sobre","Sobre","About" }, 
            { "Somente Usuário","Solo usuario","User only" }, {"SQLServer","SQLServer","SQLServer" }, {"Status","Status","Status" }, {"String Conexão","String Conexión","Connection String" }, 
            { "String Conexão MS SQLServer","String Conexión SQLServer","Connection String SQLServer" }, {"String Conexão MySql","String Conexión MySql","Connection String MySql" }, 
            { "String Conexão Oracle","String Conexión Oracle","Connection String Oracle" }, {"Sua nova senha é {0} favor altera-la no primeiro acesso.","Su nueva contraseña es {0} favor cambiar-la en el primer acceso.","Your new password is {0} please change it in your first access." }, 
            { "Subtração","Sustracción","Subtraction" }, {"Super User","Super User","Super User" }, {"Suporte FENNOTRA","Suporte FENNOTRA","FENNOTRA Suport" }, {"Tabela","Tabla","Table" }, 
            { "Tabela BD","Tabla BD","DB Table" }, {"Tabela da Sigla","Tabla de las Iniciales","Initialism Table" }, {"Tabela da Sigla por Extenso","Tabla de las Iniciales Extendidas","Extended Initialism Table" },
            { "Tamanho","Tamaño","Size" }, {"Tamanho em Caracteres","Tamaño en Caracteres","Size in Characters" }, {"Telefones","Teléfonos","Phones" }, { "Tema","Tema","Theme" }, 
            { "Tema / Hiper Tema","Tema / Hiper Tema","Theme / Hyper Theme" }, {"Térreo","Piso","Floor" }, { "Tipo","Tipo","Type" }, {"Tipo Coluna","Tipo Columna","Column Type" }, 
            { "Tipo Elemento","Tipo Elemento","Element Type" }, {"Tipo FENNOTRA","Tipo FENNOTRA","FENNOTRA Type" }, {"Tipo SQL","Tipo SQL","SQL Type" }, {"Todos os direitos reservados","Todos los derechos reservados","All rights reserved" },
            { "Todos Recursos Relacionados ao Cadastro Base","Todos los Recursos Relacionados con el Registro Base","All Resources Related to the Base Register" }, {"Todos Recursos Relacionados aos Temas","Todos los Recursos Relacionados a los Temas","All Resources Related to Themes" },
            { "Total","Total","Total" }, {"Um","Uno","One" }, {"União","Union","Union" }, {"Unidade","Unidad","Unity" }, {"Usuário","Usuário","User" }, {"Valor","Valor","Value" }, 
            { "Variável","Variable","Variable" }, {"Varrer Tabela","Varrido de Tabla","Scan Table" }, {"Verificação","Verificación","Verification" }, {"Vigente","Vigente","Valid" },
            { "Visibilidade","Visibildade","Visibility" }       
        };

        /// <summary>
        /// Fills textos with column 0 of every row, so that BinarySearch indices match verbetes
        /// rows. It appends without clearing, so it must run only once; the carregar flag set below
        /// ensures that.
        /// </summary>
        private static void criarListaPesquisaBinária()
        {
            // A two-dimensional array's Length counts every cell, so three columns per row gives
            // the row count. For example, 150 rows are 450 cells, and 450 / 3 = 150.
            int qtd = verbetes.Length / 3;
            // Walking the rows from 0 upward keeps list position and row number equal: after the
            // loop, textos[5] holds the text of verbetes[5, 0]. Only column 0 is copied here. The
            // Spanish and English columns are read straight from verbetes when a lookup succeeds.
            for (int i = 0; i < qtd; i++)
            {
                // Every cell is a string literal, so ToString returns the same text. A null placed
                // in column 0 would throw NullReferenceException at this point, during the first
                // fnTraduzir call.
                textos.Add(verbetes[i, 0].ToString());
            }
            // The flag is cleared only after all rows are in the list. Later fnTraduzir calls then
            // skip the build and reuse the same textos.
            carregar = false;

        }


        /// <summary>
        /// Translates one form in place by replacing each control's text with its glossary entry.
        /// Controls are recognised by their exact type name, so subclasses of Label, Panel and the
        /// other types are not matched and stay untouched. Text that is not found gets the "???"
        /// prefix, so a second call on the same form adds another prefix and does not restore
        /// anything.
        /// </summary>
        public static void fnTraduzir(Form frm)
        {
            // codIdioma "1".."3" becomes column index 0..2. Any other code gives an index outside
            // verbetes and throws on the first lookup that finds a match.
            int indIdioma = Convert.ToInt32(clUsoGeral.codIdioma) - 1;
            // The search list must exist before any lookup, or every BinarySearch on an empty list
            // comes back negative.
            if (carregar) criarListaPesquisaBinária();
            // Only the form's direct children are visited. A nested container is entered only when
            // it is a Panel or TableLayoutPanel at this level. Controls inside a GroupBox,
            // TabControl or SplitContainer match no branch below and keep their text, as do
            // buttons and text boxes.
            for (int i = 0; i < frm.Controls.Count; i++)
            {
                // Plain text controls are looked up directly. Buttons, text boxes and other
                // controls keep their text.
                if (frm.Controls[i].GetType().Name == "Label" || frm.Controls[i].GetType().Name == "CheckBox" || frm.Controls[i].GetType().Name == "RadioButton")
                {
                    // The control's text is replaced by the looked-up value, with its marker kept.
                    // For example, with codIdioma "2" the index is 1, so a label reading "Nome:"
                    // becomes "Nombre:". A label reading "Xyz" becomes "???Xyz".
                    frm.Controls[i].Text = fnTraduzTexto(indIdioma, frm.Controls[i].Text);
                }
                else if (frm.Controls[i].GetType().Name == "Panel")
                {
                    // Inside a Panel, only grids and table layouts are handled. A Label, CheckBox
                    // or RadioButton placed directly in the Panel is not translated, and a Panel
                    // nested in this Panel is not entered.
                    for (int j = 0; j < frm.Controls[i].Controls.Count; j++)
                    {
                        if (frm.Controls[i].Controls[j].GetType().Name == "DataGridView")
                        {
                            // Only the grid's visible column headers change. Cell values and row
                            // headers are left as they are.
                            processaDataGridView(indIdioma, (DataGridView)frm.Controls[i].Controls[j]);
                        }
                        else if (frm.Controls[i].Controls[j].GetType().Name == "TableLayoutPanel")
                            processaTableLayout(indIdioma, (TableLayoutPanel)frm.Controls[i].Controls[j]);
                    }
                }
                else if (frm.Controls[i].GetType().Name == "DataGridView")
                {
                    // A grid placed directly on the form gets the same header translation as a
                    // grid inside a Panel.
                    processaDataGridView(indIdioma, (DataGridView)frm.Controls[i]);
                }
                else if (frm.Controls[i].GetType().Name == "TableLayoutPanel")
                {
                    // processaTableLayout calls itself for layouts nested inside this one, so
                    // labels at any depth of TableLayoutPanel nesting are reached.
                    processaTableLayout(indIdioma, (TableLayoutPanel)frm.Controls[i]);
                }
                else if (frm.Controls[i].GetType().Name == "MenuStrip")
                {
                    // Only two menu levels are translated: the top items and their direct
                    // drop-down items. Deeper submenus keep their text.
                    MenuStrip menu = (MenuStrip)frm.Controls[i];
                    // Top-level items are walked by index. Each item's own text is translated
                    // before its drop-down list is read.
                    for (int j = 0; j < menu.Items.Count; j++)
                    {
                        // In English, a top item "Sair" becomes "Exit" and "Relatórios" becomes
                        // "Reporting". A caption with a mnemonic '&' is looked up with the '&'
                        // still in it. No key in verbetes contains one, so such a caption gets the
                        // "???" prefix.
                        menu.Items[j].Text = fnTraduzTexto(indIdioma, menu.Items[j].Text);
                        // Every top-level item is cast to ToolStripMenuItem. A separator, combo
                        // box or other ToolStripItem at the top level of the menu throws
                        // InvalidCastException here.
                        ToolStripMenuItem it = (ToolStripMenuItem)menu.Items[j];
                        // DropDownItems covers the first sub-level only. An item there whose text
                        // is blank comes back as "" from fnTraduzTexto, so it stays blank.
                        for (int k = 0; k < it.DropDownItems.Count; k++)
                        {
                            // Each child is looked up on its own. A child is still translated when
                            // its parent's text was not found.
                            it.DropDownItems[k].Text = fnTraduzTexto(indIdioma, it.DropDownItems[k].Text);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Translates one text into the current language. It relies on textos already having been
        /// built by fnTraduzir; before that every text comes back with the "???" prefix.
        /// </summary>
        public static string fnTraduzTexto(string texto)
        {
            // This is the same conversion as in fnTraduzir: "1" gives 0 and "3" gives 2. A
            // non-numeric code makes Convert.ToInt32 throw FormatException. A null code converts
            // to 0, which gives index -1, and that throws only once a word is actually found.
            int indIdioma = Convert.ToInt32(clUsoGeral.codIdioma) - 1;
            // carregar is not checked on this path, so the lookup runs against whatever textos
            // holds when the call is made.
            return fnTraduzTexto(indIdioma, texto);

        }
        /// <summary>
        /// Splits off a trailing marker, looks up the remaining word in the glossary, and puts the
        /// marker back on the result. For example, "Nome*:" in English becomes "Name*:", and
        /// "Código:" becomes "Code:". A word that is not found comes back as "???" + word + suffix,
        /// so "Xyz:" becomes "???Xyz:".
        /// </summary>
        public static string fnTraduzTexto(int indIdioma, string texto)
        {
            // A null texto throws NullReferenceException at the first Trim call below, before any
            // lookup is tried.
            string txtNTraduzido = "???";
            string palavra = "";
            string sufixo = "";
            // After the IndexOf calls below, pos is the index where the suffix begins, or -1 when
            // none of the three markers occurs.
            int pos = 0;
            int indice = 0;
            // Blank text, "*" and "%" are returned as they are. Blank text comes back as "", which
            // drops any spaces. Text is trimmed only for these checks; the word that is looked up
            // keeps its spaces, so " Nome" is not found.
            if (texto.Trim() == "") return "";
            else if (texto.Trim() == "*") return "*";
            else if (texto.Trim() == "%") return "%";
            else
            {
                // The first "*:" is tried before a plain ':' or '*', so that "Nome*:" splits at
                // the '*' and the whole "*:" is kept as the suffix. With ':' checked first, the
                // '*' would stay in the word and the lookup would fail.
                pos = texto.IndexOf("*:");
                // This is reached only when "*:" is absent. For "Código:" the colon is at index 6,
                // so the word is "Código" and the suffix is ":". For "Tipo: SQL" it is at index 4,
                // giving "Tipo" and ": SQL".
                if (pos < 0) pos = texto.IndexOf(':');
                // The asterisk is checked last, so a lone '*' is used only when there is no colon
                // at all. "Nome*" gives "Nome" plus "*". "Nome:*" splits at the colon and keeps
                // ":*" as the suffix.
                if (pos < 0) pos = texto.IndexOf('*');
                // A marker at index 0 leaves no word in front of it. ":abc" gives an empty word
                // and the suffix ":abc".
                if (pos >= 0)
                {
                    // Everything before the marker becomes the word, trailing spaces included.
                    // "Nome :" therefore looks up "Nome " with its space and does not hit the
                    // "Nome" row.
                    palavra = texto.Substring(0, pos);
                    // The suffix starts at the marker and includes everything after it. For "Data:
                    // início" the word is "Data" and the suffix is ": início", which is not
                    // translated.
                    sufixo = texto.Substring(pos);
                }
                else
                {
                    // With no marker, the whole text is the key. "Sair" in Spanish gives "Salir"
                    // with nothing appended.
                    palavra = texto;
                    sufixo = "";
                }
                // Exact, case-sensitive binary search. It only works because textos follows the
                // sorted order of verbetes. "Código" is found, but "código" and "CÓDIGO" are not.
                // The duplicated "FENNOTRA" row is harmless because both rows hold the same texts.
                indice = textos.BinarySearch(palavra);
                // A non-negative index is an exact hit and selects the row. A negative result is
                // the complement of an insertion point and is used only to choose the "???"
                // branch. For example, "Nome*:" in English finds the "Nome" row, reads column 2,
                // "Name", and appends "*:".
                if (indice >= 0)
                    return verbetes[indice, indIdioma] + sufixo;
                else
                    return txtNTraduzido + palavra + sufixo;
            }
        }

        /// <summary>
        /// Traduz os nomes das colunas de um dataGridView
        /// </summary>
        public static void processaDataGridView(int indIdioma, DataGridView dtg)
        {
            // Every column in Columns is visited by position. Only the Visible test decides
            // whether its header changes.
            for (int j = 0; j < dtg.Columns.Count; j++)
            {
                // A column hidden at the time of this call keeps the header text it had, even if
                // it is shown afterwards.
                if (dtg.Columns[j].Visible)
                {
                    // Headers follow the same marker rules as labels. "Código" becomes "Code" in
                    // English, and a header missing from the glossary gets the "???" prefix.
                    dtg.Columns[j].HeaderText = fnTraduzTexto(indIdioma, dtg.Columns[j].HeaderText);
                }
            }
        }

        /// <summary>
        /// Traduz os labels contidos em um panel
        /// </summary>
        public static void processaTableLayout(int indIdioma, TableLayoutPanel tbl)
        {
            // Only the layout's direct children are examined. The method calls itself once for
            // each nested TableLayoutPanel, so the depth of recursion equals the nesting depth. A
            // Panel inside the layout is not entered.
            for (int j = 0; j < tbl.Controls.Count; j++)
            {
                // Buttons and text boxes are not in this list, so a button inside a layout keeps
                // its caption.
                if (tbl.Controls[j].GetType().Name == "Label" || tbl.Controls[j].GetType().Name == "CheckBox" || tbl.Controls[j].GetType().Name == "RadioButton")
                {
                    // For example, in English a label "Senha Atual:" becomes "Actual Password:",
                    // taken from the "Senha Atual" row with the colon put back.
                    tbl.Controls[j].Text = fnTraduzTexto(indIdioma, tbl.Controls[j].Text);
                }
                else if (tbl.Controls[j].GetType().Name == "DataGridView")
                    processaDataGridView(indIdioma, (DataGridView)tbl.Controls[j]);
                else if (tbl.Controls[j].GetType().Name == "TableLayoutPanel")
                    processaTableLayout(indIdioma, (TableLayoutPanel)tbl.Controls[j]);

            }
        }

        /// <summary>
        /// Linear search that compares text with the Portuguese column of verbetes, ignoring case.
        /// On a match it returns the column of codIdioma, less one as in the other methods. When
        /// nothing matches, the input is returned unchanged, with no "???" prefix.
        /// </summary>
        public static string fnVerbete(string texto)
        {
            // A null or non-numeric code behaves as in fnTraduzTexto. The index is used only when
            // a row matches.
            int indiceIdioma = Convert.ToInt32(clUsoGeral.codIdioma) - 1;
            // GetLength(0) is the row count, the same value criarListaPesquisaBinária gets from
            // Length / 3. This scan does not read textos, so it works before any fnTraduzir call
            // and does not depend on the rows being sorted. A null texto throws
            // NullReferenceException at texto.ToUpper on the first row.
            for (int i = 0; i < verbetes.GetLength(0); i++)
                if (verbetes[i, 0].ToUpper() == texto.ToUpper()) return verbetes[i, indiceIdioma];
            // The first matching row wins, so of the two "FENNOTRA" rows the earlier one is
            // returned. Both sides are upper-cased, so "código" matches "Código". A texto with a
            // marker, such as "Código:", matches no row and comes back as given.
            return texto;
        }

        #region Traduções
        /// <summary>
        /// The title is upper-case in all three languages and contains no markers or placeholders.
        /// </summary>
        public static string palAtributosModeloExtracao
        {
            get
            {
                // Switching on a string compares it exactly. "01" or "1 " matches no case and
                // falls to default, and a null code also lands in default.
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "ATRIBUTOS DO MODELO DE EXTRAÇÃO";
                    case "2": return "ATRIBUTOS DEL MODELO DE EXTRACCIÓN";
                    case "3": return "EXTRACCION ATTRIBUTES TEMPLATE";
                    // Any code other than "1", "2" or "3" returns clUsoGeral.msgNaoImplementada.
                    // The index-based lookups above throw for such codes instead; every property
                    // in this region returns the same value for them.
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// This phrase is not a key of verbetes, so fnVerbete("Atributos da Tabela") returns its
        /// input unchanged instead of these texts.
        /// </summary>
        public static string palAtributosTabela
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Atributos da Tabela";
                    case "2": return "Atributos de la Tabla";
                    case "3": return "Table Attributes";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// This phrase is also absent from verbetes; only the single word "Atributos" has a
        /// glossary row.
        /// </summary>
        public static string palAtributosTema
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Atributos do Tema";
                    case "2": return "Atributos del Tema";
                    case "3": return "Theme Attributes";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns Abaixo, Abajo or Down. palAcima below gives the opposite direction in the same
        /// three languages.
        /// </summary>
        public static string palAbaixo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Abaixo";
                    case "2": return "Abajo";
                    case "3": return "Down";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The English text is "Enter", while the Portuguese and Spanish texts are forms of accept.
        /// </summary>
        public static string palAceitar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Aceitar";
                    case "2": return "Aceptar";
                    case "3": return "Enter";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Acervo", so this property and
        /// fnVerbete("Acervo") agree.
        /// </summary>
        public static string palAcervo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Acervo";
                    case "2": return "Colección";
                    case "3": return "Collection";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The message has no closing punctuation in any of the three languages.
        /// </summary>
        public static string palAcervoNaõAutorizado
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Acervo não Autorizado";
                    case "2": return "Colección sin Permiso";
                    case "3": return "Not Authorized Collection";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns Acima, Arriba or Up, mirroring palAbaixo.
        /// </summary>
        public static string palAcima
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Acima";
                    case "2": return "Arriba";
                    case "3": return "Up";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Alterar"; only English differs, with "Update".
        /// </summary>
        public static string palAlterar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Alterar";
                    case "2": return "Alterar";
                    case "3": return "Update";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and English return a noun. Spanish returns "Analizar".
        /// </summary>
        public static string palAnalise
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Análise";
                    case "2": return "Analizar";
                    case "3": return "Analysis";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palArquivoTexto
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Arquivo Texto";
                    case "2": return "Archivo Texto";
                    case "3": return "Text File";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Atributo".
        /// </summary>
        public static string palAtributo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Atributo";
                    case "2": return "Atributo";
                    case "3": return "Attribute";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The Spanish text here is "Banco de Datos". The verbetes row "Banco de Dados" holds "Base
        /// de Datos", so this property and a glossary lookup of the same Portuguese text show
        /// different Spanish words.
        /// </summary>
        public static string palBancoDados
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Banco de Dados";
                    case "2": return "Banco de Datos";
                    case "3": return "Data Base";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palBarra
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Barra";
                    case "2": return "Barra";
                    case "3": return "Bar";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Check". An unknown code still yields msgNaoImplementada rather
        /// than the word.
        /// </summary>
        public static string palCheck
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Check";
                    case "2": return "Check";
                    case "3": return "Check";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Ends with ": " so that a caller can append the research name directly.
        /// </summary>
        public static string palClonarPesquisa
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // For example, in English palClonarPesquisa + "Vendas" reads "Cloned Research:
                    // Vendas".
                    case "1": return "Pesquisa Clonada: ";
                    case "2": return "Investigación Clonada: ";
                    case "3": return "Cloned Research: ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish end with a space and "!", while English ends with "!" directly
        /// after the word.
        /// </summary>
        public static string palCodEleDuplo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Código do Elemento em Duplicidade !";
                    case "2": return "Código del Elemento ya existe !";
                    case "3": return "Element code exists!";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish end with " !". English also ends with " !" but says "does not
        /// exists".
        /// </summary>
        public static string palCodEleInexiste
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Código do Elemento Inexistente !";
                    case "2": return "Código del Elemento No Existe !";
                    case "3": return "Element code does not exists !";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Only the English text has no closing " !".
        /// </summary>
        public static string palColInexiste
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Coluna Inexistente !";
                    case "2": return "Columna No Existe !";
                    case "3": return "Column does not exists";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Coluna".
        /// </summary>
        public static string palColuna
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Coluna";
                    case "2": return "Columna";
                    case "3": return "Column";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Not a glossary key, so the fnVerbete scan cannot supply it.
        /// </summary>
        public static string palColunasTabela
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Colunas da Tabela";
                    case "2": return "Columnas de la Tabla";
                    case "3": return "Table Columns";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns a two-word phrase, not a single verb: "Combinar Pesquisas", "Combinar
        /// Investigaciónes" or "Combine Researches".
        /// </summary>
        public static string palCombinar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Combinar Pesquisas";
                    case "2": return "Combinar Investigaciónes";
                    case "3": return "Combine Researches";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns only the word for configuration, the same three texts as the verbetes row
        /// "Configuração". No word for server is included.
        /// </summary>
        public static string palConfiguraServidor
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Configuração";
                    case "2": return "Configuración";
                    case "3": return "Configuration";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Confirmar".
        /// </summary>
        public static string palConfirmar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Confirmar";
                    case "2": return "Confirmar";
                    case "3": return "Confirm";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Consultar". English "Consult" equals the English
        /// text of the verbetes row "Consulta".
        /// </summary>
        public static string palConsultar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Consultar";
                    case "2": return "Consultar";
                    case "3": return "Consult";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Format string with three slots for string.Format: {0} is the research, {1} the element
        /// and {2} the theme. All three language versions must keep the same placeholders.
        /// </summary>
        public static string palDerivada
        {
            // For example, in English string.Format(palDerivada, "P1", "E2", "T3") gives "Research
            // P1 derived for Element: E2 using Theme T3 as Reference." Only the English form has a
            // colon after the element word.
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pesquisa {0} derivada para o Elemento {1} usando como Referência o Tema {2}.";
                    case "2": return "Investigación {0} derivado del Elemento {1} usando el Tema {2} como Referencia.";
                    case "3": return "Research {0} derived for Element: {1} using Theme {2} as Reference.";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palDesmarcarTodos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Desmarcar Todos";
                    case "2": return "Desmarcar Todos";
                    case "3": return "Unmark All";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Derivar".
        /// </summary>
        public static string palDerivar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Derivar";
                    case "2": return "Derivar";
                    case "3": return "Derive";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Only the compound "Dicionário do Acervo" is a glossary key. This single word is not.
        /// </summary>
        public static string palDicionario
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Dicionário";
                    case "2": return "Diccionario";
                    case "3": return "Dictionary";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Dimensão".
        /// </summary>
        public static string palDimensao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Dimensão";
                    case "2": return "Dimensión";
                    case "3": return "Dimension";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Drill Down". Only an unknown code changes the result.
        /// </summary>
        public static string palDrillDown
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Drill Down";
                    case "2": return "Drill Down";
                    case "3": return "Drill Down";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Elemento".
        /// </summary>
        public static string palElemento
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Elemento";
                    case "2": return "Elemento";
                    case "3": return "Element";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The leading spaces and asterisks are part of the text and are returned with it.
        /// </summary>
        public static string palElementoInexistente
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // Only the words between the asterisks change between the languages. The four
                    // leading spaces and both "***" groups are identical in all three.
                    case "1": return "    *** Elemento Não Encontrado No Cadastro ***";
                    case "2": return "    *** Elemento No Encontrado en el Catastro ***";
                    case "3": return "    *** Element Not Found in File ***";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Elementos".
        /// </summary>
        public static string palElementos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Elementos";
                    case "2": return "Elementos";
                    case "3": return "Elements";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Excluir". English returns "Delete".
        /// </summary>
        public static string palExcluir
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Excluir";
                    case "2": return "Excluir";
                    case "3": return "Delete";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns a reprocessing phrase, "Reprocessar a Pesquisa", "Reproceso de la Investigación"
        /// or "Reprocess Research", rather than a single verb.
        /// </summary>
        public static string palExecutar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Reprocessar a Pesquisa";
                    case "2": return "Reproceso de la Investigación";
                    case "3": return "Reprocess Research";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Excel".
        /// </summary>
        public static string palExcel
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Excel";
                    case "2": return "Excel";
                    case "3": return "Excel";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns Exibir, Exhibir or View. The two properties that follow add "De"/"Para" in
        /// Portuguese and Spanish and "From"/"To" in English.
        /// </summary>
        public static string palExibir
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exibir";
                    case "2": return "Exhibir";
                    case "3": return "View";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palExibirDe
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exibir De";
                    case "2": return "Exhibir De";
                    case "3": return "View From";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palExibirPara
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exibir Para";
                    case "2": return "Exhibir Para";
                    case "3": return "View To";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns the same three texts as the verbetes row "Pesquisa Atual".
        /// </summary>
        public static string palExibirQuem
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pesquisa Atual";
                    case "2": return "Investigación Actual";
                    case "3": return "Current Research";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palExportar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exportar";
                    case "2": return "Exportar";
                    case "3": return "Export";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The Spanish text is "Exportar Objectos", and palImportarObjetos uses the same noun.
        /// </summary>
        public static string palExportarObjetos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exportar Objetos";
                    case "2": return "Exportar Objectos";
                    case "3": return "Export Objects";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// SaveFileDialog/OpenFileDialog filter in the form "description|pattern". The '|' must
        /// stay, or setting Filter throws ArgumentException.
        /// </summary>
        public static string palExportarExcelFiltro
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // Only the description half differs by language. The pattern half after '|' is
                    // " *.xls" in all three, leading space included.
                    case "1": return "Arquivo do Excel *.xls | *.xls";
                    case "2": return "Archivo Excel *.xls | *.xls";
                    case "3": return "Excel File *.xls | *.xls";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// A plain title with no filter syntax. Unlike palExportarExcelFiltro, it needs no '|'.
        /// </summary>
        public static string palExportarExcelTitulo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exportar para Excel";
                    case "2": return "Exportar a Excel";
                    case "3": return "Export to Excel";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns the same three texts as the verbetes row "Extração de Informação".
        /// </summary>
        public static string palExtracao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Extração de Informação";
                    case "2": return "Extracción de Información";
                    case "3": return "Information Extraction";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palExtrair
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Extrair";
                    case "2": return "Extraer";
                    case "3": return "Extract";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Faixas".
        /// </summary>
        public static string palFaixas
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Faixas";
                    case "2": return "Franjas";
                    case "3": return "Ranges";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Spanish returns "Cortar" and English "Slice".
        /// </summary>
        public static string palFatiar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Fatiar";
                    case "2": return "Cortar";
                    case "3": return "Slice";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// palFiltro below also returns "Filter" in English, so the two captions look the same on
        /// English screens.
        /// </summary>
        public static string palFiltrar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Filtrar";
                    case "2": return "Filtrar";
                    case "3": return "Filter";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Filtro", matching the verbetes row "Filtro".
        /// </summary>
        public static string palFiltro
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Filtro";
                    case "2": return "Filtro";
                    case "3": return "Filter";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Each of the three texts ends without punctuation.
        /// </summary>
        public static string palFimExtracao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Fim de Extração";
                    case "2": return "Fin de extracción";
                    case "3": return "End of Extraction";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palFimImpressao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Fim de Impressão";
                    case "2": return "Fin de impresión";
                    case "3": return "End of Print";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Only the Portuguese text ends with a space after the period, so anything appended right
        /// after it is spaced differently per language.
        /// </summary>
        public static string palFimProc
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Fim de Processamento. ";
                    case "2": return "Fin del Proceso.";
                    case "3": return "End Processing.";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Spanish and English both return "General".
        /// </summary>
        public static string palGeral
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Geral";
                    case "2": return "General";
                    case "3": return "General";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Gráfico".
        /// </summary>
        public static string palGrafico
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Gráfico";
                    case "2": return "Gráfico";
                    case "3": return "Graphic";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }

        }
        /// <summary>
        /// Spanish returns "Hiper Tema" here. The verbetes row "Hiper Tema" has an empty Spanish
        /// column, so fnTraduzTexto("Hiper Tema") in Spanish gives an empty text where this
        /// property gives the words.
        /// </summary>
        public static string palHiperTema
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Hiper Tema";
                    case "2": return "Hiper Tema";
                    case "3": return "Hyper Theme";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns an expanded-image caption. palImagemNormal below gives the matching normal
        /// caption.
        /// </summary>
        public static string palImagemExpandida
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Imagem Expandida";
                    case "2": return "Image Expandido";
                    case "3": return "Extended Image";
                    default: return clUsoGeral.msgNaoImplementada;
                }

            }
        }
        public static string palImagemNormal
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Imagem Normal";
                    case "2": return "Image Normal";
                    case "3": return "Normal Image";
                    default: return clUsoGeral.msgNaoImplementada;
                }

            }
        }
        /// <summary>
        /// These are not the texts of the verbetes row "Importação", which holds the noun
        /// "Importar" only in Spanish.
        /// </summary>
        public static string palImportar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Importar";
                    case "2": return "Importar";
                    case "3": return "Import";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Only the English text ends with a space, as in palImportarObjetos.
        /// </summary>
        public static string palImportarColunas
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Importar Colunas";
                    case "2": return "Importar Columnas";
                    case "3": return "Import Columns ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palImportarObjetos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Importar Objetos";
                    case "2": return "Importar Objectos";
                    case "3": return "Import Objects ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The Portuguese text is plural, "Importar Tabelas", and so are the Spanish and English
        /// texts.
        /// </summary>
        public static string palImportarTabela
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Importar Tabelas";
                    case "2": return "Importar Tablas";
                    case "3": return "Import Tables";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Imprimir".
        /// </summary>
        public static string palImprimir
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Imprimir";
                    case "2": return "Imprimir";
                    case "3": return "Print";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Incluir".
        /// </summary>
        public static string palIncluir
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Incluir";
                    case "2": return "Incluir";
                    case "3": return "Include";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// These are the same three texts as the verbetes row "J-Cubo".
        /// </summary>
        public static string palJCube
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "J-Cubo";
                    case "2": return "J-Cubo";
                    case "3": return "J-Cube";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three texts end with " !".
        /// </summary>
        public static string palLimiteProc
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Atingido o limite de Erros: Processamento Interrompido !";
                    case "2": return "Limte de errores alacanzado: Proceso Cancelado !";
                    case "3": return "Get maximum errors: Processing Stopped !";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns the "new" caption: Novo, Nuevo or New.
        /// </summary>
        public static string palLimpar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Novo";
                    case "2": return "Nuevo";
                    case "3": return "New";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns the singular; only the plural "Linhas" is a glossary key.
        /// </summary>
        public static string palLinha
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Linha";
                    case "2": return "Línea";
                    case "3": return "Line";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Login".
        /// </summary>
        public static string palLogin
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Login";
                    case "2": return "Login";
                    case "3": return "Login";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palMarcarTodos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Marcar Todos";
                    case "2": return "Marcar Todos";
                    case "3": return "Mark All";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The Spanish text here is "Promedio", while the verbetes row "Média" holds "Promédio". A
        /// glossary lookup and this property therefore differ in Spanish.
        /// </summary>
        public static string palMedia
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Média";
                    case "2": return "Promedio";
                    case "3": return "Average";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Métrica".
        /// </summary>
        public static string palMetrica
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Métrica";
                    case "2": return "Métrica";
                    case "3": return "Metrics";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// In English the word order is reversed: "FENNOTRA Model".
        /// </summary>
        public static string palModeloFennotra
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Modelo FENNOTRA";
                    case "2": return "Modelo FENNOTRA";
                    case "3": return "FENNOTRA Model";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// English moves the DB abbreviation to the front: "DB Operations".
        /// </summary>
        public static string palOperacoesBD
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Operações BD";
                    case "2": return "Operaciones BD";
                    case "3": return "DB Operations";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// An upper-case title like palAtributosModeloExtracao, with no markers or placeholders.
        /// </summary>
        public static string palParmModelo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "PARÂMETROS USADOS DO MODELO DE EXTRAÇÃO";
                    case "2": return "PARAMETROS USADOS DEL MODELO DE EXTRACCIÓN";
                    case "3": return "EXTRACTION TEMPLATE USED PARAMETERS";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// The Spanish text "Investigación Base" carries an accent. The verbetes row "Pesquisa
        /// Base" has "Investigacion Base" without one; the Portuguese and English texts are the
        /// same in both.
        /// </summary>
        public static string palPesquisaBase
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pesquisa Base";
                    case "2": return "Investigación Base";
                    case "3": return "Base Research";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Pesquisa".
        /// </summary>
        public static string palPesquisa
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pesquisa";
                    case "2": return "Investigación";
                    case "3": return "Research";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Ends with ": " in all three languages, like palClonarPesquisa, so a name can be appended
        /// directly.
        /// </summary>
        public static string palPesquisaReferenciada
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pesquisa Base Referenciada: ";
                    case "2": return "Investigación Base Referenciada: ";
                    case "3": return "Referenced Base Research: ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Starts with " - " and ends with ": " so that it can sit between other texts.
        /// </summary>
        public static string palPesquisasEnvolvidas
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // For example, "Vendas" + palPesquisasEnvolvidas + "P1, P2" reads "Vendas -
                    // Research Involved: P1, P2" in English.
                    case "1": return " - Pesquisas Envolvidas: ";
                    case "2": return " - Investigaciones Involucradas: ";
                    case "3": return " - Research Involved: ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Pivot", matching the verbetes row "Pivot".
        /// </summary>
        public static string palPivot
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pivot";
                    case "2": return "Pivot";
                    case "3": return "Pivot";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }

        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Pivotado".
        /// </summary>
        public static string palPivotado
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pivotado";
                    case "2": return "Pivotado";
                    case "3": return "Pivoted";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// English returns "Pie", while Portuguese and Spanish both return "Pizza".
        /// </summary>
        public static string palPizza
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Pizza";
                    case "2": return "Pizza";
                    case "3": return "Pie";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three texts end with "!", with a space before it only in Portuguese and Spanish.
        /// </summary>
        public static string palPosInexiste
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Posição Inexistente !";
                    case "2": return "Posición no existe !";
                    case "3": return "Position not found!";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Contains the placeholder {0} for the element count, filled in with string.Format.
        /// </summary>
        public static string palQuantidadeElementos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // For example, string.Format with 12 gives "Quantidade de Elementos Gerados =
                    // 12" in Portuguese. The English form has no "=" and ends with a space after
                    // the number.
                    case "1": return "Quantidade de Elementos Gerados = {0}";
                    case "2": return "Cantidad de Elementos Generados = {0}";
                    case "3": return "Number os Elements Generated {0} ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns an update caption, "Atualizar Registro", not the plural noun that palRegistros
        /// gives.
        /// </summary>
        public static string palRegistro
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Atualizar Registro";
                    case "2": return "Actualizar Registro";
                    case "3": return "Update Register";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palRegistroFennotra
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Registro FENNOTRA";
                    case "2": return "Registro FENNOTRA";
                    case "3": return "FENNOTRA Register";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Registros".
        /// </summary>
        public static string palRegistros
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Registros";
                    case "2": return "Registros";
                    case "3": return "Records";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Two placeholders, {0} and {1}, for string.Format.
        /// </summary>
        public static string palReprocessamento
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // For example, string.Format(palReprocessamento, 7, "Vendas") gives "Research
                    // Reprocessing: 7 - Vendas" in English.
                    case "1": return "Reprocessamento da Pesquisa: {0} - {1}";
                    case "2": return "Reprocesamiento de investigación: {0} - {1}";
                    case "3": return "Research Reprocessing: {0} - {1}";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palResumo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // The Portuguese, Spanish and English texts all name the research in the
                    // phrase itself.
                    case "1": return "Resumo da Pesquisa";
                    case "2": return "Resumén de la Investigación";
                    case "3": return "Research Summary";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Retornar".
        /// </summary>
        public static string palRetornar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Retornar";
                    case "2": return "Retornar";
                    case "3": return "Return";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Salvar". English returns "Save".
        /// </summary>
        public static string palSalvar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Salvar";
                    case "2": return "Salvar";
                    case "3": return "Save";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Schema", matching the verbetes row "Schema".
        /// </summary>
        public static string palSchema
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Schema";
                    case "2": return "Schema";
                    case "3": return "Schema";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palSelecaoCelulas
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // All three texts end with a space. The keys they mention are only displayed
                    // text; nothing in this class handles them.
                    case "1": return "Use Ctrl-C sobre a grid para incluir as células selecionadas, Ctrl-X da grid abaixo para exclusão total. ";
                    case "2": return "Use Ctrl-C sobre a grid para incluir las células selecionadas, Ctrl-X del grid abajo para exclusión total. ";
                    case "3": return "Use Ctrl-C over grid to include selected cells, Ctrl-X over grid above to total exclusion. ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palSelecaoInformacao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // Returns the texts of the verbetes row "Análise de Informação", not those of
                    // the row "Seleção de Informação".
                    case "1": return "Análise de Informação";
                    case "2": return "Análisis de información";
                    case "3": return "Information Analysis";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Spanish returns "Seleccionar". The verbetes row "Selecione" keeps "Selecione" in
        /// Spanish.
        /// </summary>
        public static string palSelecionar
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Selecionar";
                    case "2": return "Seleccionar";
                    case "3": return "Select";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palSelecionarClasse
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // Ends with ':' in all three languages, so a value can follow it. If this text
                    // were passed to fnTraduzTexto, the colon would split it and the phrase would
                    // be looked up without it.
                    case "1": return "Selecione Classe para o Atributo:";
                    case "2": return "Seleccione la Clase para el Atributo:";
                    case "3": return "Select Class for the Attribute:";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns Senha, Contraseña or Password.
        /// </summary>
        public static string palSenha
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Senha";
                    case "2": return "Contraseña";
                    case "3": return "Password";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Servidor".
        /// </summary>
        public static string palServidor
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Servidor";
                    case "2": return "Servidor";
                    case "3": return "Server";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// One fixed note listing four numbered database cases. Each language keeps the leading "*
        /// " and the trailing space.
        /// </summary>
        public static string palServidorObservacao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "* No caso do SGBD: 1.MySql: Nome do Servidor 2.Oracle: DBLink usando Tsname 3.SQLServer: Nome do Servidor ou Instância 4 PostgreSQL: Nome do servidor ";
                    case "2": return "* En el caso de DBMS: 1.MySql: Nombre del servidor 2.Oracle: DBLink usando Tsname 3.SQLServer: Nombre del Servidor, Instancia 4; PostgreSQL Nombre del servidor ";
                    case "3": return "* In the case of DBMS: 1.MySql: Server Name 2.Oracle: DBLink using Tsname 3.SQLServer: Name of Server, Instance  4. PostgreSQL: Server Name ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns Soma, Suma or Sum.
        /// </summary>
        public static string palSoma
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Soma";
                    case "2": return "Suma";
                    case "3": return "Sum";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Tabela".
        /// </summary>
        public static string palTabela
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Tabela";
                    case "2": return "Tabla";
                    case "3": return "Table";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palTabelas
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Tabelas";
                    case "2": return "Tablas";
                    case "3": return "Tables";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// A hint about keys and the Esc key that is only shown as text; this class attaches no key
        /// handling.
        /// </summary>
        public static string palTeclasDesloca
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Use as teclas de movimento para deslocar a imagem. Esc para restaurar.";
                    case "2": return "Use las teclas de movimiento para deslocar el imagen. Esc para restaurar.";
                    case "3": return "Use arrow keys for image move. Esc for restore.";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// These are the same three texts as the verbetes row "Tema".
        /// </summary>
        public static string palTema
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Tema";
                    case "2": return "Tema";
                    case "3": return "Theme";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palTemasAcervo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Temas do Acervo";
                    case "2": return "Temas de Colectión";
                    case "3": return "Collection Themes";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Spanish uses a noun phrase, "Prueba de Conexión", while Portuguese and English use the
        /// verb form.
        /// </summary>
        public static string palTestarConexao
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Testar Conexão";
                    case "2": return "Prueba de Conexión";
                    case "3": return "Check Connection";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Returns the full "select all" phrase in each language, unlike palMarcarTodos, which uses
        /// the mark verb.
        /// </summary>
        public static string palTodos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Selecionar Todos";
                    case "2": return "Seleccionar Todos";
                    case "3": return "Select All";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// All three cases return "Total", matching the verbetes row "Total".
        /// </summary>
        public static string palTotal
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Total";
                    case "2": return "Total";
                    case "3": return "Total";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Transversal". English returns "Transverse".
        /// </summary>
        public static string palTransversal
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Transversal";
                    case "2": return "Transversal";
                    case "3": return "Transverse";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Three placeholders: {0} is the user limit, {1} the start and {2} the end. Each language
        /// keeps all three so string.Format fills the same arguments.
        /// </summary>
        public static string palUsuariosVigentes
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // For example, string.Format with 10, "A" and "B" gives "Version up to 10
                    // Valid Users. Subscribed since A to B " in English, trailing space included.
                    // The Spanish text ends without a period.
                    case "1": return "Versão até {0} usuários Vigentes. Contratado de {1} a {2}.";
                    case "2": return "Versión hasta {0} Usuarios Vigentes. Contratado desde {1} hasta {2}";
                    case "3": return "Version up to {0} Valid Users. Subscribed since {1} to {2} ";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish both return "Exibir Elementos".
        /// </summary>
        public static string palVerElementos
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Exibir Elementos";
                    case "2": return "Exibir Elementos";
                    case "3": return "View Elements";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        public static string palVersao4x3
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    // The figures are part of the literal text in each language. Nothing here
                    // fills them in.
                    case "1": return "Versão Free 4 Usuários 3 Acervos";
                    case "2": return "Version Free 4 Usuários 3 Colecciones";
                    case "3": return "Free Version 4 Users 3 Collections";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }
        /// <summary>
        /// Portuguese and Spanish put DEMO after the word for version, while English puts it first.
        /// </summary>
        public static string palVersaoDemo
        {
            get
            {
                switch (clUsoGeral.codIdioma)
                {
                    case "1": return "Versão DEMO";
                    case "2": return "Version DEMO";
                    case "3": return "DEMO Version";
                    default: return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        #endregion
    }
}
