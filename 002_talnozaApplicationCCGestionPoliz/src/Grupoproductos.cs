/*
 * Holds a product group made of a name, free-text notes, five commission values and a tax rate.
 * Each field is registered in the constructor and is read or written through a typed property that
 * indexes the base Entity by field name. All six decimal fields share precision 19 and scale 8.
 * Nombre is the only field added with the third addField argument true.
 */
using System;
using scg = System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.DataModel.Query;

namespace talnoza.Application.CCGestionPoliza.Data
{
public class Grupoproductos : talnoza.Data.DataModel.Entity
{
public Grupoproductos()
{
	name = "Grupoproductos";
	// Each of the five commissions is registered separately with the same 19/8 settings, so a
	// value such as 12345678901.12345678 is the widest that fits.
	addField(fieldTypes.eDECIMAL,"Comision1",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision1"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision1"])).scale=8;
	addField(fieldTypes.eDECIMAL,"Comision2",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision2"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision2"])).scale=8;
	addField(fieldTypes.eDECIMAL,"Comision3",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision3"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision3"])).scale=8;
	addField(fieldTypes.eDECIMAL,"Comision4",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision4"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision4"])).scale=8;
	addField(fieldTypes.eDECIMAL,"Comision5",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision5"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Comision5"])).scale=8;
	// The name is limited to 50 characters, while Notas below allows 4096.
	addField(fieldTypes.eSTRING,"Nombre",true,false);
	((talnoza.Data.DataModel.stringFieldDef)(this["Nombre"])).size=50;
	addField(fieldTypes.eSTRING,"Notas",false,false);
	((talnoza.Data.DataModel.stringFieldDef)(this["Notas"])).size=4096;
	// The tax rate uses the same decimal shape as the commissions, eleven integer and eight
	// fractional digits.
	addField(fieldTypes.eDECIMAL,"Tasa_iva",false,false);
	((talnoza.Data.DataModel.decimalFieldDef)(this["Tasa_iva"])).precision=19;
	((talnoza.Data.DataModel.decimalFieldDef)(this["Tasa_iva"])).scale=8;
    }

/// <summary>
/// Each CommisionN property maps to the field of the same name, so renaming one requires changing
/// both the addField call and the indexer string.
/// </summary>
public System.Nullable<decimal> Comision1
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Comision1"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Comision1"])).value=value;
}
}

public System.Nullable<decimal> Comision2
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Comision2"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Comision2"])).value=value;
}
}

public System.Nullable<decimal> Comision3
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Comision3"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Comision3"])).value=value;
}
}

public System.Nullable<decimal> Comision4
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Comision4"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Comision4"])).value=value;
}
}

public System.Nullable<decimal> Comision5
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Comision5"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Comision5"])).value=value;
}
}

public string Nombre
{
get
{
return (((talnoza.Data.DataModel.stringField)(this["Nombre"])).value);
}
set
{
((talnoza.Data.DataModel.stringField)(this["Nombre"])).value=value;
}
}

public string Notas
{
get
{
return (((talnoza.Data.DataModel.stringField)(this["Notas"])).value);
}
set
{
((talnoza.Data.DataModel.stringField)(this["Notas"])).value=value;
}
}

public System.Nullable<decimal> Tasa_iva
{
get
{
return (((talnoza.Data.DataModel.decimalField)(this["Tasa_iva"])).value);
}
set
{
((talnoza.Data.DataModel.decimalField)(this["Tasa_iva"])).value=value;
}
}

/// <summary>
/// Hands a fresh Grupoproductos to the base so the clone keeps this type.
/// </summary>
public override object clone()
{
	return base.clone(new Grupoproductos());
}
public override object clone(object newobject)
{
	return base.clone(newobject);
}
} // Grupoproductos
} // talnoza.Application.CCGestionPoliza.Data
