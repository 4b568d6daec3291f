/*
 * Checks clUsoGeral and clDicionario helpers that need no database, using fixed inputs: MD5 as
 * uppercase hex, a client hash whose field order depends on the mode, per-server rewriting of ##
 * work-table names, and dictionary lookup in a chosen language.
 */
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>Regras de clUsoGeral que não dependem de banco: MD5, hash do cliente, nomes temporários e verbetes do dicionário.</summary>
    public class TesteClUsoGeral
    {
        [Fact]
        public void gerarMD5DaHexaMaiusculaDoUtf8()
        {
            Assert.Equal("D41D8CD98F00B204E9800998ECF8427E", clUsoGeral.gerarMD5(""));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", clUsoGeral.gerarMD5("abc"));
            Assert.Equal("CC18410B300DEE985ABF22596087A0BD", clUsoGeral.gerarMD5("fennotra"));
            // The ç case covers a non-ASCII character, hashed from its UTF-8 bytes.
            Assert.Equal("A151296C076E83387520DDAB205D9FA1", clUsoGeral.gerarMD5("ç"));
        }

        [Theory]
        [InlineData("0", "CLIEST Nome020201231720200101")]
        [InlineData("1", "CLIEST Nome120200101202012317")]
        [InlineData("2", "CLIEST Nome202001012020123127")]
        public void hashClienteConcatenaNaOrdemDoModo(string modo, string texto)
        {
            // hashCliente must equal the MD5 of the mode's concatenation plus fennotraNome and
            // fennotraPropriedade; in mode 1 the order is CLIEST Nome, 1, the start date, the end
            // date, then 7.
            Assert.Equal(clUsoGeral.gerarMD5(texto + clUsoGeral.fennotraNome + clUsoGeral.fennotraPropriedade),
                         clUsoGeral.hashCliente(modo, "CLI", "EST", " Nome", "7", "20200101", "20201231"));
        }

        [Fact]
        public void bdTempNamesPorProduto()
        {
            string sql = "select chave from fennotra.##Trabalho";
            // ## becomes X$ on MySql and PgSql, and # on SQLServer.
            Assert.Equal("select chave from fennotra.X$Trabalho", clUsoGeral.bdTempNames(clUsoGeral.ServidorBD.MySql, sql));
            Assert.Equal("select chave from fennotra.#Trabalho", clUsoGeral.bdTempNames(clUsoGeral.ServidorBD.SQLServer, sql));
            Assert.Equal("select chave from fennotra.X$Trabalho", clUsoGeral.bdTempNames(clUsoGeral.ServidorBD.PgSql, sql));
        }

        [Fact]
        public void verbetePelaChaveEmPortuguesNoIdiomaEscolhido()
        {
            // codIdioma is shared static state, so it is saved here and put back at the end.
            string idioma = clUsoGeral.codIdioma;
            clUsoGeral.codIdioma = "3";
            Assert.Equal("Column", clDicionario.fnVerbete("coluna"));
            clUsoGeral.codIdioma = "1";
            // The key is found in either letter case.
            Assert.Equal("Coluna", clDicionario.fnVerbete("COLUNA"));
            clUsoGeral.codIdioma = idioma;
        }
    }
}
