/*
 * Converts date ranges between the machine's local zone and a target zone and cuts them into
 * day-length or fixed-length pieces. The splitters shift both ends into target wall-clock time by
 * the target UTC offset minus the local one, then walk the shifted range. Depending on the method,
 * each boundary is either converted back to local time or returned as target time. GetUtcOffset
 * supplies every offset, using the zone's daylight period for the year to decide whether the delta
 * applies.
 */
using System;
using System.Collections.Generic;
using Jalterex.Logging;
using Jalterex.Reports;

namespace Jalterex.Globalization
{
    public static class TimeZoneUtils
    {
        /// <summary>
        /// Returns local-time pieces that each cover one target calendar day. With local UTC+0 and
        /// target UTC+3, 02:00 day 1 to 12:00 day 2 shifts to 05:00 day 1 to 15:00 day 2. That
        /// gives target pieces 05:00–00:00 and 00:00–15:00, which map back to 02:00–21:00 and
        /// 21:00–12:00. An empty or reversed range yields no pieces.
        /// </summary>
        public static List<KeyValuePair<DateTime, DateTime>> SplitToDays(DateTime currentDateFrom, DateTime currentDateTo, TimeZoneInfo targetTimeZone)
        {
            var localTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);
            var ret = new List<KeyValuePair<DateTime, DateTime>>();

            var offset = GetUtcOffsetFromUtcTime(targetTimeZone, currentDateFrom.ToUniversalTime()) - GetUtcOffset(localTimeZone, currentDateFrom);
            var startDay = currentDateFrom + offset;
            var endDate = currentDateTo + GetUtcOffsetFromUtcTime(targetTimeZone, currentDateTo.ToUniversalTime()) - GetUtcOffset(localTimeZone, currentDateTo);

            var interval_start = startDay;
            var interval_end = endDate.Date > startDay.Date ? startDay.Date.AddDays(1) : endDate;
            while (interval_start < interval_end && interval_end <= endDate)
            {                
                 ret.Add(new KeyValuePair<DateTime, DateTime>(
                     interval_start - GetUtcOffset(targetTimeZone, interval_start) + GetUtcOffset(localTimeZone, interval_start-offset), 
                     interval_end   - GetUtcOffset(targetTimeZone, interval_end) + GetUtcOffset(localTimeZone, interval_end-offset)
                     ));
                 interval_start = interval_end;
                // Each later piece ends at the next target midnight or, for the last one, at
                // endDate; the next pass then sees start equal to end and stops.
                interval_end = interval_end.AddDays(1) <= endDate ? interval_end.AddDays(1) : endDate;

            }

            return ret;

        }

        /// <summary>
        /// Same as SplitToDays, but the pieces are timeSpan long; the first ends at the first
        /// multiple of timeSpan after target midnight that lies after the start.
        /// </summary>
        public static List<KeyValuePair<DateTime, DateTime>> SplitToIntervalsFromTimeSpan(DateTime currentDateFrom, DateTime currentDateTo, TimeZoneInfo targetTimeZone, TimeSpan timeSpan)
        {
            var localTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);
            var ret = new List<KeyValuePair<DateTime, DateTime>>();

            var offset = GetUtcOffsetFromUtcTime(targetTimeZone, currentDateFrom.ToUniversalTime()) - GetUtcOffset(localTimeZone, currentDateFrom);
            var startDay = currentDateFrom + offset;
            var endDate = currentDateTo + GetUtcOffsetFromUtcTime(targetTimeZone, currentDateTo.ToUniversalTime()) - GetUtcOffset(localTimeZone, currentDateTo);

            var interval_start = startDay;
            var interval_end = endDate.Date > startDay.Date ? startDay.Date.Add(timeSpan) : endDate;
            // Moves the first boundary past the start. With a 6-hour timeSpan and a 07:30 start,
            // 06:00 is skipped and the first piece ends at 12:00. If start and end share a target
            // day, interval_end is already endDate and one piece results. timeSpan must be
            // positive for either loop to advance.
            while (interval_end <= interval_start && interval_end < endDate)
                interval_end = interval_end.Add(timeSpan) <= endDate ? interval_end.Add(timeSpan) : endDate;
            while (interval_start < interval_end && interval_end <= endDate)
            {                
                 ret.Add(new KeyValuePair<DateTime, DateTime>(
                     interval_start - GetUtcOffset(targetTimeZone, interval_start) + GetUtcOffset(localTimeZone, interval_start-offset), 
                     interval_end   - GetUtcOffset(targetTimeZone, interval_end) + GetUtcOffset(localTimeZone, interval_end-offset)
                     ));
                 interval_start = interval_end;
                 interval_end = interval_end.Add(timeSpan) <= endDate ? interval_end.Add(timeSpan) : endDate;

            }

            return ret;

        }

        /// <summary>
        /// Adds only the standard offset to the UTC instant, so the daylight check in GetUtcOffset
        /// runs against the zone's standard-time clock.
        /// </summary>
        public static TimeSpan GetUtcOffsetFromUtcTime(TimeZoneInfo timeZone, DateTime utcDateTime)
        {
            return GetUtcOffset(timeZone, utcDateTime + timeZone.StandardUtcOffset);
        }

        /// <summary>
        /// Uses the daylight period of the value's year. When Start precedes End, the delta applies
        /// from Start through End inclusive. Otherwise the period wraps the year end, and standard
        /// time applies only strictly between End and Start. A zero delta always gives the standard
        /// offset.
        /// </summary>
        public static TimeSpan GetUtcOffset(TimeZoneInfo timeZone, DateTime targetDateTime)
        {
            var dls = timeZone.GetDaylightChanges(targetDateTime.Year);
            if (dls.Delta != TimeSpan.Zero)
            {
                if (dls.Start < dls.End)
                {
                    if (targetDateTime < dls.Start || targetDateTime > dls.End)
                        return timeZone.StandardUtcOffset;
                    return timeZone.StandardUtcOffset + dls.Delta;
                }
                else
                {
                    if (targetDateTime < dls.Start && targetDateTime > dls.End)
                        return timeZone.StandardUtcOffset;
                    return timeZone.StandardUtcOffset + dls.Delta;
                }
            }
            return timeZone.StandardUtcOffset;
        }

        /// <summary>
        /// Performs the same shift as the splitters' first step; any exception returns currentDate
        /// unshifted.
        /// </summary>
        public static DateTime ShiftDateTimeToTargetZone(DateTime currentDate, TimeZoneInfo targetTimeZone)
        {
            try
            {
                var localTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);
                var offset = GetUtcOffsetFromUtcTime(targetTimeZone, currentDate.ToUniversalTime()) - GetUtcOffset(localTimeZone, currentDate);
                var beginDate = currentDate + offset;
                return beginDate;
            }
            catch (Exception)
            {
                return currentDate;
            }
        }

        /// <summary>
        /// Unlike SplitToDays, the offset here is local minus target, pieces run 24 hours from the
        /// shifted start instead of to midnight, and boundaries are returned unconverted. A shifted
        /// start of 22:00 day 1 and end of 20:00 day 2 are less than a day apart, giving one piece
        /// 22:00–20:00. If nothing fits, one zero-length piece at the start is returned.
        /// </summary>
        public static List<KeyValuePair<DateTime, DateTime>> SplitToDays2(DateTime currentDateFrom, DateTime currentDateTo, TimeZoneInfo targetTimeZone)
        {
            TimeZoneInfo localTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);
            List<KeyValuePair<DateTime, DateTime>> intervals = new List<KeyValuePair<DateTime, DateTime>>();
            TimeSpan startOffset = GetUtcOffset(localTimeZone, currentDateFrom) - GetUtcOffsetFromUtcTime(targetTimeZone, currentDateFrom.ToUniversalTime());
            TimeSpan endOffset = GetUtcOffset(localTimeZone, currentDateTo) - GetUtcOffsetFromUtcTime(targetTimeZone, currentDateTo.ToUniversalTime());
            DateTime startDay = currentDateFrom + startOffset;
            DateTime endDate = currentDateTo + endOffset;

            DateTime interval_start = startDay;
            DateTime interval_end = endDate.Date > startDay.Date ?
                (endDate - startDay < TimeSpan.FromDays(1) ? startDay.Add(endDate - startDay) : startDay.AddDays(1))
                : endDate;
            while (interval_start < interval_end && interval_end <= endDate)
            {
                intervals.Add(new KeyValuePair<DateTime, DateTime>(interval_start, interval_end));
                interval_start = interval_end;
                interval_end = interval_end.AddHours(24) <= endDate ?
                        interval_end.AddHours(24) : endDate;
            }
            if (intervals.Count == 0)
            {
                intervals.Add(new KeyValuePair<DateTime, DateTime>(interval_start, interval_start));
            }

            return intervals;
        }

        /// <summary>
        /// Pairs a day counted from the requested start date with its piece's boundaries;
        /// ConvertToKeyValuePair drops ClientDay.
        /// </summary>
        public class DayInterval
        {
             public DateTime ClientDay { get; set; }
            public DateTime ServerDayStart { get; set; }
             public DateTime ServerDayEnd { get; set; }

            public KeyValuePair<DateTime, DateTime> ConvertToKeyValuePair()
            {
                return new KeyValuePair<DateTime, DateTime>(ServerDayStart, ServerDayEnd);   
            }
        }

        /// <summary>
        /// Steps like SplitToDays2, but the offset is the target minus the local zone's current UTC
        /// offset, taken once for the whole range. Each piece is tagged with a ClientDay that
        /// starts at currentDateFrom's date and advances 24 hours per piece. Inputs, offsets and
        /// pieces go to the debug log.
        /// </summary>
        public static List<DayInterval> SplitToDays(DateTime currentDateFrom, DateTime currentDateTo, TimeSpan targetUtcOffset)
        {
            var log = LogManager.GetLogger(typeof(TimeZoneUtils));
            log.DebugFormat("Current Date From: {0}",currentDateFrom);
            log.DebugFormat("Current Date To: {0}" ,currentDateTo);

            var localTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);

            var ret = new List<DayInterval>();
            TimeSpan offset = targetUtcOffset - localTimeZone.CurrentUtcOffset ;
            log.DebugFormat("Target Time Zone: {0}",targetUtcOffset);
            log.DebugFormat("Current Time Zone: {0}", localTimeZone);
            log.DebugFormat("Offset: {0}", offset);
            var startDay = currentDateFrom + offset;
            var endDate = currentDateTo + offset;
            var interval_start = startDay;
            log.DebugFormat("Target Date From: {0}", startDay);
            log.DebugFormat("Target Date To: {0}", endDate);
            var interval_end = endDate.Date > startDay.Date ?
                (endDate - startDay < TimeSpan.FromDays(1) ? interval_start.Add(endDate - startDay) : startDay.AddDays(1))
                : endDate;
            log.DebugFormat("Interval start: {0}", interval_start);
            log.DebugFormat("Interval end: {0}", interval_end);
            var day = currentDateFrom.Date;
            while (interval_start < interval_end && interval_end <= endDate)
            {
                ret.Add(new DayInterval
                {
                    ClientDay = day,
                    ServerDayStart = interval_start,
                    ServerDayEnd = interval_end
                });
                day = day.AddHours(24);
                interval_start = interval_end;
                interval_end = interval_end.AddHours(24) <= endDate ? interval_end.AddHours(24) : endDate;
            }

            // An empty result still receives one entry holding the last start and end, so at least
            // one DayInterval is returned.
            if(ret.Count==0)
            {
                ret.Add(new DayInterval
                {
                    ClientDay = day,
                    ServerDayStart = interval_start,
                    ServerDayEnd = interval_end
                });
            }
            foreach (DayInterval dayInterval in ret)
            {
                log.DebugFormat("DayInterval: Day:{0}  Interval:{1} - {2}", dayInterval.ClientDay , dayInterval.ServerDayStart, dayInterval.ServerDayEnd);
            }
            return ret;
        }
    }
}
