using UnityEngine;

/// <summary>
/// General sharing iOS bridge.
/// </summary>
public class GeneralSharingiOSBridge
{
}
