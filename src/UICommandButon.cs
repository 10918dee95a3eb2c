/*
 * Declares a plain class whose Start and Update methods are empty.
 */
using UnityEngine;

public class UICommandButon
{
    void Start()
    {

    }

    void Update()
    {

    }
}
