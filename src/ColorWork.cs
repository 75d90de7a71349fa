/*
 * Reports through the ref flag whether painting may go on, by comparing the paint area's colour
 * with (1,0,0,0) when the final flag is set, and logging each result.
 */
using UnityEngine;

public class ColorWork : MonoBehaviour
{
   public void Paint(ref bool allow, Color[] brushArea, Color[] paintArea,bool final)
    {
        // When final is false, or brushArea is empty, allow keeps whatever value the caller passed
        // in.
        if (final)
        {
            for (int i = 0; i < brushArea.Length; i++)
            {
                // Both branches return, so only index 0 decides: allow becomes false exactly when
                // paintArea[0] equals (1,0,0,0), and true otherwise.
                if(paintArea[i] == new Color(1,0,0,0))
                {
                    Debug.Log(paintArea[i]+"  If");
                    allow = false;
                    return;
                }
                else
                {
                    Debug.Log(paintArea[i] + " else");
                    allow = true;
                    return;
                }
            }
        }
    }

   
}
