/*
 * Reads and writes rows of one table through ADO.NET. Each call opens its own connection from the
 * web.config entry named DatabaseName and the factory for its providerName, then disposes of it.
 * Values travel as numbered @p parameters. Rows come back as items that the owning page creates
 * through GetDataProviderItem, and each item holds every column the reader returns. Parameters
 * holds one entry per index field, and SelectItem turns these entries into equality filters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;

namespace PROJETO.DataProviders
{
    // One table of one database (a connection string of web.config, reached through its providerName).
    public class GeneralDataProvider
    {
        private readonly IGeneralDataProvider BasePage;
        public readonly string Name;
        public readonly string DatabaseName;
        public readonly string TableName;
        public readonly string IndexName;
        /// <summary>
        /// Keyed by column name, with one entry per index field given to the constructor. A
        /// repeated name keeps a single entry.
        /// </summary>
        public readonly Dictionary<string, GeneralDataProviderParameter> Parameters = new Dictionary<string, GeneralDataProviderParameter>();
        public string ValueField;
        public string TextField;
        /// <summary>
        /// Set by FillAuxiliarTables. It is null when no row matched, because SelectItem ends in
        /// FirstOrDefault.
        /// </summary>
        public GeneralDataProviderItem Item;

        public GeneralDataProvider(IGeneralDataProvider BasePage, string Name, string DatabaseName, string TableName, string IndexName = null, params string[] IndexFields)
        {
            this.BasePage = BasePage;
            this.Name = Name;
            this.DatabaseName = DatabaseName;
            this.TableName = TableName;
            this.IndexName = IndexName;
            foreach (string Campo in IndexFields)
                Parameters[Campo] = new GeneralDataProviderParameter();
        }

        // The row at PageNumber among those that the parameters select.
        public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
        {
            // The whole filtered result is read before Skip. A PageNumber of 2 returns the third
            // row, and a number past the end returns null. There is no ORDER BY, so a row's
            // position follows the database's own order.
            return SelectItems(Parameters.ToDictionary(p => p.Key, p => p.Value.Parameter.GetValue())).Skip(PageNumber).FirstOrDefault();
        }

        public List<GeneralDataProviderItem> SelectItems(IDictionary<string, object> Filtros)
        {
            var Itens = new List<GeneralDataProviderItem>();
            using (DbConnection Conexao = Conectar())
            {
                DbCommand Comando = Conexao.CreateCommand();
                Comando.CommandText = "SELECT * FROM " + TableName;
                // With no filters there is no WHERE and every row is read. With {CAT_ID: 3} the
                // text becomes SELECT * FROM TB_CATEGORIA WHERE CAT_ID = @p0.
                if (Filtros.Count > 0)
                    Comando.CommandText += " WHERE " + String.Join(" AND ", Filtros.Select(f => f.Key + " = " + AddParameter(Comando, f.Value)));
                using (DbDataReader Leitor = Comando.ExecuteReader())
                    while (Leitor.Read())
                    {
                        // Each row gets a fresh item from the page, and every column read replaces
                        // that item's field of the same name. Database nulls arrive as
                        // DBNull.Value, not null.
                        GeneralDataProviderItem ProviderItem = BasePage.GetDataProviderItem(this);
                        for (int i = 0; i < Leitor.FieldCount; i++)
                            (ProviderItem.Fields[Leitor.GetName(i)] = new GeneralDataField()).SetValue(Leitor.GetValue(i));
                        Itens.Add(ProviderItem);
                    }
            }
            return Itens;
        }

        // Writes the fields that hold a value.
        public void InsertItem(GeneralDataProviderItem ProviderItem)
        {
            using (DbConnection Conexao = Conectar())
            {
                DbCommand Comando = Conexao.CreateCommand();
                // Only non-null values are written. LAN_ID, which the Gerar process never sets,
                // stays out of the column list. ToList fixes the order, so the column names and
                // the parameters below pair up one to one.
                var Campos = ProviderItem.Fields.Where(f => f.Value.GetValue() != null).ToList();
                // For example, with only LAN_DESCRICAO and LAN_PARCELA set, this gives INSERT INTO
                // TB_LANCAMENTO (LAN_DESCRICAO, LAN_PARCELA) VALUES (@p0, @p1).
                Comando.CommandText = "INSERT INTO " + TableName + " (" + String.Join(", ", Campos.Select(c => c.Key)) +
                    ") VALUES (" + String.Join(", ", Campos.Select(c => AddParameter(Comando, c.Value.GetValue()))) + ")";
                // No transaction spans several calls, so each insert stands on its own.
                Comando.ExecuteNonQuery();
            }
        }

        private DbConnection Conectar()
        {
            // A name missing from web.config gives null here, and the next line then throws.
            ConnectionStringSettings Configuracao = ConfigurationManager.ConnectionStrings[DatabaseName];
            DbConnection Conexao = DbProviderFactories.GetFactory(Configuracao.ProviderName).CreateConnection();
            Conexao.ConnectionString = Configuracao.ConnectionString;
            Conexao.Open();
            return Conexao;
        }

        private static string AddParameter(DbCommand Comando, object Valor)
        {
            DbParameter Parametro = Comando.CreateParameter();
            // The name comes from the count of parameters so far, which gives @p0, @p1 and so on,
            // each unique within the command.
            Parametro.ParameterName = "@p" + Comando.Parameters.Count;
            // ADO.NET sends SQL NULL through DBNull.Value, not through a null Value.
            Parametro.Value = Valor ?? DBNull.Value;
            Comando.Parameters.Add(Parametro);
            return Parametro.ParameterName;
        }
    }
}
