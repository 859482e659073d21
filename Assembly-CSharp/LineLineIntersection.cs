using UnityEngine;
/// <summary>
/// Tests every pair of kite strings each frame for crossing and settles which kite is cut; the ten
/// kites are wired as pairs A..J, where the "1" object is the string's lower end and the "2" object
/// carries the Mov_volantin.
/// </summary>
public class LineLineIntersection : MonoBehaviour
{
    public GameObject A1, A2, B1, B2, C1, C2, D1, D2, E1, E2, F1, F2, G1, G2, H1, H2, I1, I2, J1, J2;
    Vector3 Ap1, Ap2, Bp1, Bp2, Cp1, Cp2, Dp1, Dp2, Ep1, Ep2, Fp1, Fp2, Gp1, Gp2, Hp1, Hp2, Ip1, Ip2, Jp1, Jp2;

    public int calculo;
    public Vector3 intersection;
    public bool PauseGame;
    public GameObject HPbarra;

    public Transform prefab;

    public bool Space3D = true;

    private void Update()
    {
        GameObject Player1_1 = null, Player2_1 = null, Player1_2 = null, Player2_2 = null;

        // calculo walks all 45 unordered pairs of the ten kites: 0-8 pair A with B..J, 9-16 pair
        // B with C..J, and so on down to 44 for I-J. Each block increments calculo, so the next
        // block in the ascending chain runs in the same frame and every pair is tested each frame.
        if (calculo == 0)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = B1; Player2_2 = B2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 1)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = C1; Player2_2 = C2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 2)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = D1; Player2_2 = D2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 3)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = E1; Player2_2 = E2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 4)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = F1; Player2_2 = F2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 5)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 6)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 7)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 8)
        {
            Player1_1 = A1; Player1_2 = A2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        // The B pairings start here; B-A was already tested at calculo 0, so every pair is tested
        // only once per frame.
        if (calculo == 9)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = C1; Player2_2 = C2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 10)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = D1; Player2_2 = D2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 11)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = E1; Player2_2 = E2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 12)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = F1; Player2_2 = F2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 13)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 14)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 15)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 16)
        {
            Player1_1 = B1; Player1_2 = B2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 17)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = D1; Player2_2 = D2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 18)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = E1; Player2_2 = E2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 19)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = F1; Player2_2 = F2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 20)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 21)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 22)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 23)
        {
            Player1_1 = C1; Player1_2 = C2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 24)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = E1; Player2_2 = E2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 25)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = F1; Player2_2 = F2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 26)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 27)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 28)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 29)
        {
            Player1_1 = D1; Player1_2 = D2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 30)
        {
            Player1_1 = E1; Player1_2 = E2;
            Player2_1 = F1; Player2_2 = F2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 31)
        {
            Player1_1 = E1; Player1_2 = E2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 32)
        {
            Player1_1 = E1; Player1_2 = E2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 33)
        {
            Player1_1 = E1; Player1_2 = E2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 34)
        {
            Player1_1 = E1; Player1_2 = E2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 35)
        {
            Player1_1 = F1; Player1_2 = F2;
            Player2_1 = G1; Player2_2 = G2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 36)
        {
            Player1_1 = F1; Player1_2 = F2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 37)
        {
            Player1_1 = F1; Player1_2 = F2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 38)
        {
            Player1_1 = F1; Player1_2 = F2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 39)
        {
            Player1_1 = G1; Player1_2 = G2;
            Player2_1 = H1; Player2_2 = H2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 40)
        {
            Player1_1 = G1; Player1_2 = G2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 41)
        {
            Player1_1 = G1; Player1_2 = G2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 42)
        {
            Player1_1 = H1; Player1_2 = H2;
            Player2_1 = I1; Player2_2 = I2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
        if (calculo == 43)
        {
            Player1_1 = H1; Player1_2 = H2;
            Player2_1 = J1; Player2_2 = J2; calculo++;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }

        if (calculo == 44)
        {
            Player1_1 = I1; Player1_2 = I2;
            // Resets instead of incrementing, so the cycle restarts at A-B on the next frame.
            Player2_1 = J1; Player2_2 = J2; calculo = 0;
            Update_Comi(Player1_1, Player1_2, Player2_1, Player2_2);
        }
    }
    /// <summary>
    /// Finds the closest points of the two infinite lines through each string and calls Comision
    /// when those points lie within both strings' z ranges and are under 0.2 apart.
    /// </summary>
    void Update_Comi(	GameObject Player1_1,
							GameObject Player1_2,
							GameObject Player2_1,
							GameObject Player2_2)
    {
        Vector3 pointA = Vector3.zero;
        Vector3 pointB = Vector3.zero;

        // The lower end is taken 2 units below the object's position, while the kite end is used
        // as-is.
        Ap1 = new Vector3(Player1_1.transform.position.x, Player1_1.transform.position.y - 2, Player1_1.transform.position.z);
        Ap2 = new Vector3(Player1_2.transform.position.x, Player1_2.transform.position.y, Player1_2.transform.position.z);
        Bp1 = new Vector3(Player2_1.transform.position.x, Player2_1.transform.position.y - 2, Player2_1.transform.position.z);
        Bp2 = new Vector3(Player2_2.transform.position.x, Player2_2.transform.position.y, Player2_2.transform.position.z);

        // a and e are the squared lengths of the two directions and b is their dot product, so d =
        // a*e - b*b is zero exactly when the strings are parallel.
        float a = Vector3.Dot(Ap1 - Ap2, Ap1 - Ap2);
        float b = Vector3.Dot(Ap1 - Ap2, Bp1 - Bp2);
        float e = Vector3.Dot(Bp1 - Bp2, Bp1 - Bp2);

        float d = a * e - b * b;

        // When the strings are parallel both points stay at Vector3.zero, so their distance is 0
        // and only the z checks below decide whether Comision runs.
        if (d != 0.0f)
        {
            Vector3 r = Ap1 - Bp1;

            float c = Vector3.Dot(Ap1 - Ap2, r);
            float f = Vector3.Dot(Bp1 - Bp2, r);

            // s and t are parameters along each line measured from its lower end; for example s =
            // -0.5 lands halfway toward the kite, since the direction used is Ap1 - Ap2.
            float s = (b * f - c * e) / d;
            float t = (a * f - c * b) / d;

            pointA = Ap1 + (Ap1 - Ap2) * s;
            pointB = Bp1 + (Bp1 - Bp2) * t;
        }

        bool z1 = false;
        bool z2 = false;

        // The closest point must sit strictly between the two ends in z; this assumes the lower
        // end has the smaller z, otherwise no crossing is ever reported.
        if (Player1_1.transform.position.z < pointA.z)
        {
            if (Player1_2.transform.position.z > pointA.z)
            {
                z1 = true;
            }
        }
        if (Player2_1.transform.position.z < pointB.z)
        {
            if (Player2_2.transform.position.z > pointB.z)
            {
                z2 = true;
            }
        }

        float d1 = Vector3.Distance(pointA, pointB);

        // A distance is never negative, so only the 0.2 upper bound has any effect.
        if (z2 && z1 && (d1 > -0.2 && d1 < 0.2))
        {
            Comision(Player1_2, Player2_2, Player1_1, Player2_1, pointA, pointB);
        }
    }
    /// <summary>
    /// Rewards the winner of a cut by id (1-10 maps to A..J): its kite's hp rises by 40, capped at
    /// 100. Only id 1 also plays the sound and adds 80 Money and one Cortados count to PlayerPrefs.
    /// </summary>
    public void efecto(int id)
    {
        if (id == 1)
        {
            AudioSource A_bl = A1.GetComponent<AudioSource>();
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 80);
            // Toggling enabled off and on restarts the AudioSource, so its clip plays again if it
            // plays on enable.
            A_bl.enabled = false; A_bl.enabled = true;
            PlayerPrefs.SetInt("Cortados", PlayerPrefs.GetInt("Cortados") + 1);

            Mov_volantin m = A2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;
            // Clamp example: hp 75 + 40 = 115 is set to 100, while hp 50 becomes 90.
            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 2)
        {
            Mov_volantin m = B2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 3)
        {
            Mov_volantin m = C2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 4)
        {
            Mov_volantin m = D2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 5)
        {
            Mov_volantin m = E2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 6)
        {
            Mov_volantin m = F2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 7)
        {
            Mov_volantin m = G2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 8)
        {
            Mov_volantin m = H2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 9)
        {
            Mov_volantin m = I2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
        else if (id == 10)
        {
            Mov_volantin m = J2.GetComponent<Mov_volantin>();

            int val = 40;
            int valor = m.hp + val;

            if (valor >= 100)
            {
                m.hp = 100;
            }
            else
            {
                m.hp += val;
            }
        }
    }
    /// <summary>
    /// Decides the outcome of a string crossing. P1 and P2 carry the Mov_volantin; Pos1 and Pos2
    /// are the closest points on each string and are stored as the cut kite's Comision_Pos.
    /// </summary>
    void Comision(GameObject P1, GameObject P2, GameObject P1_1, GameObject P2_1, Vector3 Pos1, Vector3 Pos2)
    {
        Mov_volantin m1 = P1.GetComponent<Mov_volantin>();
        Mov_volantin m2 = P2.GetComponent<Mov_volantin>();

        // Vibrates only when kite id 1 is involved and both kites are moving and still uncut.
        if ((m1.id == 1) || (m2.id == 1))
        {
            if ((m1.quieto == false) && (m2.quieto == false))
                if ((m1.cortado == false) && (m2.cortado == false))
                {
                    Handheld.Vibrate();
                }
        }

        if ((m1.quieto == false) && (m2.quieto == false))
            if ((m1.cortado == false) && (m2.cortado == false))
            {

                // A kite pressing both buttons or neither is cut outright and its opponent is
                // rewarded. If both kites qualify, both opponents are rewarded and then both get
                // hp 0, so m2's reward can't heal m1 back.
                bool sinMando1 = m1.BtnAlargando == false && m1.BtnElevando == false || m1.BtnAlargando == true && m1.BtnElevando == true;
                if (sinMando1)
                {
                    efecto(m2.id);
                }
                if (m2.BtnAlargando == false && m2.BtnElevando == false || m2.BtnAlargando == true && m2.BtnElevando == true)
                {
                    efecto(m1.id);
                    m2.hp = 0;
                }
                if (sinMando1)
                {
                    m1.hp = 0;
                }
            }

        // These guards read quieto and cortado again; the hp checks skip the string contest below
        // once the block above has cut a kite outright, so its reward isn't paid twice and a cut
        // kite isn't healed.
        if ((m1.quieto == false) && (m2.quieto == false))
        if ((m1.cortado == false) && (m2.cortado == false) && (m1.hp > 0) && (m2.hp > 0))
        {
            GameObject canvas = GameObject.Find("UI Root");
            hilos h = canvas.GetComponent<hilos>();

            // hilo_tipo and hilo_hp are indexed by each kite's hilo. Only types 0 and 1 are
            // handled; any other type combination changes nothing.
            int hilo1 = h.hilo_tipo[m1.hilo];
            int hilo2 = h.hilo_tipo[m2.hilo];

            int hilo1_vida = h.hilo_hp[m1.hilo];
            int hilo2_vida = h.hilo_hp[m2.hilo];

            // Outcome rule: a type-0 string ("Alargue") wins while letting out line (alargando),
            // a type-1 string ("Corte") while pulling in. With equal types, the kite in its
            // string's winning state cuts the other, and matching states trade hp. With mixed
            // types, both letting out cuts the type-1 kite, neither letting out cuts the type-0
            // kite, and mixed states trade hp.
            if (hilo1 == 0 && hilo2 == 0)
            {
                if (m1.alargando && m2.alargando)
                 {
                    // When hp is traded, each kite loses the other's string hp. The else means
                    // only one winner is rewarded: if both drop to 0, m1 is rewarded and only m2
                    // gets a Comision_Pos.
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando && m2.alargando == false)
                    {
                    m2.hp = 0;
                    efecto(m1.id);
                    m2.Comision_Pos = Pos2;
                }
                else
                    if (m1.alargando == false && m2.alargando)
                    {
                    m1.hp = 0;
                    efecto(m2.id);
                    m1.Comision_Pos = Pos1;
                }
                else
                    if (m1.alargando == false && m2.alargando == false)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
            }
            else if (hilo1 == 0 && hilo2 == 1)
            {
                if (m1.alargando && m2.alargando)
                {
                    m2.hp = 0;
                    efecto(m1.id);
                    m2.Comision_Pos = Pos2;
                }
                else
                    if (m1.alargando && m2.alargando == false)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando == false && m2.alargando)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando == false && m2.alargando == false)
                    {
                    m1.hp = 0;
                    efecto(m2.id);
                    m1.Comision_Pos = Pos1;
                }
            }
            else if (hilo1 == 1 && hilo2 == 0)
            {
                if (m1.alargando && m2.alargando)
                {
                    m1.hp = 0;
                    efecto(m2.id);
                    m1.Comision_Pos = Pos1;
                }
                else
                    if (m1.alargando && m2.alargando == false)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando == false && m2.alargando)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando == false && m2.alargando == false)
                    {
                    m2.hp = 0;
                    efecto(m1.id);
                    m2.Comision_Pos = Pos2;
                }
            }
            else if (hilo1 == 1 && hilo2 == 1)
            {
                if (m1.alargando && m2.alargando)
                {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
                else
                    if (m1.alargando && m2.alargando == false)
                    {
                    m1.hp = 0;
                    efecto(m2.id);
                    m1.Comision_Pos = Pos1;
                }
                else
                    if (m1.alargando == false && m2.alargando)
                    {
                    m2.hp = 0;
                    efecto(m1.id);
                    m2.Comision_Pos = Pos2;
                }
                else
                    if (m1.alargando == false && m2.alargando == false)
                    {
                    m1.hp -= hilo2_vida;
                    m2.hp -= hilo1_vida;
                    if (m2.hp <= 0)
                    {
                        efecto(m1.id);
                        m2.Comision_Pos = Pos2;
                    }
                    else
                    if (m1.hp <= 0)
                    {
                        efecto(m2.id);
                        m1.Comision_Pos = Pos1;
                    }
                }
            }
        }
    }
}
