/*
 * Enumerations for driver kind, SQL dialect, connection location, errors, query operators and SQL
 * functions.
 */
using System;

namespace landevo.db
{
	public enum DBError
	{
		DatabaseNotSupported
	};
	public enum DBConType
	{
		OleDB,
		Odbc,
		Sql
	};

	public enum DBQueryType
	{
		SQLServer,
		MySQL
	};
	[Serializable]
	public enum Operator:int
	{
		Empty=0,
		Equals=1,
		GreaterThan=2,
		LessThan=3,
		GreaterEqual=4,
		LessEqual=5,
		NotEqual=6,
		NotLike=7,
		Like=8,
		In=9,
		And=10,
		Or=11,
		Is=12,
		IsNot=13,
		AndNot=14,
		OrNot=15,
		NotIn=16,		
		Count=17
	};
	
	[Serializable]
	public enum EnumSqlFunc:int
	{
		Cast,
		Count,
		Sum,Concat,Substring,
		Locate,
		DayName,
		MonthName,
		DayOfWeek,
		DayOfMonth,
		DayOfYear,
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
	};

	public enum LocatedAt
	{
		Client,Server
	}
}
