/*
 * Supplies the user-facing message texts of the static class clUsoGeral. Each text is a read-only
 * property whose getter switches on the shared codIdioma string and returns the Portuguese text
 * for "1", the Spanish for "2" or the English for "3". Any other value, including null, falls
 * through to default and yields msgNaoImplementada instead. Nothing is cached, so every read
 * checks codIdioma again, and a change of language takes effect on the next read without any
 * reset. Each text starts with a "J" code that is the same in all three languages, so one message
 * can be matched across languages by that prefix. A few texts hold a {0} placeholder for
 * string.Format, or end with a label that a caller's value can follow.
 */
using System;
using System.Net.Sockets;
using System.Net.Mail;
using System.Drawing;



using System.Windows.Forms;


namespace FenraTec
{
    public static partial class clUsoGeral
    {
        /// <summary>
        /// Text J053 for a value that is invalid or not numeric; the getter only picks one of three
        /// literals by codIdioma and does no checking of any value itself.
        /// </summary>
        public static string msgValorInvalido
        {

            get
            {

                // A switch on a string compares with ordinal, case-sensitive equality, so "1"
                // matches but " 1" or "01" do not; a null codIdioma does not throw but goes to
                // default.
                switch (codIdioma)
                {
                    case "1":
                        return "J053 - Valor informado Inválido ou não Numérico! \n";
                    case "2":
                        return "J053 - Valor informado ¡No válido o no numérico! \n";
                    case "3":
                        return "J053 - Value informed Invalid or not Numeric! \n";
                    default:
                        // Every property in this file uses this same fallback, so an unrecognised
                        // language code shows the msgNaoImplementada text in place of every
                        // message rather than failing.
                        return msgNaoImplementada;
                }
            }

        }

        /// <summary>
        /// Text J054, reporting that a minimum and a maximum value are inconsistent with each
        /// other; the getter takes neither value, so the text names no figures.
        /// </summary>
        public static string msgOperacaoInvalida
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J054 - Operação Inconsistente entre os valores Mínimo e Máximo! \n";
                    case "2":
                        return "J054 - ¡Operación inconsistente entre los valores mínimo y máximo! \n";
                    case "3":
                        return "J054 - Inconsistent operation between the Minimum and Maximum values! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Yes/no question J055 asking to confirm the creation of a search history; each of the
        /// three literals ends in a newline.
        /// </summary>
        public static string msgConfirmaCriacaoHistorico
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J055 - Confirma a Criação do Histórico de Pesquisa? \n";
                    case "2":
                        return "J055 - ¿Confirmar la creación del historial de búsqueda? \n";
                    case "3":
                        return "J055 - Confirm the Creation of Search History? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J056, stating that a combination needs elements of the same element type.
        /// </summary>
        public static string msgTipoElementoNOK
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J056 - Combinação exige mesmo Tipo de Elemento! \n";
                    case "2":
                        return "J056 - ¡La combinación requiere el mismo tipo de elemento! \n";
                    case "3":
                        return "J056 - Combination requires the same Element Type! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J057 for a table that cannot be reached in the collection ("Acervo" in the
        /// Portuguese text).
        /// </summary>
        public static string msgTabelaInalcancavel
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J057 - Tabela Inalcançável no Acervo! \n";
                    case "2":
                        return "J057 - ¡Tabla inalcanzable en la colección! \n";
                    case "3":
                        return "J057 - Unreachable Table in the Collection!";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J058 for a record that does not exist; msgRegistroExistente below returns J059 for
        /// a record that already exists.
        /// </summary>
        public static string msgRegistroInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J058 - Registro Inexistente! \n";
                    case "2":
                        return "J058 - ¡El registro no existe! \n";
                    case "3":
                        return "J058 - Record does not exist! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J059 for a record that already exists.
        /// </summary>
        public static string msgRegistroExistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J059 - Registro Já Existe! \n";
                    case "2":
                        return "J059 - ¡El registro ya existe! \n";
                    case "3":
                        return "J059 - Record already exists! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Question J060 asking for confirmation while warning that all information will be lost;
        /// the question comes before the warning in every language.
        /// </summary>
        public static string msgConfirmaSaida
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J060 - Confirma ? Todas informações serão perdidas! \n";
                    case "2":
                        return "J060 - ¿Confirmar? ¡Toda la información se perderá! \n";
                    case "3":
                        return "J060 - Confirm? All information will be lost! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J061 for an incomplete form; it names no field, so any field name has to be added
        /// by the caller.
        /// </summary>
        public static string msgFormularioIncompleto
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J061 - Formulário Incompleto! \n";
                    case "2":
                        return "J061 - ¡Formulario incompleto! \n";
                    case "3":
                        return "J061 - Incomplete Form! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J062 asking the user to check the server configuration of the system objects.
        /// </summary>
        public static string msgVerificarServidoresContexto
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J062 - Favor verificar a configuração dos servidores dos objetos do sistema! \n";
                    case "2":
                        return "J062 - ¡Compruebe la configuración de los servidores de los objetos del sistema! \n";
                    case "3":
                        return "J062 - Please check the configuration of the servers of the system objects! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J063 stating that a combination needs at least two searches.
        /// </summary>
        public static string msgMenosDeUmaPesquisa
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J063 - Para combinar é necessário ao menos duas Pesquisas! \n";
                    case "2":
                        return "J063 - ¡Para combinar, se requieren al menos dos encuestas! \n";
                    case "3":
                        return "J063 - To combine, at least two surveys are required! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J064 for a new password and its verification entry that do not match.
        /// </summary>
        public static string msgSenhaDiferentes
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J064 - Nova Senha e Senha Verificada Incompatíveis! \n";
                    case "2":
                        return "J064 - ¡Nueva contraseña y contraseña verificadas incompatibles! \n";
                    case "3":
                        return "J064 - New Password and Password Verified Incompatible! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J065 for a password that was not supplied.
        /// </summary>
        public static string msgSenhaNaoInformada
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J065 - Senha não Informada! \n";
                    case "2":
                        return "J065 - ¡Contraseña no informada! \n";
                    case "3":
                        return "J065 - Password not informed! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J066 for a password of invalid length; the text states no bound, so any length
        /// limit has to come from the code that checks it.
        /// </summary>
        public static string msgSenhaComprimento
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J066 - Comprimento da Senha Inválido! \n";
                    case "2":
                        return "J066 - ¡Longitud de contraseña inválida! \n";
                    case "3":
                        return "J066 - Invalid Password Length!";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J067 for a table missing on the alternate server; msgTabelaInexistente (J079)
        /// speaks of the databases in general.
        /// </summary>
        public static string msgTabelaInexistenteNoServidor
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J067 - Tabela Inexistente no Servidor Alternativo! \n";
                    case "2":
                        return "J067 - ¡La tabla no existe en el servidor alternativo! \n";
                    case "3":
                        return "J067 - Table does not exist on the Alternate Server! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J068 for a column missing on the alternate server; msgColunaInexistente (J080)
        /// speaks of a column missing from a table.
        /// </summary>
        public static string msgColunaInexistenteNoServidor
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J068 - Coluna Inexistente no Servidor Alternativo! \n";
                    case "2":
                        return "J068 - ¡La columna no existe en el servidor alternativo! \n";
                    case "3":
                        return "J068 - Column does not exist on the Alternate Server! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J069 for a user code that is invalid or does not exist; one text covers both cases,
        /// so the message does not tell which one occurred.
        /// </summary>
        public static string msgUsuarioInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J069 - Código do Usuário Inválido ou Inexistente! \n";
                    case "2":
                        return "J069 - ¡Código de usuario inválido o inexistente! \n";
                    case "3":
                        return "J069 - Invalid or Nonexistent User Code! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J070 for a password that is not accepted.
        /// </summary>
        public static string msgSenhaInvalida
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J070 - Senha Inválida! \n";
                    case "2":
                        return "J070 - ¡Contraseña inválida! \n";
                    case "3":
                        return "J070 - Invalid Password! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J071 asking the user to change the password they were given.
        /// </summary>
        public static string msgAlterarSenha
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J071 - Favor Alterar a Senha Fornecida! \n";
                    case "2":
                        return "J071 - ¡Cambie la contraseña provista! \n";
                    case "3":
                        return "J071 - Please Change the Password Provided! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J072 for a database product the program does not handle.
        /// </summary>
        public static string msgProdutoBancoDadosInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J072 - Produto Banco de Dados Não Implementado! \n";
                    case "2":
                        return "J072 - ¡Base de datos del producto no implementada! \n";
                    case "3":
                        return "J072 - Product Database Not Implemented! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J073 for a user with no valid access profile.
        /// </summary>
        public static string msgUsuarioSemPerfil
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J073 - Usuário sem Perfil de Acesso Válido! \n";
                    case "2":
                        return "J073 - ¡Usuario sin perfil de acceso válido! \n";
                    case "3":
                        return "J073 - User without Valid Access Profile! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text for a user with no unit assigned; the English literal calls the unit a department.
        /// </summary>
        public static string msgUsuarioSemUnidade
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J073 - Usuário sem Unidade! \n";
                    case "2":
                        return "J073 - ¡Usuario sin Unidad! \n";
                    case "3":
                        return "J073 - User without Department! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Question J074 asking to confirm reprocessing of the selected search.
        /// </summary>
        public static string msgConfirmaReexecucao
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J074 - Confirma o Reprocessamento da Pesquisa Selecionada? \n";
                    case "2":
                        return "J074 - ¿Confirmar el reprocesamiento de la encuesta seleccionada? \n";
                    case "3":
                        return "J074 - Confirm the Reprocessing of the Selected Survey? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Format string J075 whose {0} is the maximum number of searchable elements for a theme;
        /// for example, string.Format(msgNumeroMaximo, 20) with codIdioma "3" gives "J075 - Theme
        /// admits 20 as the maximum number of searchable elements! \n".
        /// </summary>
        public static string msgNumeroMaximo
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        // Passing this literal to string.Format needs at least one argument,
                        // because Format throws FormatException when the {0} index has no
                        // argument; any literal brace added here would have to be doubled.
                        return "J075 - Tema admite {0} como número máximo de elementos pesquisáveis! \n ";
                    case "2":
                        return "J075 - ¡El tema admite {0} como el número máximo de elementos de búsqueda! \n";
                    case "3":
                        return "J075 - Theme admits {0} as the maximum number of searchable elements! \n";
                    default:
                        // For an unknown language the caller receives the msgNaoImplementada text
                        // in place of the J075 pattern, so whatever it formats into {0} depends on
                        // that text.
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J076 for a description left empty.
        /// </summary>
        public static string msgDescricaoVazia
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J076 - Descrição não pode ser vazia! \n ";
                    case "2":
                        return "J076 - ¡La descripción no puede estar vacía! \n";
                    case "3":
                        return "J076 - Description cannot be empty! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Format string J077 whose {0} is the largest allowed description size; with codIdioma "1"
        /// and the value 50 it reads "J077 - Tamanho da Descrição Maior que o Permitido - 50! \n ".
        /// </summary>
        public static string msgTamanhoInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J077 - Tamanho da Descrição Maior que o Permitido - {0}! \n ";
                    case "2":
                        // In the Spanish literal the opening ¡ stands just before {0}, so a value
                        // of 50 comes out as "¡50!".
                        return "J077 - Descripción Tamaño más grande de lo permitido - ¡{0}! \n";
                    case "3":
                        return "J077 - Description Size Larger than Allowed - {0}! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J078 stating that this database product supports a single schema; the text itself
        /// does not name the product.
        /// </summary>
        public static string msgSchemaOracle
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J078 - Este Produto de Banco de Dados admite um único Schema! \n";
                    case "2":
                        return "J078 - ¡Este producto de base de datos admite un solo esquema! \n";
                    case "3":
                        return "J078 - This Database Product supports a single Schema! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J079 for a table found in none of the databases.
        /// </summary>
        public static string msgTabelaInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J079 - Tabela Inexistente nos Banco de Dados! \n ";
                    case "2":
                        return "J079 - ¡La tabla no existe en las bases de datos! \n";
                    case "3":
                        return "J079 - Table does not exist in the Databases! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J080 for a column not present in the table.
        /// </summary>
        public static string msgColunaInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J080 - Coluna Inexistente na Tabela! \n ";
                    case "2":
                        return "J080 - ¡La columna no existe en la tabla! \n";
                    case "3":
                        return "J080 - Column does not exist in the table! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J081 stating that pivoted items must reach the same table.
        /// </summary>
        public static string msgPivotadoTabela
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J081 - Pivotados devem alcançar a mesma tabela! \n ";
                    case "2":
                        return "J081 - ¡Los puntos pivotados deben llegar a la misma tabla! \n";
                    case "3":
                        return "J081 - Pivoted points must reach the same table! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Question J082 warning that all themes will be removed and asking for confirmation.
        /// </summary>
        public static string msgSemTemas
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J082 - Todos os Temas serão eliminados. Confirmar? \n ";
                    case "2":
                        return "J082 - Todos los temas serán eliminados. ¿Confirmar? \n";
                    case "3":
                        return "J082 - All Themes will be eliminated. Confirm? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J083 for a dimension not configured in the current collection; the property name
        /// contains accented letters, which C# accepts in identifiers, so callers must spell it
        /// exactly.
        /// </summary>
        public static string msgDimensãoNãoConfigurada
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J083 - Dimensão não Configurada neste Acervo! \n ";
                    case "2":
                        return "J083 - ¡Dimensión no configurada en esta colección! \n";
                    case "3":
                        return "J083 - Dimension not configured in this collection! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J084 for a theme, dimension or element table missing from the collection; one text
        /// covers all three kinds of object.
        /// </summary>
        public static string msgTabelaObjetoInexiste
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J084 - Tema, Dimensão, Elemento (Tabela) inexistente neste Acervo! \n ";
                    case "2":
                        return "J084 - ¡Tema, Dimensión, Elemento (Tabla) no existe en esta colección! \n";
                    case "3":
                        return "J084 - Theme, Dimension, Element (Table) does not exist in this Collection! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Generic text J085 for a system error; it carries no detail, so any cause must be
        /// appended by the caller.
        /// </summary>
        public static string msgErroSistema
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J085 - Erro de Sistema! \n ";
                    case "2":
                        return "J085 - ¡Error del sistema! \n";
                    case "3":
                        return "J085 - System Error! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J086 for a database server with no connection string defined; msgServidorConexao
        /// (J097) covers a connection string that names no server.
        /// </summary>
        public static string msgStringConexao
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J086 - String de Conexão Indefinido para o Servidor de Banco de Dados! \n ";
                    case "2":
                        return "J086 - ¡Cadena de conexión indefinida para el servidor de bases de datos! \n";
                    case "3":
                        return "J086 - Undefined Connection String for the Database Server! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J087 for startup files that are missing or invalid; one message covers both
        /// conditions.
        /// </summary>
        public static string msgArquivoIniNaoExiste
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J087 - Arquivos de inicialização do FENNOTRA não encontrados ou inválidos! \n ";
                    case "2":
                        return "J087 - ¡Archivos de início de FENNOTRA no encontrados o no son válidos! \n";
                    case "3":
                        return "J087 - Start up FENNOTRA files not found or invalid! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J088 for an invalid configuration.
        /// </summary>
        public static string msgConfiguracaoInvalida
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J088 - Configuracao Inválida! \n ";
                    case "2":
                        return "J088 - ¡Configuración inválida! \n";
                    case "3":
                        return "J088 - Invalid configuration! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J089 for a file that is in use.
        /// </summary>
        public static string msgArquivoUso
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J089 - Arquvo em uso! \n ";
                    case "2":
                        return "J089 - ¡Archivo en uso! \n";
                    case "3":
                        return "J089 - File in use!";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J090 saying the status must be current before the function can run.
        /// </summary>
        public static string msgNaoVigente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J090 - A Situação deve estar Vigente para Executar a Função! \n ";
                    case "2":
                        return "J090 - ¡La situación debe estar vigente para ejecutar la función! \n";
                    case "3":
                        return "J090 - The status must be Valid to execute the function! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J091 for a contract that admits no more users; none of its three literals ends in a
        /// newline.
        /// </summary>
        public static string msgMaxUsuarios
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J091 -Não é possível incluir novos usuários no contrato atual.";
                    case "2":
                        return "J091 -No es posible agregar nuevos usuarios al contrato actual.";
                    case "3":
                        return "J091 -It is not possible to add new users to the current contract.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J092 for a failure while generating the resolution parameters.
        /// </summary>
        public static string msgErroGerarString
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J092 - Erro na Geração dos Parâmetros de Resolução! \n ";
                    case "2":
                        return "J092 - ¡Error en la generación de parámetros de resolución! \n";
                    case "3":
                        return "J092 - Error in the Generation of Resolution Parameters! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J093 for a theme pivoted on more than one table; compare J081, which asks pivoted
        /// items to reach one table.
        /// </summary>
        public static string msgPivotadoUmaTabela
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J093 - Tema Pivotado em mais de uma Tabela! \n ";
                    case "2":
                        return "J093 - ¡Tema Pivotado em más de una Tabla! \n";
                    case "3":
                        return "J093 - Theme Pivoted on more than one Table!! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// General confirmation question J094; it says nothing about which operation is being
        /// confirmed.
        /// </summary>
        public static string msgConfirmaOperacao
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J094 - Confirma a Operação? \n";
                    case "2":
                        return "J094 - ¿Confirma la Operación? \n";
                    case "3":
                        return "J094 - Confirm Operation? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J095 for a collection that does not exist.
        /// </summary>
        public static string msgAcervoIndefinido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J095 - Acervo Inexistente! \n";
                    case "2":
                        return "J095 - ¡Colección inexistente! \n";
                    case "3":
                        return "J095 - Non-existent collection!  \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J096 stating a limit of 1000 searchable parameters per attribute; the figure is
        /// written into each literal rather than passed through {0}, so changing the limit means
        /// editing all three strings.
        /// </summary>
        public static string msgNumeroMaximoParametros
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J096 - Atributo admite 1000 como número máximo de parâmetros pesquisáveis! \n ";
                    case "2":
                        return "J096 - ¡El Atributo admite 1000 como el número máximo de parametros de búsqueda! \n";
                    case "3":
                        return "J096 - Atribute admits 1000 as the maximum number of searchable parameters! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J097 for a connection string that defines no server.
        /// </summary>
        public static string msgServidorConexao
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J097 - Servidor indefindo no string de conexão! \n ";
                    case "2":
                        return "J097 - ¡Servidor no definido en el string de conección! \n";
                    case "3":
                        return "J097 - Undefined Server in the Conection String! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Question J098 asking whether the attributes should be generated as well.
        /// </summary>
        public static string msgGerarAtributos
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J098 - Gerar Também os Atributos? \n ";
                    case "2":
                        return "J098 - ¿Generar también los atributos? \n";
                    case "3":
                        return "J098 - Atributte Generation too? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J099 for an error while generating a structure; each literal ends with a theme
        /// label followed by a newline, so a theme name appended to the result appears on the next
        /// line.
        /// </summary>
        public static string msgErroGerarAtributos
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J099 - Erro na Geração da Estrutura. Tema:  \n ";
                    case "2":
                        return "J099 - Error en la generation de la Estructura. Tema: \n";
                    case "3":
                        return "J099 - Error in Structure Generation. Theme: \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J100 for a folder that is not found; it ends with a label and a newline, so an
        /// appended folder path appears on the following line.
        /// </summary>
        public static string msgPastaInexiste
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J100 - Pasta Inexistente:  \n ";
                    case "2":
                        return "J100 - Pasta Inexistente:  \n";
                    case "3":
                        return "J100 - Folder not Found: \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J101 for a table that already exists; J105 and J106 below give the same message for
        /// attributes and themes.
        /// </summary>
        public static string msgTabelaExistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J101 - Tabela ja Existe! \n ";
                    case "2":
                        return "J101 - ¡La tabla yá Existe! \n";
                    case "3":
                        return "J101 - Table Exists! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J102 for a file that is not valid.
        /// </summary>
        public static string msgArquivoInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J102 - Arquivo Inválido! \n ";
                    case "2":
                        return "J102 - ¡Archivo no es valido! \n";
                    case "3":
                        return "J102 - Invalid File! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J103 for an element type that does not exist.
        /// </summary>
        public static string msgElementoInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J103 - Tipo de Elemento Inexistente! \n ";
                    case "2":
                        return "J103 - ¡Tipo de Elemento no Existe! \n";
                    case "3":
                        return "J103 - Element Type does not Exist! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J104 for a dimension that does not exist.
        /// </summary>
        public static string msgDimensaoInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J104- Dimensão Inexistente! \n ";
                    case "2":
                        return "J104 - ¡Dimensión no Existe! \n";
                    case "3":
                        return "J104 - Dimension does not Exists! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J105 for attributes that already exist.
        /// </summary>
        public static string msgAtributosExistentes
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J105- Atributos Já Existentes! \n ";
                    case "2":
                        return "J105 - ¡Atributos ya Existen! \n";
                    case "3":
                        return "J105 - Atributtes Exists! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J106 for a theme that already exists.
        /// </summary>
        public static string msgTemaExistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J106- Tema Já Existente! \n ";
                    case "2":
                        return "J106 - ¡Tema ya Existe! \n";
                    case "3":
                        return "J106 - Theme Exists! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Question J107 asking to confirm creating the objects of a server; each literal ends with
        /// a newline after its server label, so a server name appended to it goes on the next line.
        /// </summary>
        public static string msgCriarObjetos
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J107- Confirma a Criação dos Objetos do Servidor: \n ";
                    case "2":
                        return "J107 - ¿Confirmar la creación de objetos del servidor:? \n";
                    case "3":
                        return "J107 - Confirm the Creation of Objects of Server: \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J108 for an object that is not found, with a label for a name that can follow it on
        /// the next line.
        /// </summary>
        public static string msgObjetoInexistente
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J108 - Objeto náo Encontrado:! \n ";
                    case "2":
                        return "J108 - ¡Objecto no Existe:! \n";
                    case "3":
                        return "J108 - Object not Found:! \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Confirmation prompt for closing the application, naming it as FENNOTRA in all three
        /// languages.
        /// </summary>
        public static string msgSairSistema
        {

            get
            {

                // As everywhere in this file, a codIdioma other than "1", "2" or "3" makes this
                // prompt return the msgNaoImplementada text instead.
                switch (codIdioma)
                {
                    case "1":
                        return "J109 - Encerrar o FENNOTRA? \n ";
                    case "2":
                        return "J109 - ¿Encerrar FENNOTRA? \n";
                    case "3":
                        return "J109 - Exit FENNOTRA? \n";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J110 for a user who is not authorized.
        /// </summary>
        public static string msgUsuarioNaoAutorizado
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J110 - Usuário não autorizado.";
                    case "2":
                        return "J110 - Usuário no autorizado. \n";
                    case "3":
                        return "J110 - Not authorized user.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J111 for a contract that admits no more collections; it is worded like J091, which
        /// does the same for users.
        /// </summary>
        public static string msgMaxAcervos
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J111 -Não é possível incluir novos Acervos no contrato atual.";
                    case "2":
                        return "J111 -No es posible agregar nuevas Colecciones al contrato actual.";
                    case "3":
                        return "J111 -It is not possible to add new Collections to the current contract.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J112 asking for an extension of an expired contract; each literal ends with a colon
        /// and a space and no newline, so a date appended to it stays on the same line.
        /// </summary>
        public static string msgContratoVencido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J112 - Favor solicitar extensáo do contrato vencido em: ";
                    case "2":
                        return "J112 - Favor solicitar su extension del contrato vencido en: ";
                    case "3":
                        return "J112 - Please ask extension for contract finished in: ";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J113 asking for the location of the fennotra.ini file made by a separate
        /// configuration tool; the file name is the same in all three languages.
        /// </summary>
        public static string msgLocalFennotraINI
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J113 - Informe o local do arquivo fennotra.ini gerado por FENNOTRA DB Config.";
                    case "2":
                        return "J113 - Informe el local del arquivo fennotra.ini generado por FENNOTRA DB Config.";
                    case "3":
                        return "J113 - Please inform location of fennotra.ini file generated by FENNOTRA DB Config ";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        
        /// <summary>
        /// Text J114 for an invalid character in a text; it does not say which character.
        /// </summary>
        public static string msgCaractereInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J114 - Caractere Inválido no Texto.";
                    case "2":
                        return "J114 - Caractere Inválido en el Texto.";
                    case "3":
                        return "J114 - Invalid Character in Text.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }


        /// <summary>
        /// Text J115 for a company that is not registered.
        /// </summary>
        public static string msgEmpresaNaoCadastrada
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J115 - Empresa não Cadastrada.";
                    case "2":
                        return "J115 - Empresa no Registrada.";
                    case "3":
                        return "J115 - Unregistered Company.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Text J116 for an e-mail address that is not valid; the getter checks no address itself
        /// and only picks the literal for the current language.
        /// </summary>
        public static string msgEmailInvalido
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J116 - EMail inválido.";
                    case "2":
                        return "J116 - Email no es válido.";
                    case "3":
                        return "J116 - Invalid EMail.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

        /// <summary>
        /// Shown when a user's password is not managed by FENNOTRA. The wording is the same in meaning
        /// across the three languages.
        /// </summary>
        public static string msgUsuarioNaoFENNOTRA
        {

            get
            {

                switch (codIdioma)
                {
                    case "1":
                        return "J117 - Senha do Usuário não administrado pelo FENNOTRA.";
                    case "2":
                        return "J117 - Contraseña del usuario no gestionada por FENNOTRA.";
                    case "3":
                        return "J117 - User Password not managed by FENNOTRA.";
                    default:
                        return msgNaoImplementada;
                }

            }

        }

    }

}
