/*
 * Pairs one Grupoproductos with one Producto as a link entity. The constructor registers two
 * entity fields keyed on sys_pk, and the two properties cast the stored values back to those
 * classes.
 */
using scg = System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.DataModel.Query;

namespace talnoza.Application.CCGestionPoliza.Data
{
public class GrupoProductos_Producto_ : talnoza.Data.DataModel.Entity
{
public GrupoProductos_Producto_()
{
	name = "GrupoProductos_Producto_";
	// The entity name string uses the same spelling as the Grupoproductos class that the IGrupos
	// getter casts to.
	addField(fieldTypes.eENTITY,"IGrupos",true,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["IGrupos"])).entity="Grupoproductos";
	((talnoza.Data.DataModel.entityFieldDef)(this["IGrupos"])).keyfield="sys_pk";
	addField(fieldTypes.eENTITY,"IProductos",true,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["IProductos"])).entity="Producto";
	((talnoza.Data.DataModel.entityFieldDef)(this["IProductos"])).keyfield="sys_pk";
    }

public Grupoproductos IGrupos
{
get
{
return ((Grupoproductos)(((talnoza.Data.DataModel.entityField)(this["IGrupos"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["IGrupos"])).value=value;
}
}

public Producto IProductos
{
get
{
// A stored value that is not a Producto makes this cast throw InvalidCastException.
return ((Producto)(((talnoza.Data.DataModel.entityField)(this["IProductos"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["IProductos"])).value=value;
}
}

/// <summary>
/// Supplies a new link instance so the base copies both references into an object of this type.
/// </summary>
public override object clone()
{
	return base.clone(new GrupoProductos_Producto_());
}
public override object clone(object newobject)
{
	return base.clone(newobject);
}
} // GrupoProductos_Producto_
} // talnoza.Application.CCGestionPoliza.Data
