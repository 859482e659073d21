/*
 * Sets up a mission-select screen from saved progress. When the scene starts it reads the
 * Total_Mission integer from PlayerPrefs. For the block of missions chosen by mapa, it either
 * restyles each open mission's sprite or switches off the scripts on each locked mission's button.
 * Every mission pairs two scene objects by number, a sprite named UISlicedSpriteN and a button
 * object named MisionN, and only one of the two is touched. Nothing here writes PlayerPrefs, so
 * the screen shows whatever Total_Mission held when Start ran and does not follow later changes
 * during the scene.
 */
using UnityEngine;

/// <summary>
/// Runs once at scene start and locks or unlocks the mission buttons for one map. Total_Mission is
/// the highest mission unlocked. Mission n is available when Total_Mission is at least n, so a
/// value of 3 opens missions 1 to 3 and locks the rest.
/// </summary>
public class Botones_Mision : MonoBehaviour
{
    /// <summary>
    /// Chooses which mission group this screen handles: map 1 has missions 1 to 5, map 2 has 6 to
    /// 10, map 3 has 11 to 15, and map 4 has 16 to 18. Any other value changes nothing.
    /// </summary>
    public int mapa = 1;

    /// <summary>
    /// Unity calls Start once, before the first frame in which this component is enabled. The four
    /// map checks are separate if statements, but mapa holds one value, so at most one block runs.
    /// Total_Mission is read again for each mission, and nothing in Start writes it, so every read
    /// gives the same number.
    /// </summary>
    void Start()
    {
        #region Mapa 1
        // Worked case for this block: with Total_Mission at 3, missions 1 to 3 pass their checks
        // and get the green Button sprite. Missions 4 and 5 fail theirs and have the scripts on
        // Mision4 and Mision5 disabled.
        if (mapa == 1)
        {
            #region Mision 1
            // A missing Total_Mission key reads as 0, which locks even mission 1.
            if (PlayerPrefs.GetInt("Total_Mission") >= 1)
            {
                // Unlocking only restyles the button's sprite: the "Button" sprite tinted green.
                // The button's scripts stay enabled.
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite1");
                // If the found object has no UISprite, GetComponent returns null and the
                // assignment below throws, which ends Start and leaves every later mission of this
                // map untouched.
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                // The sprite name must exist in the atlas used by that UISprite.
                Mostrar.spriteName = "Button";
                // The open branch never touches MisionN and the locked branch never touches
                // UISlicedSpriteN, so a locked mission keeps whatever sprite and color the scene
                // gave it.
                Mostrar.color = Color.green;
            }
            else
            {
                // Locking turns off every script on the button object, including the
                // Botones_Ingame instance with its mission Accion, so clicks on it do nothing.
                GameObject Accion = GameObject.Find("Mision1");
                // Each named object, UISlicedSpriteN or MisionN, must be active in the scene when
                // Start runs. GameObject.Find returns null for inactive or missing objects.
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                // GetComponents looks only at the MisionN object itself, so scripts on its
                // children stay enabled. Colliders and renderers are not MonoBehaviour types and
                // are left as they are.
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 2
            // Mission 2 needs a Total_Mission of at least 2, so a player with only mission 1 open
            // sees this button locked.
            if (PlayerPrefs.GetInt("Total_Mission") >= 2)
            {
                // If several active objects share this name, GameObject.Find returns just one of
                // them, and only that one is restyled.
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite2");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                // No code here re-enables scripts it disabled, so a button locked in this Start
                // stays locked until the scene loads again.
                GameObject Accion = GameObject.Find("Mision2");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                // Only the components are disabled. The GameObject itself stays active, so it can
                // still be found by name afterwards.
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 3
            // With Total_Mission at 2, this is the first mission of the map that comes out locked.
            if (PlayerPrefs.GetInt("Total_Mission") >= 3)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite3");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision3");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 4
            // Each check compares against the same saved number, so the open missions always form
            // an unbroken run from the map's first mission up to Total_Mission.
            if (PlayerPrefs.GetInt("Total_Mission") >= 4)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite4");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision4");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 5
            // Mission 5 is the last in this block, so a Total_Mission of 5 or more opens the whole
            // first map.
            if (PlayerPrefs.GetInt("Total_Mission") >= 5)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite5");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision5");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion
        }
        #endregion

        #region Mapa 2
        // This block touches only missions 6 to 10, and buttons for other maps that exist in the
        // scene keep their default state. Example: Total_Mission at 8 opens 6, 7 and 8 and locks 9
        // and 10.
        if (mapa == 2)
        {
            #region Mision 6
            // From here on the pattern repeats with thresholds equal to the mission number.
            // Mission 6 needs a Total_Mission of at least 6, and so on.
            if (PlayerPrefs.GetInt("Total_Mission") >= 6)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite6");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision6");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 7
            // Thresholds rise by one per mission, so each time Total_Mission grows by one, at most
            // one more mission opens on this map.
            if (PlayerPrefs.GetInt("Total_Mission") >= 7)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite7");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision7");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 8
            if (PlayerPrefs.GetInt("Total_Mission") >= 8)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite8");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision8");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 9
            // With Total_Mission at 9, only mission 10 on this map stays locked.
            if (PlayerPrefs.GetInt("Total_Mission") >= 9)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite9");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision9");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 10
            if (PlayerPrefs.GetInt("Total_Mission") >= 10)
            {
                // GameObject.Find matches the whole name, so UISlicedSprite10 and UISlicedSprite1
                // are distinct lookups even though one name starts with the other.
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite10");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision10");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion
        }
        #endregion

        #region Mapa 3
        // A player who has opened at most mission 10 sees all five buttons here locked, since the
        // lowest threshold in this block is 11.
        if (mapa == 3)
        {
            #region Mision 11
            if (PlayerPrefs.GetInt("Total_Mission") >= 11)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite11");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                // If the Mision11 object is missing, Find returns null and the GetComponents call
                // on it throws, ending Start before the remaining missions are handled.
                GameObject Accion = GameObject.Find("Mision11");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 12
            if (PlayerPrefs.GetInt("Total_Mission") >= 12)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite12");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision12");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 13
            if (PlayerPrefs.GetInt("Total_Mission") >= 13)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite13");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision13");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 14
            // A Total_Mission of 14 leaves only mission 15 locked in this block.
            if (PlayerPrefs.GetInt("Total_Mission") >= 14)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite14");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision14");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 15
            if (PlayerPrefs.GetInt("Total_Mission") >= 15)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite15");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision15");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion
        }
        #endregion

        #region Mapa 4
        // Values above 18 behave like 18 here: no threshold is higher, so every mission on this
        // map is open.
        if (mapa == 4)
        {
            #region Mision 16
            // Map 4 holds only three missions, 16 to 18.
            if (PlayerPrefs.GetInt("Total_Mission") >= 16)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite16");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                // A negative stored Total_Mission fails every check just as 0 does, locking each
                // mission in the block that runs.
                GameObject Accion = GameObject.Find("Mision16");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 17
            if (PlayerPrefs.GetInt("Total_Mission") >= 17)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite17");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision17");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion

            #region Mision 18
            // Mission 18 is the highest mission any block checks.
            if (PlayerPrefs.GetInt("Total_Mission") >= 18)
            {
                GameObject Sprite_Mision = GameObject.Find("UISlicedSprite18");
                UISprite Mostrar = Sprite_Mision.GetComponent<UISprite>();
                Mostrar.spriteName = "Button";
                Mostrar.color = Color.green;
            }
            else
            {
                GameObject Accion = GameObject.Find("Mision18");
                MonoBehaviour[] Componentes = Accion.GetComponents<MonoBehaviour>();
                foreach (MonoBehaviour Info in Componentes)
                    Info.enabled = false;
            }
            #endregion
        }
        #endregion
    }
}
