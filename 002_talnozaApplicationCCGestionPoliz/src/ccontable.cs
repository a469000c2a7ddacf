/*
 * Defines a record named "ccontable" on top of Entity. The constructor registers every column
 * through addField and then sets details on some of them: precision 19 and scale 8 on each numeric
 * column, size 150 on the text column, and a link from the IDivisa column to the "Divisa" entity
 * through "sys_pk". The typed properties keep no data of their own. Each getter and setter looks
 * up its column by name through the Entity indexer and casts it to the matching field class, so
 * that name must already be registered. clone() builds a fresh ccontable and passes it to the base
 * clone(object).
 */
using System;

using talnoza.Data;
using talnoza.Data.DataModel;

namespace talnoza.Application.CCGestionPoliza.Data
{
    /// <summary>
    /// Column schema plus typed accessors for one record. Every column name appears three times: in
    /// addField, in the constructor's follow-up casts, and in the matching property. Renaming a
    /// column means changing all three strings together, because the compiler checks none of them.
    /// </summary>
    public class ccontable : Entity
    {
        /// <summary>
        /// Registers the columns and their details when the object is built. Each follow-up cast
        /// reads the column back with this[name], so it has to come after the addField call for
        /// that name. Moving a precision or scale line above its addField would make the indexer
        /// look up a column that isn't registered yet. clone() runs this constructor too, so every
        /// copy gets the same column set.
        /// </summary>
        public ccontable()
        {
            // Gives the entity the same text as the class name before any columns are added.
            this.name = "ccontable";
            // The first of three Boolean columns; the others are Departamental and Detalle. Its
            // APAC property exposes it as Nullable<bool>, so a read can return null as well as
            // true or false.
            this.addField(fieldTypes.Boolean, "APAC", false, false);
            // Codigo is registered as Numeric, not Integer, so its property type is
            // Nullable<decimal>. Each Numeric column in this constructor is followed by the same
            // two lines, which cast the definition to decimalFieldDef and set precision 19 and
            // scale 8. With the usual reading of precision and scale, that allows 19 digits in
            // all, 8 of them after the point. That leaves 11 before it, so the largest value is
            // 99999999999.99999999.
            this.addField(fieldTypes.Numeric, "Codigo", false, false);
                ((decimalFieldDef)this["Codigo"]).precision = 19;
                ((decimalFieldDef)this["Codigo"]).scale = 8;
            // Start of the D01 to D12 series: twelve Numeric columns with identical settings,
            // followed later by DFinal. A new member of the series needs an addField call, both
            // precision and scale lines, and a property with the same name string.
            this.addField(fieldTypes.Numeric, "D01", false, false);
                ((decimalFieldDef)this["D01"]).precision = 19;
                ((decimalFieldDef)this["D01"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D02", false, false);
                ((decimalFieldDef)this["D02"]).precision = 19;
                ((decimalFieldDef)this["D02"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D03", false, false);
                ((decimalFieldDef)this["D03"]).precision = 19;
                ((decimalFieldDef)this["D03"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D04", false, false);
                ((decimalFieldDef)this["D04"]).precision = 19;
                ((decimalFieldDef)this["D04"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D05", false, false);
                ((decimalFieldDef)this["D05"]).precision = 19;
                ((decimalFieldDef)this["D05"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D06", false, false);
                ((decimalFieldDef)this["D06"]).precision = 19;
                ((decimalFieldDef)this["D06"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D07", false, false);
                ((decimalFieldDef)this["D07"]).precision = 19;
                ((decimalFieldDef)this["D07"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D08", false, false);
                ((decimalFieldDef)this["D08"]).precision = 19;
                ((decimalFieldDef)this["D08"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D09", false, false);
                ((decimalFieldDef)this["D09"]).precision = 19;
                ((decimalFieldDef)this["D09"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D10", false, false);
                ((decimalFieldDef)this["D10"]).precision = 19;
                ((decimalFieldDef)this["D10"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D11", false, false);
                ((decimalFieldDef)this["D11"]).precision = 19;
                ((decimalFieldDef)this["D11"]).scale = 8;
            this.addField(fieldTypes.Numeric, "D12", false, false);
                ((decimalFieldDef)this["D12"]).precision = 19;
                ((decimalFieldDef)this["D12"]).scale = 8;
            // Departamental is one of five columns whose third addField argument is true; the
            // others are Descripcion, Detalle, Tipo and IDivisa. Every other column passes false.
            // Both flags are read by addField, so flipping one changes that column's definition in
            // the base class.
            this.addField(fieldTypes.Boolean, "Departamental", true, false);
            // The only VarChar column. Its definition is cast to stringFieldDef to set size 150,
            // unlike the numeric columns, which take precision and scale.
            this.addField(fieldTypes.VarChar, "Descripcion", true, false);
                ((stringFieldDef)this["Descripcion"]).size = 150;
            // Third Boolean column; its third addField argument is true, like Departamental's.
            this.addField(fieldTypes.Boolean, "Detalle", true, false);
            // DFinal comes after the twelve D columns and has the same precision and scale.
            // Nothing in this class computes it from D01 to D12, so it holds whatever value is
            // assigned.
            this.addField(fieldTypes.Numeric, "DFinal", false, false);
                ((decimalFieldDef)this["DFinal"]).precision = 19;
                ((decimalFieldDef)this["DFinal"]).scale = 8;
            // Start of the H01 to H12 series, which is built exactly like the D series: Numeric
            // with precision 19 and scale 8, and false for both addField flags.
            this.addField(fieldTypes.Numeric, "H01", false, false);
                ((decimalFieldDef)this["H01"]).precision = 19;
                ((decimalFieldDef)this["H01"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H02", false, false);
                ((decimalFieldDef)this["H02"]).precision = 19;
                ((decimalFieldDef)this["H02"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H03", false, false);
                ((decimalFieldDef)this["H03"]).precision = 19;
                ((decimalFieldDef)this["H03"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H04", false, false);
                ((decimalFieldDef)this["H04"]).precision = 19;
                ((decimalFieldDef)this["H04"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H05", false, false);
                ((decimalFieldDef)this["H05"]).precision = 19;
                ((decimalFieldDef)this["H05"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H06", false, false);
                ((decimalFieldDef)this["H06"]).precision = 19;
                ((decimalFieldDef)this["H06"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H07", false, false);
                ((decimalFieldDef)this["H07"]).precision = 19;
                ((decimalFieldDef)this["H07"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H08", false, false);
                ((decimalFieldDef)this["H08"]).precision = 19;
                ((decimalFieldDef)this["H08"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H09", false, false);
                ((decimalFieldDef)this["H09"]).precision = 19;
                ((decimalFieldDef)this["H09"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H10", false, false);
                ((decimalFieldDef)this["H10"]).precision = 19;
                ((decimalFieldDef)this["H10"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H11", false, false);
                ((decimalFieldDef)this["H11"]).precision = 19;
                ((decimalFieldDef)this["H11"]).scale = 8;
            this.addField(fieldTypes.Numeric, "H12", false, false);
                ((decimalFieldDef)this["H12"]).precision = 19;
                ((decimalFieldDef)this["H12"]).scale = 8;
            // HFinal closes the H series. As with DFinal, no code here links it to H01 to H12.
            this.addField(fieldTypes.Numeric, "HFinal", false, false);
                ((decimalFieldDef)this["HFinal"]).precision = 19;
                ((decimalFieldDef)this["HFinal"]).scale = 8;
            // P_Anual is registered before P01 to P12. Like the other totals, it is a plain stored
            // column with no computation in this class.
            this.addField(fieldTypes.Numeric, "P_Anual", false, false);
                ((decimalFieldDef)this["P_Anual"]).precision = 19;
                ((decimalFieldDef)this["P_Anual"]).scale = 8;
            // Start of the P01 to P12 series, built the same way as the D and H series.
            this.addField(fieldTypes.Numeric, "P01", false, false);
                ((decimalFieldDef)this["P01"]).precision = 19;
                ((decimalFieldDef)this["P01"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P02", false, false);
                ((decimalFieldDef)this["P02"]).precision = 19;
                ((decimalFieldDef)this["P02"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P03", false, false);
                ((decimalFieldDef)this["P03"]).precision = 19;
                ((decimalFieldDef)this["P03"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P04", false, false);
                ((decimalFieldDef)this["P04"]).precision = 19;
                ((decimalFieldDef)this["P04"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P05", false, false);
                ((decimalFieldDef)this["P05"]).precision = 19;
                ((decimalFieldDef)this["P05"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P06", false, false);
                ((decimalFieldDef)this["P06"]).precision = 19;
                ((decimalFieldDef)this["P06"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P07", false, false);
                ((decimalFieldDef)this["P07"]).precision = 19;
                ((decimalFieldDef)this["P07"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P08", false, false);
                ((decimalFieldDef)this["P08"]).precision = 19;
                ((decimalFieldDef)this["P08"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P09", false, false);
                ((decimalFieldDef)this["P09"]).precision = 19;
                ((decimalFieldDef)this["P09"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P10", false, false);
                ((decimalFieldDef)this["P10"]).precision = 19;
                ((decimalFieldDef)this["P10"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P11", false, false);
                ((decimalFieldDef)this["P11"]).precision = 19;
                ((decimalFieldDef)this["P11"]).scale = 8;
            this.addField(fieldTypes.Numeric, "P12", false, false);
                ((decimalFieldDef)this["P12"]).precision = 19;
                ((decimalFieldDef)this["P12"]).scale = 8;
            // Start of the S01 to S12 series, the fourth twelve-member Numeric series. It is
            // followed by SFinal and SInicial.
            this.addField(fieldTypes.Numeric, "S01", false, false);
                ((decimalFieldDef)this["S01"]).precision = 19;
                ((decimalFieldDef)this["S01"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S02", false, false);
                ((decimalFieldDef)this["S02"]).precision = 19;
                ((decimalFieldDef)this["S02"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S03", false, false);
                ((decimalFieldDef)this["S03"]).precision = 19;
                ((decimalFieldDef)this["S03"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S04", false, false);
                ((decimalFieldDef)this["S04"]).precision = 19;
                ((decimalFieldDef)this["S04"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S05", false, false);
                ((decimalFieldDef)this["S05"]).precision = 19;
                ((decimalFieldDef)this["S05"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S06", false, false);
                ((decimalFieldDef)this["S06"]).precision = 19;
                ((decimalFieldDef)this["S06"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S07", false, false);
                ((decimalFieldDef)this["S07"]).precision = 19;
                ((decimalFieldDef)this["S07"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S08", false, false);
                ((decimalFieldDef)this["S08"]).precision = 19;
                ((decimalFieldDef)this["S08"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S09", false, false);
                ((decimalFieldDef)this["S09"]).precision = 19;
                ((decimalFieldDef)this["S09"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S10", false, false);
                ((decimalFieldDef)this["S10"]).precision = 19;
                ((decimalFieldDef)this["S10"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S11", false, false);
                ((decimalFieldDef)this["S11"]).precision = 19;
                ((decimalFieldDef)this["S11"]).scale = 8;
            this.addField(fieldTypes.Numeric, "S12", false, false);
                ((decimalFieldDef)this["S12"]).precision = 19;
                ((decimalFieldDef)this["S12"]).scale = 8;
            // SFinal is registered before SInicial. Nothing in this file depends on the order in
            // which columns are added.
            this.addField(fieldTypes.Numeric, "SFinal", false, false);
                ((decimalFieldDef)this["SFinal"]).precision = 19;
                ((decimalFieldDef)this["SFinal"]).scale = 8;
            // SInicial is the last Numeric column. It uses the same precision and scale as every
            // other numeric column.
            this.addField(fieldTypes.Numeric, "SInicial", false, false);
                ((decimalFieldDef)this["SInicial"]).precision = 19;
                ((decimalFieldDef)this["SInicial"]).scale = 8;
            // First of three Integer columns; the others are Contrapartida and ICuenta. Tipo
            // passes true for the third addField argument, and the other two pass false. Integer
            // columns get no precision or scale lines.
            this.addField(fieldTypes.Integer, "Tipo", true, false);
            // Contrapartida is a plain Integer column with no link to another entity, unlike
            // IDivisa.
            this.addField(fieldTypes.Integer, "Contrapartida", false, false);
            this.addField(fieldTypes.Integer, "ICuenta", false, false);
            // The only Identifier column. Its definition is cast to entityFieldDef and pointed at
            // entity "Divisa" with key field "sys_pk", and the IDivisa property returns a Divisa
            // object rather than a number. Both strings must stay in step with that entity's name
            // and key.
            this.addField(fieldTypes.Identifier, "IDivisa", true, false);
                ((entityFieldDef)this["IDivisa"]).entity = "Divisa";
                ((entityFieldDef)this["IDivisa"]).keyfield = "sys_pk";
        }
   
    
        #region "properties"

        /// <summary>
        /// Each property below follows this pattern: fetch the column by its string name, cast it
        /// to the field class for its type, and read or write .value. A cast to the wrong field
        /// class, such as treating a Boolean column as decimalField, throws InvalidCastException
        /// when the property is used, not when it is compiled.
        /// </summary>
        public Nullable<bool>  APAC{
            get {
                // The value comes from the field object, so it is the same value that any other
                // code reading this["APAC"] sees.
                return ((boolField)this["APAC"]).value;
            }
            set {
                ((boolField)this["APAC"]).value = value;
            }
        }
        
        /// <summary>
        /// Codigo has the same column name as its property. The string "Codigo" must match the name
        /// passed to addField, or the lookup here finds no matching column.
        /// </summary>
        public Nullable<decimal>  Codigo{
            get {
                // The property reads through decimalField, while the constructor cast the same
                // name to decimalFieldDef to set precision and scale.
                return ((decimalField)this["Codigo"]).value;
            }
            set {
                ((decimalField)this["Codigo"]).value = value;
            }
        }
        
        /// <summary>
        /// The D01 to D12 properties are identical apart from the name string. A value assigned
        /// here goes straight into the field, and this class applies no precision or scale check of
        /// its own.
        /// </summary>
        public Nullable<decimal>  D01{
            get {
                return ((decimalField)this["D01"]).value;
            }
            set {
                ((decimalField)this["D01"]).value = value;
            }
        }
        
        public Nullable<decimal>  D02{
            get {
                return ((decimalField)this["D02"]).value;
            }
            set {
                ((decimalField)this["D02"]).value = value;
            }
        }
        
        public Nullable<decimal>  D03{
            get {
                return ((decimalField)this["D03"]).value;
            }
            set {
                ((decimalField)this["D03"]).value = value;
            }
        }
        
        public Nullable<decimal>  D04{
            get {
                return ((decimalField)this["D04"]).value;
            }
            set {
                ((decimalField)this["D04"]).value = value;
            }
        }
        
        public Nullable<decimal>  D05{
            get {
                return ((decimalField)this["D05"]).value;
            }
            set {
                ((decimalField)this["D05"]).value = value;
            }
        }
        
        public Nullable<decimal>  D06{
            get {
                return ((decimalField)this["D06"]).value;
            }
            set {
                ((decimalField)this["D06"]).value = value;
            }
        }
        
        public Nullable<decimal>  D07{
            get {
                return ((decimalField)this["D07"]).value;
            }
            set {
                ((decimalField)this["D07"]).value = value;
            }
        }
        
        public Nullable<decimal>  D08{
            get {
                return ((decimalField)this["D08"]).value;
            }
            set {
                ((decimalField)this["D08"]).value = value;
            }
        }
        
        public Nullable<decimal>  D09{
            get {
                return ((decimalField)this["D09"]).value;
            }
            set {
                ((decimalField)this["D09"]).value = value;
            }
        }
        
        public Nullable<decimal>  D10{
            get {
                return ((decimalField)this["D10"]).value;
            }
            set {
                ((decimalField)this["D10"]).value = value;
            }
        }
        
        public Nullable<decimal>  D11{
            get {
                return ((decimalField)this["D11"]).value;
            }
            set {
                ((decimalField)this["D11"]).value = value;
            }
        }
        
        public Nullable<decimal>  D12{
            get {
                return ((decimalField)this["D12"]).value;
            }
            set {
                ((decimalField)this["D12"]).value = value;
            }
        }
        
        /// <summary>
        /// Departamental is read and written through boolField, like APAC and Detalle. Null passes
        /// through in both directions.
        /// </summary>
        public Nullable<bool>  Departamental{
            get {
                return ((boolField)this["Departamental"]).value;
            }
            set {
                ((boolField)this["Departamental"]).value = value;
            }
        }
        
        /// <summary>
        /// The only property that uses stringField, returning a plain string, which can be null.
        /// The size of 150 set in the constructor is not checked by this setter, so any length
        /// reaches the field.
        /// </summary>
        public string  Descripcion{
            get {
                return ((stringField)this["Descripcion"]).value;
            }
            set {
                ((stringField)this["Descripcion"]).value = value;
            }
        }
        
        public Nullable<bool>  Detalle{
            get {
                return ((boolField)this["Detalle"]).value;
            }
            set {
                ((boolField)this["Detalle"]).value = value;
            }
        }
        
        /// <summary>
        /// DFinal reads only its own column. It does not add up D01 to D12 when read.
        /// </summary>
        public Nullable<decimal>  DFinal{
            get {
                return ((decimalField)this["DFinal"]).value;
            }
            set {
                ((decimalField)this["DFinal"]).value = value;
            }
        }
        
        public Nullable<decimal>  H01{
            get {
                return ((decimalField)this["H01"]).value;
            }
            set {
                ((decimalField)this["H01"]).value = value;
            }
        }
        
        public Nullable<decimal>  H02{
            get {
                return ((decimalField)this["H02"]).value;
            }
            set {
                ((decimalField)this["H02"]).value = value;
            }
        }
        
        public Nullable<decimal>  H03{
            get {
                return ((decimalField)this["H03"]).value;
            }
            set {
                ((decimalField)this["H03"]).value = value;
            }
        }
        
        public Nullable<decimal>  H04{
            get {
                return ((decimalField)this["H04"]).value;
            }
            set {
                ((decimalField)this["H04"]).value = value;
            }
        }
        
        public Nullable<decimal>  H05{
            get {
                return ((decimalField)this["H05"]).value;
            }
            set {
                ((decimalField)this["H05"]).value = value;
            }
        }
        
        public Nullable<decimal>  H06{
            get {
                return ((decimalField)this["H06"]).value;
            }
            set {
                ((decimalField)this["H06"]).value = value;
            }
        }
        
        public Nullable<decimal>  H07{
            get {
                return ((decimalField)this["H07"]).value;
            }
            set {
                ((decimalField)this["H07"]).value = value;
            }
        }
        
        public Nullable<decimal>  H08{
            get {
                return ((decimalField)this["H08"]).value;
            }
            set {
                ((decimalField)this["H08"]).value = value;
            }
        }
        
        public Nullable<decimal>  H09{
            get {
                return ((decimalField)this["H09"]).value;
            }
            set {
                ((decimalField)this["H09"]).value = value;
            }
        }
        
        public Nullable<decimal>  H10{
            get {
                return ((decimalField)this["H10"]).value;
            }
            set {
                ((decimalField)this["H10"]).value = value;
            }
        }
        
        public Nullable<decimal>  H11{
            get {
                return ((decimalField)this["H11"]).value;
            }
            set {
                ((decimalField)this["H11"]).value = value;
            }
        }
        
        public Nullable<decimal>  H12{
            get {
                return ((decimalField)this["H12"]).value;
            }
            set {
                ((decimalField)this["H12"]).value = value;
            }
        }
        
        public Nullable<decimal>  HFinal{
            get {
                return ((decimalField)this["HFinal"]).value;
            }
            set {
                ((decimalField)this["HFinal"]).value = value;
            }
        }
        
        /// <summary>
        /// P_Anual is a stored value like the others, and setting it does not touch P01 to P12.
        /// </summary>
        public Nullable<decimal>  P_Anual{
            get {
                return ((decimalField)this["P_Anual"]).value;
            }
            set {
                ((decimalField)this["P_Anual"]).value = value;
            }
        }
        
        public Nullable<decimal>  P01{
            get {
                return ((decimalField)this["P01"]).value;
            }
            set {
                ((decimalField)this["P01"]).value = value;
            }
        }
        
        public Nullable<decimal>  P02{
            get {
                return ((decimalField)this["P02"]).value;
            }
            set {
                ((decimalField)this["P02"]).value = value;
            }
        }
        
        public Nullable<decimal>  P03{
            get {
                return ((decimalField)this["P03"]).value;
            }
            set {
                ((decimalField)this["P03"]).value = value;
            }
        }
        
        public Nullable<decimal>  P04{
            get {
                return ((decimalField)this["P04"]).value;
            }
            set {
                ((decimalField)this["P04"]).value = value;
            }
        }
        
        public Nullable<decimal>  P05{
            get {
                return ((decimalField)this["P05"]).value;
            }
            set {
                ((decimalField)this["P05"]).value = value;
            }
        }
        
        public Nullable<decimal>  P06{
            get {
                return ((decimalField)this["P06"]).value;
            }
            set {
                ((decimalField)this["P06"]).value = value;
            }
        }
        
        public Nullable<decimal>  P07{
            get {
                return ((decimalField)this["P07"]).value;
            }
            set {
                ((decimalField)this["P07"]).value = value;
            }
        }
        
        public Nullable<decimal>  P08{
            get {
                return ((decimalField)this["P08"]).value;
            }
            set {
                ((decimalField)this["P08"]).value = value;
            }
        }
        
        public Nullable<decimal>  P09{
            get {
                return ((decimalField)this["P09"]).value;
            }
            set {
                ((decimalField)this["P09"]).value = value;
            }
        }
        
        public Nullable<decimal>  P10{
            get {
                return ((decimalField)this["P10"]).value;
            }
            set {
                ((decimalField)this["P10"]).value = value;
            }
        }
        
        public Nullable<decimal>  P11{
            get {
                return ((decimalField)this["P11"]).value;
            }
            set {
                ((decimalField)this["P11"]).value = value;
            }
        }
        
        public Nullable<decimal>  P12{
            get {
                return ((decimalField)this["P12"]).value;
            }
            set {
                ((decimalField)this["P12"]).value = value;
            }
        }
        
        public Nullable<decimal>  S01{
            get {
                return ((decimalField)this["S01"]).value;
            }
            set {
                ((decimalField)this["S01"]).value = value;
            }
        }
        
        public Nullable<decimal>  S02{
            get {
                return ((decimalField)this["S02"]).value;
            }
            set {
                ((decimalField)this["S02"]).value = value;
            }
        }
        
        public Nullable<decimal>  S03{
            get {
                return ((decimalField)this["S03"]).value;
            }
            set {
                ((decimalField)this["S03"]).value = value;
            }
        }
        
        public Nullable<decimal>  S04{
            get {
                return ((decimalField)this["S04"]).value;
            }
            set {
                ((decimalField)this["S04"]).value = value;
            }
        }
        
        public Nullable<decimal>  S05{
            get {
                return ((decimalField)this["S05"]).value;
            }
            set {
                ((decimalField)this["S05"]).value = value;
            }
        }
        
        public Nullable<decimal>  S06{
            get {
                return ((decimalField)this["S06"]).value;
            }
            set {
                ((decimalField)this["S06"]).value = value;
            }
        }
        
        public Nullable<decimal>  S07{
            get {
                return ((decimalField)this["S07"]).value;
            }
            set {
                ((decimalField)this["S07"]).value = value;
            }
        }
        
        public Nullable<decimal>  S08{
            get {
                return ((decimalField)this["S08"]).value;
            }
            set {
                ((decimalField)this["S08"]).value = value;
            }
        }
        
        public Nullable<decimal>  S09{
            get {
                return ((decimalField)this["S09"]).value;
            }
            set {
                ((decimalField)this["S09"]).value = value;
            }
        }
        
        public Nullable<decimal>  S10{
            get {
                return ((decimalField)this["S10"]).value;
            }
            set {
                ((decimalField)this["S10"]).value = value;
            }
        }
        
        public Nullable<decimal>  S11{
            get {
                return ((decimalField)this["S11"]).value;
            }
            set {
                ((decimalField)this["S11"]).value = value;
            }
        }
        
        public Nullable<decimal>  S12{
            get {
                return ((decimalField)this["S12"]).value;
            }
            set {
                ((decimalField)this["S12"]).value = value;
            }
        }
        
        public Nullable<decimal>  SFinal{
            get {
                return ((decimalField)this["SFinal"]).value;
            }
            set {
                ((decimalField)this["SFinal"]).value = value;
            }
        }
        
        /// <summary>
        /// SInicial is the last decimal property. Its getter and setter follow the same
        /// decimalField pattern as every other Numeric column.
        /// </summary>
        public Nullable<decimal>  SInicial{
            get {
                return ((decimalField)this["SInicial"]).value;
            }
            set {
                ((decimalField)this["SInicial"]).value = value;
            }
        }
        
        /// <summary>
        /// The integer properties cast to intField and expose Nullable&lt;int&gt;, matching the
        /// fieldTypes.Integer registrations.
        /// </summary>
        public Nullable<int>  Tipo{
            get {
                return ((intField)this["Tipo"]).value;
            }
            set {
                ((intField)this["Tipo"]).value = value;
            }
        }
        
        public Nullable<int>  Contrapartida{
            get {
                return ((intField)this["Contrapartida"]).value;
            }
            set {
                ((intField)this["Contrapartida"]).value = value;
            }
        }
        
        public Nullable<int>  ICuenta{
            get {
                return ((intField)this["ICuenta"]).value;
            }
            set {
                ((intField)this["ICuenta"]).value = value;
            }
        }
        
        /// <summary>
        /// The only property typed as another entity. Its getter casts the field's value to Divisa,
        /// so a null value comes back as null. A value of any other type throws
        /// InvalidCastException when read.
        /// </summary>
        public Divisa IDivisa{
            get {
                // The field stores the value untyped, so the Divisa type is recovered only by this
                // cast.
                return (Divisa)((entityField)this["IDivisa"]).value;
            }
            // Stores the Divisa object as given, including null, without checking it against the
            // "sys_pk" key named in the constructor.
            set {
                ((entityField)this["IDivisa"]).value = value;
            }
        }
        #endregion
        #region "cloneable"
        /// <summary>
        /// Builds a new ccontable, whose constructor registers the full column set, and passes it
        /// to the base clone(object). The call is base.clone, so an override of clone(object) in a
        /// subclass of ccontable is not reached through this method. Warnings are turned off only
        /// around this return.
        /// </summary>
        public override object clone() {
            #pragma warning disable
            // Using new ccontable() rather than a bare object gives the base method a target that
            // already has every column defined.
            return base.clone(new ccontable());
            #pragma warning restore
        }
        /// <summary>
        /// Passes the target object straight to the base implementation, so the target is prepared
        /// by whoever calls this method.
        /// </summary>
        public override object clone(object newobject) {
            // The result is whatever the base clone returns for the target object.
            return base.clone(newobject);
        }
        #endregion
    }
}
