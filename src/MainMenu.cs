/*
 * Swaps the main menu for one sub-menu and back. IsOpened is true while the main menu object
 * itself is inactive, meaning a sub-menu has replaced it.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public AssetMenu assetMenu;
    GameObject enabledMenu;

    public bool IsOpened()
    {
        return !gameObject.activeSelf;
    }

    public void OpenMenu(GameObject target)
    {
        enabledMenu = target;
        enabledMenu.SetActive(true);

        gameObject.SetActive(false);
    }

    public void CloseMenu()
    {
        // An enabled asset menu takes precedence: one call closes only it and leaves the sub-menu
        // open.
        if (assetMenu.IsEnabled())
        {
            assetMenu.CloseMenu();
            return;
        }

        if (enabledMenu != null)
        { 
            enabledMenu.SetActive(false);
            gameObject.SetActive(true);
        }
    }
}
