-- Stand-in for the host program's own database objects: the tables and views of the host that no
-- entity of this product defines, and a little sample data for a first run. Run by Host.exe after
-- the parts' own schema step; every statement may run again.

CREATE TABLE IF NOT EXISTS ut_DBAccessInfo (
  ID VARCHAR(20) NOT NULL PRIMARY KEY,
  Server VARCHAR(255) NOT NULL,
  DBName VARCHAR(255) NOT NULL,
  UserID VARCHAR(255) NULL,
  Pwd VARCHAR(255) NULL,
  AuthMode INT NOT NULL DEFAULT 0
);

-- Sample users: ADMIN (created with the database) in group ADMIN, which holds the permissions
-- the parts check; CAPTURA, with no password, in group CAPTURA, which may only pay supplier
-- receipts, so a denied permission can be tried with ENT_USER=CAPTURA.
INSERT INTO usergroup (sys_timestamp, sys_guid, sys_dtcreated, description, groupid)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'Administradores', 'ADMIN' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM usergroup WHERE groupid = 'ADMIN');
INSERT INTO usergroup (sys_timestamp, sys_guid, sys_dtcreated, description, groupid)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'Captura', 'CAPTURA' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM usergroup WHERE groupid = 'CAPTURA');
INSERT INTO tuser (sys_timestamp, sys_guid, sys_dtcreated, userid, username, locked, pwdmd5)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'CAPTURA', 'CAPTURISTA', 0, 'd41d8cd98f00b204e9800998ecf8427e' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM tuser WHERE userid = 'CAPTURA');
INSERT INTO user_usergroup_ (sys_timestamp, sys_guid, sys_dtcreated, `groups`, users)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), g.sys_pk, u.sys_pk FROM usergroup g, tuser u
  WHERE (g.groupid, u.userid) IN (('ADMIN', 'ADMIN'), ('CAPTURA', 'CAPTURA'))
    AND NOT EXISTS (SELECT 1 FROM user_usergroup_ x WHERE x.`groups` = g.sys_pk AND x.users = u.sys_pk);

-- Stock, minimum and maximum of each product in each warehouse (read by the requisitions).
CREATE TABLE IF NOT EXISTS ExistenciaAlmacen (
  IProducto INT NOT NULL,
  IAlmacen INT NOT NULL,
  Existencia DECIMAL(19,4) NOT NULL DEFAULT 0,
  Minimo DECIMAL(19,4) NOT NULL DEFAULT 0,
  Maximo DECIMAL(19,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (IProducto, IAlmacen)
);

-- Recipes: the ingredients of a product and their quantity per unit.
CREATE TABLE IF NOT EXISTS Receta (
  IProducto INT NOT NULL,
  IIngrediente INT NOT NULL,
  Cantidad DECIMAL(19,4) NOT NULL,
  PRIMARY KEY (IProducto, IIngrediente)
);

-- Customer orders and what is left to supply of each line.
CREATE TABLE IF NOT EXISTS Pedido (
  sys_pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Folio INT NOT NULL,
  Cliente VARCHAR(120) NOT NULL,
  Fecha DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS DPedido (
  sys_pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IPedido INT NOT NULL,
  IProducto INT NOT NULL,
  Cantidad DECIMAL(19,4) NOT NULL,
  Surtido DECIMAL(19,4) NOT NULL DEFAULT 0
);

-- Tax settings: each of the four purchase taxes as "rate%|a|alternate rate%".
CREATE TABLE IF NOT EXISTS cfgImpuesto (
  Sys_PK INT NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(60) NOT NULL,
  I1Compra VARCHAR(30) NOT NULL,
  I2Compra VARCHAR(30) NOT NULL,
  I3Compra VARCHAR(30) NOT NULL,
  I4Compra VARCHAR(30) NOT NULL
);
INSERT IGNORE INTO cfgImpuesto VALUES (1, 'IVA 16%', '0%', '0%', '16%|a|0%', '0%'), (2, 'Tasa cero', '0%', '0%', '0%|a|0%', '0%');

-- Days a supplier takes to deliver.
ALTER TABLE Proveedor ADD COLUMN IF NOT EXISTS DiasEntrega INT NOT NULL DEFAULT 0;

-- A folio is used once in its block: saving a taken one fails, and fijarFolio goes on to the next.
ALTER TABLE FoliosDocumentos ADD UNIQUE INDEX IF NOT EXISTS UX_FoliosDocumentos_Block_Folio (Block, Folio);

-- The host's settings store (name and value).
CREATE TABLE IF NOT EXISTS ut_Variables (
  Nombre VARCHAR(60) NOT NULL PRIMARY KEY,
  Valor VARCHAR(255) NULL
);

-- Bank accounts and the last cheque written on each.
CREATE TABLE IF NOT EXISTS Chequera (
  Sys_PK INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(80) NOT NULL,
  UltimoCheque INT NOT NULL DEFAULT 0
);
INSERT IGNORE INTO Chequera VALUES (1, 'Banco Nacional 0123', 1000), (2, 'Banco del Norte 0456', 500);

-- What is charged and paid of each payable document.
ALTER TABLE DCxP ADD COLUMN IF NOT EXISTS Cargo DECIMAL(19,4) NOT NULL DEFAULT 0;
ALTER TABLE DCxP ADD COLUMN IF NOT EXISTS Abono DECIMAL(19,4) NOT NULL DEFAULT 0;

-- Expenses, cash movements, bank movements and applications of payables, as the DIOT reads them.
CREATE TABLE IF NOT EXISTS ut_Gasto (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IProveedor INT NOT NULL,
  Fecha DATETIME NOT NULL,
  Total DECIMAL(19,4) NOT NULL,
  IMovCaja INT NULL,
  IMovChequera INT NULL,
  StatusAdministrativo INT NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS MovCaja (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Fecha DATETIME NOT NULL,
  Efectivo DECIMAL(19,4) NOT NULL
);
CREATE TABLE IF NOT EXISTS AplCxP (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Fecha DATETIME NOT NULL,
  AplicadoA INT NOT NULL,
  FK_DCxP_AplicadoA INT NOT NULL,
  Importe DECIMAL(19,4) NOT NULL
);
ALTER TABLE MovCuenta ADD COLUMN IF NOT EXISTS Aplicacion DATETIME NULL;
ALTER TABLE MovCuenta ADD COLUMN IF NOT EXISTS Egreso DECIMAL(19,4) NOT NULL DEFAULT 0;
ALTER TABLE DCxP ADD COLUMN IF NOT EXISTS uf_IGasto INT NULL;
ALTER TABLE DCxP ADD COLUMN IF NOT EXISTS ICompra INT NULL;
ALTER TABLE Compra ADD COLUMN IF NOT EXISTS IMovCaja INT NULL;
ALTER TABLE Compra ADD COLUMN IF NOT EXISTS IMovChequera INT NULL;

-- Product lines, and the sales lines of each point of sale by day (ND_Fecha as yyyymmdd).
CREATE TABLE IF NOT EXISTS Linea (
  Sys_PK INT NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(80) NOT NULL
);
INSERT IGNORE INTO Linea VALUES (1, 'Papelería'), (2, 'Alimentos');
CREATE TABLE IF NOT EXISTS VentasZ (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ND_Fecha INT NOT NULL,
  ICConsumo INT NOT NULL,
  IProducto INT NOT NULL,
  Codigo VARCHAR(30) NOT NULL,
  Descripcion VARCHAR(120) NOT NULL,
  Unidad VARCHAR(10) NOT NULL,
  Cantidad DECIMAL(19,4) NOT NULL,
  Importe DECIMAL(19,4) NOT NULL
);
ALTER TABLE CConsumo ADD COLUMN IF NOT EXISTS porcentaje_esperado DECIMAL(9,4) NULL;

-- Customer accounts (DCxC: Documento 19 is a receipt, its amount in Haber), sales agents with
-- their commission type (1 prospector, 2 promoter), payment agreements and the receipts that
-- fulfil them, customer notes, the marketing captures, and the customer balances view.
ALTER TABLE Venta ADD COLUMN IF NOT EXISTS ICliente INT NULL;
ALTER TABLE Venta ADD COLUMN IF NOT EXISTS IAgente INT NULL;
CREATE TABLE IF NOT EXISTS DCxC (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Sys_TimeStamp DATETIME NULL,
  Sys_GUID VARCHAR(32) NOT NULL UNIQUE,
  Sys_DTCreated DATETIME NULL,
  Documento INT NOT NULL,
  Referencia VARCHAR(25) NOT NULL,
  Fecha DATETIME NOT NULL,
  Vencimiento DATETIME NOT NULL,
  ICliente INT NOT NULL,
  IVenta INT NULL,
  Debe DECIMAL(19,4) NOT NULL DEFAULT 0,
  Haber DECIMAL(19,4) NOT NULL DEFAULT 0,
  IntMoratorios DECIMAL(19,4) NOT NULL DEFAULT 0,
  Pagos DECIMAL(19,4) NOT NULL DEFAULT 0,
  Bonificaciones DECIMAL(19,4) NOT NULL DEFAULT 0,
  AcuerdoDePago INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Agente (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Codigo VARCHAR(20) NOT NULL UNIQUE,
  Nombre VARCHAR(120) NOT NULL
);
CREATE TABLE IF NOT EXISTS CfgTComisionAgente (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IAgente INT NOT NULL,
  TipoComision INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ut_CRM_Acuerdos (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Sys_TimeStamp DATETIME NULL,
  Sys_GUID VARCHAR(32) NOT NULL UNIQUE,
  Sys_DTCreated DATETIME NULL,
  Referencia VARCHAR(50) NOT NULL,
  IVenta INT NULL,
  IPagare INT NOT NULL,
  IUsuario INT NOT NULL,
  ResponsableAcuerdo VARCHAR(120) NULL,
  ImporteAcordado DECIMAL(19,4) NOT NULL,
  FPagoAcordada DATETIME NOT NULL,
  FechaCumplimiento DATETIME NULL,
  Cumplido TINYINT(1) NOT NULL DEFAULT 0,
  IRecibo INT NULL
);
CREATE TABLE IF NOT EXISTS ut_CRM_Acuerdos_Recibos_ (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Sys_TimeStamp DATETIME NULL,
  Sys_GUID VARCHAR(32) NOT NULL UNIQUE,
  Sys_DTCreated DATETIME NULL,
  Sys_DTExported DATETIME NULL,
  Fecha DATETIME NOT NULL,
  IAcuerdo INT NOT NULL,
  IRecibo INT NOT NULL,
  IUsuario INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ut_CRMNotaCliente (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Sys_TimeStamp DATETIME NULL,
  Sys_GUID VARCHAR(32) NOT NULL UNIQUE,
  Sys_DTCreated DATETIME NULL,
  fk_Cliente INT NOT NULL,
  Notas TEXT NOT NULL,
  Usuario VARCHAR(20) NOT NULL
);
CREATE TABLE IF NOT EXISTS tmktProdProspectador (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FechaCaptura DATETIME NOT NULL,
  IProspectador INT NOT NULL,
  DatosNuevos INT NOT NULL,
  Canalizados INT NOT NULL,
  Afiliados INT NOT NULL
);
CREATE TABLE IF NOT EXISTS tmktFactProsp (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IProspectador INT NOT NULL,
  IPromotor INT NOT NULL,
  IVenta INT NOT NULL,
  FechaCaptura DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS tmktProdPromotor (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FechaCaptura DATETIME NOT NULL,
  IPromotor INT NOT NULL,
  Afiliados INT NOT NULL
);
-- The open balance of each customer document but receipts, with its due date and, when the
-- document has a current payment agreement, the agreed date (both also as yyyymmdd numbers).
CREATE OR REPLACE VIEW qryCRMSaldoClientes AS
  SELECT D.Sys_PK, C.Codigo AS CCodigo, C.Nombre AS CNombre, A.Nombre AS ANombre, D.Referencia, D.Vencimiento,
    AP.FPagoAcordada AS VencimientoAcuerdo,
    YEAR(D.Vencimiento) * 10000 + MONTH(D.Vencimiento) * 100 + DAY(D.Vencimiento) AS NDFecha,
    COALESCE(YEAR(AP.FPagoAcordada) * 10000 + MONTH(AP.FPagoAcordada) * 100 + DAY(AP.FPagoAcordada), 0) AS NDFechaAcuerdo,
    (D.Debe + D.IntMoratorios) - (D.Pagos + D.Bonificaciones) AS Saldo,
    D.AcuerdoDePago AS AcuerdoPago
  FROM DCxC D INNER JOIN Cliente C ON D.ICliente = C.Sys_PK
    LEFT JOIN Venta V ON D.IVenta = V.Sys_PK LEFT JOIN Agente A ON V.IAgente = A.Sys_PK
    LEFT JOIN ut_CRM_Acuerdos AP ON D.AcuerdoDePago = AP.Sys_PK
  WHERE D.Documento <> 19 AND (D.Debe + D.IntMoratorios) - (D.Pagos + D.Bonificaciones) > 0;

-- Cash registers, cashiers and their sales sessions (Corte): opened at a date and time, closed or
-- still open, with the cash counted at the close and their sales by kind (1 own sales, 2 parking,
-- 3 airtime, 4 phone cards); the shift report's views give each session's opening as yyyymmdd
-- (FNum) and seconds after midnight (HA), and one amount per view.
CREATE TABLE IF NOT EXISTS Caja (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Codigo VARCHAR(20) NOT NULL UNIQUE,
  Descripcion VARCHAR(80) NOT NULL
);
CREATE TABLE IF NOT EXISTS Cajero (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Codigo VARCHAR(20) NOT NULL UNIQUE,
  Nombre VARCHAR(120) NOT NULL
);
CREATE TABLE IF NOT EXISTS Corte (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ICaja INT NOT NULL,
  ICajero INT NOT NULL,
  Apertura DATETIME NOT NULL,
  Cierre DATETIME NULL,
  Efectivo DECIMAL(19,4) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VentaCorte (
  Sys_PK INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ICorte INT NOT NULL,
  Tipo INT NOT NULL,
  Importe DECIMAL(19,4) NOT NULL
);
CREATE OR REPLACE VIEW qryReporte AS
  SELECT C.Sys_PK AS Corte, K.Descripcion AS Caja, J.Nombre AS Cajero, C.ICaja, C.ICajero, C.Apertura, C.Cierre,
    YEAR(C.Apertura) * 10000 + MONTH(C.Apertura) * 100 + DAY(C.Apertura) AS FNum, TIME_TO_SEC(C.Apertura) AS HA, IF(C.Cierre IS NULL, 1, 0) AS Abierta
  FROM Corte C INNER JOIN Caja K ON C.ICaja = K.Sys_PK INNER JOIN Cajero J ON C.ICajero = J.Sys_PK;
CREATE OR REPLACE VIEW qryVtaPropiaReport AS SELECT ICorte AS Corte, SUM(Importe) AS VentaPropia FROM VentaCorte WHERE Tipo = 1 GROUP BY ICorte;
CREATE OR REPLACE VIEW qryEstacionamientoReport AS SELECT ICorte AS Corte, SUM(Importe) AS Estacionamiento FROM VentaCorte WHERE Tipo = 2 GROUP BY ICorte;
CREATE OR REPLACE VIEW qryTiempoAireReport AS SELECT ICorte AS Corte, SUM(Importe) AS TA FROM VentaCorte WHERE Tipo = 3 GROUP BY ICorte;
CREATE OR REPLACE VIEW qryTarjetasReport AS SELECT ICorte AS Corte, SUM(Importe) AS Recargas FROM VentaCorte WHERE Tipo = 4 GROUP BY ICorte;
CREATE OR REPLACE VIEW qryEfectivoReport AS SELECT Sys_PK AS Corte, Efectivo FROM Corte WHERE Cierre IS NOT NULL;
CREATE OR REPLACE VIEW qrySobranteReport AS
  SELECT C.Sys_PK AS Corte, C.Efectivo - V.Total AS sobrante FROM Corte C INNER JOIN (SELECT ICorte, SUM(Importe) AS Total FROM VentaCorte GROUP BY ICorte) V ON V.ICorte = C.Sys_PK
  WHERE C.Cierre IS NOT NULL AND C.Efectivo > V.Total;
CREATE OR REPLACE VIEW qryFaltanteReport AS
  SELECT C.Sys_PK AS Corte, V.Total - C.Efectivo AS Faltante FROM Corte C INNER JOIN (SELECT ICorte, SUM(Importe) AS Total FROM VentaCorte GROUP BY ICorte) V ON V.ICorte = C.Sys_PK
  WHERE C.Cierre IS NOT NULL AND C.Efectivo < V.Total;

-- The point of sale's accounts at the top-up web services (RA: other carriers, PT: Telcel); an
-- empty Url takes ENT_TAE_URL's.
CREATE TABLE IF NOT EXISTS ut_TAEConfig (
  Servicio VARCHAR(2) NOT NULL PRIMARY KEY,
  POSID VARCHAR(40) NOT NULL,
  POSPWD VARCHAR(40) NOT NULL,
  Url VARCHAR(255) NULL
);
INSERT IGNORE INTO ut_TAEConfig (Servicio, POSID, POSPWD) VALUES ('RA', 'RA-1001', 'ra-clave'), ('PT', 'PT-2001', 'pt-clave');

-- Catalogs and sample data for a first run.
INSERT INTO Divisa (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, TCambio)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'MXN', 'Peso mexicano', 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Divisa WHERE Codigo = 'MXN');
INSERT INTO Divisa (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, TCambio)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'USD', 'Dólar estadounidense', 17.5 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Divisa WHERE Codigo = 'USD');
INSERT INTO Almacen (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'GRAL', 'Almacén general' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Almacen WHERE Codigo = 'GRAL');
INSERT INTO Almacen (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'SUC1', 'Sucursal centro' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Almacen WHERE Codigo = 'SUC1');
INSERT INTO Producto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Unidad, Precio1, Precio2, Precio3, Precio4, Precio5, CostoUltimo, CostoPromedio, Existencia, Minimo, Maximo, FactorB, IDivisa, ILinea, IMarca, IDepartamento, IClase, MetodoValuacion, Impuestos, ReqSerie, ReqLote, Visible)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'P001', 'Papel bond carta', 'PAQ', 120, 120, 120, 120, 120, 80, 80, 5, 0, 0, 1, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1, 1, 1, 1, 1, 1, 0, 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Producto WHERE Codigo = 'P001');
INSERT INTO Producto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Unidad, Precio1, Precio2, Precio3, Precio4, Precio5, CostoUltimo, CostoPromedio, Existencia, Minimo, Maximo, FactorB, IDivisa, ILinea, IMarca, IDepartamento, IClase, MetodoValuacion, Impuestos, ReqSerie, ReqLote, Visible)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'P002', 'Tinta negra', 'PZA', 350, 350, 350, 350, 350, 250, 250, 20, 0, 0, 1, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1, 1, 1, 1, 1, 1, 0, 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Producto WHERE Codigo = 'P002');
INSERT INTO Producto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Unidad, Precio1, Precio2, Precio3, Precio4, Precio5, CostoUltimo, CostoPromedio, Existencia, Minimo, Maximo, FactorB, IDivisa, ILinea, IMarca, IDepartamento, IClase, MetodoValuacion, Impuestos, ReqSerie, ReqLote, Visible)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'P003', 'Pastel de chocolate', 'PZA', 400, 400, 400, 400, 400, 150, 150, 0, 0, 0, 1, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1, 1, 1, 2, 1, 1, 0, 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Producto WHERE Codigo = 'P003');
INSERT INTO Producto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Unidad, Precio1, Precio2, Precio3, Precio4, Precio5, CostoUltimo, CostoPromedio, Existencia, Minimo, Maximo, FactorB, IDivisa, ILinea, IMarca, IDepartamento, IClase, MetodoValuacion, Impuestos, ReqSerie, ReqLote, Visible)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'P004', 'Harina de trigo', 'KG', 30, 30, 30, 30, 30, 18, 18, 2, 0, 0, 1, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1, 1, 1, 1, 1, 1, 0, 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Producto WHERE Codigo = 'P004');
INSERT INTO Producto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Unidad, Precio1, Precio2, Precio3, Precio4, Precio5, CostoUltimo, CostoPromedio, Existencia, Minimo, Maximo, FactorB, IDivisa, ILinea, IMarca, IDepartamento, IClase, MetodoValuacion, Impuestos, ReqSerie, ReqLote, Visible)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'P005', 'Azúcar', 'KG', 28, 28, 28, 28, 28, 15, 15, 40, 0, 0, 1, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1, 1, 1, 1, 1, 1, 0, 0, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Producto WHERE Codigo = 'P005');
INSERT INTO ExistenciaAlmacen (IProducto, IAlmacen, Existencia, Minimo, Maximo)
  SELECT p.sys_pk, a.sys_pk, v.e, v.mi, v.ma FROM Producto p INNER JOIN (
    SELECT 'P001' c, 5 e, 10 mi, 50 ma UNION ALL SELECT 'P002', 20, 5, 40 UNION ALL SELECT 'P004', 2, 10, 30 UNION ALL SELECT 'P005', 40, 10, 60) v ON v.c = p.Codigo
  INNER JOIN Almacen a ON a.Codigo = 'GRAL'
  WHERE NOT EXISTS (SELECT 1 FROM ExistenciaAlmacen x WHERE x.IProducto = p.sys_pk AND x.IAlmacen = a.sys_pk);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 101, 'Nuevo' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 101);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 102, 'Autorizado' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 102);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 103, 'Pedido' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 103);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 104, 'En tránsito' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 104);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 105, 'Terminado' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 105);
INSERT INTO docf_Status (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 106, 'Cancelado' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Status WHERE ID = 106);
INSERT INTO docf_Tipo (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, Descripcion, Rel_Cliente, Rel_Proveedor, Incl_DProductos, Incl_Exis_Almacen, Incl_CostoUltimo, Incl_PrecioVenta, Incl_ExistGlobal, Rel_Compra, Rel_Cardex, Rel_Venta, Rel_Poliza, Incl_Limite_Dias_EstadoFinal, Incl_Campo1, Incl_Campo2, Incl_Campo3, Omitir_Asunto, Omitir_Notas, IDivisa_Predeterminada, Activo)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 1, 'Requisición de compra', 0, 1, 1, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM docf_Tipo WHERE ID = 1);
INSERT INTO BlockDocumentos (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Serie, Documento, Activo, Fiscal, FInicial, FUltimo)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'REQ', 70, 1, 0, 1, 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM BlockDocumentos WHERE Serie = 'REQ' AND Documento = 70);
INSERT INTO docf_BlockXTipo (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, IBlock, ITipo)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, b.sys_pk, t.sys_pk FROM BlockDocumentos b, docf_Tipo t
  WHERE b.Serie = 'REQ' AND b.Documento = 70 AND t.ID = 1 AND NOT EXISTS (SELECT 1 FROM docf_BlockXTipo x WHERE x.IBlock = b.sys_pk AND x.ITipo = t.sys_pk);
INSERT INTO docf_BlockXGrupoUsuarios (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, IGrupo, IBlock, ITipo)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, g.sys_pk, b.sys_pk, t.sys_pk FROM usergroup g, BlockDocumentos b, docf_Tipo t
  WHERE g.groupid = 'ADMIN' AND b.Serie = 'REQ' AND b.Documento = 70 AND t.ID = 1
    AND NOT EXISTS (SELECT 1 FROM docf_BlockXGrupoUsuarios x WHERE x.IGrupo = g.sys_pk AND x.IBlock = b.sys_pk AND x.ITipo = t.sys_pk);

-- Permissions the parts check (sitem.itemid); group ADMIN holds them all.
CREATE TEMPORARY TABLE host_items (itemid VARCHAR(32) NOT NULL, description VARCHAR(250) NOT NULL);
INSERT INTO host_items VALUES
  ('MCR-00-00-001', 'Contrarrecibos.Agregar'),
  ('MCR-00-00-002', 'Contrarrecibos.Editar'),
  ('MCR-00-00-003', 'Contrarrecibos.Cancelar'),
  ('MCR-00-00-004', 'Contrarrecibos.Pagar'),
  ('MCR-00-00-005', 'Contrarrecibos.Explorar'),
  ('MCR-00-00-006', 'Contrarrecibos.Configurar'),
  ('FX1-72-12-000', 'Contrarrecibos.MovimientoFueraDePeriodo'),
  ('FX1-20-40-001', 'PermitirAccederDocFlujo'),
  ('FX1-20-40-101', 'PermitirAgregarDocFlujo'),
  ('FX1-20-40-102', 'PermitirModificarDocFlujo'),
  ('DFJ-00-00-003', 'PermitirEliminarDocFlujo'),
  ('FX1-20-40-202', 'PermitirConfigBlockXTipoDoc'),
  ('FX1-20-40-203', 'PermitirConfigBlockXGpoUser'),
  ('DFJ-00-00-006', 'PermitirEstablecerPermisosXStatus'),
  ('FX1-20-40-105', 'PermitirUnirDocFlujo'),
  ('FX1-20-40-106', 'PermitirDividirDocFlujo'),
  ('FX1-20-40-003', 'PermitirImprimirDocumento'),
  ('FX1-20-40-004', 'PermitirImpDifCantOriCantEje'),
  ('FX1-20-40-005', 'PermitirRealizarProd'),
  ('FX1-20-40-006', 'PermitirCompararCostos'),
  ('FX1-20-40-204', 'PermitirAccederConfigLocal'),
  ('FX1-20-40-205', 'PermitirSeleccionarTipoDocumento'),
  ('FX1-20-40-206', 'PermitirSeleccionarSerieYFolioDocumento'),
  ('FX1-20-40-207', 'PermitirSeleccionarAlmacenOrigen'),
  ('FX1-20-40-107', 'PermitirGenDocProdDBM'),
  ('FX1-20-40-110', 'PermitirGenDocAIngredientes'),
  ('FX1-20-40-108', 'PermitirGenReqApartirdeOtra'),
  ('FX1-20-40-109', 'PermitirGenReqXFaltantes'),
  ('FX1-20-40-401', 'PermitirAccesoTipoReq'),
  ('FX1-20-40-402', 'PermitirAgregarTipoReq'),
  ('FX1-20-40-403', 'PermitirEditarTipoReq'),
  ('FX1-20-40-404', 'PermitirEliminarTipoReq'),
  ('FX1-20-40-008', 'PermitirExportarMVI'),
  ('FX1-20-40-007', 'PermitirImportarMVI'),
  ('FX1-20-40-103', 'PermitirAutorizarRequisicion'),
  ('FX1-20-40-104', 'PermitirCancelarRequisicion'),
  ('FX1-20-40-201', 'PermitirAccesoAConfiguracion'),
  ('FX1-20-40-111', 'PermitirGenApartirPedidos');
INSERT INTO sitem (sys_timestamp, sys_guid, sys_dtcreated, itemid, description)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), h.itemid, MIN(h.description) FROM host_items h
  WHERE NOT EXISTS (SELECT 1 FROM sitem s WHERE s.itemid = h.itemid) GROUP BY h.itemid;
INSERT INTO profile (sys_timestamp, sys_guid, sys_dtcreated, item, usergroup)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), s.sys_pk, g.sys_pk FROM sitem s, usergroup g
  WHERE g.groupid = 'ADMIN' AND NOT EXISTS (SELECT 1 FROM profile p WHERE p.item = s.sys_pk AND p.usergroup = g.sys_pk);
-- CAPTURA may pay receipts, and nothing else.
INSERT INTO profile (sys_timestamp, sys_guid, sys_dtcreated, item, usergroup)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), s.sys_pk, g.sys_pk FROM sitem s, usergroup g
  WHERE g.groupid = 'CAPTURA' AND s.itemid = 'MCR-00-00-004' AND NOT EXISTS (SELECT 1 FROM profile p WHERE p.item = s.sys_pk AND p.usergroup = g.sys_pk);
DROP TEMPORARY TABLE host_items;
INSERT INTO Receta (IProducto, IIngrediente, Cantidad)
  SELECT p.sys_pk, i.sys_pk, v.c FROM Producto p INNER JOIN (SELECT 'P003' r, 'P004' g, 0.5 c UNION ALL SELECT 'P003', 'P005', 0.3) v ON v.r = p.Codigo
  INNER JOIN Producto i ON i.Codigo = v.g
  WHERE NOT EXISTS (SELECT 1 FROM Receta x WHERE x.IProducto = p.sys_pk AND x.IIngrediente = i.sys_pk);
INSERT INTO Pedido (Folio, Cliente, Fecha) SELECT 1, 'Cafetería La Esquina', NOW() FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Pedido WHERE Folio = 1);
INSERT INTO DPedido (IPedido, IProducto, Cantidad, Surtido)
  SELECT o.sys_pk, p.sys_pk, v.c, v.s FROM Pedido o INNER JOIN (SELECT 'P001' k, 3 c, 0 s UNION ALL SELECT 'P002', 2, 1) v
  INNER JOIN Producto p ON p.Codigo = v.k
  WHERE o.Folio = 1 AND NOT EXISTS (SELECT 1 FROM DPedido x WHERE x.IPedido = o.sys_pk AND x.IProducto = p.sys_pk);
INSERT INTO Proveedor (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Nombre, RFC, eMail, Tipo, Domicilio1, IDivisa, TasaIVA, DiasEntrega)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.n, v.r, v.m, 1, 0, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), v.t, v.d FROM (
    SELECT 'PROV1' c, 'Papelería del Centro' n, 'PCE010101AAA' r, 'ventas@papeleria.example' m, 3 d, 1 t
    UNION ALL SELECT 'PROV2', 'Distribuidora del Norte', 'DNO020202BBB', 'pedidos@distnorte.example', 5, 2) v
  WHERE NOT EXISTS (SELECT 1 FROM Proveedor p WHERE p.Codigo = v.c);
INSERT INTO ut_cStatusContrarrecibo (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ID, CONST)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.i, v.c FROM (SELECT 1 i, 'ABIERTO' c UNION ALL SELECT 2, 'PAGADO' UNION ALL SELECT 99, 'CANCELADO') v
  WHERE NOT EXISTS (SELECT 1 FROM ut_cStatusContrarrecibo s WHERE s.ID = v.i);
INSERT INTO BlockDocumentos (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Serie, Documento, Activo, Fiscal, FInicial, FUltimo)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'CR', 80, 1, 0, 1, 0 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM BlockDocumentos WHERE Serie = 'CR' AND Documento = 80);
INSERT INTO Categoria (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.d FROM (SELECT 'PROV' c, 'Pago a proveedores' d UNION ALL SELECT 'GAST', 'Gastos generales') v
  WHERE NOT EXISTS (SELECT 1 FROM Categoria x WHERE x.Codigo = v.c);
INSERT INTO ut_Variables (Nombre, Valor)
  SELECT 'CReciboBlock', sys_pk FROM BlockDocumentos WHERE Serie = 'CR' AND Documento = 80 AND NOT EXISTS (SELECT 1 FROM ut_Variables WHERE Nombre = 'CReciboBlock');
INSERT INTO ut_Variables (Nombre, Valor)
  SELECT 'CReciboCategoria', sys_pk FROM Categoria WHERE Codigo = 'PROV' AND NOT EXISTS (SELECT 1 FROM ut_Variables WHERE Nombre = 'CReciboCategoria');
INSERT IGNORE INTO ut_Variables (Nombre, Valor) VALUES ('CReciboCuenta', '1');
INSERT INTO DCxP (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Aplicacion, Documento, Fecha, Referencia, TipoCambio, IProveedor, Cargo, Abono)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.f, 2, v.f, v.r, 1, p.sys_pk, v.c, v.a FROM Proveedor p INNER JOIN (
    SELECT 'PROV1' k, 'F-101' r, '2026-11-03' f, 1500 c, 0 a UNION ALL SELECT 'PROV1', 'F-102', '2026-11-10', 2300.5, 0
    UNION ALL SELECT 'PROV1', 'F-103', '2026-11-20', 800, 300 UNION ALL SELECT 'PROV2', 'F-201', '2026-11-15', 1200, 0) v ON v.k = p.Codigo
  WHERE NOT EXISTS (SELECT 1 FROM DCxP x WHERE x.Referencia = v.r AND x.IProveedor = p.sys_pk);
INSERT INTO cdepartamento (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.d FROM (SELECT 'D1' c, 'Ventas' d UNION ALL SELECT 'D2', 'Administración' UNION ALL SELECT 'D3', 'Almacén') v
  WHERE NOT EXISTS (SELECT 1 FROM cdepartamento x WHERE x.Codigo = v.c);
INSERT INTO ccontable (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, Tipo, Detalle, Departamental, IDivisa, SFinal)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.d, v.t, 1, v.dep, (SELECT sys_pk FROM Divisa WHERE Codigo = 'MXN'), v.s FROM (
    SELECT 1101 c, 'Caja' d, 0 t, 0 dep, 0 s UNION ALL SELECT 4101, 'Ventas', 1, 0, 0
    UNION ALL SELECT 5101, 'Gastos de operación', 0, 1, 0 UNION ALL SELECT 6101, 'Nómina de ventas', 0, 0, 600
    UNION ALL SELECT 6102, 'Nómina de administración', 0, 0, 300 UNION ALL SELECT 6103, 'Nómina de almacén', 0, 0, 100) v
  WHERE NOT EXISTS (SELECT 1 FROM ccontable x WHERE x.Codigo = v.c);
INSERT INTO ctadepto (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, ICuenta, FK_CDepartamento_Cuentas)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, c.sys_pk, d.sys_pk FROM ccontable c, cdepartamento d
  WHERE c.Codigo = 5101 AND NOT EXISTS (SELECT 1 FROM ctadepto x WHERE x.ICuenta = c.sys_pk AND x.FK_CDepartamento_Cuentas = d.sys_pk);
INSERT INTO Grupoproductos (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Nombre, Tasa_iva)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.n, v.t FROM (SELECT 'Gravados al 16%' n, 16 t UNION ALL SELECT 'Tasa cero', 0) v
  WHERE NOT EXISTS (SELECT 1 FROM Grupoproductos x WHERE x.Nombre = v.n);
INSERT INTO CConsumo (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Descripcion, IAlmacen, porcentaje_esperado)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.d, a.sys_pk, v.p FROM Almacen a, (SELECT 'CC1' c, 'Tienda centro' d, 12 p UNION ALL SELECT 'CC2', 'Tienda norte', 24) v
  WHERE a.Codigo = 'GRAL' AND NOT EXISTS (SELECT 1 FROM CConsumo x WHERE x.Codigo = v.c);
INSERT INTO ut_PolizaAutomaticaInfo (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, codigo, descripcion, FK_CContable)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 'VENTAS', 'Ingresos por ventas', c.sys_pk FROM ccontable c
  WHERE c.Codigo = 4101 AND NOT EXISTS (SELECT 1 FROM ut_PolizaAutomaticaInfo x WHERE x.codigo = 'VENTAS');
-- November 2026 for the DIOT: a cash expense of PROV1, a bank-paid purchase of PROV2 and a payable
-- of PROV1 paid through an application.
INSERT INTO MovCaja (Sys_PK, Fecha, Efectivo) SELECT 1, '2026-11-05', 1160 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM MovCaja WHERE Sys_PK = 1);
INSERT INTO ut_Gasto (Sys_PK, IProveedor, Fecha, Total, IMovCaja) SELECT 1, p.sys_pk, '2026-11-05', 1160, 1 FROM Proveedor p
  WHERE p.Codigo = 'PROV1' AND NOT EXISTS (SELECT 1 FROM ut_Gasto WHERE Sys_PK = 1);
INSERT INTO MovCuenta (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Tipo, Referencia, Notas, ICuenta, ICategoria, Aplicacion, Egreso)
  SELECT NOW(), 'DIOT00000000000000000000000000M1', NOW(), 0, 2, '1001/CHQ1', 'Pago de compra', 1, 1, '2026-11-12', 500 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM MovCuenta WHERE sys_guid = 'DIOT00000000000000000000000000M1');
INSERT INTO Compra (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Referencia, IProveedor, Documento, FormaPago, IAlmacen, IDivisa, TipoCambio,
    StatusAdministrativo, StatusEntrega, StatusFacturacion, StatusFinanciero, Subtotal, Impuesto1, Impuesto2, Impuesto3, Impuesto4, Descuento1, Descuento2, Fecha, IMovChequera)
  SELECT NOW(), 'DIOT00000000000000000000000000C1', NOW(), 0, 'DIOT-C1', p.sys_pk, 2, 0, a.sys_pk, p.IDivisa, 1, 2, 1, 0, 0, 500, 0, 0, 0, 0, 0, 0, '2026-11-12',
    (SELECT sys_pk FROM MovCuenta WHERE sys_guid = 'DIOT00000000000000000000000000M1')
  FROM Proveedor p, Almacen a WHERE p.Codigo = 'PROV2' AND a.Codigo = 'GRAL' AND NOT EXISTS (SELECT 1 FROM Compra WHERE sys_guid = 'DIOT00000000000000000000000000C1');
INSERT INTO Compra (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Referencia, IProveedor, Documento, FormaPago, IAlmacen, IDivisa, TipoCambio,
    StatusAdministrativo, StatusEntrega, StatusFacturacion, StatusFinanciero, Subtotal, Impuesto1, Impuesto2, Impuesto3, Impuesto4, Descuento1, Descuento2, Fecha)
  SELECT NOW(), 'DIOT00000000000000000000000000C2', NOW(), 0, 'DIOT-C2', p.sys_pk, 2, 1, a.sys_pk, p.IDivisa, 1, 2, 1, 0, 0, 2000, 0, 0, 320, 0, 0, 0, '2026-11-02'
  FROM Proveedor p, Almacen a WHERE p.Codigo = 'PROV1' AND a.Codigo = 'GRAL' AND NOT EXISTS (SELECT 1 FROM Compra WHERE sys_guid = 'DIOT00000000000000000000000000C2');
INSERT INTO DCxP (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Aplicacion, Documento, Fecha, Referencia, TipoCambio, IProveedor, Cargo, Abono, ICompra)
  SELECT NOW(), v.g, NOW(), 0, v.f, v.d, v.f, v.r, 1, p.sys_pk, v.c, v.a, (SELECT sys_pk FROM Compra WHERE sys_guid = 'DIOT00000000000000000000000000C2' AND v.d = 2)
  FROM Proveedor p, (SELECT 'DIOT0000000000000000000000000D1' g, '2026-11-02' f, 2 d, 'DIOT-C2' r, 2320 c, 2320 a UNION ALL
                     SELECT 'DIOT0000000000000000000000000D2', '2026-11-20', 18, 'PAGO-C2', 0, 0) v
  WHERE p.Codigo = 'PROV1' AND NOT EXISTS (SELECT 1 FROM DCxP x WHERE x.sys_guid = v.g);
INSERT INTO AplCxP (Fecha, AplicadoA, FK_DCxP_AplicadoA, Importe)
  SELECT '2026-11-20', a.sys_pk, b.sys_pk, 2320 FROM DCxP a, DCxP b
  WHERE a.sys_guid = 'DIOT0000000000000000000000000D1' AND b.sys_guid = 'DIOT0000000000000000000000000D2' AND NOT EXISTS (SELECT 1 FROM AplCxP);
UPDATE Producto SET ILinea = 2 WHERE Codigo IN ('P003', 'P004', 'P005') AND ILinea = 1;
-- Sales on the 15th of every month of 2025 and 2026: Tienda centro sells 2 more of each product
-- each year, Tienda norte a fixed quantity.
INSERT INTO VentasZ (ND_Fecha, ICConsumo, IProducto, Codigo, Descripcion, Unidad, Cantidad, Importe)
  SELECT v.anio * 10000 + m.mes * 100 + 15, c.sys_pk, p.sys_pk, p.Codigo, p.Descripcion, p.Unidad, v.cant, v.cant * p.Precio1
  FROM (SELECT 1 mes UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6 UNION ALL
        SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9 UNION ALL SELECT 10 UNION ALL SELECT 11 UNION ALL SELECT 12) m
  INNER JOIN (SELECT 2025 anio, 'CC1' cc, 4 cant UNION ALL SELECT 2026, 'CC1', 6 UNION ALL SELECT 2025, 'CC2', 3 UNION ALL SELECT 2026, 'CC2', 3) v
  INNER JOIN CConsumo c ON c.Codigo = v.cc
  INNER JOIN Producto p ON p.Codigo IN ('P001', 'P002', 'P003')
  WHERE NOT EXISTS (SELECT 1 FROM VentasZ);
-- Customers, agents, sales (two of them today, by promoters), their documents, a receipt of
-- 1500 and a payment agreement on PAG-1002 for Thursday 2026-12-17.
INSERT INTO Cliente (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Codigo, Nombre, Tipo, IDivisa, Domicilio1)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, v.c, v.n, 1, d.sys_pk, 0 FROM Divisa d, (SELECT 'C001' c, 'Abarrotes Don José' n UNION ALL SELECT 'C002', 'Papelería Lupita') v
  WHERE d.Codigo = 'MXN' AND NOT EXISTS (SELECT 1 FROM Cliente x WHERE x.Codigo = v.c);
INSERT IGNORE INTO Agente (Codigo, Nombre) VALUES ('A1', 'Laura Méndez'), ('A2', 'Pedro Ruiz'), ('A3', 'Mario Sosa'), ('A4', 'Ana Torres');
INSERT INTO CfgTComisionAgente (IAgente, TipoComision)
  SELECT a.Sys_PK, IF(a.Codigo IN ('A1', 'A2'), 1, 2) FROM Agente a WHERE NOT EXISTS (SELECT 1 FROM CfgTComisionAgente);
INSERT INTO Venta (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, Documento, Fecha, Referencia, Subtotal, Impuestos1, Impuestos2, Impuestos3, Impuestos4, StatusAdministrativo, FormaPago, ICliente, IAgente)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 0, 4, v.f, v.r, v.t, 0, 0, 0, 0, 1, 1, c.Sys_PK, a.Sys_PK
  FROM (SELECT 'V-1001' r, DATE('2026-11-10') f, 1000 t, 'C001' c, 'A3' a UNION ALL SELECT 'V-1002', '2026-11-20', 500, 'C001', 'A4'
        UNION ALL SELECT 'V-1003', '2026-11-25', 300, 'C002', 'A3' UNION ALL SELECT 'V-2001', CURDATE(), 250, 'C002', 'A3'
        UNION ALL SELECT 'V-2002', CURDATE(), 180, 'C001', 'A4') v
  INNER JOIN Cliente c ON c.Codigo = v.c INNER JOIN Agente a ON a.Codigo = v.a
  WHERE NOT EXISTS (SELECT 1 FROM Venta x WHERE x.Referencia = v.r);
INSERT INTO DCxC (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, Documento, Referencia, Fecha, Vencimiento, ICliente, IVenta, Debe, Haber)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), v.d, v.r, v.f, v.ven, c.Sys_PK, (SELECT Sys_PK FROM Venta WHERE Referencia = v.vta), v.debe, v.haber
  FROM (SELECT 1 d, 'PAG-1001' r, '2026-11-10' f, '2026-12-15' ven, 'C001' c, 'V-1001' vta, 1000 debe, 0 haber
        UNION ALL SELECT 1, 'PAG-1002', '2026-11-20', '2026-12-10', 'C001', 'V-1002', 500, 0
        UNION ALL SELECT 1, 'PAG-1003', '2026-11-25', '2026-12-19', 'C002', 'V-1003', 300, 0
        UNION ALL SELECT 19, 'REC-0001', '2026-12-12', '2026-12-12', 'C001', NULL, 0, 1500) v
  INNER JOIN Cliente c ON c.Codigo = v.c
  WHERE NOT EXISTS (SELECT 1 FROM DCxC);
INSERT INTO ut_CRM_Acuerdos (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, Referencia, IVenta, IPagare, IUsuario, ResponsableAcuerdo, ImporteAcordado, FPagoAcordada, Cumplido)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'AC-0001', d.IVenta, d.Sys_PK, u.sys_pk, 'José Pérez', 500, '2026-12-17', 0
  FROM DCxC d, tuser u WHERE d.Referencia = 'PAG-1002' AND u.userid = 'ADMIN' AND NOT EXISTS (SELECT 1 FROM ut_CRM_Acuerdos);
UPDATE DCxC d INNER JOIN ut_CRM_Acuerdos a ON a.IPagare = d.Sys_PK SET d.AcuerdoDePago = a.Sys_PK WHERE a.Referencia = 'AC-0001' AND d.AcuerdoDePago = 0;
-- Sales sessions of 2026-12-10: two in the first shift (one with 50 over, one 50 short), one
-- still open in the second and one closed in the third.
INSERT IGNORE INTO Caja (Codigo, Descripcion) VALUES ('C1', 'Caja 1'), ('C2', 'Caja 2');
INSERT IGNORE INTO Cajero (Codigo, Nombre) VALUES ('K1', 'Luis Gómez'), ('K2', 'Marta Ríos');
INSERT INTO Corte (ICaja, ICajero, Apertura, Cierre, Efectivo)
  SELECT k.Sys_PK, j.Sys_PK, v.a, v.c, v.e
  FROM (SELECT 'C1' k, 'K1' j, '2026-12-10 07:00' a, '2026-12-10 14:00' c, 2150 e UNION ALL SELECT 'C2', 'K2', '2026-12-10 08:30', '2026-12-10 15:00', 900
        UNION ALL SELECT 'C1', 'K2', '2026-12-10 15:00', NULL, 0 UNION ALL SELECT 'C2', 'K1', '2026-12-10 23:00', '2026-12-11 06:00', 400) v
  INNER JOIN Caja k ON k.Codigo = v.k INNER JOIN Cajero j ON j.Codigo = v.j
  WHERE NOT EXISTS (SELECT 1 FROM Corte);
INSERT INTO VentaCorte (ICorte, Tipo, Importe)
  SELECT c.Sys_PK, v.t, v.i FROM Corte c INNER JOIN
    (SELECT '2026-12-10 07:00' a, 1 t, 1500 i UNION ALL SELECT '2026-12-10 07:00', 2, 200 UNION ALL SELECT '2026-12-10 07:00', 3, 300 UNION ALL SELECT '2026-12-10 07:00', 4, 100
     UNION ALL SELECT '2026-12-10 08:30', 1, 800 UNION ALL SELECT '2026-12-10 08:30', 3, 150 UNION ALL SELECT '2026-12-10 15:00', 1, 600 UNION ALL SELECT '2026-12-10 23:00', 1, 400) v
    ON c.Apertura = v.a
  WHERE NOT EXISTS (SELECT 1 FROM VentaCorte);
