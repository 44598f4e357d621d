namespace TowerLightSignal
{
    /// <summary>
    /// The tower light that Form_Matching holds; nothing is called on it yet.
    /// </summary>
    public class TowerlightSignal
    {
    }
}
