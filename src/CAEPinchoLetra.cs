/*
 * Declares an empty component that adds no fields or behaviour when attached.
 */
using UnityEngine;
using UnityEngine.UI;

public class CAEPinchoLetra : MonoBehaviour
{
   
}
