using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace dba
{
    /// <summary>
    /// Connection to one database, the ERP's or another, over ODBC. The connection string is the
    /// App.config connection string named after the server plus the database.
    /// </summary>
    public class DbAcessoProgress
    {
        private OdbcConnection conexao;
        private bool somenteLeitura;

        public string Banco { get; private set; }
        public string Servidor { get; private set; }

        public DbAcessoProgress(string banco, bool somenteLeitura, bool abreConexao, string servidor)
        {
            Banco = banco;
            Servidor = servidor;
            this.somenteLeitura = somenteLeitura;
            conexao = new OdbcConnection(ConfigurationManager.ConnectionStrings[servidor].ConnectionString + ";Database=" + banco);
            if (abreConexao)
                conexao.Open();
        }

        /// <summary>
        /// Runs a query with ? markers; the values are passed as parameters, in order.
        /// </summary>
        public DataTable Consulta(string sql, params object[] parametros)
        {
            DataTable tabela = new DataTable();
            using (OdbcCommand comando = Comando(sql, parametros))
            using (OdbcDataAdapter adaptador = new OdbcDataAdapter(comando))
            {
                adaptador.Fill(tabela);
            }
            return tabela;
        }

        /// <summary>
        /// Runs a statement with ? markers and returns the rows it touched. A read-only connection
        /// refuses it.
        /// </summary>
        public int Executa(string sql, params object[] parametros)
        {
            if (somenteLeitura)
                throw new InvalidOperationException("Conexão somente leitura com " + Banco + ": gravação recusada.");
            using (OdbcCommand comando = Comando(sql, parametros))
            {
                return comando.ExecuteNonQuery();
            }
        }

        public void FechaConexao()
        {
            conexao.Close();
        }

        private OdbcCommand Comando(string sql, object[] parametros)
        {
            OdbcCommand comando = new OdbcCommand(sql, conexao);
            foreach (object valor in parametros)
                comando.Parameters.AddWithValue("?", valor ?? DBNull.Value);
            return comando;
        }
    }
}
