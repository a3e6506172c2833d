/// <summary>
/// State shared by the scripts: the chosen block type, the pending Add and Delete requests, the
/// counter that names new blocks, and the names of what the centre ray last hit.
/// </summary>
public class Globals
{
    public static int ChosenBlock;
    public static bool Add;
    public static bool Delete;
    public static int NumberAddOn;
    public static string ObjectHitByRay;
    public static string ActualHitName;
}
