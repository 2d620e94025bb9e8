/*
 * Shows a fire image under the pointer while pressed and hides it on release, with isAppear
 * keeping it on the mouse. Once the level's isFire is set, presses and releases are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level28_Catch : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject imgFire;

    private Vector3 startPos;

    public bool isAppear;

    public level28 level;

    private void Awake()
    {
        isAppear = false;
        startPos = imgFire.transform.position;
        imgFire.SetActive(false);
    }

    private void Update()
    {
        if (isAppear)
        {
            imgFire.transform.position = Input.mousePosition;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!level.isFire)
        {
            isAppear = true;
            imgFire.SetActive(true);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Checking isFire on release leaves the image alone after ignition, when level28_Tri has
        // already hidden it.
        if (!level.isFire)
        {
            isAppear = false;
            imgFire.SetActive(false);
        }
    }
}
