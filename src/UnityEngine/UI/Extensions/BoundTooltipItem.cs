/*
 * Acts as one shared tooltip panel that BoundTooltipTrigger components show and hide. On Awake it
 * stores itself in a static field, finds a child Text if none is set, and hides itself.
 * ShowTooltip sets its text, moves it to the given position plus ToolTipOffset and activates it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
    [AddComponentMenu("UI/Extensions/Bound Tooltip/Tooltip Item")]
    public class BoundTooltipItem : MonoBehaviour
    {
        public Text TooltipText;
        public Vector3 ToolTipOffset;

        /// <summary>
        /// Holds the last item to run Awake; Instance searches the scene only while this is null.
        /// </summary>
        private static BoundTooltipItem instance;

        /// <summary>
        /// Uses activeSelf, so this can be true while a parent keeps the panel hidden.
        /// </summary>
        public bool IsActive
        {
            get { return gameObject.activeSelf; }
        }

        private void Awake()
        {
            instance = this;

            // Takes the first child Text when none is assigned in the inspector.
            if (!TooltipText)
            {
                TooltipText = GetComponentInChildren<Text>();
            }

            HideTooltip();
        }

        public void ShowTooltip(string text, Vector3 pos)
        {
            if (TooltipText.text != text)
            {
                TooltipText.text = text;
            }

            //add the offset to our position
            transform.position = pos + ToolTipOffset;

            //show the tooltip
            gameObject.SetActive(true);
        }

        public void HideTooltip()
        {
            gameObject.SetActive(false);
        }

        public static BoundTooltipItem Instance
        {
            get
            {
                if (instance == null)
                {
                    // FindObjectOfType returns only active objects, so an item already hidden by
                    // its Awake is reached through the stored field instead.
                    instance = FindObjectOfType<BoundTooltipItem>();
                }

                return instance;
            }
        }
    }
}
