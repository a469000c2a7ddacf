/*
 * Defines the BlockDocumentos entity. The constructor registers eleven bool, int and string fields
 * and sets sizes on the three string fields. Each property reads or writes the field object stored
 * under its name. The int and bool properties are nullable, so callers must handle null values.
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class BlockDocumentos : Entity
	{
		public BlockDocumentos()
		{
			this.name = "BlockDocumentos";
			this.addField(fieldTypes.eBool, "Activo", true, false);
			this.addField(fieldTypes.eString, "Datos", false, false);
			((stringFieldDef)this["Datos"]).size = 255;
			this.addField(fieldTypes.eInt, "Documento", true, false);
			this.addField(fieldTypes.eInt, "FInicial", false, false);
			this.addField(fieldTypes.eBool, "Fiscal", false, false);
			this.addField(fieldTypes.eInt, "FUltimo", false, false);
			this.addField(fieldTypes.eString, "IDControl", false, false);
			((stringFieldDef)this["IDControl"]).size = 32;
			this.addField(fieldTypes.eInt, "NumControl", false, false);
			this.addField(fieldTypes.eString, "Serie", false, false);
			((stringFieldDef)this["Serie"]).size = 10;
			// Field names are used exactly as given, including the mixed case of Uf_CFDfolio and
			// uf_CFDI_Info, and each property's indexer string must match them exactly.
			this.addField(fieldTypes.eInt, "Uf_CFDfolio", false, false);
			this.addField(fieldTypes.eInt, "uf_CFDI_Info", false, false);
		} 
		
		public System.Nullable<bool> Activo
		{
			get { return ((boolField)this["Activo"]).value; } 
			set { ((boolField)this["Activo"]).value = value; } 
		} 
		
		public string Datos
		{
			get { return ((stringField)this["Datos"]).value; } 
			set { ((stringField)this["Datos"]).value = value; } 
		} 
		
		public System.Nullable<int> Documento
		{
			get { return ((intField)this["Documento"]).value; } 
			set { ((intField)this["Documento"]).value = value; } 
		} 
		
		public System.Nullable<int> FInicial
		{
			get { return ((intField)this["FInicial"]).value; } 
			set { ((intField)this["FInicial"]).value = value; } 
		} 
		
		public System.Nullable<bool> Fiscal
		{
			get { return ((boolField)this["Fiscal"]).value; } 
			set { ((boolField)this["Fiscal"]).value = value; } 
		} 
		
		public System.Nullable<int> FUltimo
		{
			get { return ((intField)this["FUltimo"]).value; } 
			set { ((intField)this["FUltimo"]).value = value; } 
		} 
		
		public string IDControl
		{
			get { return ((stringField)this["IDControl"]).value; } 
			set { ((stringField)this["IDControl"]).value = value; } 
		} 
		
		public System.Nullable<int> NumControl
		{
			get { return ((intField)this["NumControl"]).value; } 
			set { ((intField)this["NumControl"]).value = value; } 
		} 
		
		public string Serie
		{
			get { return ((stringField)this["Serie"]).value; } 
			set { ((stringField)this["Serie"]).value = value; } 
		} 
		
		public System.Nullable<int> Uf_CFDfolio
		{
			get { return ((intField)this["Uf_CFDfolio"]).value; } 
			set { ((intField)this["Uf_CFDfolio"]).value = value; } 
		} 
		
		public System.Nullable<int> uf_CFDI_Info
		{
			get { return ((intField)this["uf_CFDI_Info"]).value; } 
			set { ((intField)this["uf_CFDI_Info"]).value = value; } 
		} 

		/// <summary>
		/// Hands a new BlockDocumentos to the base clone so the copy has this type and the full
		/// field set its constructor builds.
		/// </summary>
		public override object clone()
		{
			return base.clone(new BlockDocumentos());
		}
	
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}	
}
