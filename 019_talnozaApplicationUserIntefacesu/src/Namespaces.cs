// Espacios de nombres que los archivos importan sin usar tipo alguno de ellos.
namespace talnoza.Application.UserIntefaces.util { }
namespace talnoza.Application.uiCCPoliza { }
