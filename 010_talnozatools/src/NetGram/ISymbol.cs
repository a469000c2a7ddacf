/*
 * Symbols are the parser's output and the solver's input: a kind plus its source text.
 */
namespace talnoza.tools.NetGram
{
	public interface ISymbol
	{
		TypeOfSymbols Type { get; }
		string SymbolString { get; }
	}
	
	public enum TypeOfSymbols
	{
		Desconocido = 0,
		Variable = 1,
		Funcion = 2,
		Numero = 3,
		Cadena = 4,
		Operador = 5,
		Expresion = 6,
		Sentencia = 7
	}
}
