/*
 * Describes a status record made of an integer ID and a description of up to 50 characters. Both
 * are registered by name and exposed as typed properties, and the clone overrides hand the base
 * Entity an instance of this class.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_Status: Entity
	{
		public docf_Status ()
		{ 
			base.name					= "docf_Status";
			addField(fieldTypes.integertype, "ID", true, false); 
			addField(fieldTypes.stringtype, "Descripcion", true, false); ((stringFieldDef)this["Descripcion"]).size = 50;
		}

		public int? ID{get{ return ((intField)this["ID"]).value;} set {((intField)this["ID"]).value = value;}}
		public string Descripcion{get{ return ((stringField)this["Descripcion"]).value;} set {((stringField)this["Descripcion"]).value = value;}}
		/// <summary>
		/// The fresh instance makes the copy a docf_Status.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_Status());
		}
		
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
