/*
 * Builds a tree of symbols from the lexer's tokens. Tree walks the list with the cursor idx and
 * the depth counter anidacion, which all of its recursive calls share: an opening parenthesis
 * recurses to build a nested Expression, a closing one returns the inner list to its caller, and
 * an identifier followed by ( becomes a Function whose arguments obtiene_argumentos gathers
 * through the same recursion. Adjacent operator tokens are merged into two-character operators.
 * Tree never resets idx or anidacion, so Init must run before each new parse.
 */
using System;
using System.Collections.Generic;
using talnoza.tools.IdxNetLex;



namespace talnoza.tools.NetGram
{
	/// <summary>
	/// Constructor de árbol de expresiones.
	/// </summary>
	[System.Serializable]
	public class eGrammatic
	{
		private const string cParentesisAbre  = "(";
		private const string cParentesisCierra = ")";
		private const string cComa = ",";
		
		private const int ERROR_OPERADOR_INVALIDO = 1;
		private const int ERROR_FALTA_PARENTESIS_CIERRA = 2;
		private const int ERROR_FALTA_PARENTESIS_ABRE = 3;
		
		private IList<TokenNode> ptokens = null;
		private string[] ErrorSintaxis = new string[] { "Error 1 - Operador no inválido", "Error 2 - Se esperaba paréntesis de cierre", "Error 3 - Paréntesis de cierre sin apertura" };
		private int pNumError = 0;
		private int idx = 0;
		/// <summary>
		/// Counts parentheses opened and not yet closed; a ) at zero gives error 3, and a parse
		/// that ends above zero gives error 2.
		/// </summary>
		private int anidacion = 0;
		
		public eGrammatic()
		{
			ptokens = null;
		}
		public eGrammatic (IList<TokenNode> tokens)
		{
			ptokens = tokens;
		}
		
		public IList<TokenNode> Expression {
			get { return ptokens; }
			set { ptokens = value; }
		}
		
		public void Init()
		{
			idx = 0;
			anidacion = 0;
			ClearErrors();
		}
		
		public IList<ISymbol> Tree()
		{
			IList<ISymbol> arbol = new List<ISymbol>();
			
			// Missing or empty token lists return null without setting an error code.
			if ( ptokens == null ) 		return null;
			if ( ptokens.Count < 1 ) 	return null;
			
			while ( idx < ptokens.Count )
			{
				TokenNode tk = ptokens[idx];
				TokenNode tksig = null;
				ISymbol sym = null;
				
				switch ( tk.Type )
				{
					case TypeOfTokens.Cadena:
						sym = new Symbol( tk.Token, TypeOfSymbols.Cadena );
						arbol.Add(sym);
						idx++;
						break;
					case TypeOfTokens.Numero:
						sym = new Symbol( tk.Token, TypeOfSymbols.Numero );
						arbol.Add(sym);
						idx++;
						break;
					case TypeOfTokens.Identificador:
						tksig = VerSiguiente();
						if ( tksig != null )
						{
							if ( tksig.Type == TypeOfTokens.Operador  && tksig.Token == cParentesisAbre )
							{
								sym = new Function( tk.Token );
								((Function) sym).Args = obtiene_argumentos();
								arbol.Add(sym);
								
								break;
							}
							else
							{
								sym = new Symbol( tk.Token, TypeOfSymbols.Variable );
							}
						}
						else
						{
							sym = new Symbol( tk.Token, TypeOfSymbols.Variable );
						}
						arbol.Add(sym);
						idx++;
						break;
					case TypeOfTokens.Operador:
						switch(tk.Token)
						{
							case cParentesisAbre:
								// (expresion)
								anidacion++;
								idx++;
								sym = new Expression();
								((Expression) sym).Symbols = Tree();
								// The inner Tree returns null for an empty group such as (), so
								// the whole parse returns null, and in that case ErrorCode stays
								// 0.
								if ( ((Expression) sym).Symbols == null ) return null;
								arbol.Add(sym);
								continue;
							case cParentesisCierra:
								if ( anidacion < 1 )
								{
									pNumError = ERROR_FALTA_PARENTESIS_ABRE;
									return null;
								}
								
								anidacion--;
								idx++;
								
								// This ends the nested call that the matching ( started, and the
								// caller carries on at the token after ).
								if ( arbol.Count < 1 ) return null;
								return arbol;
						}
						// Two tokens are merged only when both are operators and the pair is
						// listed; the second token is consumed here. Example: a, >, =, b gives a,
						// >=, b, while a, >, (, b keeps > alone because >( is not listed.
						tksig = VerSiguiente();
						if ( tksig != null )
						{
							if ( tksig.Type == TypeOfTokens.Operador )
							{
								if ( tk.Token + tksig.Token == "++" )
								{
									sym = new Symbol("++", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "--" )
								{
									sym = new Symbol("--", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "+=" )
								{
									sym = new Symbol("+=", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "-=" )
								{
									sym = new Symbol("-=", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == ">=" )
								{
									sym = new Symbol(">=", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "<=" )
								{
									sym = new Symbol("<=", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "==" )
								{
									sym = new Symbol("==", TypeOfSymbols.Operador );
									idx++;
								}
								else if ( tk.Token + tksig.Token == "!=" )
								{
									sym = new Symbol("!=", TypeOfSymbols.Operador );
									idx++;
								}
								else
								{
									sym = new Symbol( tk.Token, TypeOfSymbols.Operador );
								}
							}
							else
							{
								sym = new Symbol( tk.Token, TypeOfSymbols.Operador );
							}
						}
						else
						{
							sym = new Symbol( tk.Token, TypeOfSymbols.Operador );	
						}
						arbol.Add(sym);
						idx++;
						break;
				}
			}
			
			// verifica si la anidacion está correcta
			if ( anidacion > 0 ) 
			{ 
				pNumError = ERROR_FALTA_PARENTESIS_CIERRA;
				return null;
			}
			
			return arbol;	// hay elementos y valida totalmente
		}
		/// <summary>
		/// Called with idx on the function name: it skips the name and the (, counts one level of
		/// nesting and lets Tree collect everything up to the matching ). Commas at that level
		/// split the list into one Expression per argument, while commas inside nested calls stay
		/// there. Example: f(a, g(b,c)) gives two arguments, [a] and [g(b,c)].
		/// </summary>
		private IList<ISymbol> obtiene_argumentos()
		{
			// Procesa parámetros de funciones
			IList<ISymbol> ramas = null;
			IList<ISymbol> args = new List<ISymbol>();;
			
			idx += 2;					// salta identificador + paréntesis abre
			anidacion++;
			ramas = Tree();
			// A null result, as for f(), leaves args empty, so the call gets zero arguments.
			if ( ramas != null )
			{
				if ( ramas.Count < 1 ) return args;
				ISymbol arg = new Expression();
				
				foreach ( ISymbol s in ramas )
				{
					if ( s.Type == TypeOfSymbols.Operador && s.SymbolString == cComa )
					{
						args.Add( arg);
						arg = new Expression();
					}
					else
					{
						((Expression) arg).Symbols.Add( s ); 
					}
				}
				args.Add(arg);
			}
			return args;
		}
		
		/// <summary>
		/// Looks one token ahead without moving idx; returns null past the end.
		/// </summary>
		private TokenNode VerSiguiente()
		{
			if ( ptokens == null ) return null;
			if ( idx + 1 > ptokens.Count - 1 ) return null;
			
			return ptokens[idx+1];
		}
		private TokenNode Token()
		{
			if ( ptokens == null ) return null;
			if ( idx > ptokens.Count - 1 ) return null;
			

			return ptokens[idx];
		}
		/// <summary>
		/// Text of the token at idx, or empty when idx is outside the list; after a failed Tree it
		/// shows where parsing stopped.
		/// </summary>
		public string TokenString
		{
			get
			{
				if ( ptokens == null ) return "";
				if ( idx >= 0 && idx < ptokens.Count ) return ptokens[idx].Token; else return "";
			}
		}
		public void ClearErrors()
		{
			pNumError = 0;
		}
		public int ErrorCode
		{
			get { return pNumError; }
		}
		public string ErrorMessage 
		{
			get 
			{
				if ( pNumError < 1 ) return "";
				return ErrorSintaxis[pNumError-1];
			}
		}
	}
}
