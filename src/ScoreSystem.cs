/*
 * Keeps the score in a static counter that pickups add to, and draws it centred near the top of
 * the screen every GUI pass.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreSystem : MonoBehaviour
{
    [NonSerialized]
    public static int myScore;
    
    public GUISkin guiSkin;
    
    static ScoreSystem()
    {
        myScore = 0;
    }
    
    public ScoreSystem()
    {
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.UpperCenter;
        // The box is 200 wide and starts 100 left of centre, which centres it.
        GUI.Label(new Rect(Screen.width / 2 - 100, 60, 200, 100), RuntimeServices.op_Addition("shifties: ", myScore), style);
    }
    
    public virtual void Main()
    {
    }
}
