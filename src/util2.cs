using System;

namespace DORDENOR
{
    public static class util2
    {
        /// <summary>
        /// The first day of the month of dt, at midnight. For example 2025-03-17 14:05 gives
        /// 2025-03-01 00:00.
        /// </summary>
        public static DateTime MonthFirstDay(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }
    }
}
