/*
 * Writes the given string into the Text on the object's first child and returns the same object,
 * so calls can be chained.
 */
using UnityEngine;
using UnityEngine.UI;

public static class GameExpansion
{
    public static GameObject SetObjTextData(this GameObject obj, string data)
    {
        obj.transform.GetChild(0).GetComponent<Text>().text = data;
        return obj;
    }
}
