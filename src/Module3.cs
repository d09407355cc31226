/// <summary>
/// The program's own staff functions of the CM view.
/// </summary>
internal static unsafe partial class Module3
{
    internal static void deleteLastNote()
    {
        throw new System.NotImplementedException();
    }
}
