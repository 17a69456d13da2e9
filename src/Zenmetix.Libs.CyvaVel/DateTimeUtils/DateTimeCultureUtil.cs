/*
 * Builds a DBDictionary of weekday names as the given culture formats them, keyed by the DayOfWeek
 * integer, so 0 is Sunday and 6 is Saturday.
 */
using System;
using System.Globalization;
using Zenmetix.Libs.CyvaVel.Dictionaries;

namespace Zenmetix.Libs.CyvaVel.DateTimeUtils
{
    public class DateTimeCultureUtil
    {
        public static DBDictionary GetWeekDaysDBDict(DateTimeFormatInfo formatCulture)
        {
            var dicResult = new DBDictionary();
            foreach (int day in Enum.GetValues(typeof(DayOfWeek)))
            {
                dicResult.Add(day, new DictItem(day, formatCulture.GetDayName((DayOfWeek)day)));
            }
            return dicResult;
        }
    }
}
