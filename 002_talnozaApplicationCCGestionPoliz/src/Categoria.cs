/*
 * Defines the Categoria entity with six fields, setting string sizes and the decimal precision and
 * scale, and exposes each one as a typed property read and written by name through the Entity
 * indexer. CodCuenta and Codigo are the only fields here registered with the fourth addField
 * argument true.
 */
using System;
using talnoza.Data.DataModel;


namespace talnoza.Application.CCGestionPoliza.Data
{
	public class Categoria: Entity
    {

        public Categoria()
		{
            this.name = "Categoria";


            // The fourth argument is true only for this field and Codigo; every other field in
            // this class passes false.
            this.addField(fieldTypes.String, "CodCuenta", false, true);
			((stringFieldDef)this["CodCuenta"]).size=50;
            this.addField(fieldTypes.String, "Codigo", false, true);
			((stringFieldDef)this["Codigo"]).size=5;
            this.addField(fieldTypes.String, "Descripcion", false, false);
			((stringFieldDef)this["Descripcion"]).size=50;
            this.addField(fieldTypes.Decimal, "PMensual", false, false);
			((decimalFieldDef)this["PMensual"]).precision=19;
			((decimalFieldDef)this["PMensual"]).scale=8;
            this.addField(fieldTypes.Integer, "Tipo", false, false);
            // Tipo and Padre are plain Integer fields, exposed as int? and so nullable.
            this.addField(fieldTypes.Integer, "Padre", false, false);
		}

		public string CodCuenta
		{
			get {return ((stringField)this["CodCuenta"]).value;}
            set {((stringField)this["CodCuenta"]).value = value;}
		}

		public string Codigo
		{
			get {return ((stringField)this["Codigo"]).value;}
            set {((stringField)this["Codigo"]).value = value;}
		}

		public string Descripcion
		{
			get {return ((stringField)this["Descripcion"]).value;}
            set {((stringField)this["Descripcion"]).value = value;}
		}

		public decimal?  PMensual
		{
			// Reads the field through a decimalField cast, so this key must have been registered
			// with fieldTypes.Decimal in the constructor.
			get {return ((decimalField)this["PMensual"]).value;}
            set {((decimalField)this["PMensual"]).value = value;}
		}

		public int?  Tipo
		{
			get {return ((intField)this["Tipo"]).value;}
            set {((intField)this["Tipo"]).value = value;}
		}

		public int?  Padre
		{
			get {return ((intField)this["Padre"]).value;}
            set {((intField)this["Padre"]).value = value;}
		}

		/// <summary>
		/// Copies into a fresh Categoria so the clone keeps this concrete type.
		/// </summary>
		public override object clone()
        {
            return base.clone(new Categoria());
        }
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
	}
}
