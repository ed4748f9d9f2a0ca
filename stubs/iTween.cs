// Stand-in for the iTween library: a tween needs a renderer and frames, so here it takes its arguments and does nothing.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear }
    public enum LoopType { none }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
    }
}
