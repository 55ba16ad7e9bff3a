/*
 * Runs SQL against the database named by the scgde connection string, through whatever ADO.NET
 * provider that entry names, and maps a first result row onto an entity by property name.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Caltavan.Comun
{
    public static class Datos
    {
        static ConnectionStringSettings cadena = ConfigurationManager.ConnectionStrings["scgde"];
        static DbProviderFactory proveedor = DbProviderFactories.GetFactory(cadena.ProviderName);

        public static DataTable Ejecutar(string sql, params object[] parametros)
        {
            DataTable dt = new DataTable();
            using (DbConnection cn = proveedor.CreateConnection())
            {
                cn.ConnectionString = cadena.ConnectionString;
                DbDataAdapter da = proveedor.CreateDataAdapter();
                da.SelectCommand = cn.CreateCommand();
                da.SelectCommand.CommandText = sql;
                for (int i = 0; i < parametros.Length; i++)
                {
                    DbParameter p = da.SelectCommand.CreateParameter();
                    // Values bind by position: Ejecutar(sql, 5, "x") sets @p0 = 5 and @p1 = "x",
                    // so placeholders must be numbered in argument order.
                    p.ParameterName = "@p" + i;
                    p.Value = parametros[i];
                    da.SelectCommand.Parameters.Add(p);
                }
                // Fill opens and closes the connection itself; statements that return no rows,
                // such as INSERT or UPDATE, still run and leave dt empty.
                da.Fill(dt);
            }
            return dt;
        }

        public static T Traer<T>(string sql, params object[] parametros) where T : class, new()
        {
            DataTable dt = Ejecutar(sql, parametros);
            if (dt.Rows.Count == 0)
                return null;

            T entidad = new T();
            foreach (var pi in typeof(T).GetProperties())
                pi.SetValue(entidad, Convert.ChangeType(dt.Rows[0][pi.Name], pi.PropertyType), null);
            return entidad;
        }
    }
}
