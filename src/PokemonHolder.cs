/*
 * Keeps Inspector references to creature models for one battle scene, in a plain set and an e_
 * set, and caches their Animator components at startup. The serialized Types value t drives both
 * steps: in Awake it picks which GameObjects have their Animator fetched, and in OnEnable it picks
 * the name this holder object is given. Awake runs once per instance, so the cached Animators
 * reflect t as it was then. OnEnable reruns on every re-enable, hiding pixelBallAnim's object and
 * reapplying the name. Animator fields not fetched for the chosen t stay null, so code that reads
 * them has to match the scene type.
 */
using ExitGames.Client.Photon;
using UnityEngine;

/// <summary>
/// The same component serves all six scene types. A GameObject field only has to be assigned if the
/// case for this instance's t reads it in Awake, because no other field is dereferenced there.
/// </summary>
public class PokemonHolder : MonoBehaviour
{
    /// <summary>
    /// Non-prefixed models. Awake reads a subset of these, chosen by t, to fill the matching name_a
    /// Animator fields. The subset is largest for Grass, Mountain and Cave and smaller for the two
    /// gym types.
    /// </summary>
    public GameObject bulbasaur;
    public GameObject ivysaur;
    public GameObject venusar;
    public GameObject charmander;
    public GameObject charmeleon;
    public GameObject charizard;
    public GameObject squirtle;
    public GameObject wartortle;
    public GameObject blastoise;
    public GameObject caterpie;
    public GameObject metapod;
    public GameObject butterfree;
    public GameObject weedle;
    public GameObject beedrill;
    public GameObject pidgey;
    public GameObject pidgeotto;
    public GameObject pidgeot;
    public GameObject rattata;
    public GameObject raticate;
    public GameObject spearow;
    public GameObject fearow;
    public GameObject ekans;
    public GameObject arbok;
    public GameObject pikachu;
    public GameObject oddish;
    public GameObject nidoran;
    public GameObject nidorina;
    public GameObject nidoqueen;
    public GameObject jigglypuff;
    public GameObject zubat;
    public GameObject paras;
    public GameObject meowth;
    public GameObject mankey;
    public GameObject growlithe;
    public GameObject poliwag;
    public GameObject abra;
    public GameObject machop;
    public GameObject bellsprout;
    public GameObject geodude;
    public GameObject graveler;
    public GameObject slowpoke;
    public GameObject magnemite;
    public GameObject grimer;
    public GameObject gastly;
    public GameObject onix;
    public GameObject voltorb;
    public GameObject exeggcute;
    public GameObject cubone;
    public GameObject horsea;

    /// <summary>
    /// The e_ counterparts, read by the enemy half of each Awake case. Some, such as e_staryu and
    /// e_starmie, have no non-prefixed twin. Their Animators go into the e_..._a fields, and only
    /// the entries named by the active case are fetched.
    /// </summary>
    public GameObject e_bulbasaur;
    public GameObject e_ivysaur;
    public GameObject e_venusar;
    public GameObject e_charmander;
    public GameObject e_charmeleon;
    public GameObject e_charizard;
    public GameObject e_squirtle;
    public GameObject e_wartortle;
    public GameObject e_blastoise;
    public GameObject e_caterpie;
    public GameObject e_metapod;
    public GameObject e_butterfree;
    public GameObject e_weedle;
    public GameObject e_beedrill;
    public GameObject e_pidgey;
    public GameObject e_pidgeotto;
    public GameObject e_pidgeot;
    public GameObject e_rattata;
    public GameObject e_raticate;
    public GameObject e_spearow;
    public GameObject e_fearow;
    public GameObject e_ekans;
    public GameObject e_arbok;
    public GameObject e_pikachu;
    public GameObject e_nidoran;
    public GameObject e_nidorina;
    public GameObject e_nidoqueen;
    public GameObject e_jigglypuff;
    public GameObject e_zubat;
    public GameObject e_paras;
    public GameObject e_meowth;
    public GameObject e_mankey;
    public GameObject e_growlithe;
    public GameObject e_poliwag;
    public GameObject e_abra;
    public GameObject e_machop;
    public GameObject e_bellsprout;
    public GameObject e_geodude;
    public GameObject e_graveler;
    public GameObject e_slowpoke;
    public GameObject e_magnemite;
    public GameObject e_grimer;
    public GameObject e_gastly;
    public GameObject e_onix;
    public GameObject e_voltorb;
    public GameObject e_exeggcute;
    public GameObject e_cubone;
    public GameObject e_staryu;
    public GameObject e_starmie;
    public GameObject e_horsea;
    public GameObject e_oddish;

    /// <summary>
    /// These are hidden from the Inspector because Awake fills them at runtime with GetComponent.
    /// Each one stays null unless the case for t assigns it.
    /// </summary>
    [HideInInspector] //ALL
    public Animator bulbasaur_a, ivysaur_a, venusar_a, charmander_a, charmeleon_a, charizard_a, squirtle_a, wartortle_a, blastoise_a,
        pidgeotto_a, pidgeot_a, beedrill_a, pikachu_a, nidorina_a, nidoqueen_a, abra_a
        , geodude_a, graveler_a, magnemite_a, mankey_a, onix_a, pidgey_a, machop_a, bellsprout_a, meowth_a, horsea_a, oddish_a;

    /// <summary>
    /// Same scheme for the e_ models. Each gym case fills exactly three of these, while Grass,
    /// Mountain and Cave fill most of the list.
    /// </summary>
    [HideInInspector] //ENEMY
    public Animator e_bulbasaur_a, e_ivysaur_a, e_venusar_a, e_charmander_a, e_charmeleon_a, e_charizard_a, e_squirtle_a, e_wartortle_a,
        e_blastoise_a, e_pidgeotto_a, e_pidgeot_a, e_beedrill_a, e_pikachu_a, e_nidorina_a, e_nidoqueen_a, e_abra_a, e_meowth_a, e_mankey_a
        , e_geodude_a, e_graveler_a, e_magnemite_a, e_onix_a, e_slowpoke_a, e_pidgey_a, e_machop_a, e_bellsprout_a, e_staryu_a, e_starmie_a,
        e_horsea_a, e_oddish_a;

    /// <summary>
    /// This must be assigned. OnEnable dereferences it first on every enable, so a missing
    /// reference throws there and the renaming step after it never runs.
    /// </summary>
    public Animator pixelBallAnim;

    /// <summary>
    /// Scene kinds this holder can represent. Each value has its own case in both Awake and
    /// OnEnable. A new value with no cases added would get no Animators and would keep whatever
    /// name the object already has.
    /// </summary>
    public enum Types
    {
        Grass,
        Rocky,
        Cave,
        BrockGym,
        MistyGym,
        Mountain
    }

    /// <summary>
    /// Set per instance in the Inspector. Awake reads it once and OnEnable reads it on each enable,
    /// so changing it after startup changes the rename target but not which Animators were cached.
    /// </summary>
    public Types t;

    /// <summary>
    /// Caches Animators once, before the first OnEnable of an active object. Each line dereferences
    /// a GameObject field, so a field left unassigned for the chosen case throws. The remaining
    /// lines of that case then do not run, and their Animators stay null.
    /// </summary>
    void Awake()
    {
        // There is no default branch. Every declared Types value has a case, and a value outside
        // the enum matches none and leaves every Animator null.
        switch(t)
        {
            // Misty gym fetches nineteen non-prefixed Animators: the Grass set without magnemite,
            // onix, beedrill and oddish. On the enemy side it fetches only e_staryu, e_starmie and
            // e_horsea.
            case Types.MistyGym:
                // The assignments do not depend on each other, so their order changes nothing. The
                // only exception is a line that throws, because it stops every line after it in
                // the case.
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();

                //enemies
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                break;
            // Grass fetches the widest non-prefixed set. Its enemy list differs from the Mountain
            // and Cave lists only by lacking e_graveler_a.
            case Types.Grass:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                oddish_a = oddish.GetComponent<Animator>();

                //enemies
                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();
                break;
            // Mountain matches Cave line for line. For example, with t = Mountain,
            // e_graveler.GetComponent runs here, so e_graveler must be assigned, whereas a Grass
            // scene can leave it empty.
            case Types.Mountain:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                oddish_a = oddish.GetComponent<Animator>();

                //enemies
                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();
                break;
            // Cave makes the same assignments as Mountain, but as a separate case. Editing one
            // list does not change the other, so both need the same edit if they are to stay
            // alike.
            case Types.Cave:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                oddish_a = oddish.GetComponent<Animator>();

                //enemies
                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();
                break;
            // Brock gym fetches eighteen non-prefixed Animators: the Grass set minus nidoqueen,
            // graveler, magnemite, beedrill and oddish. On the enemy side it fetches only
            // e_geodude, e_graveler and e_onix.
            case Types.BrockGym:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                // Unlike Misty gym, this case skips nidoqueen and graveler. A BrockGym scene
                // therefore leaves nidoqueen_a and graveler_a null even if both models are
                // assigned.
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();

                //enemies
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                break;
        }
    }


    /// <summary>
    /// Runs on every enable, and after Awake on the first one. It hides the pixel ball's object
    /// first. It then gives this object a fixed name for its scene type, unless the object is named
    /// exactly PokemonHolder.
    /// </summary>
    void OnEnable()
    {
        // activeInHierarchy is true only when the object and all of its parents are active. If a
        // parent is inactive, this check fails and the ball's own active flag is left unchanged,
        // so the ball can reappear when that parent is activated.
        if(pixelBallAnim.gameObject.activeInHierarchy == true)
        {
            // After this, every enable that found the ball visible leaves it hidden, whatever
            // state earlier code left it in.
            pixelBallAnim.gameObject.SetActive(false);
        }

        // name and transform.name both refer to this GameObject's name. The comparison is exact
        // and case-sensitive. An object named PokemonHolder keeps that name whatever t is, while
        // one named PokemonHolder (1) with t = Cave becomes _CAVEBATTLE.
        if(transform.name != "PokemonHolder")
        {
            switch (t)
            {
                case Types.BrockGym:
                    // The inner check only avoids reassigning an equal name. After the first
                    // rename, later enables find the name already set and change nothing.
                    if(name != "_BROCKGYMBATTLE")
                    {
                        name = "_BROCKGYMBATTLE";
                    }
                    break;
                case Types.Grass:
                    if (name != "_GRASSBATTLE")
                    {
                        name = "_GRASSBATTLE";
                    }
                    break;
                case Types.Cave:
                    if (name != "_CAVEBATTLE")
                    {
                        name = "_CAVEBATTLE";
                    }
                    break;
                case Types.Mountain:
                    if (name != "_MOUNTAINBATTLE")
                    {
                        name = "_MOUNTAINBATTLE";
                    }
                    break;
                case Types.MistyGym:
                    if (name != "_MISTYGYMBATTLE")
                    {
                        name = "_MISTYGYMBATTLE";
                    }
                    break;
                // Reached only by a value outside the declared Types, which leaves the name as it
                // was.
                default:
                    break;
            }
        }
    }
}
