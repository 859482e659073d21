using UnityEngine;
using System.Text;

/// <summary>
/// Buy button: spends saved "Money" on the item chosen through Shop_Articulo, and shows a coloured
/// result message in the current language.
/// </summary>
public class Shop_comprar : MonoBehaviour {
    public int valor2;
    public string valor_map = string.Empty;
    public string valor = string.Empty;
    // Use this for initialization
    void Start () 
    {
        GameObject MensajeF = GameObject.Find("Mensaje_final");
        UILabel s_ui = MensajeF.GetComponent<UILabel>();	
        s_ui.text = string.Empty;
    }
	
	
    void OnClick()
    {
        GameObject mapa = null;

        // This root must be the same one that Shop_Articulo read from, or the price indexes a
        // different table.
        if (valor_map == string.Empty)
        {
            mapa = GameObject.Find("UI Root (3D)");

        }
        else {
            mapa = GameObject.Find("UI Root");
        }




        GameObject MensajeF = GameObject.Find("Mensaje_final");
        GameObject param = GameObject.Find("Panel - Shop");
        shop_datos param_SC = param.GetComponent<shop_datos>();
        UILabel s_ui = MensajeF.GetComponent<UILabel>();
    // If valor is empty because nothing has been selected yet, neither branch runs and no message
    // appears.
    if(valor == "hilo"){
        

            // A string equal to the saved "Hilo" is treated as already owned. Since a missing key
            // reads as 0, string 0 counts as owned from the start.
            if (PlayerPrefs.GetInt("Hilo") != param_SC.Hilo)
            {
                hilos hilo_sc = mapa.GetComponent<hilos>();
                if (PlayerPrefs.GetInt("Money") >= hilo_sc.hilo_precio[param_SC.Hilo])
                {
                    s_ui.color = Color.green;
                    // Languages other than EN, ES and PR, or an empty one, follow these branches:
                    // EN or empty show English, and any other code leaves the message text
                    // unchanged.
                    if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
                    {
                        s_ui.text = "Item successfully\npurchased!";
                    }
                    else if (PlayerPrefs.GetString("Languages") == "ES")
                    {
                        s_ui.text = "Articulo comprado\ncon éxito!";
                    }
                    else if (PlayerPrefs.GetString("Languages") == "PR")
                    {
                        s_ui.text = "Item comprado com\nsucesso";
                    }


                    // Buying replaces the owned string; only one is kept.
                    PlayerPrefs.SetInt("Hilo", param_SC.Hilo);

                    // Money is deducted only after the balance check above, so it does not go
                    // below zero. For example, 1500 minus 1000 leaves 500.
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - hilo_sc.hilo_precio[param_SC.Hilo]);
                }
                else {
                    s_ui.color = Color.red;
                    if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
                    {
                        s_ui.text = "Error, does not\nhave enough money!";
                    }
                    else if (PlayerPrefs.GetString("Languages") == "ES")
                    {
                        s_ui.text = "Error no tienes\ndinero suficiente!";
                    }
                    else if (PlayerPrefs.GetString("Languages") == "PR")
                    {
                        s_ui.text = "Erro, não tem\ndinheiro suficiente!";
                    }
                }


            }
            else
            {
                s_ui.color = Color.red;

                if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
                {
                    s_ui.text = "You have already\npurchased this yard!";
                }
                else if (PlayerPrefs.GetString("Languages") == "ES")
                {
                    s_ui.text = "Ya compraste\neste hilo!";
                }
                else if (PlayerPrefs.GetString("Languages") == "PR")
                {
                    s_ui.text = "Você já comprou\neste Linha!";
                }

            }
        
    }else if(valor == "volantin"){

        // Kites can be bought repeatedly; there is no ownership check.
        volantines volantines_sc = mapa.GetComponent<volantines>();
        if (PlayerPrefs.GetInt("Money") >= volantines_sc.Volantin_price[param_SC.Hilo])
        {
            s_ui.color = Color.green;
             if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
                {
                    s_ui.text = "Item successfully\npurchased!";
                }
                else if (PlayerPrefs.GetString("Languages") == "ES")
                {
                    s_ui.text = "Articulo comprado\ncon éxito!";
                }
                else if (PlayerPrefs.GetString("Languages") == "PR")
                {
                    s_ui.text = "Item comprado com\nsucesso";
                }



            // Each purchase adds one "Vida", which jugar_boton requires to start a match, and also
            // increments that kite's own counter.
            PlayerPrefs.SetInt("Vida", PlayerPrefs.GetInt("Vida") + 1);
            string name = "Volantin" + valor2;
            PlayerPrefs.SetInt(name, PlayerPrefs.GetInt(name) + 1);
            Debug.Log(name + ": " + PlayerPrefs.GetInt(name));

            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - volantines_sc.Volantin_price[param_SC.Hilo]);
        }
        else {
            s_ui.color = Color.red;

            if (PlayerPrefs.GetString("Languages") == "EN" || PlayerPrefs.GetString("Languages") == string.Empty)
            {
                s_ui.text = "Error, does not\nhave enough money!";
            }
            else if (PlayerPrefs.GetString("Languages") == "ES")
            {
                s_ui.text = "Error no tienes\ndinero suficiente!";
            }
            else if (PlayerPrefs.GetString("Languages") == "PR")
            {
                s_ui.text = "Erro, não tem\ndinheiro suficiente!";
            }
          }
    }



    }
}
