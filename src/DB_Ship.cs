/// <summary>
/// A row of the table DB_Ship.
/// </summary>
public class DB_Ship
{
    public int ShipId { get; set; }
    public string ShipName { get; set; }
}
