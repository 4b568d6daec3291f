/*
 * Runs two xUnit checks against MariaDB through clUsoGeral's own static functions, using the
 * session state the base class leaves in place. One check inserts, reads and deletes a row in a
 * real table and in a session work table. The other compares the logged-in administrator's session
 * fields with the expected repository contents.
 */
using System.Data;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>Repositório no MariaDB pelas funções do próprio clUsoGeral, com o estado da BaseTeste.</summary>
    public class TesteRepositorio : BaseTeste
    {
        [Fact]
        public void idaEVoltaNoMariaDB()
        {
            Assert.Equal(clUsoGeral.ServidorBD.MySql, clUsoGeral.ServidorBDFennotra);
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.UnidadeAuditoria (txtSigla, txtDescricao) values ('IDA', 'Ida e volta')"));
            // Takes the key of the row just inserted; the following select and delete both use it.
            long cod = clUsoGeral.bdObterUltimoIdentity("FENNOTRA", "UnidadeAuditoria");
            DataTable dt = clUsoGeral.bdInterfaceDataReader("select txtSigla, indSituacao from fennotra.UnidadeAuditoria where codUnidadeAuditoria = " + cod);
            Assert.Equal("IDA", dt.Rows[0]["txtSigla"].ToString());
            // The insert omits indSituacao, so the value 1 must come from the table itself.
            Assert.Equal("1", dt.Rows[0]["indSituacao"].ToString());
            // Deleting by the same key leaves UnidadeAuditoria as it was before the test.
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("delete from fennotra.UnidadeAuditoria where codUnidadeAuditoria = " + cod));

            // Tabelas de trabalho da sessão, criadas ao abrir a conexão padrão (##Trabalho vira X$Trabalho).
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.##Trabalho (chave) values (7)"));
            // The scalar comes back as text, so 7 is compared as "7"; max only equals it if no
            // larger key exists in the table.
            Assert.Equal("7", clUsoGeral.bdInterfaceExecuteScalar("select max(chave) from fennotra.##Trabalho"));
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("delete from fennotra.##Trabalho where chave = 7"));
        }

        [Fact]
        public void sessaoDoAdministradorLidaDoRepositorio()
        {
            // These values are only right if the session is the administrator's, loaded before
            // each test.
            Assert.Equal("1", clUsoGeral.codUsrLogin);
            Assert.Equal("Administrador", clUsoGeral.usrNome);
            Assert.Equal("TESTE", clUsoGeral.usrSiglaUnidade);
            Assert.Equal("Administrador", clUsoGeral.usrPerfil);
            Assert.Equal("3", clUsoGeral.Autoriza.frmConfiguracao);
            Assert.Equal("1", clUsoGeral.contexto.Acervo);
            Assert.Equal("Estabelecimento de teste", clUsoGeral.entidadeUsuaria);
            Assert.Equal(10, clUsoGeral.maxUsuariosAtivos);
            Assert.Equal("20991231", clUsoGeral.txtDataLimiteUso);
            Assert.Equal("MySQL/MariaDB", clUsoGeral.nomeProdutoFennotra);
            // The stored password must equal gerarMD5 of "fennotra", so both sides use the same
            // hashing.
            Assert.Equal(clUsoGeral.gerarMD5("fennotra"),
                         clUsoGeral.bdInterfaceExecuteScalar("select txtSenha from fennotra.Usuario where codLoginAcesso = 'admin'"));
            // A licença continua em vigor: nenhum registro de empresa no repositório.
            Assert.Equal("0", clUsoGeral.bdInterfaceExecuteScalar("select count(*) from fennotra.Registro"));
        }
    }
}
