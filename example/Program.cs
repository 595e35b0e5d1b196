/*
 * Drives a scripted scene without an engine: Make builds each object with a Collider and a
 * Renderer and records it in scene, Send calls a named method on every behaviour of every object,
 * and Step plays frames as FixedUpdate then Update. Main sends Awake, then Start, to all objects,
 * then alternates frames with trigger messages carrying the player's Collider in touch, printing
 * colors, positions and flags with the clock in now.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part for one small scene: makes the objects, adds the behaviours of src/,
/// delivers Awake, Start, the frames and the trigger messages, and prints what each behaviour did.
/// </summary>
public class Program
{
    /// <summary>
    /// Every object Make creates, in creation order; Send walks it, so behaviours hear each message
    /// in that order.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();
    /// <summary>
    /// Simulated seconds, only printed: each Step frame adds Time.deltaTime, 0.02 in the stub, so
    /// 50 frames read as 1.00 s.
    /// </summary>
    static float now = 0f;
    static Collider touch;

    static void Main()
    {
        GameObject player = Make("Player");
        touch = player.GetComponent<Collider>();
        // The stub Rigidbody divides Force and Impulse pushes by this mass of 2.
        Rigidbody body = player.AddComponent<Rigidbody>();
        body.mass = 2f;

        TileDrop discoDrop = Make("DiscoTile").AddComponent<TileDrop>();
        discoDrop.holdTime = 1f;
        discoDrop.waitBeforeAutoReset = 1f;
        discoDrop.dropDepth = 2f;
        // On the same object as discoDrop, so both get every message sent there and
        // ColorOf(discoDrop) reads the one Renderer they share.
        DiscoTile disco = discoDrop.gameObject.AddComponent<DiscoTile>();
        disco.changeSpeed = 10f;
        disco.colorGradient = new Gradient();
        disco.colorGradient.colorKeys = new[] { new GradientColorKey(Color.red, 0f),
            new GradientColorKey(new Color(0f, 1f, 0f), 0.5f), new GradientColorKey(new Color(0f, 0f, 1f), 1f) };

        TileDrop game = Make("GameTile").AddComponent<TileDrop>();
        game.dropDepth = 2f;

        ColorTile colorTile = Make("ColorTile").AddComponent<ColorTile>();
        colorTile.color = new Color(0f, 0f, 1f);

        ProxiColor proxi = Make("ProxiColor").AddComponent<ProxiColor>();
        proxi.transform.position = new Vector3(20f, 0f, 0f);
        proxi.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f);

        ForceFieldv2 v2 = Make("ForceFieldv2").AddComponent<ForceFieldv2>();
        v2.direction = ForceFieldv2.DIR.UP;
        Component[] pads = { Make("ForceField").AddComponent<ForceField>(), v2, Make("ForceField_old").AddComponent<ForceField_old>() };

        SoundPlay sound = Make("SoundPlay").AddComponent<SoundPlay>();

        TriggerPSys psys = Make("TriggerPSys").AddComponent<TriggerPSys>();
        psys.psys = new[] { Make("Sparks").AddComponent<ParticleSystem>(), Make("Smoke").AddComponent<ParticleSystem>() };

        TurnScript turn = Make("Spinner").AddComponent<TurnScript>();
        turn.rotAxis = Vector3.up;
        turn.rotSpeed = 90f;
        turn.randomStartRot = false;

        // All Awakes go out before any Start, as the engine orders them.
        Send("Awake");
        Send("Start");
        Send("OnDrawGizmos");

        // 50 frames at 0.02 s are the 1 s the printed line names.
        Step(50);
        Print("Spinner", "forward " + turn.transform.forward + " after 1 s at 90 deg/s about up");

        Print("DiscoTile", "player steps on it");
        // Entry and exit go out back to back before any frame; the 12 samples, 25 frames (0.5 s)
        // apart, then follow the tile for 6 s.
        Trigger(discoDrop);
        Trigger(discoDrop, "OnTriggerExit");
        for (int i = 0; i < 12; i++)
        {
            Print("DiscoTile", "y " + discoDrop.transform.position.y.ToString("F2") + " " + ColorOf(discoDrop) +
                " bottom " + discoDrop.IsBottom() + " resetting " + discoDrop.IsResetting());
            Step(25);
        }

        game.StartDrop(true, 0.5f);
        game.SetIsWinningTile(true);
        Print("GameTile", "StartDrop(true, 0.5): dropping " + game.IsDropping() + " random " + game.IsRandomlyDropped() +
            ", SetIsWinningTile(true): winning " + game.IsWinningTile());
        Step(25);
        Print("GameTile", "after the hold " + ColorOf(game));
        Step(75);
        Print("GameTile", "auto reset: y " + game.transform.position.y.ToString("F2") + " bottom " + game.IsBottom() +
            " winning " + game.IsWinningTile() + " " + ColorOf(game));
        game.StartReset();
        Print("GameTile", "StartReset(): resetting " + game.IsResetting());
        Step(150);
        Print("GameTile", "y " + game.transform.position.y.ToString("F2") + " top " + game.IsTop());
        game.ResetProperties();
        Print("GameTile", "ResetProperties(): random " + game.IsRandomlyDropped() + " winning " + game.IsWinningTile());

        Trigger(colorTile);
        // 10 samples 0.5 s apart, from the touch to 4.5 s after it, cover the 4 s cycle the
        // ColorTile tests time.
        for (int i = 0; i < 10; i++)
        {
            Print("ColorTile", ColorOf(colorTile));
            Step(25);
        }

        Trigger(proxi);
        foreach (float x in new[] { 17.5f, 18.25f, 19.7f })
        {
            player.transform.position = new Vector3(x, 0f, 0f);
            // One frame lets the ProxiColor see the new position before the color is read; x 17.5,
            // 18.25 and 19.7 print distances 2.50, 1.75 and 0.30.
            Step(1);
            Print("ProxiColor", "distance " + (20f - x).ToString("F2") + " " + ColorOf(proxi));
        }
        Trigger(proxi, "OnTriggerExit");
        for (int i = 0; i < 2; i++)
        {
            Step(25);
            Print("ProxiColor", "left " + ColorOf(proxi));
        }

        foreach (Component pad in pads)
        {
            // Zeroed before each pad so each printed velocity is that pad's push alone.
            body.velocity = Vector3.zero;
            Trigger(pad);
            Print(pad.gameObject.name, "player velocity " + body.velocity);
        }

        Trigger(sound);
        // 100 ms of real time passes on the stub AudioSource's stopwatch; comparing played with
        // time after the second entry shows whether that entry restarted it.
        System.Threading.Thread.Sleep(100);
        float played=sound.source.time;
        Trigger(sound);
        Print("SoundPlay", "playing " + sound.source.isPlaying + ", " + played.ToString("F2") + " s since Play before the second entry, " +
            sound.source.time.ToString("F2") + " s after it");

        Trigger(psys);
        Print("TriggerPSys", "Sparks playing " + psys.psys[0].isPlaying + ", Smoke playing " + psys.psys[1].isPlaying);
    }

    static GameObject Make(string name)
    {
        GameObject obj=new GameObject(name);
        obj.AddComponent<Collider>();
        obj.AddComponent<Renderer>();
        scene.Add(obj);
        return obj;
    }

    static void Send(string message)
    {
        foreach (GameObject obj in scene)
            obj.SendMessage(message);
    }

    // The player touches or leaves target.
    static void Trigger(Component target, string message = "OnTriggerEnter")
    {
        target.gameObject.SendMessage(message, touch);
    }

    // One frame: a physics step, then an update.
    static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Send("FixedUpdate");
            Send("Update");
            now += Time.deltaTime;
        }
    }

    static string ColorOf(Component c)
    {
        return "color " + c.GetComponent<Renderer>().material.color;
    }

    static void Print(string name, string what)
    {
        Console.WriteLine(now.ToString("F2").PadLeft(6) + " s  " + name.PadRight(15) + what);
    }
}
