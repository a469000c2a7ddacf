/*
 * Holds one row of the ctadepto table on top of the Entity base class. The constructor registers
 * every column in the base field collection, and each typed property then reaches its column
 * through the string indexer and casts it to decimalField or entityField. Fifty-one nullable
 * decimal columns share one layout: D, H and S runs of twelve numbered columns plus a Final
 * column, and a P run of twelve with no Final column. Two more columns refer to ccontable and
 * cdepartamento rows through their sys_pk. Properties depend on the constructor having registered
 * every name they look up.
 */
using talnoza.Data.DataModel;

namespace talnoza.Application.CCGestionPoliza.Data {
	/// <summary>
	/// Entidad que corresponde a la tabla ctadepto 
	/// </summary>
	
	public class ctadepto : Entity {
		/// <summary>
		/// Registers all 53 columns before any property can be read or written. Every property
		/// getter and setter finds its field with this["name"] on each call, so a property only has
		/// a field to work with if that exact name string was passed to addField here. Renaming a
		/// column means changing the addField call, the indexer string in the property, and every
		/// cast line that looks the name up again.
		/// </summary>
		public ctadepto() {
			// The entity name is the same string as the table named in the summary. It is the only
			// place this class assigns it, and it happens before any field is attached.
			name = "ctadepto";
			// Each decimal column follows the same pattern. It is added, fetched back through the
			// indexer, and cast to decimalFieldDef so that precision 19 and scale 8 can be set.
			// The cast relies on addField storing a decimalFieldDef for fieldTypes.DECIMAL under
			// that name. In the usual SQL sense of precision and scale this allows 11 digits
			// before the point and 8 after, for example 12345678901.12345678. Both boolean
			// arguments are false for every decimal column, unlike the two key columns at the end.
			addField(fieldTypes.DECIMAL,"D01",false,false);((decimalFieldDef)this["D01"]).precision = 19;((decimalFieldDef)this["D01"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D02",false,false);((decimalFieldDef)this["D02"]).precision = 19;((decimalFieldDef)this["D02"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D03",false,false);((decimalFieldDef)this["D03"]).precision = 19;((decimalFieldDef)this["D03"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D04",false,false);((decimalFieldDef)this["D04"]).precision = 19;((decimalFieldDef)this["D04"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D05",false,false);((decimalFieldDef)this["D05"]).precision = 19;((decimalFieldDef)this["D05"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D06",false,false);((decimalFieldDef)this["D06"]).precision = 19;((decimalFieldDef)this["D06"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D07",false,false);((decimalFieldDef)this["D07"]).precision = 19;((decimalFieldDef)this["D07"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D08",false,false);((decimalFieldDef)this["D08"]).precision = 19;((decimalFieldDef)this["D08"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D09",false,false);((decimalFieldDef)this["D09"]).precision = 19;((decimalFieldDef)this["D09"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D10",false,false);((decimalFieldDef)this["D10"]).precision = 19;((decimalFieldDef)this["D10"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D11",false,false);((decimalFieldDef)this["D11"]).precision = 19;((decimalFieldDef)this["D11"]).scale = 8;
			addField(fieldTypes.DECIMAL,"D12",false,false);((decimalFieldDef)this["D12"]).precision = 19;((decimalFieldDef)this["D12"]).scale = 8;
			// DFinal closes the D run, giving it thirteen columns (D01 to D12 plus DFinal). The H
			// and S runs below repeat that same thirteen-column shape.
			addField(fieldTypes.DECIMAL,"DFinal",false,false);((decimalFieldDef)this["DFinal"]).precision = 19;((decimalFieldDef)this["DFinal"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H01",false,false);((decimalFieldDef)this["H01"]).precision = 19;((decimalFieldDef)this["H01"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H02",false,false);((decimalFieldDef)this["H02"]).precision = 19;((decimalFieldDef)this["H02"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H03",false,false);((decimalFieldDef)this["H03"]).precision = 19;((decimalFieldDef)this["H03"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H04",false,false);((decimalFieldDef)this["H04"]).precision = 19;((decimalFieldDef)this["H04"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H05",false,false);((decimalFieldDef)this["H05"]).precision = 19;((decimalFieldDef)this["H05"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H06",false,false);((decimalFieldDef)this["H06"]).precision = 19;((decimalFieldDef)this["H06"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H07",false,false);((decimalFieldDef)this["H07"]).precision = 19;((decimalFieldDef)this["H07"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H08",false,false);((decimalFieldDef)this["H08"]).precision = 19;((decimalFieldDef)this["H08"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H09",false,false);((decimalFieldDef)this["H09"]).precision = 19;((decimalFieldDef)this["H09"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H10",false,false);((decimalFieldDef)this["H10"]).precision = 19;((decimalFieldDef)this["H10"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H11",false,false);((decimalFieldDef)this["H11"]).precision = 19;((decimalFieldDef)this["H11"]).scale = 8;
			addField(fieldTypes.DECIMAL,"H12",false,false);((decimalFieldDef)this["H12"]).precision = 19;((decimalFieldDef)this["H12"]).scale = 8;
			addField(fieldTypes.DECIMAL,"HFinal",false,false);((decimalFieldDef)this["HFinal"]).precision = 19;((decimalFieldDef)this["HFinal"]).scale = 8;
			// The P run stops at P12. Unlike D, H and S, it has no PFinal column, and no PFinal
			// property is defined further down.
			addField(fieldTypes.DECIMAL,"P01",false,false);((decimalFieldDef)this["P01"]).precision = 19;((decimalFieldDef)this["P01"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P02",false,false);((decimalFieldDef)this["P02"]).precision = 19;((decimalFieldDef)this["P02"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P03",false,false);((decimalFieldDef)this["P03"]).precision = 19;((decimalFieldDef)this["P03"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P04",false,false);((decimalFieldDef)this["P04"]).precision = 19;((decimalFieldDef)this["P04"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P05",false,false);((decimalFieldDef)this["P05"]).precision = 19;((decimalFieldDef)this["P05"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P06",false,false);((decimalFieldDef)this["P06"]).precision = 19;((decimalFieldDef)this["P06"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P07",false,false);((decimalFieldDef)this["P07"]).precision = 19;((decimalFieldDef)this["P07"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P08",false,false);((decimalFieldDef)this["P08"]).precision = 19;((decimalFieldDef)this["P08"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P09",false,false);((decimalFieldDef)this["P09"]).precision = 19;((decimalFieldDef)this["P09"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P10",false,false);((decimalFieldDef)this["P10"]).precision = 19;((decimalFieldDef)this["P10"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P11",false,false);((decimalFieldDef)this["P11"]).precision = 19;((decimalFieldDef)this["P11"]).scale = 8;
			addField(fieldTypes.DECIMAL,"P12",false,false);((decimalFieldDef)this["P12"]).precision = 19;((decimalFieldDef)this["P12"]).scale = 8;
			// S01 to S12 and SFinal complete the decimal columns. That brings their total to 51:
			// thirteen D, thirteen H, twelve P and thirteen S.
			addField(fieldTypes.DECIMAL,"S01",false,false);((decimalFieldDef)this["S01"]).precision = 19;((decimalFieldDef)this["S01"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S02",false,false);((decimalFieldDef)this["S02"]).precision = 19;((decimalFieldDef)this["S02"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S03",false,false);((decimalFieldDef)this["S03"]).precision = 19;((decimalFieldDef)this["S03"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S04",false,false);((decimalFieldDef)this["S04"]).precision = 19;((decimalFieldDef)this["S04"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S05",false,false);((decimalFieldDef)this["S05"]).precision = 19;((decimalFieldDef)this["S05"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S06",false,false);((decimalFieldDef)this["S06"]).precision = 19;((decimalFieldDef)this["S06"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S07",false,false);((decimalFieldDef)this["S07"]).precision = 19;((decimalFieldDef)this["S07"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S08",false,false);((decimalFieldDef)this["S08"]).precision = 19;((decimalFieldDef)this["S08"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S09",false,false);((decimalFieldDef)this["S09"]).precision = 19;((decimalFieldDef)this["S09"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S10",false,false);((decimalFieldDef)this["S10"]).precision = 19;((decimalFieldDef)this["S10"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S11",false,false);((decimalFieldDef)this["S11"]).precision = 19;((decimalFieldDef)this["S11"]).scale = 8;
			addField(fieldTypes.DECIMAL,"S12",false,false);((decimalFieldDef)this["S12"]).precision = 19;((decimalFieldDef)this["S12"]).scale = 8;
			addField(fieldTypes.DECIMAL,"SFinal",false,false);((decimalFieldDef)this["SFinal"]).precision = 19;((decimalFieldDef)this["SFinal"]).scale = 8;
			// ICuenta is a SYS_PK field whose definition is cast to entityFieldDef and pointed at
			// entity "ccontable" through the key field "sys_pk". Because of that, the ICuenta
			// property exposes a ccontable object rather than a bare key value. Its third addField
			// argument is true, which no decimal column has.
			addField(fieldTypes.SYS_PK,"ICuenta",true,false);((entityFieldDef)this["ICuenta"]).entity = "ccontable";((entityFieldDef)this["ICuenta"]).keyfield = "sys_pk";
			// The same reference pattern targets "cdepartamento" through its "sys_pk". Together
			// with ICuenta, these are the only two columns whose third addField argument is true.
			// They are also the last fields registered.
			addField(fieldTypes.SYS_PK,"FK_CDepartamento_Cuentas",true,false);((entityFieldDef)this["FK_CDepartamento_Cuentas"]).entity = "cdepartamento";((entityFieldDef)this["FK_CDepartamento_Cuentas"]).keyfield = "sys_pk";
		}


// Propiedades que representan los campos de la tabla "ctadepto"
				
		public decimal? D01 {
			// Every decimal getter repeats the indexer lookup on each call; nothing is cached in
			// the property. It casts the field to decimalField and returns its value as decimal?,
			// so reads always reflect whatever the base field currently holds.
			get { 
				return (decimal?)((decimalField)this["D01"]).value; 
			}
			// Every decimal setter works the same way. The (decimal?) cast here changes nothing,
			// because value already has type decimal?, so a null assigned to the property is
			// passed to the field unchanged.
			set { 
				((decimalField)this["D01"]).value = (decimal?)value;
			}
		}
		
		/// <summary>
		/// D02 through SFinal repeat the D01 accessor exactly. Only the name string differs, and in
		/// every case it equals both the property name and the name given to addField in the
		/// constructor.
		/// </summary>
		public decimal? D02 {
			get { 
				return (decimal?)((decimalField)this["D02"]).value; 
			}
			set { 
				((decimalField)this["D02"]).value = (decimal?)value;
			}
		}
		
		public decimal? D03 {
			get { 
				return (decimal?)((decimalField)this["D03"]).value; 
			}
			set { 
				((decimalField)this["D03"]).value = (decimal?)value;
			}
		}
		
		public decimal? D04 {
			get { 
				return (decimal?)((decimalField)this["D04"]).value; 
			}
			set { 
				((decimalField)this["D04"]).value = (decimal?)value;
			}
		}
		
		public decimal? D05 {
			get { 
				return (decimal?)((decimalField)this["D05"]).value; 
			}
			set { 
				((decimalField)this["D05"]).value = (decimal?)value;
			}
		}
		
		public decimal? D06 {
			get { 
				return (decimal?)((decimalField)this["D06"]).value; 
			}
			set { 
				((decimalField)this["D06"]).value = (decimal?)value;
			}
		}
		
		public decimal? D07 {
			get { 
				return (decimal?)((decimalField)this["D07"]).value; 
			}
			set { 
				((decimalField)this["D07"]).value = (decimal?)value;
			}
		}
		
		public decimal? D08 {
			get { 
				return (decimal?)((decimalField)this["D08"]).value; 
			}
			set { 
				((decimalField)this["D08"]).value = (decimal?)value;
			}
		}
		
		public decimal? D09 {
			get { 
				return (decimal?)((decimalField)this["D09"]).value; 
			}
			set { 
				((decimalField)this["D09"]).value = (decimal?)value;
			}
		}
		
		public decimal? D10 {
			get { 
				return (decimal?)((decimalField)this["D10"]).value; 
			}
			set { 
				((decimalField)this["D10"]).value = (decimal?)value;
			}
		}
		
		public decimal? D11 {
			get { 
				return (decimal?)((decimalField)this["D11"]).value; 
			}
			set { 
				((decimalField)this["D11"]).value = (decimal?)value;
			}
		}
		
		public decimal? D12 {
			get { 
				return (decimal?)((decimalField)this["D12"]).value; 
			}
			set { 
				((decimalField)this["D12"]).value = (decimal?)value;
			}
		}
		
		public decimal? DFinal {
			get { 
				// The Final getters use the same lookup as the numbered ones. Nothing in this
				// class derives DFinal from D01 to D12; it is stored and read like any other
				// column.
				return (decimal?)((decimalField)this["DFinal"]).value; 
			}
			set { 
				((decimalField)this["DFinal"]).value = (decimal?)value;
			}
		}
		
		public decimal? H01 {
			get { 
				return (decimal?)((decimalField)this["H01"]).value; 
			}
			set { 
				((decimalField)this["H01"]).value = (decimal?)value;
			}
		}
		
		public decimal? H02 {
			get { 
				return (decimal?)((decimalField)this["H02"]).value; 
			}
			set { 
				((decimalField)this["H02"]).value = (decimal?)value;
			}
		}
		
		public decimal? H03 {
			get { 
				return (decimal?)((decimalField)this["H03"]).value; 
			}
			set { 
				((decimalField)this["H03"]).value = (decimal?)value;
			}
		}
		
		public decimal? H04 {
			get { 
				return (decimal?)((decimalField)this["H04"]).value; 
			}
			set { 
				((decimalField)this["H04"]).value = (decimal?)value;
			}
		}
		
		public decimal? H05 {
			get { 
				return (decimal?)((decimalField)this["H05"]).value; 
			}
			set { 
				((decimalField)this["H05"]).value = (decimal?)value;
			}
		}
		
		public decimal? H06 {
			get { 
				return (decimal?)((decimalField)this["H06"]).value; 
			}
			set { 
				((decimalField)this["H06"]).value = (decimal?)value;
			}
		}
		
		public decimal? H07 {
			get { 
				return (decimal?)((decimalField)this["H07"]).value; 
			}
			set { 
				((decimalField)this["H07"]).value = (decimal?)value;
			}
		}
		
		public decimal? H08 {
			get { 
				return (decimal?)((decimalField)this["H08"]).value; 
			}
			set { 
				((decimalField)this["H08"]).value = (decimal?)value;
			}
		}
		
		public decimal? H09 {
			get { 
				return (decimal?)((decimalField)this["H09"]).value; 
			}
			set { 
				((decimalField)this["H09"]).value = (decimal?)value;
			}
		}
		
		public decimal? H10 {
			get { 
				return (decimal?)((decimalField)this["H10"]).value; 
			}
			set { 
				((decimalField)this["H10"]).value = (decimal?)value;
			}
		}
		
		public decimal? H11 {
			get { 
				return (decimal?)((decimalField)this["H11"]).value; 
			}
			set { 
				((decimalField)this["H11"]).value = (decimal?)value;
			}
		}
		
		public decimal? H12 {
			get { 
				return (decimal?)((decimalField)this["H12"]).value; 
			}
			set { 
				((decimalField)this["H12"]).value = (decimal?)value;
			}
		}
		
		public decimal? HFinal {
			get { 
				// HFinal is read independently of H01 to H12. Keeping it consistent with those
				// columns is up to code that writes them, since this accessor does no arithmetic.
				return (decimal?)((decimalField)this["HFinal"]).value; 
			}
			set { 
				((decimalField)this["HFinal"]).value = (decimal?)value;
			}
		}
		
		public decimal? P01 {
			get { 
				return (decimal?)((decimalField)this["P01"]).value; 
			}
			set { 
				((decimalField)this["P01"]).value = (decimal?)value;
			}
		}
		
		public decimal? P02 {
			get { 
				return (decimal?)((decimalField)this["P02"]).value; 
			}
			set { 
				((decimalField)this["P02"]).value = (decimal?)value;
			}
		}
		
		public decimal? P03 {
			get { 
				return (decimal?)((decimalField)this["P03"]).value; 
			}
			set { 
				((decimalField)this["P03"]).value = (decimal?)value;
			}
		}
		
		public decimal? P04 {
			get { 
				return (decimal?)((decimalField)this["P04"]).value; 
			}
			set { 
				((decimalField)this["P04"]).value = (decimal?)value;
			}
		}
		
		public decimal? P05 {
			get { 
				return (decimal?)((decimalField)this["P05"]).value; 
			}
			set { 
				((decimalField)this["P05"]).value = (decimal?)value;
			}
		}
		
		public decimal? P06 {
			get { 
				return (decimal?)((decimalField)this["P06"]).value; 
			}
			set { 
				((decimalField)this["P06"]).value = (decimal?)value;
			}
		}
		
		public decimal? P07 {
			get { 
				return (decimal?)((decimalField)this["P07"]).value; 
			}
			set { 
				((decimalField)this["P07"]).value = (decimal?)value;
			}
		}
		
		public decimal? P08 {
			get { 
				return (decimal?)((decimalField)this["P08"]).value; 
			}
			set { 
				((decimalField)this["P08"]).value = (decimal?)value;
			}
		}
		
		public decimal? P09 {
			get { 
				return (decimal?)((decimalField)this["P09"]).value; 
			}
			set { 
				((decimalField)this["P09"]).value = (decimal?)value;
			}
		}
		
		public decimal? P10 {
			get { 
				return (decimal?)((decimalField)this["P10"]).value; 
			}
			set { 
				((decimalField)this["P10"]).value = (decimal?)value;
			}
		}
		
		public decimal? P11 {
			get { 
				return (decimal?)((decimalField)this["P11"]).value; 
			}
			set { 
				((decimalField)this["P11"]).value = (decimal?)value;
			}
		}
		
		public decimal? P12 {
			get { 
				// P12 is the last P accessor. No PFinal property follows to match DFinal, HFinal
				// and SFinal.
				return (decimal?)((decimalField)this["P12"]).value; 
			}
			set { 
				((decimalField)this["P12"]).value = (decimal?)value;
			}
		}
		
		public decimal? S01 {
			get { 
				return (decimal?)((decimalField)this["S01"]).value; 
			}
			set { 
				((decimalField)this["S01"]).value = (decimal?)value;
			}
		}
		
		public decimal? S02 {
			get { 
				return (decimal?)((decimalField)this["S02"]).value; 
			}
			set { 
				((decimalField)this["S02"]).value = (decimal?)value;
			}
		}
		
		public decimal? S03 {
			get { 
				return (decimal?)((decimalField)this["S03"]).value; 
			}
			set { 
				((decimalField)this["S03"]).value = (decimal?)value;
			}
		}
		
		public decimal? S04 {
			get { 
				return (decimal?)((decimalField)this["S04"]).value; 
			}
			set { 
				((decimalField)this["S04"]).value = (decimal?)value;
			}
		}
		
		public decimal? S05 {
			get { 
				return (decimal?)((decimalField)this["S05"]).value; 
			}
			set { 
				((decimalField)this["S05"]).value = (decimal?)value;
			}
		}
		
		public decimal? S06 {
			get { 
				return (decimal?)((decimalField)this["S06"]).value; 
			}
			set { 
				((decimalField)this["S06"]).value = (decimal?)value;
			}
		}
		
		public decimal? S07 {
			get { 
				return (decimal?)((decimalField)this["S07"]).value; 
			}
			set { 
				((decimalField)this["S07"]).value = (decimal?)value;
			}
		}
		
		public decimal? S08 {
			get { 
				return (decimal?)((decimalField)this["S08"]).value; 
			}
			set { 
				((decimalField)this["S08"]).value = (decimal?)value;
			}
		}
		
		public decimal? S09 {
			get { 
				return (decimal?)((decimalField)this["S09"]).value; 
			}
			set { 
				((decimalField)this["S09"]).value = (decimal?)value;
			}
		}
		
		public decimal? S10 {
			get { 
				return (decimal?)((decimalField)this["S10"]).value; 
			}
			set { 
				((decimalField)this["S10"]).value = (decimal?)value;
			}
		}
		
		public decimal? S11 {
			get { 
				return (decimal?)((decimalField)this["S11"]).value; 
			}
			set { 
				((decimalField)this["S11"]).value = (decimal?)value;
			}
		}
		
		public decimal? S12 {
			get { 
				return (decimal?)((decimalField)this["S12"]).value; 
			}
			set { 
				((decimalField)this["S12"]).value = (decimal?)value;
			}
		}
		
		public decimal? SFinal {
			get { 
				// SFinal is the last decimal property, matching the last decimal field added in
				// the constructor. The two entity-typed properties follow.
				return (decimal?)((decimalField)this["SFinal"]).value; 
			}
			set { 
				((decimalField)this["SFinal"]).value = (decimal?)value;
			}
		}
		
		public ccontable ICuenta {
			// Returns the object held in the "ICuenta" entityField, cast to ccontable. A null
			// reference stays null through the cast. An object of another type placed under
			// "ICuenta" through the indexer would make this cast throw InvalidCastException.
			get { 
				return (ccontable)((entityField)this["ICuenta"]).value; 
			}
			// The setter stores the ccontable instance itself in the field, cast to object, rather
			// than extracting its sys_pk. Any key handling therefore happens in entityField or the
			// base class, not here.
			set {
				((entityField)this["ICuenta"]).value = (object)value;
			}
		}
		
		
		public cdepartamento FK_CDepartamento_Cuentas {
			// Same pattern as ICuenta, returning the object in the "FK_CDepartamento_Cuentas"
			// field cast to cdepartamento. The setter likewise stores the instance as object.
			get { 
				return (cdepartamento)((entityField)this["FK_CDepartamento_Cuentas"]).value; 
			}
			set {
				((entityField)this["FK_CDepartamento_Cuentas"]).value = (object)value;
			}
		}
	
		/// <summary>
		/// Builds a fresh ctadepto, whose constructor has already registered all 53 fields with
		/// their definitions, and passes it to the base copy routine. That way the object handed to
		/// the base has the same field layout and runtime type as this one. Its typed properties
		/// will therefore find every name they look up.
		/// </summary>
		public override object clone() {
			return base.clone(new ctadepto());
		}
	
		/// <summary>
		/// Only delegates to the base implementation with the given target object. The
		/// parameterless clone above calls base.clone directly, so it does not pass through this
		/// override.
		/// </summary>
		public override object clone(object newobject) {
			return base.clone(newobject);
		}
	}
}
