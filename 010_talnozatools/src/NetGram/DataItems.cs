/*
 * DataItem is a tagged value holding a decimal, a string, null or an error message, and Type says
 * which field counts. Each setter and the Null and Error methods set the tag and reset the other
 * fields, so only the last write is kept. eSolver passes these between its steps and reports
 * failures as Error items rather than as exceptions.
 */
namespace talnoza.tools.NetGram
{
	public enum DataTypes { Numeric, String, Null, Array, Error = 99 }
	/// <summary>
	/// Descripción de DataItem.
	/// </summary>
	[System.Serializable]
	public class DataItem
	{
		private decimal num = new decimal(0);
		private string str = "";
		private DataTypes ptype = DataTypes.Null;
		private string msg = "";
		public DataItem()
		{
		}
		public string StringValue 
		{ 
			get { return str;} 
			set 
			{ 
				ptype = DataTypes.String; 
				str = value ;
				num = new decimal(0);
				msg = "";
			} 
		}
		public decimal NumericValue 
		{ 
			get { return num;} 
			set 
			{ 
				ptype = DataTypes.Numeric; 
				num = value ;
				str = "";
				msg = "";
			}
		}
		public DataTypes Type {
			get { return ptype; }
		}
		public bool IsNull {
			get {
				if ( ptype == DataTypes.Null ) return true;
				return false;
			}
		}
		public void Null()
		{
			ptype = DataTypes.Null;
			str = "";
			num = new decimal(0);
			msg = "";
		}
		public bool IsError {
			get {
				if ( ptype == DataTypes.Error ) return true;
				return false;
			}
		}
		public string Message {
			get { return msg; }
		}
		public void Error () { Error ( "Desconocido" ); }
		public void Error ( string m )
		{
			ptype = DataTypes.Error; 
			str = "";
			num = new decimal(0);
			msg = m;
		}
	}
}
