/*
 * Creates a RevMob session in Awake from the platform-to-app-id table, so it exists before Start
 * shows a fullscreen ad.
 */
using System.Collections.Generic;
using UnityEngine;

/// revmob script idi
public class revKod : MonoBehaviour
{
    private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>()
        {
            { "Android", "YOUR_REVMOB_APP_ID" }
        };
    private RevMob revmob;

    void Awake()
    {
        revmob = RevMob.Start(REVMOB_APP_IDS, "zemin");
    }

    void Start()
    {
        revmob.ShowFullscreen();
    }

}
