using UnityEngine;

/// <summary>
/// The host's part for the tests, as the example plays it: makes objects and delivers the engine's
/// messages.
/// </summary>
public static class Host
{
    // An object with a Collider and a Renderer, then T.
    public static T Make<T>() where T : Component
    {
        GameObject obj=new GameObject(typeof(T).Name);
        obj.AddComponent<Collider>();
        obj.AddComponent<Renderer>();
        return obj.AddComponent<T>();
    }

    // A player's collider, on a body of mass 2.
    public static Collider Player()
    {
        GameObject obj=new GameObject("Player");
        obj.AddComponent<Rigidbody>().mass = 2f;
        return obj.AddComponent<Collider>();
    }

    public static void Start(Component c)
    {
        c.gameObject.SendMessage("Awake");
        c.gameObject.SendMessage("Start");
    }

    // Frames of 0.02 s: a physics step, then an update.
    public static void Step(Component c, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            c.gameObject.SendMessage("FixedUpdate");
            c.gameObject.SendMessage("Update");
        }
    }

    public static void Send(Component c, string message, Collider other)
    {
        c.gameObject.SendMessage(message, other);
    }

    public static Color ColorOf(Component c)
    {
        return c.GetComponent<Renderer>().material.color;
    }
}
