// Stands in for NGUI's EventDelegate: a callback held in the lists of buttons, tweens, toggles and inputs.
// Set in code it holds a callback; in a prefab it is serialized as the object whose script has the handler, the
// handler's name and its parameters: {"target": "<path>", "methodName": "OnLoginMsg", "parameters": [{"obj": "<path>"}]}.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    /// <summary>A handler's argument: the object at a path in the prefab, or the value of a field or property of it or of one of its components.</summary>
    [Serializable]
    public class Parameter
    {
        public UnityEngine.Object obj;
        public string field;

        internal object Value(Type type)
        {
            object value = obj;
            if (!string.IsNullOrEmpty(field))
            {
                // The field or property of that name on the object, or on one of its components.
                GameObject go = obj as GameObject;
                foreach (object owner in go != null ? go.GetComponents<Component>() : new object[] { obj })
                {
                    PropertyInfo property = owner.GetType().GetProperty(field);
                    FieldInfo info = owner.GetType().GetField(field);
                    if (property != null || info != null)
                    {
                        return property != null ? property.GetValue(owner) : info.GetValue(owner);
                    }
                }
                return null;
            }
            else if (type == typeof(GameObject) && obj is Component)
            {
                value = ((Component)obj).gameObject;
            }
            else if (typeof(Component).IsAssignableFrom(type) && obj is GameObject)
            {
                value = ((GameObject)obj).GetComponent(type);
            }
            return value;
        }
    }

    [SerializeField] GameObject target;
    [SerializeField] string methodName;
    [SerializeField] Parameter[] parameters;

    Callback _callback;

    public EventDelegate(Callback call)
    {
        _callback = call;
    }

    public bool Execute()
    {
        if (_callback != null)
        {
            _callback();
            return true;
        }
        if (target == null || string.IsNullOrEmpty(methodName))
        {
            return false;
        }
        // The handler is the method of that name on one of the target's scripts.
        int count = parameters == null ? 0 : parameters.Length;
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                ParameterInfo[] infos = method.GetParameters();
                if (method.Name != methodName || infos.Length != count)
                {
                    continue;
                }
                object[] args = new object[count];
                for (int i = 0; i < count; i++)
                {
                    args[i] = parameters[i].Value(infos[i].ParameterType);
                }
                method.Invoke(script, args);
                return true;
            }
        }
        Debug.LogError("EventDelegate: no script on " + target.name + " has " + methodName + " with " + count + " parameters");
        return false;
    }

    /// <summary>
    /// Runs the delegates in order; one may remove itself or another from the list while it runs.
    /// </summary>
    internal static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        EventDelegate[] copy = list.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            if (list.Contains(copy[i]))
            {
                copy[i].Execute();
            }
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }
}
