// Plays the Unity player's part in a console: opens each scene's behaviour, gives it its UI fields,
// calls Awake and Start, and passes each typed line on as a click.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Player keeps one scene open at a time: scene, behaviour and fields all describe it and are
/// replaced together by Open.
/// </summary>
public class Player
{
    /// <summary>
    /// Maps the names passed to SceneManager.LoadScene to the behaviour class that Open creates; a
    /// name not listed here makes the indexer in Open throw KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type>
    {
        { "MainMenu", typeof(MainMenu) },
        { "credits", typeof(credits) },
        { "PcVsPlayer", typeof(PcVsPlayer) },
        { "EasyPVsPc", typeof(EasyPlay) },
        { "MediumPVsPc", typeof(MediumPlay) },
        { "HardPVcPc", typeof(HardPlay) },
        { "PcVsPlayerRan", typeof(RandomRules) },
        { "RandomPVsPc", typeof(RandomPlay) },
    };

    /// <summary>
    /// Contains compares types for equality, so only a field declared as exactly one of these types
    /// gets a widget.
    /// </summary>
    private static readonly Type[] Widgets = { typeof(Text), typeof(InputField), typeof(GameObject), typeof(Button) };

    /// <summary>
    /// DeclaredOnly hides members inherited from a base class, so Awake, Start and widget fields
    /// must be declared on the scene's class itself.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

    /// <summary>
    /// Public methods declared on the scene's class are its commands: Show lists them and Click
    /// accepts them by name.
    /// </summary>
    private const BindingFlags Commands = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

    public string scene;

    public MonoBehaviour behaviour;

    public Dictionary<string, object> fields;

    public static void Main()
    {
        Player player = new Player();
        player.Open("MainMenu");
        player.Show();
        string line;
        // The loop ends at end of input, when ReadLine gives null, or right after a command sets
        // quitting, and in that case the scene is not shown again.
        while ((line = Console.ReadLine()) != null)
        {
            player.Click(line);
            if (Application.quitting)
            {
                return;
            }
            player.Show();
        }
    }

    public void Open(string scene)
    {
        // Clearing the pending name first keeps Click from reopening the same scene after every
        // later command.
        SceneManager.loading = null;
        this.scene = scene;
        Type type = Player.Scenes[scene];
        this.behaviour = (MonoBehaviour)Activator.CreateInstance(type);
        this.fields = new Dictionary<string, object>();
        // Each public or [SerializeField] widget field gets a fresh object, stored under the
        // field's name so that Show, Click and the tests can read it; all other fields keep their
        // defaults.
        foreach (FieldInfo field in type.GetFields(Player.Members))
        {
            if (Player.Widgets.Contains(field.FieldType) && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
            {
                this.fields[field.Name] = Activator.CreateInstance(field.FieldType);
                field.SetValue(this.behaviour, this.fields[field.Name]);
            }
        }
        // the play-again button waits hidden for a win
        (this.fields.GetValueOrDefault("btn") as GameObject)?.SetActive(false);
        // Awake runs before Start, and GetMethod gives null when one is not declared, so ?. skips
        // it.
        type.GetMethod("Awake", Player.Members)?.Invoke(this.behaviour, null);
        type.GetMethod("Start", Player.Members)?.Invoke(this.behaviour, null);
    }

    public void Click(string line)
    {
        // The line is split only at the first space: "GetInput 12 3" gives the command "GetInput"
        // and the argument "12 3".
        string[] words = line.Split(' ', 2);
        MethodInfo method = this.behaviour.GetType().GetMethod(words[0], Player.Commands);
        if (method == null)
        {
            Console.WriteLine("No command " + words[0] + " here");
            return;
        }
        object[] typed = null;
        // A command with one parameter gets the rest of the line, or "" if there is none, both as
        // its argument and as the text of the "input" field: "GetInput 5" sets the field to "5"
        // and passes "5".
        if (method.GetParameters().Length == 1)
        {
            string input = words.Length > 1 ? words[1] : "";
            ((InputField)this.fields["input"]).text = input;
            typed = new object[] { input };
        }
        // A command with no parameters is invoked with null arguments.
        method.Invoke(this.behaviour, typed);
        // LoadScene only records a name, so the new scene is opened once the command has returned.
        if (SceneManager.loading != null)
        {
            this.Open(SceneManager.loading);
        }
    }

    /// <summary>
    /// Prints the scene name, then each widget in the order Open added it, then the commands.
    /// </summary>
    public void Show()
    {
        Console.WriteLine(this.scene);
        foreach (KeyValuePair<string, object> field in this.fields)
        {
            Console.WriteLine(field.Key + ": " + Player.Value(field.Value));
        }
        Console.WriteLine("Commands: " + string.Join(" ", this.behaviour.GetType().GetMethods(Player.Commands).Select(method => method.Name)));
    }

    /// <summary>
    /// Button is the only widget type not handled by the three cases, so the default case casts to
    /// it.
    /// </summary>
    private static string Value(object widget)
    {
        switch (widget)
        {
            case Text text:
                return text.text;
            case InputField input:
                return input.text;
            case GameObject gameObject:
                return gameObject.activeSelf ? "shown" : "hidden";
            default:
                return ((Button)widget).interactable ? "on" : "off";
        }
    }
}
