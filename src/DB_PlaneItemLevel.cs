/// <summary>
/// A row of the table DB_PlaneItemLevel: the stats and prices of one plane upgrade tier, and the
/// level that opens it.
/// </summary>
public class DB_PlaneItemLevel
{
    public int ItemLevel { get; set; }
    public float Armor { get; set; }
    public float Speed { get; set; }
    public float Damage { get; set; }
    public float Reload { get; set; }
    public int ArmorPrice { get; set; }
    public int SpeedPrice { get; set; }
    public int DamagePrice { get; set; }
    public int ReloadPrice { get; set; }
    public int OpenLevel { get; set; }
}
