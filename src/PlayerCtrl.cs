/*
 * Holds GameCtrl.Bo_Charged true while a pointer is pressed on this object, clearing it on
 * release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlayerCtrl : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        GameCtrl.Bo_Charged = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        GameCtrl.Bo_Charged = false;
    }
}
