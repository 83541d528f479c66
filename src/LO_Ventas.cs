/*
 * Finds inventory items whose quantity is zero or below by querying SQLite through the connection
 * string in Conexion.cadena, turning each row into an Articulo. A lazily created shared instance
 * exposes the lookup, and GenerarGrafico only rejects a null list.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using SistemaVentasUI.Models;

namespace SistemaVentasUI.Logica
{
    internal class LO_Inventario
    {
        public LO_Inventario() { }
    }
    public class LO_InventarioBase
    {
        private static LO_InventarioBase _instancia;
        /// <summary>
        /// Created on the first read of Instancia and reused after that.
        /// </summary>
        public static LO_InventarioBase Instancia => _instancia ?? (_instancia = new LO_InventarioBase());

        /// <summary>
        /// A null list throws ArgumentNullException; any other list returns with no effect.
        /// </summary>
        public void GenerarGrafico(List<Articulo> faltantes)
        {
            if (faltantes == null)
                throw new ArgumentNullException(nameof(faltantes));
        }

        public List<Articulo> ObtenerFaltantes()
        {
            var faltantes = new List<Articulo>();
            try
            {
                using (var connection = new SQLiteConnection(Conexion.cadena))
                {
                    connection.Open();
                    // Zero and negative quantities both count as missing.
                    string query = "select * from Inventario where Cantidad <= 0";
                    SQLiteCommand commandMostrar = new SQLiteCommand(query, connection);
                    commandMostrar.CommandType = System.Data.CommandType.Text;

                    using (SQLiteDataReader reader = commandMostrar.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each column is read as text and then parsed, so a value that fails
                            // to parse jumps to the catch.
                            Articulo articulo = new Articulo()
                            {
                                IdArticulo = int.Parse(reader["IdArticulo"].ToString()),
                                Descripcion = reader["Descripcion"].ToString(),
                                Precio = double.Parse(reader["Precio"].ToString()),
                                Cantidad = int.Parse(reader["Cantidad"].ToString())
                            };
                            faltantes.Add(articulo);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a parse error partway through, discards rows already read
                // and returns an empty list.
                faltantes = new List<Articulo>();
            }
            return faltantes;
        }
    }
}
