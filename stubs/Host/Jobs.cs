// Stand-in for the host desktop program (stubs/Host): the parts' jobs that Host.exe runs by name.
using System;
using System.Collections.Generic;
using System.IO;
using talnoza.Data.Commands.Models.Command;
using talnoza.Data.Commands.Models.ResultSetModel;
using talnoza.Data.Commands.Runtime;
using talnoza.tools.NetLexFncs;

namespace Host
{
    /// <summary>
    /// The jobs of the parts that the host calls, by name: each calls the part's public method,
    /// shows its window where it has one, and gives what it returns and the part's last error.
    /// </summary>
    public static class Jobs
    {
        public class Job
        {
            public string Args, Description;
            public Func<HostProgram, string[], object[]> Run;
        }

        public static readonly SortedDictionary<string, Job> All = new SortedDictionary<string, Job>
        {
            { "conexiones", new Job { Args = "", Description = "Lista de conexiones (005 showDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); m.showDBAccessInfo(); return new object[] { null, m.lastErrorDescription }; } } },
            { "conexion-agregar", new Job { Args = "[access]", Description = "Agrega un registro de conexión (005 addDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); dbAccessInfo.cDBAccessInfo r = m.addDBAccessInfo(a.Length > 0 && a[0] == "access"); return new object[] { r == null ? null : r.ID, m.lastErrorDescription }; } } },
            { "conexion-editar", new Job { Args = "ID [access]", Description = "Edita un registro de conexión (005 editDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); return new object[] { m.editDBAccessInfo(a[0], a.Length > 1 && a[1] == "access"), m.lastErrorDescription }; } } },
            { "conexion-borrar", new Job { Args = "ID", Description = "Borra un registro de conexión (005 deleteDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); return new object[] { m.deleteDBAccessInfo(a[0]), m.lastErrorDescription }; } } },
            { "conectar", new Job { Args = "MOTOR", Description = "Conecta con el registro GECNX01 (007 getAccess.connect; 1 SQL Server, 2 MySQL, 3 Access)",
                Run = (h, a) => { miteTia.getAccess g = new miteTia.getAccess(); return new object[] { g.connect(h.Cnn, HostProgram.DictionaryPath, int.Parse(a[0])), g.LastErrorDescription }; } } },
            { "formula", new Job { Args = "\"EXPR\"", Description = "Evalúa una fórmula (014 cSolverFormula.Evaluar)",
                Run = (h, a) => { cSolverFormula s = new cSolverFormula(); s.LoadDictionary(); object r = null; s.Evaluar(a[0], ref r, s.solver); return new object[] { r, s.error_descripcion }; } } },
            { "comando", new Job { Args = "ARCHIVO [nombre=valor ...]", Description = "Ejecuta un archivo de comandos y da su XML (018 Extractor)",
                Run = (h, a) => Comando(h, a) } },
            { "browserDocumentosFlujo", new Job { Args = "", Description = "Requisiciones: lista y menú (020 frmMain)",
                Run = (h, a) => { h.Flujo.browserDocumentosFlujo(); Ventanas(); return R(null, h.Flujo.lastErrorDescription); } } },
            { "dlgbrowserDocumentosFlujo", new Job { Args = "", Description = "Requisiciones como diálogo; da la acción de impresión elegida",
                Run = (h, a) => { uiFlujoDocumentos.cActionInfo i = h.Flujo.dlgbrowserDocumentosFlujo(); return R(i == null ? null : "acción " + i.Action + ", documento " + i.Sys_pk, h.Flujo.lastErrorDescription); } } },
            { "agregarDocumentoFlujo", new Job { Args = "", Description = "Agrega un documento del flujo (dlgDocumentoFlujo)",
                Run = (h, a) => { var d = h.Flujo.agregarDocumentoFlujo(); return R(d == null ? null : (object)d.sys_pk, h.Flujo.lastErrorDescription); } } },
            { "nuevaRequisicion", new Job { Args = "", Description = "Agrega una requisición; da su clave",
                Run = (h, a) => R(h.Flujo.nuevaRequisicion(), h.Flujo.lastErrorDescription) } },
            { "editarDocumentoFlujo", new Job { Args = "PK [eliminar]", Description = "Edita un documento; con eliminar, cancelar lo borra",
                Run = (h, a) => R(h.Flujo.editarDocumentoFlujo(int.Parse(a[0]), a.Length > 1 && a[1] == "eliminar"), h.Flujo.lastErrorDescription) } },
            { "editarRequisicion", new Job { Args = "PK", Description = "Edita una requisición; da su clave si se aceptó",
                Run = (h, a) => R(h.Flujo.editarRequisicion(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "nuevaRequisicionIgual", new Job { Args = "PK", Description = "Copia una requisición y abre la copia",
                Run = (h, a) => R(h.Flujo.nuevaRequisicionIgual(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "eliminarDocumento", new Job { Args = "PK", Description = "Elimina (marca) un documento",
                Run = (h, a) => R(h.Flujo.eliminarDocumento(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "cancelarrequisicion", new Job { Args = "PK", Description = "Cancela una requisición (status 106) con su historial",
                Run = (h, a) => R(h.Flujo.cancelarrequisicion(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "savechangestatus", new Job { Args = "PK STATUS_ANTERIOR USUARIO_ANTERIOR", Description = "Registra un cambio de status con sus notas (dlgNotasCambioStastus)",
                Run = (h, a) => { var d = Documento(h, int.Parse(a[0])); return R(h.Flujo.savechangestatus(int.Parse(a[1]), int.Parse(a[2]), d, true), h.Flujo.lastErrorDescription); } } },
            { "loadFromMVI", new Job { Args = "ARCHIVO", Description = "Captura un documento con las partidas de un archivo de movimientos",
                Run = (h, a) => R(h.Flujo.loadFromMVI(com_belvavo_mvi.mvi_file.Cargar(a[0])), h.Flujo.lastErrorDescription) } },
            { "organizarBlockXTipo", new Job { Args = "", Description = "Series por tipo de documento (dlgBlockXTipo)",
                Run = (h, a) => { h.Flujo.organizarBlockXTipo(); return R(null, h.Flujo.lastErrorDescription); } } },
            { "BlockXGrupoUsuarios", new Job { Args = "", Description = "Series por grupo de usuarios (dlgBlockXGrupoUsuarios)",
                Run = (h, a) => { h.Flujo.BlockXGrupoUsuarios(); return R(null, h.Flujo.lastErrorDescription); } } },
            { "validarPermiso", new Job { Args = "ID", Description = "Si el usuario tiene el permiso",
                Run = (h, a) => R(h.Flujo.validarPermiso(a[0]), h.Flujo.lastErrorDescription) } },
            { "obtenerValorRegistro", new Job { Args = "SECCION CLAVE", Description = "Lee un valor de la configuración local",
                Run = (h, a) => R(h.Flujo.obtenerValorRegistro(h.Flujo.applicationName, a[0], a[1], ""), h.Flujo.lastErrorDescription) } },
            { "guardarValorRegistro", new Job { Args = "SECCION CLAVE VALOR", Description = "Guarda un valor de la configuración local",
                Run = (h, a) => { h.Flujo.guardarValorRegistro(h.Flujo.applicationName, a[0], a[1], a[2]); return R(true, h.Flujo.lastErrorDescription); } } },
            { "existenciaAlmacen", new Job { Args = "PKPRODUCTO PKALMACEN", Description = "Existencia de un producto en un almacén",
                Run = (h, a) => R(h.Flujo.existenciaAlmacen(int.Parse(a[0]), int.Parse(a[1])), h.Flujo.lastErrorDescription) } },
            { "obtenerMinimo", new Job { Args = "PKPRODUCTO PKALMACEN", Description = "Mínimo de un producto en un almacén",
                Run = (h, a) => R(h.Flujo.obtenerMinimo(int.Parse(a[0]), int.Parse(a[1])), h.Flujo.lastErrorDescription) } },
            { "genReqDebMinimo", new Job { Args = "", Description = "Requisición de productos debajo del mínimo (dlgDatosProdDBM)",
                Run = (h, a) => R(h.Flujo.genReqDebMinimo(), h.Flujo.lastErrorDescription) } },
            { "ShowProductoDBM", new Job { Args = "PKALMACEN", Description = "Productos debajo del mínimo de un almacén",
                Run = (h, a) => { h.Flujo.ShowProductoDBM(int.Parse(a[0])); return R(null, h.Flujo.lastErrorDescription); } } },
            { "docApartirdeIngredientes", new Job { Args = "PK", Description = "Requisición con los ingredientes de las recetas de otra",
                Run = (h, a) => R(h.Flujo.docApartirdeIngredientes(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "producirRequisicion", new Job { Args = "PK", Description = "Valida que una requisición tenga recetas o ensambles que producir",
                Run = (h, a) => R(h.Flujo.producirRequisicion(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "requisicionXFaltantes", new Job { Args = "", Description = "Requisición con los faltantes de una terminada (dlgFaltantes)",
                Run = (h, a) => R(h.Flujo.requisicionXFaltantes(), h.Flujo.lastErrorDescription) } },
            { "requisicionPedido", new Job { Args = "", Description = "Requisición a partir de un pedido pendiente (dlgRequisicionPedido)",
                Run = (h, a) => R(h.Flujo.requisicionPedido(), h.Flujo.lastErrorDescription) } },
            { "unirRequisiciones", new Job { Args = "", Description = "Une requisiciones del usuario (dlgUnirRequisiciones)",
                Run = (h, a) => R(h.Flujo.unirRequisiciones(), h.Flujo.lastErrorDescription) } },
            { "dividirDocumentos", new Job { Args = "PK PKTIPO", Description = "Pasa líneas de una requisición a otra nueva (dlgDividirDocumentos)",
                Run = (h, a) => { h.Flujo.dividirDocumentos(int.Parse(a[0]), int.Parse(a[1])); return R(null, h.Flujo.lastErrorDescription); } } },
            { "addTipo", new Job { Args = "", Description = "Catálogo de tipos de requisición (dlgCatalogo)",
                Run = (h, a) => { h.Flujo.addTipo(); return R(null, h.Flujo.lastErrorDescription); } } },
            { "PermisosXEstatus", new Job { Args = "", Description = "Status que cada grupo puede asignar (dlgPermisoXEstatus)",
                Run = (h, a) => { h.Flujo.PermisosXEstatus(); return R(null, h.Flujo.lastErrorDescription); } } },
            { "configuracionLocal", new Job { Args = "", Description = "Valores predeterminados de esta estación (dlgValoresPredeterminados)",
                Run = (h, a) => R(h.Flujo.configuracionLocal(), h.Flujo.lastErrorDescription) } },
            { "compararcostos", new Job { Args = "PK", Description = "Compras a partir de una requisición autorizada; la marca pedida (020)",
                Run = (h, a) => R(h.Flujo.compararcostos(int.Parse(a[0])), h.Flujo.lastErrorDescription) } },
            { "procesos-compras", new Job { Args = "PK", Description = "Compras a partir de una requisición autorizada (015 compararCostos)",
                Run = (h, a) => R(h.Compras.compararCostos(int.Parse(a[0]), h.Compras.user), h.Compras.lastErrorDescription) } },
            { "AgregarContrarrecibo", new Job { Args = "", Description = "Nuevo contra recibo de un proveedor (013 frmcRecibo); da su clave",
                Run = (h, a) => R(h.Recibos.AgregarContrarrecibo(), h.Recibos.LastError) } },
            { "EditarContrarrecibo", new Job { Args = "PK", Description = "Edita un contra recibo abierto",
                Run = (h, a) => R(h.Recibos.EditarContrarrecibo(int.Parse(a[0])), h.Recibos.LastError) } },
            { "CancelarContrarrecibo", new Job { Args = "PK", Description = "Cancela un contra recibo (status 99)",
                Run = (h, a) => R(h.Recibos.CancelarContrarrecibo(int.Parse(a[0])), h.Recibos.LastError) } },
            { "ValidaStatus", new Job { Args = "PK", Description = "2 si el contra recibo está abierto y se decide pagarlo",
                Run = (h, a) => R(h.Recibos.ValidaStatus(int.Parse(a[0])), h.Recibos.LastError) } },
            { "PagarContrarreciboPK", new Job { Args = "PK", Description = "Pago de un contra recibo (dlgPagoUnico); da el movimiento bancario",
                Run = (h, a) => R(Movimiento(h.Recibos.PagarContrarreciboPK(int.Parse(a[0]))), h.Recibos.LastError) } },
            { "PagarVariosContrarrecibos", new Job { Args = "", Description = "Pago de varios contra recibos (dlgPagoMultiple); da sus movimientos",
                Run = (h, a) =>
                {
                    int n = h.Recibos.PagarVariosContrarrecibos();
                    string movimientos = "";
                    for (int i = 0; i < n; i++) movimientos += "\n" + Movimiento(h.Recibos.getMovCuentaInfo(i));
                    return R(n + " movimiento(s)" + movimientos, h.Recibos.LastError);
                } } },
            { "Configurar", new Job { Args = "", Description = "Serie, categoría y cuenta de los contra recibos (013 dlgConfig)",
                Run = (h, a) => R(h.Recibos.Configurar(), h.Recibos.LastError) } },
            { "nuevoFolio", new Job { Args = "DOCUMENTO SERIE [FOLIO]", Description = "El siguiente folio (o el dado, si está libre) sin reservarlo (013)",
                Run = (h, a) => { var f = h.Recibos.nuevoFolio(int.Parse(a[0]), a[1], a.Length > 2 ? int.Parse(a[2]) : 0); return R(f == null ? null : (object)f.Folio, h.Recibos.LastError); } } },
            { "fijarFolio", new Job { Args = "DOCUMENTO SERIE [FOLIO]", Description = "Reserva el siguiente folio (o el dado) del block (013)",
                Run = (h, a) => { var f = h.Recibos.nuevoFolio(int.Parse(a[0]), a[1], a.Length > 2 ? int.Parse(a[2]) : 0); return R(f != null && h.Recibos.fijarFolio(f) ? (object)f.Folio : null, h.Recibos.LastError); } } },
            { "ultimoFolio", new Job { Args = "DOCUMENTO SERIE", Description = "El último folio usado del block (013)",
                Run = (h, a) => R(h.Recibos.ultimoFolio(int.Parse(a[0]), a[1]), h.Recibos.LastError) } },
            { "DefinirPolizasConocidas", new Job { Args = "", Description = "Códigos de pólizas conocidas y su cuenta (019 dlgCuentasConocidas)",
                Run = (h, a) => { h.Polizas.DefinirPolizasConocidas(); return R(null, h.Polizas.lastErrorDescription); } } },
            { "obtenerCuentaConocida", new Job { Args = "CODIGO", Description = "La cuenta de un código conocido (0 si no lo hay)",
                Run = (h, a) => R(h.Polizas.obtenerCuentaConocida(a[0]), h.Polizas.lastErrorDescription) } },
            { "CCPolizaIngresoVentas", new Job { Args = "", Description = "Cuentas de ingresos por ventas por centro de consumo (019 dlgCCPIV)",
                Run = (h, a) => { h.Polizas.CCPolizaIngresoVentas(); return R(null, h.Polizas.lastErrorDescription); } } },
            { "AsignacionAutomaticaDeProductos", new Job { Args = "", Description = "Productos a grupos por su tasa de IVA (019 dlgGPTaza)",
                Run = (h, a) => { h.Polizas.AsignacionAutomaticaDeProductos(); return R(null, h.Polizas.lastErrorDescription); } } },
            { "ConfigurarProrrateoCCDepartamental", new Job { Args = "", Description = "Nueva configuración de prorrateo departamental",
                Run = (h, a) => R(h.Polizas.ConfigurarProrrateoCCDepartamental(), h.Polizas.lastErrorDescription) } },
            { "EditarConfiguracionProrrateo", new Job { Args = "PK", Description = "Edita una configuración de prorrateo",
                Run = (h, a) => R(h.Polizas.EditarConfiguracionProrrateo(int.Parse(a[0])), h.Polizas.lastErrorDescription) } },
            { "MostrarListaConfigProrrateo", new Job { Args = "", Description = "Lista de configuraciones de prorrateo (019 dlgConfiguraciones)",
                Run = (h, a) => R(h.Polizas.MostrarListaConfigProrrateo(), h.Polizas.lastErrorDescription) } },
            { "oProrrateoEnPolizaManual", new Job { Args = "MONTO", Description = "Prorratea a departamentos una póliza de ejemplo por MONTO (dlgProrrateoPolizaManual)",
                Run = (h, a) =>
                {
                    EDOConta.CPoliza p = new EDOConta.CPoliza { Periodo = DateTime.Today.Month };
                    decimal monto = decimal.Parse(a[0], System.Globalization.CultureInfo.InvariantCulture);
                    p.Detalle.Add(new EDOConta.CDPoliza { ICuenta = new EDOConta.CCuenta { Sys_PK = Cuenta(h, "1101") }, Debe = monto });
                    p.Detalle.Add(new EDOConta.CDPoliza { ICuenta = new EDOConta.CCuenta { Sys_PK = Cuenta(h, "4101") }, Haber = monto });
                    EDOConta.CPoliza r = h.Polizas.oProrrateoEnPolizaManual(p);
                    string lineas = "";
                    if (r != null) foreach (EDOConta.CDPoliza l in r.Detalle.Elements) lineas += "\ncuenta " + l.ICuenta.Sys_PK + " depto " + l.IDepto + " debe " + l.Debe + " haber " + l.Haber;
                    return R(r == null ? null : "debe " + r.Debe + ", haber " + r.Haber + lineas, h.Polizas.lastErrorDescription);
                } } },
            { "diot", new Job { Args = "AÑO MES ARCHIVO", Description = "DIOT del mes (1-12): operaciones pagadas a proveedores (009)",
                Run = (h, a) =>
                {
                    GenerateDIOT.cMain d = new GenerateDIOT.cMain();
                    bool ok = d.setCOMobjects(h.UM, h.EDO) && d.generarDIOT(int.Parse(a[0]), int.Parse(a[1]) - 1) && d.guardarDIOT(a[2]);
                    return R(ok ? File.ReadAllText(a[2]) : "False", d.lastErrorDescription);
                } } },
            { "ventas-bi", new Job { Args = "", Description = "Comparativa de ventas por punto de venta (004 ComparativaVentas)",
                Run = (h, a) => { ComVentasBI.cMain c = new ComVentasBI.cMain(); c.setObjects(h.FlujoDriver); return R(c.desplegarBI(), c.lastexception); } } },
            { "acuerdos", new Job { Args = "CLIENTE", Description = "Acuerdos de pago de un cliente; nuevo y cumplido con un recibo (016 brwAcuerdoPago)",
                Run = (h, a) => { ReportesVentas.rptVentas v = Ventas(h); object pk = v.executeScalar("SELECT Sys_PK FROM Cliente WHERE Codigo = ?", "Sys_PK", a[0]);
                    return pk == null ? R(null, "No existe el cliente " + a[0] + ".") : R(v.acuerdosPago(Convert.ToInt32(pk)), v.LastError); } } },
            { "sesiones-ventas", new Job { Args = "", Description = "Reporte de sesiones de venta por turno, a PDF o a Excel (017 uiOptions)",
                Run = (h, a) => { rptSesionesYVentas.cRpt r = new rptSesionesYVentas.cRpt(); string d = AppDomain.CurrentDomain.BaseDirectory;
                    if (r.crearDriver(h.Access, h.Database, Path.Combine(d, "rptSesionesPDF.xsl"), Path.Combine(d, "rptSesionesExcel.xsl"), h.UM.CurrentUser.UserID, false)) r.ShowOptions();
                    return R(null, r.ultimoError); } } },
            { "xml-pdf", new Job { Args = "XML XSLT PDF", Description = "PDF de un XML con su hoja XSL-FO (021 GeneratePDF)",
                Run = (h, a) => { new xml_to_pdf.XML_To_PDF().GeneratePDF(a[0], a[1], a[2]); return R(a[2], null); } } },
            { "fo", new Job { Args = "XML XSLT FO", Description = "Archivo XSL-FO de un XML, con logo e importe con letra en un CFDI (003 CreateFileToFo)",
                Run = (h, a) => { adminfilefo.AdminFile f = new adminfilefo.AdminFile(); return R(f.CreateFileToFo(a[0], a[1], a[2]), f.LastError); } } },
            { "zip", new Job { Args = "DIR ZIP", Description = "Comprime los archivos de una carpeta (003 Comprimir)",
                Run = (h, a) => { adminfilefo.AdminFile f = new adminfilefo.AdminFile(); return R(f.Comprimir(a[0], a[1]), f.LastError); } } },
            { "unzip", new Job { Args = "ZIP DIR/", Description = "Descomprime un zip en una carpeta y da sus archivos (003 Descomprimir)",
                Run = (h, a) => { adminfilefo.AdminFile f = new adminfilefo.AdminFile(); List<string> l = f.Descomprimir(a[0], a[1]); return R(l == null ? null : string.Join(", ", l), f.LastError); } } },
            { "descargar", new Job { Args = "URL CARPETA", Description = "Descarga el archivo de una URL a una carpeta, con su nombre (003 DownloadFile)",
                Run = (h, a) => { adminfilefo.AdminFile f = new adminfilefo.AdminFile(); string destino = Path.Combine(a[1], Path.GetFileName(new Uri(a[0]).LocalPath));
                    return R(f.DownloadFile(a[0], destino) ? destino : null, f.LastError); } } },
            { "analizar", new Job { Args = "TEXTO", Description = "Dice si un texto es XML, XSLT o una URL descargable (003 AnalizeString)",
                Run = (h, a) => { adminfilefo.AdminFile f = new adminfilefo.AdminFile(); return R(f.AnalizeString(a[0]), f.LastError); } } },
            { "tae-productos", new Job { Args = "", Description = "Productos de tiempo aire de los dos servicios (011 ObtenerSKU)",
                Run = (h, a) => { BelvaVo.pos.sa.EM.cMain c = new BelvaVo.pos.sa.EM.cMain(Tae(h)); System.Data.DataSet d = c.ObtenerSKU(); List<string> l = new List<string>();
                    if (d != null) foreach (System.Data.DataRow r in d.Tables[0].Rows) l.Add(r["ID"] + " " + r["NAME"] + " $" + r["PRICE"]);
                    return R(d == null ? null : string.Join(Environment.NewLine, l), c.ultimoError); } } },
            { "tae-comprar", new Job { Args = "SKU CELULAR", Description = "Vende tiempo aire y espera la venta en proceso (011 Comprar, isTransactionCompleted)",
                Run = (h, a) => Comprar(h, a[0], a[1]) } },
            { "tae-configurar", new Job { Args = "[telcel]", Description = "Cuenta y dirección de un servicio de tiempo aire, con su contraseña (011 Configurar)",
                Run = (h, a) => { BelvaVo.pos.sa.EM.UserData d = Tae(h); bool telcel = a.Length > 0 && a[0] == "telcel";
                    Func<object[]> cuenta = () => telcel ? new object[] { d.POSID_T, d.POSPWD_T, d.urlWSPT, "PT" } : new object[] { d.POSID, d.POSPWD, d.urlWSRA, "RA" };
                    string antes = string.Join("\n", cuenta());
                    new BelvaVo.pos.sa.EM.cMain(d).Configurar(telcel);
                    // Only what the dialog accepted is written back: a refused password or a cancel changes nothing.
                    if (string.Join("\n", cuenta()) != antes)
                    {
                        ADODB.Command cmd = new ADODB.Command { ActiveConnection = h.Cnn, CommandText = "UPDATE ut_TAEConfig SET POSID = ?, POSPWD = ?, Url = ? WHERE Servicio = ?" };
                        object n, p = cuenta();
                        cmd.Execute(out n, ref p, -1);
                    }
                    return R("servicio 1: " + d.POSID + " en " + d.urlWSRA + "; Telcel: " + d.POSID_T + " en " + d.urlWSPT, null); } } },
            { "captura-prospectador", new Job { Args = "", Description = "Productividad de hoy de los prospectadores y sus facturas (016 dlgCapturaProd)",
                Run = (h, a) => { ReportesVentas.rptVentas v = Ventas(h); return R(v.capturaProspectador(), v.LastError); } } },
            { "captura-promotor", new Job { Args = "", Description = "Afiliados de hoy de los promotores (016 dlgPromotor)",
                Run = (h, a) => { ReportesVentas.rptVentas v = Ventas(h); return R(v.capturaPromotor(), v.LastError); } } },
            { "estimacion-ingresos", new Job { Args = "", Description = "Estimación de ingresos de una semana, exportable a Excel (016 dlgResults)",
                Run = (h, a) => { ReportesVentas.rptVentas v = Ventas(h); return R(v.estimacionIngresos(), v.LastError); } } },
        };

        /// <summary>
        /// The point of sale's top-up accounts, from the host's ut_TAEConfig.
        /// </summary>
        private static BelvaVo.pos.sa.EM.UserData Tae(HostProgram h)
        {
            string url = HostProgram.Env("ENT_TAE_URL", "http://127.0.0.1:" + HostProgram.Env("ENT_TAE_PORT", "8090"));
            BelvaVo.pos.sa.EM.UserData d = new BelvaVo.pos.sa.EM.UserData();
            object n;
            for (ADODB.Recordset r = h.Cnn.Execute("SELECT Servicio, POSID, POSPWD, Url FROM ut_TAEConfig", out n, -1); !r.EOF; r.MoveNext())
            {
                string u = r.Fields["Url"].Value as string;
                if (r.Fields["Servicio"].Value.ToString() == "PT")
                {
                    d.POSID_T = r.Fields["POSID"].Value.ToString(); d.POSPWD_T = r.Fields["POSPWD"].Value.ToString(); d.urlWSPT = string.IsNullOrEmpty(u) ? url + "/telcel" : u;
                }
                else
                {
                    d.POSID = r.Fields["POSID"].Value.ToString(); d.POSPWD = r.Fields["POSPWD"].Value.ToString(); d.urlWSRA = string.IsNullOrEmpty(u) ? url + "/recargaqui" : u;
                }
            }
            return d;
        }

        private static object[] Comprar(HostProgram h, string sku, string celular)
        {
            BelvaVo.pos.sa.EM.cMain c = new BelvaVo.pos.sa.EM.cMain(Tae(h));
            System.Data.DataSet d = c.ObtenerSKU();
            if (d == null) return R(null, c.ultimoError);
            System.Data.DataRow[] r = d.Tables[0].Select("ID = '" + sku.Replace("'", "''") + "'");
            if (r.Length == 0) return R(null, "No existe el producto " + sku + ".");
            BelvaVo.pos.sa.EM.Producto p = new BelvaVo.pos.sa.EM.Producto { id = sku, descripcion = r[0]["NAME"].ToString(), precio = Convert.ToDecimal(r[0]["PRICE"], System.Globalization.CultureInfo.InvariantCulture), info = r[0]["INFO"].ToString() };
            bool ok = c.Comprar(p, celular);
            if (ok && c.Transaction.PendingTransaction)
                while (!c.isTransactionCompleted()) System.Threading.Thread.Sleep(1000);
            ok = ok && !c.Transaction.Error;
            return R(ok ? "folio " + c.ultimoFolio + ", autorización " + c.ultimoNumAutorizacion + ": " + c.ultimoMensaje : null, c.ultimoError);
        }

        private static ReportesVentas.rptVentas Ventas(HostProgram h)
        {
            ReportesVentas.rptVentas v = new ReportesVentas.rptVentas();
            v.setADODBConnection(h.Cnn);
            v.setCOMobjects(h.UM);
            return v;
        }

        private static int Cuenta(HostProgram h, string codigo)
        {
            object n, p = new object[] { int.Parse(codigo) };
            ADODB.Recordset r = new ADODB.Command { ActiveConnection = h.Cnn, CommandText = "SELECT sys_pk FROM ccontable WHERE Codigo = ?" }.Execute(out n, ref p, -1);
            return Convert.ToInt32(r.Fields[0].Value);
        }

        private static string Movimiento(talnoza.Applications.Contrarrecibos.UInterface.MovCuentaInfo m)
        {
            return m == null ? null : "contra recibo " + m.Sys_PK + ", chequera " + m.Chequera + ", categoría " + m.ICategoria + ", " + m.Beneficiario
                + ", referencia " + m.Referencia + ", importe " + m.Importe + ", tipo " + m.TipoDocumentoEgreso + ", fecha " + m.Fecha.ToShortDateString();
        }

        private static object[] R(object result, string error) { return new object[] { result, error }; }

        private static talnoza.Applications.acFlujoDocumentos.Data.docf_Documento Documento(HostProgram h, int pk)
        {
            var d = (talnoza.Applications.acFlujoDocumentos.Data.docf_Documento)h.FlujoDriver.GetEntityObject("docf_Documento");
            if (!h.FlujoDriver.Manipulation.load(d, pk)) throw new ArgumentException("No existe el documento " + pk + ".");
            return d;
        }

        /// <summary>
        /// Keeps the windows a job left open (shown without waiting) until they are closed.
        /// </summary>
        private static void Ventanas()
        {
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
                System.Windows.Forms.Application.Run(System.Windows.Forms.Application.OpenForms[0]);
        }

        /// <summary>
        /// Runs the command file with the parameters given as text, each converted to the type its
        /// parameter declares.
        /// </summary>
        private static object[] Comando(HostProgram h, string[] a)
        {
            Command command = new Command();
            command.Load(Path.GetFullPath(a[0]));
            Dictionary<string, object> pars = new Dictionary<string, object>();
            for (int i = 1; i < a.Length; i++)
            {
                string[] nv = a[i].Split(new[] { '=' }, 2);
                pars[nv[0]] = ValueTypes.GetValue(nv[1], command.parameters[nv[0]].value.Type);
            }
            Extractor ext = new Extractor();
            int rows = 0;
            ext.RowProcessed += (sender, e) => rows++;
            string xml = ext.ExecuteRS(h.Engine(), command, OutputFormat.XML, pars);
            return new object[] { xml + "\nFilas procesadas: " + rows, "" };
        }

        private static dbAccessInfo.cMain Db(HostProgram h)
        {
            dbAccessInfo.cMain m = new dbAccessInfo.cMain();
            m.setADODBConnection(h.Cnn);
            return m;
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !Jobs.All.ContainsKey(args[0]))
            {
                Console.WriteLine("Uso: Host.exe <trabajo> [argumentos]. Trabajos:");
                foreach (KeyValuePair<string, Jobs.Job> j in Jobs.All)
                    Console.WriteLine("  " + (j.Key + " " + j.Value.Args).PadRight(34) + j.Value.Description);
                return args.Length == 0 ? 0 : 2;
            }
            HostProgram host = new HostProgram(HostProgram.Env("ENT_DB_NAME", "enterprise"));
            if (!host.Start(int.Parse(HostProgram.Env("ENT_MOTOR", "1")), HostProgram.Env("ENT_USER", "ADMIN")))
            {
                Console.WriteLine("No se pudo iniciar: " + host.LastError);
                return 1;
            }
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            object[] result;
            try
            {
                result = Jobs.All[args[0]].Run(host, rest);
            }
            catch (Exception ex)
            {
                result = new object[] { null, ex.Message };
            }
            Console.WriteLine("Resultado: " + (result[0] ?? "(nada)"));
            if (result.Length > 1 && !string.IsNullOrEmpty(result[1] as string)) Console.WriteLine("Último error: " + result[1]);
            return 0;
        }
    }
}
