/*
 * Prints each article that LO_InventarioBase reports as short, with id, description, price and
 * quantity, then charts that same list.
 */
using System;
using SistemaVentasUI.Logica;

namespace SistemaVentasUI.Example
{
    internal class Program
    {
        private static void Main()
        {
            var faltantes = LO_InventarioBase.Instancia.ObtenerFaltantes();
            foreach (var articulo in faltantes)
                Console.WriteLine($"{articulo.IdArticulo} {articulo.Descripcion} {articulo.Precio} {articulo.Cantidad}");
            LO_InventarioBase.Instancia.GenerarGrafico(faltantes);
        }
    }
}
