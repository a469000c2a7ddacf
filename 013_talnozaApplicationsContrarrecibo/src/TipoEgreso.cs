namespace talnoza.Applications.Contrarrecibos.UInterface
{
    /// <summary>
    /// Forma de pago de un contra recibo; su valor es el tipo de documento del egreso.
    /// </summary>
    public enum TipoEgreso
    {
        Cheque,
        SPEI,
        Transferencia_Interbancaria
    }
}

// Espacios de nombres que cMain importa sin usar tipo alguno de ellos.
namespace talnoza.Applications.Contrarrecibos.Utility { }
namespace talnoza.Applications.Contrarrecibos.Data.Search { }
