// Substituto simples de Oracle.ManagedDataAccess (ODP.NET gerenciado), que não é servido para net48 aqui.
// Não há servidor Oracle nesta máquina: abrir uma conexão lança OracleException dizendo isso.
// Só os membros que o programa chama; o resto vem das classes base de System.Data.Common.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Types;

namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType { Blob, Clob, Varchar2 }

    public static class OracleMetaDataCollectionNames
    {
        public const string Columns = "Columns";
    }

    public class OracleException : DbException
    {
        public OracleException(string mensagem) : base(mensagem) { }
    }

    public class OracleConnection : DbConnection
    {
        private ConnectionState estado = ConnectionState.Closed;

        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override int ConnectionTimeout => 15;
        public override string Database => "";
        public override string DataSource => "";
        public override string ServerVersion => "";
        public override ConnectionState State => estado;

        public override void Open()
        {
            // Open always throws, so State never becomes Open in this stub and every step that
            // needs an open connection fails; the real ODP.NET OracleConnection connects to the
            // server named by the connection string.
            throw new OracleException("Oracle: não há servidor Oracle disponível nesta instalação (" + ConnectionString + ")");
        }

        public override void Close() { estado = ConnectionState.Closed; }
        public override void ChangeDatabase(string databaseName) { throw new OracleException("Oracle: conexão não aberta"); }
        public new OracleCommand CreateCommand() { return new OracleCommand { Connection = this }; }
        public new OracleTransaction BeginTransaction() { return (OracleTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted); }
        /// <summary>
        /// GetSchema always throws here, whereas the real class returns metadata tables, such as
        /// the one for OracleMetaDataCollectionNames.Columns, from an open connection.
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { throw new OracleException("Oracle: conexão não aberta"); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Open never succeeds, so this check always throws in this stub, where the real class
            // would start a transaction on the server.
            if (estado != ConnectionState.Open) throw new OracleException("Oracle: conexão não aberta");
            return new OracleTransaction(this, isolationLevel);
        }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    public class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection conexao;
        private readonly IsolationLevel nivel;
        internal OracleTransaction(OracleConnection conexao, IsolationLevel nivel) { this.conexao = conexao; this.nivel = nivel; }
        public override IsolationLevel IsolationLevel => nivel;
        protected override DbConnection DbConnection => conexao;
        public override void Commit() { throw new OracleException("Oracle: conexão não aberta"); }
        public override void Rollback() { throw new OracleException("Oracle: conexão não aberta"); }
    }

    public class OracleParameter : DbParameter
    {
        public OracleDbType OracleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override int Size { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly ArrayList lista = new ArrayList();
        public OracleParameter Add(OracleParameter parametro) { lista.Add(parametro); return parametro; }
        public override int Count => lista.Count;
        public override object SyncRoot => lista.SyncRoot;
        public override int Add(object value) { return lista.Add(value); }
        public override void AddRange(Array values) { lista.AddRange(values); }
        public override void Clear() { lista.Clear(); }
        public override bool Contains(object value) { return lista.Contains(value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { lista.CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public override int IndexOf(object value) { return lista.IndexOf(value); }
        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < lista.Count; i++)
                if (((DbParameter)lista[i]).ParameterName == parameterName) return i;
            return -1;
        }
        public override void Insert(int index, object value) { lista.Insert(index, value); }
        public override void Remove(object value) { lista.Remove(value); }
        public override void RemoveAt(int index) { lista.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { lista.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return (DbParameter)lista[index]; }
        protected override DbParameter GetParameter(string parameterName) { return GetParameter(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { lista[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { lista[IndexOf(parameterName)] = value; }
    }

    public class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parametros = new OracleParameterCollection();

        public OracleCommand() { }
        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }

        /// <summary>
        /// ArrayBindCount is only stored and changes nothing in this stub, whereas the real command
        /// uses it to bind an array of values to each parameter and run the statement once per
        /// element.
        /// </summary>
        public int ArrayBindCount { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleTransaction Transaction { get; set; }
        public new OracleParameterCollection Parameters => parametros;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OracleConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parametros;
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OracleTransaction)value; }

        public override void Cancel() { }
        public override void Prepare() { }
        /// <summary>
        /// Every Execute method throws instead of running CommandText against a server, unlike the
        /// real OracleCommand.
        /// </summary>
        public override int ExecuteNonQuery() { throw SemConexao(); }
        public override object ExecuteScalar() { throw SemConexao(); }
        public new OracleDataReader ExecuteReader() { throw SemConexao(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw SemConexao(); }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        private OracleException SemConexao()
        {
            return new OracleException("Oracle: conexão não aberta; não há servidor Oracle disponível nesta instalação");
        }
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
    }

    /// <summary>Leitor sobre um DbDataReader qualquer; nunca é criado, pois não há conexão Oracle aberta.</summary>
    public class OracleDataReader : DbDataReader
    {
        private readonly DbDataReader leitor;
        internal OracleDataReader(DbDataReader leitor) { this.leitor = leitor; }

        public OracleBlob GetOracleBlob(int i) { return new OracleBlob((byte[])leitor.GetValue(i)); }
        public OracleClob GetOracleClob(int i) { return new OracleClob(leitor.GetString(i)); }

        public override object this[int ordinal] => leitor[ordinal];
        public override object this[string name] => leitor[name];
        public override int Depth => leitor.Depth;
        public override int FieldCount => leitor.FieldCount;
        public override bool HasRows => leitor.HasRows;
        public override bool IsClosed => leitor.IsClosed;
        public override int RecordsAffected => leitor.RecordsAffected;
        public override void Close() { leitor.Close(); }
        public override bool GetBoolean(int ordinal) => leitor.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => leitor.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => leitor.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => leitor.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => leitor.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => leitor.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => leitor.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => leitor.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => leitor.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => leitor.GetEnumerator();
        public override Type GetFieldType(int ordinal) => leitor.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => leitor.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => leitor.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => leitor.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => leitor.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => leitor.GetInt64(ordinal);
        public override string GetName(int ordinal) => leitor.GetName(ordinal);
        public override int GetOrdinal(string name) => leitor.GetOrdinal(name);
        public override string GetString(int ordinal) => leitor.GetString(ordinal);
        public override object GetValue(int ordinal) => leitor.GetValue(ordinal);
        public override int GetValues(object[] values) => leitor.GetValues(values);
        public override bool IsDBNull(int ordinal) => leitor.IsDBNull(ordinal);
        public override bool NextResult() => leitor.NextResult();
        public override bool Read() => leitor.Read();
    }
}

namespace Oracle.ManagedDataAccess.Types
{
    public class OracleBlob
    {
        private readonly byte[] dados;
        public OracleBlob(byte[] dados) { this.dados = dados ?? new byte[0]; }
        public long Length => dados.Length;
        /// <summary>
        /// Read always copies from the start of the data and keeps no position, so repeated calls
        /// return the same bytes; the real OracleBlob is a Stream whose reads advance its Position.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            int n = Math.Min(count, dados.Length);
            Array.Copy(dados, 0, buffer, offset, n);
            return n;
        }
    }

    public class OracleClob
    {
        public OracleClob(string valor) { Value = valor ?? ""; }
        public long Length => Value.Length;
        public string Value { get; }
    }
}
