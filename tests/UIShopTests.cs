/*
 * Checks the window that UIShop makes under "UI Root/Camera/UI". The parents are made only once,
 * because Find searches every object ever made and the UIShop instance and its window persist
 * across tests. The bought flags 1 to 3 are reset before each test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The shop window jobs, in a scene with the "UI Root/Camera/UI" parents that the game has.
/// </summary>
[Collection("Shop")]
public class UIShopTests
{
    public UIShopTests()
    {
        if (GameObject.Find("UI Root/Camera/UI") == null)
        {
            GameObject camera = new GameObject("Camera");
            camera.transform.parent = new GameObject("UI Root").transform;
            new GameObject("UI").transform.parent = camera.transform;
        }
        PlayerPrefs.SetInt("1", 0);
        PlayerPrefs.SetInt("2", 0);
        PlayerPrefs.SetInt("3", 0);
    }

    string Label
    {
        get { return UIShop.Instance.ui.GetComponent<Text>().text; }
    }

    [Fact]
    public void ShowMakesOneActiveWindowUnderTheUIAndReusesIt()
    {
        PlayerPrefs.SetInt("2", 1);
        UIShop.Instance.Show();
        UIShopWindow window = UIShop.Instance.ui;
        Assert.Same(GameObject.Find("UI Root/Camera/UI").transform, window.transform.parent);
        Assert.True(window.gameObject.activeSelf);
        // The newline right after the level shows that no bought or locked suffix follows.
        Assert.Contains("1 Fighter price 500 level 1\n", Label);
        Assert.Contains("2 Bomber price 1500 level 2 bought", Label);
        Assert.Contains("3 Interceptor price 3000 level 4 locked", Label);

        UIShop.Instance.Show();
        Assert.Same(window, UIShop.Instance.ui);
    }

    [Fact]
    public void ShowMyShipNamesTheBoughtShip()
    {
        UIShop.Instance.ShowMyShip();
        Assert.Contains("No ship bought", Label);

        PlayerPrefs.SetInt("3", 1);
        UIShop.Instance.ShowMyShip();
        // Bought ship names come before the slot lines, so the bought name starts the page.
        Assert.StartsWith("Battleship\n", Label);
    }

    [Fact]
    public void HideClosesTheWindowAndShowBringsBackTheShopPage()
    {
        UIShop.Instance.ShowMyShip();
        UIShop.Instance.Hide();
        Assert.False(UIShop.Instance.ui.gameObject.activeSelf);

        // Show brings back the shop page after ShowMyShip replaced the label text.
        UIShop.Instance.Show();
        Assert.True(UIShop.Instance.ui.gameObject.activeSelf);
        Assert.Contains("Fighter", Label);
    }
}
