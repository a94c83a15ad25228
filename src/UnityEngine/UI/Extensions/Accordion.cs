/*
 * Holds the transition mode and duration for an accordion group. The required layout, size-fitter
 * and toggle-group components are added with it, and the class itself only stores the two settings
 * for other code to read.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// Adding this component also adds any missing VerticalLayoutGroup, ContentSizeFitter and
    /// ToggleGroup on the same object.
    /// </summary>
    [AddComponentMenu("UI/Extensions/Accordion/Accordion Group")]
    [RequireComponent(typeof(VerticalLayoutGroup))]
    [RequireComponent(typeof(ContentSizeFitter))]
    [RequireComponent(typeof(ToggleGroup))]
    public class Accordion : MonoBehaviour
    {
        [SerializeField]
        Transition m_Transition;
        /// <summary>
        /// Defaults to 0.3 and is not clamped, so zero or negative values are stored as given.
        /// </summary>
        [SerializeField]
        float m_TransitionDuration = 0.3f;

        // Transition type
        public enum Transition
        {
            Instant,
            Tween
        }

        // Transition mode for elements.
        public Transition transition { get { return m_Transition; } set { m_Transition = value; } }
        // Transition time for elements.
        public float transitionDuration { get { return m_TransitionDuration; } set { m_TransitionDuration = value; } }
    }
}
