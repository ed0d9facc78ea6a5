using System.Configuration;
using Npgsql;

namespace CRM.Models
{
    public static class Db
    {
        // Opens the "CRM" connection string of Web.config (PostgreSQL stands in for SQL Server).
        public static NpgsqlConnection Open()
        {
            var con = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["CRM"].ConnectionString);
            con.Open();
            return con;
        }
    }
}
