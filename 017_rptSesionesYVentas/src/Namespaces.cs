// Namespaces that rptSesionesYVentasDriverClass.cs imports and that hold nothing it uses.
namespace IndusXML { internal class NamespaceInfo { } }
namespace Models { internal class NamespaceInfo { } }
