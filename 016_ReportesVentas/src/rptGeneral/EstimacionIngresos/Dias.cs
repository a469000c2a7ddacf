/*
 * Parses a pipe-separated list of day=count pairs into seven weekday properties, each zero when
 * its day is absent; for example "Lunes=5|Martes=2" gives Lunes 5, Martes 2 and the rest 0.
 */
using System;
using System.Linq;

namespace ReportesVentas.rptGeneral.EstimacionIngresos
{
    public class Dias
    {
        string[] DaysValues;

        public int Domingo { get; private set; }
        public int Lunes { get; private set; }
        public int Martes { get; private set; }
        public int Miercoles { get; private set; }
        public int Jueves { get; private set; }
        public int Viernes { get; private set; }
        public int Sabado { get; private set; }

        public Dias(string Dias)
        {
            // The segments are kept in a field so getValue can rescan them for each day.
            DaysValues = Dias.Split('|');
            Domingo = getValue("domingo");
            Lunes = getValue("lunes");
            Martes = getValue("martes");
            Miercoles = getValue("miercoles");
            Jueves = getValue("jueves");
            Viernes = getValue("viernes");
            Sabado = getValue("sabado");
        }

        private int getValue(string NombreDia)
        {
            foreach (string strDia in DaysValues)
            {
                // Case-insensitive substring match, so the first segment containing the day name
                // wins; that segment must then hold '=' followed by an integer.
                if (strDia.ToLower().Contains(NombreDia.ToLower()))
                {
                    string[] values;
                    values = strDia.Split('=');
                    return Convert.ToInt32(values[1]);
                }
            }
            return 0;
        }


    }
}
