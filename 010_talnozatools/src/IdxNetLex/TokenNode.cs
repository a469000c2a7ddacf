/*
 * TokenNode is a read-only pair of token text and kind, made by Lexer.Tokens and read by
 * eGrammatic.Tree; Desconocido is only the default kind.
 */
namespace talnoza.tools.IdxNetLex
{
	public enum TypeOfTokens
	{
		Desconocido = 0,
		Operador = 1,
		Numero = 2,
		Identificador = 3,
		Cadena = 4
	}
	
	public class TokenNode
	{
		private TypeOfTokens ptipo = TypeOfTokens.Desconocido;
		private string ptoken = "";
		
		public TokenNode( string s, TypeOfTokens t )
		{
			ptoken = s;
			ptipo = t;
		}
		
		public TypeOfTokens Type
		{
			get { return ptipo; }
		}
		public string Token
		{
			get { return ptoken; }
		}
	}
}
