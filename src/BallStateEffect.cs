/*
 * Holds a ball state, the effect path for it, the spawned effect object and a done flag.
 */
using UnityEngine;


public class BallStateEffect  {

    public BallState    targetState = 0;
    public GameObject   goEffect    = null;
    public string       strEffect   = null;
    public bool         bDone       = false;

    public BallStateEffect( BallState bs, string path )
    {
        targetState = bs;
        strEffect = path;
        bDone = false;
    }
}
