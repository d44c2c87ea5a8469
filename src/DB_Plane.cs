/// <summary>
/// A row of the table DB_Plane. Level is the level that unlocks the plane.
/// </summary>
public class DB_Plane
{
    public int PlaneId { get; set; }
    public string PlaneName { get; set; }
    public int Level { get; set; }
    public int Price { get; set; }
}
