/*
 * Serializable set of SQL function names; members from AddDay on take implicit values counting up
 * from 11.
 */
using System;

namespace Landevo.Database
{
	[Serializable]
	public enum EnumSqlFunc
	{
		Cast = 0,
		Count = 1,
		Sum = 2,
		Concat = 3,
		Substring = 4,
		Locate = 5,

		DayName = 6,
		MonthName = 7,
		DayOfWeek = 8,
		DayOfMonth = 9,
		DayOfYear = 10,

		AddDay,
		AddMonth,
		AddYear,
		Left,
		CurrentDate,
		DayPart,
		MonthPart,
		YearPart,
		YearName,
		Max,
		CharIndex,
		Str,
		LTrim
	}
}
