/*
 * Collects permission code strings as named public static fields, so code can refer to a field
 * name instead of repeating the literal. Every value is distinct, and most share the FX1-20-40-
 * prefix.
 */
using System;

namespace uiFlujoDocumentos
{
    public static class cLstPermisos
    {
        /// <summary>
        /// These are static fields rather than constants, so any code that can reach them is able
        /// to reassign them at run time.
        /// </summary>
        public static String PermitirAccederDocFlujo= "FX1-20-40-001";

        public static String PermitirAgregarDocFlujo = "FX1-20-40-101";

        public static String PermitirModificarDocFlujo = "FX1-20-40-102";

        /// <summary>
        /// This code and PermitirEstablecerPermisosXStatus are the only two that use the DFJ-00-00-
        /// prefix.
        /// </summary>
        public static String PermitirEliminarDocFlujo = "DFJ-00-00-003";

        public static String PermitirConfigBlockXTipoDoc = "FX1-20-40-202";

        public static String PermitirConfigBlockXGpoUser = "FX1-20-40-203";

        public static String PermitirEstablecerPermisosXStatus = "DFJ-00-00-006";

        public static String PermitirUnirDocFlujo = "FX1-20-40-105";

        public static String PermitirDividirDocFlujo = "FX1-20-40-106";

        public static String PermitirImprimirDocumento = "FX1-20-40-003";

        public static String PermitirImpDifCantOriCantEje = "FX1-20-40-004";
        
        /// <summary>
        /// The lowercase string keyword and String both name System.String.
        /// </summary>
        public static string PermitirRealizarProd = "FX1-20-40-005";

        public static string PermitirCompararCostos = "FX1-20-40-006";

        public static String PermitirAccederConfigLocal = "FX1-20-40-204";

        public static String PermitirSeleccionarTipoDocumento = "FX1-20-40-205";

        public static String PermitirSeleccionarSerieYFolioDocumento = "FX1-20-40-206";

        public static String PermitirSeleccionarAlmacenOrigen = "FX1-20-40-207";

        public static string PermitirGenDocProdDBM = "FX1-20-40-107";

        public static String PermitirGenDocAIngredientes = "FX1-20-40-110";

        public static String PermitirGenReqApartirdeOtra = "FX1-20-40-108";

        public static String PermitirGenReqXFaltantes = "FX1-20-40-109";
        
        /// <summary>
        /// In the FX1 codes, the final three digits fall into runs of 001-008, 101-111, 201-207 and
        /// 401-404.
        /// </summary>
        public static String PermitirAccesoTipoReq = "FX1-20-40-401";

        public static String PermitirAgregarTipoReq = "FX1-20-40-402";

        public static String PermitirEditarTipoReq = "FX1-20-40-403";

        public static String PermitirEliminarTipoReq = "FX1-20-40-404";

        public static String PermitirExportarMVI = "FX1-20-40-008";

        /// <summary>
        /// This field is declared after PermitirExportarMVI but holds the lower number, 007.
        /// </summary>
        public static String PermitirImportarMVI = "FX1-20-40-007";

        public static String PermitirAutorizarRequisicion = "FX1-20-40-103";

        public static String PermitirCancelarRequisicion = "FX1-20-40-104";

        public static String PermitirAccesoAConfiguracion = "FX1-20-40-201";

        /// <summary>
        /// This field completes the 101-111 run.
        /// </summary>
        public static String PermitirGenApartirPedidos = "FX1-20-40-111";

    }
}
