/*
 * Describes one detail row of a distribution record as a talnoza Entity mapped to the table name
 * ut_DProrrateo. The row carries two account links, a department link, a percentage, a parent
 * Prorrateo link and two integer codes. The constructor registers each field by name through
 * addField, then narrows its definition by casting the indexer result, setting either the target
 * entity and key or the decimal precision and scale. Every property reads and writes through that
 * same indexer by name, so a property works only once the constructor has registered its field.
 */
using System;
using scg = System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.DataModel.Query;

namespace talnoza.Application.CCGestionPoliza.Data
{
public class DProrrateo : talnoza.Data.DataModel.Entity
{
public DProrrateo()
{
	name = "DProrrateo";
	table = "ut_DProrrateo";
	// An entity field points at another entity by name and key column; here ICuenta refers to a
	// ccontable row by its sys_pk.
	addField(fieldTypes.eENTITY,"ICuenta",true,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["ICuenta"])).entity="ccontable";
	((talnoza.Data.DataModel.entityFieldDef)(this["ICuenta"])).keyfield="sys_pk";
	addField(fieldTypes.eENTITY,"IDepartamento",true,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["IDepartamento"])).entity="cdepartamento";
	((talnoza.Data.DataModel.entityFieldDef)(this["IDepartamento"])).keyfield="sys_pk";
	// Precision 18 with scale 9 leaves nine digits before the point, so 12.5 fits but 1000000000
	// (ten integer digits) does not.
	addField(fieldTypes.eDECIMAL,"Porcentaje",true,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Porcentaje"])).precision=18;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Porcentaje"])).scale=9;
	// This is the only field in the entity added with the third addField argument false, and it
	// points at the same ccontable entity as ICuenta.
	addField(fieldTypes.eENTITY,"ICuentaRelacionada",false,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["ICuentaRelacionada"])).entity="ccontable";
	((talnoza.Data.DataModel.entityFieldDef)(this["ICuentaRelacionada"])).keyfield="sys_pk";
	// The parent link ties each detail row to one Prorrateo through its sys_pk.
	addField(fieldTypes.eENTITY,"FK_Prorrateo",true,false);
	((talnoza.Data.DataModel.entityFieldDef)(this["FK_Prorrateo"])).entity="Prorrateo";
	((talnoza.Data.DataModel.entityFieldDef)(this["FK_Prorrateo"])).keyfield="sys_pk";
	addField(fieldTypes.eINTEGER,"Tipo",true,false);
	addField(fieldTypes.eINTEGER,"AplicadoA",true,false);
    }

public ccontable ICuenta
{
get
{
// The stored value is cast to ccontable, so any other object type held in the field makes this
// getter throw InvalidCastException.
return ((ccontable)(((talnoza.Data.DataModel.entityField)(this["ICuenta"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["ICuenta"])).value=value;
}
}

public cdepartamento IDepartamento
{
get
{
return ((cdepartamento)(((talnoza.Data.DataModel.entityField)(this["IDepartamento"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["IDepartamento"])).value=value;
}
}

/// <summary>
/// Reads the field as a nullable decimal, matching the decimalField registered in the constructor.
/// </summary>
public System.Nullable<decimal> Porcentaje
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Porcentaje"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Porcentaje"])).value=value;
}
}

public ccontable ICuentaRelacionada
{
get
{
return ((ccontable)(((talnoza.Data.DataModel.entityField)(this["ICuentaRelacionada"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["ICuentaRelacionada"])).value=value;
}
}

public Prorrateo FK_Prorrateo
{
get
{
return ((Prorrateo)(((talnoza.Data.DataModel.entityField)(this["FK_Prorrateo"])).value));
}
set
{
((talnoza.Data.DataModel.entityField)(this["FK_Prorrateo"])).value=value;
}
}

public System.Nullable<int> Tipo
{
get
{
return (((talnoza.Data.DataModel.intField)(this["Tipo"])).value);
}
set
{
((talnoza.Data.DataModel.intField)(this["Tipo"])).value=value;
}
}

public System.Nullable<int> AplicadoA
{
get
{
return (((talnoza.Data.DataModel.intField)(this["AplicadoA"])).value);
}
set
{
((talnoza.Data.DataModel.intField)(this["AplicadoA"])).value=value;
}
}

/// <summary>
/// Passes a new DProrrateo to the base so the values are copied into an object of this type.
/// </summary>
public override object clone()
{
	return base.clone(new DProrrateo());
}
/// <summary>
/// Forwards unchanged, letting callers or subclasses supply their own target instance.
/// </summary>
public override object clone(object newobject)
{
	return base.clone(newobject);
}
} // DProrrateo
} // talnoza.Application.CCGestionPoliza.Data
