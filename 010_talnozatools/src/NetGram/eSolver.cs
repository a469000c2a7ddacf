/*
 * Evaluates the symbol list from eGrammatic into one DataItem. Values come from two tables filled
 * before Eval: variables set through the set methods and delegates added with RegisterFunction.
 * Eval hands the list to pEval, which applies binary operators left to right by precedence;
 * asignar turns each operand into a value, calling execFunc for functions and pEval again for
 * parenthesised groups, and operacion computes a single operator. Failures such as type mismatches
 * or unknown functions come back as a DataItem of type Error rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace talnoza.tools.NetGram
{
	/// <summary>
	/// Resolvedor de expresiones (eSolver).
	/// </summary>
	[System.Serializable]
	public class eSolver
	{
		private IList<ISymbol> parbol = null;
		/// <summary>
		/// Precedence is the index of the group: 0 for the assignment operators up to 3 for * and
		/// /. An operator that is not listed also gets 0.
		/// </summary>
		private string[] prioridades = new string[]  { "=,+=,-=", "==,!=,>=,<=,<,>", "+,-", "*,/" };
		private IDictionary<string, DataItem> tableVars = new Dictionary<string, DataItem>();
		private IDictionary<string, Delegate> tableFunc = new Dictionary<string, Delegate>();
		
		public eSolver()
		{
			parbol = null;
		}
		public eSolver( IList<ISymbol> arbol )
		{
			parbol = arbol;	
		}
		public IList<ISymbol> Tree {
			get { return parbol; }
			set { parbol = value; }
		}
		/// <summary>
		/// Starts at the first symbol with no enclosing operator; an empty list gives null.
		/// </summary>
		public DataItem Eval()
		{
			int idx = 0;
			return pEval( parbol, ref idx, false );
		}
		
		/// <summary>
		/// Creates the variable or overwrites the existing item in place; returns false only when
		/// the dictionary throws, for example on a null id.
		/// </summary>
		public bool setStringVar ( string id, string data )
		{
			try
			{
				if ( tableVars.ContainsKey(id) ) 
					tableVars[id].StringValue = data; 
				else
				{
					DataItem ndi = new DataItem();
					ndi.StringValue = data;
					tableVars.Add( id, ndi );
				}
				
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}
		public bool setNumericVar ( string id, decimal data )
		{
			try
			{
				if ( tableVars.ContainsKey(id) ) 
					tableVars[id].NumericValue = data; 
				else
				{
					DataItem ndi = new DataItem();
					ndi.NumericValue = data;
					tableVars.Add( id, ndi );
				}
				
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}
		public bool setNullVar ( string id )
		{
			try
			{
				if ( tableVars.ContainsKey(id) ) 
					tableVars[id].Null(); 
				else
				{
					DataItem ndi = new DataItem();
					ndi.Null();
					tableVars.Add( id, ndi );
				}
				
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}
		/// <summary>
		/// A known name returns the stored DataItem itself. An unknown name returns a new numeric 0
		/// that is not added to the table, so undefined variables read as 0.
		/// </summary>
		public DataItem getVar ( string id )
		{
			if ( tableVars.ContainsKey(id) ) return tableVars[id]; 
			
			DataItem d = new DataItem();
			d.NumericValue = new decimal(0);
			return d;
		}
		/// <summary>
		/// Registering an id again replaces its delegate.
		/// </summary>
		public bool RegisterFunction ( string id, Delegate func )
		{
			try
			{
				if ( tableFunc.ContainsKey(id) )
					tableFunc[id] = func;
				else
				{
					tableFunc.Add( id, func );
				}
				return true;
			}
			catch ( Exception ) { return false; }
		}
		public bool UnregisterFunction ( string id )
		{
			try
			{
				if ( tableFunc.ContainsKey(id) )
					tableFunc.Remove(id);
				else
					return false;
				return true;
			}
			catch ( Exception ) { return false; }
		}
		
		/// <summary>
		/// Finds the delegate by Id, evaluates each argument Expression with asignar and passes
		/// numbers as decimal, strings as string and nulls as null, in argument order. An argument
		/// that evaluates to an error is returned unchanged. The delegate's parameters must accept
		/// these values for DynamicInvoke, and its result must be null, a string or a decimal,
		/// since any other boxed type fails at the decimal unboxing.
		/// </summary>
		private DataItem execFunc ( Function F )
		{
			DataItem resultado = new DataItem();
			object[] pars;
			int j = 0;
			object r = null;
			
			if ( ! tableFunc.ContainsKey(F.Id) ) 
			{
				resultado.Error( "Función no reconocida o no registrada" );
				return resultado;
			}
			
			Delegate fn = tableFunc[F.Id];
			
			if ( F.Args.Count > 0 )
			{
				pars = new object[F.Args.Count];
				DataItem ndi;
				
				foreach ( object o in F.Args )
				{
					ndi = asignar( (ISymbol) o );
					if ( ndi.IsError ) return ndi;
					
					if ( ndi.Type == DataTypes.Numeric ) 
						pars[j] = (object)ndi.NumericValue; 
					else if ( ndi.Type == DataTypes.String ) 
						pars[j] = (object) ndi.StringValue; 
					else if ( ndi.Type == DataTypes.Null )
						pars[j] = null;
					else
					{
						resultado.Error( "Valor no válido" );
						return resultado;
					}
					
					j++;
				}
				
				r = fn.DynamicInvoke(pars);	
			}
			else
			{
				r = fn.DynamicInvoke( (object[])null );
			}
			
			if ( r == null ) resultado.Null();
			else if ( r is string ) resultado.StringValue  = (string) r; else resultado.NumericValue = (decimal) r ;
			
			return resultado;
		}
		/// <summary>
		/// Turns one operand symbol into a value: literals directly, variables through getVar,
		/// functions through execFunc, and groups by evaluating their own list from position 0.
		/// Operators and other kinds give an error item.
		/// </summary>
		private DataItem asignar( ISymbol S )
		{
			DataItem ndi = null;
			int idx = 0;
			
			switch ( S.Type )
			{
				case TypeOfSymbols.Cadena:
					ndi = new DataItem();
					ndi.StringValue = ((Symbol) S).SymbolString;
					break;
				case TypeOfSymbols.Numero:
					ndi = new DataItem();
					// decimal.Parse uses the invariant culture, so "." is the decimal point on
					// any host locale.
					ndi.NumericValue = decimal.Parse( ((Symbol) S).SymbolString, CultureInfo.InvariantCulture );
					break;
				case TypeOfSymbols.Variable:
					ndi = getVar( ((Symbol) S).SymbolString );
					break;
				case TypeOfSymbols.Funcion:
					ndi = execFunc ( (Function) S );
					break;
				case TypeOfSymbols.Expresion:
					ndi = pEval ( ((Expression) S).Symbols, ref idx, false );
					break;
				default:
					ndi = new DataItem();
					ndi.Error( "Símbolo inválido");
					break;
			}
			
			return ndi;
		}
		/// <summary>
		/// Splits each group on commas and returns the index of the first group that lists op.
		/// Example: * is found in group 3 and == in group 1.
		/// </summary>
		private int prioridadop( string op )
		{
			int j;
			for ( int i= 0; i < prioridades.Length; i++ )
			{
				string pp = prioridades[i];
				string[] ops = pp.Split ( ',' );
				for ( j = 0; j < ops.Length; j++ ) if ( ops[j] == op ) return i;
			}
			return 0;
		}
		/// <summary>
		/// Evaluates left to right with precedence climbing. When the operator after the next
		/// operand binds tighter, it recurses with rec set, which makes the inner call return as
		/// soon as it meets an operator no tighter than the one before its first operand.
		/// Example: 2+3*4 recurses at "*" and gives 2+12=14.
		/// </summary>
		private DataItem pEval( IList<ISymbol> E, ref int idx, bool rec )
		{
			DataItem r = null;
			DataItem izq = null;
			DataItem der = null;
			int prior = 0;
			int prior2 = 0;
			Symbol op = new Symbol();
			// In a recursive call, the operator just before the first operand sets the level at
			// which to stop, so E[idx-1] must be that operator.
			int priorRec = rec ? prioridadop( ((Symbol) E[idx - 1]).SymbolString ) : 0;
			
			while ( idx <= E.Count - 1 )
			{
				// r holds the running result, so only the first operand of a call is read from E;
				// later rounds start from r.
				if ( r == null ) 
				{
					izq = asignar( (ISymbol) E[idx ] );
					if ( izq.IsError ) 
					{
						return izq;
					}
					idx = idx + 1;
				}
				else
				{
					izq = r;
				}
				
				if ( idx > E.Count - 1 ) 
				{
					return izq;
				}
				
				// Esperamos un operador
				if ( E[idx].Type != TypeOfSymbols.Operador )
				{
					izq.Error ( "Se esperaba un operador");
					return izq;
				}
				
				op = (Symbol) E[idx];
				prior = prioridadop( op.SymbolString );
				
				// Si ya no hay otro operador simplifica a la derecha
				
				idx = idx + 1;
				
				// prior2 is the level of the operator after the next operand. Example: at the + in
				// 2+3*4 that operator is *, level 3 against 2, so the right side comes from a
				// recursive call that computes 3*4.
				if ( idx + 1 <= E.Count - 1 )
				{
					prior2 = prioridadop( ((Symbol) E[idx + 1]).SymbolString );
					if ( prior2 > prior )
					{
						der = pEval( E, ref idx, true );
						// The recursive call leaves idx on its last operand, so prior2 is read
						// again from the operator after it.
						if ( idx + 1 <= E.Count - 1 )
							prior2 = prioridadop( ((Symbol) E[idx + 1]).SymbolString );
					}
					else
					{
						der = asignar( (ISymbol) E[idx] );
					}
					// An inner call ends once the coming operator binds no tighter than its entry
					// operator. Example: in 1+2*3+4 the inner call for 2*3 meets + at level 2,
					// equal to its entry +, so it returns 6, and the outer loop computes 1+6 and
					// then +4, giving 11.
					if ( prior2 <= priorRec && rec ) 
					{
						r = operacion( izq, der, op );
						break;
					}
				}
				else
				{
					der = asignar( (ISymbol) E[idx] );
				}
				
				r = operacion ( izq, der, op );
				idx = idx + 1;
			}

			return r;
		}                                
		/// <summary>
		/// Both sides must have the same type. Numbers support arithmetic and the six comparisons;
		/// strings support + for joining plus == and !=; every comparison gives 1 or 0 as a number.
		/// Decimal exceptions such as division by zero or overflow are caught and returned as an
		/// error item carrying the exception message.
		/// </summary>
		private DataItem operacion(DataItem izq, DataItem der, Symbol op )
		{
			DataItem res = new DataItem();
			
			try
			{
				if ( izq.Type != der.Type )
				{
					res.Error( "Tipos no coinciden" );
					return res;
				}
				
				switch  ( izq.Type )
				{
					case DataTypes.Numeric:
						switch ( op.SymbolString )
						{
							case "+":
								res.NumericValue = izq.NumericValue + der.NumericValue;
								break;
							case "-":
								res.NumericValue = izq.NumericValue - der.NumericValue;
								break;
							case "*":
								res.NumericValue = izq.NumericValue * der.NumericValue;
								break;
							case "/":
								res.NumericValue = izq.NumericValue / der.NumericValue;
								break;
							case ">":
								if ( izq.NumericValue > der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case "<":
								if ( izq.NumericValue < der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case ">=":
								if ( izq.NumericValue >= der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case "<=":
								if ( izq.NumericValue <= der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case "==":
								if ( izq.NumericValue == der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case "!=":
								if ( izq.NumericValue != der.NumericValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							default:
								res.Error("Operador inválido");
								break;
						}
						break;
					case DataTypes.String :
						switch ( op.SymbolString )
						{
							case "+":
								res.StringValue = izq.StringValue + der.StringValue;
								break;
							case "==":
								if ( izq.StringValue == der.StringValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							case "!=":
								if ( izq.StringValue != der.StringValue )
									res.NumericValue = (decimal) 1; 
								else
									res.NumericValue = (decimal) 0;
								break;
							default:
								res.Error("Operación de cadenas inválida");
								break;
						}
						break;
					default:
						res.Error("No se pueden realizar operaciones con NULL o en estado de error");
						break;
				}
			}
			catch ( Exception exc )
			{
				res.Error ( exc.Message );
			}
			return res;
		}
		
	}
}
