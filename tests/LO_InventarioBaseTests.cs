/*
 * Tests LO_InventarioBase against throwaway SQLite databases. Each test builds a fresh database
 * file through CrearBase, which overwrites the shared static Conexion.cadena. The cases cover
 * which rows ObtenerFaltantes returns, its empty result on bad data or a missing table, and
 * GenerarGrafico's null check.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using SistemaVentasUI.Logica;
using SistemaVentasUI.Models;
using Xunit;

namespace SistemaVentasUI.Tests
{
    public class LO_InventarioBaseTests
    {
        // Points Conexion.cadena at a new temporary database; valores holds four a row.
        private static void CrearBase(bool conTabla, params object[] valores)
        {
            // Path.GetTempFileName creates an empty file, which SQLite opens as a new empty
            // database.
            Conexion.cadena = "Data Source=" + Path.GetTempFileName();
            using (var connection = new SQLiteConnection(Conexion.cadena))
            {
                connection.Open();
                // Without the table the inserts would fail, so callers passing false must pass no
                // values.
                if (conTabla)
                    new SQLiteCommand(File.ReadAllText("Inventario.sql"), connection).ExecuteNonQuery();
                // A value count not divisible by four throws on the last partial row.
                for (int fila = 0; fila < valores.Length; fila += 4)
                {
                    var command = new SQLiteCommand("insert into Inventario values (@0, @1, @2, @3)", connection);
                    for (int i = 0; i < 4; i++)
                        command.Parameters.AddWithValue("@" + i, valores[fila + i]);
                    command.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void ObtenerFaltantes_DevuelveCantidadCeroYNegativa()
        {
            // Quantities 0 and -2 come back and 5 does not, in inserted order.
            CrearBase(true, 7, "Lapiz HB", 2.5, 0, 8, "Goma", 1.75, 5, 9, "Regla 30cm", 3.25, -2);
            Assert.Equal(new[] { (7, "Lapiz HB", 2.5, 0), (9, "Regla 30cm", 3.25, -2) },
                LO_InventarioBase.Instancia.ObtenerFaltantes().Select(a => (a.IdArticulo, a.Descripcion, a.Precio, a.Cantidad)));
        }

        [Fact]
        public void ObtenerFaltantes_ErrorDevuelveListaVacia()
        {
            // One null price makes the whole call return empty rather than skipping that row.
            CrearBase(true, 1, "Lapiz", 2.5, 0, 2, "Goma", DBNull.Value, 0, 3, "Regla", 3.25, -1);
            Assert.Empty(LO_InventarioBase.Instancia.ObtenerFaltantes());
            CrearBase(false);
            Assert.Empty(LO_InventarioBase.Instancia.ObtenerFaltantes());
        }

        [Fact]
        public void GenerarGrafico_RechazaSoloNull()
        {
            Assert.Throws<ArgumentNullException>(() => LO_InventarioBase.Instancia.GenerarGrafico(null));
            // An empty list is accepted without throwing.
            LO_InventarioBase.Instancia.GenerarGrafico(new List<Articulo>());
        }
    }
}
