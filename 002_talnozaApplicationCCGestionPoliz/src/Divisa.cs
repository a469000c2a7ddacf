/*
 * Describes a currency record with a five-character code, a 30-character description and a decimal
 * exchange rate. Each field is registered on the base Entity in the constructor and exposed as a
 * typed property over the named field. Unlike DProrrateo, the constructor sets only the entity
 * name and no table.
 */
using System;
using scg = System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.DataModel.Query;

namespace talnoza.Application.CCGestionPoliza.Data
{
public class Divisa : talnoza.Data.DataModel.Entity
{
public Divisa()
{
	name = "Divisa";
	addField(fieldTypes.eSTRING,"Codigo",true,false);
	((talnoza.Data.DataModel.stringFieldDef)(this["Codigo"])).size=5;
	addField(fieldTypes.eSTRING,"Descripcion",true,false);
	((talnoza.Data.DataModel.stringFieldDef)(this["Descripcion"])).size=30;
	// Precision 19 with scale 8 allows eleven integer digits, so a rate like 17.25 is held with up
	// to eight decimals.
	addField(fieldTypes.eDECIMAL,"TCambio",true,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["TCambio"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["TCambio"])).scale=8;
    }

public string Codigo
{
get
{
return (((talnoza.Data.DataModel.stringField)(this["Codigo"])).value);
}
set
{
((talnoza.Data.DataModel.stringField)(this["Codigo"])).value=value;
}
}

public string Descripcion
{
get
{
return (((talnoza.Data.DataModel.stringField)(this["Descripcion"])).value);
}
set
{
((talnoza.Data.DataModel.stringField)(this["Descripcion"])).value=value;
}
}

public System.Nullable<decimal> TCambio
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["TCambio"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["TCambio"])).value=value;
}
}

/// <summary>
/// Hands a fresh Divisa to the base clone so the copy keeps this type.
/// </summary>
public override object clone()
{
	return base.clone(new Divisa());
}
public override object clone(object newobject)
{
	return base.clone(newobject);
}
} // Divisa
} // talnoza.Application.CCGestionPoliza.Data
