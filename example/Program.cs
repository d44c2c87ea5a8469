using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: makes the scene's UI parents, gives the player a balance and drives the
/// shop as the rest of the game would, printing the window after each UIShop call.
/// </summary>
class Program
{
    static void Main()
    {
        GameObject root = new GameObject("UI Root");
        GameObject camera = new GameObject("Camera");
        camera.transform.parent = root.transform;
        GameObject ui = new GameObject("UI");
        ui.transform.parent = camera.transform;

        UIShopData.Money = 5000;

        UIShop.Instance.Show();
        Print("Show");
        Console.WriteLine("PlaneItemLevelUp(1, 1): " + UIShopData.PlaneItemLevelUp(1, 1) + ", money " + UIShopData.Money);
        Console.WriteLine("BuyShip(2): " + UIShopData.BuyShip(2) + ", money " + UIShopData.Money);
        UIShop.Instance.ShowMyShip();
        Print("ShowMyShip");
        UIShop.Instance.Hide();
        Print("Hide");
    }

    static void Print(string call)
    {
        UIShopWindow window = UIShop.Instance.ui;
        Console.WriteLine("== " + call + ": window active " + window.gameObject.activeSelf);
        Console.WriteLine(window.GetComponent<Text>().text);
    }
}
