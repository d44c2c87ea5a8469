/*
 * Keeps one lazily created UIShop that owns a single shop window. Show and ShowMyShip create the
 * window from its prefab under the UI root on first use and reuse it after that. Hide closes the
 * window only if it exists.
 */
using UnityEngine;

public class UIShop  {

    private static UIShop m_UIShop = null;
    public static UIShop Instance
    {
        get
        {
            if (m_UIShop == null)
            {
                m_UIShop = new UIShop();
            }
            return m_UIShop;
        }
    }

    public UIShopWindow ui;

    public void Show()
    {
        // Unity's overloaded null check is also true for a destroyed window, so a destroyed window
        // is created again here.
        if(ui == null)
        {
            GameObject parent = GameObject.Find("UI Root/Camera/UI");
            ui = AssetManager.Instantiate("Prefab/UI/UIShopWindow", parent).GetComponent<UIShopWindow>();
        }
        // These three calls run in this order on every Show, whether the window is new or reused.
        ui.StopHide();
        ui.Init();
        ui.PtGo();
    }

    public void ShowMyShip()
    {
        if (ui == null)
        {
            GameObject parent = GameObject.Find("UI Root/Camera/UI");
            ui = AssetManager.Instantiate("Prefab/UI/UIShopWindow", parent).GetComponent<UIShopWindow>();
        }
        ui.ShowMyShip();
    }

    public void Hide()
    {
        // The Unity bool test is false for a missing or destroyed window, so Hide does nothing
        // before the first Show.
        if (ui)
        {
            ui.Closed();
        }

    }

}
