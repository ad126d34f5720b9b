// A stand-in for the Unity engine, not the engine: only the members that the scripts, the start
// and the tests call. Whoever plays the engine adds components, sets Input.keyDown for each frame
// and runs the frame with SendMessage("Update").
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape,
        Space
    }

    public class Object
    {
        public bool keptAcrossSceneLoads { get; private set; }

        public static void DontDestroyOnLoad(Object target)
        {
            target.keptAcrossSceneLoads = true;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object
    {
        List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
            {
                Call(component, methodName);
            }
        }

        static void Call(MonoBehaviour component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }
    }

    public static class Input
    {
        // The key that went down in the current frame.
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}
