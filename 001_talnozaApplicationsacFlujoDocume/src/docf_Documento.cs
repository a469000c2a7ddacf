/*
 * Describes a document record that points to its user, currency, folio, type and status, and may
 * also point to a client, supplier, warehouses, cardex, sale and policy. It carries free text,
 * three spare string fields and three boolean flags. The constructor registers every field by
 * name, and the typed properties read and write the field stored under the same name. Detail lines
 * are held in the child collection Detalle, whose items are of type docf_DDocumento, are linked
 * back through their IDocumento key and are created by new_docf_DDocumento.
 */
using talnoza.Data.DataModel;

namespace talnoza.Applications.acFlujoDocumentos.Data
{
	public class docf_Documento: Entity
	{
		public docf_Documento ()
		{ 
			base.name					= "docf_Documento";
			// Every reference field is set up the same way: addField registers it, then its target
			// entity name and its key field sys_pk are set on that definition.
			addField(fieldTypes.entitytype, "IUsuario", true, false); ((entityFieldDef)this["IUsuario"]).entity = "TUser";
			((entityFieldDef)this["IUsuario"]).keyfield = "sys_pk";
			// The size values cap the text fields: Notas takes up to 5000 characters and Asunto up
			// to 500.
			addField(fieldTypes.stringtype, "Notas", false, false); ((stringFieldDef)this["Notas"]).size = 5000;
			addField(fieldTypes.stringtype, "Asunto", false, false); ((stringFieldDef)this["Asunto"]).size = 500;
			addField(fieldTypes.entitytype, "IDivisa", true, false); ((entityFieldDef)this["IDivisa"]).entity = "Divisa";
			((entityFieldDef)this["IDivisa"]).keyfield = "sys_pk";
			// A precision of 19 with a scale of 8 leaves 11 digits before the point, so the
			// largest rate has the form 12345678901.12345678.
			addField(fieldTypes.decimaltype, "TCambio", false, false); ((decimalFieldDef)this["TCambio"]).precision = 19; ((decimalFieldDef)this["TCambio"]).scale = 8;
			addField(fieldTypes.entitytype, "ICliente", false, false); ((entityFieldDef)this["ICliente"]).entity = "Cliente";
			((entityFieldDef)this["ICliente"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "IProveedor", false, false); ((entityFieldDef)this["IProveedor"]).entity = "Proveedor";
			((entityFieldDef)this["IProveedor"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "IAlmacen", false, false); ((entityFieldDef)this["IAlmacen"]).entity = "Almacen";
			((entityFieldDef)this["IAlmacen"]).keyfield = "sys_pk";
			// IAlmacen and IAlmacen_Destino both target Almacen and differ only by name, so a
			// document can name two warehouses. In the same way, IUsuario and IDestinatario both
			// target TUser.
			addField(fieldTypes.entitytype, "IAlmacen_Destino", false, false); ((entityFieldDef)this["IAlmacen_Destino"]).entity = "Almacen";
			((entityFieldDef)this["IAlmacen_Destino"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "ICardex", false, false); ((entityFieldDef)this["ICardex"]).entity = "Cardex";
			((entityFieldDef)this["ICardex"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "IVenta", false, false); ((entityFieldDef)this["IVenta"]).entity = "Venta";
			((entityFieldDef)this["IVenta"]).keyfield = "sys_pk";
			addField(fieldTypes.integertype, "Limite_Dias_EstadoFinal", false, false); 
			addField(fieldTypes.stringtype, "Campo1", false, false); ((stringFieldDef)this["Campo1"]).size = 500;
			addField(fieldTypes.stringtype, "Campo2", false, false); ((stringFieldDef)this["Campo2"]).size = 500;
			addField(fieldTypes.stringtype, "Campo3", false, false); ((stringFieldDef)this["Campo3"]).size = 500;
			// IFolio ties the document to a FoliosDocumentos row, and through it to that row's
			// number, date and cancelled flag.
			addField(fieldTypes.entitytype, "IFolio", true, false); ((entityFieldDef)this["IFolio"]).entity = "FoliosDocumentos";
			((entityFieldDef)this["IFolio"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "IDestinatario", false, false); ((entityFieldDef)this["IDestinatario"]).entity = "TUser";
			((entityFieldDef)this["IDestinatario"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "ITipo", true, false); ((entityFieldDef)this["ITipo"]).entity = "docf_Tipo";
			((entityFieldDef)this["ITipo"]).keyfield = "sys_pk";
			addField(fieldTypes.entitytype, "IStatus", true, false); ((entityFieldDef)this["IStatus"]).entity = "docf_Status";
			((entityFieldDef)this["IStatus"]).keyfield = "sys_pk";
			// The Detalle child collection needs four settings: the owning document, the child
			// entity type, the foreign key on the child that points back here, and a factory for
			// new items.
			addField(fieldTypes.childstype, "Detalle", false, false);
			((Childs)this["Detalle"]).parent = this;
			((Childs)this["Detalle"]).childsEntityType = "docf_DDocumento";
			((Childs)this["Detalle"]).childsEntityFKey = "IDocumento";
			((Childs)this["Detalle"]).NewItem = new NewItemChildFactory(new_docf_DDocumento);
			addField(fieldTypes.entitytype, "IPoliza", false, false); ((entityFieldDef)this["IPoliza"]).entity = "CPoliza";
			((entityFieldDef)this["IPoliza"]).keyfield = "sys_pk";
			addField(fieldTypes.booleantype, "Producido", false, false); 
			addField(fieldTypes.booleantype, "Surtido", false, false); 
			addField(fieldTypes.booleantype, "Pedido", false, false); 
		}

		/// <summary>
		/// Each getter casts the field object found under the string key. A key or cast that does
		/// not match the constructor's addField call fails at run time, not at compile time.
		/// </summary>
		public TUser IUsuario{get{ return (TUser)((entityField)this["IUsuario"]).value;} set {((entityField)this["IUsuario"]).value = value;}}
		public string Notas{get{ return ((stringField)this["Notas"]).value;} set {((stringField)this["Notas"]).value = value;}}
		public string Asunto{get{ return ((stringField)this["Asunto"]).value;} set {((stringField)this["Asunto"]).value = value;}}
		public Divisa IDivisa{get{ return (Divisa)((entityField)this["IDivisa"]).value;} set {((entityField)this["IDivisa"]).value = value;}}
		public decimal? TCambio{get{ return ((decimalField)this["TCambio"]).value;} set {((decimalField)this["TCambio"]).value = value;}}
		public Cliente ICliente{get{ return (Cliente)((entityField)this["ICliente"]).value;} set {((entityField)this["ICliente"]).value = value;}}
		public Proveedor IProveedor{get{ return (Proveedor)((entityField)this["IProveedor"]).value;} set {((entityField)this["IProveedor"]).value = value;}}
		public Almacen IAlmacen{get{ return (Almacen)((entityField)this["IAlmacen"]).value;} set {((entityField)this["IAlmacen"]).value = value;}}
		public Almacen IAlmacen_Destino{get{ return (Almacen)((entityField)this["IAlmacen_Destino"]).value;} set {((entityField)this["IAlmacen_Destino"]).value = value;}}
		public Cardex ICardex{get{ return (Cardex)((entityField)this["ICardex"]).value;} set {((entityField)this["ICardex"]).value = value;}}
		public Venta IVenta{get{ return (Venta)((entityField)this["IVenta"]).value;} set {((entityField)this["IVenta"]).value = value;}}
		public int? Limite_Dias_EstadoFinal{get{ return ((intField)this["Limite_Dias_EstadoFinal"]).value;} set {((intField)this["Limite_Dias_EstadoFinal"]).value = value;}}
		public string Campo1{get{ return ((stringField)this["Campo1"]).value;} set {((stringField)this["Campo1"]).value = value;}}
		public string Campo2{get{ return ((stringField)this["Campo2"]).value;} set {((stringField)this["Campo2"]).value = value;}}
		public string Campo3{get{ return ((stringField)this["Campo3"]).value;} set {((stringField)this["Campo3"]).value = value;}}
		public FoliosDocumentos IFolio{get{ return (FoliosDocumentos)((entityField)this["IFolio"]).value;} set {((entityField)this["IFolio"]).value = value;}}
		public TUser IDestinatario{get{ return (TUser)((entityField)this["IDestinatario"]).value;} set {((entityField)this["IDestinatario"]).value = value;}}
		public docf_Tipo ITipo{get{ return (docf_Tipo)((entityField)this["ITipo"]).value;} set {((entityField)this["ITipo"]).value = value;}}
		public docf_Status IStatus{get{ return (docf_Status)((entityField)this["IStatus"]).value;} set {((entityField)this["IStatus"]).value = value;}}
		/// <summary>
		/// Builds a child through NewObjectByType using the type name and casts it to
		/// docf_DDocumento. Detalle uses this method as its NewItem factory.
		/// </summary>
		public docf_DDocumento new_docf_DDocumento(){ return (docf_DDocumento)NewObjectByType("docf_DDocumento");}
		/// <summary>
		/// Detalle has no setter, so callers change the detail lines through the Childs object
		/// registered in the constructor rather than by replacing it.
		/// </summary>
		public Childs Detalle { 
			get {
				return (Childs)this["Detalle"];
			}
		}
		public CPoliza IPoliza{get{ return (CPoliza)((entityField)this["IPoliza"]).value;} set {((entityField)this["IPoliza"]).value = value;}}
		public bool? Producido{get{ return ((boolField)this["Producido"]).value;} set {((boolField)this["Producido"]).value = value;}}
		public bool? Surtido{get{ return ((boolField)this["Surtido"]).value;} set {((boolField)this["Surtido"]).value = value;}}
		public bool? Pedido{get{ return ((boolField)this["Pedido"]).value;} set {((boolField)this["Pedido"]).value = value;}}
		/// <summary>
		/// Passes a fresh docf_Documento to the base clone, so the copy is made on this class and
		/// not on the bare Entity.
		/// </summary>
		public override object clone()
		{
			return base.clone(new docf_Documento());
		}
		
		/// <summary>
		/// Forwards to the base so that callers can supply their own target object.
		/// </summary>
		public override object clone(object newobject)
		{
			return base.clone(newobject);
		}
	}
}
