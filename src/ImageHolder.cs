/*
 * Holds public Material fields that are set in the Inspector, several to a declaration. The class
 * has no methods, so it serves only as a container for these references.
 */
using UnityEngine;

public class ImageHolder : MonoBehaviour {

    public Material charmander, charmeleon, charizard;
    public Material bulbasaur, ivysaur, venusaur;
    public Material squirtle, wartortle, blastoise;
    public Material caterpie, metapad, butterfree, beedrill;
    public Material pidgey, pidgeotto, pidgeot;
    public Material rattata, raticate;
    public Material spearow, fearow;
    public Material ekans, arbok;
    public Material pikachu;
    public Material nidoran, nidorina, nidoqueen;
    public Material jiggly;
    public Material zubat, golbat;
    public Material meowth;
    public Material mankey;
    public Material growlithe;
    public Material abra;
    public Material machop;
    public Material bellsprout;
    public Material geodude, graveler;
    public Material magnemite;
    public Material gastly;
    public Material onix;
    public Material cubone;
    public Material paras;
    /// <summary>
    /// _mat stands apart from the named fields, and nothing in this class assigns or reads it.
    /// </summary>
    public Material _mat;
}
