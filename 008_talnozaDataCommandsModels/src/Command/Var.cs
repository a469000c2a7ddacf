/*
 * Models a language variable as an identifier paired with a typed value, and supplies helpers that
 * connect field types, text and value holders. ValueTypes maps a fieldTypes member to a fresh
 * holder, tests whether a string parses as that type, and parses the string into a boxed CLR
 * value. Each holder class reports its fieldTypes and keeps one value behind getValue/setValue.
 * For every type GetIValue supports, the boxed result of GetValue matches the cast in that
 * holder's setValue, so parsed text can be stored directly. The types __xlargeobject, __text and
 * __table get no holder from GetIValue and always fail CheckType.
 */
using System;
using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.Command
{
    /// <summary>
    /// Language variable model.
    /// </summary>
    public class Var
    {
        /// <summary>
        /// Backing field for value; it stays null until assigned, since nothing sets it at
        /// construction.
        /// </summary>
        private IValue _value;
        /// <summary>
        /// Variable identifier.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Value associated with the variable.
        /// </summary>
        public IValue value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// Types of data handled by the language.
    /// </summary>
    public class ValueTypes
    {
        /// <summary>
        /// Returns a new, empty holder for the given type, or null for __xlargeobject, __text,
        /// __table and any unlisted member, so callers must check for null before calling setValue.
        /// </summary>
        public static IValue GetIValue(fieldTypes type)
        {
            switch (type)
            {
                case fieldTypes.__xlargeobject: break;
                case fieldTypes.__boolean: return new VBool();
                case fieldTypes.__text: break;
                case fieldTypes.__date: return new VDate();
                case fieldTypes.__datetime: return new VDateTime();
                case fieldTypes.__decimal: return new VDecimal();
                case fieldTypes.__table: break;
                case fieldTypes.__int: return new VInt();
                case fieldTypes.__long: return new VLong();
                case fieldTypes.__short: return new VShort();
                case fieldTypes.__string: return new VString();
                case fieldTypes.__time: return new VTime();
            }

            return null;

        }

        /// <summary>
        /// Reports whether s parses as the type using the framework TryParse for it; for example
        /// "123" passes __short but "40000" fails because it exceeds 32767. __date, __datetime and
        /// __time share DateTime.TryParse and accept the same strings, and __string returns true
        /// for any s, null included.
        /// </summary>
        public static bool CheckType(string s, fieldTypes type)
        {
            // The out targets are never read; only each TryParse's bool result matters.
            bool b; DateTime d; decimal dec; int i; long l; short sh;

            switch (type)
            {
                case fieldTypes.__xlargeobject: return false;
                case fieldTypes.__boolean: return bool.TryParse(s, out b);
                case fieldTypes.__text: return false;
                case fieldTypes.__date: return DateTime.TryParse(s, out d);
                case fieldTypes.__datetime: return DateTime.TryParse(s, out d);
                case fieldTypes.__decimal: return decimal.TryParse(s, out dec);
                case fieldTypes.__table: return false;
                case fieldTypes.__int: return int.TryParse(s, out i);
                case fieldTypes.__long: return long.TryParse(s, out l);
                case fieldTypes.__short: return short.TryParse(s, out sh);
                case fieldTypes.__string: return true;
                case fieldTypes.__time: return DateTime.TryParse(s, out d);
            }

            return false;
        }

        /// <summary>
        /// Parses s into a boxed value of the type's CLR counterpart. If parsing fails, the out
        /// variable keeps its default, so "abc" as __int yields 0 and a bad date yields
        /// DateTime.MinValue. Call CheckType first to tell a real 0 from a failure. Unsupported
        /// types return a boxed false.
        /// </summary>
        public static object GetValue(string s, fieldTypes type)
        {
            bool b; DateTime d; decimal dec; int i; long l; short sh;

            switch (type)
            {
                case fieldTypes.__xlargeobject: return false;
                // bool.TryParse accepts "true" or "False" in any letter case, but not "1".
                case fieldTypes.__boolean: bool.TryParse(s, out b); return b;
                case fieldTypes.__text: return false;
                case fieldTypes.__date: DateTime.TryParse(s, out d); return d;
                case fieldTypes.__datetime: DateTime.TryParse(s, out d); return d;
                case fieldTypes.__decimal: decimal.TryParse(s, out dec); return dec;
                case fieldTypes.__table: return false;
                case fieldTypes.__int: int.TryParse(s, out i); return i;
                case fieldTypes.__long: long.TryParse(s, out l); return l;
                case fieldTypes.__short: short.TryParse(s, out sh); return sh;
                // The string is returned unchanged, and may be null.
                case fieldTypes.__string: return s;
                case fieldTypes.__time: DateTime.TryParse(s, out d); return d;
            }

            return false;
        }
    }

    /// <summary>
    /// Value and getValue/setValue read and write the same field, which defaults to 0.
    /// </summary>
    public class VInt : IValue
    {
        private int vvalue;

        public int Value 
        { 
            get { return vvalue; } set { vvalue = value; }
        }

        public fieldTypes Type
        {
            get { return fieldTypes.__int; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            // This is an unboxing cast: v must be a boxed int, and a boxed long, a boxed short or
            // null throws.
            vvalue = (int)v;
        }
    }

    public class VBinary : IValue
    {
        /// <summary>
        /// Value and getValue hand out the same array reference, so changes made to the array are
        /// seen through both.
        /// </summary>
        private byte[] vvalue;

        public byte[] Value 
        { 
            get { return vvalue; } set { vvalue = value; }
        }

        public fieldTypes Type
        {
            get { return fieldTypes.__xlargeobject; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (byte[])v;
        }
    }

    public class VBool : IValue
    {
        /// <summary>
        /// The value defaults to false and can only be reached through getValue/setValue.
        /// </summary>
        private bool vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__boolean; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (bool)v;
        }
    }

    public class VDate : IValue
    {
        /// <summary>
        /// Being nullable, getValue returns null until set, and setValue accepts null or a boxed
        /// DateTime such as GetValue produces.
        /// </summary>
        private DateTime? vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__date; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (DateTime?)v;
        }
    }

    public class VDateTime : IValue
    {
        private DateTime? vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__datetime; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (DateTime?)v;
        }
    }

    public class VTime : IValue
    {
        private DateTime? vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__time; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (DateTime?)v;
        }
    }

    public class VLong : IValue
    {
        /// <summary>
        /// The cast (long?)v accepts a boxed long or null, but throws for a boxed int.
        /// </summary>
        private long? vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__long; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (long?)v;
        }
    }

    public class VShort : IValue
    {
        private short? vvalue;

        public fieldTypes Type
        {
            get { return fieldTypes.__short; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            vvalue = (short?)v;
        }
    }


    public class VString : IValue
    {
        /// <summary>
        /// Inside setValue, "value" names this field, because the parameter is called v.
        /// </summary>
        private string value;

        public fieldTypes Type
        {
            get { return fieldTypes.__string; }
        }

        public object getValue()
        {
            return value;
        }

        public void setValue(object v)
        {
            value = (string)v;
        }
    }

    public class VDecimal : IValue
    {
        private decimal? vvalue;

        public decimal? Value
        {
            get { return vvalue; }
            set { vvalue = value; }
        }

        public fieldTypes Type
        {
            get { return fieldTypes.__decimal; }
        }

        public object getValue()
        {
            return vvalue;
        }

        public void setValue(object v)
        {
            // The cast accepts a boxed decimal or null; a boxed double throws.
            vvalue = (decimal?)v;
        }
    }
}
