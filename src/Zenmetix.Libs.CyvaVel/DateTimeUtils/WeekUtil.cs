/*
 * Finds the week that contains a date, given which weekday starts the week, as its first midnight
 * and the last millisecond before the next week begins.
 */
using System;

namespace Zenmetix.Libs.CyvaVel.DateTimeUtils {

    public static class WeekUtil
    {

        public static void GetWeek(DateTime date, DayOfWeek firstDayOfWeek, out DateTime weekFirstDay, out DateTime weekLastDay)
        {
            weekFirstDay = GetStartDate(firstDayOfWeek, date);
            weekLastDay = weekFirstDay.AddDays(7).AddMilliseconds(-1);
        }

        private static DateTime GetStartDate(DayOfWeek firstDayOfWeek, DateTime date)
        {
            var difference = firstDayOfWeek - date.DayOfWeek;
            // A positive gap would land after the date, so a week is taken off; e.g. Monday (1)
            // minus Sunday (0) is 1, which becomes -6.
            if (difference > 0)
            {
                difference -= 7;
            }
            var startDate = date.AddDays(difference).Date;
            return startDate;
        }
    }
}
