using UnityEngine;
using System.Collections.Generic;
using System.IO;
using SQLite;

/// <summary>
/// Lazily created singleton that reads the shop tables from Shop.db in the StreamingAssets folder.
/// </summary>
public class DatabaseManager
{
    private static DatabaseManager m_DatabaseManager = null;
    public static DatabaseManager Instance
    {
        get
        {
            if (m_DatabaseManager == null)
            {
                m_DatabaseManager = new DatabaseManager();
            }
            return m_DatabaseManager;
        }
    }

    private SQLiteConnection m_Connection;

    public DatabaseManager()
    {
        m_Connection = new SQLiteConnection(Path.Combine(Application.streamingAssetsPath, "Shop.db"));
    }

    public List<DB_Ship> GetAllShip()
    {
        return m_Connection.Table<DB_Ship>().ToList();
    }

    public List<DB_ShipItemLevel> GetShipItemLevel()
    {
        return m_Connection.Table<DB_ShipItemLevel>().ToList();
    }

    public List<DB_Plane> GetAllPlane()
    {
        return m_Connection.Table<DB_Plane>().ToList();
    }

    public List<DB_PlaneItemLevel> GetPlaneItemLevel()
    {
        return m_Connection.Table<DB_PlaneItemLevel>().ToList();
    }

    /// <summary>
    /// The highest finished LevelId of the table DB_Level, or 0 when none is finished.
    /// </summary>
    public int GetMaxFinishLevel()
    {
        return m_Connection.ExecuteScalar<int>("SELECT IFNULL(MAX(LevelId), 0) FROM DB_Level WHERE Finish = ?", 1);
    }
}
