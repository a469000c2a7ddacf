/*
 * Defines the Almacen entity with two string fields, Codigo (size 10) and Descripcion (size 50).
 * Its properties read and write the field objects stored under those names.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class Almacen : Entity
	{
		public Almacen()
		{
			this.name = "Almacen";
			this.addField(fieldTypes.eString, "Codigo", true, true);
			((stringFieldDef)this["Codigo"]).size = 10;
			this.addField(fieldTypes.eString, "Descripcion", true, true);
			((stringFieldDef)this["Descripcion"]).size = 50;
		} 
		
		public string Codigo
		{
			get { return ((stringField)this["Codigo"]).value; } 
			set { ((stringField)this["Codigo"]).value = value; } 
		} 
		
		public string Descripcion
		{
			get { return ((stringField)this["Descripcion"]).value; } 
			set { ((stringField)this["Descripcion"]).value = value; } 
		} 

		/// <summary>
		/// Passes a new Almacen to the base clone so the copy keeps this runtime type.
		/// </summary>
		public override object clone()
		{
			return base.clone(new Almacen());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
