using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Caltavan.Comun
{
    // Acceso a la base de datos de la cadena de conexion "scgde" de web.config; parametros @p0, @p1...
    public static class Datos
    {
        static ConnectionStringSettings cadena = ConfigurationManager.ConnectionStrings["scgde"];
        static DbProviderFactory proveedor = DbProviderFactories.GetFactory(cadena.ProviderName);

        static DbCommand Comando(string sql, object[] parametros)
        {
            DbConnection cn = proveedor.CreateConnection();
            cn.ConnectionString = cadena.ConnectionString;
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < parametros.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = parametros[i];
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static DataTable Listar(string sql, params object[] parametros)
        {
            DataTable dt = new DataTable();
            using (DbCommand cmd = Comando(sql, parametros))
            using (cmd.Connection)
            using (DbDataAdapter da = proveedor.CreateDataAdapter())
            {
                da.SelectCommand = cmd;
                da.Fill(dt);
            }
            return dt;
        }

        public static void Ejecutar(string sql, params object[] parametros)
        {
            using (DbCommand cmd = Comando(sql, parametros))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
