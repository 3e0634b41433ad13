/*
 * Expands a schedule list to exactly seven entries, one per day, in DayOfWeek order starting with
 * Sunday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuadeMex.Models;

namespace QuadeMex.Extensions
{
	public static class WeekDaysExtensions
	{
        // Some sort of migration
		public static List<ScheduleItemVm> WrapWithAddMissedDays(this List<ScheduleItemVm> list)
		{
            var result = new List<ScheduleItemVm>();
            foreach (var day in (DayOfWeek[])Enum.GetValues(typeof(DayOfWeek)))
			{
                // Only the first item for each day is kept; a missing day gets an inactive
                // placeholder, and extra items for the same day are dropped.
                var item = list.FirstOrDefault(x => x.Day == day);
                if (item != null)
				{
                    result.Add(item);
                }
				else
				{
                    result.Add(new ScheduleItemVm { IsActive = false, Day = day });
                }
            }
            return result;
		}
	}
}
