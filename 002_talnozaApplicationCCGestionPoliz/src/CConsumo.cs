/*
 * Defines the CConsumo entity: its constructor registers six fields with their types and string
 * sizes, and each typed property reads or writes the matching field by name through the Entity
 * indexer. The names given to addField must match the indexer keys used in the casts and
 * properties.
 */
using System;
using talnoza.Data.DataModel;


namespace talnoza.Application.CCGestionPoliza.Data
{
	public class CConsumo: Entity
    {

        public CConsumo()
		{
            // Must equal the key used for this class in the driver registry and in
            // StructInfo.GetEntityObject.
            this.name = "CConsumo";


            // Every field here passes false for both flags. The size cast on the next line depends
            // on addField having created a stringFieldDef for a String field.
            this.addField(fieldTypes.String, "codigo", false, false);
			((stringFieldDef)this["codigo"]).size=5;
            this.addField(fieldTypes.String, "Descripcion", false, false);
			((stringFieldDef)this["Descripcion"]).size=50;
            this.addField(fieldTypes.String, "Notas", false, false);
			((stringFieldDef)this["Notas"]).size=2048;
            // Integer fields take no size; their properties are int?, so they can hold null.
            this.addField(fieldTypes.Integer, "IAlmacen", false, false);
            this.addField(fieldTypes.Integer, "uf_DomicilioCFD", false, false);
            this.addField(fieldTypes.Integer, "uf_ExpedicionCXC", false, false);
		}

		public string codigo
		{
			get {return ((stringField)this["codigo"]).value;}
            set {((stringField)this["codigo"]).value = value;}
		}

		public string Descripcion
		{
			get {return ((stringField)this["Descripcion"]).value;}
            set {((stringField)this["Descripcion"]).value = value;}
		}

		public string Notas
		{
			get {return ((stringField)this["Notas"]).value;}
            set {((stringField)this["Notas"]).value = value;}
		}

		public int?  IAlmacen
		{
			get {return ((intField)this["IAlmacen"]).value;}
            set {((intField)this["IAlmacen"]).value = value;}
		}

		public int?  uf_DomicilioCFD
		{
			get {return ((intField)this["uf_DomicilioCFD"]).value;}
            set {((intField)this["uf_DomicilioCFD"]).value = value;}
		}

		public int?  uf_ExpedicionCXC
		{
			get {return ((intField)this["uf_ExpedicionCXC"]).value;}
            set {((intField)this["uf_ExpedicionCXC"]).value = value;}
		}

		/// <summary>
		/// Passing a new CConsumo keeps the copy's concrete type; the overload below lets a caller
		/// supply the target object.
		/// </summary>
		public override object clone()
        {
            return base.clone(new CConsumo());
        }
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
	}
}
