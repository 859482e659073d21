using UnityEngine;

/// <summary>
/// Shop entry button: on click, fills the shared detail labels from the string or kite tables and
/// tells the buy button what is selected. Valor indexes those tables, so it must be within their
/// length.
/// </summary>
public class Shop_Articulo : MonoBehaviour {
    public int Valor = 0;
    public string valor_map = string.Empty;
    public string Tipo = "hilo";

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick() {
        if (Tipo == "hilo")
        {


            GameObject mapa = null;
            hilos hilo_sc = null;

            // An empty valor_map means the tables are read from "UI Root (3D)", otherwise from "UI
            // Root"; the chosen root must carry a hilos component.
            if (valor_map == string.Empty)
            {
                mapa = GameObject.Find("UI Root (3D)");
                hilo_sc = mapa.GetComponent<hilos>();

            }
            else {
                mapa = GameObject.Find("UI Root");
                hilo_sc = mapa.GetComponent<hilos>();
            }

            GameObject nombre_hilo = GameObject.Find("UILabel - nhombre hilo");
            UILabel nombre_hilo_UI = nombre_hilo.GetComponent<UILabel>();
            string tipo = string.Empty;

            // Type 0 shows as "Alargue", and any other value shows as "Corte".
            if (hilo_sc.hilo_tipo[Valor] == 0)
            {
                tipo = "Alargue";
            }
            else {
                tipo = "Corte";
            }

            nombre_hilo_UI.text = hilo_sc.hilo_nombre[Valor] + " " + tipo;

            GameObject nombre = GameObject.Find("UILabel - nombre data");
            UILabel nombre_UI = nombre.GetComponent<UILabel>();
            nombre_UI.text = hilo_sc.hilo_nombre[Valor];

            GameObject tipo_O = GameObject.Find("UILabel - tipo data");
            UILabel tipo_UI = tipo_O.GetComponent<UILabel>();
            tipo_UI.text = tipo;

            GameObject HP = GameObject.Find("UILabel - hp data");
            UILabel hp_UI = HP.GetComponent<UILabel>();
            hp_UI.text = hilo_sc.hilo_hp[Valor] + " HP";

            GameObject valor = GameObject.Find("UILabel - valor data");
            UILabel valor_UI = valor.GetComponent<UILabel>();
            valor_UI.text = "$" + hilo_sc.hilo_precio[Valor];

            GameObject mensaje_ui = GameObject.Find("Mensaje_final");
            UILabel m_UI = mensaje_ui.GetComponent<UILabel>();
            m_UI.text = string.Empty;

            GameObject shop = GameObject.Find("Panel - Shop");
            shop_datos shop_sc = shop.GetComponent<shop_datos>();
            // The selected index is stored in shop_datos.Hilo, which the buy button later uses to
            // index the price table.
            shop_sc.Hilo = Valor;

            GameObject comprar = GameObject.Find("Button comprar ar");
            Shop_comprar comprar_sc = comprar.GetComponent<Shop_comprar>();
            // For strings, valor2 is left untouched, and only the kind is set.
            comprar_sc.valor = "hilo";
        }
        else if (Tipo == "volantin")
        {
            GameObject mapa = null;
            volantines volantines_sc = null;
            if (valor_map == string.Empty)
            {
                mapa = GameObject.Find("UI Root (3D)");
                volantines_sc = mapa.GetComponent<volantines>();

            }
            else {
                mapa = GameObject.Find("UI Root");
                volantines_sc = mapa.GetComponent<volantines>();
            }

            GameObject nombre_hilo = GameObject.Find("UILabel - nhombre hilo");
            UILabel nombre_hilo_UI = nombre_hilo.GetComponent<UILabel>();
            nombre_hilo_UI.text = volantines_sc.Volantin_name[Valor];

            GameObject nombre = GameObject.Find("UILabel - nombre data");
            UILabel nombre_UI = nombre.GetComponent<UILabel>();
            nombre_UI.text = volantines_sc.Volantin_name[Valor];

            GameObject valor = GameObject.Find("UILabel - valor data");
            UILabel valor_UI = valor.GetComponent<UILabel>();
            valor_UI.text = "$" + volantines_sc.Volantin_price[Valor];

            GameObject shop = GameObject.Find("Panel - Shop");
            shop_datos shop_sc = shop.GetComponent<shop_datos>();
            // Kites reuse the same Hilo field for their index, so selecting a kite overwrites a
            // previously selected string.
            shop_sc.Hilo = Valor;

            GameObject comprar = GameObject.Find("Button comprar ar");
            Shop_comprar comprar_sc = comprar.GetComponent<Shop_comprar>();
            // valor2 names the saved per-kite counter key ("Volantin" + index) when a kite is
            // bought.
            comprar_sc.valor2 = Valor;
            comprar_sc.valor = "volantin";

            GameObject mensaje_ui = GameObject.Find("Mensaje_final");
            UILabel m_UI = mensaje_ui.GetComponent<UILabel>();
            m_UI.text = string.Empty;

			// Kites have no type or HP, so both labels show "-" rather than stale string data.
			GameObject tipo_O = GameObject.Find("UILabel - tipo data");
			UILabel tipo_UI = tipo_O.GetComponent<UILabel>();
			tipo_UI.text = "-";
            
			GameObject HP = GameObject.Find("UILabel - hp data");
			UILabel hp_UI = HP.GetComponent<UILabel>();
			hp_UI.text = "-";
        }
    }
}
