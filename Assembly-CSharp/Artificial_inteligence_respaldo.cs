/*
 * Steers one computer-controlled kite each frame by setting the BtnElevando (raise) and
 * BtnAlargando (pay out line) buttons on its Mov_volantin component. Update calls detect, which
 * looks up the bot's own kite, camera and anchor by id, matches the kite's rotation against eight
 * fixed poses, and applies range and recovery rules to its own kite. When none of those rules
 * fire, detect picks the nearest eligible kite among P1 to P10 and stores its name in
 * Enemy_Detect. Buscar turns that name and id into six scene objects for Comision_enemy, which
 * chooses between chasing the rival and plotting a manoeuvre around it. The heading flags, the Go*
 * flags, tempY and the tiempo/tiempo_bool timer are fields written by detect and read by
 * Comision_enemy, so detect's updates must come before the rival step on each call.
 */
using UnityEngine;

/// <summary>
/// All state for one bot lives in instance fields, and the class has no static data. Every kite,
/// camera and anchor is looked up by name in the scene on each frame rather than held as a
/// reference.
/// </summary>
public class Artificial_inteligence_respaldo : MonoBehaviour
{
    /// <summary>
    /// Base range for the bot's own kite. The too-far threshold is this value plus 20, in scene
    /// units from the bot's camera.
    /// </summary>
    public float Distancia = 150f;
    /// <summary>
    /// Name of the current rival ("P1" to "P10"), or the text "null" when none is chosen. It is
    /// rewritten on every call that reaches rival seeking.
    /// </summary>
    public string Enemy_Detect = "";

    /// <summary>
    /// This is the distance from the bot's camera to its own kite. detect refreshes it before the
    /// cut check and the range check, and the value is only read later in that same call.
    /// </summary>
    private float distance;
    /// <summary>
    /// arriba through izquierda_arriba are the eight heading flags set by the pose match in detect.
    /// At most one of them is true at a time, because each matching branch clears the other seven
    /// and the final else clears all of them.
    /// </summary>
    private bool arriba;
    private bool arriba_derecha;
    private bool derecha;
    private bool derecha_abajo;
    private bool abajo;
    private bool abajo_izquierda;
    private bool izquierda;
    private bool izquierda_arriba;
    /// <summary>
    /// This flag is set when the too-far recovery starts a raise. detect clears it and switches
    /// back to paying out line once tempY falls under 40.
    /// </summary>
    private bool ABajando;
    /// <summary>
    /// This is the too-far state. It is entered in detect when there is no rival and the kite
    /// passes DistanciaMax while pointing upward. While it is set, tiempo_bool is forced on, and it
    /// is left once tiempo passes 5 while the heading flag abajo is set.
    /// </summary>
    private bool AmuyLejos;
    /// <summary>
    /// Marks a running manoeuvre or recovery. While it is true, tiempo advances in detect(), and
    /// several control rules are held back.
    /// </summary>
    private bool tiempo_bool;
    /// <summary>
    /// detect writes this before any rule reads it, so Comision_enemy always sees the value from
    /// the current frame.
    /// </summary>
    private float tempY;
    /// <summary>
    /// Both methods read this value. Comision_enemy ends a timed raise once it passes 4, and detect
    /// ends the too-far wait once it passes 5. It is set to 0 only where a raise or the too-far
    /// state starts, so clearing tiempo_bool leaves the last count in place.
    /// </summary>
    private float tiempo;
    /// <summary>
    /// Player number of the kite this bot steers. Scene objects are looked up as
    /// "P&lt;id&gt;_volantin", "P&lt;id&gt;_camera" and "P&lt;id&gt;_volantin_pos".
    /// </summary>
    public int id;
    /// <summary>
    /// These are the manoeuvre targets chosen by the plotting step in Comision_enemy. They survive
    /// between frames. A flag is cleared when the bot passes the rival by 25 units on the matching
    /// axis, and all three are cleared when the contact window is reached.
    /// </summary>
    private bool Goderecha;
    private bool Godizquierda;
    private bool Goarriba;
    /// <summary>
    /// detect recomputes this from Distancia on every call, so a change to Distancia at runtime
    /// takes effect on the next frame.
    /// </summary>
    private float DistanciaMax;

    /// <summary>
    /// Unity calls this once per frame. All decisions are rebuilt each frame from scene lookups,
    /// and only the flag and timer fields carry state between frames.
    /// </summary>
    void Update()
    {
        // detect steers the bot's own kite and, through Buscar, the rival pursuit. Update does
        // nothing else.
        detect();
    }
    /// <summary>
    /// Maps the chosen rival name and this bot's id to the six scene objects that Comision_enemy
    /// needs. The first argument set is always the rival ("P&lt;n&gt;_…") and the second is always
    /// this bot ("P&lt;id&gt;_…"). Pairs where the rival equals the bot have no branch, and the
    /// "null" sentinel has none either, so those calls do nothing.
    /// </summary>
    public void Buscar()
    {
        // Example: Enemy_Detect "P1" with id 2 passes P1's kite, anchor and camera as the rival
        // set and P2's as the bot set. Every branch makes six GameObject.Find calls each time it
        // runs, and Buscar is reached on every frame that has a rival.
        if (Enemy_Detect == "P1" && id == 2)
        {
            // GameObject.Find returns null for a name that is not in the scene or that belongs to
            // an inactive object. Such a null is passed straight on, and Comision_enemy fails when
            // it first uses that object.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            // The arguments go in this order: kites, then anchors, then cameras, each with the
            // rival before the bot. This is not the order of the Find calls above, so a new branch
            // must keep this call exactly as written.
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);
        }
        else if (Enemy_Detect == "P3" && id == 2)
        {
            // The local names P1_* and P2_* mark roles, not player numbers. Here P1_v holds P3's
            // kite as the rival, and P2_v holds the bot's own P2 kite.
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 2)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 2)
        {
            // The names are compared as whole strings, so "P10" never matches the "P1" branches.
            // The == test is exact, not a prefix test.
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P2_volantin");
            GameObject P2_c = GameObject.Find("P2_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P2_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 3)
        {
            // From here the branches serve id 3, so the bot set is always P3_*. Example:
            // Enemy_Detect "P2" with id 3 gives P2 as the rival and P3 as the bot, and the chain
            // moves on past "P3", the bot's own number.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 3)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P3_volantin");
            GameObject P2_c = GameObject.Find("P3_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P3_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 4)
        {
            // The id 4 group starts here, with P4_* as the bot set in every branch. Example:
            // Enemy_Detect "P9" with id 4 looks up P9_volantin, P9_camera and P9_volantin_pos as
            // the rival.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 4)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P4_volantin");
            GameObject P2_c = GameObject.Find("P4_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P4_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 5)
        {

            // The id 5 group starts here. Each branch keeps P5_* as the bot set and only changes
            // the rival number taken from Enemy_Detect.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 5)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P5_volantin");
            GameObject P2_c = GameObject.Find("P5_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P5_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 6)
        {
            // The id 6 group starts here. Example: Enemy_Detect "P10" with id 6 sends P10's
            // objects as the rival and P6's as the bot.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 6)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P6_volantin");
            GameObject P2_c = GameObject.Find("P6_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P6_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 7)
        {
            // The id 7 group starts here, with P7_* as the bot set and every rival number except
            // 7.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 7)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P7_volantin");
            GameObject P2_c = GameObject.Find("P7_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P7_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 8)
        {
            // The id 8 group starts here. As in every group, the rival objects come first in each
            // pair of Find calls and the bot's P8 objects second.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 8)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P8_volantin");
            GameObject P2_c = GameObject.Find("P8_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P8_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 9)
        {
            // The id 9 group starts here, with P9_* as the bot set in each branch.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P10" && id == 9)
        {
            GameObject P1_v = GameObject.Find("P10_volantin");
            GameObject P1_c = GameObject.Find("P10_camera");
            GameObject P2_v = GameObject.Find("P9_volantin");
            GameObject P2_c = GameObject.Find("P9_camera");
            GameObject P1_p = GameObject.Find("P10_volantin_pos");
            GameObject P2_p = GameObject.Find("P9_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P1" && id == 10)
        {
            // The id 10 group starts here, with P10_* as the bot set. It ends with the rival "P9",
            // and any pair not listed in the chain falls through without a call.
            GameObject P1_v = GameObject.Find("P1_volantin");
            GameObject P1_c = GameObject.Find("P1_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P1_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P2" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P2_volantin");
            GameObject P1_c = GameObject.Find("P2_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P2_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P3" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P3_volantin");
            GameObject P1_c = GameObject.Find("P3_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P3_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P4" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P4_volantin");
            GameObject P1_c = GameObject.Find("P4_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P4_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P5" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P5_volantin");
            GameObject P1_c = GameObject.Find("P5_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P5_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P6" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P6_volantin");
            GameObject P1_c = GameObject.Find("P6_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P6_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P7" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P7_volantin");
            GameObject P1_c = GameObject.Find("P7_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P7_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P8" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P8_volantin");
            GameObject P1_c = GameObject.Find("P8_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P8_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }
        else if (Enemy_Detect == "P9" && id == 10)
        {
            GameObject P1_v = GameObject.Find("P9_volantin");
            GameObject P1_c = GameObject.Find("P9_camera");
            GameObject P2_v = GameObject.Find("P10_volantin");
            GameObject P2_c = GameObject.Find("P10_camera");
            GameObject P1_p = GameObject.Find("P9_volantin_pos");
            GameObject P2_p = GameObject.Find("P10_volantin_pos");
            Comision_enemy(P1_v, P2_v, P1_p, P2_p, P1_c, P2_c);

        }

    }
    /// <summary>
    /// Drives this bot against one rival. P1_* objects belong to the rival and P2_* objects belong
    /// to the bot itself. Only the bot's controls (Jugador2_script) are written; the rival is only
    /// read. Each call sets the two button flags so that exactly one of raising (BtnElevando) or
    /// paying out line (BtnAlargando) is on.
    /// </summary>
    public void Comision_enemy(GameObject P1_v, GameObject P2_v, GameObject P1_p, GameObject P2_p, GameObject P1_c, GameObject P2_c)
    {
        // Jugador2_script is the bot's own Mov_volantin and the only one whose buttons change. If
        // the kite has no such component, GetComponent gives null and the button writes below
        // fail.
        Mov_volantin Jugador2_script = P2_v.GetComponent<Mov_volantin>();
        // Only hilo and Comision_Pos are read from this rival component.
        Mov_volantin Jugador_script = P1_v.GetComponent<Mov_volantin>();

        // "UI Root" is looked up by name on every call. It must carry a hilos component whose
        // hilo_tipo table covers every rival's hilo value, or the lookup below fails.
        GameObject Hilos_object = GameObject.Find("UI Root");
        hilos Hilos_script = Hilos_object.GetComponent<hilos>();
        // The rival's line type is read by using its hilo value as an index into the shared
        // hilo_tipo table on "UI Root". Type 0 and every non-zero type choose opposite manoeuvres
        // below.
        int Hilo_jugador = Hilos_script.hilo_tipo[Jugador_script.hilo];

        // Donde compares the two cameras, not the kites. The plotting step compares the
        // _volantin_pos anchors separately.
        string Donde = "";

        // Donde is set from the camera x positions. A rival camera farther along +x gives
        // "izquierda", and a smaller x gives "derecha". When both x values are equal Donde stays
        // empty, and every later test on Donde then takes its non-"izquierda" side.
        if (P1_c.transform.position.x > P2_c.transform.position.x)
        {
            // Example: a rival camera at x = 40 and a bot camera at x = 10 give "izquierda".
            Donde = "izquierda";
        }
        else if (P1_c.transform.position.x < P2_c.transform.position.x)
        {
            // Example: a rival camera at x = 5 and a bot camera at x = 10 give "derecha". The
            // plotting step tests only for "izquierda", so this value and the empty one lead to
            // the same choices.
            Donde = "derecha";
        }

        // This is the gap between the two Comision_Pos points kept by each kite's Mov_volantin. A
        // value of exactly 0, when both points coincide, falls outside the contact window below.
        float distancia_comision = Vector3.Distance(Jugador_script.Comision_Pos, Jugador2_script.Comision_Pos);
        // This measures the rival's kite to the rival's own camera, not to the bot's. The 10-unit
        // test below therefore reacts to how close the rival kite is to its camera.
        float distancia = Vector3.Distance(P1_v.transform.position, P1_c.transform.position);

        // The branches form a priority list, and the first match wins. First, an expired raise
        // timer always returns to paying out line. Next comes the low-and-heading-up raise, then
        // the kite being within 10 units of its camera, then depth gaps of 20 units to the rival.
        // The contact window comes after those, and plotting a manoeuvre is last.
        if (tiempo_bool && tiempo > 4)
        {
            // This is the only branch that ends a timed raise by time alone. The Go* flags stay
            // set, so the manoeuvre step further down can start a new raise in this same call.
            Jugador2_script.BtnElevando = false;
            Jugador2_script.BtnAlargando = true;

            // Clearing tiempo_bool here also keeps the second step of any pending manoeuvre from
            // clearing its flag on this call, because those checks need tiempo_bool.
            tiempo_bool = false;
        }
        else if (tempY < 10 && arriba && !tiempo_bool)
        {
            Jugador2_script.BtnElevando = true;
            Jugador2_script.BtnAlargando = false;
            tiempo_bool = true;
            tiempo = 0;
        }
        else if (distancia < 10)
        {
            // No timer or flag changes here. A pending manoeuvre can still act further down in
            // this call, because the manoeuvre chain always runs after this priority chain.
            Jugador2_script.BtnElevando = false;
            Jugador2_script.BtnAlargando = true;
        }
        else if (P1_v.transform.position.z > P2_v.transform.position.z + 20 && !tiempo_bool)
        {
            // Example: with the rival kite at z = 150 and the bot kite at z = 120, 150 > 140, so
            // the bot pays out line. With the bot kite at z = 135, 150 is not above 155, so this
            // branch is skipped.
            Jugador2_script.BtnElevando = false;
            Jugador2_script.BtnAlargando = true;
        }
        else if (P1_v.transform.position.z < P2_v.transform.position.z - 20 && !tiempo_bool && arriba)
        {
            // This is the mirror case, where the rival is more than 20 units behind on z. The
            // timer is not started, so this raise lasts until another rule changes the buttons.
            Jugador2_script.BtnElevando = true;
            Jugador2_script.BtnAlargando = false;
        }
        else if (distancia_comision > 0 && distancia_comision < 3.2)
        {
            // Example: cut points 2.5 units apart fall inside the window. A gap of 3.2 or more
            // does not, and neither does a gap of exactly 0.
            Jugador2_script.BtnElevando = false;
            Jugador2_script.BtnAlargando = true;
            Goderecha = false;
            Goarriba = false;
            Godizquierda = false;
            // With tiempo_bool off and every Go* flag cleared, no branch of the manoeuvre chain
            // further down can match on this call, so paying out line is the final state.
            tiempo_bool = false;
        }
        else
        {
            // Plotting depends on three things: whether the bot's cut point is below or above the
            // rival's, which side the rival's kite anchor is on, and the rival's line type. The
            // chosen Go* flags are fields, so they persist across calls until one of the branches
            // below clears them. More than one flag can be set at once.
            if (Jugador2_script.Comision_Pos.y < Jugador_script.Comision_Pos.y)
            {
                // Only strict comparisons are used here and on the anchor x values. Equal heights
                // or equal anchor x values leave every Go* flag as it was.
                if (P1_p.transform.position.x > P2_p.transform.position.x)
                {
                    // Example: the bot's cut point is lower, the rival anchor is at a larger x,
                    // and the rival camera is at a larger x. A type-0 rival then sends the bot up,
                    // and any other type sends it right.
                    if (Donde == "izquierda")
                    {
                        if (Hilo_jugador == 0)
                        {
                            Goarriba = true;
                        }
                        else
                        {
                            Goderecha = true;
                        }
                    }
                    else
                    {
                        if (Hilo_jugador == 0)
                        {
                            Goderecha = true;
                        }
                        else
                        {
                            Goarriba = true;
                        }
                    }
                }
                else if (P1_p.transform.position.x < P2_p.transform.position.x)
                {
                    // This mirrors the case above with the rival anchor at a smaller x. Left takes
                    // the place of right, and the line type again swaps the two choices depending
                    // on Donde.
                    if (Donde == "izquierda")
                    {
                        if (Hilo_jugador == 0)
                        {
                            Godizquierda = true;
                        }
                        else
                        {
                            Goarriba = true;
                        }
                    }
                    else
                    {
                        if (Hilo_jugador == 0)
                        {
                            Goarriba = true;
                        }
                        else
                        {
                            Godizquierda = true;
                        }
                    }
                }
            }
            else if (Jugador2_script.Comision_Pos.y > Jugador_script.Comision_Pos.y)
            {
                // Here the bot's cut point is higher than the rival's. A non-zero line type sends
                // the bot up in three of the four anchor and side cases. A type-0 rival triggers a
                // move in only two of them.
                if (P1_p.transform.position.x > P2_p.transform.position.x)
                {
                    if (Donde == "izquierda")
                    {
                        if (Hilo_jugador == 0)
                        {
                            Goderecha = true;
                        }
                        else
                        {
                            Goarriba = true;
                        }
                    }
                    else
                    {
                        // In this case only a non-zero line type triggers a move. A type-0 rival
                        // leaves the current flags unchanged.
                        if (Hilo_jugador != 0)
                        {
                            Goarriba = true;
                        }
                    }
                }
                else if (P1_p.transform.position.x < P2_p.transform.position.x)
                {
                    if (Donde == "izquierda")
                    {
                        // As in the matching case above, a type-0 rival leaves the flags unchanged
                        // here.
                        if (Hilo_jugador != 0)
                        {
                            Goarriba = true;
                        }
                    }
                    else
                    {
                        // This is the one case where the line type does not matter. The bot always
                        // heads left.
                        Godizquierda = true;
                    }
                }
            }
        }

        // Carrying out a manoeuvre works in two steps. While the kite points in the wanted
        // direction, the bot raises it and starts the timer. After that, once the bot's kite is
        // more than 25 units past the rival's kite on that axis, the bot pays out line and clears
        // the flag. The order here matters: right is checked before up, and up before left, so
        // with several flags set the earliest one is served.
        if (Goderecha && derecha)
        {
            // The manoeuvre chain runs after the priority chain on every call. Any button state it
            // sets overrides what the branches above chose in this call.
            Jugador2_script.BtnElevando = true;
            Jugador2_script.BtnAlargando = false;
            tiempo_bool = true;
        }
        else if (tiempo_bool && Goderecha)
        {
            // Example: with the rival's kite at x = 100, this clears only once the bot's kite
            // passes x = 125. Until then the button state from earlier in the call is left as it
            // is.
            if (P2_v.transform.position.x > P1_v.transform.position.x + 25)
            {
                Jugador2_script.BtnElevando = false;
                Jugador2_script.BtnAlargando = true;
                tiempo_bool = false;
                Goderecha = false;
            }
        }
        else if (Goarriba && arriba)
        {
            // This starts the climb while the kite points up. The matching check below then
            // watches y instead of x.
            Jugador2_script.BtnElevando = true;
            Jugador2_script.BtnAlargando = false;
            tiempo_bool = true;
        }
        else if (tiempo_bool && Goarriba)
        {
            // This uses the same 25-unit margin as the right turn, measured on y. The bot must
            // climb above the rival's kite height plus 25.
            if (P2_v.transform.position.y > P1_v.transform.position.y + 25)
            {
                // Example: with the rival kite at y = 60, the bot must pass y = 85 before Goarriba
                // clears.
                Jugador2_script.BtnElevando = false;
                Jugador2_script.BtnAlargando = true;
                tiempo_bool = false;
                Goarriba = false;
            }
        }
        else if (Godizquierda && izquierda)
        {
            // This is reached whenever the four branches above do not match. That can still happen
            // with Goderecha or Goarriba set, as long as the timer is off and the heading does not
            // match them.
            Jugador2_script.BtnElevando = true;
            Jugador2_script.BtnAlargando = false;
            tiempo_bool = true;
        }
        else if (tiempo_bool && Godizquierda)
        {
            // Example: with the rival kite at x = 100, the bot must go below x = 75 before
            // Godizquierda clears.
            if (P2_v.transform.position.x < P1_v.transform.position.x - 25)
            {
                Jugador2_script.BtnElevando = false;
                Jugador2_script.BtnAlargando = true;
                tiempo_bool = false;
                Godizquierda = false;
            }
        }
    }
    /// <summary>
    /// Runs every frame. It finds this bot's own kite, camera and anchor by id, classifies the
    /// heading, and then applies its own rules before hunting for a rival. id must be one of 2 to
    /// 10, because only those values assign Jugador_script and the objects, and they are used right
    /// after.
    /// </summary>
    public void detect()
    {
        // These locals are fetched again by name on every call rather than cached, so a replaced
        // scene object is picked up on the next frame.
        GameObject P2_cam = null;
        GameObject P2_v = null;
        GameObject P2_v_pos = null;
        Mov_volantin Jugador_script = null;
        if (id == 2)
        {
            // Example: id 2 uses P2_camera, P2_volantin and P2_volantin_pos. Each later branch
            // swaps in its own number in the same three names.
            P2_cam = GameObject.Find("P2_camera");
            P2_v = GameObject.Find("P2_volantin");
            P2_v_pos = GameObject.Find("P2_volantin_pos");
            // GetComponent is called directly on the Find result, so a missing kite makes this
            // line fail before any rule runs.
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 3)
        {
            P2_cam = GameObject.Find("P3_camera");
            P2_v = GameObject.Find("P3_volantin");
            P2_v_pos = GameObject.Find("P3_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 4)
        {
            P2_cam = GameObject.Find("P4_camera");
            P2_v = GameObject.Find("P4_volantin");
            P2_v_pos = GameObject.Find("P4_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 5)
        {
            P2_cam = GameObject.Find("P5_camera");
            P2_v = GameObject.Find("P5_volantin");
            P2_v_pos = GameObject.Find("P5_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 6)
        {
            P2_cam = GameObject.Find("P6_camera");
            P2_v = GameObject.Find("P6_volantin");
            P2_v_pos = GameObject.Find("P6_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 7)
        {
            P2_cam = GameObject.Find("P7_camera");
            P2_v = GameObject.Find("P7_volantin");
            P2_v_pos = GameObject.Find("P7_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 8)
        {
            P2_cam = GameObject.Find("P8_camera");
            P2_v = GameObject.Find("P8_volantin");
            P2_v_pos = GameObject.Find("P8_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 9)
        {
            P2_cam = GameObject.Find("P9_camera");
            P2_v = GameObject.Find("P9_volantin");
            P2_v_pos = GameObject.Find("P9_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }
        else if (id == 10)
        {
            P2_cam = GameObject.Find("P10_camera");
            P2_v = GameObject.Find("P10_volantin");
            P2_v_pos = GameObject.Find("P10_volantin_pos");
            Jugador_script = P2_v.GetComponent<Mov_volantin>();
        }

        // A still kite (quieto) is left untouched. The timer does not advance and no buttons are
        // changed on that call.
        if (Jugador_script.quieto)
        {
            // Returning here also skips the heading update, so the flags keep the values they had
            // on the last call where the kite was not still.
            return;
        }

        // tempY is the anchor's height above the camera. Every "too low" test below compares
        // against it.
        tempY = P2_v_pos.transform.position.y - P2_cam.transform.position.y;
        // Example: with the default Distancia of 150, the kite counts as too far once it is more
        // than 170 units from the camera.
        DistanciaMax = Distancia + 20;

        // The timer grows by a fixed 0.02 per call rather than by real time. Example: tiempo > 4
        // is reached after 200 calls of running, and tiempo > 5 after 250.
        if (tiempo_bool)
        {
            tiempo += 0.02f;
        }
        // While the too-far state is set, the timer is forced to run, so the AmuyLejos recovery
        // below can wait out its 5-unit delay.
        if (AmuyLejos)
        {
            tiempo_bool = true;
        }

        // Heading is read by matching the kite's Euler angles against eight fixed poses. Each pose
        // has a narrow window of about ±1 degree on y and z and a few degrees on x. A pose is
        // accepted only while its own flag is still false. So when the same pose holds on the next
        // call, that branch is skipped and the final else clears every flag. In practice a flag is
        // true only on the call that first matches it.
        if (P2_v.transform.eulerAngles.x > 89 && P2_v.transform.eulerAngles.x < 95 && P2_v.transform.eulerAngles.y > 179 && P2_v.transform.eulerAngles.y < 181 && (P2_v.transform.eulerAngles.z > 359 || P2_v.transform.eulerAngles.z < 1) && !arriba)
        {
            // Example: eulerAngles (90, 180, 0) match the arriba pose. Both z = 0.5 and z = 359.5
            // pass the wrapped z test.
            arriba = true;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if (P2_v.transform.eulerAngles.x > 39 && P2_v.transform.eulerAngles.x < 45 && P2_v.transform.eulerAngles.y > 269 && P2_v.transform.eulerAngles.y < 271 && P2_v.transform.eulerAngles.z > 89 && P2_v.transform.eulerAngles.z < 91 && !arriba_derecha)
        {
            // Example: (42, 270, 90) matches arriba_derecha.
            arriba_derecha = true;
            arriba = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if ((P2_v.transform.eulerAngles.x > 359 || P2_v.transform.eulerAngles.x < 5) && P2_v.transform.eulerAngles.y > 269 && P2_v.transform.eulerAngles.y < 271 && P2_v.transform.eulerAngles.z > 89 && P2_v.transform.eulerAngles.z < 91 && !derecha)
        {//0,270,90
            // The x test wraps past 0, taking values above 359 or below 5. So (2, 270, 90) matches
            // and (358, 270, 90) does not.
            derecha = true;
            arriba = false;
            arriba_derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if (P2_v.transform.eulerAngles.x > 319 && P2_v.transform.eulerAngles.x < 325 && P2_v.transform.eulerAngles.y > 269 && P2_v.transform.eulerAngles.y < 271 && P2_v.transform.eulerAngles.z > 89 && P2_v.transform.eulerAngles.z < 91 && !derecha_abajo)
        {
            // Example: (322, 270, 90) matches derecha_abajo. It shares its y and z windows with
            // derecha and differs only in x.
            derecha_abajo = true;
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if (P2_v.transform.eulerAngles.x > 269 && P2_v.transform.eulerAngles.x < 275 && (P2_v.transform.eulerAngles.y > 359 || P2_v.transform.eulerAngles.y < 1) && (P2_v.transform.eulerAngles.z > 359 || P2_v.transform.eulerAngles.z < 1) && !abajo)
        {
            // Example: (272, 0, 0) matches abajo, with y and z both using the wrapped test around
            // 0. This is the heading the too-far recovery waits for.
            abajo = true;
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if (P2_v.transform.eulerAngles.x > 319 && P2_v.transform.eulerAngles.x < 325 && P2_v.transform.eulerAngles.y > 89 && P2_v.transform.eulerAngles.y < 91 && P2_v.transform.eulerAngles.z > 269 && P2_v.transform.eulerAngles.z < 271 && !abajo_izquierda)
        {
            // Example: (322, 90, 270) matches abajo_izquierda. The left-side poses use y 90 and z
            // 270, where the right-side poses use 270 and 90.
            abajo_izquierda = true;
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            izquierda = false;
            izquierda_arriba = false;
        }
        else if ((P2_v.transform.eulerAngles.x > 359 || P2_v.transform.eulerAngles.x < 5) && P2_v.transform.eulerAngles.y > 89 && P2_v.transform.eulerAngles.y < 91 && P2_v.transform.eulerAngles.z > 269 && P2_v.transform.eulerAngles.z < 271 && !izquierda)
        {//0,90,270
            // This is the pose that Godizquierda waits for in Comision_enemy before it raises.
            izquierda = true;
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda_arriba = false;
        }
        else if (P2_v.transform.eulerAngles.x > 29 && P2_v.transform.eulerAngles.x < 35 && P2_v.transform.eulerAngles.y > 89 && P2_v.transform.eulerAngles.y < 91 && P2_v.transform.eulerAngles.z > 269 && P2_v.transform.eulerAngles.z < 271 && !izquierda_arriba)
        {
            // Example: (32, 90, 270) matches izquierda_arriba. Its x window of 29 to 35 is not the
            // same as arriba_derecha's 39 to 45.
            izquierda_arriba = true;
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
        }
        else
        {
            // Any angles outside the eight windows end here with every flag false. So does a
            // repeat of the pose that is already flagged.
            arriba = false;
            arriba_derecha = false;
            derecha = false;
            derecha_abajo = false;
            abajo = false;
            abajo_izquierda = false;
            izquierda = false;
            izquierda_arriba = false;
        }

        // Rules for the bot's own kite run in priority order. Beyond 500 units from the camera the
        // line counts as cut. After that come the low-and-heading-up raise, the end of a descent,
        // and the end of the too-far wait. Rival seeking only happens when none of these apply.
        distance = Vector3.Distance(P2_cam.transform.position, P2_v.transform.position);
        // Cortado is passed this bot's id. The id != 1 test matches only because ids outside 2 to
        // 10 never reach this point.
        if (distance > 500 && id != 1)
        {
            // Cortado is called on every frame while the kite stays beyond 500 units. No buttons
            // are changed and no rival is sought on those frames.
            Jugador_script.Cortado(id);
        }
        else if (tempY < 10 && arriba)
        {
            // Example: the anchor is 8 units above the camera while the kite points up, so a timed
            // raise starts from tiempo 0. Comision_enemy is not reached on this call.
            Jugador_script.BtnElevando = true;
            Jugador_script.BtnAlargando = false;
            tiempo_bool = true;
            tiempo = 0;
        }
        else if (ABajando && tempY < 40)
        {
            // This ends the climb started by the too-far recovery once tempY is under 40.
            // Comision_enemy is not reached on that call.
            Jugador_script.BtnElevando = false;
            Jugador_script.BtnAlargando = true;
            ABajando = false;
        }

        else if (AmuyLejos && tiempo > 5 && abajo)
        {
            // Example: AmuyLejos is set, tiempo has passed 5 after roughly 250 timed calls, and
            // the kite points abajo. The bot raises, leaves the too-far state and sets ABajando,
            // so the rule above can switch back to paying out line.
            Jugador_script.BtnElevando = true;
            Jugador_script.BtnAlargando = false;
            tiempo_bool = false;
            AmuyLejos = false;
            tiempo = 0;
            ABajando = true;
        }
        else
        {
            // Arrays hold 11 slots so that player numbers 1 to 10 can be used directly as indexes;
            // slot 0 stays empty. Every kite P1 to P10 must exist in the scene with a Mov_volantin
            // component, or the lookup below fails.
            GameObject[] volantines = new GameObject[11];
            Mov_volantin[] volantines_script = new Mov_volantin[11];
            for (int j = 1; j <= 10; j++)
            {
                // Each name is built by concatenation, so j = 10 gives "P10_volantin". The bot's
                // own kite is among the ten lookups.
                volantines[j] = GameObject.Find("P" + j + "_volantin");
                volantines_script[j] = volantines[j].GetComponent<Mov_volantin>();
            }

            // With id in range, volantines[id] is the bot's own kite, read from the same array as
            // its rivals.
            if (id >= 2 && id <= 10)
            {
                float[] distancias = new float[11];
                for (int j = 1; j <= 10; j++)
                {
                    // The bot's own slot keeps distance 0. The nearest-rival test skips it through
                    // k != id, so it never wins by default.
                    if (j != id)
                    {
                        // Each distance runs from kite to kite, from the bot's kite to kite j.
                        // Cameras play no part in choosing the nearest kite.
                        distancias[j] = Vector3.Distance(volantines[id].transform.position, volantines[j].transform.position);
                    }
                }

                // The sentinel is the literal text "null", not a null reference. Buscar matches no
                // branch for it, and the check below compares against the same text.
                Enemy_Detect = "null";
                for (int j = 1; j <= 10; j++)
                {
                    if (j == id)
                    {
                        continue;
                    }

                    // Example with bot id 2 and kites P1, P3 and P4 at 30, 50 and 80 units: for j
                    // = 1 every other distance is larger, so P1 is nearest. For j = 3, P1's 30 is
                    // not larger than 50, so mas_cercano turns false.
                    bool mas_cercano = true;
                    for (int k = 1; k <= 10; k++)
                    {
                        // A rival j counts as nearest only if it is strictly closer than every
                        // other kite. A tie in distance leaves no rival marked nearest, so
                        // Enemy_Detect stays "null" for that call.
                        if (k != id && k != j && !(distancias[j] < distancias[k]))
                        {
                            mas_cercano = false;
                        }
                    }

                    // Only the single nearest kite is considered. If it is still (quieto), already
                    // cut (cortado), or not farther along z than this bot's camera, no farther
                    // kite is tried. The bot then behaves as if it has no rival.
                    if (mas_cercano && !volantines_script[j].quieto && !volantines_script[j].cortado && P2_cam.transform.position.z < volantines[j].transform.position.z)
                    {
                        // Example: the nearest kite is P4, it is neither still nor cut, and its z
                        // is greater than the bot camera's z. Enemy_Detect becomes "P4" and the
                        // search ends.
                        Enemy_Detect = "P" + j;
                        break;
                    }
                }
            }

            // With no rival, the bot only manages its own range. Once the kite is past
            // DistanciaMax and more than 10 units up, it raises the kite if it is pointing up or
            // up-diagonal. That raise also enters the too-far state. For any other heading it pays
            // out line. In every other case it also pays out line.
            if (Enemy_Detect == "null")
            {
                // Example: with the default Distancia of 150, a kite 180 units away and an anchor
                // 30 units above the camera, the kite is past the limit, so the heading decides
                // between raising and paying out line.
                if (!AmuyLejos && distance > DistanciaMax && tempY > 10)
                {
                    if (arriba || arriba_derecha || izquierda_arriba)
                    {
                        Jugador_script.BtnElevando = true;
                        Jugador_script.BtnAlargando = false;
                        // Entering the too-far state here resets tiempo to 0, and the next call
                        // forces tiempo_bool on. The recovery in the rule chain above then fires
                        // once tiempo passes 5 while the heading is abajo.
                        AmuyLejos = true;
                        tiempo = 0;
                    }
                    else
                    {
                        Jugador_script.BtnElevando = false;
                        Jugador_script.BtnAlargando = true;
                    }
                }
                else
                {
                    // This also covers calls made while AmuyLejos is already set, so the kite pays
                    // out line during the too-far wait.
                    Jugador_script.BtnElevando = false;
                    Jugador_script.BtnAlargando = true;
                }
            }
            else
            {
                // Buscar looks the rival up again by name from Enemy_Detect and this bot's id. It
                // then runs Comision_enemy on the same call.
                Buscar();
            }
        }
    }
}
