/*
 * Caches ship and plane rows from DatabaseManager in static collections and keeps money, upgrade
 * levels and buy flags in PlayerPrefs. An item index from 1 to 4 selects armor, speed, damage or
 * reload in every price, value, level and level-up method. A purchase compares the price with
 * Money, subtracts it and then writes the new level or flag. Init must run before the plane
 * queries. Only GetPlaneById and the ship lookups load their data on demand when the list is
 * empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShopData
{
    static Dictionary<int, DB_Ship> m_ShipList = new Dictionary<int, DB_Ship>();
    static List<DB_ShipItemLevel> m_ShipItemLevelList = new List<DB_ShipItemLevel>();

    static Dictionary<int, DB_Plane> m_PlaneList = new Dictionary<int, DB_Plane>();
    static List<DB_PlaneItemLevel> m_PlaneItemLevelList = new List<DB_PlaneItemLevel>();
    /// <summary>
    /// InitPlaneList sets these to the fixed values 10 and 1; they are not taken from the loaded
    /// rows.
    /// </summary>
    public static int mPlaneMaxId;
    public static int mPlaneMinId;

    /// <summary>
    /// PlayerPrefs.GetInt gives 0 for a missing key, so Money starts at 0 until something sets it.
    /// </summary>
    public static int Money
    {
        get
        {
            return PlayerPrefs.GetInt("MyMoney");
        }
        set
        {
            PlayerPrefs.SetInt("MyMoney", value);
        }
    }

    /// <summary>
    /// Calling Init again reloads every cache. The dictionaries are cleared, and the level lists
    /// are replaced by new lists from the database.
    /// </summary>
    public static void Init()
    {
        InitShipList();
        InitShipItemLevelList();

        InitPlaneList();
        InitPlaneItemLevelList();
    }

    static void InitPlaneList()
    {
        m_PlaneList.Clear();
        mPlaneMaxId = 10;
        mPlaneMinId = 1;

        List<DB_Plane> list = DatabaseManager.Instance.GetAllPlane();
        foreach (DB_Plane _dbPlane in list)
        {
            // With duplicate ids the first row is kept and later ones are skipped, so
            // Dictionary.Add never throws.
            if (!m_PlaneList.ContainsKey(_dbPlane.PlaneId))
            {
                m_PlaneList.Add(_dbPlane.PlaneId, _dbPlane);
            }
        }
    }


    /// <summary>
    /// This is a linear scan that returns null when no name matches. Unlike GetShipByName, it does
    /// not load the list when empty.
    /// </summary>
    public static DB_Plane GetPlaneByName(string name)
    {
        foreach (DB_Plane db in m_PlaneList.Values)
        {
            if (db.PlaneName == name)
                return db;
        }
        return null;
    }

    /// <summary>
    /// Returns each distinct Level once, in dictionary order, without sorting.
    /// </summary>
    public static List<int> GetLevelUnLockPlane()
    {
        List<int> ret = new List<int>();
        foreach (DB_Plane db in m_PlaneList.Values)
        {
            if (!ret.Contains(db.Level))
            {
               ret.Add(db.Level);
            }
        }

        return ret;
    }

    /// <summary>
    /// Returns the distinct OpenLevel values in list order.
    /// </summary>
    public static List<int> GetLevelUpLevel()
    {
        List<int> ret = new List<int>();
        foreach (DB_PlaneItemLevel db in m_PlaneItemLevelList)
        {
            if (!ret.Contains(db.OpenLevel))
            {
                ret.Add(db.OpenLevel);
            }
        }
        return ret;
    }

    /// <summary>
    /// Only the plane list is loaded here. The indexer throws KeyNotFoundException for an unknown
    /// id.
    /// </summary>
    public static DB_Plane GetPlaneById(int id)
    {
        if (m_PlaneList.Count == 0)
            InitPlaneList();
        return m_PlaneList[id];
    }


    static void InitPlaneItemLevelList()
    {
        m_PlaneItemLevelList = DatabaseManager.Instance.GetPlaneItemLevel();
    }
    

    /// <summary>
    /// Prices the next level. For example, a stored ArmorLevel of 2 reads ArmorPrice from the row
    /// whose ItemLevel is 3. Returns 0 when no row has that level or the index is outside 1..4.
    /// </summary>
    public static int GetPlaneItemPrice(int index)
    {
        int  levelid = GetPlaneItemLevel(index)+1;

        
        foreach (DB_PlaneItemLevel db in m_PlaneItemLevelList)
        {
            if (db.ItemLevel == levelid)
            {
                switch (index)
                {
                    case 1:
                        return db.ArmorPrice;
                    case 2:
                        return db.SpeedPrice;
                    case 3:
                        return db.DamagePrice;
                    case 4:
                        return db.ReloadPrice;
                    default:
                        break;
                }
            }
            
        }
        return 0;
    }

    /// <summary>
    /// Reads the value for the current stored level. Returns 1.0f when no row matches or the index
    /// is outside 1..4.
    /// </summary>
    public static float GetPlaneItemValueF(int index)
    {

        int levelid =  GetPlaneItemLevel(index);
       
        foreach (DB_PlaneItemLevel db in m_PlaneItemLevelList)
        {
            if (db.ItemLevel == levelid)
            {
                switch (index)
                {
                    case 1:
                        return db.Armor;
                    case 2:
                        return db.Speed;
                    case 3:
                        return db.Damage;
                    case 4:
                        return db.Reload;
                    default:
                        break;
                }
            }
        }
        return 1.0f;
    }


    /// <summary>
    /// Returns the first row with this ItemLevel, or null if there is none.
    /// </summary>
    public static DB_PlaneItemLevel GetPlaneItemLevelDB(int level)
    {
        foreach (DB_PlaneItemLevel db in m_PlaneItemLevelList)
        {
            if (db.ItemLevel == level)
            {
                return db;
            }
        }

        return null;
    }
    /// <summary>
    /// The dictionary lookup throws for an unknown planeid before any money moves. The level keys
    /// hold no plane id, so the upgrade applies to every plane. A price equal to Money is allowed:
    /// with Money 100 and price 100, Money becomes 0 and the level rises by one.
    /// </summary>
    public static bool PlaneItemLevelUp(int planeid,int index)
    {
        DB_Plane plane = m_PlaneList[planeid];

       

        int price = GetPlaneItemPrice(index);
        if (price > Money)
            return false;
        Money -= price;

        PlaneItemLevelUp(index);
        return true;
    }

    /// <summary>
    /// A missing key or an index outside 1..4 gives level 0.
    /// </summary>
    public static int GetPlaneItemLevel(int index)
    {
        int ret = 0;
        switch (index)
        {
            case 1:
                ret = PlayerPrefs.GetInt("ArmorLevel");
                break;
            case 2:
                ret = PlayerPrefs.GetInt("SpeedLevel");
                break;
            case 3:
                ret = PlayerPrefs.GetInt("DamageLevel");
                break;
            case 4:
                ret = PlayerPrefs.GetInt("ReloadLevel");
                break;
            default:
                break;
        }
        return ret;
    }

    /// <summary>
    /// Needs a table row for the next level; GetPlaneItemLevelDB returns null when there is none.
    /// </summary>
    public static int GetPlaneItemLevelOpen(int index)
    {
        int curLevel = 0;
        switch (index)
        {
            case 1:
                curLevel = PlayerPrefs.GetInt("ArmorLevel");
                break;
            case 2:
                curLevel = PlayerPrefs.GetInt("SpeedLevel");
                break;
            case 3:
                curLevel = PlayerPrefs.GetInt("DamageLevel");
                break;
            case 4:
                curLevel = PlayerPrefs.GetInt("ReloadLevel");
                break;
            default:
                break;
        }

        return GetPlaneItemLevelDB(curLevel+1).OpenLevel;
    }

    /// <summary>
    /// Adds one to the stored level with no upper bound. Any other index writes nothing.
    /// </summary>
    public static void PlaneItemLevelUp(int index)
    {
        int curLevel = GetPlaneItemLevel(index);
        switch (index)
        {
            case 1:
                PlayerPrefs.SetInt("ArmorLevel", curLevel + 1);
                break;
            case 2:
                PlayerPrefs.SetInt("SpeedLevel", curLevel + 1);
                break;
            case 3:
                PlayerPrefs.SetInt("DamageLevel", curLevel + 1);
                break;
            case 4:
                PlayerPrefs.SetInt("ReloadLevel", curLevel + 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns the live cache, so changes made by a caller alter the shared state.
    /// </summary>
    public static Dictionary<int, DB_Plane> GetAllPlane()
    {
        return m_PlaneList;
    }
    public static List<DB_PlaneItemLevel> GetPlaneItemLevel()
    {
        return m_PlaneItemLevelList;
    }


    static void InitShipList()
    {
        m_ShipList.Clear();

        List<DB_Ship> list = DatabaseManager.Instance.GetAllShip();
        foreach (DB_Ship _dbShip in list)
        {
            if (!m_ShipList.ContainsKey(_dbShip.ShipId))
            {
                m_ShipList.Add(_dbShip.ShipId,_dbShip);
            }
        }
    }
    /// <summary>
    /// An empty ship list triggers the full Init, which reloads the plane data as well.
    /// </summary>
    public static DB_Ship GetShipByName(string name)
    {
        if (m_ShipList.Count == 0)
            Init();
        foreach (DB_Ship db in m_ShipList.Values)
        {
            if (db.ShipName == name)
                return db;
        }
        return null;
    }

    public static DB_Ship GetShipById(int id)
    {
        if (m_ShipList.Count == 0)
            Init();
        return m_ShipList[id];
    }


    static void InitShipItemLevelList()
    {
        m_ShipItemLevelList = DatabaseManager.Instance.GetShipItemLevel();
    }

    /// <summary>
    /// Reads the row for the current stored level, not the next one as GetPlaneItemPrice does. For
    /// example, ship speed level 2 is priced from the SpeedPrice of the ItemLevel 2 row.
    /// </summary>
    public static int GetShipItemPrice(int index)
    {
        int levelid = GetShipItemLevel(index);
        
        foreach (DB_ShipItemLevel db in m_ShipItemLevelList)
        {
            if (db.ItemLevel == levelid)
            {
                switch (index)
                {
                    case 1:
                        return db.ArmorPrice;
                    case 2:
                        return db.SpeedPrice;
                    case 3:
                        return db.DamagePrice;
                    case 4:
                        return db.ReloadPrice;
                    default:
                        break;
                }
            }
        }
        return 0;
    }

    public static float GetShipItemValueF(int index)
    {
        int levelid = GetShipItemLevel(index);
        
        foreach (DB_ShipItemLevel db in m_ShipItemLevelList)
        {
            if (db.ItemLevel == levelid)
            {
                switch (index)
                {
                    case 1:
                        return db.Armor;
                    case 2:
                        return db.Speed;
                    case 3:
                        return db.Damage;
                    case 4:
                        return db.Reload;
                    default:
                        break;
                }
            }
        }
        return 1.0f;
    }

    /// <summary>
    /// The same flow as PlaneItemLevelUp: an unknown shipid throws first, and the level is shared
    /// by all ships.
    /// </summary>
    public static bool ShipItemLevelUp(int shipid,int index)
    {
        DB_Ship ship = m_ShipList[shipid];
      
      

        int price = GetShipItemPrice(index);
        if (price > Money)
            return false;
        Money -= price;

        ShipItemLevelUp(index);
        return true;
    }

    /// <summary>
    /// The "Ship" key prefix keeps ship levels separate from plane levels.
    /// </summary>
    public static int GetShipItemLevel(int index)
    {
        int ret = 0;
        switch (index)
        {
            case 1:
                ret = PlayerPrefs.GetInt("ShipArmorLevel");
                break;
            case 2:
                ret = PlayerPrefs.GetInt("ShipSpeedLevel");
                break;
            case 3:
                ret = PlayerPrefs.GetInt("ShipDamageLevel");
                break;
            case 4:
                ret = PlayerPrefs.GetInt("ShipReloadLevel");
                break;
            default:
                break;
        }
        return ret;
    }
    public static void ShipItemLevelUp(int index)
    {
        int curLevel = GetShipItemLevel(index);
        switch (index)
        {
            case 1:
                PlayerPrefs.SetInt("ShipArmorLevel", curLevel+1);
                break;
            case 2:
                PlayerPrefs.SetInt("ShipSpeedLevel", curLevel+1);
                break;
            case 3:
                PlayerPrefs.SetInt("ShipDamageLevel", curLevel+1);
                break;
            case 4:
                PlayerPrefs.SetInt("ShipReloadLevel", curLevel+1);
                break;
            default:
                break;
        }
    }
    


    public static Dictionary<int, DB_Ship> GetAllShip()
    {
        return m_ShipList;
    }
    public static List<DB_ShipItemLevel> GetShipItemLevel()
    {
        return m_ShipItemLevelList;
    }

    public static int GetMaxLevelFinish()
    {
        return DatabaseManager.Instance.GetMaxFinishLevel();
    }

    /// <summary>
    /// Reads the price from the plane table under this id and marks ownership by setting the key
    /// equal to the id's decimal text to 1. An unknown id throws before Money changes.
    /// </summary>
    public static bool BuyShip(int id)
    {
        int price = m_PlaneList[id].Price;
        if (price > Money)
            return false;
        Money -= price;
        PlayerPrefs.SetInt(id.ToString(), 1);
        return true;
    }

    /// <summary>
    /// Writes 0 to the key for every cached ship id, the same key format BuyShip sets to 1.
    /// </summary>
    public static void InitAllShipBuyFlag()
    {
        foreach(int i in m_ShipList.Keys)
        {
            PlayerPrefs.SetInt(i.ToString(), 0);
        }
    }

}
