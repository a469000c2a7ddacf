/*
 * Splits an expression string into a flat list of TokenNode values: identifiers, numbers that may
 * carry a leading minus, single-character operators and double-quoted strings. Tokens resets the
 * shared position idx, peeks at the current character through Caracter, and hands off to a Token_
 * helper that moves idx past everything it takes. Characters at or below the space separate tokens
 * and are skipped. On failure Tokens returns null and leaves ErrorCode, ErrorMessage and CharIndex
 * showing where and why it stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;




namespace talnoza.tools.IdxNetLex
{
	/// <summary>
	/// Lexer.
	/// </summary>
	public class Lexer
	{
		private const int ERROR_CARACTER_INVALIDO =	1;
		private const int ERROR_CADENA_SIN_TERMINAR = 2;
		
		private const string cOperadores = "+-*/()=<>,;!";
		private const string cLetras 	 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_@";
		private const string cNumeros 	 = "0123456789";
		private const char cComa = ',';
		private const char cPunto = '.';
		private const char cBlanco = ' ';
		private const char cMenos = '-';
		private const char cComilla = '\"';
		private string[] ErrorSintaxis= new string[] {	"Error 1 - Caracter inválido, no forma parte del alfabeto o está fuera de una constante de cadena",
														"Error 2 - Cadena sin terminar, falta una comilla doble"
													   };
		
		private int pNumError = 0;
		/// <summary>
		/// Tokens rejects any character missing from this set before it tries any token kind, so a
		/// kind is reachable only when its first character appears here; characters inside a quoted
		/// string are not checked.
		/// </summary>
		private string cAlfabeto 	= cOperadores + cLetras + cNumeros + cComa + cPunto + (char) 34;
		private string sExpresion 	= "";
		private int idx = 0;
		
		public Lexer()
		{
			sExpresion = "";
		}
		
		public Lexer( string expr )
		{
			sExpresion = expr;
		}
		
		public string Expression
		{
			get { return sExpresion; }
			set { sExpresion = value; }
		}
		public void ClearErrors()
		{
			pNumError = 0;
		}
		public int ErrorCode
		{
			get { return pNumError;}
		}
		
		public int CharIndex
		{
			get	{ return idx; }
		}
		public string ErrorMessage 
		{
			get 
			{
				if ( pNumError < 1 ) return "";
				return ErrorSintaxis[pNumError-1];
			}
		}
		/// <summary>
		/// Resets errors and idx on each call, so the same instance can be rerun after Expression
		/// changes. tk keeps the previous token even across blanks, and the minus test reads it.
		/// </summary>
		public IList<TokenNode> Tokens()
		{
			IList<TokenNode> tokens = new List<TokenNode>();
			char c = '\0';
			TokenNode tk = null;
			ClearErrors();
			idx = 0;
			
			c = Caracter();

			for ( ; c != '\0'; c = Caracter() )
			{
				if ( EsBlanco(c) == true ) 
				{
					idx++;
					continue;
				}
				if ( cAlfabeto.IndexOf(c) < 0 )
				{
					// Estás usando caracteres inválidos
					pNumError = ERROR_CARACTER_INVALIDO;
					return null;
				}
				
				if ( cLetras.IndexOf( c ) >= 0 ) 
				{ 	// Es un ID
					tk = Token_Identificador();
					if ( tk == null ) return null;
					tokens.Add ( tk );
					continue;
				}
				if ( cNumeros.IndexOf ( c ) >= 0 || c == cPunto ) 
				{ 	// Es un número
					tk = Token_Numero();
					if ( tk == null ) return null;
					tokens.Add ( tk );
					continue;
				}
				
				// A minus is a sign only at the start or after an operator other than ), and only
				// when the next non-blank character is a digit or dot. Example: in 3*-2 the
				// previous token is *, so -2 becomes one number; in 3-2 the previous token is the
				// number 3, so - stays an operator.
				if ( EsNumeroNegativo ( c, tk ) && ( cNumeros + cPunto ).IndexOf ( Ver_Siguiente(true) ) >= 0 )
				{
					tk = Token_Numero();
					if ( tk == null ) return null;
					tokens.Add ( tk );
					continue;	
				}
				
				if ( cOperadores.IndexOf ( c ) >= 0 )  
				{ 	// Es operador o agrupador
					tk = new TokenNode( c.ToString(), TypeOfTokens.Operador );
					tokens.Add ( tk );
					idx++;
					continue;
				}
				
				if ( c == ((char) cComilla))
				{
					// Token_Cadena moves idx past the closing quote itself.
					tk = Token_Cadena();
					if ( tk == null ) return null;
					tokens.Add ( tk );
				}
			}
			
			return tokens;
		}
		/// <summary>
		/// Collects everything up to the next quote, with no escape handling; tabs and other
		/// control characters are stored as spaces because Caracter maps them. Reaching the end
		/// first sets error 2.
		/// </summary>
		private TokenNode Token_Cadena()
		{
			string s 	= "";
			
			idx++;
			char c = Caracter();
			while ( c != cComilla && c != '\0' )
			{
				s = s + c;
				idx++;
				c = Caracter();
			}
			if ( c != cComilla )
			{
				pNumError = ERROR_CADENA_SIN_TERMINAR;
				return null;
			}
			idx++;
			return new TokenNode( s, TypeOfTokens.Cadena );
		}
		
		private TokenNode Token_Identificador()
		{
			string s 		= "";
			char c 	= Caracter();
			
			// After the first letter, digits and dots are also taken, so a.b1 is a single
			// identifier.
			while ( cNumeros.IndexOf(c) >=0 || c == '.' || cLetras.IndexOf(c) >=0 ) 
			{
				s = s + c;
				idx++;
				c = Caracter();
			}

			return new TokenNode( s, TypeOfTokens.Identificador );
		}
		
		private bool EsNumeroNegativo ( char c, TokenNode tk )
		{
			if ( c != cMenos ) return false;
			if ( tk == null ) return true;
			
			if ( tk.Type == TypeOfTokens.Operador && tk.Token != ")" ) return true;
			return false;
		}
		
		/// <summary>
		/// With a leading minus, blanks between the sign and the digits are skipped, so - 5 gives
		/// -5. A second dot, as in 1.2.3, sets error 1 with idx on that dot.
		/// </summary>
		private TokenNode Token_Numero()
		{
			string s 		= "";
			char c;
			bool fFloat = false;
			
			
			c = Caracter();
			
			if ( c == cMenos ) 
			{
				s = s + c;	// Es negativo
				idx++;
				for ( ; idx <= sExpresion.Length - 1; idx++ )
				{
					if ( ! EsBlanco( sExpresion[idx] ) ) 
					{
						c = Caracter() ;
						break;
					}
				}
			}
			
			while ( cNumeros.IndexOf ( c ) >= 0 || c == '.' )
			{
				s = s + c;
				if ( fFloat && c == '.' ) 
				{
					pNumError = ERROR_CARACTER_INVALIDO;
					return null;
				}
				if ( c == '.' ) fFloat = true;
				idx++;
				c = Caracter();
			}
			
			return new TokenNode ( s, TypeOfTokens.Numero );
		}
		
		private void irAlPrincipio()
		{
			idx = 0;
		}
		/// <summary>
		/// Any character whose code is at or below the space, including tabs, newlines and NUL,
		/// counts as blank.
		/// </summary>
		private bool EsBlanco( char c )
		{
			if ( c <= cBlanco) return true;
			return false;
		}
		private char sig_caracter()
		{
			if ( sExpresion == null ) return '\0';
			if ( idx+1 > sExpresion.Length - 1 ) return '\0';
		
			idx++;
			return sExpresion[idx-1];
		}
		/// <summary>
		/// Never moves idx. With flg it returns the next non-blank character after idx, or NUL if
		/// there is none; without flg it returns the character at idx+1, with a blank given as a
		/// space.
		/// </summary>
		private char Ver_Siguiente( bool flg )
		{
			if ( sExpresion == null ) return '\0';
			if ( idx+1 > sExpresion.Length - 1 ) return '\0';
			
			if ( flg )
			{
				for ( int i = idx + 1; i <= sExpresion.Length - 1; i++ )
				{
					if ( ! EsBlanco( sExpresion[i] )  ) return sExpresion[i];
				}
			}
			else
			{
				if ( EsBlanco( sExpresion[idx+1] ) ) return cBlanco;
				return sExpresion[idx+1];
			}
			return '\0';
		}

		private char Caracter()
		{
			if ( sExpresion == null ) return '\0';
			if ( idx > sExpresion.Length - 1 ) return '\0';
			if ( EsBlanco( sExpresion[idx] ) ) return cBlanco;
			
			return sExpresion[idx];
		}
		
	}
}
