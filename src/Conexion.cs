namespace SistemaVentasUI.Logica
{
    public class Conexion
    {
        // The program's SQLite database; a caller may point it at another file.
        public static string cadena = "Data Source=SistemaVentas.db";
    }
}
