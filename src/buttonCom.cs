/*
 * Wires a UI button so each click stores its configured command string in the calculator
 * component, whose next Update consumes it.
 */
using UnityEngine;
using System.Net.Sockets;
using UnityEngine.UI;

public class buttonCom : MonoBehaviour {
    public GameObject gameObject;
    public Button yourButton;
    calculator calc;

    public string command = "";
    
    void Start() {
        calc = gameObject.GetComponent<calculator>();
        yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick() {
        calc.command = command;
     }
}
