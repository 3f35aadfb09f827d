/*
 * Declares an empty component with no fields or behavior.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;

public class ManejaRadioCassete : MonoBehaviour
{
}
