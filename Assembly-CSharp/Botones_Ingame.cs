using UnityEngine;

/// <summary>
/// Handles every in-game button. Each button sets Accion and/or Accion_Ingame in the inspector, and
/// the string decides what the click does. For the zoom button, Accion is also rewritten at
/// runtime, so it doubles as that button's current state.
/// </summary>
public class Botones_Ingame : MonoBehaviour
{
    public GameObject Fin3;
    public GameObject ChooseVolantin;
    public Cameras_Disabled Cameras;
    public string Accion = "";
    public string Accion_Ingame = "";

    /// <summary>
    /// Two independent chains run on every click: first the Accion chain, then the Accion_Ingame
    /// chain. One button can therefore trigger one action from each.
    /// </summary>
    void OnClick()
    {
        if(Accion == "Jugar")
        {
            // Fin3 is shown when a round starts, and the zoom and pause branches also toggle it.
            Fin3.SetActive(true);

            GameObject MainGame = GameObject.Find("Logic");
            
            // Launches the rival kites, indices 2 to 10 (nine in total). Index 1 is launched
            // separately by Botton_Volantines once the player has picked a kite.
            logic LG = MainGame.GetComponent<logic>();
            LG.LanzarVolantin(2);
            LG.LanzarVolantin(3);
            LG.LanzarVolantin(4);
            LG.LanzarVolantin(5);
            LG.LanzarVolantin(6);
            LG.LanzarVolantin(7);
            LG.LanzarVolantin(8);
            LG.LanzarVolantin(9);
            LG.LanzarVolantin(10);
            // Resets the cut counter so a new round starts from zero, as the mission branches also
            // do.
            PlayerPrefs.SetInt("Cortados", 0);

            // Resets the player camera to a 60-degree field of view. The zoom steps narrow the
            // view from there.
            GameObject CamP1 = GameObject.Find("P1_camera");
            Camera camara = CamP1.GetComponent<Camera>();
            // The zoom steps below change Fin3's Camera, not this one.
            camara.fieldOfView = 60;
        }

        #region Zoom
        else if(Accion == "+Zoom")
        {
            Fin3.SetActive(true);
            Camera camara = Fin3.GetComponent<Camera>();
            camara.fieldOfView = 46.2f;
            // Advances the button to its next zoom step for the following click.
            Accion = "+Zoomv2";
        }
        else if (Accion == "+Zoomv2")
        {
            Fin3.SetActive(true);
            Camera camara = Fin3.GetComponent<Camera>();
            camara.fieldOfView = 36.2f;
            Accion = "+Zoomv3";
        }
        else if (Accion == "+Zoomv3")
        {
            Fin3.SetActive(true);
            Camera camara = Fin3.GetComponent<Camera>();
            camara.fieldOfView = 26.2f;
            Accion = "+Zoomv4";
        }
        else if (Accion == "+Zoomv4")
        {
            Fin3.SetActive(true);
            Camera camara = Fin3.GetComponent<Camera>();
            camara.fieldOfView = 16.2f;
            // After the narrowest step, the next click turns the zoom off instead of narrowing
            // further.
            Accion = "-Zoom";
        }
        else if (Accion == "-Zoom")
        {
            // Hiding Fin3 leaves its field of view at 16.2. The next +Zoom click sets 46.2 again
            // before showing it.
            Fin3.SetActive(false);
            Accion = "+Zoom";
        }
        #endregion

        #region Pause
        else if (Accion == "Pause")
        {
            // The pause state lives in PlayerPrefs, so it persists across scenes and sessions. A
            // missing key reads as 0, so the first press always pauses.
            if(PlayerPrefs.GetInt("Pause") == 0)
            {
                // On pause, Fin3 is hidden and both cameras managed by Cameras are turned off.
                // Resuming reverses this.
                Fin3.SetActive(false);
                PlayerPrefs.SetInt("Pause", 1);
                Cameras.Disable();
            }
            else
            {
                Fin3.SetActive(true);
                PlayerPrefs.SetInt("Pause", 0);
                // Enable also turns the zoom object off, so resuming always returns to the
                // unzoomed view.
                Cameras.Enable();
            }
        }
        #endregion

        #region Mision 1
        else if (Accion == "Mision1")
        {
            // Hit points are fixed at 100 for every mission.
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 1);
            // The goal and time limit are copied from per-mission keys. If those keys were never
            // saved, both read as 0.
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision1_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision1_time"));
        }
        #endregion

        #region Mision 2
        else if (Accion == "Mision2")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 2);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision2_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision2_time"));
        }
        #endregion

        #region Mision 3
        else if (Accion == "Mision3")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 3);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision3_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision3_time"));
        }
        #endregion

        #region Mision 4
        else if (Accion == "Mision4")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 4);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision4_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision4_time"));
        }
        #endregion

        #region Mision 5
        else if (Accion == "Mision5")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 5);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision5_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision5_time"));
        }
        #endregion

        #region Mision 6
        else if (Accion == "Mision6")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 6);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision6_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision6_time"));
        }
        #endregion

        #region Mision 7
        else if (Accion == "Mision7")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 7);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision7_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision7_time"));
        }
        #endregion

        #region Mision 8
        else if (Accion == "Mision8")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 8);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision8_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision8_time"));
        }
        #endregion

        #region Mision 9
        else if (Accion == "Mision9")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 9);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision9_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision9_time"));
        }
        #endregion

        #region Mision 10
        else if (Accion == "Mision10")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 10);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision10_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision10_time"));
        }
        #endregion

        #region Mision 11
        else if (Accion == "Mision11")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 11);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision11_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision11_time"));
        }
        #endregion

        #region Mision 12
        else if (Accion == "Mision12")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 12);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision12_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision12_time"));
        }
        #endregion

        #region Mision 13
        else if (Accion == "Mision13")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 13);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision13_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision13_time"));
        }
        #endregion

        #region Mision 14
        else if (Accion == "Mision14")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 14);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision14_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision14_time"));
        }
        #endregion

        #region Mision 15
        else if (Accion == "Mision15")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 15);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision15_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision15_time"));
        }
        #endregion

        #region Mision 16
        else if (Accion == "Mision16")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 16);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision16_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision16_time"));
        }
        #endregion

        #region Mision 17
        else if (Accion == "Mision17")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 17);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision17_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision17_time"));
        }
        #endregion

        #region Mision 18
        else if (Accion == "Mision18")
        {
            PlayerPrefs.SetInt("MAXHP", 100);
            PlayerPrefs.SetInt("Cortados", 0);
            PlayerPrefs.SetInt("Num Mision", 18);
            PlayerPrefs.SetInt("Mision Meta", PlayerPrefs.GetInt("Mision18_meta"));
            PlayerPrefs.SetInt("Mision Time", PlayerPrefs.GetInt("Mision18_time"));
        }
        #endregion

        #region Cambio de Mapa
        // This chain is checked even when an Accion branch has already run above.
        if (Accion_Ingame == "Map1")
        {
            // Uses the older Application.LoadLevel API, which loads by scene name. The names must
            // match scenes in the build settings.
            Application.LoadLevel("mapa");
        }
        else if (Accion_Ingame == "Map2")
        {
            Application.LoadLevel("mapa2");
        }
        else if (Accion_Ingame == "Map3")
        {
            Application.LoadLevel("mapa3");
        }
        else if (Accion_Ingame == "Map4")
        {
            Application.LoadLevel("mapa4");
        }
        #endregion

        #region Regresar Menu
        else if (Accion_Ingame == "Menu" && Accion == "")
        {
            Application.LoadLevel("menu");
        }
        #endregion
    }

    /// <summary>
    /// These buttons act while held. The flag is true on press and false on release, so the kite
    /// responds only during the hold.
    /// </summary>
    void OnPress(bool isPressed)
    {
        #region Volantin
        if (Accion == "Elevar")
        {
            // P1_volantin must exist and be active when the button is pressed. GameObject.Find
            // skips inactive objects and returns null for them.
            GameObject buscar = GameObject.Find("P1_volantin");
            Mov_volantin motor = buscar.GetComponent<Mov_volantin>();
            if (isPressed)
            {
                motor.BtnElevando = true;
            }
            else
            {
                motor.BtnElevando = false;
            }
        }
        if (Accion == "Alargue")
        {
            GameObject buscar = GameObject.Find("P1_volantin");
            Mov_volantin motor = buscar.GetComponent<Mov_volantin>();
            if (isPressed)
            {
                motor.BtnAlargando = true;
            }
            else
            {
                motor.BtnAlargando = false;
            }
        }
        #endregion
    }
}
