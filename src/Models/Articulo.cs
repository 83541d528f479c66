/*
 * Plain data holder for one article: id, description, price, quantity.
 */
namespace SistemaVentasUI.Models
{
    public class Articulo
    {
        public int IdArticulo { get; set; }
        public string Descripcion { get; set; }
        public double Precio { get; set; }
        public int Cantidad { get; set; }
    }
}
