/*
 * Symbol is a leaf of the tree that eGrammatic builds, carrying a kind and its text. Expression
 * adds an ordered list of child symbols, used for parenthesised groups and for each function
 * argument. Function adds the Id that eSolver looks up among registered delegates, together with
 * its Args, one Expression per comma-separated argument.
 */
using System;
using System.Collections.Generic;
namespace talnoza.tools.NetGram
{
	[System.Serializable]
	public class Symbol : ISymbol
	{
		public TypeOfSymbols Type {
			get { return ptype; }
			set { ptype = value; }
		}
		public string SymbolString {
			get { return psymbol; }
			set { psymbol = value; }
		}
		
		private TypeOfSymbols ptype = TypeOfSymbols.Desconocido;
		private string psymbol = "";
		
		public Symbol()
		{
			ptype = TypeOfSymbols.Desconocido;
		}
		public Symbol(string symb, TypeOfSymbols t)
		{
			psymbol = symb;
			ptype = t;
		}
	}
	
	[System.Serializable]
	public class Expression : Symbol
	{
		private IList<ISymbol> psymbols = new List<ISymbol>();
		public Expression()
		{
			Type = TypeOfSymbols.Expresion;
		}
		public Expression(string symb)
		{
			Type = TypeOfSymbols.Funcion;
			SymbolString = symb;
		}
		public IList<ISymbol> Symbols {
			get { return psymbols; }
			set { psymbols = value;}
		}
	}
	
	[System.Serializable]
	public class Function : Symbol
	{
		private string pid = "";
		private IList<ISymbol> pargs = new List<ISymbol>();
		
		public Function()
		{
			Type = TypeOfSymbols.Funcion;
		}
		public Function(string symb)
		{
			Type = TypeOfSymbols.Funcion;
			SymbolString = symb;
			// Id starts equal to SymbolString; eSolver finds the delegate by Id.
			Id = symb;
		}
		
		public string Id {
			get { return pid; }
			set { pid = value; }
		}
		public IList<ISymbol> Args {
			get { return pargs; }
			set { pargs = value; }
		}
	}
}
