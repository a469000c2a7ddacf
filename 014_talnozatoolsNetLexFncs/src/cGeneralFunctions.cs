/*
 * Implements the numeric, trigonometric and date functions that cSolverFormula.LoadDictionary
 * registers with the solver. Each is a static method that takes object arguments and converts them
 * with Convert. Every numeric method except VAL and STR catches failures and returns -1; SQR, ABS
 * and EXP also write the message to the shared error_description, and VAL returns 0 instead. The
 * date methods share one numeric layout, yyyyMMdd with an optional .HHmmss fraction, which they
 * split arithmetically and rebuild as a DateTime. The date methods catch nothing, so bad dates or
 * unit codes throw to the caller.
 */
using System;
using System.Globalization;

using talnoza.tools.NetGram;
using talnoza.tools.NetLexFncs;

namespace talnoza.tools.NetLexFncs
{
    [Serializable()]
    ////////////////////////////////////////////////////////////////////////////
    ////////////////////////////      FUNCIONES     ////////////////////////////
    ////////////////////////////////////////////////////////////////////////////
    public class cGeneralFunctions
    {
        /// <summary>
        /// Static and shared by all callers. Only SQR, ABS and EXP write it, and nothing here
        /// clears it, so it holds the message of the last such failure.
        /// </summary>
        public static string error_description = "";
           

        /////////////////////////////////////////////////////////////////////
        //////////////////////////  FUNCIONES NETGRAM //////////////////////////
        public static decimal VAL(object Valor)
        {
            // Convert.ToDecimal turns null into 0 and parses strings with the current culture.
            // Anything unconvertible also yields 0, with no error recorded.
            try
            {
                return Convert.ToDecimal(Valor);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static string STR(object Valor)
        {
            // Nothing catches here, so a null argument throws NullReferenceException.
            return Valor.ToString();
        }


        public static decimal SQR(object num)
        {
            try
            {
                // The value goes through double, so a negative input gives NaN, which
                // Convert.ToDecimal rejects with an OverflowException. For example, SQR(-4) ends
                // in the catch and returns -1.
                return Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(num)));
            }
            catch (Exception ex)
            {
                error_description = "Error al obtener la raiz cuadrada. " + ex.Message;
                return -1;
            }
        }

        public static decimal ABS(object num)
        {
            try
            {
                return Math.Abs(Convert.ToDecimal(num));
            }
            catch (Exception ex)
            {
                error_description = "Error al obtener el valor abosoluto. " + ex.Message;
                return -1;
            }
        }

        public static decimal ROUND(object Valor, object Decimales)
        {
            try
            {
                // decimal.Round uses banker's rounding by default, so ROUND(2.5, 0) is 2 and
                // ROUND(3.5, 0) is 4. A decimal count outside 0 to 28 throws and gives -1.
                return decimal.Round(Convert.ToDecimal(Valor), Convert.ToInt32(Decimales));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        public static decimal RND(object limiteInferior, object limiteSuperior)
        {
            try
            {
                Random _random = new Random();
                // Random.Next excludes the upper bound, so RND(1, 6) yields 1 to 5, and equal
                // bounds return the lower one. A lower bound above the upper one throws and gives
                // -1. Convert.ToInt32 rounds fractional bounds first.
                int ir = _random.Next(Convert.ToInt32(limiteInferior), Convert.ToInt32(limiteSuperior));
                return Convert.ToDecimal(ir);
            }
            catch (Exception ex)
            {
                return -1;
            }
        }



        public static decimal EXP(object num, object potencia)
        {
            try
            {
                // Raises num to potencia. A result too large for decimal, or NaN from a negative
                // base with a fractional power as in EXP(-8, 0.5), fails conversion and returns
                // -1.
                return Convert.ToDecimal(Math.Pow(Convert.ToDouble(num), Convert.ToDouble(potencia)));
            }
            catch (Exception ex)
            {
                error_description = "Error al obtener el exponencial." + ex.Message;
                return -1;
            }
        }


        public static decimal SEN(object numero)
        {
            try
            {
                // Angles are in radians, as with COS and TAN below.
                return Convert.ToDecimal(Math.Sin(Convert.ToDouble(numero)));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        public static decimal COS(object numero)
        {
            try
            {
                return Convert.ToDecimal(Math.Cos(Convert.ToDouble(numero)));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        public static decimal TAN(object numero)
        {
            try
            {
                return Convert.ToDecimal(Math.Tan(Convert.ToDouble(numero)));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        public static decimal COCIENTE(object numerador, object denominador)
        {
            try
            {
                Int64 _mod = 0;
                // Convert.ToInt64 first rounds fractional operands to the nearest integer, with
                // ties going to even. DivRem then truncates toward zero, so QUO(7, 2) is 3 and
                // QUO(-7, 2) is -3. A zero denominator throws DivideByZeroException and returns
                // -1.
                return Convert.ToDecimal(Math.DivRem(Convert.ToInt64(numerador), Convert.ToInt64(denominador), out _mod));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        public static decimal MOD(object numero, object denominador)
        {
            try
            {
                Int64 _mod = 0;
                // Only the remainder from DivRem is kept. It takes the sign of the dividend, so
                // MOD(7, 3) is 1 and MOD(-7, 3) is -1.
                Math.DivRem(Convert.ToInt64(numero), Convert.ToInt64(denominador), out _mod);
                return Convert.ToDecimal(_mod);
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        public static decimal LOG(object numero, object nBase)
        {
            try
            {
                // Uses Math.Log with an explicit base. Zero or negative numbers give infinity or
                // NaN, which fail conversion and return -1.
                return Convert.ToDecimal(Math.Log(Convert.ToDouble(numero), Convert.ToDouble(nBase)));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        public static decimal TRUN(object numero)
        {
            try
            {
                // Truncates toward zero, so TRUN(-2.7) is -2 and TRUN(2.7) is 2.
                return Math.Truncate(Convert.ToDecimal(numero));
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        public static decimal DEC(object numero)
        {
            try
            {
                decimal _nIntegro = TRUN(numero);
                // Subtracting the truncated part leaves the signed fraction: DEC(5.25) is 0.25 and
                // DEC(-2.7) is -0.7.
                return Convert.ToDecimal(numero) - _nIntegro;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        public static decimal STRTONDT(object fecha, object formato)
        {
            // Parses the date text with the current culture; a failure here is not caught.
            DateTime _fValue = Convert.ToDateTime(fecha);
            // Separators are stripped from the format so the formatted date is all digits. A
            // format of yyyy-MM-dd becomes yyyyMMdd, giving the eight-digit number the other date
            // methods read.
            string _sFormat = formato.ToString().Replace("-", "").Replace("/", "");

            return Convert.ToDecimal(_fValue.ToString(_sFormat));
        }


        public static string NDTTOSTR(object fecha, object formato)
        {
            decimal _decF = Convert.ToDecimal(fecha);
            int _nAnio, _nMes, _nDia;

            // Splits a yyyyMMdd number arithmetically, and Convert.ToInt32 rounds. Dividing by
            // 10000 gives yyyy.MMdd; since MMdd is at most 1231, the fraction stays under .5 and
            // rounds down to the year.
            _nAnio = Convert.ToInt32(_decF / 10000);
            // Subtracting yyyy0000 leaves MMdd, and integer division by 100 drops the day.
            _nMes = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio * 10000)) / 100));
            // Dividing by 100 gives yyyyMM.dd, which rounds down because dd is at most 31.
            // Subtracting yyyyMM00 then leaves the day.
            _nDia = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            // The parts are rejoined as yyyy/MM/dd text and parsed with the current culture, so an
            // impossible day or month throws. The date is then formatted with the caller's
            // pattern.
            DateTime _fCalcs = Convert.ToDateTime(_nAnio.ToString("0000") + "/" + _nMes.ToString("00") + "/" + _nDia.ToString("00"));
            return _fCalcs.ToString(formato.ToString());
        }

        public static decimal DATEDIFT(object NDT1, object NDT2, object tipo)
        {
            // Both arguments are decomposed with the same arithmetic as NDTTOSTR.
            decimal _decF = Convert.ToDecimal(NDT1);
            int _nAnio1, _nMes1, _nDia1;
            _nAnio1 = Convert.ToInt32(_decF / 10000);
            _nMes1 = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio1 * 10000)) / 100));
            _nDia1 = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            DateTime _fCalcs1 = Convert.ToDateTime(_nAnio1.ToString("0000") + "/" + _nMes1.ToString("00") + "/" + _nDia1.ToString("00"));


            _decF = Convert.ToDecimal(NDT2);
            int _nAnio2, _nMes2, _nDia2;
            _nAnio2 = Convert.ToInt32(_decF / 10000);
            _nMes2 = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio2 * 10000)) / 100));
            _nDia2 = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            DateTime _fCalcs2 = Convert.ToDateTime(_nAnio2.ToString("0000") + "/" + _nMes2.ToString("00") + "/" + _nDia2.ToString("00"));

            // The difference is NDT1 minus NDT2, so results are positive when the first date is
            // later.
            TimeSpan _Ts = _fCalcs1.Subtract(_fCalcs2);

            switch (tipo.ToString())
            {
                case "d":
                    return _Ts.Days;
                case "w":
                    // Weeks are fractional: a 10-day gap gives 10/7, about 1.43.
                    return Convert.ToDecimal(_Ts.TotalDays / 7);
                case "m":
                    // Months compare only the month and year fields, ignoring days, and years
                    // compare only the year field. A one-day gap across a year end therefore gives
                    // 1 for both m and y.
                    return _fCalcs1.Month - _fCalcs2.Month + 12 * (_fCalcs1.Year - _fCalcs2.Year);
                case "y":
                    return _fCalcs1.Year - _fCalcs2.Year;
                default:
                    // Unit codes are case-sensitive and must be d, w, m or y; anything else
                    // throws.
                    throw new System.Exception("Tipo " + tipo.ToString() + " no reconocido para la diferencia de fechas");
            }
        }


        public static decimal DATEADD(object NDT, object num, object tipo)
        {
            decimal _decF = Convert.ToDecimal(NDT);
            int _nAnio, _nMes, _nDia;

            _nAnio = Convert.ToInt32(_decF / 10000);
            _nMes = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio * 10000)) / 100));
            _nDia = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            DateTime _fCalcs = Convert.ToDateTime(_nAnio.ToString("0000") + "/" + _nMes.ToString("00") + "/" + _nDia.ToString("00"));

            // Units match DATEDIFT: d for days, w for weeks, m for months and y for years.
            switch (tipo.ToString())
            {
                case "d":
                    _fCalcs = _fCalcs.AddDays(Convert.ToDouble(num));
                    break;
                case "w":
                    _decF = Convert.ToDecimal(num) * 7;
                    // Weeks become days, so a fractional week adds a partial day, which the
                    // yyyyMMdd output then drops.
                    _fCalcs = _fCalcs.AddDays(Convert.ToDouble(_decF));
                    break;
                case "m":
                    // Month and year counts go through Convert.ToInt32, so fractional amounts are
                    // rounded. AddMonths and AddYears fall back to the last valid day when the
                    // target month is shorter.
                    _fCalcs = _fCalcs.AddMonths(Convert.ToInt32(num));
                    break;
                case "y":
                    _fCalcs = _fCalcs.AddYears(Convert.ToInt32(num));
                    break;
                default:
                    throw new System.Exception("Tipo " + tipo.ToString() + " no reconocido para agregar fechas");
            }

            // The result is written back in the yyyyMMdd layout so it can feed other date
            // functions.
            return Convert.ToDecimal(_fCalcs.ToString("yyyyMMdd"));

        }

        public static decimal TIMEADD(object NDT, object num, object tipo)
        {
            decimal _decF = Convert.ToDecimal(NDT);
            int _nAnio, _nMes, _nDia, _nHH, _nMM, _nSS;

            // The date part is split as in NDTTOSTR. The .HHmmss fraction is below .24 at every
            // rounding step, so it never carries into the month or day.
            _nAnio = Convert.ToInt32(_decF / 10000);
            _nMes = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio * 10000)) / 100));
            _nDia = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            // The time sits in the fraction as .HHmmss, and multiplying by 100 exposes the hour.
            // For a fraction of .143005 this gives 14.3005, so HH is 14. The next step gives
            // 30.05, so MM is 30, and the last step gives 5 for SS.
            decimal _dHora = (_decF - Math.Truncate(_decF)) * 100;
            _nHH = Convert.ToInt32(Math.Truncate(_dHora));
            _nMM = Convert.ToInt32(Math.Truncate((_dHora - _nHH) * 100));
            _nSS = Convert.ToInt32(Math.Truncate((((_dHora - _nHH) * 100) - _nMM) * 100));

            // The parts are rejoined as date text with a T before the time and parsed with the
            // current culture.
            DateTime _fCalcs = Convert.ToDateTime(_nAnio.ToString("0000") + "/" + _nMes.ToString("00") + "/" + _nDia.ToString("00") + "T" + _nHH.ToString("00") + ":" + _nMM.ToString("00") + ":" + _nSS.ToString("00"));

            // Unit codes are case-sensitive: H for hours, m for minutes and S for seconds. num may
            // be fractional.
            switch (tipo.ToString())
            {
                case "H":
                    _fCalcs = _fCalcs.AddHours(Convert.ToDouble(num));
                    break;
                case "S":
                    _fCalcs = _fCalcs.AddSeconds(Convert.ToDouble(num));
                    break;
                case "m":
                    _fCalcs = _fCalcs.AddMinutes(Convert.ToDouble(num));
                    break;
                default:
                    throw new System.Exception("Tipo " + tipo.ToString() + " no reconocido para agregar tiempo");
            }

            // Formatting and parsing with the invariant culture keeps the dot as the decimal
            // point. The result therefore has the same yyyyMMdd.HHmmss layout as the input.
            return Convert.ToDecimal(_fCalcs.ToString("yyyyMMdd.HHmmss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

        }


        public static decimal TIMEDIFF(object NDT1, object NDT2, object tipo)
        {
            // Both timestamps are decomposed as in TIMEADD.
            decimal _decF = Convert.ToDecimal(NDT1);
            int _nAnio, _nMes, _nDia, _nHH, _nMM, _nSS;

            _nAnio = Convert.ToInt32(_decF / 10000);
            _nMes = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio * 10000)) / 100));
            _nDia = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            decimal _dHora = (_decF - Math.Truncate(_decF)) * 100;
            _nHH = Convert.ToInt32(Math.Truncate(_dHora));
            _nMM = Convert.ToInt32(Math.Truncate((_dHora - _nHH) * 100));
            _nSS = Convert.ToInt32(Math.Truncate((((_dHora - _nHH) * 100) - _nMM) * 100));

            DateTime _fCalcs1 = Convert.ToDateTime(_nAnio.ToString("0000") + "/" + _nMes.ToString("00") + "/" + _nDia.ToString("00") + "T" + _nHH.ToString("00") + ":" + _nMM.ToString("00") + ":" + _nSS.ToString("00"));


            _decF = Convert.ToDecimal(NDT2);
            int _nAnio2, _nMes2, _nDia2, _nHH2, _nMM2, _nSS2;

            _nAnio2 = Convert.ToInt32(_decF / 10000);
            _nMes2 = Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio2 * 10000)) / 100));
            _nDia2 = Convert.ToInt32(_decF - (Convert.ToInt32(_decF / 100) * 100));

            decimal _dHora2 = (_decF - Math.Truncate(_decF)) * 100;
            _nHH2 = Convert.ToInt32(Math.Truncate(_dHora2));
            _nMM2 = Convert.ToInt32(Math.Truncate((_dHora2 - _nHH2) * 100));
            _nSS2 = Convert.ToInt32(Math.Truncate((((_dHora2 - _nHH2) * 100) - _nMM2) * 100));

            DateTime _fCalcs2 = Convert.ToDateTime(_nAnio2.ToString("0000") + "/" + _nMes2.ToString("00") + "/" + _nDia2.ToString("00") + "T" + _nHH2.ToString("00") + ":" + _nMM2.ToString("00") + ":" + _nSS2.ToString("00"));


            // The difference is NDT1 minus NDT2.
            TimeSpan _Ts = _fCalcs1 - _fCalcs2;

            switch (tipo.ToString())
            {
                case "H":
                    // These return single TimeSpan components, not totals. A gap of 1 hour 30
                    // minutes gives 1 for H and 30 for m, and for a gap longer than a day the hour
                    // component leaves out the whole days.
                    return Convert.ToDecimal(_Ts.Hours);
                case "S":
                    return Convert.ToDecimal(_Ts.Seconds);
                case "m":
                    return Convert.ToDecimal(_Ts.Minutes);
                default:
                    throw new System.Exception("Tipo " + tipo.ToString() + " no reconocido para diferencia de horas");
            }

        }

        public static decimal TODAY()
        {
            // Reads the local clock and formats it in the yyyyMMdd.HHmmss layout that TIMEADD and
            // TIMEDIFF decompose.
            return Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd.HHmmss"));
        }


        public static decimal YEAR(object NDT)
        {
            decimal _decF = Convert.ToDecimal(NDT);
            // The fraction left after dividing by 10000 stays below .5, so rounding keeps the
            // year, with or without a time fraction.
            return Convert.ToInt32(_decF / 10000);
        }

        public static decimal MONTH(object NDT)
        {
            decimal _decF = Convert.ToDecimal(NDT);
            decimal _nAnio = YEAR(NDT);
            // Reuses YEAR, removes yyyy0000 and integer-divides by 100 to drop the day.
            return Convert.ToInt32((Convert.ToInt32(_decF - (_nAnio * 10000)) / 100));
        }

        public static decimal DAY(object NDT)
        {
            decimal _decF = Convert.ToDecimal(NDT);
            // With a time fraction, the remainder here is dd.HHmmss, which Convert.ToInt32 rounds
            // down to the day.
            return Convert.ToInt32((_decF - (Convert.ToInt32(_decF / 100) * 100)));
        }

    }
}
