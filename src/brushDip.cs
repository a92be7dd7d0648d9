/*
 * Sets sprite draw order for a brush sequence: the brush objects found by name are set to sorting
 * order 26. Each onlayer method activates LEMON_LAYER, STRAW_LAYER or CAHRCOL_LAYER on the
 * spacharacter_7 component of ScriptObject and sets it to order 27, so that layer draws in front
 * of the brushes.
 */
using UnityEngine;
using ralsanix;

public class brushDip : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void order_change()
    {
        elnerex.sorting_order("brush", 26);
    }
    public void starw_order_change()
    {
        elnerex.sorting_order("brush (1)", 26);
    }

    public void lem_order_change()
    {
        elnerex.sorting_order("brush (2)", 26);
    }
    public void onlayeroflemon()
    {
        // ScriptObject is looked up by name on every call and must be active. The layer is
        // switched on before its order is set.
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().LEMON_LAYER.SetActive(true);
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().LEMON_LAYER.GetComponent<SpriteRenderer>().sortingOrder = 27;
    }



    public void order_change_str()
    {
        elnerex.sorting_order("brush_str", 26);
    }
    public void onlayerofstr()
    {
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().STRAW_LAYER.SetActive(true);
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().STRAW_LAYER.GetComponent<SpriteRenderer>().sortingOrder = 27;
    }

    public void onlayerocharcol()
    {
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().CAHRCOL_LAYER.SetActive(true);
        GameObject.Find("ScriptObject").GetComponent<spacharacter_7>().CAHRCOL_LAYER.GetComponent<SpriteRenderer>().sortingOrder = 27;
    }

}
