using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. A scene sets SceneNumber and loads "LoadingScene"; after a short wait this
/// loads the scene that the number names.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    // At the start of the game nothing has set a number yet, so the loading screen goes on to the
    // main menu.
    public static int SceneNumber = 100;

    static readonly Dictionary<int, string> scenes = new Dictionary<int, string>
    {
        { 1000, "ModeSelectionScene" }, { 1, "ShopEnterScene" }, { 2, "KiteShopScene" }, { 3, "DressShopScene" },
        { 4, "ShoeShopScene" }, { 5, "CashMachineScene" }, { 6, "Compitition_Scene" }, { 7, "RoundItemsScene" },
        { 8, "MakeUpPanelsScene" }, { 9, "DressUpScene" }, { 10, "Main" }, { 100, "Main" },
        { 12, "CosmeticFactorySelectionScene" }, { 13, "ShoppingScene" }, { 14, "MakeUpScene" }, { 15, "CastleScene" },
        { 16, "InvoiceScene" }, { 17, "LipstickScene" }, { 18, "3.EyeShadeScene" }, { 19, "BlusherScene" },
        { 20, "NailPolishScene" }, { 22, "3_shop_inner_dressing" }, { 23, "4_shoe_scene" }, { 24, "5_shop_inner_view" },
        { 25, "5_makeup_scene" }, { 26, "6_shop_inner_view" }, { 27, "7_last_scene" }, { 28, "6_jewellery_scene" },
        { 101, "3.MainSelectionScene" },
    };

    // The loading wait, in seconds.
    public float wait = 2f;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(wait);
        string scene;
        if (scenes.TryGetValue(SceneNumber, out scene))
        {
            SceneManager.LoadScene(scene);
        }
        else
        {
            Debug.LogError("No scene for number " + SceneNumber);
        }
    }
}
