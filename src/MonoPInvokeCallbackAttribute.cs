using System;

/// <summary>
/// Marks a static method as a callback from native code.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	/// <summary>
	/// The type argument is accepted but not stored. Only the attribute's presence matters.
	/// </summary>
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
