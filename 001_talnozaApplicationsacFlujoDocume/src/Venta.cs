/*
 * Defines the Venta entity. The constructor registers twelve named fields with the base Entity:
 * seven decimals sharing precision 19 and scale 8, three integers, a date-time and a sized
 * Referencia string. Each property reads or writes its field by name through the indexer, cast to
 * the field class that matches the type it was added with. clone() creates a fresh Venta, so the
 * copy already has every field, and then defers to the base Entity clone.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;

    public class Venta : Entity
    {
        public Venta()
        {
            this.name = "Venta";
            // Each precision, scale or size setting must come after the addField of the same name,
            // because it looks up the field by that name.
            this.addField(fieldTypes.Integer, "Documento", true, false);
            this.addField(fieldTypes.DateTime, "Fecha", false, false);
            this.addField(fieldTypes.String, "Referencia", true, true);
            ((stringField)this["Referencia"]).size = 25;
            // All seven decimal fields get precision 19 and scale 8, which under the usual decimal
            // reading leaves 11 integer digits and 8 fractional ones. A new decimal field needs
            // both lines too, or it keeps whatever defaults decimalField has.
            this.addField(fieldTypes.Decimal, "Subtotal", false, false);
            ((decimalField)this["Subtotal"]).precision = ((byte)(19));
            ((decimalField)this["Subtotal"]).scale = ((byte)(8));
            this.addField(fieldTypes.Decimal, "Descuento1", false, false);
            ((decimalField)this["Descuento1"]).precision = ((byte)(19));
            ((decimalField)this["Descuento1"]).scale = ((byte)(8));
            this.addField(fieldTypes.Decimal, "Descuento2", false, false);
            ((decimalField)this["Descuento2"]).precision = ((byte)(19));
            ((decimalField)this["Descuento2"]).scale = ((byte)(8));
            // Impuestos1 to Impuestos4 are defined identically and differ only by name; nothing in
            // this class combines them with Subtotal or the Descuento fields.
            this.addField(fieldTypes.Decimal, "Impuestos1", true, false);
            ((decimalField)this["Impuestos1"]).precision = ((byte)(19));
            ((decimalField)this["Impuestos1"]).scale = ((byte)(8));
            this.addField(fieldTypes.Decimal, "Impuestos2", true, false);
            ((decimalField)this["Impuestos2"]).precision = ((byte)(19));
            ((decimalField)this["Impuestos2"]).scale = ((byte)(8));
            this.addField(fieldTypes.Decimal, "Impuestos3", true, false);
            ((decimalField)this["Impuestos3"]).precision = ((byte)(19));
            ((decimalField)this["Impuestos3"]).scale = ((byte)(8));
            this.addField(fieldTypes.Decimal, "Impuestos4", true, false);
            ((decimalField)this["Impuestos4"]).precision = ((byte)(19));
            ((decimalField)this["Impuestos4"]).scale = ((byte)(8));
            this.addField(fieldTypes.Integer, "StatusAdministrativo", true, false);
            this.addField(fieldTypes.Integer, "FormaPago", true, false);
        }
        
        public Nullable<int> Documento
        {
            get
            {
                return ((intField)this["Documento"]).value;
            }
            set
            {
                ((intField)this["Documento"]).value = value;
            }
        }
        
        /// <summary>
        /// Fecha is the only date-time field, read and written through datetimeField as
        /// Nullable&lt;DateTime&gt;.
        /// </summary>
        public Nullable<DateTime> Fecha
        {
            get
            {
                return ((datetimeField)this["Fecha"]).value;
            }
            set
            {
                ((datetimeField)this["Fecha"]).value = value;
            }
        }
        
        /// <summary>
        /// Referencia is capped at 25 characters by the size set in the constructor.
        /// </summary>
        public String Referencia
        {
            get
            {
                return ((stringField)this["Referencia"]).value;
            }
            set
            {
                ((stringField)this["Referencia"]).value = value;
            }
        }
        
        /// <summary>
        /// Subtotal and the Descuento and Impuestos properties are independent stores; setting one
        /// does not recompute any other.
        /// </summary>
        public Nullable<decimal> Subtotal
        {
            get
            {
                return ((decimalField)this["Subtotal"]).value;
            }
            set
            {
                ((decimalField)this["Subtotal"]).value = value;
            }
        }
        
        public Nullable<decimal> Descuento1
        {
            get
            {
                return ((decimalField)this["Descuento1"]).value;
            }
            set
            {
                ((decimalField)this["Descuento1"]).value = value;
            }
        }
        
        public Nullable<decimal> Descuento2
        {
            get
            {
                return ((decimalField)this["Descuento2"]).value;
            }
            set
            {
                ((decimalField)this["Descuento2"]).value = value;
            }
        }
        
        public Nullable<decimal> Impuestos1
        {
            get
            {
                return ((decimalField)this["Impuestos1"]).value;
            }
            set
            {
                ((decimalField)this["Impuestos1"]).value = value;
            }
        }
        
        public Nullable<decimal> Impuestos2
        {
            get
            {
                return ((decimalField)this["Impuestos2"]).value;
            }
            set
            {
                ((decimalField)this["Impuestos2"]).value = value;
            }
        }
        
        public Nullable<decimal> Impuestos3
        {
            get
            {
                return ((decimalField)this["Impuestos3"]).value;
            }
            set
            {
                ((decimalField)this["Impuestos3"]).value = value;
            }
        }
        
        public Nullable<decimal> Impuestos4
        {
            get
            {
                return ((decimalField)this["Impuestos4"]).value;
            }
            set
            {
                ((decimalField)this["Impuestos4"]).value = value;
            }
        }
        
        public Nullable<int> StatusAdministrativo
        {
            get
            {
                return ((intField)this["StatusAdministrativo"]).value;
            }
            set
            {
                ((intField)this["StatusAdministrativo"]).value = value;
            }
        }
        
        public Nullable<int> FormaPago
        {
            get
            {
                return ((intField)this["FormaPago"]).value;
            }
            set
            {
                ((intField)this["FormaPago"]).value = value;
            }
        }
        
        /// <summary>
        /// new Venta() runs the constructor, so the copy target has all twelve fields and their
        /// precision settings before base.clone runs.
        /// </summary>
        public override Object clone()
        {
            return (this.clone(new Venta()));
        }
        public override Object clone(Object newobject)
        {
            return (base.clone(newobject));
        }
    }
}
