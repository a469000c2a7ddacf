/*
 * Defines a link entity that pairs a Compra (ICompra) with a docf_Documento (IDocumento), both
 * referenced through sys_pk. Its properties cast the stored values back to those types.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_bitcompra : Entity
	{
		public docf_bitcompra()
		{
			this.name = "docf_bitcompra";
			this.addField(fieldTypes.eEntity, "ICompra", true, false);
			((entityFieldDef)this["ICompra"]).entity = "Compra";
			((entityFieldDef)this["ICompra"]).keyfield = "sys_pk";
			this.addField(fieldTypes.eEntity, "IDocumento", true, false);
			((entityFieldDef)this["IDocumento"]).entity = "docf_Documento";
			((entityFieldDef)this["IDocumento"]).keyfield = "sys_pk";
		} 
		
		public Compra ICompra
		{
			get { return (Compra) ((entityField)this["ICompra"]).value; } 
			set { ((entityField)this["ICompra"]).value = value; } 
		} 
		
		public docf_Documento IDocumento
		{
			get { return (docf_Documento) ((entityField)this["IDocumento"]).value; } 
			set { ((entityField)this["IDocumento"]).value = value; } 
		} 

		/// <summary>
		/// Hands a new docf_bitcompra to the base clone so the copy keeps this type and both
		/// reference fields.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_bitcompra());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
