// Host playing the Unity engine: builds the scene, starts the scripts, delivers clicks, runs frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
    static GameObject display = new GameObject();
    static Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    /// <summary>
    /// Runs once before Main or any Press, so the console and the tests share one display and one
    /// set of buttons.
    /// </summary>
    static Program() {
        display.AddComponent<Text>();
        // The calculator's gameObject field is pointed at the display itself.
        display.AddComponent<calculator>().gameObject = display;
        // Calls Start on each display component that declares it.
        display.SendMessage("Start");
        foreach (string label in "0 1 2 3 4 5 6 7 8 9 + - * / = C D CE".Split(' ')) {
            GameObject button = new GameObject();
            buttons[label] = button.AddComponent<Button>();
            // Digit labels get a buttonNum holding their number. Every other label gets a
            // buttonCom holding the label as its command, including "+" and "-", which
            // int.TryParse rejects on their own.
            if (int.TryParse(label, out int number)) {
                buttonNum script = button.AddComponent<buttonNum>();
                // The scripts get the display object, not their own button's object.
                script.gameObject = display;
                script.yourButton = buttons[label];
                script.number = number;
            } else {
                buttonCom script = button.AddComponent<buttonCom>();
                script.gameObject = display;
                script.yourButton = buttons[label];
                script.command = label;
            }
            button.SendMessage("Start");
        }
    }

    static void Main() {
        CalcServer.Start();
        string label;
        while ((label = Console.ReadLine()) != null) {
            Console.WriteLine(Press(label));
        }
    }

    public static string Press(string label) {
        // An unknown label clicks nothing but still runs Update and returns the current text.
        if (buttons.ContainsKey(label)) { buttons[label].onClick.Invoke(); }
        display.SendMessage("Update");
        return display.GetComponent<Text>().text;
    }
}
