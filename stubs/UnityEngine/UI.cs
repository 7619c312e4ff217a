// Stand-in for UnityEngine.UI, UnityEngine.Events, UnityEngine.SceneManagement and TMPro: buttons
// whose onClick the host invokes, input fields and text labels.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        // The calls set in the Inspector: a copy made by Instantiate calls them on its own copied objects.
        readonly List<UnityAction> persistentCalls = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void AddPersistentListener(UnityAction call) { persistentCalls.Add(call); }
        public void Invoke()
        {
            foreach (UnityAction a in persistentCalls.ToArray()) a();
            foreach (UnityAction a in listeners.ToArray()) a();
        }

        internal UnityEvent CopyFor(Dictionary<Object, Object> map)
        {
            UnityEvent copy = (UnityEvent)Activator.CreateInstance(GetType());
            foreach (UnityAction a in persistentCalls)
                copy.persistentCalls.Add(a.Target is Object o && map.TryGetValue(o, out Object t) ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), t, a.Method) : a);
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        /// <summary>
        /// This Button keeps no interactable state, so nothing here stops onClick, while Unity's
        /// Button ignores clicks while it is not interactable.
        /// </summary>
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}
