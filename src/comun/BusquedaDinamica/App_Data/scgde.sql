CREATE TABLE Usuarios (IdUsuario INTEGER PRIMARY KEY, Login TEXT, Clave TEXT);
CREATE TABLE Accesos (IdUsuario INTEGER, Pagina TEXT);
CREATE TABLE Gerencia (IdGerencia INTEGER PRIMARY KEY, Descripcion TEXT);
CREATE TABLE Areas (IdArea INTEGER PRIMARY KEY, Descripcion TEXT, IdGerencia INTEGER);
CREATE TABLE TipoDocumento (IdTipo INTEGER PRIMARY KEY, Descripcion TEXT);
CREATE TABLE Temas (IdTema INTEGER PRIMARY KEY, Descripcion TEXT);
CREATE TABLE Indices (IdDocumento INTEGER PRIMARY KEY, IdTipo INTEGER, IdArea INTEGER, IdTema INTEGER,
  Numero TEXT DEFAULT '', Emisor TEXT DEFAULT '', Destinatario TEXT DEFAULT '', PalabrasClave TEXT DEFAULT '',
  Titulo TEXT DEFAULT '', Fecha TEXT);
CREATE TABLE Favoritos (IdFavorito INTEGER PRIMARY KEY, IdDocumento INTEGER, IdUsuario INTEGER, Fecha TEXT, Estado INTEGER);
CREATE TABLE Archivos (Id INTEGER PRIMARY KEY, IdDocumento INTEGER, NombreArchivo TEXT, Contenido BLOB);
INSERT INTO Usuarios VALUES (1, 'admin', 'admin');
INSERT INTO Accesos VALUES (1, 'Busqueda_Form.aspx'), (1, 'Favoritos_Form.aspx'), (1, 'Archivos_Form.aspx');
