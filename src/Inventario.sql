CREATE TABLE Inventario (IdArticulo INTEGER PRIMARY KEY, Descripcion TEXT, Precio REAL, Cantidad INTEGER);
