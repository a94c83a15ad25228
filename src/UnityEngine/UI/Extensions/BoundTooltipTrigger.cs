/*
 * Shows the shared BoundTooltipItem with this component's text when a pointer enters or the object
 * is selected, and hides it on pointer exit or deselect. Every call goes through
 * BoundTooltipItem.Instance.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
    [AddComponentMenu("UI/Extensions/Bound Tooltip/Tooltip Trigger")]
    public class BoundTooltipTrigger : MonoBehaviour, IEventSystemHandler, IPointerExitHandler, IDeselectHandler, IPointerEnterHandler, ISelectHandler
    {
        public string text;

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Pointer position is in screen pixels; z is fixed at 0.
            StartHover(new Vector3(eventData.position.x, eventData.position.y, 0));
        }

        public void OnSelect(BaseEventData eventData)
        {
            // Selection has no pointer, so the tooltip goes to this object's own position.
            StartHover(transform.position);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            StopHover();
        }

        public void OnDeselect(BaseEventData eventData)
        {
            StopHover();
        }

        private void StartHover(Vector3 position)
        {
            // Needs a BoundTooltipItem in the scene; otherwise Instance is null.
            BoundTooltipItem.Instance.ShowTooltip(text, position);
        }

        private void StopHover()
        {
            BoundTooltipItem.Instance.HideTooltip();
        }
    }
}
