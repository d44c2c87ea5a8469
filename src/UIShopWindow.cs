/*
 * Builds two text pages for the shop window and writes them to the Text on its own GameObject.
 * Init loads the data through UIShopData and keeps the shop page in m_ShopPage without showing it;
 * PtGo then copies that page to the label. ShowMyShip builds the ship page and shows it at once.
 * StopHide and Closed only switch the GameObject on or off, so both pages keep their content.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;

/// <summary>
/// The shop window. It writes its pages to the Text on its own GameObject.
/// </summary>
public class UIShopWindow : MonoBehaviour
{
    /// <summary>
    /// The UIShopData getters take slots numbered from 1, so slot i is labelled m_SlotNames[i - 1]:
    /// slot 1 is Armor and slot 4 is Reload.
    /// </summary>
    static string[] m_SlotNames = { "Armor", "Speed", "Damage", "Reload" };

    /// <summary>
    /// Stays empty until Init runs, so PtGo called before Init blanks the label.
    /// </summary>
    private string m_ShopPage = "";

    /// <summary>
    /// Adds a Text on first use, so the window also works on a GameObject that has none.
    /// </summary>
    Text Label
    {
        get
        {
            Text label = GetComponent<Text>();
            if (label == null)
            {
                label = gameObject.AddComponent<Text>();
            }
            return label;
        }
    }

    /// <summary>
    /// Loads the shop data and builds the shop page: the balance, the planes and the plane upgrade slots.
    /// </summary>
    public void Init()
    {
        UIShopData.Init();
        int maxLevel = UIShopData.GetMaxLevelFinish();
        StringBuilder page = new StringBuilder();
        page.AppendLine("Money " + UIShopData.Money);
        foreach (DB_Plane plane in UIShopData.GetAllPlane().Values)
        {
            string state = "";
            // Bought wins over locked. A plane is locked when its unlock level is above the
            // highest finished level, for example level 4 against 2. The flag is read under the
            // bare id, which is the same key that ShowMyShip reads for a ship with that id.
            if (PlayerPrefs.GetInt(plane.PlaneId.ToString()) == 1)
                state = " bought";
            else if (plane.Level > maxLevel)
                state = " locked";
            page.AppendLine(plane.PlaneId + " " + plane.PlaneName + " price " + plane.Price + " level " + plane.Level + state);
        }
        for (int i = 1; i <= m_SlotNames.Length; i++)
        {
            page.AppendLine(m_SlotNames[i - 1] + " level " + UIShopData.GetPlaneItemLevel(i) + " value " + UIShopData.GetPlaneItemValueF(i) + " next price " + UIShopData.GetPlaneItemPrice(i));
        }
        m_ShopPage = page.ToString();
    }

    public void PtGo()
    {
        Label.text = m_ShopPage;
    }

    /// <summary>
    /// Shows the bought ships and the ship upgrade slots.
    /// </summary>
    public void ShowMyShip()
    {
        // Loads the data if no ship is loaded, so this page can be shown before Init has ever run.
        if (UIShopData.GetAllShip().Count == 0)
            UIShopData.Init();
        gameObject.SetActive(true);
        StringBuilder page = new StringBuilder();
        foreach (DB_Ship ship in UIShopData.GetAllShip().Values)
        {
            if (PlayerPrefs.GetInt(ship.ShipId.ToString()) == 1)
                page.AppendLine(ship.ShipName);
        }
        // The placeholder is added only when no name was added, and it goes ahead of the slot
        // lines.
        if (page.Length == 0)
            page.AppendLine("No ship bought");
        for (int i = 1; i <= m_SlotNames.Length; i++)
        {
            page.AppendLine(m_SlotNames[i - 1] + " level " + UIShopData.GetShipItemLevel(i) + " value " + UIShopData.GetShipItemValueF(i) + " next price " + UIShopData.GetShipItemPrice(i));
        }
        Label.text = page.ToString();
    }

    public void StopHide()
    {
        gameObject.SetActive(true);
    }

    public void Closed()
    {
        gameObject.SetActive(false);
    }
}
