/*
 * Serializable set of comparison, logical, arithmetic, bitwise and join operators with explicit
 * values from 0 to 33.
 */
using System;

namespace Landevo.Database
{
	[Serializable]
	public enum Operator
	{
		/// <summary>
		/// Value 0, so an unset Operator field reads as Empty.
		/// </summary>
		Empty = 0,
		Equals = 1,
		GreaterThan = 2,
		LessThan = 3,
		GreaterEqual = 4,
		LessEqual = 5,
		NotEqual = 6,
		NotLike = 7,
		Like = 8,
		In = 9,
		And = 10,
		Or = 11,
		Is = 12,
		IsNot = 13,
		AndNot = 14,
		OrNot=15,
		NotIn=16,
		Add=17,
		Subtract=18,
		Multiply=19,
		Divide=20,
		Modulo=21,
		BitwiseAnd=22,
		BitwiseOr=23,
		BitwiseXor=24,
		GreaterThanOrEqualTo=25,
		LeftOuterJoin=26,
		LessThanOrEqualTo=27,
		NotEqualToBrackets=28,
		NotEqualToExclamation=29,
		NotGreaterThan=30,
		NotLessThan=31,
		RightOuterJoin=32,
		Count = 33
	}
}
