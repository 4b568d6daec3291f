/*
 * Constant table and column names, grouped in one nested class per table, so that queries spell
 * them the same way everywhere. Where two classes share a column name, such as codUsuario,
 * codAcervo or codUnidadeAuditoria, that name is the column that links the two tables.
 */
namespace Fennotra
{
    /// <summary>
    /// Nomes de tabelas e colunas do repositório fennotra; "tabela" é o nome da tabela, usado depois de "fennotra.".
    /// </summary>
    public static class clTabelas
    {
        public static class tbUsuario
        {
            public const string tabela = "Usuario";
            public const string codUsuario = "codUsuario";
            public const string txtNome = "txtNome";
            public const string codLoginAcesso = "codLoginAcesso";
            public const string codUnidadeAuditoria = "codUnidadeAuditoria";
            /// <summary>
            /// indSituacao has the same name in tbUsuario, tbUsuarioAcervo and tbAcervo.
            /// </summary>
            public const string indSituacao = "indSituacao";
        }

        /// <summary>
        /// This class pairs a user with an acervo through codUsuario and codAcervo, the same names
        /// used in tbUsuario and tbAcervo. It has no tabela constant.
        /// </summary>
        public static class tbUsuarioAcervo
        {
            public const string codUsuarioAcervo = "codUsuarioAcervo";
            public const string codUsuario = "codUsuario";
            public const string codAcervo = "codAcervo";
            public const string datInclusao = "datInclusao";
            public const string indAcervoCorrente = "indAcervoCorrente";
            public const string indSituacao = "indSituacao";
        }

        public static class tbAcervo
        {
            public const string tabela = "Acervo";
            public const string codAcervo = "codAcervo";
            public const string txtNome = "txtNome";
            public const string indSituacao = "indSituacao";
        }

        public static class tbUnidadeAuditoria
        {
            public const string tabela = "UnidadeAuditoria";
            public const string codUnidadeAuditoria = "codUnidadeAuditoria";
            public const string txtSigla = "txtSigla";
        }
    }
}
