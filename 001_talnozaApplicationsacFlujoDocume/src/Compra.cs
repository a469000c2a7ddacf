/*
 * Defines the Compra entity: a record of many scalar fields (integers, booleans, decimals, dates
 * and strings), links to Almacen, Divisa and Proveedor entities, and a Detalle collection of
 * DCompra child records. The constructor registers every field with the Entity base by name and
 * type, then sets sizes, decimal precision and scale, entity targets, or child wiring. Each
 * property fetches its field by the same name string, casts it to the field class that matches the
 * registered type, and reads or writes its value. Child records are created through new_DCompra,
 * which the constructor installs as the Detalle factory.
 */
namespace talnoza.Applications.acFlujoDocumentos.Data
{
    using System;
    using talnoza.Data.DataModel;
    
    public class Compra : Entity
    {
        public Compra()
        {
            this.name = "Compra";
            // The fieldTypes value given to addField fixes which class each property must cast to.
            // isInteger pairs with intField, isBool with boolField, isDecimal with decimalField,
            // isDatetime with datetimeField, isDate with dateField, isString with stringField and
            // isEntity with entityField. If the pair does not match, the property's cast throws
            // InvalidCastException at runtime.
            base.addField(fieldTypes.isInteger,"AplicadoA", false, false);
            base.addField(fieldTypes.isBool,"Auditado", false, false);
            base.addField(fieldTypes.isBool,"Contabilizado", false, false);
            // Every decimal field in Compra uses precision 19 and scale 8. By the usual meaning of
            // these terms that leaves 11 integer digits, so a discount of 12.5 fits, while a value
            // of 100000000000 needs 12 integer digits and does not.
            base.addField(fieldTypes.isDecimal,"Descuento1", false, false);
            ((decimalFieldDef)this["Descuento1"]).precision = 19;
            ((decimalFieldDef)this["Descuento1"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"Descuento2", false, false);
            ((decimalFieldDef)this["Descuento2"]).precision = 19;
            ((decimalFieldDef)this["Descuento2"]).scale = 8;
            // Detalle is a child collection, not a scalar. Its parent is set to this Compra, its
            // children are of type DCompra and are tied by the key named FK_Compra_Detalle, and
            // NewItem is bound to new_DCompra. These four settings follow addField directly
            // because the cast needs the Childs object that addField just created.
            base.addField(fieldTypes.isChildsObject,"Detalle", false, false);
            ((Childs)(this["Detalle"])).parent = this;
            ((Childs)(this["Detalle"])).childsEntityType = "DCompra";
            ((Childs)(this["Detalle"])).childsEntityFKey = "FK_Compra_Detalle";
            ((Childs)(this["Detalle"])).NewItem = new NewItemChildFactory(this.new_DCompra);
            base.addField(fieldTypes.isDecimal,"Directos", false, false);
            ((decimalFieldDef)this["Directos"]).precision = 19;
            ((decimalFieldDef)this["Directos"]).scale = 8;
            // The third addField argument is true for Documento, FormaPago, IAlmacen, IDivisa, the
            // four Impuesto fields, IProveedor, Referencia, the four Status fields, Subtotal and
            // TipoCambio. It is false everywhere else, and the fourth argument is false for every
            // field of Compra.
            base.addField(fieldTypes.isInteger,"Documento", true, false);
            // Fecha, FEmbarque, FEntrega, FLiquidacion, FUltimoPago and uf_fechacancelacion are
            // isDatetime fields, read through datetimeField. The isDate fields further down use
            // dateField instead, even though both kinds are exposed as Nullable<DateTime>.
            base.addField(fieldTypes.isDatetime,"Fecha", false, false);
            base.addField(fieldTypes.isDatetime,"FEmbarque", false, false);
            base.addField(fieldTypes.isDatetime,"FEntrega", false, false);
            base.addField(fieldTypes.isDatetime,"FLiquidacion", false, false);
            base.addField(fieldTypes.isInteger,"FormaPago", true, false);
            base.addField(fieldTypes.isDatetime,"FUltimoPago", false, false);
            // The three entity links each name a target entity and the key field sys_pk. The
            // matching properties cast the stored object to Almacen, Divisa or Proveedor.
            base.addField(fieldTypes.isEntity,"IAlmacen", true, false);
            ((entityFieldDef)this["IAlmacen"]).entity = "Almacen";
            ((entityFieldDef)this["IAlmacen"]).keyfield = "sys_pk";
            base.addField(fieldTypes.isEntity,"IDivisa", true, false);
            ((entityFieldDef)this["IDivisa"]).entity = "Divisa";
            ((entityFieldDef)this["IDivisa"]).keyfield = "sys_pk";
            base.addField(fieldTypes.isInteger,"IMovCaja", false, false);
            base.addField(fieldTypes.isInteger,"IMovChequera", false, false);
            base.addField(fieldTypes.isDecimal,"Impuesto1", true, false);
            ((decimalFieldDef)this["Impuesto1"]).precision = 19;
            ((decimalFieldDef)this["Impuesto1"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"Impuesto2", true, false);
            ((decimalFieldDef)this["Impuesto2"]).precision = 19;
            ((decimalFieldDef)this["Impuesto2"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"Impuesto3", true, false);
            ((decimalFieldDef)this["Impuesto3"]).precision = 19;
            ((decimalFieldDef)this["Impuesto3"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"Impuesto4", true, false);
            ((decimalFieldDef)this["Impuesto4"]).precision = 19;
            ((decimalFieldDef)this["Impuesto4"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"Indirectos", false, false);
            ((decimalFieldDef)this["Indirectos"]).precision = 19;
            ((decimalFieldDef)this["Indirectos"]).scale = 8;
            base.addField(fieldTypes.isEntity,"IProveedor", true, false);
            ((entityFieldDef)this["IProveedor"]).entity = "Proveedor";
            ((entityFieldDef)this["IProveedor"]).keyfield = "sys_pk";
            // Notas allows 32000 characters here, against 2048 for the field of the same name on
            // CConsumo, so the limit is set per entity and not per field name.
            base.addField(fieldTypes.isString,"Notas", false, false);
            ((stringFieldDef)this["Notas"]).size = 32000;
            base.addField(fieldTypes.isString,"Partida", false, false);
            ((stringFieldDef)this["Partida"]).size = 32;
            base.addField(fieldTypes.isString,"Poliza", false, false);
            ((stringFieldDef)this["Poliza"]).size = 32;
            base.addField(fieldTypes.isString,"Referencia", true, false);
            ((stringFieldDef)this["Referencia"]).size = 50;
            base.addField(fieldTypes.isInteger,"StatusAdministrativo", true, false);
            base.addField(fieldTypes.isInteger,"StatusEntrega", true, false);
            base.addField(fieldTypes.isInteger,"StatusFacturacion", true, false);
            base.addField(fieldTypes.isInteger,"StatusFinanciero", true, false);
            // Subtotal and TipoCambio share the same decimal shape. A rate written with nine
            // decimals, such as 0.123456789, is beyond the declared scale of 8.
            base.addField(fieldTypes.isDecimal,"Subtotal", true, false);
            ((decimalFieldDef)this["Subtotal"]).precision = 19;
            ((decimalFieldDef)this["Subtotal"]).scale = 8;
            base.addField(fieldTypes.isDecimal,"TipoCambio", true, false);
            ((decimalFieldDef)this["TipoCambio"]).precision = 19;
            ((decimalFieldDef)this["TipoCambio"]).scale = 8;
            base.addField(fieldTypes.isInteger,"uf_Color", false, false);
            base.addField(fieldTypes.isDatetime,"uf_fechacancelacion", false, false);
            // uf_FechaDocAduanero and Vencimiento are the only isDate fields in Compra, so their
            // properties are the only ones that cast to dateField.
            base.addField(fieldTypes.isDate,"uf_FechaDocAduanero", false, false);
            base.addField(fieldTypes.isInteger,"uf_IAduana", false, false);
            base.addField(fieldTypes.isBool,"uf_Importado", false, false);
            // uf_NumDocAduanero is sized 200, while Partida and Poliza are 32 and Referencia is
            // 50.
            base.addField(fieldTypes.isString,"uf_NumDocAduanero", false, false);
            ((stringFieldDef)this["uf_NumDocAduanero"]).size = 200;
            base.addField(fieldTypes.isDate,"Vencimiento", false, false);
        }
        public System.Nullable<int> AplicadoA
        {
            get
            {
                return ((intField)this["AplicadoA"]).value;
            }
            set
            {
                ((intField)this["AplicadoA"]).value = value;
            }
        }
        /// <summary>
        /// Like every bool field here, Auditado is exposed as Nullable&lt;bool&gt;, so a caller may
        /// read true, false or null and must handle all three.
        /// </summary>
        public System.Nullable<bool> Auditado
        {
            get
            {
                return ((boolField)this["Auditado"]).value;
            }
            set
            {
                ((boolField)this["Auditado"]).value = value;
            }
        }
        public System.Nullable<bool> Contabilizado
        {
            get
            {
                return ((boolField)this["Contabilizado"]).value;
            }
            set
            {
                ((boolField)this["Contabilizado"]).value = value;
            }
        }
        public System.Nullable<decimal> Descuento1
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
        public System.Nullable<decimal> Descuento2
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
        /// <summary>
        /// new_DCompra asks the base NewObjectByType for a "DCompra" object and casts it. The
        /// Detalle collection calls this through its NewItem factory, so the type string here must
        /// match the childsEntityType set in the constructor.
        /// </summary>
        public DCompra new_DCompra()
        {
            return ((DCompra)(this.NewObjectByType("DCompra")));
        }
        /// <summary>
        /// Detalle has no setter: callers change the child collection itself, and the Childs object
        /// created in the constructor stays in place for the life of this Compra.
        /// </summary>
        public Childs Detalle
        {
            get
            {
                return ((Childs)(this["Detalle"]));
            }
        }
        public System.Nullable<decimal> Directos
        {
            get
            {
                return ((decimalField)this["Directos"]).value;
            }
            set
            {
                ((decimalField)this["Directos"]).value = value;
            }
        }
        /// <summary>
        /// Documento is a plain integer rather than an entity link, so only the number is stored
        /// here.
        /// </summary>
        public System.Nullable<int> Documento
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
        public System.Nullable<System.DateTime> Fecha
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
        public System.Nullable<System.DateTime> FEmbarque
        {
            get
            {
                return ((datetimeField)this["FEmbarque"]).value;
            }
            set
            {
                ((datetimeField)this["FEmbarque"]).value = value;
            }
        }
        public System.Nullable<System.DateTime> FEntrega
        {
            get
            {
                return ((datetimeField)this["FEntrega"]).value;
            }
            set
            {
                ((datetimeField)this["FEntrega"]).value = value;
            }
        }
        public System.Nullable<System.DateTime> FLiquidacion
        {
            get
            {
                return ((datetimeField)this["FLiquidacion"]).value;
            }
            set
            {
                ((datetimeField)this["FLiquidacion"]).value = value;
            }
        }
        public System.Nullable<int> FormaPago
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
        public System.Nullable<System.DateTime> FUltimoPago
        {
            get
            {
                return ((datetimeField)this["FUltimoPago"]).value;
            }
            set
            {
                ((datetimeField)this["FUltimoPago"]).value = value;
            }
        }
        /// <summary>
        /// The getter casts the linked object to Almacen. A stored null comes back as null, and a
        /// stored object of another type throws InvalidCastException.
        /// </summary>
        public Almacen IAlmacen
        {
            get
            {
                return ((Almacen)(((entityField)(this["IAlmacen"])).value));
            }
            set
            {
                ((entityField)(this["IAlmacen"])).value = value;
            }
        }
        public Divisa IDivisa
        {
            get
            {
                return ((Divisa)(((entityField)(this["IDivisa"])).value));
            }
            set
            {
                ((entityField)(this["IDivisa"])).value = value;
            }
        }
        public System.Nullable<int> IMovCaja
        {
            get
            {
                return ((intField)this["IMovCaja"]).value;
            }
            set
            {
                ((intField)this["IMovCaja"]).value = value;
            }
        }
        public System.Nullable<int> IMovChequera
        {
            get
            {
                return ((intField)this["IMovChequera"]).value;
            }
            set
            {
                ((intField)this["IMovChequera"]).value = value;
            }
        }
        /// <summary>
        /// Impuesto1 through Impuesto4 each read their own decimalField. The four are independent,
        /// so no total is derived from them here.
        /// </summary>
        public System.Nullable<decimal> Impuesto1
        {
            get
            {
                return ((decimalField)this["Impuesto1"]).value;
            }
            set
            {
                ((decimalField)this["Impuesto1"]).value = value;
            }
        }
        public System.Nullable<decimal> Impuesto2
        {
            get
            {
                return ((decimalField)this["Impuesto2"]).value;
            }
            set
            {
                ((decimalField)this["Impuesto2"]).value = value;
            }
        }
        public System.Nullable<decimal> Impuesto3
        {
            get
            {
                return ((decimalField)this["Impuesto3"]).value;
            }
            set
            {
                ((decimalField)this["Impuesto3"]).value = value;
            }
        }
        public System.Nullable<decimal> Impuesto4
        {
            get
            {
                return ((decimalField)this["Impuesto4"]).value;
            }
            set
            {
                ((decimalField)this["Impuesto4"]).value = value;
            }
        }
        public System.Nullable<decimal> Indirectos
        {
            get
            {
                return ((decimalField)this["Indirectos"]).value;
            }
            set
            {
                ((decimalField)this["Indirectos"]).value = value;
            }
        }
        /// <summary>
        /// IProveedor follows the same link pattern as IAlmacen and IDivisa, keyed on sys_pk of the
        /// Proveedor entity.
        /// </summary>
        public Proveedor IProveedor
        {
            get
            {
                return ((Proveedor)(((entityField)(this["IProveedor"])).value));
            }
            set
            {
                ((entityField)(this["IProveedor"])).value = value;
            }
        }
        public string Notas
        {
            get
            {
                return ((stringField)this["Notas"]).value;
            }
            set
            {
                ((stringField)this["Notas"]).value = value;
            }
        }
        public string Partida
        {
            get
            {
                return ((stringField)this["Partida"]).value;
            }
            set
            {
                ((stringField)this["Partida"]).value = value;
            }
        }
        public string Poliza
        {
            get
            {
                return ((stringField)this["Poliza"]).value;
            }
            set
            {
                ((stringField)this["Poliza"]).value = value;
            }
        }
        public string Referencia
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
        public System.Nullable<int> StatusAdministrativo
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
        public System.Nullable<int> StatusEntrega
        {
            get
            {
                return ((intField)this["StatusEntrega"]).value;
            }
            set
            {
                ((intField)this["StatusEntrega"]).value = value;
            }
        }
        public System.Nullable<int> StatusFacturacion
        {
            get
            {
                return ((intField)this["StatusFacturacion"]).value;
            }
            set
            {
                ((intField)this["StatusFacturacion"]).value = value;
            }
        }
        public System.Nullable<int> StatusFinanciero
        {
            get
            {
                return ((intField)this["StatusFinanciero"]).value;
            }
            set
            {
                ((intField)this["StatusFinanciero"]).value = value;
            }
        }
        public System.Nullable<decimal> Subtotal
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
        public System.Nullable<decimal> TipoCambio
        {
            get
            {
                return ((decimalField)this["TipoCambio"]).value;
            }
            set
            {
                ((decimalField)this["TipoCambio"]).value = value;
            }
        }
        public System.Nullable<int> uf_Color
        {
            get
            {
                return ((intField)this["uf_Color"]).value;
            }
            set
            {
                ((intField)this["uf_Color"]).value = value;
            }
        }
        public System.Nullable<System.DateTime> uf_fechacancelacion
        {
            get
            {
                return ((datetimeField)this["uf_fechacancelacion"]).value;
            }
            set
            {
                ((datetimeField)this["uf_fechacancelacion"]).value = value;
            }
        }
        /// <summary>
        /// This property must cast to dateField because the field was registered with isDate.
        /// Changing either the cast or the registration alone breaks the getter and the setter.
        /// </summary>
        public System.Nullable<System.DateTime> uf_FechaDocAduanero
        {
            get
            {
                return ((dateField)this["uf_FechaDocAduanero"]).value;
            }
            set
            {
                ((dateField)this["uf_FechaDocAduanero"]).value = value;
            }
        }
        public System.Nullable<int> uf_IAduana
        {
            get
            {
                return ((intField)this["uf_IAduana"]).value;
            }
            set
            {
                ((intField)this["uf_IAduana"]).value = value;
            }
        }
        public System.Nullable<bool> uf_Importado
        {
            get
            {
                return ((boolField)this["uf_Importado"]).value;
            }
            set
            {
                ((boolField)this["uf_Importado"]).value = value;
            }
        }
        public string uf_NumDocAduanero
        {
            get
            {
                return ((stringField)this["uf_NumDocAduanero"]).value;
            }
            set
            {
                ((stringField)this["uf_NumDocAduanero"]).value = value;
            }
        }
        /// <summary>
        /// Vencimiento is an isDate field like uf_FechaDocAduanero and is read through dateField
        /// for the same reason.
        /// </summary>
        public System.Nullable<System.DateTime> Vencimiento
        {
            get
            {
                return ((dateField)this["Vencimiento"]).value;
            }
            set
            {
                ((dateField)this["Vencimiento"]).value = value;
            }
        }
        /// <summary>
        /// clone() passes a freshly constructed Compra, so its Detalle collection and every field
        /// definition already exist before the base copies values into it.
        /// </summary>
        public override object clone()
        {
            return base.clone(new Compra());
        }
        /// <summary>
        /// clone(object) hands the target straight to the base clone. The target should be a Compra
        /// built by its constructor, or it will not have the field names that the base copies into.
        /// </summary>
        public override object clone(object newobject)
        {
            return base.clone(newobject);
        }
    }
}
