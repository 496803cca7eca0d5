using System;

/// <summary>
/// Helper class for extension methods on types that inherit from IComparable
/// </summary>
public static class ComparableExtensions
{
	/// <summary>
	/// Returns true if the variable is between the lower and upper bounds (inclusive)
	/// <example>
	/// 2.IsBetweenInclusive(1,3) // returns true;
	/// 1.IsBetweenInclusive(1,3) // returns true;
	/// 3.IsBetweenInclusive(1,3) // returns true;
	/// 4.IsBetweenInclusive(1,3) // returns false;
	/// </example>
	/// </summary>
	/// <param name="actual">the variable</param>
	/// <param name="lower">the lower bounds</param>
	/// <param name="upper">the upper bounds</param>
	/// <returns></returns>
	public static bool IsBetweenInclusive<T>(this T actual, T lower, T upper) where T : IComparable<T>
	{
		// Both bounds count as inside. If lower is greater than upper, no value passes:
		// 2.IsBetweenInclusive(3,1) is false. A null actual of a reference type throws on
		// CompareTo.
		return actual.CompareTo(lower) >= 0 && actual.CompareTo(upper) <= 0;
	}
	/// <summary>
	/// Returns true if the variable is between the lower and upper bounds (exclusive)
	/// <example>
	/// 2.IsBetweenExclusive(1,3) // returns true;
	/// 1.IsBetweenExclusive(1,3) // returns false;
	/// 3.IsBetweenExclusive(1,3) // returns false;
	/// 4.IsBetweenExclusive(1,3) // returns false;
	/// </example>
	/// </summary>
	/// <param name="actual">the variable</param>
	/// <param name="lower">the lower bounds</param>
	/// <param name="upper">the upper bounds</param>
	/// <returns></returns>
	public static bool IsBetweenExclusive<T>(this T actual, T lower, T upper) where T : IComparable<T>
	{
		// Strict at both ends, so equal bounds never pass: 2.IsBetweenExclusive(2,2) is false.
		return actual.CompareTo(lower) > 0 && actual.CompareTo(upper) < 0;
	}
}
