/// <summary>
/// The program's own display functions of the CM view.
/// </summary>
internal static unsafe partial class Module4
{
    internal static void HandleEnharmonicChange(int direction)
    {
        throw new System.NotImplementedException();
    }
}
