/*
 * Checks UIShopData against the values in Shop.db. UIShopData and PlayerPrefs are static, so the
 * shared "Shop" collection keeps these tests from running alongside UIShopTests, and the
 * constructor resets the state each test changes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The shop data jobs, through the real DatabaseManager and the shipped Shop.db.
/// </summary>
[Collection("Shop")]
public class UIShopDataTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test. Money is not reset
    /// here, so each test that spends money sets it first.
    /// </summary>
    public UIShopDataTests()
    {
        UIShopData.Init();
        PlayerPrefs.SetInt("ArmorLevel", 0);
        PlayerPrefs.SetInt("SpeedLevel", 0);
        PlayerPrefs.SetInt("ShipSpeedLevel", 0);
        PlayerPrefs.SetInt("2", 0);
    }

    [Fact]
    public void CatalogueIsLookedUpByIdAndName()
    {
        Assert.Equal("Cruiser", UIShopData.GetShipById(2).ShipName);
        Assert.Equal(3, UIShopData.GetShipByName("Battleship").ShipId);
        Assert.Equal("Bomber", UIShopData.GetPlaneById(2).PlaneName);
        Assert.Equal(1, UIShopData.GetPlaneByName("Fighter").PlaneId);
        Assert.Null(UIShopData.GetShipByName("Unknown"));
        Assert.Null(UIShopData.GetPlaneByName("Unknown"));
        // An unknown id throws, while an unknown name gives null, so callers that look up by id
        // must pass an id that exists.
        Assert.Throws<KeyNotFoundException>(() => UIShopData.GetShipById(99));
        Assert.Throws<KeyNotFoundException>(() => UIShopData.GetPlaneById(99));
    }

    [Fact]
    public void PlaneUpgradeChargesTheNextTierAndIsRefusedAboveTheBalance()
    {
        // 99 is below the first tier price of 100, so the upgrade is refused and neither the
        // balance nor the level changes.
        UIShopData.Money = 99;
        Assert.False(UIShopData.PlaneItemLevelUp(1, 1));
        Assert.Equal(99, UIShopData.Money);
        Assert.Equal(0, UIShopData.GetPlaneItemLevel(1));

        UIShopData.Money = 1000;
        Assert.Equal(100, UIShopData.GetPlaneItemPrice(1));
        Assert.Equal(1.0f, UIShopData.GetPlaneItemValueF(1));
        Assert.True(UIShopData.PlaneItemLevelUp(1, 1));
        // 1000 - 100 = 900. After the upgrade the value reads 1.1 and the price reads 250, which
        // is the following tier.
        Assert.Equal(900, UIShopData.Money);
        Assert.Equal(1, UIShopData.GetPlaneItemLevel(1));
        Assert.Equal(1.1f, UIShopData.GetPlaneItemValueF(1));
        Assert.Equal(250, UIShopData.GetPlaneItemPrice(1));
    }

    [Fact]
    public void ShipUpgradeChargesTheCurrentTier()
    {
        UIShopData.Money = 1000;
        Assert.Equal(120, UIShopData.GetShipItemPrice(2));
        Assert.Equal(1.0f, UIShopData.GetShipItemValueF(2));
        // The price of ship slot 2 read before the call is 120, and the balance drops by exactly
        // that: 1000 - 120 = 880.
        Assert.True(UIShopData.ShipItemLevelUp(1, 2));
        Assert.Equal(880, UIShopData.Money);
        Assert.Equal(1, UIShopData.GetShipItemLevel(2));
        Assert.Equal(1.1f, UIShopData.GetShipItemValueF(2));
        // Ship and plane levels are kept apart, so upgrading ship slot 2 leaves plane slot 2 at 0.
        Assert.Equal(0, UIShopData.GetPlaneItemLevel(2));
    }

    [Fact]
    public void BuyingSetsTheFlagUntilInitAllShipBuyFlagClearsIt()
    {
        UIShopData.Money = 2000;
        Assert.True(UIShopData.BuyShip(2));
        Assert.Equal(500, UIShopData.Money);
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        // The second purchase is refused after the flag is set, with 500 left.
        Assert.False(UIShopData.BuyShip(2));
        UIShopData.InitAllShipBuyFlag();
        Assert.Equal(0, PlayerPrefs.GetInt("2"));
    }

    [Fact]
    public void UnlockLevelsComeFromTheTables()
    {
        Assert.Equal(new List<int> { 1, 2, 4 }, UIShopData.GetLevelUnLockPlane());
        Assert.Equal(new List<int> { 1, 2, 3 }, UIShopData.GetLevelUpLevel());
        Assert.Equal(1, UIShopData.GetPlaneItemLevelOpen(1));
    }

    [Fact]
    public void MaxLevelFinishIsTheHighestFinishedLevel()
    {
        // This matches the rows of DB_Level in the shipped Shop.db, where level 2 is the highest
        // with Finish = 1.
        Assert.Equal(2, UIShopData.GetMaxLevelFinish());
    }
}
